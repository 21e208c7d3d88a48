/*
 * Identifies an AI setting profile by its name plus a default flag, and compares references by
 * value. Names match ignoring case, and the flag must match too, so a default profile and a local
 * profile of the same name are different references.
 */
using System;

namespace JalbeRia
{
    /// <summary>
    /// Names an AI setting profile: by its name, and whether it is the default profile. None names no profile.
    /// </summary>
    public readonly struct AiSettingProfileReference : IEquatable<AiSettingProfileReference>
    {
        /// <summary>
        /// Being default, None has a null ProfileName and so IsValid is false.
        /// </summary>
        public static readonly AiSettingProfileReference None = default;

        public AiSettingProfileReference(string profileName, bool isDefaultProfile)
        {
            ProfileName = profileName;
            IsDefaultProfile = isDefaultProfile;
        }

        public string ProfileName { get; }

        public bool IsDefaultProfile { get; }

        public bool IsValid => !string.IsNullOrEmpty(ProfileName);

        public bool Equals(AiSettingProfileReference other)
        {
            return IsDefaultProfile == other.IsDefaultProfile && string.Equals(ProfileName, other.ProfileName, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            return obj is AiSettingProfileReference other && Equals(other);
        }

        public override int GetHashCode()
        {
            // Hashes the name with the same case-insensitive comparer that Equals uses, so that
            // equal references hash alike, for example "Work" and "WORK". A null name is hashed as
            // the empty string.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(ProfileName ?? "") ^ IsDefaultProfile.GetHashCode();
        }
    }
}
