using System;
using System.Collections.Generic;

namespace JaldeNia.Version
{
    /// <summary>
    /// Holds the latest versions reported by the server together with the release-note items
    /// gathered for them.
    /// </summary>
    public class VersionCheckResult
    {
        private List<VersionUpdateInformation> _updateList = new List<VersionUpdateInformation>();

        /// <summary>
        /// Shouldn't be available
        /// </summary>
        private VersionCheckResult()
        {
        }

        /// <summary>
        /// The package values default to empty strings and are never checked, since package info is
        /// optional in the reply.
        /// </summary>
        public VersionCheckResult(string productId, string productVersion, String packageId = "", String packageVersion = "")
        {
            if (String.IsNullOrEmpty(productId))
            {
                throw new ArgumentNullException("productId");
            }
            if (String.IsNullOrEmpty(productVersion))
            {
                throw new ArgumentNullException("productVersion");
            }
            ProductId = productId;
            LatestProductVersion = productVersion;
            PackageId = packageId;
            LatestPackageVersion = packageVersion;
        }

        /// <summary>
        /// Gets version updates reported - descriptions.
        /// </summary>
        /// <remarks>
        /// If this is empty, nothing interesting will be shown to the user.
        /// </remarks>
        public List<VersionUpdateInformation> Updates
        {
            get
            {
                //Make sure return value will not be a null pointer
                return _updateList ?? new List<VersionUpdateInformation>();
            }
        }

        /// <summary>
        /// Adds a version update description to the collection.
        /// </summary>
        /// <param name="updateText">Human-readable update text.</param>
        /// <param name="date"></param>
        /// <param name="version"></param>
        public void AddUpdate(string updateText, string date, string version)
        {
            // Items with empty text or no version are skipped quietly instead of failing the way
            // VersionUpdateInformation's constructor would.
            if (string.IsNullOrEmpty(updateText))
            {
                return;
            }
            if (string.IsNullOrEmpty(version))
            {
                return;
            }
            _updateList.Add(new VersionUpdateInformation(updateText, date, version));
        }

        /// <summary>
        /// A result can carry a latest version and still be invalid when the reply held no
        /// release-note items.
        /// </summary>
        public bool IsValid
        {
            get { return _updateList != null && _updateList.Count > 0; }
        }

        public string ProductId { get; private set; }
        public string PackageId { get; private set; }
        public string LatestProductVersion { get; private set; }
        public string LatestPackageVersion { get; private set; }
    }
}
