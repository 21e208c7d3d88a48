namespace JalbeRia
{
    /// <summary>
    /// What the licence troubleshooter does: nothing chosen yet, manual activation or manual deactivation.
    /// </summary>
    public enum LicenseTroubleshootingAction
    {
        None,
        ActivateLicense,
        DeactivateLicense
    }

    public enum TroubleshooterLicActivatorMode
    {
        LicenseActivation,
        LicenseDeactivation
    }

    public enum DialogStarterPromptResponse
    {
        NoneSelected,
        ActivateLicense,
        ContinueWithStarter,
        Upgrade
    }

    public enum RegistrationDialogStatus
    {
        None,
        ActivationSuccessful,
        ActivationFailed
    }

    public enum DeactivationDialogStatus
    {
        None,
        DeactivationSuccessful,
        DeactivationFailed,
        DeactivationError
    }

    public enum LicenseCheckStatus
    {
        None,
        LicenseConfirmed,
        LicenseRefused,
        CheckFailed
    }
}
