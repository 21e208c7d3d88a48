using System.Collections.Generic;
using System.IO;
using System.Linq;
using JalbeRia.Properties;

namespace JalbeRia
{
    /// <summary>
    /// The AI setting profiles: the default profile, and the local profiles, one file each in the Profiles folder of the
    /// program's application data folder, named for the profile.
    /// </summary>
    internal static class AiSettingProfileHelpers
    {
        private const string DefaultProfileName = "Default";

        public static string GetDefaultProfileName()
        {
            return DefaultProfileName;
        }

        public static List<AiSettingProfile> GetLocalProfiles()
        {
            string folder = Path.Combine(AppHelpers.GetAppDataFolderPath(), "Profiles");
            if (!Directory.Exists(folder))
            {
                return new List<AiSettingProfile>();
            }

            return Directory.GetFiles(folder).Select(file => new AiSettingProfile { Name = Path.GetFileNameWithoutExtension(file) }).ToList();
        }

        public static string ReasoningEffortToReadableString(AiReasoningEffort reasoningEffort)
        {
            switch (reasoningEffort)
            {
                case AiReasoningEffort.Low:
                    return Resources.AiReasoningEffort_Low;
                case AiReasoningEffort.Medium:
                    return Resources.AiReasoningEffort_Medium;
                default:
                    return Resources.AiReasoningEffort_High;
            }
        }
    }
}
