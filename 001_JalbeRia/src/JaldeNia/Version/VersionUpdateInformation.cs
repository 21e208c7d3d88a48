using System;

namespace JaldeNia.Version
{
    public class VersionUpdateInformation
    {
        /// <summary>
        /// Shouldn't be available
        /// </summary>
        private VersionUpdateInformation()
        {
        }

        /// <summary>
        /// The version is required here because it labels the update, while the date may be null or
        /// empty.
        /// </summary>
        public VersionUpdateInformation(string updateText, string date, string version)
        {
            if (String.IsNullOrEmpty(version))
            {
                throw new ArgumentNullException("version");
            }
            if (String.IsNullOrEmpty(updateText))
            {
                throw new ArgumentNullException("updateText");
            }
            UpdateText = updateText;
            VersionString = version;
            ReleaseDate = date;

            //Let's try to get the actual version object as well if we can recognize this
            //as a version number
            var parsedVersion = VersionParser.Parse(version);
            // VersionObject stays null when the version string has no leading numeric part, and
            // the text after it is discarded.
            if (parsedVersion != null)
            {
                VersionObject = parsedVersion.Item1;
            }
        }

        public string UpdateText { get; private set; }
        public string ReleaseDate { get; private set; }
        public string VersionString { get; private set; }
        public System.Version VersionObject { get; private set; }
    }
}
