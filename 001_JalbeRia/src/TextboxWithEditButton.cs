/*
 * A user control that puts a text box beside a "..." button at its right edge, and raises
 * EditButtonClick when the button is clicked. A Layout handler centres both children vertically on
 * the taller of the two, stretches the text box across the remaining width and sets the control's
 * height to fit them. Two flags share control of the read-only state: TextReadonly locks only the
 * text, while ReadOnly also disables the button. Tooltip texts are stored even when no ToolTip is
 * set, and they are applied once one is assigned.
 */
#pragma warning disable WFO5001 // Use AutoScaleMode.Dpi or AutoScaleMode.Font instead.

using JalbeRia.Resx;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using JaldeNia.UI;

namespace JalbeRia
{
    public class TextboxWithEditButton : UserControl
    {
        private ToolTip _tooltip;
        private string _buttonTooltip;
        private string _textboxTooltip;
        private bool _isTextReadonly;
        private bool _isReadonly;
        private IContainer components;
        private TextBox txtText;
        private Button btnEdit;

        public TextboxWithEditButton()
        {
            InitializeComponent();

            Layout += OnLayout;
            btnEdit.Click += (sender, args) => OnEditButtonClick();
            // Switching Active off and on again re-arms the shared tooltip each time the pointer
            // enters the text box.
            txtText.MouseEnter += (sender, args) => { if (_tooltip != null) { _tooltip.Active = false; _tooltip.Active = true; } };
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue("")]
        [Bindable(true)]
        public override string Text
        {
            get => txtText.Text;
            set => txtText.Text = value;
        }
        public bool TextReadonly
        {
            get => _isTextReadonly;
            set
            {
                _isTextReadonly = value;
                // The text box is locked if either flag is set, so clearing TextReadonly has no
                // effect while ReadOnly is on. Until either setter runs, the text box keeps the
                // read-only state set in InitializeComponent.
                txtText.ReadOnly = _isTextReadonly || _isReadonly;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnly
        {
            get => _isReadonly;
            set
            {
                _isReadonly = value;
                txtText.ReadOnly = _isReadonly || _isTextReadonly;
                // Only this flag disables the button, so with TextReadonly alone the button stays
                // clickable.
                btnEdit.Enabled = !value;
            }
        }

        public virtual ToolTip Tooltip
        {
            get => _tooltip;
            set
            {
                _tooltip = value;
                // Texts set before a tooltip existed are applied here; replacing the tooltip does
                // not clear texts from the old one.
                if (_tooltip != null)
                {
                    _tooltip.SetToolTip(btnEdit, _buttonTooltip);
                    _tooltip.SetToolTip(txtText, _textboxTooltip);
                }
            }
        }
        public virtual string ButtonTooltip
        {
            // A null text is reported as an empty string.
            get => _buttonTooltip ?? string.Empty;
            set
            {
                _buttonTooltip = value;
                if (_tooltip != null)
                    _tooltip.SetToolTip(btnEdit, _buttonTooltip);
            }
        }
        public virtual string TextboxTooltip
        {
            get => _textboxTooltip ?? string.Empty;
            set
            {
                _textboxTooltip = value;
                if (_tooltip != null)
                    _tooltip.SetToolTip(txtText, _textboxTooltip);
            }
        }

        public virtual event EventHandler<EventArgs> EditButtonClick;
        protected virtual void OnEditButtonClick()
        {
            // Raised with empty args, and nothing happens when there are no subscribers.
            EditButtonClick?.Invoke(this, EventArgs.Empty);
        }

        private void OnLayout(object sender, LayoutEventArgs e)
        {
            // With a 35-pixel button and a 31-pixel text box, lineHeight is 35, so the text box
            // moves down (35-31)/2 = 2 pixels while the button stays at its top margin.
            var lineHeight = Math.Max(btnEdit.Height, txtText.Height);
            btnEdit.Location = new Point(ClientSize.Width - btnEdit.Width, btnEdit.Margin.Top + (lineHeight - btnEdit.Height) / 2);
            txtText.Location = new Point(txtText.Margin.Left, txtText.Margin.Top + (lineHeight - txtText.Height) / 2);

            // With a client width of 199, a 34-wide button, a button left margin of 3 and a text
            // right margin of 3, the text width is 199-34-3-3 = 159.
            txtText.Width = ClientSize.Width - btnEdit.Width - btnEdit.Margin.Left - txtText.Margin.Right;

            var clientHeight = Math.Max(btnEdit.Bottom + btnEdit.Margin.Bottom, txtText.Bottom + txtText.Margin.Bottom);
            // Only the height follows the content; the width the caller gave is kept. In the
            // example above, the height becomes max(35, 2+31) = 35.
            ClientSize = new Size(ClientSize.Width, clientHeight);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            txtText = new TextBox();
            btnEdit = new Button();
            SuspendLayout();
            // 
            // txtText
            // 
            txtText.Location = new Point(0, 0);
            txtText.Margin = new Padding(0, 0, 3, 0);
            txtText.Name = "txtText";
            txtText.ReadOnly = true;
            txtText.Size = new Size(150, 31);
            txtText.TabIndex = 0;
            // 
            // btnEdit
            // 
            btnEdit.AutoSize = true;
            btnEdit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnEdit.Location = new Point(159, 0);
            btnEdit.Margin = new Padding(3, 0, 0, 0);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new Size(34, 35);
            btnEdit.TabIndex = 1;
            btnEdit.Text = "...";
            btnEdit.UseVisualStyleBackColor = true;
            // 
            // TextboxWithEditButton
            // 
            AutoScaleDimensions = new SizeF(10F, 25F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnEdit);
            Controls.Add(txtText);
            Name = "TextboxWithEditButton";
            Size = new Size(199, 37);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
