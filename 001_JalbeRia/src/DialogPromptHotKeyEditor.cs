/*
 * A modal Windows Forms dialog for editing one keyboard shortcut, made of a main key chosen from a
 * drop-down plus Control, Alt, Shift and Windows modifier check boxes, with an optional "no
 * shortcut" choice. The HotKey property converts a PromptHotKey to control states and back, and
 * its getter reads the controls each time it is called. When empty shortcuts are allowed, two
 * radio buttons switch the key and modifier controls on or off. When they are not allowed, the
 * radios are hidden and those controls stay enabled. OK validates through
 * AppHelpers.ValidatePromptHotKey before closing, and the Layout handler restacks the controls and
 * fits the form height to them.
 */
using JaldeNia;

namespace JalbeRia
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using JalbeRia.Properties;
    using JaldeNia.UI;
    using Control = System.Windows.Forms.Control;
    using DrawingBitmap = System.Drawing.Bitmap;

    public class DialogPromptHotKeyEditor : Form
    {
        #region Variables etc.

        /// <summary>
        /// Backing value for DisplayFontSize; while null, the form keeps the font it already has.
        /// </summary>
        private float? _fontSize = null;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cboKeyCodes;
        private System.Windows.Forms.RadioButton optCustomShortcut;
        private System.Windows.Forms.RadioButton optNoShortcut;
        private System.Windows.Forms.CheckBox chkControl;
        private System.Windows.Forms.CheckBox chkAlt;
        private System.Windows.Forms.CheckBox chkWin;
        private System.Windows.Forms.CheckBox chkShift;
        private System.Windows.Forms.FlowLayoutPanel pnlModifiers;
        #endregion

        /// <summary>
        /// The designer checks optNoShortcut, so the key and modifier controls start disabled. The
        /// key list is filled last, which leaves its placeholder selected.
        /// </summary>
        public DialogPromptHotKeyEditor()
        {
            this.InitializeComponent();
            this.AllowEmptyShortcut = true;
            this.EnableDisableCustomShortcutControls(this.optCustomShortcut.Checked);
            this.Layout += this.OnLayout;
            this.btnCancel.Click += this.BtnCancel_Click;
            this.btnOK.Click += this.BtnOk_Click;
            this.optCustomShortcut.CheckedChanged += this.OptCustomShortcutOnCheckedChanged;
            this.InitKeyCodeList();
        }

        /// <summary>
        /// Creates the dialog for editing a keyboard shortcut. If <paramref name="allowEmptyShortcut"/> is
        /// <see langword="true"/>, the user will get the option to have no keyboard shortcut, in which
        /// case the field <see cref="HotKey"/> of this dialog's instance will get the value <see langword="null"/>
        /// upon successfully closing.
        /// <para/>
        /// If <paramref name="allowEmptyShortcut"/> is <see langword="false"/>, the shortcut is validated
        /// before the dialog can be closed with OK.
        /// </summary>
        /// <param name="allowEmptyShortcut"><see langword="true"/> to allow the user to click on OK with
        /// no keyboard shortcut input; otherwise, <see langword="false"/> to demand the user
        /// selects a valid keyboard shortcut.</param>
        public DialogPromptHotKeyEditor(bool allowEmptyShortcut) : this()
        {
            // A get-only auto property may be assigned in any constructor, so this overrides the
            // true set by the chained constructor.
            this.AllowEmptyShortcut = allowEmptyShortcut;
            if (!allowEmptyShortcut)
            {
                // In strict mode optNoShortcut is still checked from the designer, but the HotKey
                // getter ignores it because its check also requires AllowEmptyShortcut.
                this.EnableDisableCustomShortcutControls(true);
            }
            else
            {
                this.EnableDisableCustomShortcutControls(this.optCustomShortcut.Checked);
            }
        }

        public bool AllowEmptyShortcut { get; }

        /// <summary>
        /// Sets or read font size in points of all components (dialog's text area, buttons, etc.).
        /// Applies immediately.
        /// </summary>
        public float? DisplayFontSize
        {
            get => _fontSize;
            set
            {
                this._fontSize = value;
                // Assigning null only records the value and leaves the current font unchanged.
                if (this._fontSize.HasValue)
                {
                    // The new font keeps the family and style and changes only the size. With
                    // AutoScaleMode.Font, child controls inherit it.
                    var newFont = new Font(this.Font.FontFamily, this._fontSize.Value, this.Font.Style);
                    this.Font = newFont;
                }
            }
        }

        /// <summary>
        /// Sets or reads the prompt selector keyboard shortcut. May return <see langword="null"/> if user did not define a shortcut.
        /// </summary>
        public PromptHotKey? HotKey
        {
            get
            {
                // The getter returns null in two cases: the user chose no shortcut (only possible
                // in allow-empty mode), or the drop-down shows its placeholder string at index 0,
                // which is not a KeyCodeListItem.
                if (this.AllowEmptyShortcut && this.optNoShortcut.Checked)
                {
                    return null;
                }

                if (!(this.cboKeyCodes.SelectedItem is KeyCodeListItem selItem))
                {
                    return null;
                }

                return new PromptHotKey(selItem.KeyCode, this.chkControl.Checked, this.chkAlt.Checked, this.chkShift.Checked, this.chkWin.Checked);
            }
            set
            {
                // For null, strict mode clears the key and all four modifiers. Allow-empty mode
                // only checks optNoShortcut and leaves the old key and modifiers in place,
                // disabled.
                if (value == null)
                {
                    if (!this.AllowEmptyShortcut)
                    {
                        this.cboKeyCodes.SelectedIndex = -1;
                        this.chkShift.Checked = this.chkWin.Checked = this.chkAlt.Checked = this.chkControl.Checked = false;
                    }
                    else
                    {
                        this.optNoShortcut.Checked = true;
                    }
                    return;
                }

                var hk = value.Value;

                // In strict mode an invalid key code keeps its modifiers but shows no key, so the
                // user must pick one. Allow-empty mode treats it like a null value.
                if (!hk.IsValidKeyCode)
                {
                    if (!this.AllowEmptyShortcut)
                    {
                        this.cboKeyCodes.SelectedIndex = -1;
                        this.chkControl.Checked = hk.Control;
                        this.chkAlt.Checked = hk.Alt;
                        this.chkShift.Checked = hk.Shift;
                        this.chkWin.Checked = hk.WinKey;
                    }
                    else
                    {
                        this.optNoShortcut.Checked = true;
                    }
                    return;
                }

                // Checking this radio raises CheckedChanged, which enables the key drop-down and
                // the modifier panel.
                this.optCustomShortcut.Checked = true;
                this.chkControl.Checked = hk.Control;
                this.chkAlt.Checked = hk.Alt;
                this.chkShift.Checked = hk.Shift;
                this.chkWin.Checked = hk.WinKey;

                // InitKeyCodeList runs in the constructor and adds the placeholder, so the count
                // is at least 1 whenever this setter runs.
                if (this.cboKeyCodes.Items.Count > 0)
                {
                    var keyCode = hk.KeyCode;
                    var matchingItemIndex = 0;
                    // Starts at 1 because index 0 holds the placeholder string, not a
                    // KeyCodeListItem. If no entry matches, matchingItemIndex stays 0 and the placeholder is
                    // selected, so the getter then returns null.
                    for (int i = 1; i< this.cboKeyCodes.Items.Count; i++)
                    {
                        if (this.cboKeyCodes.Items[i] is KeyCodeListItem kl && kl.KeyCode == keyCode)
                        {
                            matchingItemIndex = i;
                            break;
                        }
                    }
                    cboKeyCodes.SelectedIndex = matchingItemIndex;
                }
            }
        }

        /// <summary>
        /// Enabling or disabling pnlModifiers carries over to the four check boxes inside it.
        /// </summary>
        private void EnableDisableCustomShortcutControls(bool enable)
        {
            this.cboKeyCodes.Enabled = this.pnlModifiers.Enabled = enable;
        }
        /// <summary>
        /// Setting DialogResult on a modal form closes it. btnCancel is also the form's
        /// CancelButton, so Escape takes this path.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }


        private void BtnOk_Click(object sender, EventArgs e)
        {
            // If AllowEmptyShortcut == false, push the user to input a keyboard shortcut,
            // either by selecting a key code or flipping modifiers.
            if (!this.AllowEmptyShortcut || this.optCustomShortcut.Checked)
            {
                // If validation fails, the method returns without setting DialogResult and the
                // dialog stays open. In allow-empty mode with "no shortcut" checked, this check is
                // skipped and OK closes with HotKey returning null.
                if (!AppHelpers.ValidatePromptHotKey(this.HotKey, true))
                {
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Index 0 holds a plain resource string as a placeholder, and each (Keys, text) tuple from
        /// PromptHotKey follows it. Selecting index 0 makes a fresh dialog report no key.
        /// </summary>
        private void InitKeyCodeList()
        {
            cboKeyCodes.Items.Clear();
            cboKeyCodes.Items.Add(JalbeRia.Properties.Resources.PromptSelector_SelectMainKey);
            foreach (var key in PromptHotKey.GetSupportedReadableKeyCodes())
            {
                cboKeyCodes.Items.Add(new KeyCodeListItem(key.Item1, key.Item2));
            }
            this.cboKeyCodes.SelectedIndex = 0;
        }

        /// <summary>
        /// Pairs a key code with its display text. The ComboBox shows items through ToString, so
        /// Text is what the user sees.
        /// </summary>
        private class KeyCodeListItem
        {
            public KeyCodeListItem(Keys keyCode, string text)
            {
                this.Text = text;
                this.KeyCode = keyCode;
            }

            public string Text { get;internal set; }
            public Keys KeyCode { get; internal set; }
            public override string ToString()
            {
                return this.Text;
            }
        }

        /// <summary>
        /// In strict mode both radios are hidden, so the custom controls stay enabled whatever the
        /// radio state.
        /// </summary>
        private void OptCustomShortcutOnCheckedChanged(object sender, EventArgs e)
        {
            if (!this.AllowEmptyShortcut)
            {
                this.EnableDisableCustomShortcutControls(true);
            }
            else
            {
                this.EnableDisableCustomShortcutControls(this.optCustomShortcut.Checked);
            }
        }

        private void OnLayout(object sender, LayoutEventArgs e)
        {
            // MinSize is ignored while laying out; to be honored on the next WinformsSize call.
            // So, push MinSize temporarily for native measuring...
            var originalMinimumSize = this.MinimumSize;
            this.MinimumSize = Size.Empty;
            // The radios appear only in allow-empty mode. Otherwise the modifier panel becomes the
            // first control at the top.
            this.optNoShortcut.Visible = this.optCustomShortcut.Visible = this.AllowEmptyShortcut;
            if (AllowEmptyShortcut)
            {
                ControlLayoutHelpers.JustLocateFirstInParent(this.optNoShortcut, null, ControlLayoutHelpers.BorderMove.Left);
                // The width limit runs to the client's right edge, minus the control's right
                // margin and 6 pixels, so long radio text wraps instead of overflowing.
                ControlLayoutHelpers.AutosizeMultilineRadiobutton(this.optNoShortcut, this.ClientSize.Width - this.optNoShortcut.Left - this.optNoShortcut.Margin.Right - 6);
                ControlLayoutHelpers.JustLocateFirstInParentAndAutosizeOpposite(this.optCustomShortcut, this.optNoShortcut, 1, ControlLayoutHelpers.BorderMove.Left, ControlLayoutHelpers.BorderMove.Right);
                ControlLayoutHelpers.AutosizeMultilineRadiobutton(this.optCustomShortcut, this.ClientSize.Width - this.optCustomShortcut.Left - this.optCustomShortcut.Margin.Right - 6);
                ControlLayoutHelpers.JustLocateFirstInParent(this.pnlModifiers, this.optCustomShortcut, ControlLayoutHelpers.BorderMove.Right, 25);
                ControlLayoutHelpers.JustLocateFirstInParent(cboKeyCodes, this.pnlModifiers, ControlLayoutHelpers.BorderMove.Right);
            }
            else
            {
                ControlLayoutHelpers.JustLocateFirstInParent(this.pnlModifiers, null, ControlLayoutHelpers.BorderMove.Left);
                ControlLayoutHelpers.JustLocateFirstInParent(cboKeyCodes, this.pnlModifiers, ControlLayoutHelpers.BorderMove.Right);
            }
            // A maximum height of 0 means no height limit. The autosizing FlowLayoutPanel can
            // therefore wrap its check boxes onto more rows when the form is narrow.
            this.pnlModifiers.MaximumSize = new Size(this.ClientSize.Width - this.pnlModifiers.Left - this.pnlModifiers.Margin.Right - 6, 0);
            // Stretches the drop-down to the same right edge used by the controls above it.
            cboKeyCodes.Width = this.ClientSize.Width - this.cboKeyCodes.Left - this.cboKeyCodes.Margin.Right - 6;
            ControlLayoutHelpers.AutosizeControlToFontScale(this.pnlButtons);
            ControlLayoutHelpers.AutosizeSinglelineButtonsSameWidth(new[] { this.btnOK, this.btnCancel }, this.ClientSize.Width / 3, 100, true);
            // The buttons are placed below the drop-down, so each control is located relative to
            // the one before it, top to bottom.
            ControlLayoutHelpers.JustLocateFirstInParent(this.pnlButtons, this.cboKeyCodes, ControlLayoutHelpers.BorderMove.Right);
            // The client height is reset to end 6 pixels below the buttons, so the form grows or
            // shrinks with wrapped text and font size.
            this.ClientSize = new Size(this.ClientSize.Width, this.pnlButtons.Bottom + 6);
            // Adds the non-client height (border and caption) to get the outer minimum. For
            // example, buttons ending at 202 with 39 pixels of frame give 202 + 6 + 39 = 247. The
            // user cannot then shrink the form over the buttons, while the original minimum width
            // is kept.
            this.MinimumSize = new Size(originalMinimumSize.Width, this.pnlButtons.Bottom + 6 + (this.Height - this.ClientSize.Height));
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls with optNoShortcut checked initially. btnOK is the AcceptButton, so
        /// Enter runs the same validation as clicking OK. Font-based autoscaling uses 10x25 design
        /// dimensions.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cboKeyCodes = new System.Windows.Forms.ComboBox();
            this.optCustomShortcut = new System.Windows.Forms.RadioButton();
            this.optNoShortcut = new System.Windows.Forms.RadioButton();
            this.chkControl = new System.Windows.Forms.CheckBox();
            this.chkAlt = new System.Windows.Forms.CheckBox();
            this.chkWin = new System.Windows.Forms.CheckBox();
            this.chkShift = new System.Windows.Forms.CheckBox();
            this.pnlModifiers = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlButtons.SuspendLayout();
            this.pnlModifiers.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoSize = true;
            this.pnlButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Location = new System.Drawing.Point(168, 162);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(236, 40);
            this.pnlButtons.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(112, 34);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(121, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // cboKeyCodes
            // 
            this.cboKeyCodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKeyCodes.FormattingEnabled = true;
            this.cboKeyCodes.Location = new System.Drawing.Point(37, 123);
            this.cboKeyCodes.Name = "cboKeyCodes";
            this.cboKeyCodes.Size = new System.Drawing.Size(367, 33);
            this.cboKeyCodes.TabIndex = 3;
            // 
            // optCustomShortcut
            // 
            this.optCustomShortcut.AutoSize = true;
            this.optCustomShortcut.Location = new System.Drawing.Point(12, 47);
            this.optCustomShortcut.Name = "optCustomShortcut";
            this.optCustomShortcut.Size = new System.Drawing.Size(249, 29);
            this.optCustomShortcut.TabIndex = 1;
            this.optCustomShortcut.Text = "Custom keyboard shortcut";
            this.optCustomShortcut.UseVisualStyleBackColor = true;
            // 
            // optNoShortcut
            // 
            this.optNoShortcut.AutoSize = true;
            this.optNoShortcut.Checked = true;
            this.optNoShortcut.Location = new System.Drawing.Point(12, 12);
            this.optNoShortcut.Name = "optNoShortcut";
            this.optNoShortcut.Size = new System.Drawing.Size(211, 29);
            this.optNoShortcut.TabIndex = 0;
            this.optNoShortcut.TabStop = true;
            this.optNoShortcut.Text = "No keyboard shortcut";
            this.optNoShortcut.UseVisualStyleBackColor = true;
            // 
            // chkControl
            // 
            this.chkControl.AutoSize = true;
            this.chkControl.Location = new System.Drawing.Point(3, 3);
            this.chkControl.Name = "chkControl";
            this.chkControl.Size = new System.Drawing.Size(77, 29);
            this.chkControl.TabIndex = 0;
            this.chkControl.Text = "CTRL";
            this.chkControl.UseVisualStyleBackColor = true;
            // 
            // chkAlt
            // 
            this.chkAlt.AutoSize = true;
            this.chkAlt.Location = new System.Drawing.Point(86, 3);
            this.chkAlt.Name = "chkAlt";
            this.chkAlt.Size = new System.Drawing.Size(66, 29);
            this.chkAlt.TabIndex = 1;
            this.chkAlt.Text = "ALT";
            this.chkAlt.UseVisualStyleBackColor = true;
            // 
            // chkWin
            // 
            this.chkWin.AutoSize = true;
            this.chkWin.Location = new System.Drawing.Point(248, 3);
            this.chkWin.Name = "chkWin";
            this.chkWin.Size = new System.Drawing.Size(159, 29);
            this.chkWin.TabIndex = 3;
            this.chkWin.Text = "WINDOWS key";
            this.chkWin.UseVisualStyleBackColor = true;
            // 
            // chkShift
            // 
            this.chkShift.AutoSize = true;
            this.chkShift.Location = new System.Drawing.Point(158, 3);
            this.chkShift.Name = "chkShift";
            this.chkShift.Size = new System.Drawing.Size(84, 29);
            this.chkShift.TabIndex = 2;
            this.chkShift.Text = "SHIFT";
            this.chkShift.UseVisualStyleBackColor = true;
            // 
            // pnlModifiers
            // 
            this.pnlModifiers.AutoSize = true;
            this.pnlModifiers.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlModifiers.Controls.Add(this.chkControl);
            this.pnlModifiers.Controls.Add(this.chkAlt);
            this.pnlModifiers.Controls.Add(this.chkShift);
            this.pnlModifiers.Controls.Add(this.chkWin);
            this.pnlModifiers.Location = new System.Drawing.Point(37, 82);
            this.pnlModifiers.Name = "pnlModifiers";
            this.pnlModifiers.Size = new System.Drawing.Size(410, 35);
            this.pnlModifiers.TabIndex = 2;
            // 
            // DialogPromptHotKeyEditor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(413, 215);
            this.Controls.Add(this.cboKeyCodes);
            this.Controls.Add(this.pnlModifiers);
            this.Controls.Add(this.optCustomShortcut);
            this.Controls.Add(this.optNoShortcut);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "DialogPromptHotKeyEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update keyboard shortcut";
            this.pnlButtons.ResumeLayout(false);
            this.pnlModifiers.ResumeLayout(false);
            this.pnlModifiers.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
