using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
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
        private readonly CheckBox chkDoNotShowAgain = new CheckBox { Name = "chkDoNotShowAgain", AutoSize = true };
        private readonly System.Windows.Forms.Timer tmrAutoClose = new System.Windows.Forms.Timer();

        public HtmlMessageBox(string text, string caption, DialogResult[] buttons, MessageBoxIcon icon, int autoCloseDelay, string checkboxText)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            var lblMessage = new LabelControl { Name = "lblMessage", AutoSize = true, MaximumSize = new Size(480, 0), AllowHtmlString = true, Text = text };
            lblMessage.HyperlinkClick += (sender, e) => AppHelpers.OpenWebsite(e.Link);
            var message = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight };
            Icon systemIcon = GetSystemIcon(icon);
            if (systemIcon != null)
                message.Controls.Add(new PictureBox { Image = systemIcon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize });
            message.Controls.Add(lblMessage);

            var buttonPanel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight, Anchor = AnchorStyles.Right };
            foreach (var result in buttons)
            {
                var button = new Button { Name = "btn" + result, AutoSize = true, DialogResult = result, Text = GetButtonText(result) };
                buttonPanel.Controls.Add(button);
                if (result == DialogResult.Cancel || result == DialogResult.No || buttons.Length == 1)
                    CancelButton = button;
            }
            AcceptButton = (IButtonControl)buttonPanel.Controls[0];

            var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, Dock = DockStyle.Fill };
            panel.Controls.Add(message);
            if (!string.IsNullOrEmpty(checkboxText))
            {
                chkDoNotShowAgain.Text = checkboxText;
                panel.Controls.Add(chkDoNotShowAgain);
            }
            panel.Controls.Add(buttonPanel);
            Controls.Add(panel);

            if (autoCloseDelay > 0)
            {
                tmrAutoClose.Interval = autoCloseDelay;
                tmrAutoClose.Tick += (sender, e) => DialogResult = buttons[0];
                Shown += (sender, e) => tmrAutoClose.Start();
            }
        }

        public bool DoNotShowAgain => chkDoNotShowAgain.Checked;

        protected override void Dispose(bool disposing)
        {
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
                default: return null;
            }
        }
    }
}
