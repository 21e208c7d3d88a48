using System;
using System.Text.RegularExpressions;

using JaldeNia.Strings;

namespace JaldeNia.Version
{
    /// <summary>
    /// Unlike VersionComparer, this class keeps the text after the numeric part and always pads the
    /// version to four parts.
    /// </summary>
    public class VersionParser
    {
        private static Regex _numericVersionExtractor;

        /// <summary>
        /// Parses a generic version string and returns a parsed version object and the 
        /// remaining part of the text, if any.
        /// </summary>
        /// <param name="version"></param>
        /// <returns>Parse results, or null if parse failed</returns>
        public static Tuple<System.Version, String> Parse(string version)
        {
            //Sanity checks
            if (String.IsNullOrWhiteSpace(version))
            {
                return null;
            }
            version = version.Trim();

            //Look up version component
            string versionComponent = GetVersionComponent(version);
            if (versionComponent.Length == 0)
            {
                //No parseable version
                return null;
            }
            string remainingText;

            //Check if there is something else in the version text
            if (versionComponent.Length < version.Length)
            {
                //Need to test whether it has something left
                remainingText = version.Substring(versionComponent.Length).TrimStart();
            }
            else
            {
                remainingText = String.Empty;
            }

            //Pad the version component to the minimum so that version parsing works
            var dotCount = versionComponent.CountChar('.');
            if (dotCount < 3)
            {
                versionComponent += StringHelpers.RepeatString(".0", 3 - dotCount);
            }

            System.Version parsedStructure;
            // This can still fail when a part is too large for an int, such as "99999999999".
            if (System.Version.TryParse(versionComponent, out parsedStructure))
            {
                return new Tuple<System.Version, String>(parsedStructure, remainingText);
            }
            //Failed
            return null;
        }

        /// <summary>
        /// Returns numeric version component from a version string, if any. Handles version strings from
        /// various version numbering systems, such as 1.2.3.4.alpha.1, 1.2.3.4.beta.4, and so on.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static string GetVersionComponent(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            // The regex is created lazily without a lock, so two threads may each build one at
            // first use. Either instance gives the same matches.
            if (_numericVersionExtractor == null)
            {
                _numericVersionExtractor = new Regex(@"^\d+(?:\.\d+){0,3}", RegexOptions.Compiled);
            }
            Match componentExtractor = _numericVersionExtractor.Match(text);
            if (componentExtractor.Success)
            {
                return componentExtractor.Value;
            }
            //Failed
            return string.Empty;
        }
    }
}
