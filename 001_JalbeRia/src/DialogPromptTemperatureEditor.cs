/*
 * A modal form for choosing a temperature: either the value from options, reported as null, or a
 * custom value from a spinner limited to 0–1 in 0.05 steps. The Temperature property maps the
 * radio buttons and spinner both ways. Setting TemperatureFromOptions rewrites the default
 * option's label and forces a relayout. OnLayout stacks the controls vertically, shrinks the
 * client height to fit them and derives the minimum height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalbeRia.Properties;

namespace JalbeRia;

public class DialogPromptTemperatureEditor : Form
{
	private float? _fontSize;
	private double _temperatureFromOptions;

	private IContainer components;
	private FlowLayoutPanel pnlButtons;
	private Button btnOK;
	private Button btnCancel;
	private RadioButton optDefault;
	private RadioButton optCustom;
	private NumericUpDown ctlUpDown;

	public DialogPromptTemperatureEditor()
	{
		InitializeComponent();

		// The spinner starts disabled because optDefault is checked initially.
		ctlUpDown.Enabled = false;
		Layout += OnLayout;
		btnCancel.Click += BtnCancel_Click;
		btnOK.Click += BtnOk_Click;
		// The two radio buttons are mutually exclusive, so toggling either one raises this
		// handler.
		optDefault.CheckedChanged += (_, _) =>
		{
			ctlUpDown.Enabled = optCustom.Checked;
		};
	}

	public float? DisplayFontSize
	{
		get => _fontSize;
		set
		{
			_fontSize = value;

			// A null size leaves the current font unchanged.
			if (!_fontSize.HasValue)
				return;

			Font = new Font(Font.FontFamily, _fontSize.Value, Font.Style);
		}
	}

	public double TemperatureFromOptions
	{
		get => _temperatureFromOptions;
		set
		{
			_temperatureFromOptions = value;
			optDefault.Text = string.Format(Resources.PromptSelector_DefaultTemperature_Tpl, AppHelpers.TemperatureToString(value));
			// The new label can wrap differently, so layout runs again to restack the controls.
			PerformLayout(optDefault, nameof(optDefault.Text));
		}
	}

	public double? Temperature
	{
		get => optDefault.Checked ? null : Convert.ToDouble(ctlUpDown.Value);
		set
		{
			if (value.HasValue)
			{
				optCustom.Checked = true;
				// Values outside the spinner's range make this assignment throw.
				ctlUpDown.Value = Convert.ToDecimal(value.Value);
			}
			else
			{
				optDefault.Checked = true;
			}
		}
	}

	private void BtnCancel_Click(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
	}

	private void BtnOk_Click(object sender, EventArgs e)
	{
		DialogResult = DialogResult.OK;
	}

	private void OnLayout(object sender, LayoutEventArgs e)
	{
		var minWidth = MinimumSize.Width;
		var minHeight = MinimumSize.Height;
		// Clearing the minimum keeps the old limit from blocking a smaller ClientSize; it is
		// restored below.
		MinimumSize = Size.Empty;

		optDefault.Location = new Point(optDefault.Margin.Left + 6, optDefault.Margin.Top + 6);
		JaldeNia.UI.ControlLayoutHelpers.AutosizeMultilineRadiobutton(optDefault, ClientSize.Width - optDefault.Left - optDefault.Margin.Right - 6);

		optCustom.Location = new Point(optDefault.Left, optDefault.Bottom + optDefault.Margin.Bottom + optCustom.Margin.Top);
		JaldeNia.UI.ControlLayoutHelpers.AutosizeMultilineRadiobutton(optCustom, ClientSize.Width - optCustom.Left - optCustom.Margin.Right - 6);

		ctlUpDown.Location = new Point(
			optCustom.Left + 25,
			optCustom.Bottom + optCustom.Margin.Bottom + ctlUpDown.Margin.Top);

		pnlButtons.Location = new Point(
			ClientSize.Width - pnlButtons.Width - pnlButtons.Margin.Right - 6,
			ctlUpDown.Bottom + ctlUpDown.Margin.Bottom + pnlButtons.Margin.Top);

		ClientSize = new Size(
			ClientSize.Width,
			pnlButtons.Bottom + 6);

		// Minimum height is the content bottom plus 6 plus the border height; for example, 196 + 6
		// + 39 = 241.
		MinimumSize = new Size(minWidth, pnlButtons.Bottom + 6 + (Height - ClientSize.Height));
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
			components.Dispose();

		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		pnlButtons = new FlowLayoutPanel();
		btnOK = new Button();
		btnCancel = new Button();
		optDefault = new RadioButton();
		optCustom = new RadioButton();
		ctlUpDown = new NumericUpDown();
		pnlButtons.SuspendLayout();
		((ISupportInitialize)ctlUpDown).BeginInit();
		SuspendLayout();

		// pnlButtons
		pnlButtons.AutoSize = true;
		pnlButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		pnlButtons.Controls.Add(btnOK);
		pnlButtons.Controls.Add(btnCancel);
		pnlButtons.Location = new Point(152, 156);
		pnlButtons.Name = "pnlButtons";
		pnlButtons.Size = new Size(236, 40);
		pnlButtons.TabIndex = 3;

		// btnOK
		btnOK.Location = new Point(3, 3);
		btnOK.Name = "btnOK";
		btnOK.Size = new Size(112, 34);
		btnOK.TabIndex = 0;
		btnOK.Text = "OK";
		btnOK.UseVisualStyleBackColor = true;

		// btnCancel
		btnCancel.Location = new Point(121, 3);
		btnCancel.Name = "btnCancel";
		btnCancel.Size = new Size(112, 34);
		btnCancel.TabIndex = 1;
		btnCancel.Text = "Cancel";
		btnCancel.UseVisualStyleBackColor = true;

		// optDefault
		optDefault.AutoSize = true;
		optDefault.Checked = true;
		optDefault.Location = new Point(12, 13);
		optDefault.Name = "optDefault";
		optDefault.Size = new Size(307, 29);
		optDefault.TabIndex = 0;
		optDefault.TabStop = true;
		optDefault.Text = "Temperature selected in Options ()";
		optDefault.UseVisualStyleBackColor = true;

		// optCustom
		optCustom.AutoSize = true;
		optCustom.Location = new Point(12, 48);
		optCustom.Name = "optCustom";
		optCustom.Size = new Size(201, 29);
		optCustom.TabIndex = 1;
		optCustom.Text = "Custom temperature";
		optCustom.UseVisualStyleBackColor = true;

		// ctlUpDown
		ctlUpDown.DecimalPlaces = 2;
		ctlUpDown.Increment = 0.05m;
		ctlUpDown.Location = new Point(44, 83);
		ctlUpDown.Maximum = 1m;
		ctlUpDown.Name = "ctlUpDown";
		ctlUpDown.Size = new Size(180, 31);
		ctlUpDown.TabIndex = 2;

		// DialogPromptTemperatureEditor
		AcceptButton = btnOK;
		AutoScaleDimensions = new SizeF(10f, 25f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = btnCancel;
		ClientSize = new Size(400, 208);
		Controls.Add(ctlUpDown);
		Controls.Add(optCustom);
		Controls.Add(optDefault);
		Controls.Add(pnlButtons);
		MaximizeBox = false;
		MinimizeBox = false;
		MinimumSize = new Size(300, 200);
		Name = "DialogPromptTemperatureEditor";
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "Update temperature";
		pnlButtons.ResumeLayout(false);
		((ISupportInitialize)ctlUpDown).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
