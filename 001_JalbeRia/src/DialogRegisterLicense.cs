/*
 * Activates a licence code from the form: the typed code is trimmed and format-checked, then the
 * device id and the server's activation data are fetched on background tasks. Valid data is
 * stored, Status and UpdatedEdition are set, and the form closes with OK. A server refusal with a
 * known code, or a timeout, shows a message and leaves the form open. Any other failure opens
 * DialogLicenseException, which can lead on to manual activation. While the awaits run, the wait
 * indicator covers the form and the other controls are disabled; they are restored afterwards.
 */
using System;
using System.Drawing;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using JaldeNia.Licensing;
using JaldeNia.UI;
using JalbeRia.Properties;

namespace JalbeRia
{
    /// <summary>
    /// Activates a licence code with the licence server, from the Help menu or the Starter prompt. It closes with
    /// OK and ActivationSuccessful once the licence is stored; a refusal is reported and the dialog stays open.
    /// When the server can't be used, manual activation goes through LicenseTroubleshooter.
    /// </summary>
    public class DialogRegisterLicense : Form
    {
        private readonly Label lblLicenseCode = new Label { AutoSize = true };
        private readonly TextBox txtLicenseCode = new TextBox { Name = "txtLicenseCode" };
        private readonly Button btnActivate = new Button { Name = "btnActivate", AutoSize = true };
        private readonly Button btnGetLicenseCode = new Button { Name = "btnGetLicenseCode", AutoSize = true };
        private readonly Button btnManualActivation = new Button { Name = "btnManualActivation", AutoSize = true };
        /// <summary>
        /// Having a DialogResult lets this button close the modal form without a Click handler.
        /// </summary>
        private readonly Button btnCancel = new Button { Name = "btnCancel", AutoSize = true, DialogResult = DialogResult.Cancel };
        private readonly FormProgressIndicator ctlWait = new FormProgressIndicator { Name = "ctlWait", Size = new Size(300, 70), BorderStyle = BorderStyle.FixedSingle, Visible = false };

        public DialogRegisterLicense()
        {
            Text = Resources.Licensing_WindowTitle_LicenseActivation;
            lblLicenseCode.Text = Resources.Licensing_Label_EnterLicenseCode;
            btnActivate.Text = Resources.Licensing_Button_Activate;
            btnGetLicenseCode.Text = Resources.Licensing_Button_GetLicenseCode;
            btnManualActivation.Text = Resources.Licensing_Button_ManualActivation;
            btnCancel.Text = Resources.Button_Cancel;
            ctlWait.Text = Resources.Licensing_ProgressLabel_ActivatingLicense;

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 200);
            Controls.AddRange(new Control[] { ctlWait, lblLicenseCode, txtLicenseCode, btnActivate, btnGetLicenseCode, btnManualActivation, btnCancel });
            AcceptButton = btnActivate;
            CancelButton = btnCancel;

            btnActivate.Click += OnActivateButtonClick;
            // Opens the purchase page; the dialog stays open so a code can still be entered.
            btnGetLicenseCode.Click += (sender, e) => LicenseManager.Instance.GoToPurchasePage();
            // Unlike the activation path, the device id here is computed synchronously on the UI
            // thread.
            btnManualActivation.Click += (sender, e) => ActivateManually(LicensingHelpers.GetDeviceId());
        }

        /// <summary>
        /// Keeps the enum's default value until an activation attempt sets it.
        /// </summary>
        public RegistrationDialogStatus Status { get; private set; }

        /// <summary>
        /// Null unless an activation, server or manual, has succeeded.
        /// </summary>
        public AppEdition? UpdatedEdition { get; private set; }

