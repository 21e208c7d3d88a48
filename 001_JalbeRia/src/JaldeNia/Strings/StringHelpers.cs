/*
 * Small string helpers; StringToBool and CountChar are extension methods.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace JaldeNia.Strings
{
    public static class StringHelpers
    {
        public static string RepeatString(string value, int count)
        {
            // A count of zero or less gives an empty string.
            var sb = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                sb.Append(value);
            }
            return sb.ToString();
        }

        public static string RemoveWhitespace(string value)
        {
            // Null is treated as an empty string.
            return new string((value ?? "").Where(c => !char.IsWhiteSpace(c)).ToArray());
        }

        public static bool ContainsInvalidFileNameChars(string fileName)
        {
            // The name must not be null.
            return fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0;
        }

        /// <summary>
        /// Reads "True"/"False" (any case) as written by bool.ToString(); anything else is false.
        /// </summary>
        public static bool StringToBool(this string value)
        {
            // Surrounding spaces are ignored, and null gives false.
            return bool.TryParse(value?.Trim(), out bool result) && result;
        }

        public static int CountChar(this string value, char c)
        {
            // The string must not be null.
            return value.Count(x => x == c);
        }
    }
}
