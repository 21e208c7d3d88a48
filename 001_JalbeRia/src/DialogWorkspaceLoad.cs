/*
 * Shows a dialog that lists tab names as checkable items and lets the user pick which to load and
 * whether they are added to or replace the open tabs. The caller fills the list with AddTabName,
 * shows the dialog, and after an OK result reads CheckedTabNameList and LoadMode. The check-all,
 * uncheck-all and item-check handlers and OnLoad keep OK disabled while no item is checked. The
 * chosen mode can be saved per user in the registry on OK and is restored when the dialog is
 * constructed. LayoutControls places every control by hand on each layout pass and swaps button
 * images after font changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JalbeRia
{
    public partial class DialogWorkspaceLoad : Form
    {
        /// <summary>
        /// Set at the end of OnLoad; until then AddTabName skips the OK recompute, because OnLoad
        /// does it once for all items added before showing.
        /// </summary>
        private bool _isLoaded;
        /// <summary>
        /// Set by the constructor and OnFontChanged, cleared by LayoutControls, which then
        /// reselects the button images for the current font.
        /// </summary>
        private bool _fontChanged;
        /// <summary>
        /// Starts at Size24 to match the 24-pixel images the designer assigns, so
        /// UpdateButtonImages swaps images only when the font calls for another size.
        /// </summary>
        private JaldeNia.UI.ButtonImageSize _buttonImageSize = JaldeNia.UI.ButtonImageSize.Size24;

        /// <summary>
        /// Registry values for the remembered load mode; any stored value other than the replace
        /// value restores the add option.
        /// </summary>
        private const string LoadMode_Add = "add";
        private const string LoadMode_Replace = "replace";

        // The configurable font size for the dialog and its tab list
        private float? _fontSize;

        public DialogWorkspaceLoad()
        {
            InitializeComponent();
            chkRememberOptions.Margin = new Padding(25, chkRememberOptions.Margin.Top, chkRememberOptions.Margin.Right, chkRememberOptions.Margin.Bottom);
            // Runs after InitializeComponent, which checks the add option by default, so a stored
            // replace value overrides that default.
            RestoreRememberedLoadMode();
            lstTabList.CheckOnClick = true;
            lstTabList.ItemAutoHeight = true;
            // The mode is saved before DialogResult is set, because setting DialogResult on a
            // modal form closes it.
            btnOK.Click += (object sender, EventArgs args) => { SaveLoadMode(); DialogResult = DialogResult.OK; };
            btnCancel.Click += (object sender, EventArgs args) => DialogResult = DialogResult.Cancel;
            btnCheckAll.Click += (object sender, EventArgs args) =>
            {
                for (int i = 0; i < lstTabList.Items.Count; i++)
                {
                    lstTabList.SetItemChecked(i, true);
                }
                btnOK.Enabled = true;
            };
            btnUncheckAll.Click += (object sender, EventArgs args) =>
            {
                for (int i = 0; i < lstTabList.Items.Count; i++)
                {
                    lstTabList.SetItemChecked(i, false);
                }
                btnOK.Enabled = false;
            };
            // Each check change re-evaluates OK by scanning every item rather than tracking a
            // count.
            lstTabList.ItemCheck += (object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs args) =>
            {
                btnOK.Enabled = !AreAllItemsUnchecked();
            };
            UpdateButtonImages();
            _fontChanged = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs after the caller has added its items but before the form appears, so the
            // initial OK state is set here; three items all added unchecked leave OK disabled.
            base.OnLoad(e);
            // Restore the previous display font size from the registry
            DisplayFontSize = AppHelpers.GetRegistryFontSize();
            // Re-centres only when the dialog was shown with an owner.
            if (Owner != null)
                CenterToParent();
            btnOK.Enabled = !AreAllItemsUnchecked();
            _isLoaded = true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            lstTabList.Focus();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            LayoutControls();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Forces a layout pass so LayoutControls repositions everything for the new client
            // size.
            PerformLayout();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            _fontChanged = true;
        }

        public List<string> CheckedTabNameList
        {
            get
            {
                // A new list is built on each read from the checked items' string forms; with
                // nothing checked it is empty.
                List<string> itemList = new();
                foreach (var item in lstTabList.CheckedItems)
                {
                    itemList.Add(item.ToString());
                }
                return itemList;
            }
        }

        public WorkspaceLoadMode LoadMode
        {
            get
            {
                // Add is tested first, so it wins if both were checked; None comes back only when
                // neither option is checked.
                if(optAddTabs.Checked == true)
                {
                    return WorkspaceLoadMode.AddToExistingTabs;
                }
                if(optReplaceTabs.Checked == true)
                {
                    return WorkspaceLoadMode.ReplaceExistingTabs;
                }
                return WorkspaceLoadMode.None;
            }
        }

        public void AddTabName(string tabName, bool isChecked)
        {
            // No duplicate check is made, so a name added twice appears twice and can be returned
            // twice by CheckedTabNameList.
            lstTabList.Items.Add(tabName, isChecked ? CheckState.Checked : CheckState.Unchecked);
            if(_isLoaded)
                btnOK.Enabled = !AreAllItemsUnchecked();        // When adding a tab after the form is already displayed, recompute the OK enabled state
        }

        public string PromptText
        {
            get { return lblPrompt.Text; }
            set { lblPrompt.Text = value; }
        }

        public float? DisplayFontSize
        {
            get { return _fontSize; }
            set
            {
                _fontSize = value;
                // A null size is stored but leaves the current font in place.
                if (!_fontSize.HasValue)
                    return;
                // Keeps the current family and style, so a 9pt regular form set to 12 becomes 12pt
                // regular; UseFont makes the list use this font instead of its own appearance
                // font.
                Font newFont = new Font(this.Font.FontFamily, _fontSize.Value, this.Font.Style);
                this.Font = newFont;
                lstTabList.Appearance.Font = newFont;
                lstTabList.Appearance.Options.UseFont = true;
            }
        }

        private void LayoutControls()
        {
            // Controls are placed bottom-up with an 8-pixel outer margin: OK and Cancel at the
            // bottom right, the options group above them, then prompt, list and check buttons
            // filling the rest; each step reads positions set by the one before.
            if (_fontChanged)           // Check for _fontChanged here in addition to in OnFontChanged, because DevExpress doesn't seem to call OnFontChanged reliably
            {
                _fontChanged = false;
                UpdateButtonImages();
            }

            // A 743-pixel-wide client gives 727, so the OK/Cancel pair is given 242 and the check
            // pair 363 as the width argument.
            int availableHorizontalSpace = this.ClientSize.Width - 8 - 8;
            JaldeNia.UI.ControlLayoutHelpers.AutosizeSinglelineButtonsSameWidth(new Button[] { btnOK, btnCancel }, availableHorizontalSpace / 3, 100, true);

            // Position buttons at the right and bottom client edges
            btnCancel.Location = new Point(this.ClientSize.Width - btnCancel.Width - 8, this.ClientSize.Height - btnCancel.Height - 8);
            // OK sits on Cancel's row, to its left, separated by the two buttons' facing margins.
            btnOK.Location = new Point(btnCancel.Left - btnCancel.Margin.Left - btnOK.Margin.Right - btnOK.Width, btnCancel.Top);

            JaldeNia.UI.ControlLayoutHelpers.AutosizeSinglelineButtonsSameWidth(new Button[] { btnCheckAll, btnUncheckAll }, availableHorizontalSpace / 2, 100, true);

            // Set a large initial width on the auto-sizing groupbox, which should force the radiobuttons etc. into their preferred width
            grpOptions.Width = availableHorizontalSpace;
            // Now layout the controls inside the group
            int availableWidthForInnerControls = grpOptions.ClientSize.Width - grpOptions.Padding.Horizontal;
            // Inner controls stack top-down, each below the previous one's bottom plus both
            // margins, so add, replace and the checkbox must stay in this order.
            optAddTabs.Location = new Point(grpOptions.Padding.Left + optAddTabs.Margin.Left, JaldeNia.UI.ControlLayoutHelpers.GroupBoxTopPadding(grpOptions) + optAddTabs.Margin.Top);
            JaldeNia.UI.ControlLayoutHelpers.AutosizeMultilineRadiobutton(optAddTabs, availableWidthForInnerControls - optAddTabs.Margin.Left);
            optReplaceTabs.Location = new Point(grpOptions.Padding.Left + optReplaceTabs.Margin.Left, optAddTabs.Bottom + optAddTabs.Margin.Bottom + optReplaceTabs.Margin.Top);
            JaldeNia.UI.ControlLayoutHelpers.AutosizeMultilineRadiobutton(optReplaceTabs, availableWidthForInnerControls - optReplaceTabs.Margin.Left);
            // Checkbox is slightly on left-padding to appear intended indented
            chkRememberOptions.Location = new Point(grpOptions.Padding.Left + chkRememberOptions.Margin.Left, optReplaceTabs.Bottom + optReplaceTabs.Margin.Bottom + chkRememberOptions.Margin.Top);
            JaldeNia.UI.ControlLayoutHelpers.AutosizeMultilineCheckbox(chkRememberOptions, availableWidthForInnerControls - chkRememberOptions.Margin.Left);
            // Resize and position group
            JaldeNia.UI.ControlLayoutHelpers.ResizeContainerVerticallyToFitControl(grpOptions, chkRememberOptions, grpOptions.Padding.Bottom);
            // Placed only after its height is fitted around the checkbox, 12 pixels above the
            // button row.
            grpOptions.Location = new Point(8, btnOK.Top - 12 - grpOptions.Height);

            lblPrompt.Location = new Point(8, 8);
            JaldeNia.UI.ControlLayoutHelpers.SetMaximumWidth(lblPrompt, availableHorizontalSpace);
            lstTabList.Location = new Point(8, lblPrompt.Bottom + 8);
            // Width leaves room for the check buttons on the right; height runs down to the
            // group's top less margins, so the list absorbs any extra vertical space.
            lstTabList.Size = new Size(availableHorizontalSpace - btnCheckAll.Width - btnCheckAll.Margin.Left - lstTabList.Margin.Right, grpOptions.Top - lstTabList.Margin.Bottom - grpOptions.Margin.Top - lstTabList.Top);
            btnCheckAll.Location = new Point(lstTabList.Right + lstTabList.Margin.Right + btnCheckAll.Margin.Left, lstTabList.Top);
            // Uncheck-all is aligned under check-all, which takes its top from the list.
            btnUncheckAll.Location = new Point(btnCheckAll.Left, btnCheckAll.Bottom + btnCheckAll.Margin.Bottom + btnUncheckAll.Margin.Top);
        }

        private bool AreAllItemsUnchecked()
        {
            // An empty list yields true, so OK stays disabled until at least one item exists and
            // is checked.
            for(int i = 0; i < lstTabList.Items.Count; i++)
            {
                if(lstTabList.GetItemChecked(i))
                {
                    return false;
                }
            }
            return true;
        }

        private void UpdateButtonImages()
        {
            // The needed size comes from the font and button padding; images are reloaded only
            // when it differs from the last chosen size.
            JaldeNia.UI.ButtonImageSize size = JaldeNia.UI.ImageSizeSelectionHelpers.GetSquareButtonRequiredImageSize(this.Font, btnCheckAll.Padding.Size);

            if (_buttonImageSize != size)
            {
                this.btnCheckAll.Image = GetCheckAllImage(size);
                this.btnUncheckAll.Image = GetUncheckAllImage(size);
                _buttonImageSize = size;
            }
        }

        private Bitmap GetCheckAllImage(JaldeNia.UI.ButtonImageSize size)
        {
            switch (size)
            {
                case JaldeNia.UI.ButtonImageSize.Size16: return Properties.Resources.check_all_16;
                case JaldeNia.UI.ButtonImageSize.Size20: return Properties.Resources.check_all_20;
                case JaldeNia.UI.ButtonImageSize.Size24: return Properties.Resources.check_all_24;
                case JaldeNia.UI.ButtonImageSize.Size32: return Properties.Resources.check_all_32;
                // Any size other than the four listed gets the 48-pixel image.
                default: return Properties.Resources.check_all_48;
            }
        }

        private Bitmap GetUncheckAllImage(JaldeNia.UI.ButtonImageSize size)
        {
            switch (size)
            {
                case JaldeNia.UI.ButtonImageSize.Size16: return Properties.Resources.uncheck_all_16;
                case JaldeNia.UI.ButtonImageSize.Size20: return Properties.Resources.uncheck_all_20;
                case JaldeNia.UI.ButtonImageSize.Size24: return Properties.Resources.uncheck_all_24;
                case JaldeNia.UI.ButtonImageSize.Size32: return Properties.Resources.uncheck_all_32;
                default: return Properties.Resources.uncheck_all_48;
            }
        }       

        private void RestoreRememberedLoadMode()
        {
            // A missing value comes back as the empty default, which selects add.
            string mode = JaldeNia.Registry.RegistryHelpers.GetStringValue(Microsoft.Win32.RegistryHive.CurrentUser, "Software\\CotranslatorAI\\General", "WorkspaceLoadModeDefault", "");
            if(mode == LoadMode_Replace)
            {
                optReplaceTabs.Checked = true;
            }
            else
            {
                optAddTabs.Checked = true;
            }
        }

        private void SaveLoadMode()
        {
            // Nothing is written unless remember is checked, so an earlier stored mode stays in
            // effect.
            if(chkRememberOptions.Checked == false)
            {
                return;
            }
            // Anything but replace, including None, is stored as add.
            string mode = (LoadMode == WorkspaceLoadMode.ReplaceExistingTabs) ? LoadMode_Replace : LoadMode_Add;
            JaldeNia.Registry.RegistryHelpers.SaveStringValue(Microsoft.Win32.RegistryHive.CurrentUser, "Software\\CotranslatorAI\\General", "WorkspaceLoadModeDefault", mode);
        }
    }
}
