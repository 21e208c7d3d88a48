/*
 * Asks a Starter user to choose between activating a licence, upgrading, or going on with Starter.
 * Each of the three buttons records its choice in Response and closes the form with OK. Upgrade
 * also opens the purchase page at once, so the caller reads Response after ShowDialog to learn
 * what to do next. Escape is handled in ProcessDialogKey rather than through a CancelButton, which
 * lets IgnoreEscapeKey swallow it. Closing without a button leaves Response at NoneSelected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JaldeNia.UI;
using JalbeRia.Properties;

namespace JalbeRia
{
    /// <summary>
    /// Tells the user that the program runs as Starter and offers to activate a licence, to upgrade, or to go on
    /// with Starter. Escape and the close box leave with Cancel unless IgnoreEscapeKey is set; then one of the
    /// three buttons must be clicked.
    /// </summary>
    public class DialogStarterPrompt : Form
    {
        private readonly Label lblMessage = new Label { AutoSize = true };
        private readonly Button btnActivateLicense = new Button { Name = "btnActivateLicense", AutoSize = true };
        private readonly Button btnUpgrade = new Button { Name = "btnUpgrade", AutoSize = true };
        private readonly Button btnContinueWithStarter = new Button { Name = "btnContinueWithStarter", AutoSize = true };
        /// <summary>
        /// Backing field for IgnoreEscapeKey, whose setter also changes ControlBox.
        /// </summary>
        private bool _ignoreEscapeKey;

        public DialogStarterPrompt()
        {
            Text = Resources.Licensing_StarterPrompt_Title;
            lblMessage.Text = Resources.Licensing_StarterPrompt_Message;
            btnActivateLicense.Text = Resources.Licensing_StarterPrompt_Button_ActivateLicense;
            btnUpgrade.Text = Resources.Licensing_StarterPrompt_Button_Upgrade;
            btnContinueWithStarter.Text = Resources.Licensing_StarterPrompt_Button_ContinueWithStarter;

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(600, 200);
            Controls.AddRange(new Control[] { lblMessage, btnActivateLicense, btnUpgrade, btnContinueWithStarter });

            // Enter picks Continue with Starter. No CancelButton is set, because Escape is handled
            // in ProcessDialogKey.
            AcceptButton = btnContinueWithStarter;
            btnActivateLicense.Click += OnButtonClick;
            btnUpgrade.Click += OnButtonClick;
            btnContinueWithStarter.Click += OnButtonClick;
        }

        /// <summary>
        /// Stays NoneSelected when the form closes by Escape or the close box.
        /// </summary>
        public DialogStarterPromptResponse Response { get; private set; } = DialogStarterPromptResponse.NoneSelected;

        public bool IgnoreEscapeKey
        {
            get => _ignoreEscapeKey;
            set
            {
                _ignoreEscapeKey = value;
                // Hiding the control box removes the title-bar close button along with ignoring
                // Escape.
                ControlBox = !value;
            }
        }

        /// <summary>
        /// The getter always returns the current size; null leaves the font unchanged.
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

            // The label width is limited to the client width less 24 px, e.g. 576 px at the
            // initial 600 px width.
            ControlLayoutHelpers.SetMaximumWidth(lblMessage, ClientSize.Width - 24);
            lblMessage.Location = new Point(12, 12);
            ControlLayoutHelpers.ResizeAndAlignHorizontalDialogueButtons(new[] { btnActivateLicense, btnUpgrade, btnContinueWithStarter }, this, 12, 100, true);
            // The button row follows the label's bottom, so a longer message pushes the buttons
            // down.
            btnActivateLicense.Top = btnUpgrade.Top = btnContinueWithStarter.Top = lblMessage.Bottom + 18;
            // The form height is fitted to the buttons with a 12 px gap less the button's bottom
            // margin.
            ControlLayoutHelpers.ResizeContainerVerticallyToFitControl(this, btnContinueWithStarter, 12 - btnContinueWithStarter.Margin.Bottom);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Escape is consumed whether or not it is ignored, so base dialog-key handling
                // never sees it.
                if (!IgnoreEscapeKey)
                    DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // The sender decides the choice; any sender other than the first two counts as
            // Continue with Starter.
            if (sender == btnActivateLicense)
            {
                Response = DialogStarterPromptResponse.ActivateLicense;
            }
            else if (sender == btnUpgrade)
            {
                Response = DialogStarterPromptResponse.Upgrade;
                // The purchase page opens before the form closes.
                LicenseManager.Instance.GoToPurchasePage();
            }
            else
            {
                Response = DialogStarterPromptResponse.ContinueWithStarter;
            }
            // Every button closes with OK; only Response tells the choices apart.
            DialogResult = DialogResult.OK;
        }
    }
}
