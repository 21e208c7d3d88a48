/*
 * Collects a license code, checks its pattern and then activates it through LicensingHelpers on
 * background tasks, storing the result in RegisteredLicenseInfo. The shared button handler records
 * the user's choice in SelectedButtonAction and sets DialogResult, while OnFormClosed maps a
 * window close that happened without a button click to CancelButtonAction. During activation a
 * progress panel is shown and the other controls are disabled; their earlier enabled states are
 * saved and restored afterwards. LayoutControls runs on every layout and resize pass, stacking the
 * controls from the top with 12-pixel margins and fitting the form's height to them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using JaldeNia;
using JaldeNia.Licensing;
using JaldeNia.UI;
using JalbeRia.Properties;

namespace JalbeRia
{
    public partial class DialogSetupEnterLicense : Form, ISetupProcessDialog
    {
        /// <summary>
        /// True while OnButtonClick runs; OnFormClosed reads it to tell a button-driven close from
        /// the user closing the window.
        /// </summary>
        private bool _closingFromButton;
        /// <summary>
        /// Set to true for the duration of ActivateLicense and reset in its finally block.
        /// </summary>
        private bool _inProgress;
        /// <summary>
        /// Snapshot of the sibling controls' enabled states, taken when the progress panel is
        /// shown; null whenever the panel is hidden.
        /// </summary>
        private Dictionary<string, bool> _controlEnabledStates;
        /// <summary>
        /// Created fresh for each activation attempt, and cleared in ActivateLicense's finally
        /// block.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Backing field for DisplayFontSize; null leaves the designer fonts in place.
        /// </summary>
        private float? _fontSize;

        /// <summary>
        /// Reported as the choice when the window is closed without a button, per OnFormClosed.
        /// </summary>
        public SetupProcessButtonAction CancelButtonAction { get; } = SetupProcessButtonAction.DisplayOtherOptions;

        public DialogSetupEnterLicense()
        {
            InitializeComponent();

            // The progress panel stays hidden until ActivateLicense shows it.
            this.ctlWait.Visible = false;

            SetupProcessOrchestrator.SetButtonPadding(new[] { this.btnSubmit, this.btnOtherOptions });

            this.LocalizeUi();

            // DialogResult.None on both buttons stops a click, Enter or Escape from closing the
            // dialog by itself; the dialog closes only when OnButtonClick assigns
            // this.DialogResult, so a failed validation or activation keeps it open.
            this.CancelButton = this.btnOtherOptions;
            this.btnOtherOptions.DialogResult = DialogResult.None;
            this.AcceptButton = this.btnSubmit;
            this.btnSubmit.DialogResult = DialogResult.None;

            this.btnSubmit.Click += this.OnButtonClick;
            this.btnOtherOptions.Click += this.OnButtonClick;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // The dialog is closing without a button click, so the user must have
            // closed the window to cancel the setup process.
            if (e.CloseReason == CloseReason.UserClosing && !this._closingFromButton)
            {
                this.SelectedButtonAction = this.CancelButtonAction;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Assigning the property rebuilds the form and title fonts, as the DisplayFontSize
            // setter shows.
            this.DisplayFontSize = AppHelpers.GetRegistryFontSize();

            // Centering is only done when an owner exists, since CenterToParent positions relative
            // to it.
            if (this.Owner != null)
            {
                this.CenterToParent();
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            this.LayoutControls();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.LayoutControls();
        }

        public float? DisplayFontSize
        {
            get => this._fontSize;
            set
            {
                this._fontSize = value;

                // A null size returns early and leaves the current fonts unchanged.
                if (!this._fontSize.HasValue)
                {
                    return;
                }

                // The title is set 2 points larger and bold, so a size of 9 gives the body 9pt and
                // the title 11pt bold.
                this.Font = new Font(this.Font.FontFamily, this._fontSize.Value, this.Font.Style);

                this.lblTitle.Font = new Font(
                    this.Font.FontFamily,
                    this._fontSize.Value + 2,
                    this.Font.Style | FontStyle.Bold);
            }
        }

        ///<inheritdoc/>
        public SetupProcessButtonAction SelectedButtonAction { get; private set; }

        public LocalLicenseInfo RegisteredLicenseInfo { get; private set; }

        /// <summary>
        /// Async void event handler: Submit validates and activates, then closes with OK only on
        /// success; Other Options closes with Cancel. In both cases SelectedButtonAction is set
        /// before DialogResult.
        /// </summary>
        private async void OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                this._closingFromButton = true;

                if (sender == this.btnSubmit)
                {
                    // Cleared first so a failed attempt never leaves a previous result behind.
                    this.RegisteredLicenseInfo = null;

                    // Validate the license code pattern...
                    var licenseCode = this.txtLicenseCode.Text.Trim();

                    // A badly formed code shows a warning and returns focus to the text box
                    // without contacting the server.
                    if (!AppHelpers.IsValidLicenseCode(licenseCode))
                    {
                        MessageBox.Show(
                            Resources.Licensing_Prompt_EnterLicenseCode,
                            Resources.AppTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning
                        );
                        this.txtLicenseCode.Focus();
                        return;
                    }

                    // ...then try to activate it
                    if (await this.ActivateLicense(licenseCode))
                    {
                        this.SelectedButtonAction = SetupProcessButtonAction.SubmitLicenseCode;
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else if (sender == this.btnOtherOptions)
                {
                    this.SelectedButtonAction = SetupProcessButtonAction.DisplayOtherOptions;
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            finally
            {
                this._closingFromButton = false;
            }
        }

        /// <summary>
        /// Returns true only when the server returns activation info with a non-empty activation
        /// code that passes ValidateServerActivationInfo and has been saved along with the device
        /// id. Every failure path shows its own message, except a null response or a cancellation,
        /// and returns false.
        /// </summary>
        private async Task<bool> ActivateLicense(string licenseCode)
        {
            this.ctlWait.Text = Resources.Licensing_ProgressLabel_ActivatingLicense;
            string deviceId = null;

            try
            {
                this.ShowHideProgressBox(this.ctlWait, true);
                this._inProgress = true;

                // The token is handed to both Task.Run calls; a cancelled task surfaces as
                // TaskCanceledException, which the outer catch turns into false without any
                // message.
                this._cancellationTokenSource = new CancellationTokenSource();
                var cancellationToken = this._cancellationTokenSource.Token;

                // Declared before the try and filled here so that the error handlers can pass the
                // device id to the troubleshooter, or null if this call failed.
                deviceId = await Task.Run(() => LicensingHelpers.GetDeviceId(), cancellationToken);

                try
                {
                    var activationInfo = await Task.Run(
                        () => LicensingHelpers.GetServerActivationInfo(
                            licenseCode, deviceId, ActivationReason.Normal),
                        cancellationToken
                    );

                    // A null response skips this block and reaches the final return false without
                    // showing anything.
                    if (activationInfo != null)
                    {
                        if (string.IsNullOrEmpty(activationInfo.ActivationCode))
                        {
                            this.HandleLicensingException(
                                new InvalidOperationException("Activation code is empty"),
                                Resources.Troubleshooter_Title_LicenseActivation,
                                Resources.Troubleshooter_Instructions_LicenseActivation,
                                "License activation",
                                deviceId
                            );
                            return false;
                        }

                        if (!LicensingHelpers.ValidateServerActivationInfo(activationInfo))
                        {
                            this.HandleLicensingException(
                                new InvalidOperationException("Activation code is invalid"),
                                Resources.Troubleshooter_Title_LicenseActivation,
                                Resources.Troubleshooter_Instructions_LicenseActivation,
                                "License activation",
                                deviceId
                            );
                            return false;
                        }

                        // License data and device id are saved before the success message and
                        // before RegisteredLicenseInfo is set.
                        LicensingHelpers.SaveRegistryLicenseInfoExt(
                            activationInfo.LicenseCode,
                            activationInfo.ActivationCode,
                            activationInfo.Edition,
                            activationInfo.ValidUntil
                        );
                        LicensingHelpers.SaveRegistryDeviceId(deviceId);

                        MessageBox.Show(
                            Resources.Licensing_Message_ActivationSuccessful,
                            Resources.AppTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information
                        );

                        var result = new LocalLicenseInfo()
                        {
                            LicenseCode = activationInfo.LicenseCode,
                            LicenseActivationCode = activationInfo.ActivationCode,
                            Edition = activationInfo.Edition,
                            ValidUntil = activationInfo.ValidUntil,
                            DeviceId = deviceId,
                        };

                        this.RegisteredLicenseInfo = result;

                        return true;
                    }
                }
                catch (ActivationException aex) when (aex.Code == ActivationDeactivationErrorCode.LimitReached
                                                      || aex.Code == ActivationDeactivationErrorCode.LicenseNotRegistered
                                                      || aex.Code == ActivationDeactivationErrorCode.LicenseDisabled
                                                      || aex.Code == ActivationDeactivationErrorCode.SubscriptionExpired)
                {
                    // LimitReached, LicenseDisabled and SubscriptionExpired each get their own
                    // message; the remaining filtered code, LicenseNotRegistered, gets the
                    // no-registered-license text. Other ActivationException codes fail the filter
                    // and reach the outer generic catch.
                    var msg = aex.Code == ActivationDeactivationErrorCode.LimitReached
                        ? Resources.Licensing_Message_ActivationLimitReached
                        : aex.Code == ActivationDeactivationErrorCode.LicenseDisabled
                            ? Resources.Licensing_Message_DisabledLicense
                            : aex.Code == ActivationDeactivationErrorCode.SubscriptionExpired
                                ? Resources.Licensing_Message_SubscriptionExpired
                                : Resources.Licensing_Message_NoRegisteredLicense;

                    AppHelpers.ShowHtmlEnabledMessageBox(AppHelpers.GetHtmlEnabledMessageWithSupportLink(msg), Resources.AppTitle, new[] { DialogResult.OK },
                        MessageBoxIcon.Error, 0, this);
                }
            }
            catch (TaskCanceledException)
            {
                return false;
            }
            catch (Exception ex)
            {
                // Any other failure, including the GetDeviceId call, goes to the troubleshooter
                // dialog with the activation context.
                this.HandleLicensingException(ex, Resources.Troubleshooter_Title_LicenseActivation,
                    Resources.Troubleshooter_Instructions_LicenseActivation, "License activation", deviceId);
            }
            finally
            {
                // Runs on every exit path, including the early returns, so the panel is hidden and
                // the controls' enabled states are restored.
                this._cancellationTokenSource = null;
                this._inProgress = false;
                this.ShowHideProgressBox(this.ctlWait, false);
            }

            return false;
        }

        /// <summary>
        /// With a client width of 766, right is 754 and maxWidth is 742, so a title 600 pixels wide
        /// is centered at x = 12 + (742 - 600) / 2 = 83.
        /// </summary>
        private void LayoutControls()
        {
            var right = this.ClientSize.Width - 12;

            var maxWidth = right - 12;

            ControlLayoutHelpers.SetMaximumWidth(this.lblTitle, maxWidth);

            // Top down
            this.lblTitle.Location = new Point(12 + (maxWidth - this.lblTitle.Width) / 2, 12);
            this.lblLicenseCode.Location = new Point(12, this.lblTitle.Bottom + 12);
            // The text box starts after the label plus both margins and is top-aligned with the
            // label.
            this.txtLicenseCode.Location = new Point(
                this.lblLicenseCode.Right + this.lblLicenseCode.Margin.Right + this.txtLicenseCode.Margin.Left,
                this.lblLicenseCode.Top
            );
            // Stretches the text box to 12 pixels from the right edge of the client area.
            this.txtLicenseCode.Width = this.ClientSize.Width - 12 - this.txtLicenseCode.Left;

            // Both buttons receive a common size that fits within maxWidth before they are
            // positioned.
            ControlLayoutHelpers.AutosizeMultilineButtonsSameSize(new[] { this.btnSubmit, this.btnOtherOptions }, maxWidth);

            this.btnSubmit.Location = new Point(12, this.txtLicenseCode.Bottom + 12);
            this.btnOtherOptions.Location = new Point(12, this.btnSubmit.Bottom + 6);

            // Adjusts the form height so that 12 pixels remain below the last button, with its
            // bottom margin subtracted.
            ControlLayoutHelpers.ResizeContainerVerticallyToFitControl(this, this.btnOtherOptions,
                12 - this.btnOtherOptions.Margin.Bottom);
        }

        private void LocalizeUi()
        {
            this.Text = Resources.SetupProcess_Title_EnterLicense;
            this.lblTitle.Text = Resources.SetupProcess_Message_EnterLicense;
            this.lblLicenseCode.Text = Resources.SetupProcess_Label_LicenseCode;
            this.btnSubmit.Text = Resources.SetupProcess_Button_Submit;
            this.btnOtherOptions.Text = Resources.SetupProcess_Button_OtherOptions;
        }

        private void ShowHideProgressBox(global::JaldeNia.UI.FormProgressIndicator panel, bool show)
        {
            if (panel is null)
            {
                throw new ArgumentNullException(nameof(panel));
            }

            // Centers the panel over the form before it becomes visible.
            if (show)
            {
                panel.CenterInsideParent();
            }

            if (show)
            {
                // States are captured before disabling, so the restore brings back each control's
                // earlier state rather than enabling everything; the panel is excluded by name so
                // it stays enabled.
                this._controlEnabledStates = panel.SaveParentContainerControlEnabledStates();
                panel.DisableParentContainerControls(new[] { panel.Name });
            }
            else if (this._controlEnabledStates != null)
            {
                panel.RestoreParentContainerControlEnabledStates(this._controlEnabledStates);
                this._controlEnabledStates = null;
            }

            panel.Visible = show;
            // Keeps the panel above the controls it overlaps.
            panel.BringToFront();
        }

        private void HandleLicensingException(Exception ex, string dialogTitle, string instructionsTemplate, string context,
            string deviceId = "")
        {
            // Request timeouts get a plain error box; every other exception opens
            // DialogLicenseException with the title, instructions, context and device id, and that
            // dialog is disposed once it closes.
            if (ex is WebException webEx && webEx.Status == WebExceptionStatus.Timeout)
            {
                MessageBox.Show(
                    Resources.Licensing_Error_ServerTimeout_Description,
                    Resources.AppTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
            else
            {
                using (var dlg = new DialogLicenseException())
                {
                    dlg.Text = dialogTitle;
                    dlg.InstructionsTemplate = instructionsTemplate;
                    dlg.Exception = ex;
                    dlg.Context = context;
                    dlg.DeviceId = deviceId;
                    dlg.ShowDialog();
                }
            }
        }
    }
}
