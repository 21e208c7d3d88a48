using System;
using System.Text.RegularExpressions;

using JaldeNia.Strings;

namespace JaldeNia.Version
{
    public static class VersionComparer
    {
        /// <summary>
        /// Compares to version strings agains each other in order to determine which one is the latest.
        /// </summary>
        /// <param name="version1"></param>
        /// <param name="version2"></param>
        /// <returns>
        /// A 32-bit integer that signifies how the items will be ordered.
        /// A positive value means that version1 is newer, a negative value means that version2 is newer,
        /// and 0 means that both versions are the same.
        /// </returns>
        public static int CompareVersions(string version1, string version2)
        {
            // Null or empty sorts lowest: an empty version1 returns -1 even when version2 is also
            // empty.
            if (String.IsNullOrEmpty(version1))
            {
                return -1;
            }
            if (String.IsNullOrEmpty(version2))
            {
                return 1;
            }
            version1 = version1.Trim();
            version2 = version2.Trim();
            int dotCount1 = version1.CountChar('.');
            int dotCount2 = version2.CountChar('.');

            //Version parsing can only handle quad version numbers. we need to handle funky version numbers.
            if (dotCount1 > 3)
            {
                version1 = GetVersionComponent(version1);

                //At most, 4 digits are allowed in version numbers
                dotCount1 = 3;
            }
            if (dotCount2 > 3)
            {
                version2 = GetVersionComponent(version2);

                //At most, 4 digits are allowed in version numbers
                dotCount2 = 3;
            }
            // System.Version needs a minor part, so a single number such as "2" reads as "2.0".
            if (dotCount1 == 0 && dotCount2 == 0)
            {
                version1 += ".0";
                version2 += ".0";
            }
            // Padding makes "1.2" compare equal to "1.2.0". Otherwise System.Version treats the
            // missing parts as -1, so "1.2" would sort below "1.2.0".
            if (dotCount1 < dotCount2)
            {
                //We need to pad version1's string              
                version1 += StringHelpers.RepeatString(".0", dotCount2 - dotCount1);
            }
            else if (dotCount2 < dotCount1)
            {
                //Or padd version2's string
                version2 += StringHelpers.RepeatString(".0", dotCount1 - dotCount2);
            }

            System.Version version1Object;
            // A failed parse is not padded again. For example, "1.2.beta" falls back to "1.2",
            // while the other side may already carry extra ".0" parts.
            if (!System.Version.TryParse(version1.Trim(), out version1Object))
            {
                //Version parse can only handle pure numeric version infos. Sometimes version numbers are
                //name/number combinations, such as 1.2.3.beta. Let's make one last try at representing this kind
                //of version strings as numeric versions.
                string versionComponent = GetVersionComponent(version1);
                // A version with no leading digits always loses the comparison, even against
                // another unparseable version, and in that case the result depends on argument
                // order.
                if (versionComponent == string.Empty)
                {
                    //Only beta version available - this is always smaller any normal version
                    return -1;
                }
                if (!System.Version.TryParse(versionComponent, out version1Object))
                {
                    return -1;
                }
            }

            System.Version version2Object;
            if (!System.Version.TryParse(version2.Trim(), out version2Object))
            {
                //Version parse can only handle pure numeric version infos. Sometimes version numbers are
                //name/number combinations, such as 1.2.3.beta. Let's make one last try at representing this kind
                //of version strings as numeric versions.
                string versionComponent = GetVersionComponent(version2);
                if (versionComponent == string.Empty)
                {
                    //Only beta version available - this is always smaller any normal version
                    return 1; 
                }
                if (!System.Version.TryParse(versionComponent, out version2Object))
                {
                    return 1;
                }
            }
            return version1Object.CompareTo(version2Object);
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
            Match componentExtractor = Regex.Match(text.Trim(), @"^\d+(?:\.\d+){0,3}");
            if (componentExtractor.Success)
            {
                return componentExtractor.Value;
            }
            //Failed
            return string.Empty;
        }
    }
}
