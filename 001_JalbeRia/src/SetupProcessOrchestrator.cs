using System;
using System.Linq;
using System.Windows.Forms;
using JalbeRia.Properties;

namespace JalbeRia
{
    /// <summary>
    /// Runs the first-run setup: the choice between entering a licence code and an OpenAI API key, the dialog of
    /// the choice, and the closing dialog once the API key is saved.
    /// </summary>
    internal static class SetupProcessOrchestrator
    {
        /// <summary>
        /// Runs the setup when the configuration file has no OpenAI API key. Returns whether it ran.
        /// </summary>
        public static bool RunIfApiKeyMissing()
        {
            var configuration = new AppConfigurationManager().ReadFromConfigurationFile(out bool _);
            if (!string.IsNullOrWhiteSpace(configuration.OpenAiApiKey))
                return false;

            Run();
            return true;
        }

        /// <summary>
        /// "Other options" in a dialog goes back to the choice; closing the choice ends the setup, and so does the
        /// closing dialog after the API key is saved. A licence activated on the way is applied to the program.
        /// </summary>
        private static void Run()
        {
            while (true)
            {
                SetupProcessButtonAction choice;
                using (var dlg = new DialogSetupBothMissing())
                {
                    dlg.ShowDialog();
                    choice = dlg.SelectedButtonAction;
                }

                if (choice == SetupProcessButtonAction.EnterLicenseCode)
                {
                    using (var dlg = new DialogSetupEnterLicense())
                    {
                        dlg.ShowDialog();
                        if (dlg.SelectedButtonAction != SetupProcessButtonAction.SubmitLicenseCode)
                            continue;

                        // Hand the new edition on, as every other activation path does.
                        LicenseManager.Instance.UpdateAppEdition(dlg.RegisteredLicenseInfo.Edition);
                        LicenseManager.Instance.ResetLicenseExpirationPreferences();
                    }
                }
                else if (choice != SetupProcessButtonAction.EnterApiKey)
                {
                    return;
                }

                // The API key is still missing, with or without a licence.
                using (var dlg = new DialogSetupEnterApiKey())
                {
                    dlg.ShowDialog();
                    if (dlg.SelectedButtonAction != SetupProcessButtonAction.SubmitApiKey)
                        continue;
                }

                using (var dlg = new DialogSetupComplete())
                {
                    dlg.ShowDialog();
                }
                return;
            }
        }

        public static void SetButtonPadding(Button[] buttons)
        {
            foreach (var button in buttons)
            {
                button.Padding = new Padding(8, 4, 8, 4);
            }
        }

        public static string GetObtainApiKeyUrl()
        {
            return "https://platform.openai.com/api-keys";
        }

        public static string GetPurchaseUrl()
        {
            return "https://shop.example/collections/software";
        }

        /// <summary>
        /// An OpenAI API key is one word of letters, digits, dashes and underscores that starts with "sk-". A key
        /// with spaces, quotes or an ellipsis in it was copied wrongly. The key is not sent anywhere.
        /// </summary>
        public static bool ValidateApiKey(string apiKey, bool showMessage)
        {
            string issue = null;
            if (string.IsNullOrWhiteSpace(apiKey))
                issue = Resources.SetupProcess_Msg_ApiKeyInvalid;
            else if (apiKey.Any(c => char.IsWhiteSpace(c) || c == '"' || c == '\'' || c == '\u2026') || apiKey.Contains("..."))
                issue = Resources.SetupProcess_Msg_ApiKeyIncorrectlyCopied;
            else if (!apiKey.StartsWith("sk-", StringComparison.Ordinal) || apiKey.Length < 20
                     || !apiKey.All(c => c < 128 && (char.IsLetterOrDigit(c) || c == '-' || c == '_')))
                issue = Resources.SetupProcess_Msg_ApiKeyInvalid;

            if (issue != null && showMessage)
            {
                MessageBox.Show(string.Format(Resources.SetupProcess_MsgTpl_ApiKeyIssues, issue), Resources.AppTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return issue == null;
        }
    }
}
