using System;
using System.Drawing;
using System.Windows.Forms;
using JalbeRia.Properties;

namespace JalbeRia
{
    /// <summary>
    /// Manual activation or deactivation with the help of support, for when the licence server can't do it: the
    /// user picks the action and LicenseTroubleshooterLicActivator does it. The dialog closes once the action
    /// has succeeded.
    /// </summary>
    public class LicenseTroubleshooter : Form
    {
        private readonly Label lblMessage = new Label { AutoSize = true, MaximumSize = new Size(600, 0) };
        private readonly Label lblAction = new Label { AutoSize = true };
        private readonly ComboBox cboAction = new ComboBox { Name = "cboAction", DropDownStyle = ComboBoxStyle.DropDownList, Width = 400 };
        private readonly LicenseTroubleshooterLicActivator ctlActivator = new LicenseTroubleshooterLicActivator { Name = "ctlActivator", Width = 610, Visible = false };
        private readonly Button btnClose = new Button { Name = "btnClose", AutoSize = true, DialogResult = DialogResult.Cancel };

        public LicenseTroubleshooter()
        {
            Text = Resources.LicenseTroubleshoot_Title;
            lblMessage.Text = Resources.LicenseTroubleshoot_Message;
            lblAction.Text = Resources.LicenseTroubleshoot_Label_Action;
            btnClose.Text = Resources.Button_Close;
            // In the order of LicenseTroubleshootingAction.
            cboAction.Items.AddRange(new object[]
            {
                Resources.LicenseTroubleshoot_Action_None,
                Resources.LicenseTroubleshoot_Action_LicenseActivation,
                Resources.LicenseTroubleshoot_Action_LicenseDeactivation,
            });
            cboAction.SelectedIndex = 0;

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, Dock = DockStyle.Fill };
            panel.Controls.AddRange(new Control[] { lblMessage, lblAction, cboAction, ctlActivator, btnClose });
            Controls.Add(panel);
            CancelButton = btnClose;

            cboAction.SelectedIndexChanged += OnActionChanged;
            ctlActivator.EditionUpdated += (sender, e) => DialogResult = DialogResult.OK;
        }

        public string DeviceId
        {
            get => ctlActivator.DeviceId;
            set => ctlActivator.DeviceId = value;
        }

        public LicenseTroubleshootingAction InitialAction
        {
            get => (LicenseTroubleshootingAction)cboAction.SelectedIndex;
            set => cboAction.SelectedIndex = (int)value;
        }

        public bool ActionSuccessful => ctlActivator.ActionSuccessful;

        public AppEdition? UpdatedEdition => ctlActivator.UpdatedEdition;

        private void OnActionChanged(object sender, EventArgs e)
        {
            var action = (LicenseTroubleshootingAction)cboAction.SelectedIndex;
            if (action != LicenseTroubleshootingAction.None)
            {
                ctlActivator.Mode = action == LicenseTroubleshootingAction.ActivateLicense
                                        ? TroubleshooterLicActivatorMode.LicenseActivation
                                        : TroubleshooterLicActivatorMode.LicenseDeactivation;
            }
            ctlActivator.Visible = action != LicenseTroubleshootingAction.None;
        }
    }
}
