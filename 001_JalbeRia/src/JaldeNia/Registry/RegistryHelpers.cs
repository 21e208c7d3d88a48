/*
 * Reads and writes typed values under a key of a registry hive, always through the 64-bit view,
 * opening and disposing the base key and subkey on each call. Every read goes through GetValue,
 * which turns a missing key, a missing value or any exception into null, so the typed getters then
 * return their default. Every write goes through SaveValue, which creates the key path when it is
 * missing and lets exceptions through. Integers and booleans are stored as DWord values, booleans
 * as 1 or 0.
 */
using System;
using Microsoft.Win32;

namespace JaldeNia.Registry
{
    /// <summary>
    /// Reads and writes values under a key of a registry hive (64-bit view). A read that fails returns the default value.
    /// </summary>
    public static class RegistryHelpers
    {
        public static string GetStringValue(RegistryHive hive, string keyPath, string valueName, string defaultValue)
        {
            // A value of another kind comes back as its text; a DWord 5 reads as "5".
            return GetValue(hive, keyPath, valueName)?.ToString() ?? defaultValue;
        }

        public static void SaveStringValue(RegistryHive hive, string keyPath, string valueName, string value)
        {
            SaveValue(hive, keyPath, valueName, value, RegistryValueKind.String);
        }

        public static int GetIntegerValue(RegistryHive hive, string keyPath, string valueName, int defaultValue)
        {
            object value = GetValue(hive, keyPath, valueName);
            // A DWord 42 is returned as is, the text "42" parses to 42, and a missing value or
            // text like "4x" gives the default.
            return value is int i ? i : int.TryParse(value?.ToString(), out i) ? i : defaultValue;
        }

        public static void SaveIntegerValue(RegistryHive hive, string keyPath, string valueName, int value)
        {
            SaveValue(hive, keyPath, valueName, value, RegistryValueKind.DWord);
        }

        public static bool GetBooleanValue(RegistryHive hive, string keyPath, string valueName, bool defaultValue)
        {
            object value = GetValue(hive, keyPath, valueName);
            // A nonzero DWord is true; text is read only as "True" or "False", so a string "1"
            // falls back to the default.
            return value is int i ? i != 0 : bool.TryParse(value?.ToString(), out bool b) ? b : defaultValue;
        }

        public static void SaveBooleanValue(RegistryHive hive, string keyPath, string valueName, bool value)
        {
            SaveValue(hive, keyPath, valueName, value ? 1 : 0, RegistryValueKind.DWord);
        }

        public static void DeleteValue(RegistryKey key, string valueName)
        {
            // The key must have been opened for writing; a value that does not exist is ignored.
            key.DeleteValue(valueName, false);
        }

        public static void DeleteValue(RegistryHive hive, string keyPath, string valueName)
        {
            using (var baseKey = RegistryKey.OpenBaseKey(hive, RegistryView.Registry64))
            using (var key = baseKey.OpenSubKey(keyPath, true))
            {
                // A missing key or value leaves nothing to delete and raises no error.
                key?.DeleteValue(valueName, false);
            }
        }

        private static object GetValue(RegistryHive hive, string keyPath, string valueName)
        {
            try
            {
                using (var baseKey = RegistryKey.OpenBaseKey(hive, RegistryView.Registry64))
                using (var key = baseKey.OpenSubKey(keyPath))
                {
                    return key?.GetValue(valueName);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static void SaveValue(RegistryHive hive, string keyPath, string valueName, object value, RegistryValueKind kind)
        {
            using (var baseKey = RegistryKey.OpenBaseKey(hive, RegistryView.Registry64))
            using (var key = baseKey.CreateSubKey(keyPath))
            {
                // CreateSubKey opens the key for writing, creating any missing part of the path.
                key.SetValue(valueName, value, kind);
            }
        }
    }
}
