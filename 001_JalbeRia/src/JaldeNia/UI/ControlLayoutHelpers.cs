using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JaldeNia.UI
{
    /// <summary>
    /// Lays out controls by hand at the current font: wraps labels, sizes buttons and check boxes to their text,
    /// stacks controls and fits containers to their content.
    /// </summary>
    public static class ControlLayoutHelpers
    {
        /// <summary>
        /// Which edge a located control is measured from: the parent's left edge, or the left edge of the control before it.
        /// </summary>
        public enum BorderMove
        {
            Left,
            Right
        }

        private const int ButtonTextPadding = 24;

        public static void OffsetDownFromControlEdge(Control control, Control above, int offset)
        {
            control.Top = above.Bottom + offset;
        }

        /// <summary>
        /// Caps the width of an auto-sized control, so that a label wraps its text at that width.
        /// </summary>
        public static void SetMaximumWidth(this Control control, int maxWidth)
        {
            control.MaximumSize = new Size(Math.Max(1, maxWidth), 0);
            // Mono keeps an auto-sized label on one line; the height of the wrapped text makes it wrap there too.
            if (control is Label && control.AutoSize)
            {
                int height = TextRenderer.MeasureText(control.Text, control.Font, new Size(Math.Max(1, maxWidth), 0), TextFormatFlags.WordBreak).Height;
                control.MinimumSize = new Size(0, height);
            }
        }

        public static void SetMaximumWidthInsideContainer(this Control control, Control container, int padding = 0)
        {
            SetMaximumWidth(control, container.ClientSize.Width - control.Left - control.Margin.Right - padding);
        }

        /// <summary>
        /// Sets the container's client height so that it ends below the control: the control's bottom margin plus the padding.
        /// </summary>
        public static void ResizeContainerVerticallyToFitControl(this Control container, Control control, int bottomPadding = 0)
        {
            container.ClientSize = new Size(container.ClientSize.Width, control.Bottom + control.Margin.Bottom + bottomPadding);
        }

        /// <summary>
        /// The control that reaches lowest. With visibleOnly, hidden controls are skipped; while their parent is not
        /// shown (so that none of them reports itself visible yet), all of them count.
        /// </summary>
        public static Control GetBottomMostControl(Control[] controls, bool visibleOnly)
        {
            return controls.Where(c => !visibleOnly || c.Visible || c.Parent?.Visible != true).OrderByDescending(c => c.Bottom).FirstOrDefault();
        }

        public static int GroupBoxTopPadding(GroupBox groupBox)
        {
            return groupBox.Font.Height + groupBox.Padding.Top;
        }

        public static void AutosizeSinglelineButton(this Button button, int maxWidth, int minWidth, bool fitTextToWidth)
        {
            AutosizeSinglelineButtonsSameWidth(new[] { button }, maxWidth, minWidth, fitTextToWidth);
        }

        /// <summary>
        /// Gives the buttons one width: wide enough for the longest text (with its image), within the limits.
        /// Without fitTextToWidth the buttons only grow.
        /// </summary>
        public static void AutosizeSinglelineButtonsSameWidth(Button[] buttons, int maxWidth, int minWidth, bool fitTextToWidth)
        {
            int width = buttons.Max(b => MeasureSingleline(b).Width);
            if (!fitTextToWidth)
            {
                width = Math.Max(width, buttons.Max(b => b.Width));
            }
            width = Math.Max(minWidth, Math.Min(maxWidth, width));
            int height = buttons.Max(b => MeasureSingleline(b).Height);
            foreach (var button in buttons)
            {
                button.AutoSize = false;
                button.Size = new Size(width, Math.Max(height, button.Font.Height + 12));
            }
        }

        /// <summary>
        /// Gives the buttons the width and the height that the longest wrapped text needs at that width.
        /// </summary>
        public static void AutosizeMultilineButtonsSameSize(Button[] buttons, int width)
        {
            int height = buttons.Max(b => TextRenderer.MeasureText(b.Text, b.Font, new Size(width - ButtonTextPadding, 0), TextFormatFlags.WordBreak).Height + 16);
            foreach (var button in buttons)
            {
                button.AutoSize = false;
                button.Size = new Size(width, height);
            }
        }

        /// <summary>
        /// Sizes the buttons to one width and lines them up from the right edge of the container, in order.
        /// </summary>
        public static void ResizeAndAlignHorizontalDialogueButtons(Button[] buttons, Control container, int rightMargin, int minWidth, bool fitTextToWidth)
        {
            AutosizeSinglelineButtonsSameWidth(buttons, container.ClientSize.Width / (buttons.Length + 1), minWidth, fitTextToWidth);
            int right = container.ClientSize.Width - rightMargin;
            for (int i = buttons.Length - 1; i >= 0; i--)
            {
                buttons[i].Left = right - buttons[i].Width;
                right = buttons[i].Left - buttons[i].Margin.Left;
            }
        }

        public static void AutosizeMultilineRadiobutton(this RadioButton radioButton, int maxWidth)
        {
            AutosizeMultilineCheckControl(radioButton, maxWidth);
        }

        public static void AutosizeMultilineCheckbox(this CheckBox checkBox, int maxWidth)
        {
            AutosizeMultilineCheckControl(checkBox, maxWidth);
        }

        /// <summary>
        /// Places the control below the previous one (or at the top of its parent), either from the parent's left
        /// edge or from the previous control's left edge, moved right by the offset.
        /// </summary>
        public static void JustLocateFirstInParent(Control control, Control previous, BorderMove move, int offset = 0)
        {
            int top = previous == null ? control.Margin.Top : previous.Bottom + previous.Margin.Bottom + control.Margin.Top;
            int left = move == BorderMove.Right && previous != null ? previous.Left : control.Margin.Left;
            control.Location = new Point(left + offset, top);
        }

        /// <summary>
        /// Locates the control as JustLocateFirstInParent does, with the gap below the previous one, then stretches
        /// the opposite edge to the parent's right edge.
        /// </summary>
        public static void JustLocateFirstInParentAndAutosizeOpposite(Control control, Control previous, int gap, BorderMove move, BorderMove opposite)
        {
            JustLocateFirstInParent(control, previous, move);
            control.Top += gap;
            if (opposite == BorderMove.Right && control.Parent != null)
            {
                control.Width = control.Parent.ClientSize.Width - control.Left - control.Margin.Right;
            }
        }

        /// <summary>
        /// Fits the height of a container to its visible child controls at the current font.
        /// </summary>
        public static void AutosizeControlToFontScale(Control control)
        {
            var bottom = GetBottomMostControl(control.Controls.Cast<Control>().ToArray(), true);
            if (bottom != null)
            {
                control.Height = bottom.Bottom + bottom.Margin.Bottom + control.Padding.Bottom;
            }
        }

        private static Size MeasureSingleline(Button button)
        {
            var size = TextRenderer.MeasureText(button.Text, button.Font);
            int imageWidth = button.Image?.Width ?? 0;
            int imageHeight = button.Image?.Height ?? 0;
            return new Size(size.Width + imageWidth + ButtonTextPadding, Math.Max(size.Height, imageHeight) + 12);
        }

        private static void AutosizeMultilineCheckControl(ButtonBase control, int maxWidth)
        {
            const int glyphWidth = 20;
            var size = TextRenderer.MeasureText(control.Text, control.Font, new Size(Math.Max(1, maxWidth - glyphWidth), 0), TextFormatFlags.WordBreak);
            control.AutoSize = false;
            control.Size = new Size(Math.Min(maxWidth, size.Width + glyphWidth), size.Height + 6);
        }
    }
}
