/*
 * A WinForms user control that lets the user pick one of three system prompt modes (default, off,
 * or a custom file) and exposes the choice as an AiSystemMessage. Assigning SystemMessage checks
 * the matching radio button and stores the custom path without raising ValueChanged, while a radio
 * button the user checks does raise it. Choosing a file is left to the host: it handles
 * SelectPromptButtonClick and then assigns SystemMessage with the new path. Layout is computed by
 * hand on every resize and layout pass, and the control's height is then fitted to its last
 * visible control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;

using Dravinor.OpenAi.Api;

using JaldeNia.UI;

using JalbeRia.Properties;

using File = System.IO.File;
using Path = System.IO.Path;

namespace JalbeRia {
    public class SystemPromptConfigurator : UserControl
    {
        public SystemPromptConfigurator()
        {
            InitializeComponent();

            optCustom.Text = Resources.ConfigurationDialog_SystemPrompt_Option_Custom;

            optDefault.CheckedChanged += OnRadioButtonCheckedChanged;
            optOff.CheckedChanged += OnRadioButtonCheckedChanged;
            optCustom.CheckedChanged += OnRadioButtonCheckedChanged;

            // The button only raises SelectPromptButtonClick; the control opens no file dialog
            // itself.
            btnCustom.Click += (s, e) => OnSelectPromptButtonClick();
        }

        public event EventHandler<EventArgs>? SelectPromptButtonClick;

        protected virtual void OnSelectPromptButtonClick()
        {
            this.SelectPromptButtonClick?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<EventArgs>? ValueChanged;

        protected virtual void OnValueChanged()
        {
            this.ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AiSystemMessage SystemMessage
        {
            // Default wins over Off, and anything else counts as Custom with the stored path,
            // which is null if the user checked Custom after a Default or Off value was assigned.
            get
            {
                if (optDefault.Checked)
                    return new AiSystemMessage(AiSystemMessageOptions.Default, null);

                if (optOff.Checked)
                    return new AiSystemMessage(AiSystemMessageOptions.Off, null);

                return new AiSystemMessage(AiSystemMessageOptions.Custom, _customPromptPath);
            }
            set
            {
                bool prev;

                // The previous flag is saved and restored rather than reset to false, so a setter
                // running while events are already suppressed leaves them suppressed.
                prev = this._ignoreEvents;

                try
                {
                    // Checking a radio button below fires CheckedChanged; this flag makes
                    // OnRadioButtonCheckedChanged return early, so an assigned value never raises
                    // ValueChanged.
                    this._ignoreEvents = true;
                    // Only the custom branch sets validity back to true, so after a Default or Off
                    // value a later user switch to Custom shows the notice icon, because no path
                    // is known.
                    this._isCustomPromptPathValid = false;

                    // A null value is treated the same as Default.
                    if (value is null || value.Type == AiSystemMessageOptions.Default)
                    {
                        this.optDefault.Checked = true;
                        this.txtCustom.Text = string.Empty;
                        this._customPromptPath = null;
                    }
                    else if (value.Type == AiSystemMessageOptions.Off)
                    {
                        this.optOff.Checked = true;
                        this.txtCustom.Text = string.Empty;
                        this._customPromptPath = null;
                    }
                    else
                    {
                        this.optCustom.Checked = true;
                        this._customPromptPath = value.CustomPromptFilePath;
                        // Only the file name is shown while the full path stays in the field; for
                        // example, "C:\p\a.txt" displays "a.txt".
                        this.txtCustom.Text = string.IsNullOrEmpty(value.CustomPromptFilePath) ? string.Empty : Path.GetFileName(value.CustomPromptFilePath);
                        // File existence is checked once, at assignment; a file deleted afterwards
                        // goes unnoticed until SystemMessage is set again.
                        this._isCustomPromptPathValid = !string.IsNullOrEmpty(value.CustomPromptFilePath) && File.Exists(value.CustomPromptFilePath);
                    }

                    AdjustCustomOptionText();
                }
                finally
                {
                    this._ignoreEvents = prev;      // restore state to allow event to come through to parent after returning from setter
                }

                // Layout runs after the flag is restored so that the notice icon and the custom
                // row reflect the new value.
                PerformLayout();
            }
        }

        [DefaultValue(true)]
        public bool IsCustomOptionVisible
        {
            get { return this._isCustomOptionVisible; }
            // Layout is re-run so the custom row and its controls are hidden or shown at once.
            set { this._isCustomOptionVisible = value; PerformLayout(); }
        }

        public ToolTipController ToolTipController
        {
            get { return this._toolTip; }
            set 
            { 
                this._toolTip = value;

                // The missing-file tooltip is attached to the notice icon only when a controller
                // is supplied.
                if (this._toolTip is not null)
                {
                    this._toolTip.SetToolTip(this.picNotice, Resources.ConfigurationDialog_Tooltip_SystemPromptFileNotExists);
                }
            }
        }

        private bool _ignoreEvents;
        private string? _customPromptPath;
        private bool _isCustomPromptPathValid;
        private bool _isCustomOptionVisible = true;
        private ToolTipController? _toolTip;

        private IContainer? components = null;
        private Label lblCaption;
        private RadioButton optDefault;
        private RadioButton optOff;
        private RadioButton optCustom;
        private TextBox txtCustom;
        private Button btnCustom;
        private PictureBox picNotice;

        private void OnRadioButtonCheckedChanged(object? sender, EventArgs e)
        {
            if (this._ignoreEvents)
                return;

            RadioButton? opt = sender as RadioButton;
            // CheckedChanged fires both for the button being cleared and for the one being
            // checked; ignoring the cleared one raises ValueChanged once per switch.
            if (opt is null || !opt.Checked)
                return;

            AdjustCustomOptionText();
            OnValueChanged();

            PerformLayout();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutControls();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            LayoutControls();
            base.OnLayout(e);
        }

        private void AdjustCustomOptionText()
        {
            if (this.optCustom.Checked)
            {
                this.optCustom.Text = Resources.ConfigurationDialog_SystemPrompt_Option_Custom_On;
            }
            else
            {
                this.optCustom.Text = Resources.ConfigurationDialog_SystemPrompt_Option_Custom;
            }
        }

        private void LayoutControls()
        {
            Control? lastControl;

            this.lblCaption.Location = new Point(4, 4);
            // The caption is kept 4 px in from each side of the client area.
            this.lblCaption.SetMaximumWidth(ClientSize.Width - 4 - 4);

            // Each row is stacked below the previous control's bottom plus both controls' margins.
            this.optDefault.Location = new Point(8, this.lblCaption.Bottom + this.lblCaption.Margin.Bottom + this.optDefault.Margin.Top);
            this.optDefault.AutosizeMultilineRadiobutton(ClientSize.Width - this.optDefault.Left - 4);

            this.optOff.Location = new Point(this.optDefault.Left, this.optDefault.Bottom + this.optDefault.Margin.Bottom + this.optOff.Margin.Top);
            this.optOff.AutosizeMultilineRadiobutton(ClientSize.Width - this.optOff.Left - 4);

            if (IsCustomOptionVisible)
            { 
                if (this.optCustom.Checked)
                {
                    bool showNotice = !this._isCustomPromptPathValid;

                    this.picNotice.Visible = showNotice;
                    
                    // The button is capped at a third of the inner width; at 751 px wide that is
                    // (751 - 8) / 3 = 247.
                    this.btnCustom.AutosizeSinglelineButton((ClientSize.Width - 4 - 4) / 3, 50, true);

                    this.optCustom.Location = new Point(this.optDefault.Left, this.optOff.Bottom + this.optOff.Margin.Bottom + this.optCustom.Margin.Top);
                    // The radio button gets half the width left after the button, leaving the rest
                    // for the text box.
                    this.optCustom.AutosizeMultilineRadiobutton((ClientSize.Width - this.optCustom.Left - 4 - this.btnCustom.Width) / 2);

                    this.txtCustom.Location = new Point(this.optCustom.Right + this.optCustom.Margin.Right + this.txtCustom.Margin.Left, this.optCustom.Top);
                    this.btnCustom.Location = new Point(ClientSize.Width - 4 - this.btnCustom.Width, this.optCustom.Top);
                    // The text box fills the gap between the radio button and the button, less
                    // room for the icon and its margins when the notice is shown.
                    this.txtCustom.Width = this.btnCustom.Left - this.txtCustom.Left - this.btnCustom.Margin.Left - this.txtCustom.Margin.Right - (showNotice ? (this.picNotice.Width + this.picNotice.Margin.Horizontal) : 0);

                    if (showNotice)
                        this.picNotice.Location = new Point(this.txtCustom.Right + this.txtCustom.Margin.Right + this.picNotice.Margin.Left, this.txtCustom.Top + (this.txtCustom.Height - this.picNotice.Height) / 2);

                    // The tallest control in the custom row decides where the container's bottom
                    // edge goes.
                    lastControl = ControlLayoutHelpers.GetBottomMostControl(new Control[] { this.optCustom, this.txtCustom, this.btnCustom }, true);
                }
                else
                {
                    this.picNotice.Visible = false;

                    this.optCustom.Location = new Point(this.optDefault.Left, this.optOff.Bottom + this.optOff.Margin.Bottom + this.optCustom.Margin.Top);
                    this.optCustom.AutosizeMultilineRadiobutton(ClientSize.Width - this.optCustom.Left - 4);

                    lastControl = this.optCustom;
                }

                this.optCustom.Visible = true;
                // The path box and button are visible only while Custom is checked; the icon's
                // visibility was set above.
                this.btnCustom.Visible = this.txtCustom.Visible = this.optCustom.Checked;
            }
            else
            {
                this.optCustom.Visible = this.txtCustom.Visible = this.btnCustom.Visible = this.picNotice.Visible = false;
                // With the custom option hidden, the Off button is the last row and sets the
                // height.
                lastControl = this.optOff;
            }

            // The control's height is changed so that the last visible control plus a 4 px gap
            // fits.
            this.ResizeContainerVerticallyToFitControl(lastControl, 4);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The positions and sizes set here are overwritten by LayoutControls on the first layout
        /// pass; Default starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCaption = new Label();
            this.optDefault = new RadioButton();
            this.optOff = new RadioButton();
            this.optCustom = new RadioButton();
            this.txtCustom = new TextBox();
            this.btnCustom = new Button();
            this.picNotice = new PictureBox();
            ((ISupportInitialize)this.picNotice).BeginInit();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new Point(0, 5);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(271, 25);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "System prompt settings (global):";
            // 
            // optDefault
            // 
            this.optDefault.AutoSize = true;
            this.optDefault.Checked = true;
            this.optDefault.Location = new Point(10, 33);
            this.optDefault.Name = "optDefault";
            this.optDefault.Size = new Size(253, 29);
            this.optDefault.TabIndex = 1;
            this.optDefault.TabStop = true;
            this.optDefault.Text = "Use default system prompt";
            this.optDefault.UseVisualStyleBackColor = true;
            // 
            // optOff
            // 
            this.optOff.AutoSize = true;
            this.optOff.Location = new Point(10, 63);
            this.optOff.Name = "optOff";
            this.optOff.Size = new Size(252, 29);
            this.optOff.TabIndex = 2;
            this.optOff.TabStop = true;
            this.optOff.Text = "Do not use system prompt";
            this.optOff.UseVisualStyleBackColor = true;
            // 
            // optCustom
            // 
            this.optCustom.AutoSize = true;
            this.optCustom.Location = new Point(10, 97);
            this.optCustom.Name = "optCustom";
            this.optCustom.Size = new Size(230, 29);
            this.optCustom.TabIndex = 3;
            this.optCustom.TabStop = true;
            this.optCustom.Text = "Custom system prompt:";
            this.optCustom.UseVisualStyleBackColor = true;
            // 
            // txtCustom
            // 
            this.txtCustom.Location = new Point(246, 95);
            this.txtCustom.Name = "txtCustom";
            this.txtCustom.ReadOnly = true;
            this.txtCustom.Size = new Size(323, 31);
            this.txtCustom.TabIndex = 4;
            // 
            // btnCustom
            // 
            this.btnCustom.Location = new Point(607, 92);
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.Size = new Size(134, 34);
            this.btnCustom.TabIndex = 5;
            this.btnCustom.Text = "Select...";
            this.btnCustom.UseVisualStyleBackColor = true;
            // 
            // picNotice
            // 
            this.picNotice.Image = Resources.notice_24;
            this.picNotice.Location = new Point(577, 99);
            this.picNotice.Name = "picNotice";
            this.picNotice.Size = new Size(24, 24);
            this.picNotice.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picNotice.TabIndex = 6;
            this.picNotice.TabStop = false;
            // 
            // SystemPromptConfigurator
            // 
            this.AutoScaleDimensions = new SizeF(10F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.picNotice);
            this.Controls.Add(this.btnCustom);
            this.Controls.Add(this.txtCustom);
            this.Controls.Add(this.optCustom);
            this.Controls.Add(this.optOff);
            this.Controls.Add(this.optDefault);
            this.Controls.Add(this.lblCaption);
            this.MinimumSize = new Size(200, 0);
            this.Name = "SystemPromptConfigurator";
            this.Size = new Size(751, 142);
            ((ISupportInitialize)this.picNotice).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
