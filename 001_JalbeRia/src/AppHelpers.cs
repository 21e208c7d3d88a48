using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using JalbeRia.Properties;
using JaldeNia.IO;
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
        /// Opens the address in the user's web browser, through Explorer as the Prompt Library's folder button does.
        /// </summary>
        public static void OpenWebsite(string url)
        {
            Process.Start("explorer.exe", url);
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

        #region Prompt library

        /// <summary>
        /// The registry key (under HKEY_CURRENT_USER) of the program.
        /// </summary>
        public static readonly string RegistrySubKey = @"Software\" + Application.ProductName;

        /// <summary>
        /// The registry value (under RegistrySubKey) of the answer to the warning shown when a favorite is removed.
        /// </summary>
        public const string FavoritePromptRemovalResponseValueName = "FavoritePromptRemovalResponse";

        /// <summary>
        /// The shortcut action that prompts follow when the options don't set one.
        /// </summary>
        public const PredefinedPromptShortcutAction FactoryDefaultPromptShortcutAction = PredefinedPromptShortcutAction.InputOnly;

        /// <summary>
        /// The name of the prompts folder's subfolder of shipped prompts, which can't be changed.
        /// </summary>
        private const string FactoryPromptsFolderName = "Factory";

        /// <summary>
        /// The settings of the configuration file, by key.
        /// </summary>
        public static IDictionary<string, string> GetConfigurationSettings()
        {
            return new AppConfigurationManager().ReadFromConfigurationFile(out bool _).Settings;
        }

        /// <summary>
        /// The prompts folder: the configuration file's "prompts-path" setting, or the Prompts folder in the program's
        /// application data folder.
        /// </summary>
        public static string GetPromptsFolderPath()
        {
            return GetConfigurationSettings().TryGetValue("prompts-path", out string path) && !string.IsNullOrWhiteSpace(path)
                ? path.TrimEnd('\\', '/')
                : Path.Combine(GetAppDataFolderPath(), "Prompts");
        }

        /// <summary>
        /// The prompts folder with a final separator, so that a path inside it minus this prefix is a relative path.
        /// </summary>
        public static string GetPromptsFolderPathForRelPathCalculation()
        {
            return GetPromptsFolderPath() + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// True for a prompt in a read-only folder (see IsReadonlyFolder). With showMessage, the user is told so.
        /// </summary>
        public static bool IsReadonlyPromptLocation(string promptPath, bool showMessage)
        {
            bool isReadonly = IsReadonlyFolder(Path.GetDirectoryName(promptPath), false);
            if (isReadonly && showMessage)
            {
                MessageBox.Show(Resources.PromptSelector_Notice_ReadonlyPrompt, Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return isReadonly;
        }

        /// <summary>
        /// True for the prompts folder's Factory folder and the folders inside it, which hold the shipped prompts. With
        /// showMessage, the user is told so.
        /// </summary>
        public static bool IsReadonlyFolder(string folderPath, bool showMessage)
        {
            bool isReadonly = FileFolderHelpers.IsPathInsideFolderPath(folderPath, Path.Combine(GetPromptsFolderPath(), FactoryPromptsFolderName));
            if (isReadonly && showMessage)
            {
                MessageBox.Show(Resources.PromptSelector_Notice_ReadonlyFolder, Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return isReadonly;
        }

        /// <summary>
        /// The prompt text without the lines that are comments: those that start with "//" (after any spaces).
        /// </summary>
        public static string GetTextWithoutComments(string text)
        {
            var lines = text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            return string.Join(Environment.NewLine, lines.Where(line => !line.TrimStart().StartsWith("//", StringComparison.Ordinal)));
        }

        public static void CopyToClipboard(string text)
        {
            Clipboard.SetText(text);
        }

        /// <summary>
        /// The readable name of a shortcut action, as the lists show it.
        /// </summary>
        public static string ShortcutActionToString(PredefinedPromptShortcutAction action)
        {
            switch (action)
            {
                case PredefinedPromptShortcutAction.InputOnly:
                    return Resources.Value_PromptShortcutAction_TransferOnly;
                case PredefinedPromptShortcutAction.Response:
                    return Resources.Value_PromptShortcutAction_GetResponse;
                case PredefinedPromptShortcutAction.ResponseAndPaste:
                    return Resources.Value_PromptShortcutAction_PasteResponse;
                default:
                    return Resources.PromptSelector_ValueNone;
            }
        }

        /// <summary>
        /// Reads a shortcut action kept as its name; anything else is None.
        /// </summary>
        public static PredefinedPromptShortcutAction PredefinedPromptShortcutActionFromString(string value)
        {
            return Enum.TryParse(value, true, out PredefinedPromptShortcutAction action) && Enum.IsDefined(typeof(PredefinedPromptShortcutAction), action)
                ? action
                : PredefinedPromptShortcutAction.None;
        }

        /// <summary>
        /// Checks that a shortcut can be used: a supported main key with Ctrl or the Windows key, or with Alt and Shift
        /// together. With showMessage, the user is told what is wrong.
        /// </summary>
        public static bool ValidatePromptHotKey(PromptHotKey? hotKey, bool showMessage)
        {
            string message = null;
            if (hotKey == null)
            {
                message = Resources.PromptSelector_Message_MissingMainKeyCode;
            }
            else if (!hotKey.Value.IsValidKeyCode)
            {
                message = Resources.PromptSelector_Message_InvalidMainKeyCode;
            }
            else if (!hotKey.Value.IsValid)
            {
                PromptHotKey key = hotKey.Value;
                message = (key.Alt && !key.Shift) ? Resources.PromptSelector_Message_UnacceptableSingleModifierAlt
                    : (key.Shift && !key.Alt) ? Resources.PromptSelector_Message_UnacceptableSingleModifierShift
                    : Resources.PromptSelector_Message_MissingModifiers;
            }

            if (message != null && showMessage)
            {
                MessageBox.Show(message, Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return message == null;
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
