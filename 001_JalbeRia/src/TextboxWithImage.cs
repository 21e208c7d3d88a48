/*
 * A user control that shows a text box with an optional picture at its right edge, and raises
 * ImageClick when the picture is clicked. The Layout handler works out the row height from the
 * text box and, whenever that height changes, raises RequestImage so handlers can supply an image
 * sized to fit. It then shows or hides the picture, right-aligns and vertically centres it, and
 * gives the text box the remaining width. The control's height is always reset to the row height.
 * Tooltip handling matches the edit-button control: texts are stored and pushed to a ToolTip once
 * one is assigned.
 */
#pragma warning disable WFO5001 // Use AutoScaleMode.Dpi or AutoScaleMode.Font instead.

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using JaldeNia.UI;

namespace JalbeRia
{
    public class TextboxWithImage : UserControl
    {
        private ToolTip _tooltip;
        private string _imageTooltip;
        private string _textboxTooltip;
        private IContainer components;
        private ProperTextBox txtText;
        private PictureBox picImage;

        /// <summary>
        /// Holds the row height for which handlers last supplied an image. Starting at int.MinValue
        /// makes the first layout with subscribers always raise RequestImage.
        /// </summary>
        private int _lastHeightForRequestImageEvent = int.MinValue;

        public TextboxWithImage()
        {
            InitializeComponent();

            Layout += OnLayout;
            picImage.Click += (sender, args) => OnImageClick();
            // Switching Active off and on again re-arms the shared tooltip when the pointer enters
            // the text box.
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

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnly
        {
            get => txtText.ReadOnly;
            set
            {
                txtText.ReadOnly = value;
                // A disabled picture box receives no mouse clicks, so ImageClick is not raised
                // while the control is read-only.
                picImage.Enabled = !value;
            }
        }

        public virtual ToolTip Tooltip
        {
            get => _tooltip;
            set
            {
                _tooltip = value;
                if (_tooltip != null)
                {
                    _tooltip.SetToolTip(picImage, _imageTooltip);
                    _tooltip.SetToolTip(txtText, _textboxTooltip);
                }
            }
        }
        public virtual string ImageTooltip
        {
            get => _imageTooltip ?? string.Empty;
            set
            {
                _imageTooltip = value;
                if (_tooltip != null)
                    _tooltip.SetToolTip(picImage, _imageTooltip);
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
        public Padding ImageMargin => picImage.Margin;

        public Image Image
        {
            get => picImage.Image;
            set
            {
                // The picture box takes the image's own size. A null image keeps the old size, and
                // the layout pass then hides the picture.
                picImage.Image = value;
                if (value != null)
                    picImage.Size = value.Size;
                PerformLayout();
            }
        }

        public virtual event EventHandler<EventArgs> ImageClick;
        protected virtual void OnImageClick()
        {
            ImageClick?.Invoke(this, EventArgs.Empty);
        }

        public virtual event EventHandler<RequestImageEventArgs> RequestImage;

        private void OnLayout(object sender, LayoutEventArgs e)
        {
            // The row height is the text box height plus its top and bottom margins, for example
            // 31 + 0 + 0 = 31.
            var totalHeight = txtText.Height + txtText.Margin.Vertical;
            var imageShown = picImage.Image != null;

            // The event is raised only when the height changed and subscribers exist. Without
            // subscribers the height is not recorded, so the next layout checks again.
            if (_lastHeightForRequestImageEvent != totalHeight)
            {
                EventHandler<RequestImageEventArgs> handlers = RequestImage;
                if (handlers != null)
                {
                    // The available height excludes the picture's vertical margins. The current
                    // image is passed in, so a handler that assigns nothing keeps it.
                    var eventArgs = new RequestImageEventArgs(totalHeight - picImage.Margin.Vertical, Image);
                    handlers(this, eventArgs);
                    // Whatever the handlers leave in the args replaces the picture, and null hides
                    // it.
                    picImage.Image = eventArgs.Image;
                    imageShown = picImage.Image != null;
                    if (imageShown)
                        picImage.Size = eventArgs.Image.Size;

                    _lastHeightForRequestImageEvent = totalHeight;
                }
            }

            picImage.Visible = imageShown;
            txtText.Location = new Point(txtText.Margin.Left, txtText.Margin.Top);
            if (imageShown)
            {
                // With a client width of 356, a 24×24 image, picture margins of 3 and a row height
                // of 31, the picture sits at x = 356-24-3 = 329 and y = (31-24)/2 = 3.
                picImage.Location = new Point(ClientSize.Width - picImage.Image.Width - picImage.Margin.Right, (totalHeight - picImage.Image.Height) / 2);
                // Continuing the example, with a text right margin of 3 the text width is
                // 356-24-6-3 = 323.
                txtText.Width = ClientSize.Width - picImage.Image.Width - picImage.Margin.Horizontal - txtText.Margin.Right;
            }
            else
            {
                // Without an image, the text box spans from its left edge to its right margin.
                txtText.Width = ClientSize.Width - txtText.Left - txtText.Margin.Right;
            }

            // The height is forced to the row height, and the width is left as it is.
            ClientSize = new Size(ClientSize.Width, totalHeight);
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
            txtText = new ProperTextBox();
            picImage = new PictureBox();
            ((ISupportInitialize)picImage).BeginInit();
            SuspendLayout();
            // 
            // txtText
            // 
            txtText.Location = new Point(9, 8);
            txtText.Name = "txtText";
            txtText.Size = new Size(272, 31);
            txtText.TabIndex = 0;
            // 
            // picImage
            // 
            picImage.Location = new Point(287, 8);
            picImage.Name = "picImage";
            picImage.Size = new Size(47, 31);
            picImage.TabIndex = 1;
            picImage.TabStop = false;
            // 
            // TextboxWithImage
            // 
            AutoScaleDimensions = new SizeF(10F, 25F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(picImage);
            Controls.Add(txtText);
            Name = "TextboxWithImage";
            Size = new Size(356, 48);
            ((ISupportInitialize)picImage).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Two-way event data: handlers read AvailableImageHeight and may set Image, which starts as
    /// the current picture; the control shows the value left there after all handlers run.
    /// </summary>
    public class RequestImageEventArgs : EventArgs
    {
        public RequestImageEventArgs(int availableImageHeight, Image oldImage)
        {
            AvailableImageHeight = availableImageHeight;
            Image = oldImage;
        }

        public int AvailableImageHeight { get; }
        public Image Image { get; set; }
    }
}
