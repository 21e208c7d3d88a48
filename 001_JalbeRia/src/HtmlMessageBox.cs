/*
 * Builds a modal box from text, a caption, a list of DialogResult values, an icon, an auto-close
 * delay and check-box text. The label renders the text as an HTML string and opens clicked links
 * in the browser. One button is made for each result, in the order given. The first button is both
 * the Enter button and the focused one, and the Escape button is the first Cancel or No button, or
 * the single button when there is only one. OnLayout places the icon, the message, the optional
 * check box and the buttons, and fits the height. Callers read DialogResult and DoNotShowAgain
 * after the box closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using JaldeNia.UI;
using JalbeRia.Properties;

namespace JalbeRia
{
    /// <summary>
    /// A message box whose text may hold links (&lt;href=...&gt;...&lt;/href&gt;) and line breaks, with the
    /// buttons given, an optional "do not show again" check box and an optional delay after which it closes by
    /// itself with its first button's result. AppHelpers shows it.
    /// </summary>
    internal class HtmlMessageBox : Form
    {
        private readonly PictureBox picIcon = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize };
        private readonly LabelControl lblMessage = new LabelControl { Name = "lblMessage", AutoSize = true, AllowHtmlString = true };
        private readonly CheckBox chkDoNotShowAgain = new CheckBox { Name = "chkDoNotShowAgain", AutoSize = true, Visible = false };
        /// <summary>
        /// In the order the caller gave; an empty array throws at the first _buttons[0] access in
        /// the constructor.
        /// </summary>
        private readonly Button[] _buttons;
        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread and may set DialogResult directly.
        /// </summary>
        private readonly System.Windows.Forms.Timer tmrAutoClose = new System.Windows.Forms.Timer();

        public HtmlMessageBox(string text, string caption, DialogResult[] buttons, MessageBoxIcon icon, int autoCloseDelay, string checkboxText)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            lblMessage.Text = text;
            lblMessage.HyperlinkClick += (sender, e) => AppHelpers.OpenWebsite(e.Link);
            // Icons with no matching system icon leave the picture empty, and OnLayout then starts
            // the text at x 12.
            picIcon.Image = GetSystemIcon(icon)?.ToBitmap();
            chkDoNotShowAgain.Text = checkboxText;
            chkDoNotShowAgain.Visible = !string.IsNullOrEmpty(checkboxText);

            // Names follow the result, e.g. "btnOK" or "btnNo".
            _buttons = buttons.Select(result => new Button { Name = "btn" + result, DialogResult = result, Text = GetButtonText(result) }).ToArray();
            Controls.AddRange(new Control[] { picIcon, lblMessage, chkDoNotShowAgain });
            Controls.AddRange(_buttons);
            ClientSize = new Size(520, 150);
            AcceptButton = _buttons[0];
            ActiveControl = _buttons[0];
            // E.g. [Yes, No] makes No the Escape button, [OK] makes OK both Enter and Escape, and
            // [Yes, Retry] leaves Escape with no button.
            CancelButton = _buttons.FirstOrDefault(b => b.DialogResult == DialogResult.Cancel || b.DialogResult == DialogResult.No)
                           ?? (_buttons.Length == 1 ? _buttons[0] : null);

            // The delay is in milliseconds; zero or a negative value means the box never closes by
            // itself.
            if (autoCloseDelay > 0)
            {
                tmrAutoClose.Interval = autoCloseDelay;
                tmrAutoClose.Tick += (sender, e) => DialogResult = buttons[0];
                // Started on Shown, so the delay counts from when the box appears, e.g. 5000
                // closes it 5 s later with the first result.
                Shown += (sender, e) => tmrAutoClose.Start();
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            picIcon.Location = new Point(12, 12);
            // With an icon the text starts 12 px right of it, e.g. x 56 for a 32 px icon at x 12.
            int left = picIcon.Image == null ? 12 : picIcon.Right + 12;
            ControlLayoutHelpers.SetMaximumWidth(lblMessage, ClientSize.Width - left - 12);
            lblMessage.Location = new Point(left, 12);
            chkDoNotShowAgain.Location = new Point(left, Math.Max(lblMessage.Bottom, picIcon.Bottom) + 12);
            ControlLayoutHelpers.ResizeAndAlignHorizontalDialogueButtons(_buttons, this, 12, 80, true);
            foreach (var button in _buttons)
            {
                // The buttons go below the check box when it is shown, otherwise below the taller
                // of message and icon.
                button.Top = (chkDoNotShowAgain.Visible ? chkDoNotShowAgain.Bottom : Math.Max(lblMessage.Bottom, picIcon.Bottom)) + 12;
            }
            ControlLayoutHelpers.ResizeContainerVerticallyToFitControl(this, _buttons[0], 12 - _buttons[0].Margin.Bottom);
        }

        /// <summary>
        /// Valid after ShowDialog returns, as long as the caller has not yet disposed the box.
        /// </summary>
        public bool DoNotShowAgain => chkDoNotShowAgain.Checked;

        protected override void Dispose(bool disposing)
        {
            // The timer is not in Controls, so it is disposed here.
            if (disposing)
                tmrAutoClose.Dispose();
            base.Dispose(disposing);
        }

        private static string GetButtonText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.OK: return Resources.Button_OK;
                case DialogResult.Cancel: return Resources.Button_Cancel;
                case DialogResult.Yes: return Resources.Button_Yes;
                case DialogResult.No: return Resources.Button_No;
                // Other results show their enum name unlocalised, e.g. "Retry".
                default: return result.ToString();
            }
        }

        private static Icon GetSystemIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                // Any other icon value, such as None, returns null and no picture is drawn.
                default: return null;
            }
        }
    }
}
