using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldeNia.UI
{
    /// <summary>
    /// Asks the user for one text: a prompt, a text box, OK and Cancel.
    /// </summary>
    public class InputBox : Form
    {
        private readonly Control ctlPrompt;
        private readonly TextBox txtAnswer;
        private readonly Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(100, 32) };
        private readonly Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Size = new Size(100, 32) };

        /// <param name="multiLine">Whether the answer box shows several lines.</param>
        /// <param name="allowLineBreaksInInput">Whether Enter breaks the line instead of confirming.</param>
        /// <param name="useReadOnlyAppearance">Whether the prompt shows as selectable read-only text instead of a label.</param>
        public InputBox(bool multiLine, bool allowLineBreaksInInput, bool useReadOnlyAppearance)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, multiLine ? 240 : 150);

            ctlPrompt = useReadOnlyAppearance
                ? new TextBox { ReadOnly = true, BorderStyle = BorderStyle.None, Multiline = true, TabStop = false, BackColor = SystemColors.Control }
                : (Control)new Label();
            ctlPrompt.SetBounds(12, 12, 436, 40);
            txtAnswer = new TextBox { Multiline = multiLine, AcceptsReturn = allowLineBreaksInInput, ScrollBars = multiLine ? ScrollBars.Vertical : ScrollBars.None };
            txtAnswer.SetBounds(12, 56, 436, multiLine ? 124 : 24);
            btnOK.Location = new Point(ClientSize.Width - 224, ClientSize.Height - 44);
            btnCancel.Location = new Point(ClientSize.Width - 112, ClientSize.Height - 44);
            btnOK.Anchor = btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            Controls.AddRange(new[] { ctlPrompt, txtAnswer, btnOK, btnCancel });
            AcceptButton = allowLineBreaksInInput ? null : btnOK;
            CancelButton = btnCancel;
            Shown += (sender, e) => txtAnswer.SelectAll();
        }

        public string Title
        {
            get => Text;
            set => Text = value;
        }

        public string Prompt
        {
            get => ctlPrompt.Text;
            set => ctlPrompt.Text = value;
        }

        public string Answer
        {
            get => txtAnswer.Text;
            set => txtAnswer.Text = value;
        }

        public float? DisplayFontSize
        {
            get => Font.Size;
            set
            {
                if (value.HasValue)
                {
                    Font = new Font(Font.FontFamily, value.Value);
                }
            }
        }
    }
}
