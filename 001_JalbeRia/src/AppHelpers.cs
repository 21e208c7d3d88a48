using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using JaldeNia.Registry;
using Microsoft.Win32;

namespace JalbeRia
{
    /// <summary>
    /// Helpers that the windows of the program share.
    /// </summary>
    internal static class AppHelpers
    {
        /// <summary>
        /// The registry key (under HKEY_CURRENT_USER) of the program's general settings.
        /// </summary>
        public static readonly string RegistryGeneralKeyPath = @"Software\" + Application.ProductName + @"\General";

        /// <summary>
        /// The program's folder in the user's application data, which holds the configuration file and the prompts.
        /// </summary>
        public static string GetAppDataFolderPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName);
        }

        /// <summary>
        /// The font size (in points) that the user chose for the windows, or null for the designed size.
        /// </summary>
        public static float? GetRegistryFontSize()
        {
            string value = RegistryHelpers.GetStringValue(RegistryHive.CurrentUser, RegistryGeneralKeyPath, "FontSize", "");
            return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float size) && size > 0 ? size : (float?)null;
        }

        /// <summary>
        /// Opens the address in the user's web browser.
        /// </summary>
        public static void OpenWebsite(string url)
        {
            Process.Start(url);
        }

        #region Update check and the dialogs it shares

        /// <summary>
        /// The registry value (under RegistryGeneralKeyPath) of the date before which the automatic update check doesn't run.
        /// </summary>
        public const string NextVersionCheckDateValueName = "NextVersionCheckDate";

        /// <summary>
        /// The program's version, numbers only ("1.2.3.4"), as the update server compares it.
        /// </summary>
        public static string GetVersionString()
        {
            return typeof(AppHelpers).Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// A temperature as the windows show it: at most two decimals ("0.7", "0.35").
        /// </summary>
        public static string TemperatureToString(double temperature)
        {
            return temperature.ToString("0.##", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Opens the link that the user clicked in a label's text.
        /// </summary>
        public static void OnHyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            OpenWebsite(e.Link);
        }

        #endregion
    }
}
