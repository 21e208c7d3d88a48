/*
 * Modal dialog for choosing either no keyboard shortcut or a custom one, made of modifier check
 * boxes and a main key, plus the action that shortcut triggers. The constructor reads the action
 * stored in configuration settings, then fills the key list and the action list, whose first entry
 * names that stored action. Callers set HotKey, ShortcutAction and optionally DisplayFontSize
 * before showing the dialog, then read HotKey and ShortcutAction back after an OK result; both
 * read as null while "no shortcut" is checked. OnLayout stacks the controls top to bottom on each
 * layout pass and sizes the form height to end just below the buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JaldeNia.UI;

namespace JalbeRia
{
    public class DialogPromptHotKeyAndActionEditor : System.Windows.Forms.Form
    {
        #region Private members

        /// <summary>
        /// Only used to build the text of the first action-list entry; it never changes after the
        /// constructor.
        /// </summary>
        private PredefinedPromptShortcutAction _shortcutActionInOptions;
        /// <summary>
        /// Null means the form keeps the font it already has.
        /// </summary>
        private float? _fontSize;

        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel pnlButtons;
        private Button btnOK;
        private Button btnCancel;
        private ComboBox cboKeyCodes;
        private RadioButton optCustomShortcut;
        private RadioButton optNoShortcut;
        private CheckBox chkControl;
        private CheckBox chkAlt;
        private CheckBox chkWin;
        private CheckBox chkShift;
        private FlowLayoutPanel pnlModifiers;
        private Label lblAction;
        private ComboBox cboAction;

        #endregion

        #region Constructors

        public DialogPromptHotKeyAndActionEditor()
        {
            InitializeComponent();
            // The designer leaves optNoShortcut checked, so this starts the dialog with the
            // modifier, key and action controls disabled.
            EnableDisableControls();

            var options = AppHelpers.GetConfigurationSettings();
            // The "prompt-shortcut-action" key wins; "shortcut-action" is read only when that key
            // is absent.
            if (options.TryGetValue("prompt-shortcut-action", out var str) || options.TryGetValue("shortcut-action", out str))
            {
                var storedAction = AppHelpers.PredefinedPromptShortcutActionFromString(str);
                // A stored None falls back to the factory default, because None in the
                // action list stands for the "as per options" entry and cannot be the options
                // value itself.
                _shortcutActionInOptions = storedAction == PredefinedPromptShortcutAction.None ? AppHelpers.FactoryDefaultPromptShortcutAction : storedAction;
            }
            else
            {
                _shortcutActionInOptions = AppHelpers.FactoryDefaultPromptShortcutAction;
            }

            // Attached after InitializeComponent, so the designer's own PerformLayout call does
            // not run OnLayout.
            Layout += OnLayout;
            btnCancel.Click += BtnCancel_Click;
            btnOK.Click += BtnOk_Click;

            // Checking either radio button unchecks the other, so optCustomShortcut's event alone
            // covers both directions.
            optCustomShortcut.CheckedChanged += (_, _) => EnableDisableControls();
            
            // Both lists are filled after _shortcutActionInOptions is set, because the first
            // action entry's text depends on it.
            InitKeyCodeList();
            InitShortcutActionList();
        }

        private void InitKeyCodeList()
        {
            cboKeyCodes.Items.Clear();
            // Index 0 is a plain prompt string rather than a KeyCodeListItem, so the HotKey getter
            // returns null while it stays selected.
            cboKeyCodes.Items.Add(Properties.Resources.PromptSelector_SelectMainKey);
            foreach (var key in PromptHotKey.GetSupportedReadableKeyCodes())
            {
                cboKeyCodes.Items.Add(new KeyCodeListItem(key.Item1, key.Item2));
            }

            cboKeyCodes.SelectedIndex = 0;
        }

        private void InitShortcutActionList()
        {
            cboAction.Items.Clear();
            // The first entry carries None as its data and shows the action currently set in
            // options, so choosing it means "use whatever options say".
            cboAction.Items.Add(new ListItem(string.Format(Properties.Resources.PromptSelector_ValueAsPerOptions_Tpl, AppHelpers.ShortcutActionToString(_shortcutActionInOptions)), (int)PredefinedPromptShortcutAction.None));
            cboAction.Items.Add(new ListItem(Properties.Resources.Value_PromptShortcutAction_TransferOnly, (int)PredefinedPromptShortcutAction.InputOnly));
            cboAction.Items.Add(new ListItem(Properties.Resources.Value_PromptShortcutAction_GetResponse, (int)PredefinedPromptShortcutAction.Response));
            cboAction.Items.Add(new ListItem(Properties.Resources.Value_PromptShortcutAction_PasteResponse, (int)PredefinedPromptShortcutAction.ResponseAndPaste));

            ListHelpers.CorrectDropDownWidth(cboAction);
            cboAction.SelectedIndex = 0;
        }

        #endregion

        #region Public properties

        public float? DisplayFontSize
        {
            get => _fontSize;
            set
            {
                _fontSize = value;
                if (!_fontSize.HasValue)
                    return;
                // Keeps the current family and style and changes only the size; child controls
                // that do not set their own font take on the form's font.
                var font = new Font(this.Font.FontFamily, _fontSize.Value, this.Font.Style);
                this.Font = font;
            }
        }

        public PromptHotKey? HotKey
        {
            get
            {
                if (optNoShortcut.Checked) return null;

                // The "as" cast yields null for the prompt entry at index 0, giving a null hot key
                // even with a custom shortcut chosen.
                var selectedItem = cboKeyCodes.SelectedItem as KeyCodeListItem;
                if (selectedItem == null)
                    return null;

                return new PromptHotKey(selectedItem.KeyCode, chkControl.Checked, chkAlt.Checked, chkShift.Checked, chkWin.Checked);
            }
            set
            {
                if (!value.HasValue)
                {
                    optNoShortcut.Checked = true;
                    return;
                }

                var hotKey = value.Value;
                // An invalid key falls back to "no shortcut" and leaves the modifier boxes as they
                // were.
                if (!hotKey.IsValidKeyCode)
                {
                    optNoShortcut.Checked = true;
                    return;
                }

                optCustomShortcut.Checked = true;
                chkControl.Checked = hotKey.Control;
                chkAlt.Checked = hotKey.Alt;
                chkShift.Checked = hotKey.Shift;
                chkWin.Checked = hotKey.WinKey;

                if (cboKeyCodes.Items.Count > 0)
                {
                    var keyCode = hotKey.KeyCode;
                    // Starting at 0 and searching from index 1 means a key code missing from the
                    // list selects the prompt entry, so HotKey then reads back null.
                    int matchingItemIndex = 0;
                    for (int i = 1; i < cboKeyCodes.Items.Count; i++)
                    {
                        var keyCodeListItem = cboKeyCodes.Items[i] as KeyCodeListItem;
                        if (keyCodeListItem != null && keyCodeListItem.KeyCode == keyCode)
                        {
                            matchingItemIndex = i;
                            break;
                        }
                    }

                    cboKeyCodes.SelectedIndex = matchingItemIndex;
                }
            }
        }

        public PredefinedPromptShortcutAction? ShortcutAction
        {
            get
            {
                if (optNoShortcut.Checked) return null;
                // The stored item data is an int; the first entry gives None, which the caller
                // must read as "use the options value".
                return (PredefinedPromptShortcutAction)ListHelpers.GetSelectedItemData(cboAction);
            }
            set
            {
                if (!value.HasValue)
                {
                    optNoShortcut.Checked = true;
                    return;
                }

                // A non-null value only selects the matching list entry and does not check
                // optCustomShortcut, so the HotKey setter decides which radio button is on.
                ListHelpers.SelectItemByItemData(cboAction, (int)value.Value);
            }
        }

        #endregion

        #region Private methods and event handlers

        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void BtnOk_Click(object sender, System.EventArgs e)
        {
            // Validation runs only for a custom shortcut; returning without a DialogResult keeps
            // the dialog open so the user can correct the key.
            if (optCustomShortcut.Checked && !AppHelpers.ValidatePromptHotKey(this.HotKey, true))
            {
                return;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void EnableDisableControls()
        {
            var customShortcut = optCustomShortcut.Checked;
            // One chained assignment enables or disables all four controls together.
            pnlModifiers.Enabled = cboKeyCodes.Enabled = lblAction.Enabled = cboAction.Enabled = customShortcut;
        }

        private void OnLayout(object? sender, LayoutEventArgs e)
        {
            var fixedWidth = this.MinimumSize.Width;
            var fixedHeight = this.MinimumSize.Height;
            // The minimum is cleared so the client height can shrink during this pass; the old
            // minimum width is restored at the end while the height is recomputed.
            this.MinimumSize = Size.Empty;

            int closeToEdgeMargin = 6;
            int sameGroupVerticalSpace = 4;

            // Each control sits 6 pixels inside the client edge, plus its own margin.
            optNoShortcut.Location = new Point(optNoShortcut.Margin.Left + 6, optNoShortcut.Margin.Top + 6);
            ControlLayoutHelpers.AutosizeMultilineRadiobutton(optNoShortcut, this.ClientSize.Width - optNoShortcut.Left - optNoShortcut.Margin.Right - 6);

            optCustomShortcut.Location = new Point(optNoShortcut.Left, optNoShortcut.Bottom + optNoShortcut.Margin.Bottom + optCustomShortcut.Margin.Top);
            ControlLayoutHelpers.AutosizeMultilineRadiobutton(optCustomShortcut, this.ClientSize.Width - optCustomShortcut.Left - optCustomShortcut.Margin.Right - 6);

            // Modifier keys
            pnlModifiers.Location = new Point(optCustomShortcut.Left + 25, optCustomShortcut.Bottom + optCustomShortcut.Margin.Bottom + pnlModifiers.Margin.Top);
            // A maximum height of 0 leaves height unbounded, so on a narrow form the flow panel
            // wraps the check boxes onto more rows instead of clipping them.
            pnlModifiers.MaximumSize = new Size(this.ClientSize.Width - pnlModifiers.Left - pnlModifiers.Margin.Right - closeToEdgeMargin, 0);

            cboKeyCodes.Location = new Point(pnlModifiers.Left, pnlModifiers.Bottom + pnlModifiers.Margin.Bottom + cboKeyCodes.Margin.Top);
            cboKeyCodes.Width = this.ClientSize.Width - cboKeyCodes.Left - cboKeyCodes.Margin.Right - closeToEdgeMargin;

            // The extra 4 pixels separate the action row from the key list above it.
            lblAction.Location = new Point(cboKeyCodes.Left, cboKeyCodes.Bottom + cboKeyCodes.Margin.Bottom + lblAction.Margin.Top + sameGroupVerticalSpace);
            // The action combo shares the label's top, placed to the label's right, and then
            // stretches to the right edge.
            cboAction.Location = new Point(lblAction.Right + lblAction.Margin.Right + cboAction.Margin.Left, lblAction.Top);
            cboAction.Width = this.ClientSize.Width - cboAction.Left - cboAction.Margin.Right - 6;

            var bottomMostControl = ControlLayoutHelpers.GetBottomMostControl(new Control[] { lblAction, cboAction }, true);
            ControlLayoutHelpers.AutosizeSinglelineButtonsSameWidth(new Button[] { btnOK, btnCancel }, this.ClientSize.Width / 3, 100, true);
            // The button panel is right-aligned, and placed below whichever control the helper
            // returns as the lowest of the action row.
            pnlButtons.Location = new Point(this.ClientSize.Width - pnlButtons.Width - pnlButtons.Margin.Right - 6,
                                            bottomMostControl.Bottom + bottomMostControl.Margin.Bottom + pnlButtons.Margin.Top);

            // With the designer values the buttons end at 227 + 40 = 267, so the client height
            // becomes 273.
            this.ClientSize = new Size(this.ClientSize.Width, pnlButtons.Bottom + 6);
            // Adding the non-client height (title bar and borders) keeps the window from being
            // dragged shorter than the buttons' bottom edge.
            this.MinimumSize = new Size(fixedWidth, pnlButtons.Bottom + 6 + (this.Height - this.ClientSize.Height));
        }

        #endregion

        #region Windows Form Designer generated code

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
            pnlButtons = new FlowLayoutPanel();
            btnOK = new Button();
            btnCancel = new Button();
            cboKeyCodes = new ComboBox();
            optCustomShortcut = new RadioButton();
            optNoShortcut = new RadioButton();
            chkControl = new CheckBox();
            chkAlt = new CheckBox();
            chkWin = new CheckBox();
            chkShift = new CheckBox();
            pnlModifiers = new FlowLayoutPanel();
            lblAction = new Label();
            cboAction = new ComboBox();
            pnlButtons.SuspendLayout();
            pnlModifiers.SuspendLayout();
            SuspendLayout();
            // 
            // pnlButtons
            // 
            pnlButtons.AutoSize = true;
            pnlButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlButtons.Controls.Add(btnOK);
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Location = new Point(168, 227);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new Size(236, 40);
            pnlButtons.TabIndex = 6;
            // 
            // btnOK
            // 
            btnOK.Location = new Point(3, 3);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(112, 34);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(121, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(112, 34);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // cboKeyCodes
            // 
            cboKeyCodes.DropDownStyle = ComboBoxStyle.DropDownList;
            cboKeyCodes.FormattingEnabled = true;
            cboKeyCodes.Location = new Point(37, 123);
            cboKeyCodes.Name = "cboKeyCodes";
            cboKeyCodes.Size = new Size(367, 33);
            cboKeyCodes.TabIndex = 3;
            // 
            // optCustomShortcut
            // 
            optCustomShortcut.AutoSize = true;
            optCustomShortcut.Location = new Point(12, 47);
            optCustomShortcut.Name = "optCustomShortcut";
            optCustomShortcut.Size = new Size(249, 29);
            optCustomShortcut.TabIndex = 1;
            optCustomShortcut.Text = "Custom keyboard shortcut";
            optCustomShortcut.UseVisualStyleBackColor = true;
            // 
            // optNoShortcut
            // 
            optNoShortcut.AutoSize = true;
            optNoShortcut.Checked = true;
            optNoShortcut.Location = new Point(12, 12);
            optNoShortcut.Name = "optNoShortcut";
            optNoShortcut.Size = new Size(211, 29);
            optNoShortcut.TabIndex = 0;
            optNoShortcut.TabStop = true;
            optNoShortcut.Text = "No keyboard shortcut";
            optNoShortcut.UseVisualStyleBackColor = true;
            // 
            // chkControl
            // 
            chkControl.AutoSize = true;
            chkControl.Location = new Point(3, 3);
            chkControl.Name = "chkControl";
            chkControl.Size = new Size(77, 29);
            chkControl.TabIndex = 0;
            chkControl.Text = "CTRL";
            chkControl.UseVisualStyleBackColor = true;
            // 
            // chkAlt
            // 
            chkAlt.AutoSize = true;
            chkAlt.Location = new Point(86, 3);
            chkAlt.Name = "chkAlt";
            chkAlt.Size = new Size(66, 29);
            chkAlt.TabIndex = 1;
            chkAlt.Text = "ALT";
            chkAlt.UseVisualStyleBackColor = true;
            // 
            // chkWin
            // 
            chkWin.AutoSize = true;
            chkWin.Location = new Point(248, 3);
            chkWin.Name = "chkWin";
            chkWin.Size = new Size(159, 29);
            chkWin.TabIndex = 3;
            chkWin.Text = "WINDOWS key";
            chkWin.UseVisualStyleBackColor = true;
            // 
            // chkShift
            // 
            chkShift.AutoSize = true;
            chkShift.Location = new Point(158, 3);
            chkShift.Name = "chkShift";
            chkShift.Size = new Size(84, 29);
            chkShift.TabIndex = 2;
            chkShift.Text = "SHIFT";
            chkShift.UseVisualStyleBackColor = true;
            // 
            // pnlModifiers
            // 
            pnlModifiers.AutoSize = true;
            pnlModifiers.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlModifiers.Controls.Add(chkControl);
            pnlModifiers.Controls.Add(chkAlt);
            pnlModifiers.Controls.Add(chkShift);
            pnlModifiers.Controls.Add(chkWin);
            pnlModifiers.Location = new Point(37, 82);
            pnlModifiers.Name = "pnlModifiers";
            pnlModifiers.Size = new Size(410, 35);
            pnlModifiers.TabIndex = 2;
            // 
            // lblAction
            // 
            lblAction.AutoSize = true;
            lblAction.Location = new Point(40, 167);
            lblAction.Name = "lblAction";
            lblAction.Size = new Size(136, 25);
            lblAction.TabIndex = 4;
            lblAction.Text = "Shortcut action:";
            // 
            // cboAction
            // 
            cboAction.DropDownStyle = ComboBoxStyle.DropDownList;
            cboAction.FormattingEnabled = true;
            cboAction.Location = new Point(182, 167);
            cboAction.Name = "cboAction";
            cboAction.Size = new Size(222, 33);
            cboAction.TabIndex = 5;
            // 
            // DialogPromptHotKeyAndActionEditor
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(10F, 25F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(456, 279);
            Controls.Add(cboAction);
            Controls.Add(lblAction);
            Controls.Add(cboKeyCodes);
            Controls.Add(pnlModifiers);
            Controls.Add(optCustomShortcut);
            Controls.Add(optNoShortcut);
            Controls.Add(pnlButtons);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(300, 200);
            Name = "DialogPromptHotKeyAndActionEditor";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Update keyboard shortcut and action";
            pnlButtons.ResumeLayout(false);
            pnlModifiers.ResumeLayout(false);
            pnlModifiers.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Pairs a Keys value with its display text so the key combo can show readable names while
        /// HotKey reads back the key code.
        /// </summary>
        private class KeyCodeListItem
        {
            public KeyCodeListItem(Keys keyCode, string text)
            {
                this.Text = text;
                this.KeyCode = keyCode;
            }

            public string Text { get; internal set; }
            public Keys KeyCode { get; internal set; }

            /// <summary>
            /// The combo shows each item's ToString result, since no DisplayMember is set on
            /// cboKeyCodes.
            /// </summary>
            public override string ToString() => this.Text;
        }
    }
}
