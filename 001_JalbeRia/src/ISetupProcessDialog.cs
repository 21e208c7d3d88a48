namespace JalbeRia
{
    /// <summary>
    /// The choice with which the user left a setup dialog. CloseWindow, the default, ends the setup.
    /// </summary>
    public enum SetupProcessButtonAction
    {
        CloseWindow,
        DisplayOtherOptions,
        EnterApiKey,
        EnterLicenseCode,
        ObtainApiKey,
        PurchaseLicense,
        SubmitApiKey,
        SubmitLicenseCode
    }

    /// <summary>
    /// A dialog of the first-run setup: it reports the choice the user made to leave it.
    /// </summary>
    public interface ISetupProcessDialog
    {
        float? DisplayFontSize { get; set; }

        SetupProcessButtonAction SelectedButtonAction { get; }
    }
}
