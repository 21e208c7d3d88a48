/*
 * Shows a dialog with a troubleshooting report template that the user can copy to the clipboard.
 * The constructor builds the controls, fills the template text and the HTML message from
 * resources, and then wires the buttons, the Shown event and the label's links. DisplayFontSize
 * scales the font and the minimum size together.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using JalbeRia.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JaldeNia.UI;

namespace JalbeRia;

public class DialogTroubleshootTemplate : Form
{
	private float? _fontSize;

	private IContainer components;
	private ProperTextBox txtTemplate;
	private Button btnCopy;
	private Button btnClose;
	private TableLayoutPanel tableLayoutPanel1;
	private LabelControl lblTemplate;

	public DialogTroubleshootTemplate()
	{
		InitializeComponent();
		InitUi();

		btnCopy.Click += OnCopyButtonClick;

		btnClose.Click += (sender, args) => DialogResult = DialogResult.Cancel;
		Shown += DialogTroubleshootTemplate_Shown;

		lblTemplate.HyperlinkClick += AppHelpers.OnHyperlinkClick;
	}

	private void DialogTroubleshootTemplate_Shown(object sender, EventArgs e)
	{
		// Places the caret at the start of the text with nothing selected once the dialog appears.
		this.txtTemplate.SelectionStart = 0;
		this.txtTemplate.SelectionLength = 0;
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
	public float? DisplayFontSize
	{
		get => _fontSize;
		set
		{
			_fontSize = value;
			// Null is stored, but the font and size are left as they are.
			if (!_fontSize.HasValue) return;

			var minSize = MinimumSize;
			if (!minSize.IsEmpty)
			{
				// Reads the old size before Font is replaced. For example, a 9pt font set to 18
				// gives ratio 2, so a 250×200 minimum becomes 500×400.
				var oldFontSize = Font.Size;
				var ratio = _fontSize.Value / oldFontSize;

				var newSize = new Size(Convert.ToInt32(minSize.Width * ratio), Convert.ToInt32(minSize.Height * ratio));
				MinimumSize = newSize;
			}

			var newFont = new Font(Font.FontFamily, _fontSize.Value, Font.Style);
			this.Font = newFont;

			lblTemplate.Appearance.Font = newFont;
			// Without UseFont, the label would ignore the font set in Appearance.
			lblTemplate.Appearance.Options.UseFont = true;
		}
	}

	private void OnCopyButtonClick(object sender, EventArgs e)
	{
		try
		{
			var text = txtTemplate.Text;
			// Whitespace-only text is not copied.
			if (!string.IsNullOrWhiteSpace(text))
			{
				Clipboard.SetText(text);
			}
		}
		catch (Exception ex)
		{
			// Clipboard errors are passed to the application handler instead of escaping the click
			// event.
			AppExceptionHandler.HandleException(ex);
		}
	}

	private void InitUi()
	{
		txtTemplate.Text = Resources.TroubleshootingReport_Template;
		lblTemplate.Text = string.Format(Resources.TroubleshootingReport_Message_Html, "support@translation-helpdesk.example");
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		txtTemplate = new ProperTextBox();
		btnCopy = new Button();
		btnClose = new Button();
		tableLayoutPanel1 = new TableLayoutPanel();
		lblTemplate = new LabelControl();
		tableLayoutPanel1.SuspendLayout();
		SuspendLayout();

		tableLayoutPanel1.SetColumnSpan(txtTemplate, 2);
		txtTemplate.Dock = DockStyle.Fill;
		txtTemplate.Location = new Point(3, 47);
		txtTemplate.Multiline = true;
		txtTemplate.Name = "txtTemplate";
		txtTemplate.ScrollBars = ScrollBars.Vertical;
		txtTemplate.Size = new Size(553, 285);
		txtTemplate.TabIndex = 1;

		btnCopy.AutoSize = true;
		btnCopy.Location = new Point(3, 338);
		btnCopy.Name = "btnCopy";
		btnCopy.Size = new Size(166, 40);
		btnCopy.TabIndex = 5;
		btnCopy.Text = "Copy to clipboard";
		btnCopy.UseVisualStyleBackColor = true;

		btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		btnClose.Location = new Point(428, 338);
		btnClose.Name = "btnClose";
		btnClose.Size = new Size(128, 40);
		btnClose.TabIndex = 6;
		btnClose.Text = "Close";
		btnClose.UseVisualStyleBackColor = true;

		tableLayoutPanel1.ColumnCount = 2;
		tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tableLayoutPanel1.Controls.Add(btnCopy, 0, 2);
		tableLayoutPanel1.Controls.Add(txtTemplate, 0, 1);
		tableLayoutPanel1.Controls.Add(btnClose, 1, 2);
		tableLayoutPanel1.Controls.Add(lblTemplate, 0, 0);
		tableLayoutPanel1.Dock = DockStyle.Fill;
		tableLayoutPanel1.Location = new Point(0, 0);
		tableLayoutPanel1.Name = "tableLayoutPanel1";
		tableLayoutPanel1.RowCount = 3;
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.Size = new Size(559, 381);
		tableLayoutPanel1.TabIndex = 7;

		lblTemplate.AllowHtmlString = true;
		lblTemplate.AutoSizeMode = LabelAutoSizeMode.Vertical;
		tableLayoutPanel1.SetColumnSpan(lblTemplate, 2);
		lblTemplate.Location = new Point(3, 3);
		lblTemplate.Name = "lblTemplate";
		lblTemplate.Size = new Size(553, 38);
		lblTemplate.TabIndex = 7;
		lblTemplate.Text = "Use the following template when submitting troubleshooting reports to us. Visit <a href=\"https://translation-helpdesk.example/support/\">https://translation-helpdesk.example/support/</a> for further instructions.";

		AutoScaleDimensions = new SizeF(10f, 25f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(559, 381);
		Controls.Add(tableLayoutPanel1);
		MaximizeBox = false;
		MinimizeBox = false;
		MinimumSize = new Size(250, 200);
		Name = "DialogTroubleshootTemplate";
		ShowIcon = false;
		ShowInTaskbar = false;
		SizeGripStyle = SizeGripStyle.Show;
		StartPosition = FormStartPosition.CenterParent;
		Text = "Troubleshooting report template";
		tableLayoutPanel1.ResumeLayout(false);
		tableLayoutPanel1.PerformLayout();
		ResumeLayout(false);
	}
}
