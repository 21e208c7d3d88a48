using System;
using System.Drawing;
using System.Windows.Forms;
using JaldeNia.UI;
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
        private readonly Label lblMessage = new Label { AutoSize = true };
        private readonly Label lblAction = new Label { AutoSize = true };
        private readonly ComboBox cboAction = new ComboBox { Name = "cboAction", DropDownStyle = ComboBoxStyle.DropDownList, Width = 400 };
        private readonly LicenseTroubleshooterLicActivator ctlActivator = new LicenseTroubleshooterLicActivator { Name = "ctlActivator", Visible = false };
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
            ClientSize = new Size(640, 200);
            Controls.AddRange(new Control[] { lblMessage, lblAction, cboAction, ctlActivator, btnClose });
            CancelButton = btnClose;

            cboAction.SelectedIndexChanged += OnActionChanged;
            ctlActivator.EditionUpdated += (sender, e) => DialogResult = DialogResult.OK;
            // The activator sets its own height when it lays out; the dialog then fits it again.
            ctlActivator.SizeChanged += (sender, e) => PerformLayout();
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

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            ControlLayoutHelpers.SetMaximumWidth(lblMessage, ClientSize.Width - 24);
            lblMessage.Location = new Point(12, 12);
            lblAction.Location = new Point(12, lblMessage.Bottom + 12);
            cboAction.Location = new Point(12, lblAction.Bottom + 6);
            ctlActivator.SetBounds(12, cboAction.Bottom + 12, ClientSize.Width - 24, ctlActivator.Height);
            ControlLayoutHelpers.ResizeAndAlignHorizontalDialogueButtons(new[] { btnClose }, this, 12, 100, true);
            btnClose.Top = (ctlActivator.Visible ? ctlActivator.Bottom : cboAction.Bottom) + 12;
            ControlLayoutHelpers.ResizeContainerVerticallyToFitControl(this, btnClose, 12 - btnClose.Margin.Bottom);
        }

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
            PerformLayout();
        }
    }
}
