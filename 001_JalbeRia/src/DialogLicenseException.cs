/*
 * Builds a dialog that reports a licensing failure from properties that the caller sets after
 * construction and before showing it. OnLoad turns those properties into the instructions text, a
 * details block and the visibility of the two links, then forces a layout. OnLayout stacks the
 * controls top to bottom, with each one placed under the Bottom of the one before. It then fits
 * the form's height to the close button. The click handler records which link was used, so the
 * caller reads Link1Clicked or Link2Clicked after the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using JaldeNia.UI;
using JalbeRia.Properties;

namespace JalbeRia
{
    /// <summary>
    /// Reports a failed licensing operation: what to do (the instructions template, filled with the support
    /// address), the details to send to support, and up to two links for the next step. A link click closes the
    /// dialog with OK; the close button with Cancel.
    /// </summary>
    public class DialogLicenseException : Form
    {
        /// <summary>
        /// Substituted as argument {0} into InstructionsTemplate in OnLoad.
        /// </summary>
        private const string SupportEmail = "support@vendor.example";

        /// <summary>
        /// The labels size themselves to their text, so their heights, and every position below
        /// them, are known only after the texts are set.
        /// </summary>
        private readonly Label lblMessage = new Label { AutoSize = true };
        private readonly Label lblInstructions = new Label { Name = "lblInstructions", AutoSize = true };
        private readonly Label lblDetails = new Label { AutoSize = true };
        /// <summary>
        /// The height stays fixed at 160; OnLayout sets only its position and width.
        /// </summary>
        private readonly TextBox txtDetails = new TextBox { Name = "txtDetails", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Height = 160 };
        private readonly LinkLabel lnkLink1 = new LinkLabel { Name = "lnkLink1", AutoSize = true };
        private readonly LinkLabel lnkLink2 = new LinkLabel { Name = "lnkLink2", AutoSize = true };
        /// <summary>
        /// Together with CancelButton, pressing Esc and clicking this button both end the dialog
        /// with Cancel.
        /// </summary>
        private readonly Button btnClose = new Button { Name = "btnClose", AutoSize = true, DialogResult = DialogResult.Cancel };

        /// <summary>
        /// The constructor sets only fixed resource texts. Everything built from the public
        /// properties waits for OnLoad, so those properties take effect only if they are set before
        /// the dialog is shown.
        /// </summary>
        public DialogLicenseException()
        {
            Text = Resources.Troubleshooter_Title;
            lblMessage.Text = Resources.Troubleshooter_Message;
            lblDetails.Text = Resources.Troubleshooter_Details;
            btnClose.Text = Resources.Button_Close;

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            // The width of 600 gives a content width of 576 in OnLayout. The height is replaced
            // once the form is fitted to the close button.
            ClientSize = new Size(600, 400);
            Controls.AddRange(new Control[] { lblMessage, lblInstructions, lblDetails, txtDetails, lnkLink1, lnkLink2, btnClose });
            CancelButton = btnClose;

            // Both links share one handler, which tells them apart by the sender.
            lnkLink1.LinkClicked += OnLinkClicked;
            lnkLink2.LinkClicked += OnLinkClicked;
        }

        /// <summary>
        /// A composite format string. Null gives an empty instructions label, and a template
        /// without {0} simply leaves out the support address.
        /// </summary>
        public string InstructionsTemplate { get; set; }

        /// <summary>
        /// Optional. When null, the details hold only the context, device and time lines.
        /// </summary>
        public Exception Exception { get; set; }

        public string DeviceId { get; set; }

        public string Context { get; set; }

        public string Link1Text { get; set; }

        public string Link2Text { get; set; }

        /// <summary>
        /// Both flags are false until a link is clicked. Each click sets both of them, so
        /// afterwards exactly one is true.
        /// </summary>
        public bool Link1Clicked { get; private set; }

        public bool Link2Clicked { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            lblInstructions.Text = string.Format(InstructionsTemplate ?? "", SupportEmail);

            var details = new StringBuilder();
            details.AppendLine(string.Format(Resources.Troubleshooter_Details_Template_Context, Context));
            details.AppendLine(string.Format(Resources.Troubleshooter_Details_Template_DeviceId, DeviceId));
            // The time is taken when the dialog loads, in UTC, in the "u" universal sortable
            // format that ends in Z.
            details.AppendLine(string.Format(Resources.Troubleshooter_Details_Template_Time, DateTime.UtcNow.ToString("u")));
            if (Exception != null)
            {
                // Only the short type name is written, without its namespace.
                details.AppendLine(Exception.GetType().Name + ": " + Exception.Message);
                details.AppendLine(Resources.Troubleshooter_Details_ErrorStack);
                details.AppendLine(Exception.StackTrace);
            }
            txtDetails.Text = details.ToString();

            // A link without a text is not shown.
            lnkLink1.Text = Link1Text;
            lnkLink1.Visible = !string.IsNullOrEmpty(Link1Text);
            lnkLink2.Text = Link2Text;
            lnkLink2.Visible = !string.IsNullOrEmpty(Link2Text);
            // Layout must run again now that the label texts and link visibility are known,
            // because the positions depend on them.
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            // Leaves a 12-pixel margin on each side; for the 600-pixel client width this gives
            // 576.
            int width = ClientSize.Width - 24;
            ControlLayoutHelpers.SetMaximumWidth(lblMessage, width);
            ControlLayoutHelpers.SetMaximumWidth(lblInstructions, width);
            lblMessage.Location = new Point(12, 12);
            // The order of these assignments matters: each Location reads the Bottom of the
            // control placed just before it.
            lblInstructions.Location = new Point(12, lblMessage.Bottom + 12);
            lblDetails.Location = new Point(12, lblInstructions.Bottom + 12);
            txtDetails.SetBounds(12, lblDetails.Bottom + 6, width, txtDetails.Height);
            // Hidden links take no room.
            lnkLink1.Location = new Point(12, txtDetails.Bottom + 12);
            // When link 1 is hidden, link 2 takes its place at the top of the link area instead of
            // leaving a gap.
            lnkLink2.Location = new Point(12, lnkLink1.Visible ? lnkLink1.Bottom + 6 : lnkLink1.Top);
            ControlLayoutHelpers.ResizeAndAlignHorizontalDialogueButtons(new[] { btnClose }, this, 12, 100, true);
            // The Top is assigned after the horizontal alignment helper, so this value is final.
            // For example, with both links hidden the button sits 12 pixels below the details box.
            btnClose.Top = (lnkLink2.Visible ? lnkLink2.Bottom : lnkLink1.Visible ? lnkLink1.Bottom : txtDetails.Bottom) + 12;
            // This runs last because it needs the button's final Top. The padding passed is 12
            // less the button's own bottom margin.
            ControlLayoutHelpers.ResizeContainerVerticallyToFitControl(this, btnClose, 12 - btnClose.Margin.Bottom);
        }

        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The sender is compared by reference against the two link controls.
            Link1Clicked = sender == lnkLink1;
            Link2Clicked = sender == lnkLink2;
            DialogResult = DialogResult.OK;
        }
    }
}
