using DevExpress.Utils;
using Microsoft.Win32;

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using JaldeNia.Licensing;
using JaldeNia.Logging;
using JaldeNia.Registry;
using JaldeNia.Strings;

namespace JalbeRia;

/// <summary>
/// Provides a mechanism for managing the application edition and performing licensing operations.
/// </summary>
public class LicenseManager
{
    #region Class data

    private static LicenseManager instance;
    private AppEdition _appEdition;
    private int _apiCallsSinceLastStarterPrompt;
    /// <summary>
    /// With 5, MustShowApiCallStarterPrompt becomes true once four calls have been counted, so the
    /// fifth call is the one that prompts.
    /// </summary>
    private const int MinApiCallsBeforeStarterPrompt = 5;
    private const int MaxUserPrompts = 10;

    #endregion

    #region Event firing

    /// <summary>
    /// Occurs when the AppEdition mode changes.
    /// </summary>
    public event EventHandler<EventArgs> EditionChanged;

    protected virtual void OnEditionChanged(EventArgs e)
    {
        // Copying the delegate first means a handler that unsubscribes after the null check cannot
        // cause a null invocation.
        EventHandler<EventArgs> handler = EditionChanged;
        handler?.Invoke(this, e);
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Private, so Instance is the only way to obtain an object.
    /// </summary>
    private LicenseManager()
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// The current app edition.
    /// </summary>
    public AppEdition AppEdition => _appEdition;

    /// <summary>
    /// The generated device id in case of a user restricted edition. This value is initialized by another helper object
    /// when the LicenseManager instance is created for the first time and must not be overwritten.
    /// </summary>
    public string DeviceId { get; set; }

    /// <summary>
    /// Returns the license code (if one is found) if the current edition is not the Starter edition.
    /// </summary>
    public string LicenseCode
    {
        get
        {
            // Returns an empty string, never null, for Starter and whenever the stored license is
            // missing, incomplete or fails local validation.
            if (AppEdition == AppEdition.Starter)
                return "";

            // Read from the registry on each access, with no caching, so the value reflects the
            // latest activation or deactivation.
            var licenseInfo = LicensingHelpers.GetRegistryLicenseInfoExt();
            if (licenseInfo == null || !licenseInfo.IsComplete || !LicensingHelpers.ValidateLocalLicenseInfo(licenseInfo, allowEssentialEdition: true))
                return "";

            return licenseInfo.LicenseCode;
        }
    }

    /// <summary>
    /// Returns the license expiry date (if one is found) if the current edition is not the Starter edition.
    /// </summary>
    public DateTime? LicenseExpiryDate
    {
        get
        {
            if (AppEdition == AppEdition.Starter)
                return null;

            var licenseInfo = LicensingHelpers.GetRegistryLicenseInfoExt();
            if (licenseInfo == null || !licenseInfo.IsComplete || !LicensingHelpers.ValidateLocalLicenseInfo(licenseInfo, allowEssentialEdition: true))
                return null;

            return LicensingHelpers.ConvertValidUntilDateString(licenseInfo.ValidUntil);
        }
    }

    /// <summary>
    /// Code and date come from one registry read, so they always belong to the same license.
    /// Returns ("", null) under the same conditions as the properties.
    /// </summary>
    public (string, DateTime?) GetLicenseInfo()
    {
        if (AppEdition == AppEdition.Starter)
            return ("", null);

        var licenseInfo = LicensingHelpers.GetRegistryLicenseInfoExt();
        if (licenseInfo == null || !licenseInfo.IsComplete || !LicensingHelpers.ValidateLocalLicenseInfo(licenseInfo, allowEssentialEdition: true))
            return ("", null);

        var licenseCode = licenseInfo.LicenseCode;
        var licenseExpiryDate = LicensingHelpers.ConvertValidUntilDateString(licenseInfo.ValidUntil);
        return (licenseCode, licenseExpiryDate);
    }

    #endregion

    #region The API

    /// <summary>
    /// Setting the same edition does nothing: the counter is kept and no event fires. Any real
    /// change resets the Starter counter.
    /// </summary>
    public void UpdateAppEdition(AppEdition edition)
    {
        // Save the new edition, no matter activation or deactivation.
        if (edition == _appEdition)
            return;

        // The field is set before the event fires so handlers reading AppEdition already see the
        // new edition.
        _appEdition = edition;
        _apiCallsSinceLastStarterPrompt = 0;

        // Fire an event to notify listeners that the edition has changed.
        OnEditionChanged(EventArgs.Empty);
    }

    public static LicenseManager Instance
    {
        get
        {
            if (instance == null)
                instance = new LicenseManager();

            return instance;
        }
    }

    /// <summary>
    /// 0 for every edition except Starter.
    /// </summary>
    public int GetMaxUserPrompts()
    {
        if (AppEdition != AppEdition.Starter)
            return 0;

        return MaxUserPrompts;
    }

    /// <summary>
    /// Displays the Starter message that must always be confirmed by the user.
    /// </summary>
    public void ShowStarterPromptAtStartup()
    {
        // false sets IgnoreEscapeKey, so Escape does not dismiss this prompt.
        ShowStarterEditionPrompt(false);
    }

    /// <summary>
    /// Displays the Starter message at as a reminder when the user dares to engage a UI component in an attempt to circumvent the prompt.
    /// </summary>
    public void ShowUiElementStarterPrompt()
    {
        ShowStarterEditionPrompt(true);
    }

    /// <summary>
    /// Displays the Starter message at as a reminder when the user dares to request a translation through the UI in between,
    /// an attempt to circumvent the prompt.
    /// </summary>
    public void ShowApiCallStarterPrompt()
    {
        if (AppEdition != AppEdition.Starter)
            return;

        // The counter may go above the threshold if several saves or translations occur at nearly the same time since
        // this functionality is asynchronous.
        _apiCallsSinceLastStarterPrompt = 0;
        // The counter restarts before the dialog opens, so it also restarts when the user cancels
        // the prompt.
        ShowStarterEditionPrompt(true);
    }

    /// <summary>
    /// Determines whether the API call-based prompt should be shown the next time an API call is issued.
    /// </summary>
    public bool MustShowApiCallStarterPrompt => AppEdition == AppEdition.Starter && _apiCallsSinceLastStarterPrompt + 1 >= MinApiCallsBeforeStarterPrompt;

    public void IncrementApiCallsSinceLastStarterPrompt()
    {
        if (AppEdition != AppEdition.Starter)
            return;

        // The counter has no upper bound. Past the threshold, MustShowApiCallStarterPrompt stays
        // true until a reset or an edition change.
        _apiCallsSinceLastStarterPrompt++;
    }

    public void ResetApiCallsSinceLastStarterPrompt()
    {
        if (AppEdition != AppEdition.Starter)
            return;

        _apiCallsSinceLastStarterPrompt = 0;
    }

    /// <summary>
    /// Displays a message that is relevant to the UI when the user attempts to add a new tab that is not valid for the Starter edition.
    /// </summary>
    public void ShowMultipleTabsNotSupportedInStarterMessage()
    {
        if (AppEdition != AppEdition.Starter)
            return;

        AppHelpers.ShowHtmlEnabledMessageBox(Properties.Resources.Msg_AddNewTabStarter,
                                  Properties.Resources.Msg_TooltipTitleFeatureNotSupported,
                                  new[] { DialogResult.OK },
                                  MessageBoxIcon.Information,
                                  10000);
    }

    /// <summary>
    /// Displays a message that is relevant to the UI when the user attempts to add a new tab that is not valid for the Intermediate edition.
    /// </summary>
    public void ShowMultipleTabsNotSupportedInIntermediateMessage(ToolTipController toolTipController)
    {
        // No edition check is made here. A null controller simply shows nothing.
        if (toolTipController == null)
            return;

        AppHelpers.ShowTemporaryToolTipAtCursor(toolTipController,
                                        Properties.Resources.Msg_TooltipTitleFeatureNotSupported,
                                        Properties.Resources.Msg_AddNewTabIntermediate,
                                        ToolTipIconType.Information,
                                        ToolTipLocation.BottomLeft);
    }

    /// <summary>
    /// Displays a message that is relevant to the UI when the user attempts to save a prompt via the main window that is not valid for the Starter edition.
    /// </summary>
    public void ShowSavingPromptFromMainWindowNotSupportedInStarterMessage()
    {
        if (AppEdition != AppEdition.Starter)
            return;

        AppHelpers.ShowHtmlEnabledMessageBox(Properties.Resources.Msg_SavePromptsFromMainWindow_Starter,
                                  Properties.Resources.Msg_TooltipTitleFeatureNotSupported,
                                  new[] { DialogResult.OK },
                                  MessageBoxIcon.Information,
                                  10000);
    }

    /// <summary>
    /// Displays a message that is relevant to the UI when the user attempts to save a prompt via the main window that is not valid for the Intermediate edition.
    /// </summary>
    public void ShowSavingPromptFromMainWindowNotSupportedInIntermediateMessage(ToolTipController toolTipController)
    {
        if (toolTipController == null)
            return;

        AppHelpers.ShowTemporaryToolTipAtCursor(toolTipController,
                                        Properties.Resources.Msg_TooltipTitleFeatureNotSupported,
                                        Properties.Resources.Msg_SavePromptsFromMainWindow_Intermediate,
                                        ToolTipIconType.Information,
                                        ToolTipLocation.BottomLeft);
    }

    public void GoToPurchasePage()
    {
        var url = "https://shop.example/collections/software";

        AppHelpers.OpenWebsite(url);
    }

    public void PerformActivation()
    {
        ShowActivationUi();
    }

    public bool PerformManualActivation(string deviceId)
    {
        // Both null and empty raise ArgumentNullException before any dialog is created.
        if (string.IsNullOrEmpty(deviceId))
            throw new ArgumentNullException("deviceId");

        using (var dlg = new LicenseTroubleshooter())
        {
            dlg.DeviceId = deviceId;
            dlg.InitialAction = LicenseTroubleshootingAction.ActivateLicense;
            dlg.ShowDialog();

            var newEdition = dlg.UpdatedEdition;
            // The edition changes only when the dialog reports success and supplies an edition.
            // Otherwise the method returns false with nothing changed.
            if (dlg.ActionSuccessful && newEdition != null)
            {
                Instance.UpdateAppEdition(newEdition.Value);

                // Show license expiration reminders again in case enough time has passed and the user made the choice to renew. 
                ResetLicenseExpirationPreferences();
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// This method performs the manual deactivation procedure for the given device id.
    /// </summary>
    public bool PerformManualDeactivation(string deviceId)
    {
        if (string.IsNullOrEmpty(deviceId))
            throw new ArgumentNullException("deviceId");

        using (var dlg = new LicenseTroubleshooter())
        {
            dlg.DeviceId = deviceId;
            dlg.InitialAction = LicenseTroubleshootingAction.DeactivateLicense;
            dlg.ShowDialog();

            var updatedEdition = dlg.UpdatedEdition;
            // The new edition comes from the troubleshooter rather than being forced to Starter.
            if (dlg.ActionSuccessful && updatedEdition != null)
            {
                Instance.UpdateAppEdition(updatedEdition.Value);

                // Show license expiration reminders again in case enough time has passed and the user made the choice to renew. 
                ResetLicenseExpirationPreferences();
                return true;
            }
        }

        return false;
    }

    public void PerformDeactivation()
    {
        DeactivateLicenseOnline();
    }

    #endregion

    #region Local helper logic

    /// <summary>
    /// Displays the Starter message only if the current edition is Starter.
    /// </summary>
    /// <param name="dismissPromptWithEscape">Determines whether the prompt may be dismissed with the escape key in case the user happens to be double-guessing their choice.</param>
    private void ShowStarterEditionPrompt(bool dismissPromptWithEscape)
    {
        if (AppEdition != AppEdition.Starter)
            return;

        // Run prompt loop
        var response = DialogStarterPromptResponse.NoneSelected;
        // Every path through the body ends in return or break, so the prompt dialog is shown
        // exactly once per call.
        while (true)
        {
            DialogResult dialogResult;
            using (var dlg = new DialogStarterPrompt())
            {
                dlg.DisplayFontSize = AppHelpers.GetRegistryFontSize();
                dlg.IgnoreEscapeKey = !dismissPromptWithEscape;

                dialogResult = dlg.ShowDialog();
                // Cancel leaves without opening activation, whatever Response holds.
                if (dialogResult == DialogResult.Cancel)
                    return;

                response = dlg.Response;
            }

            // Open the activation dialog if asked by the user
            if (response == DialogStarterPromptResponse.ActivateLicense)
            {
                // Activation opens only after the prompt dialog has been disposed, so only one of
                // the two is on screen at a time.
                ShowActivationUi();
            }

            break;  // exit loop and finish
        }
    }

    /// <summary>
    /// Returns without any dialog when no license is stored, or when it is incomplete or fails
    /// local validation. Unlike the getters, the Essential edition is rejected here.
    /// </summary>
    public void CheckLicenseStartup()
    {
        var licenseInfo = LicensingHelpers.GetRegistryLicenseInfoExt();
        if (licenseInfo == null)
            return;

        if (!licenseInfo.IsComplete)
            return;

        // First try a local validation to determine whether any part of the license code has changed.
        if (!LicensingHelpers.ValidateLocalLicenseInfo(licenseInfo, allowEssentialEdition: false))
            return;

        // From here, we can assume that the license is present, properly signed, not tampered
        // with, and that the edition is valid. However, we don't know if the license is
        // expired or if it has been blocked. Let's show the license checker dialog, which
        // handles the online validation of the license.
        using (var checker = new LicenseChecker(licenseInfo))
        {
            var dialogResult = checker.ShowDialog();
            var dialogStatus = checker.Status;
        }
    }

    private void ShowActivationUi()
    {
        // Show the activation dialog.
        using (var dlg = new DialogRegisterLicense())
        {
            dlg.DisplayFontSize = AppHelpers.GetRegistryFontSize();

            var dialogResult = dlg.ShowDialog();
            var activationStatus = dlg.Status;
            // Both an OK result and ActivationSuccessful are required. Either one alone leaves the
            // edition unchanged.
            if (dialogResult != DialogResult.OK || activationStatus != RegistrationDialogStatus.ActivationSuccessful)
                return;

            // A successful activation without an UpdatedEdition leaves the edition and the
            // reminder preferences as they were.
            if (dlg.UpdatedEdition != null)
            {
                UpdateAppEdition(dlg.UpdatedEdition.Value);

                // Show license expiration reminders again in case enough time has passed and the user made the choice to renew. 
                ResetLicenseExpirationPreferences();
            }
        }
    }

    private void DeactivateLicenseOnline()
    {
        var licenseInfo = LicensingHelpers.GetRegistryLicenseInfoExt();
        if (licenseInfo == null)
            return;

        if (!licenseInfo.IsComplete)
            return;

        var edition = LicensingHelpers.GetEditionDescription(licenseInfo.Edition);

        // Ask for confirmation, just in case the user misclicked. They can always activate
        // later.
        var stopDeactivation = MessageBox.Show(string.Format(Properties.Resources.DeactivationBox_Confirmation_Tpl, edition),
                       Properties.Resources.AppTitle,
                       MessageBoxButtons.YesNo,
                       MessageBoxIcon.Question) == DialogResult.No;

        if (stopDeactivation)
            return;

        // Loop until deactivation is finished
        while (true)
        {
            DeactivationDialogStatus status;
            Exception deactivationException = null;
            string deviceId = null;

            using (var dlg = new DeactivationBox())
            {
                dlg.LicenseInfo = licenseInfo;
                var dialogResult = dlg.ShowDialog();
                status = dlg.Status;
                deactivationException = dlg.DeactivationException;
                deviceId = dlg.DeviceId;

                // Any result other than OK leaves here without touching the stored license or the
                // edition.
                if (dialogResult != DialogResult.OK)
                    return;
            }

            if (deactivationException != null && status == DeactivationDialogStatus.DeactivationError)
            {
                using (var dlg = new DialogLicenseException())
                {
                    dlg.Text = Properties.Resources.Troubleshooter_Title_LicenseDeactivation;
                    dlg.InstructionsTemplate = Properties.Resources.Troubleshooter_Instructions;
                    dlg.Exception = deactivationException;
                    dlg.DeviceId = deviceId;

                    dlg.Context = "Deactivation";
                    dlg.Link1Text = Properties.Resources.Licensing_Button_RetryDeactivation;
                    dlg.Link2Text = Properties.Resources.Licensing_Button_ManualDeactivation;

                    var dialogResult = dlg.ShowDialog();

                    if (dialogResult == DialogResult.OK)
                    {
                        // Retry starts another pass with the same licenseInfo, showing the
                        // deactivation box again.
                        if (dlg.Link1Clicked)
                            continue;

                        // On success, manual deactivation updates the edition through the
                        // troubleshooter. This loop ends either way without deleting the stored
                        // license.
                        if (dlg.Link2Clicked && !string.IsNullOrEmpty(deviceId))
                            Instance.PerformManualDeactivation(deviceId);
                    }

                    break;  // exit loop and finish
                }
            }

            // Failed shows an error and keeps the stored license. Any other status that reaches
            // this point goes on to the success steps below.
            if (status == DeactivationDialogStatus.DeactivationFailed)
            {
                MessageBox.Show(Properties.Resources.DeactivationBox_Message_Failure,
                                Properties.Resources.AppTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                break;  // exit loop and finish
            }

            // Deactivation successful; delete license info and revert to the Starter edition.
            LicensingHelpers.DeleteRegistryLicenseInformation();
            // The stored license is deleted before the edition changes, so EditionChanged
            // listeners never see Starter alongside a stored license.
            UpdateAppEdition(AppEdition.Starter);

            // Reset license expiration preferences in case the user chooses to activate later on.
            ResetLicenseExpirationPreferences();

            MessageBox.Show(Properties.Resources.DeactivationBox_Message_Success,
                            Properties.Resources.AppTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

            break;  // exit loop and finish
        }
    }

    public void ResetLicenseExpirationPreferences()
    {
        // Reset the license expiration reminders, in case the user is switching from one Premium edition
        // to another, or if they are downgrading from Premium to Intermediate or Starter in case
        // the old key had expired and a current one was present but not activated at startup.
        var subkeyVisible = Path.Combine("Software\\CotranslatorAI\\General", "License Expiration Reminders");
        // The 64-bit view is opened explicitly, so 32-bit and 64-bit processes act on the same
        // key.
        using (var root = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64))
        {
            // Passing false makes a missing key a no-op, so repeated resets do not throw.
            root.DeleteSubKeyTree(subkeyVisible, false);
        }
    }

    public void SetLicenseExpirationPreferences(bool active)
    {
        // If the caller wants to activate the feature, remove the preferences that control this behavior.
        // Otherwise, set the preferences to the default visibility settings.
        if (active)
        {
            ResetLicenseExpirationPreferences();
            return;
        }

        // This method is called on the Starter edition to ensure that the license expiry dialog does not appear.
        using (var root = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64))
        {
            var subkeyVisible = Path.Combine("Software\\CotranslatorAI\\General", "License Expiration Reminders");
            // CreateSubKey also opens an existing key, so existing values are overwritten.
            using (var keyVisible = root.CreateSubKey(subkeyVisible, RegistryKeyPermissionCheck.ReadWriteSubTree))
            {
                if (keyVisible != null)
                {
                    // Stored as strings. CheckLicenseExpiration reads "Visible" through
                    // StringToBool.
                    keyVisible.SetValue("Visible", "False", RegistryValueKind.String);
                    keyVisible.SetValue("DialogResult", "OK", RegistryValueKind.String);
                }

                return;
            }
        }
    }

    public void CheckLicenseExpiration()
    {
        // Only shown to premium edition users
        if (AppEdition == AppEdition.Starter)
            return;

        // Read user setting in the registry using the path and value before showing the license expiration dialog.
        var regPath = Path.Combine("Software\\CotranslatorAI\\General", "License Expiration Reminders");
        // A missing "Visible" value counts as "True", so reminders appear until
        // SetLicenseExpirationPreferences or the do-not-show-again box writes it.
        if (!RegistryHelpers.GetStringValue(RegistryHive.CurrentUser, regPath, "Visible", "True").StringToBool())
            return;

        // Read validity info for this edition in the registry
        var expiryDate = GetExpiryDate();
        if (expiryDate == null)
            return;

        // Show the expiration dialog if the license will expire in less than 14 days.
        var diff = (DateTime)expiryDate - DateTime.Now;
        // Truncated to whole minutes, and 14 days is 20160 minutes. An expiry 13 days 23 hours
        // away gives 20100 and shows the warning. An expiry less than a minute away, or already
        // past, gives 0 or less and shows nothing.
        var minRemaining = (int)diff.TotalMinutes;
        if (minRemaining > 0 && minRemaining < 14 * 24 * 60)
        {
            var description = LicensingHelpers.GetEditionDescription(AppEdition);
            // Receives the same "General" and "License Expiration Reminders" names that the reset
            // and set methods use.
            AppHelpers.ShowHtmlEnabledDoNotShowAgainMessageBox(
                              string.Format(Properties.Resources.Msg_PendingLicenseExpiration,
                                            description,
                                            AppHelpers.GetReadableLocalizedDate((DateTime)expiryDate)),
                              Properties.Resources.Msg_PendingLicenseExpiration_Title,
                              new[] { DialogResult.OK },
                              MessageBoxIcon.Warning,
                              "CotranslatorAI\\General",
                              "License Expiration Reminders",
                              Properties.Resources.DoNotAskMeAgainDialog_CheckboxText_DoNotShow);
        }
    }

    /// <summary>
    /// Internal helper that retrieves the expiry date out of the current license code (if one is found) for all the non-Starter editions.
    /// </summary>
    /// <returns>
    /// A <see cref="DateTime"/> object that represents the expiry date of the user's license; <see langword="null"/> if a valid date string could not be found in the license code.
    /// </returns>
    private DateTime? GetExpiryDate()
    {
        // Starter edition has no license code
        if (AppEdition == AppEdition.Starter)
            return null;

        var licenseInfo = LicensingHelpers.GetRegistryLicenseInfoExt();
        if (licenseInfo == null || !licenseInfo.IsComplete || !LicensingHelpers.ValidateLocalLicenseInfo(licenseInfo, allowEssentialEdition: true))
            return null;

        return LicensingHelpers.ConvertValidUntilDateString(licenseInfo.ValidUntil);
    }

    #endregion
}
