/*
 * A wait box shown over a form, plus helpers that centre a control in its parent and switch off
 * the parent's other controls while it shows. Its properties pass straight through to the inner
 * label, progress bar and Cancel button. The sibling helpers work by control name: save the
 * Enabled states first, then disable, then restore from the saved dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JaldeNia.UI
{
    /// <summary>
    /// A "please wait" box shown over a form: a message, an optional progress bar and an optional Cancel button.
    /// </summary>
    public class FormProgressIndicator : UserControl
    {
        private readonly Label lblText = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Fill };
        private readonly ProgressBar ctlProgress = new ProgressBar { Dock = DockStyle.Bottom, Height = 16, Visible = false };
        private readonly Button btnCancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom, Visible = false };

        public FormProgressIndicator()
        {
            Padding = new Padding(8);
            // Docking lays out controls from the end of the collection, so the button takes the
            // very bottom, the progress bar sits above it and the label fills the rest; this
            // adding order keeps that stacking.
            Controls.Add(lblText);
            Controls.Add(ctlProgress);
            Controls.Add(btnCancel);
            // Handlers receive the indicator, not the inner button, as sender; with no handler a
            // click does nothing.
            btnCancel.Click += (sender, e) => CancelButtonClick?.Invoke(this, e);
        }

        /// <summary>
        /// Occurs when the Cancel button is clicked.
        /// </summary>
        public event EventHandler CancelButtonClick;

        public override string Text
        {
            get => lblText.Text;
            set => lblText.Text = value;
        }

        public Color BorderColor { get; set; } = Color.Black;

        public bool ShowProgressBar
        {
            get => ctlProgress.Visible;
            set => ctlProgress.Visible = value;
        }

        public bool ShowCancelButton
        {
            get => btnCancel.Visible;
            set => btnCancel.Visible = value;
        }

        public int ProgressBarMarqueeAnimationSpeed
        {
            get => ctlProgress.MarqueeAnimationSpeed;
            set => ctlProgress.MarqueeAnimationSpeed = value;
        }

        public int ProgressBarMaximum
        {
            get => ctlProgress.Maximum;
            set => ctlProgress.Maximum = value;
        }

        public int ProgressBarMinimum
        {
            get => ctlProgress.Minimum;
            set => ctlProgress.Minimum = value;
        }

        public int ProgressBarStep
        {
            get => ctlProgress.Step;
            set => ctlProgress.Step = value;
        }

        public ProgressBarStyle ProgressBarStyle
        {
            get => ctlProgress.Style;
            set => ctlProgress.Style = value;
        }

        public int ProgressBarValue
        {
            get => ctlProgress.Value;
            // The progress bar rejects a value outside Minimum to Maximum with an exception.
            set => ctlProgress.Value = value;
        }
    }

    /// <summary>
    /// Helpers for a box shown over the other controls of its parent.
    /// </summary>
    public static class FormProgressIndicatorExtensions
    {
        public static void CenterInsideParent(this Control control)
        {
            if (control.Parent != null)
            {
                // Integer halves of the spare room: a 150-wide control in a 400-wide parent sits
                // at x 125; a control larger than its parent gets a negative position.
                control.Location = new Point((control.Parent.ClientSize.Width - control.Width) / 2, (control.Parent.ClientSize.Height - control.Height) / 2);
            }
        }

        public static Dictionary<string, bool> SaveParentContainerControlEnabledStates(this Control control)
        {
            // Keyed by name, so siblings that share a name, empty names included, keep one entry,
            // the last one read.
            var states = new Dictionary<string, bool>();
            // The control must have a parent; the control itself is among the siblings saved.
            foreach (Control sibling in control.Parent.Controls)
            {
                states[sibling.Name] = sibling.Enabled;
            }
            return states;
        }

        public static void DisableParentContainerControls(this Control control, string[] exceptNames)
        {
            foreach (Control sibling in control.Parent.Controls)
            {
                // Every sibling not named in the list is disabled, the control itself included
                // unless its name is listed.
                if (Array.IndexOf(exceptNames, sibling.Name) < 0)
                {
                    sibling.Enabled = false;
                }
            }
        }

        public static void RestoreParentContainerControlEnabledStates(this Control control, Dictionary<string, bool> states)
        {
            foreach (Control sibling in control.Parent.Controls)
            {
                // Siblings with no saved entry, such as ones added after saving, keep their
                // current state.
                if (states.TryGetValue(sibling.Name, out bool enabled))
                {
                    sibling.Enabled = enabled;
                }
            }
        }
    }
}
