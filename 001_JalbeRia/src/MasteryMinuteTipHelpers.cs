/*
 * Loads "mastery minute" tips from an XML file under the user's local application data folder,
 * hashes a tip's title and text, and keeps per-user display state under the current-user registry
 * hive. ReadTipsFromFile() resolves the path through GetTipFileLocation, then builds one tip per
 * tip element and maps its type attribute through GetTipTypeFromString. SetLastDisplayDate writes
 * the current UTC time in a format that ParseGmtDateString accepts, so GetLastDisplayDate can read
 * it back. An unreadable stored date comes back as null. The show-window preference is stored
 * inverted, as a do-not-show flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Microsoft.Win32;
using JaldeNia.Registry;
using System.Text;
using System.Security.Cryptography;
using System.Globalization;
using System.Text.RegularExpressions;

namespace JalbeRia
{
    public static class MasteryMinuteTipHelpers
    {
        /// <summary>
        /// Only the title and text feed the hash, wrapped in fixed tags, so tips that differ only
        /// in id, type or date hash alike.
        /// </summary>
        public static string ComputeTipHash(MasteryMinuteTip tip)
        {
            if (tip == null)
            {
                throw new ArgumentNullException(nameof(tip));
            }

            // Create a consistent representation for hashing
            string content = $"<title>{tip.Title}</title>" + 
                             $"<text>{tip.Text}</text>";

            // Convert the content to bytes
            byte[] contentBytes = Encoding.UTF8.GetBytes(content);

            // Compute the SHA256 hash
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] hashBytes = sha256.ComputeHash(contentBytes);
                StringBuilder hashStringBuilder = new StringBuilder();
                foreach (byte hashByte in hashBytes)
                {
                    // Each byte becomes two lowercase hex digits, so the 32-byte SHA-256 digest
                    // yields a 64-character string.
                    hashStringBuilder.Append(hashByte.ToString("x2"));
                }
                return hashStringBuilder.ToString();
            }
        }

        /// <summary>
        /// The trailing literal Z is required, so local times and offset forms such as +02:00 fail
        /// here before any parsing is attempted.
        /// </summary>
        static Regex GmtDateRegex = new Regex(@"^(\d{4})-(\d{2})-(\d{2})T(\d{2}):(\d{2}):(\d{2})(\.\d+)?Z$", 
            RegexOptions.Compiled);

        public static DateTime ParseGmtDateString(string dateString)
        {
            if (dateString == null)
            {
                throw new ArgumentNullException(nameof(dateString));
            }

            // Surrounding whitespace is tolerated, and the error messages below show the trimmed
            // value.
            dateString = dateString.Trim();

            // Validate format using our regex
            if (!GmtDateRegex.IsMatch(dateString))
            {
                throw new FormatException($"Invalid GMT date format: '{dateString}'");
            }

            // Now try to parse the validated string
            DateTime result;
            // The regex accepts any number of fraction digits; up to seven parse, so a value with
            // more passes the regex and still throws below.
            if (DateTime.TryParseExact(
                    dateString,
                    new string[] { "yyyy-MM-dd'T'HH:mm:ss'Z'", "yyyy-MM-dd'T'HH:mm:ss.FFFFFFF'Z'" },  
                    CultureInfo.InvariantCulture,
                    DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
                    out result))
            {
                // AssumeUniversal together with AdjustToUniversal yields a UTC value, so text
                // ending in T10:00:00Z comes back as 10:00 with Kind set to Utc.
                return result;
            }

            throw new FormatException($"Failed to parse GMT date: '{dateString}'");
        }

        public static List<MasteryMinuteTip> ReadTipsFromFile()
        {
            // GetTipFileLocation returns an empty string when the app data folder is missing, and
            // File.Exists is false for it, so the result is an empty list.
            string filePath = MasteryMinuteTipHelpers.GetTipFileLocation();
            if (!File.Exists(filePath))
            {
                return new List<MasteryMinuteTip>();
            }
            return ReadTipsFromFile(filePath);
        }

        public static List<MasteryMinuteTip> ReadTipsFromFile(string filePath)
        {
            var tips = new List<MasteryMinuteTip>();
            // Any failure, such as a missing file or malformed XML, is swallowed, and the method
            // returns whatever tips were added before it, possibly none.
            try
            {
                var doc = XDocument.Load(filePath);
                var root = doc.Element("tips");
                // A document whose root element is not named tips yields an empty list.
                if (root == null)
                {
                    return tips;
                }

                foreach (var tipElement in root.Elements("tip"))
                {
                    // A missing id or last-modified attribute stays null, while a missing title or
                    // content element becomes an empty string.
                    var id = tipElement.Attribute("id")?.Value.Trim();
                    var typeString = tipElement.Attribute("type")?.Value.Trim();
                    var type = GetTipTypeFromString(typeString);

                    var lastModified = tipElement.Attribute("last-modified")?.Value.Trim();
                    var title = tipElement.Element("title")?.Value.Trim() ?? string.Empty;
                    var content = tipElement.Element("content")?.Value.Trim() ?? string.Empty;

                    var tip = new MasteryMinuteTip(id, type, title, content, lastModified);

                    tips.Add(tip);
                }
            }
            catch (Exception)
            {
            }
            return tips;
        }

        public static DateTime? GetLastDisplayDate()
        {
            // An absent value falls back to the empty default and gives null, just as a malformed
            // stored date does below.
            string dateString = RegistryHelpers.GetStringValue(RegistryHive.CurrentUser, @"Software\CotranslatorAI\General", "MasteryMinuteLastDisplayDate", "");

            if (string.IsNullOrEmpty(dateString))
            {
                return null;
            }

            try
            {
                return MasteryMinuteTipHelpers.ParseGmtDateString(dateString);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        public static void SetLastDisplayDate()
        {
            // The value has whole-second precision and no fraction, matching the first format that
            // ParseGmtDateString tries.
            string currentDateString = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);

            RegistryHelpers.SaveStringValue(RegistryHive.CurrentUser, @"Software\CotranslatorAI\General", "MasteryMinuteLastDisplayDate", currentDateString);
        }

        public static void ResetLastDisplayDate()
        {
            RegistryHelpers.DeleteValue(RegistryHive.CurrentUser, @"Software\CotranslatorAI\General", "MasteryMinuteLastDisplayDate");
        }

        public static bool GetDisplayWindowPreference()
        {
            bool doNotShow = RegistryHelpers.GetBooleanValue(RegistryHive.CurrentUser, @"Software\CotranslatorAI\General", "MasteryMinuteDialogDoNotShow", false);
            // The registry holds the inverse of the preference, so with the false default an unset
            // value means the window is shown.
            return !doNotShow;
        }

        public static void SetDisplayWindowPreference(bool showWindow)
        {
            RegistryHelpers.SaveBooleanValue(RegistryHive.CurrentUser, @"Software\CotranslatorAI\General", "MasteryMinuteDialogDoNotShow", !showWindow);
        }

        static string _tipFileName = "tips.xml";

        public static string GetTipFileLocation()
        {
            string appDataDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Only the base folder is checked, and the CotranslatorAI subfolder or the file may
            // still be missing.
            if (!Directory.Exists(appDataDirectory))
            {
                return string.Empty;
            }

            return Path.Combine(appDataDirectory, "CotranslatorAI", _tipFileName);
        }

        public static MasteryMinuteTipType GetTipTypeFromString(string typeString)
        {
            // Only "urgent", in any letter case, maps to Urgent; null, empty and any other string
            // give Normal.
            if (string.Equals(typeString, "urgent", StringComparison.OrdinalIgnoreCase))
            {
                return MasteryMinuteTipType.Urgent;
            }

            return MasteryMinuteTipType.Normal;
        }
    }
}
