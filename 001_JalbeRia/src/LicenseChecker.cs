using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using JaldeNia.Licensing;
using JaldeNia.UI;
using JalbeRia.Properties;

namespace JalbeRia
{
    /// <summary>
    /// Checks a locally valid licence with the licence server at start-up while the user waits: the server
    /// activates it again (as a renewal when it has expired, as a system change when the device is another) and
    /// the confirmed edition is handed to LicenseManager. A refused or failed check leaves the edition as it was.
    /// </summary>
    public class LicenseChecker : Form
    {
        private readonly LocalLicenseInfo _licenseInfo;
        private readonly Label lblStatus = new Label { AutoSize = true };
        private readonly ProgressBar ctlProgress = new ProgressBar { Style = ProgressBarStyle.Marquee };

        public LicenseChecker(LocalLicenseInfo licenseInfo)
        {
            _licenseInfo = licenseInfo;

            Text = Resources.LicenseCheck_Title;
            lblStatus.Text = Resources.LicenseCheck_Status_CheckingLicense;

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(424, 100);
            Controls.AddRange(new Control[] { lblStatus, ctlProgress });

            Shown += OnShown;
        }

        public LicenseCheckStatus Status { get; private set; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            ControlLayoutHelpers.SetMaximumWidth(lblStatus, ClientSize.Width - 24);
            lblStatus.Location = new Point(12, 12);
            ctlProgress.SetBounds(12, lblStatus.Bottom + 12, ClientSize.Width - 24, 20);
            ControlLayoutHelpers.ResizeContainerVerticallyToFitControl(this, ctlProgress, 12 - ctlProgress.Margin.Bottom);
        }

        private async void OnShown(object sender, EventArgs e)
        {
            string deviceId = null;
            try
            {
                deviceId = await Task.Run(() => LicensingHelpers.GetDeviceId());
                var reason = deviceId != _licenseInfo.DeviceId ? ActivationReason.SystemChange
                             : _licenseInfo.IsExpired ? ActivationReason.Renewal
                             : ActivationReason.Normal;
                if (reason == ActivationReason.SystemChange)
                    lblStatus.Text = Resources.LicenseCheck_Status_ReactivatingLicense_SystemChange;
                else if (reason == ActivationReason.Renewal)
                    lblStatus.Text = Resources.LicenseCheck_Status_ReactivatingLicense_Renewal;

                var activationInfo = await Task.Run(() => LicensingHelpers.GetServerActivationInfo(_licenseInfo.LicenseCode, deviceId, reason));
                if (activationInfo == null || !LicensingHelpers.ValidateServerActivationInfo(activationInfo))
                    throw new LicensingException("The licence server sent no valid activation data.", deviceId);

                LicensingHelpers.SaveRegistryLicenseInfoExt(activationInfo.LicenseCode, activationInfo.ActivationCode,
                                                            activationInfo.Edition, activationInfo.ValidUntil);
                LicensingHelpers.SaveRegistryDeviceId(deviceId);
                LicenseManager.Instance.UpdateAppEdition(activationInfo.Edition);
                Status = LicenseCheckStatus.LicenseConfirmed;
            }
            catch (ActivationException)
            {
                Status = LicenseCheckStatus.LicenseRefused;
                MessageBox.Show(this, Resources.LicenseCheck_Error_ReactivationFail, Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Status = LicenseCheckStatus.CheckFailed;
                using (var dlg = new DialogLicenseException())
                {
                    dlg.Text = Resources.Troubleshooter_Title_LicenseReactivation;
                    dlg.InstructionsTemplate = Resources.Troubleshooter_Instructions_LicenseCheck;
                    dlg.Exception = ex;
                    dlg.DeviceId = deviceId;
                    dlg.Context = "License check";
                    dlg.ShowDialog(this);
                }
            }
            DialogResult = Status == LicenseCheckStatus.LicenseConfirmed ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
