/*
 * Releases the licence in a small modal dialog with a marquee progress bar. When the form is
 * shown, the device id is fetched and the deactivation request is sent, each on a worker thread.
 * The outcome is recorded in Status, and then the dialog closes itself. The caller sets
 * LicenseInfo before showing the box and reads Status, DeactivationException and DeviceId after it
 * closes.
 */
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
    /// Asks the licence server to release the licence from this device while the user waits, then closes with OK
    /// whatever the outcome: Status tells it, and DeactivationException holds the error of a request that failed.
    /// </summary>
    public class DeactivationBox : Form
    {
        private readonly Label lblMessage = new Label { AutoSize = true };
        private readonly ProgressBar ctlProgress = new ProgressBar { Style = ProgressBarStyle.Marquee };

        public DeactivationBox()
        {
            Text = Resources.DeactivationBox_Title;
            lblMessage.Text = Resources.DeactivationBox_Message;

            FormBorderStyle = FormBorderStyle.FixedDialog;
            // Without a control box the user cannot close the dialog while the request runs, so it
            // closes only when OnShown sets DialogResult.
            MaximizeBox = MinimizeBox = ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(424, 100);
            Controls.AddRange(new Control[] { lblMessage, ctlProgress });

            Shown += OnShown;
        }

        public LocalLicenseInfo LicenseInfo { get; set; }

        public DeactivationDialogStatus Status { get; private set; }

        public Exception DeactivationException { get; private set; }

        public string DeviceId { get; private set; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            // The label's width is capped so that its text wraps, and the form's height then
            // follows the bottom of the progress bar.
            ControlLayoutHelpers.SetMaximumWidth(lblMessage, ClientSize.Width - 24);
            lblMessage.Location = new Point(12, 12);
            ctlProgress.SetBounds(12, lblMessage.Bottom + 12, ClientSize.Width - 24, 20);
            ControlLayoutHelpers.ResizeContainerVerticallyToFitControl(this, ctlProgress, 12 - ctlProgress.Margin.Bottom);
        }

        /// <summary>
        /// This is an async void event handler, so every exception has to be caught here; the catch
        /// for Exception covers anything the two calls throw.
        /// </summary>
        private async void OnShown(object sender, EventArgs e)
        {
            try
            {
                DeviceId = await Task.Run(() => LicensingHelpers.GetDeviceId());
                // LicenseInfo must be set before the box is shown. If it is null, the handler ends
                // in the general catch with DeactivationError.
                await Task.Run(() => LicensingHelpers.DeactivateLicense(LicenseInfo.LicenseCode, DeviceId));
                Status = DeactivationDialogStatus.DeactivationSuccessful;
            }
            catch (ActivationException)
            {
                // An ActivationException sets DeactivationFailed and leaves DeactivationException
                // null.
                Status = DeactivationDialogStatus.DeactivationFailed;
            }
            catch (Exception ex)
            {
                Status = DeactivationDialogStatus.DeactivationError;
                DeactivationException = ex;
            }
            // Every path closes the dialog with OK, so callers must read Status rather than the
            // dialog result.
            DialogResult = DialogResult.OK;
        }
    }
}
