using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using JaldeNia.Licensing;
using JaldeNia.Registry;
using JaldeNia.Strings;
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

        #region Licensing messages

        public static bool IsValidLicenseCode(string licenseCode)
        {
            return LicensingHelpers.IsValidLicenseCode(licenseCode, false);
        }

        /// <summary>
        /// Adds the support address, as a link, below a message for ShowHtmlEnabledMessageBox.
        /// </summary>
        public static string GetHtmlEnabledMessageWithSupportLink(string message)
        {
            return message + "<br><br><href=mailto:support@vendor.example>support@vendor.example</href>";
        }

        /// <summary>
        /// Shows a message whose text may hold links and line breaks. With a delay above 0 (in milliseconds) it closes
        /// by itself with the first button's result.
        /// </summary>
        public static DialogResult ShowHtmlEnabledMessageBox(string text, string caption, DialogResult[] buttons, MessageBoxIcon icon,
                                                             int autoCloseDelay, IWin32Window owner = null)
        {
            using (var box = new HtmlMessageBox(text, caption, buttons, icon, autoCloseDelay, null))
            {
                return box.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Shows the message with a "do not show again" check box. Checked, it stores "Visible" = "False" and the
        /// result under HKEY_CURRENT_USER\Software\registryPath\registryKey; from then on the stored result is
        /// returned and nothing is shown.
        /// </summary>
        public static DialogResult ShowHtmlEnabledDoNotShowAgainMessageBox(string text, string caption, DialogResult[] buttons, MessageBoxIcon icon,
                                                                           string registryPath, string registryKey, string checkboxText)
        {
            string keyPath = @"Software\" + registryPath + @"\" + registryKey;
            if (!RegistryHelpers.GetStringValue(RegistryHive.CurrentUser, keyPath, "Visible", "True").StringToBool())
            {
                return Enum.TryParse(RegistryHelpers.GetStringValue(RegistryHive.CurrentUser, keyPath, "DialogResult", ""), out DialogResult stored)
                           ? stored
                           : buttons[0];
            }

            using (var box = new HtmlMessageBox(text, caption, buttons, icon, 0, checkboxText))
            {
                var result = box.ShowDialog();
                if (box.DoNotShowAgain)
                {
                    RegistryHelpers.SaveStringValue(RegistryHive.CurrentUser, keyPath, "Visible", "False");
                    RegistryHelpers.SaveStringValue(RegistryHive.CurrentUser, keyPath, "DialogResult", result.ToString());
                }
                return result;
            }
        }

        public static void ShowTemporaryToolTipAtCursor(ToolTipController toolTipController, string title, string text, ToolTipIconType iconType,
                                                        ToolTipLocation location)
        {
            toolTipController.ShowHint(text, title, iconType, Cursor.Position);
        }

        public static string GetReadableLocalizedDate(DateTime date)
        {
            return date.ToString("D", CultureInfo.CurrentCulture);
        }

        #endregion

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
