/*
 * Builds and lays out a compact panel of buttons and an AI settings profile dropdown, and turns
 * clicks, mouse movement over the prompts button and dropdown changes into public events for a
 * host to handle. OnLayout places every control in code, using btnCopy's size as the reference for
 * the whole panel. After a font change, OnLayout also re-picks the size of the button images. The
 * profile methods rebuild or reselect the dropdown while _ignoreEvents is set, so
 * ProfileSelectionChanged is raised at most once, on purpose, instead of once per internal index
 * change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using JalbeRia.Properties;
using JaldeNia.UI;

namespace JalbeRia {
    public class DashboardOld : UserControl {
        // Profile dropdown entry, "cboAiSettings" combo, holding the reference and display name
        private class ProfileListEntry {
            public ProfileListEntry(AiSettingProfileReference profileReference, string displayName) {
                // Both null and empty names are rejected, each with ArgumentNullException; the
                // profile reference itself is not checked.
                if (String.IsNullOrEmpty(displayName)) {
                    throw new ArgumentNullException(nameof(displayName));
                }

                ProfileReference = profileReference;
                DisplayName = displayName;
            }

            public AiSettingProfileReference ProfileReference { get; }

            public string DisplayName { get; }

            public override string ToString() {
                return DisplayName;
            }
        }
        
        /// <summary>
        /// Set when the font changes, and once in the constructor, so that the next layout pass
        /// re-picks the image size from the new button size.
        /// </summary>
        bool _fontChanged;
        /// <summary>
        /// Starts at Size24 to match the _24 images that the designer assigns to most buttons, so
        /// UpdateButtonImages only swaps images when the required size differs.
        /// </summary>
        private ButtonImageSize _buttonImageSize = ButtonImageSize.Size24;
        /// <summary>
        /// While true, SelectedIndexChanged on the dropdown is not forwarded as
        /// ProfileSelectionChanged. Each method saves and restores the previous value instead of
        /// clearing it, so a call nested inside another suppressed section keeps the outer
        /// suppression.
        /// </summary>
        bool _ignoreEvents;

        DevExpress.Utils.ToolTipController _toolTipController;

        public DashboardOld() {
            InitializeComponent();
            SetTexts();
            BindPublicEvents();

            btnSend.Font = new Font(Font, FontStyle.Bold);

            // Runs before the handlers are attached, so ButtonImageSizeUpdated can fire here only
            // for subscribers that don't exist yet.
            UpdateButtonImages();

            Layout += OnLayout;
            FontChanged += OnFontChanged;
            // Set after the handlers are attached, so the first OnLayout repeats the image sizing
            // against the laid-out font.
            _fontChanged = true;
        }

        public ButtonImageSize ButtonImageSize => _buttonImageSize;

        // Assigned after creation to provide the tooltip of the profile dropdown; not serialized by the designer.
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ToolTipController ToolTipController {
            get {
                return _toolTipController;
            }
            // Each non-null assignment registers the dropdown's tooltip on the new controller.
            // Assigning null only drops the reference and leaves the old controller's tooltip as
            // it was.
            set {
                _toolTipController = value;

                if (_toolTipController != null) {
                    _toolTipController.SetToolTip(cboAiSettings, "AI Settings");
                }
            }
        }

        /// <summary>
        /// Raised when button image size has been updated (mostly due to font changing).
        /// </summary>
        public event EventHandler<EventArgs> ButtonImageSizeUpdated;
        protected virtual void OnButtonImageSizeUpdated() {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call can't cause a null invocation; the other raisers follow the same pattern.
            var handler = ButtonImageSizeUpdated;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised when "Send" button is clicked.
        /// </summary>
        public event EventHandler<EventArgs> SendButtonClick;
        protected virtual void OnSendButtonClick() {
            var handler = SendButtonClick;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised when "Select Prompt" button is clicked.
        /// </summary>
        public event EventHandler<EventArgs> SelectPromptButtonClick;
        protected virtual void OnSelectPromptButtonClick() {
            var handler = SelectPromptButtonClick;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        // Mouse events of the prompts button: These are given extra attention because we are tracking the prompt popup with these

        /// <summary>
        /// Raised when mouse pointer enters the prompts button.
        /// </summary>
        public event EventHandler PromptsButtonMouseEnter;

        /// <summary>
        /// Raised when mouse pointer leaves the prompts button.
        /// </summary>
        public event EventHandler PromptsButtonMouseLeave;

        /// <summary>
        /// Raised when user presses mouse button down over the prompts button.
        /// </summary>
        public event EventHandler PromptsButtonMouseDown;

        /// <summary>
        /// Raised when "Copy Dialog History" is clicked.
        /// </summary>
        public event EventHandler<EventArgs> CopyDialogHistoryButtonClick;
        protected virtual void OnCopyDialogHistoryButtonClick() {
            var handler = CopyDialogHistoryButtonClick;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised when "Flush Dialog History" is clicked.
        /// </summary>
        public event EventHandler<EventArgs> FlushDialogHistoryButtonClick;
        protected virtual void OnFlushDialogHistoryButtonClick() {
            var handler = FlushDialogHistoryButtonClick;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised when "Undo" is clicked.
        /// </summary>
        public event EventHandler<EventArgs> UndoPromptButtonClick;
        protected virtual void OnUndoPromptButtonClick() {
            var handler = UndoPromptButtonClick;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised when "Copy Top Windows" is clicked.
        /// </summary>
        public event EventHandler<EventArgs> CopyTopWindowsButtonClick;
        protected virtual void OnCopyTopWindowsButtonClick() {
            var handler = CopyTopWindowsButtonClick;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised when "Compare" is clicked.
        /// </summary>
        public event EventHandler<EventArgs> CompareButtonClick;
        protected virtual void OnCompareButtonClick() {
            var handler = CompareButtonClick;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised when the user changes the profile dropdown selection, and when
        /// <see cref="ActivateProfile(AiSettingProfileReference)"/> or <see cref="UpdateProfileList"/> change it.
        /// </summary>
        public event EventHandler ProfileSelectionChanged;

        /// <summary>
        /// Raised when "edit profile" button is clicked.
        /// </summary>
        public event EventHandler<EventArgs> EditProfileButtonClick;
        protected virtual void OnEditProfileButtonClick() {
            var handler = EditProfileButtonClick;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Whether "Prompts" button is enabled.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SelectPromptButtonEnabled {
            get {
                return btnSelectPrompt.Enabled;
            }
            set {
                btnSelectPrompt.Enabled = value;
            }
        }

        public void FocusSelectPromptButton() {
            // A disabled button is skipped silently rather than given focus.
            if (!btnSelectPrompt.Enabled) {
                return;
            }

            btnSelectPrompt.Focus();
        }

        /// <summary>
        /// Returns the currently selected AI setting profile, if any. Returns None if nothing is selected.
        /// </summary>
        public AiSettingProfileReference GetSelectedProfileReference() {
            // Returns None both when nothing is selected and when the selected item is not a
            // ProfileListEntry.
            var item = cboAiSettings.SelectedItem as ProfileListEntry;
            if (item != null) {
                return item.ProfileReference;
            }
            else {
                return AiSettingProfileReference.None;
            }
        }

        /// <summary>
        /// Activates the given AI setting profile, if it is available in the dropdown list, otherwise the Default profile.
        /// Invalid references are ignored. Raises <see cref="ProfileSelectionChanged"/> when the selection changes.
        /// </summary>
        public void ActivateProfile(AiSettingProfileReference profileRef) {
            if (!profileRef.IsValid) {
                return;
            }

            // The previous flag value is kept so that calling this from inside another suppressed
            // section does not switch suppression off.
            bool originalIgnoreEvents = _ignoreEvents;
            int activeProfileIndex = -1;
            int defaultProfileIndex = -1;
            try {
                _ignoreEvents = true;

                // Look up index of item with that reference, and also find the default profile
                for (int i = 0; i < cboAiSettings.Items.Count; i++) {
                    var item = cboAiSettings.Items[i] as ProfileListEntry;
                    if (item != null) {
                        if (item.ProfileReference.Equals(profileRef)) {
                            activeProfileIndex = i;
                            break;
                        }
                        else if (item.ProfileReference.IsDefaultProfile) {
                            defaultProfileIndex = i;
                        }
                    }
                }
            }
            finally {
                _ignoreEvents = originalIgnoreEvents;
            }

            // If neither the target nor a default profile exists, the index stays -1 and the
            // selection is left unchanged.
            if (activeProfileIndex == -1) {
                activeProfileIndex = defaultProfileIndex;   // use Default if target item couldn't be found
            }

            // Nothing is raised when the wanted item is already selected. For example, with the
            // target at index 2 and SelectedIndex already 2, both the assignment and the event are
            // skipped.
            if (activeProfileIndex >= 0 && cboAiSettings.SelectedIndex != activeProfileIndex) {
                // Suppressed, so the event below is raised once.
                _ignoreEvents = true;
                cboAiSettings.SelectedIndex = activeProfileIndex;
                _ignoreEvents = originalIgnoreEvents;

                ProfileSelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sets the list of available AI setting profiles, in initial presorted order,
        /// and selects the given one to activate. If it can't be found, the first entry is used.
        /// </summary>
        public void InitializeProfileList(List<ValueTuple<AiSettingProfileReference, string>> profiles, AiSettingProfileReference selectedProfile) {
            // No ProfileSelectionChanged is raised here at all, even though the selection is
            // replaced, because the whole rebuild runs with events suppressed.
            bool originalIgnoreEvents = _ignoreEvents;
            try {
                _ignoreEvents = true;
                cboAiSettings.Items.Clear();
                int selectedIndex = -1;
                for (int i = 0; i < profiles.Count; i++) {
                    // An entry with a null or empty name throws mid-loop and leaves the items
                    // added so far. The finally block still restores _ignoreEvents.
                    var entry = new ProfileListEntry(profiles[i].Item1, profiles[i].Item2);
                    cboAiSettings.Items.Add(entry);

                    var (profileRef, _) = profiles[i];
                    // With duplicate references the last match wins, because selectedIndex keeps
                    // being overwritten. ActivateProfile, in contrast, takes the first match.
                    if (profileRef.Equals(selectedProfile)) {
                        selectedIndex = i;
                    }
                }

                // An empty profile list leaves the dropdown empty with no selection.
                if (selectedIndex >= 0) {
                    cboAiSettings.SelectedIndex = selectedIndex;
                }
                else if (cboAiSettings.Items.Count > 0) {
                    cboAiSettings.SelectedIndex = 0;    // select first from list (should be Default, since profile states aren't persisted)
                }

                // Runs after the items are added, so the dropdown width is measured against the
                // new display names.
                ListHelpers.CorrectDropDownWidth(cboAiSettings);
            }
            finally {
                _ignoreEvents = originalIgnoreEvents;
            }
        }

        /// <summary>
        /// Updates the list of available AI setting profiles while preserving the selection if possible.
        /// Raises <see cref="ProfileSelectionChanged"/> if old selection can't stay selected in the new profile list.
        /// </summary>
        public void UpdateProfileList(List<ValueTuple<AiSettingProfileReference, string>> profiles) {
            bool originalIgnoreEvents = _ignoreEvents;
            try {
                _ignoreEvents = true;

                // Read before Items.Clear, because clearing removes the selection that this
                // reference comes from.
                AiSettingProfileReference previousReference = GetSelectedProfileReference();

                cboAiSettings.Items.Clear();
                int selectedIndex = -1;
                int defaultIndex = -1;
                for (int i = 0; i < profiles.Count; i++) {
                    var profileRef = profiles[i].Item1;
                    var entry = new ProfileListEntry(profileRef, profiles[i].Item2);
                    cboAiSettings.Items.Add(entry);

                    // As in InitializeProfileList, the last duplicate match and the last default
                    // profile win.
                    if (profileRef.Equals(previousReference)) {
                        selectedIndex = i;
                    }

                    if (profileRef.IsDefaultProfile) {
                        defaultIndex = i;
                    }
                }

                // Fallback order: the previous profile, then the default profile, then the first
                // item. For example, if the old selection is gone and the default is at index 1,
                // index 1 is selected even if index 0 exists.
                if (selectedIndex >= 0) {
                    cboAiSettings.SelectedIndex = selectedIndex;
                }
                else if (defaultIndex >= 0) {
                    cboAiSettings.SelectedIndex = defaultIndex;
                }
                else if (cboAiSettings.Items.Count > 0) {
                    cboAiSettings.SelectedIndex = 0;    // select first from list (should be Default, since profile states aren't persisted)
                }

                ListHelpers.CorrectDropDownWidth(cboAiSettings);

                // Raised inside the try while events are still suppressed, so a handler that
                // changes the selection again does not cause a second, nested
                // ProfileSelectionChanged. It is also raised when the new list is empty and
                // nothing ends up selected.
                if (previousReference.IsValid && selectedIndex < 0) {
                    // Previous selection has vanished, so the new selection counts as changed
                    ProfileSelectionChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            finally {
                _ignoreEvents = originalIgnoreEvents;
            }
        }

        /// <summary>
        /// Whether the "Keep Context" checkbox is checked.
        /// </summary>
        [Category("Appearance")]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Whether Keep Context checkbox is checked")]
        [DefaultValue(false)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool KeepContext {
            get {
                return false;
            }
        }

        /// <summary>
        /// Tells where to show the popup menu on screen.
        /// </summary>
        public Point GetPromptsPopupScreenLocation() {
            // The button's Left and Bottom are in this control's client coordinates, so they are
            // converted through this control to get the screen point just below the button's
            // lower-left corner.
            return PointToScreen(new Point(btnSelectPrompt.Left, btnSelectPrompt.Bottom));
        }

        public Rectangle GetPromptsButtonScreenRectangle() {
            // Converted through the button itself, because ClientRectangle is relative to the
            // button.
            return btnSelectPrompt.RectangleToScreen(btnSelectPrompt.ClientRectangle);
        }

        public int GetPromptsPopupWidth() {
            // The popup is twice as wide as the prompts button, which OnLayout stretches to the
            // full panel width.
            return btnSelectPrompt.Width * 2;
        }

        private void OnLayout(object sender, LayoutEventArgs e) {
            // Image sizing runs before btnCopy.Size is read below, but btnCopy is never resized in
            // this method. Its current size is therefore the reference for all the small square
            // buttons and for the panel width.
            if (_fontChanged) {
                _fontChanged = false;
                UpdateButtonImages(); // might be needed in case text sizes vary more vertically than horizontally
            }

            var naturalButtonSize = btnCopy.Size;
            // The wide buttons span exactly three small buttons plus the margins between them.
            // With the designer values, that is 3 × 57 + 1 + (1 + 1) + 1 = 175.
            int buttonWidth = 3 * naturalButtonSize.Width + btnCopy.Margin.Right + btnCopyDialogHistory.Margin.Horizontal + btnFlushDialogHistory.Margin.Left;
            // The helper is given buttonWidth as both its lower and upper bound. Its result is
            // then overridden below, where both buttons are set to the natural button height.
            ControlLayoutHelpers.AutosizeSinglelineButton(btnSend, buttonWidth, buttonWidth, fitTextToWidth: true);
            ControlLayoutHelpers.AutosizeSinglelineButton(btnSelectPrompt, buttonWidth, buttonWidth, fitTextToWidth: true);

            btnCopyDialogHistory.Size = btnFlushDialogHistory.Size = btnUndoPrompt.Size = btnCompare.Size = naturalButtonSize;
            btnSelectPrompt.Size = btnSend.Size = new Size(buttonWidth, naturalButtonSize.Height);
            btnSelectPrompt.Location = new Point(btnSelectPrompt.Margin.Left, btnSelectPrompt.Margin.Top);
            // Each control is placed below the previous one, using the previous control's bottom
            // margin plus its own top margin as the gap. The order of these assignments therefore
            // matters.
            btnSend.Location = new Point(btnSelectPrompt.Left, btnSelectPrompt.Bottom + btnSelectPrompt.Margin.Bottom + btnSend.Margin.Top);

            lblAiSettings.Location = new Point(btnSelectPrompt.Left, btnSend.Bottom + btnSend.Margin.Bottom + lblAiSettings.Margin.Top);
            lblAiSettings.SetMaximumWidth(buttonWidth - picAiSettingsHelp.Width);
            // The help icon is right-aligned within the wide button's width and centred vertically
            // on the label. For example, a label 25 high and an icon 20 high give an offset of (25
            // − 20) / 2 = 2 with integer division.
            picAiSettingsHelp.Location = new Point(
                btnSelectPrompt.Left + buttonWidth - picAiSettingsHelp.Width,
                lblAiSettings.Top + (lblAiSettings.Height - picAiSettingsHelp.Height) / 2);

            // The dropdown row goes below whichever of the label and the help icon reaches lower.
            var lastTopControl = ControlLayoutHelpers.GetBottomMostControl(new Control[] { lblAiSettings, picAiSettingsHelp }, visibleOnly: true);
            // The edit button is its image width plus 8 pixels wide and as tall as the combo. The
            // combo then takes the rest of buttonWidth. For example, a 20-pixel image gives 28,
            // and 175 − 28 − 1 − 1 = 145 for the combo.
            btnAiSettingsEdit.Size = new Size(btnAiSettingsEdit.Image.Width + 8, cboAiSettings.Height);
            cboAiSettings.Location = new Point(btnSelectPrompt.Left, lastTopControl.Bottom + lastTopControl.Margin.Bottom + cboAiSettings.Margin.Top);
            cboAiSettings.Width = buttonWidth - btnAiSettingsEdit.Width - cboAiSettings.Margin.Right - btnAiSettingsEdit.Margin.Left;
            btnAiSettingsEdit.Location = new Point(btnSelectPrompt.Left + buttonWidth - btnAiSettingsEdit.Width, cboAiSettings.Top);

            btnCopy.Location = new Point(btnSelectPrompt.Left, cboAiSettings.Bottom + cboAiSettings.Margin.Bottom + btnCopy.Margin.Top);
            // The three small buttons in this row are placed left to right from btnCopy. With the
            // designer margins, their left edges land at 1, 60 and 119, and the row ends at 176.
            btnCopyDialogHistory.Location = new Point(btnCopy.Right + btnCopy.Margin.Right + btnCopyDialogHistory.Margin.Left, btnCopy.Top);
            btnFlushDialogHistory.Location = new Point(btnCopyDialogHistory.Right + btnCopyDialogHistory.Margin.Right + btnFlushDialogHistory.Margin.Left, btnCopy.Top);
            btnUndoPrompt.Location = new Point(btnCopy.Left, btnCopy.Bottom + btnCopy.Margin.Bottom + btnUndoPrompt.Margin.Top);
            btnCompare.Location = new Point(btnCopyDialogHistory.Left, btnUndoPrompt.Top);

            // Realigns the wide buttons with the actual right edge of the small-button row. With
            // the values above, 176 − 1 = 175, the same as buttonWidth.
            btnSelectPrompt.Width = btnSend.Width = btnFlushDialogHistory.Right - btnSelectPrompt.Left;
            // The control resizes itself to fit its content, plus the right margin of the prompts
            // button and the bottom margin of the last row.
            ClientSize = new Size(btnSelectPrompt.Right + btnSelectPrompt.Margin.Right, btnUndoPrompt.Bottom + btnUndoPrompt.Margin.Bottom);
        }

        /// <summary>
        /// These three forwarders re-raise with this control as sender and EventArgs.Empty, so the
        /// mouse position and buttons are not passed on.
        /// </summary>
        private void OnSelectPromptButtonMouseEnter(object sender, EventArgs e) {
            PromptsButtonMouseEnter?.Invoke(this, EventArgs.Empty);
        }

        private void OnSelectPromptButtonMouseLeave(object sender, EventArgs e) {
            PromptsButtonMouseLeave?.Invoke(this, EventArgs.Empty);
        }

        private void OnSelectPromptButtonMouseDown(object sender, MouseEventArgs e) {
            PromptsButtonMouseDown?.Invoke(this, EventArgs.Empty);
        }

        private void OnFontChanged(object sender, EventArgs e) {
            _fontChanged = true;
            // The bold Send font is built from the control's Font, so it has to be rebuilt here,
            // or the Send button would keep the old face and size.
            btnSend.Font = new Font(Font, FontStyle.Bold);

            ListHelpers.CorrectDropDownWidth(cboAiSettings);
        }

        private void BindPublicEvents() {
            btnSelectPrompt.Click += (sender, args) => OnSelectPromptButtonClick();
            btnSend.Click += (sender, args) => OnSendButtonClick();
            // btnCopy is wired to CopyTopWindowsButtonClick.
            btnCopy.Click += (sender, args) => OnCopyTopWindowsButtonClick();
            btnCopyDialogHistory.Click += (sender, args) => OnCopyDialogHistoryButtonClick();
            btnFlushDialogHistory.Click += (sender, args) => OnFlushDialogHistoryButtonClick();
            btnUndoPrompt.Click += (sender, args) => OnUndoPromptButtonClick();
            btnCompare.Click += (sender, args) => OnCompareButtonClick();
            btnAiSettingsEdit.Click += (sender, args) => OnEditProfileButtonClick();

            // This is the only path on which a user's dropdown change reaches
            // ProfileSelectionChanged. Programmatic changes made while _ignoreEvents is set stop
            // here.
            cboAiSettings.SelectedIndexChanged += (sender, args) => {
                if (_ignoreEvents) {
                    return;
                }
                ProfileSelectionChanged?.Invoke(this, EventArgs.Empty);
            };

            btnSelectPrompt.MouseEnter += OnSelectPromptButtonMouseEnter;
            btnSelectPrompt.MouseLeave += OnSelectPromptButtonMouseLeave;
            btnSelectPrompt.MouseDown += OnSelectPromptButtonMouseDown;
        }

        private void SetTexts() {
            // Texts and tooltips come from resources and override the designer's placeholder
            // texts.
            btnSelectPrompt.Text = Resources.MainDialog_Action_SelectPrompt;
            btnSend.Text = Resources.MainDialog_Action_SendNew;

            toolTip1.SetWrappedTooltip(btnSelectPrompt, Resources.MainDialog_Action_SelectPrompt_Tooltip);
            toolTip1.SetWrappedTooltip(btnSend, Resources.MainDialog_Action_SendNew_Tooltip);
            toolTip1.SetToolTip(btnCopy, Resources.MainDialog_Action_CopyTopWindows_Tooltip);
            toolTip1.SetToolTip(btnCopyDialogHistory, Resources.MainDialog_Action_CopyChat_Tooltip);
            toolTip1.SetToolTip(btnFlushDialogHistory, Resources.MainDialog_Action_FlushChatHistory_Tooltip);
            toolTip1.SetToolTip(btnUndoPrompt, Resources.MainDialog_Action_Undo_Tooltip);
            toolTip1.SetWrappedTooltip(btnCompare, Resources.MainDialog_Action_Compare_Tooltip);
            toolTip1.SetWrappedTooltip(picAiSettingsHelp, Resources.MainDialog_AiSettings_Help_Tooltip);
            toolTip1.SetToolTip(btnAiSettingsEdit, Resources.MainDialog_AiSettings_Edit_Tooltip);
        }

        private void UpdateButtonImages() {
            var newButtonImageSize = GetRequiredImageSize(btnCopy);
            // Images are swapped only when the required size changes. The event is raised after
            // _buttonImageSize is stored, so handlers reading ButtonImageSize see the new value.
            if (_buttonImageSize != newButtonImageSize) {
                // Use bigger images if possible
                btnSelectPrompt.Image = GetSelectPromptImage(newButtonImageSize);
                btnSend.Image = GetSendImage(newButtonImageSize);
                btnCopy.Image = GetCopyTopWindowsImage(newButtonImageSize);
                btnCopyDialogHistory.Image = GetCopyDialogHistoryImage(newButtonImageSize);
                btnFlushDialogHistory.Image = GetFlushDialogHistoryImage(newButtonImageSize);
                btnUndoPrompt.Image = GetUndoImage(newButtonImageSize);
                btnCompare.Image = GetCompareImage(newButtonImageSize);
                btnAiSettingsEdit.Image = GetEditImage(newButtonImageSize);

                _buttonImageSize = newButtonImageSize;

                OnButtonImageSizeUpdated();
            }
        }

        private ButtonImageSize GetRequiredImageSize(Button button) {
            // Every button's image size is derived from btnCopy, the reference button that
            // OnLayout never resizes.
            return ImageSizeSelectionHelpers.GetSquareButtonRequiredImageSize(button);
        }

        private Bitmap GetSelectPromptImage(ButtonImageSize size) {
            // Size16 through Size32 map to their own bitmaps. Size48, and any other value, falls
            // through to the 48 bitmap; the other image getters follow the same mapping.
            switch (size) {
                case ButtonImageSize.Size16: return Resources.select_16;
                case ButtonImageSize.Size20: return Resources.select_20;
                case ButtonImageSize.Size24: return Resources.select_24;
                case ButtonImageSize.Size32: return Resources.select_32;
                case ButtonImageSize.Size48: default: return Resources.select_48;
            }
        }

        private Bitmap GetSendImage(ButtonImageSize size) {
            switch (size) {
                case ButtonImageSize.Size16: return Resources.send_16;
                case ButtonImageSize.Size20: return Resources.send_20;
                case ButtonImageSize.Size24: return Resources.send_24;
                case ButtonImageSize.Size32: return Resources.send_32;
                case ButtonImageSize.Size48: default: return Resources.send_48;
            }
        }

        private Bitmap GetUndoImage(ButtonImageSize size) {
            switch (size) {
                case ButtonImageSize.Size16: return Resources.undo_16;
                case ButtonImageSize.Size20: return Resources.undo_20;
                case ButtonImageSize.Size24: return Resources.undo_24;
                case ButtonImageSize.Size32: return Resources.undo_32;
                case ButtonImageSize.Size48: default: return Resources.undo_48;
            }
        }

        private Bitmap GetFlushDialogHistoryImage(ButtonImageSize size) {
            switch (size) {
                case ButtonImageSize.Size16: return Resources.flush_dialog_history_16;
                case ButtonImageSize.Size20: return Resources.flush_dialog_history_20;
                case ButtonImageSize.Size24: return Resources.flush_dialog_history_24;
                case ButtonImageSize.Size32: return Resources.flush_dialog_history_32;
                case ButtonImageSize.Size48: default: return Resources.flush_dialog_history_48;
            }
        }

        private Bitmap GetCopyDialogHistoryImage(ButtonImageSize size) {
            switch (size) {
                case ButtonImageSize.Size16: return Resources.copy_dialog_history_16;
                case ButtonImageSize.Size20: return Resources.copy_dialog_history_20;
                case ButtonImageSize.Size24: return Resources.copy_dialog_history_24;
                case ButtonImageSize.Size32: return Resources.copy_dialog_history_32;
                case ButtonImageSize.Size48: default: return Resources.copy_dialog_history_48;
            }
        }

        private Bitmap GetCopyTopWindowsImage(ButtonImageSize size) {
            switch (size) {
                case ButtonImageSize.Size16: return Resources.copypaste_16;
                case ButtonImageSize.Size20: return Resources.copypaste_20;
                case ButtonImageSize.Size24: return Resources.copypaste_24;
                case ButtonImageSize.Size32: return Resources.copypaste_32;
                case ButtonImageSize.Size48: default: return Resources.copypaste_48;
            }
        }

        private Bitmap GetCompareImage(ButtonImageSize size) {
            switch (size) {
                case ButtonImageSize.Size16: return Resources.compare_16;
                case ButtonImageSize.Size20: return Resources.compare_20;
                case ButtonImageSize.Size24: return Resources.compare_24;
                case ButtonImageSize.Size32: return Resources.compare_32;
                case ButtonImageSize.Size48: default: return Resources.compare_48;
            }
        }

        private Bitmap GetEditImage(ButtonImageSize size) {
            switch (size) {
                case ButtonImageSize.Size16: return Resources.edit_16;
                case ButtonImageSize.Size20: return Resources.edit_20;
                case ButtonImageSize.Size24: return Resources.edit_24;
                case ButtonImageSize.Size32: return Resources.edit_32;
                case ButtonImageSize.Size48: default: return Resources.edit_48;
            }
        }
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Disposing the container also disposes toolTip1, which was created with it in
            // InitializeComponent.
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            btnSend = new Button();
            btnSelectPrompt = new Button();
            btnUndoPrompt = new Button();
            btnCopy = new Button();
            toolTip1 = new WordWrappedTooltip(components);
            btnCompare = new Button();
            btnCopyDialogHistory = new Button();
            btnFlushDialogHistory = new Button();
            lblAiSettings = new Label();
            cboAiSettings = new ComboBox();
            picAiSettingsHelp = new PictureBox();
            btnAiSettingsEdit = new Button();
            (picAiSettingsHelp as System.ComponentModel.ISupportInitialize).BeginInit();
            SuspendLayout();
            // 
            // btnSend
            // 
            btnSend.AutoEllipsis = true;
            btnSend.Image = Resources.send_24;
            btnSend.ImageAlign = ContentAlignment.MiddleLeft;
            btnSend.Location = new Point(1, 43);
            btnSend.Margin = new Padding(1, 8, 1, 8);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(173, 34);
            btnSend.TabIndex = 1;
            btnSend.Text = "S&end";
            btnSend.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnSend.UseVisualStyleBackColor = true;
            // 
            // btnSelectPrompt
            // 
            btnSelectPrompt.AutoEllipsis = true;
            btnSelectPrompt.Image = Resources.select_24;
            btnSelectPrompt.ImageAlign = ContentAlignment.MiddleLeft;
            btnSelectPrompt.Location = new Point(1, 1);
            btnSelectPrompt.Margin = new Padding(1, 1, 1, 4);
            btnSelectPrompt.Name = "btnSelectPrompt";
            btnSelectPrompt.Size = new Size(173, 34);
            btnSelectPrompt.TabIndex = 0;
            btnSelectPrompt.Text = "&Prompts";
            btnSelectPrompt.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnSelectPrompt.UseVisualStyleBackColor = true;
            // 
            // btnUndoPrompt
            // 
            btnUndoPrompt.Image = Resources.undo_24;
            btnUndoPrompt.Location = new Point(0, 193);
            btnUndoPrompt.Margin = new Padding(1);
            btnUndoPrompt.Name = "btnUndoPrompt";
            btnUndoPrompt.Size = new Size(57, 36);
            btnUndoPrompt.TabIndex = 8;
            btnUndoPrompt.UseVisualStyleBackColor = true;
            // 
            // btnCopy
            // 
            btnCopy.Image = Resources.copypaste_24;
            btnCopy.Location = new Point(0, 155);
            btnCopy.Margin = new Padding(1, 4, 1, 1);
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(57, 36);
            btnCopy.TabIndex = 5;
            btnCopy.UseVisualStyleBackColor = true;
            // 
            // toolTip1
            // 
            toolTip1.AutoPopDelay = 15000;
            toolTip1.InitialDelay = 500;
            toolTip1.MaximumLineLength = 50;
            toolTip1.ReshowDelay = 100;
            // 
            // btnCompare
            // 
            btnCompare.Image = Resources.compare_24;
            btnCompare.Location = new Point(59, 193);
            btnCompare.Margin = new Padding(1);
            btnCompare.Name = "btnCompare";
            btnCompare.Size = new Size(57, 36);
            btnCompare.TabIndex = 9;
            btnCompare.UseVisualStyleBackColor = true;
            // 
            // btnCopyDialogHistory
            // 
            btnCopyDialogHistory.Image = Resources.copy_dialog_history_20;
            btnCopyDialogHistory.Location = new Point(59, 155);
            btnCopyDialogHistory.Margin = new Padding(1, 4, 1, 1);
            btnCopyDialogHistory.Name = "btnCopyDialogHistory";
            btnCopyDialogHistory.Size = new Size(57, 36);
            btnCopyDialogHistory.TabIndex = 6;
            btnCopyDialogHistory.UseVisualStyleBackColor = true;
            // 
            // btnFlushDialogHistory
            // 
            btnFlushDialogHistory.Image = Resources.flush_dialog_history_20;
            btnFlushDialogHistory.Location = new Point(118, 155);
            btnFlushDialogHistory.Margin = new Padding(1, 4, 1, 1);
            btnFlushDialogHistory.Name = "btnFlushDialogHistory";
            btnFlushDialogHistory.Size = new Size(57, 36);
            btnFlushDialogHistory.TabIndex = 7;
            btnFlushDialogHistory.UseVisualStyleBackColor = true;
            // 
            // lblAiSettings
            // 
            lblAiSettings.AutoSize = true;
            lblAiSettings.Location = new Point(5, 81);
            lblAiSettings.Margin = new Padding(3, 4, 3, 0);
            lblAiSettings.Name = "lblAiSettings";
            lblAiSettings.Size = new Size(102, 25);
            lblAiSettings.TabIndex = 2;
            lblAiSettings.Text = "AI Settings:";
            // 
            // cboAiSettings
            // 
            cboAiSettings.DropDownStyle = ComboBoxStyle.DropDownList;
            cboAiSettings.FormattingEnabled = true;
            cboAiSettings.Location = new Point(3, 109);
            cboAiSettings.Margin = new Padding(0, 3, 1, 8);
            cboAiSettings.Name = "cboAiSettings";
            cboAiSettings.Size = new Size(140, 33);
            cboAiSettings.TabIndex = 3;
            // 
            // picAiSettingsHelp
            // 
            picAiSettingsHelp.Image = Resources.question_20;
            picAiSettingsHelp.Location = new Point(154, 86);
            picAiSettingsHelp.Margin = new Padding(3, 4, 3, 3);
            picAiSettingsHelp.Name = "picAiSettingsHelp";
            picAiSettingsHelp.Size = new Size(20, 20);
            picAiSettingsHelp.SizeMode = PictureBoxSizeMode.AutoSize;
            picAiSettingsHelp.TabIndex = 9;
            picAiSettingsHelp.TabStop = false;
            // 
            // btnAiSettingsEdit
            // 
            btnAiSettingsEdit.Image = Resources.edit_20;
            btnAiSettingsEdit.Location = new Point(143, 109);
            btnAiSettingsEdit.Margin = new Padding(1, 3, 0, 8);
            btnAiSettingsEdit.Name = "btnAiSettingsEdit";
            btnAiSettingsEdit.Size = new Size(32, 33);
            btnAiSettingsEdit.TabIndex = 4;
            btnAiSettingsEdit.UseVisualStyleBackColor = true;
            // 
            // Dashboard
            // 
            AutoScaleDimensions = new SizeF(10F, 25F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnAiSettingsEdit);
            Controls.Add(picAiSettingsHelp);
            Controls.Add(cboAiSettings);
            Controls.Add(lblAiSettings);
            Controls.Add(btnFlushDialogHistory);
            Controls.Add(btnCopyDialogHistory);
            Controls.Add(btnCompare);
            Controls.Add(btnSend);
            Controls.Add(btnSelectPrompt);
            Controls.Add(btnUndoPrompt);
            Controls.Add(btnCopy);
            Name = "Dashboard";
            Size = new Size(183, 246);
            (picAiSettingsHelp as System.ComponentModel.ISupportInitialize).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// This container owns the components created with it, so Dispose releases them in one
        /// call.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button btnSend;
        private Button btnSelectPrompt;
        private Button btnUndoPrompt;
        private Label lblAiSettings;
        private Button btnAiSettingsEdit;
        /// <summary>
        /// Each item is a ProfileListEntry. Code that reads the items casts with as and treats
        /// anything else as no profile.
        /// </summary>
        private ComboBox cboAiSettings;
        private WordWrappedTooltip toolTip1;
        private Button btnCopy;
        private Button btnCompare;
        private Button btnCopyDialogHistory;
        private Button btnFlushDialogHistory;
        /// <summary>
        /// Used as a layout anchor: the dropdown's edit button and the help icon are aligned to the
        /// same right edge.
        /// </summary>
        private PictureBox picAiSettingsHelp;
    }
}