        /// <summary>
        /// The getter always returns the current size; setting null leaves the font unchanged.
        /// </summary>
        public float? DisplayFontSize
        {
            get => Font.Size;
            set
            {
                if (value.HasValue)
                    Font = new Font(Font.FontFamily, value.Value, Font.Style);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            lblLicenseCode.Location = new Point(12, 12);
            // The text box spans the client width less 12 px on each side, e.g. 640 - 24 = 616 px.
            txtLicenseCode.SetBounds(12, lblLicenseCode.Bottom + 6, ClientSize.Width - 24, txtLicenseCode.Height);
            var buttons = new[] { btnActivate, btnGetLicenseCode, btnManualActivation, btnCancel };
            ControlLayoutHelpers.ResizeAndAlignHorizontalDialogueButtons(buttons, this, 12, 100, true);
            foreach (var button in buttons)
            {
                // All four buttons share one row, 18 px below the text box.
                button.Top = txtLicenseCode.Bottom + 18;
            }
            // The bottom gap is 12 px less the button's bottom margin, e.g. 9 when Margin.Bottom
            // is 3.
            ControlLayoutHelpers.ResizeContainerVerticallyToFitControl(this, btnCancel, 12 - btnCancel.Margin.Bottom);
        }

        /// <summary>
        /// async void event handler, so every exception is caught inside it and never escapes to
        /// the caller.
        /// </summary>
        private async void OnActivateButtonClick(object sender, EventArgs e)
        {
            var licenseCode = txtLicenseCode.Text.Trim();
            // An invalid code goes no further: no server call, the Status is unchanged, and the
            // focus returns to the text box.
            if (!LicensingHelpers.IsValidLicenseCode(licenseCode, true))
            {
                txtLicenseCode.Focus();
                return;
            }

            // Declared outside the try so the last catch can pass it on; it stays null if
            // GetDeviceId throws, and then manual activation is not offered.
            string deviceId = null;
            // Saved before disabling, so the finally block can put back each control's earlier
            // state.
            var enabledStates = ctlWait.SaveParentContainerControlEnabledStates();
            ctlWait.DisableParentContainerControls(new[] { ctlWait.Name });
            ctlWait.CenterInsideParent();
            ctlWait.Visible = true;
            ctlWait.BringToFront();
            try
            {
                // The work runs off the UI thread; each await resumes on the UI thread, where the
                // controls may be touched.
                deviceId = await Task.Run(() => LicensingHelpers.GetDeviceId());
                var activationInfo = await Task.Run(() => LicensingHelpers.GetServerActivationInfo(licenseCode, deviceId, ActivationReason.Normal));
                // Missing or invalid data becomes a LicensingException that carries the device id,
                // so it is handled by the catches below.
                if (activationInfo == null || !LicensingHelpers.ValidateServerActivationInfo(activationInfo))
                    throw new LicensingException("The licence server sent no valid activation data.", deviceId);

                LicensingHelpers.SaveRegistryLicenseInfoExt(activationInfo.LicenseCode, activationInfo.ActivationCode,
                                                            activationInfo.Edition, activationInfo.ValidUntil);
                LicensingHelpers.SaveRegistryDeviceId(deviceId);
                Status = RegistrationDialogStatus.ActivationSuccessful;
                UpdatedEdition = activationInfo.Edition;
                // The success message appears while the form is still open; setting DialogResult
                // afterwards is what closes it.
                MessageBox.Show(this, Resources.Licensing_Message_ActivationSuccessful, Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            catch (ActivationException aex) when (aex.Code != ActivationDeactivationErrorCode.Unknown)
            {
                Status = RegistrationDialogStatus.ActivationFailed;
                var msg = aex.Code == ActivationDeactivationErrorCode.LimitReached ? Resources.Licensing_Message_ActivationLimitReached
                          : aex.Code == ActivationDeactivationErrorCode.LicenseDisabled ? Resources.Licensing_Message_DisabledLicense
                          : aex.Code == ActivationDeactivationErrorCode.SubscriptionExpired ? Resources.Licensing_Message_SubscriptionExpired
                          : Resources.Licensing_Message_NoRegisteredLicense;
                AppHelpers.ShowHtmlEnabledMessageBox(AppHelpers.GetHtmlEnabledMessageWithSupportLink(msg), Resources.AppTitle, new[] { DialogResult.OK },
                                                     MessageBoxIcon.Error, 0, this);
            }
            catch (WebException wex) when (wex.Status == WebExceptionStatus.Timeout)
            {
                Status = RegistrationDialogStatus.ActivationFailed;
                MessageBox.Show(this, Resources.Licensing_Error_ServerTimeout_Text, Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Status = RegistrationDialogStatus.ActivationFailed;
                bool manual;
                using (var dlg = new DialogLicenseException())
                {
                    dlg.Text = Resources.Troubleshooter_Title_LicenseActivation;
                    dlg.InstructionsTemplate = Resources.Troubleshooter_Instructions_LicenseActivation;
                    dlg.Exception = ex;
                    dlg.DeviceId = deviceId;
                    dlg.Context = "License activation";
                    dlg.Link1Text = Resources.Licensing_Button_ManualActivation;
                    // Manual activation is chosen only when the dialog returns OK and its first
                    // link was clicked.
                    manual = dlg.ShowDialog(this) == DialogResult.OK && dlg.Link1Clicked;
                }
                // Manual activation needs the device id; on success ActivateManually closes this
                // form.
                if (manual && !string.IsNullOrEmpty(deviceId))
                    ActivateManually(deviceId);
            }
            finally
            {
                // Skips the restore when the form was disposed before the awaits finished.
                if (!IsDisposed)
                {
                    ctlWait.Visible = false;
                    ctlWait.RestoreParentContainerControlEnabledStates(enabledStates);
                }
            }
        }

        /// <summary>
        /// When PerformManualActivation returns false nothing changes and the form stays open; on
        /// true the edition is read back from LicenseManager and the form closes with OK.
        /// </summary>
        private void ActivateManually(string deviceId)
        {
            if (!LicenseManager.Instance.PerformManualActivation(deviceId))
                return;

            Status = RegistrationDialogStatus.ActivationSuccessful;
            UpdatedEdition = LicenseManager.Instance.AppEdition;
            DialogResult = DialogResult.OK;
        }
    }
}
