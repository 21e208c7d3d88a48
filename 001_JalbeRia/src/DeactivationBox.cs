using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using JaldeNia.Licensing;
using JalbeRia.Properties;

namespace JalbeRia
{
    /// <summary>
    /// Asks the licence server to release the licence from this device while the user waits, then closes with OK
    /// whatever the outcome: Status tells it, and DeactivationException holds the error of a request that failed.
    /// </summary>
    public class DeactivationBox : Form
    {
        private readonly Label lblMessage = new Label { AutoSize = true, MaximumSize = new Size(400, 0) };

        public DeactivationBox()
        {
            Text = Resources.DeactivationBox_Title;
            lblMessage.Text = Resources.DeactivationBox_Message;

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, Dock = DockStyle.Fill };
            panel.Controls.AddRange(new Control[] { lblMessage, new ProgressBar { Style = ProgressBarStyle.Marquee, Width = 400 } });
            Controls.Add(panel);

            Shown += OnShown;
        }

        public LocalLicenseInfo LicenseInfo { get; set; }

        public DeactivationDialogStatus Status { get; private set; }

        public Exception DeactivationException { get; private set; }

        public string DeviceId { get; private set; }

        private async void OnShown(object sender, EventArgs e)
        {
            try
            {
                DeviceId = await Task.Run(() => LicensingHelpers.GetDeviceId());
                await Task.Run(() => LicensingHelpers.DeactivateLicense(LicenseInfo.LicenseCode, DeviceId));
                Status = DeactivationDialogStatus.DeactivationSuccessful;
            }
            catch (ActivationException)
            {
                Status = DeactivationDialogStatus.DeactivationFailed;
            }
            catch (Exception ex)
            {
                Status = DeactivationDialogStatus.DeactivationError;
                DeactivationException = ex;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
