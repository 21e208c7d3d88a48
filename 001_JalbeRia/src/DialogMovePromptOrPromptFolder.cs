/*
 * Shows a modal dialog where the user picks a destination folder from a tree built from the
 * folders under a base folder. The constructor checks its arguments, stores them, applies a font
 * size from the registry and then builds the grid. Building the grid chooses an icon size from the
 * row height, scans the base folder to a set depth, turns the flat path list into a PromptFolder
 * tree filtered by included and excluded subfolders, adds the rows depth-first and selects the row
 * for the current location. Continue closes with OK only when the selection passes ValidateEntry,
 * and the caller then reads SelectedLocation. OnLayout places the label, tree and buttons by hand
 * on every layout pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;
using JaldeNia.ExceptionExtension;
using JaldeNia.UI;

using Directory = System.IO.Directory;
using MessageBox = System.Windows.Forms.MessageBox;
using Resources = JalbeRia.Properties.Resources;
using StringComparison = System.StringComparison;

namespace JalbeRia
{
    public class DialogMovePromptOrPromptFolder : Form
    {
        #region Private data members

        /// <summary>
        /// Holds both separator styles so that trimming and parent lookups work on either form;
        /// after trimming, "C:\P\a\" and "C:\P\a" give the same dictionary key in GetFolderTree.
        /// </summary>
        private char[] DirectorySeparatorChars = "\\/".ToCharArray();
        
        /// <summary>
        /// Backing field for DisplayFontSize; null means the form keeps the font it already has.
        /// </summary>
        private float? _fontSize;

        private IContainer components;
        private Label lblLocation;
        private FlowLayoutPanel pnlBottomButtons;
        private Button btnContinue;
        private Button btnCancel;
        private PromptTreeView ctlTree;
        private ImageList imgList48;
        private ImageList imgList16;
        private ImageList imgList20;
        private ImageList imgList24;
        private ImageList imgList32;

        #endregion Private data members


        #region Construction and disposal

        /// <summary>
        /// The properties must be assigned before InitFolderGrid, which reads BaseLocation,
        /// MaxFolderDepth, both subfolder filters and CurrentLocation. The two filter arrays may be
        /// null, and null means that kind of filtering is off.
        /// </summary>
        public DialogMovePromptOrPromptFolder(string baseFolder, int maxFolderDepth, string[] includedSubfolders, string[] excludedSubfolders, string currentLocation)
        {
            if (string.IsNullOrEmpty(baseFolder))
            {
                // An empty string is rejected with the same exception as null.
                throw new ArgumentNullException("baseFolder");
            }
            if (string.IsNullOrEmpty(currentLocation))
            {
                throw new ArgumentNullException("currentLocation");
            }
            // Zero is accepted; only negative depths are refused.
            if (maxFolderDepth < 0)
            {
                throw new ArgumentOutOfRangeException("maxFolderDepth");
            }

            InitializeComponent();

            BaseLocation = baseFolder;
            CurrentLocation = currentLocation;
            MaxFolderDepth = maxFolderDepth;
            IncludedSubfolders = includedSubfolders;
            ExcludedSubfolders = excludedSubfolders;

            DisplayFontSize = AppHelpers.GetRegistryFontSize();

            SetUiStrings();

            InitFolderGrid();

            Layout += OnLayout;
            Shown += OnShown;
            btnContinue.Click += OnContinueButtonClick;
            // Cancel closes the dialog without running any validation.
            btnCancel.Click += (obj, args) => DialogResult = DialogResult.Cancel;
        }

        #endregion Construction and disposal


        #region Public properties

        /// <summary>
        /// Takes the PromptFolder stored in the first cell of the first selected row. It returns an
        /// empty string when no row is selected or the cell holds no PromptFolder, and
        /// ValidateEntry reads that as "nothing selected".
        /// </summary>
        public string SelectedLocation
        {
            get
            {
                if (ctlTree.SelectedRows.Count > 0)
                {
                    var selectedFolder = ctlTree.SelectedRows[0].Cells[0].AuxValue as PromptFolder;
                    if (selectedFolder != null)
                    {
                        return selectedFolder.Path;
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Set once in the constructor and read-only afterwards; the same holds for the other
        /// get-only properties below.
        /// </summary>
        public string BaseLocation
        {
            get;
        }

        public string CurrentLocation
        {
            get;
        }

        public string[] IncludedSubfolders
        {
            get;
        }

        public string[] ExcludedSubfolders
        {
            get;
        }

        public int MaxFolderDepth
        {
            get;
        }

        /// <summary>
        /// Setting a non-null size replaces Font with one of the same family and style at that size
        /// in points; for example, 12 gives a 12-point font. Setting null only clears the field and
        /// leaves the current Font in place.
        /// </summary>
        public float? DisplayFontSize
        {
            get
            {
                return _fontSize;
            }
            set
            {
                _fontSize = value;
                if (_fontSize != null)
                {
                    var font = new Font(Font.FontFamily, _fontSize.Value, Font.Style);
                    Font = font;
                }
            }
        }

        #endregion Public properties


        #region Private methods

        /// <summary>
        /// Runs three checks in order and stops at the first failure, which shows a warning and
        /// returns false. The first two failures move focus back to the tree; the missing-folder
        /// case does not.
        /// </summary>
        private bool ValidateEntry()
        {
            string folderPath = SelectedLocation;
            if (string.IsNullOrEmpty(folderPath))
            {
                MessageBox.Show(Resources.PromptSelector_Message_Move_DestinationNotSelected, Resources.AppTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                ctlTree.Focus();
                return false;
            }

            // Choosing the folder the item already lives in is refused.
            if (JaldeNia.IO.FileFolderHelpers.IsEqualFolder(CurrentLocation, folderPath))
            {
                MessageBox.Show(Resources.PromptSelector_Message_Move_DestinationEqualsToSource, Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ctlTree.Focus();
                return false;
            }

            // Make sure dest folder path exists.
            if (!Directory.Exists(folderPath))
            {
                // The folder is checked on disk when Continue is clicked, so a folder removed
                // after the scan is caught here.
                MessageBox.Show(Resources.PromptSelector_Message_Move_DestinationNotExists, Resources.AppTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces the designer's fixed texts with resource strings.
        /// </summary>
        private void SetUiStrings()
        {
            Text = Resources.PromptSelector_MovePromptOrFolder_Prompt_Title;

            lblLocation.Text = Resources.PromptSelector_MovePromptOrFolder_Location_Label;

            btnContinue.Text = Resources.Button_Continue;
            btnCancel.Text = Resources.Button_Cancel;
        }

        /// <summary>
        /// The image list has to be chosen and filled before ctlTree.Init, which receives it. The
        /// root PromptFolder is never shown itself; its children become the top-level rows.
        /// </summary>
        private void InitFolderGrid()
        {
            ButtonImageSize imageSizeKey = GetTreeviewRequiredImageSize();
            ImageList imgList = GetTreeviewRequiredImageList(imageSizeKey);
            InitializeImageList(imgList);

            ctlTree.ProcessEnter = false;
            ctlTree.ShowFavorites = false;
            ctlTree.Init(imgList);
            // Makes a selected row look the same with or without focus, so the preselected row
            // stays highlighted before the tree has focus.
            ctlTree.SelCellsBackColorNoFocus = ctlTree.SelCellsBackColor;

            List<string> folderStructure =
                JaldeNia.IO.FileFolderHelpers.GetDirectoryStructure(BaseLocation, MaxFolderDepth, CancellationToken.None);
            PromptFolder rootFolder = GetFolderTree(folderStructure);

            string promptFolderPathWithFinalSlash = AppHelpers.GetPromptsFolderPathForRelPathCalculation();

            // The try/finally makes sure EndUpdate runs even if adding a row throws, so the tree
            // is not left in update mode.
            try
            {
                ctlTree.BeginUpdate();

                if (ctlTree.Rows.Count > 0)
                {
                    ctlTree.ClearRows();
                }

                foreach (PromptFolder folder in rootFolder.FolderList)
                {
                    AddFolderItemToGrid(null, folder, promptFolderPathWithFinalSlash);
                }

                // Only the first row whose folder matches CurrentLocation is selected and scrolled
                // into view; break stops the search there.
                if (!string.IsNullOrEmpty(CurrentLocation))
                {
                    foreach (iGRow row in ctlTree.Rows)
                    {
                        var folder = row.Cells[0].AuxValue as PromptFolder;
                        if (folder != null)
                        {
                            if (JaldeNia.IO.FileFolderHelpers.IsEqualFolder(folder.Path, CurrentLocation))
                            {
                                row.Selected = true;
                                row.EnsureVisible();
                                break;
                            }
                        }
                    }
                }

                ctlTree.HideTreeButtons();
            }
            finally
            {
                ctlTree.EndUpdate();
            }
        }

        /// <summary>
        /// Loads data for the folder into folder rows, called recursively.
        /// </summary>
        /// <param name="parentRowKey">
        /// Row key of the parent row, or null to add the folder as a root row.
        /// </param>
        /// <param name="folder">
        /// Folder object containing data for this folder row.
        /// </param>
        /// <param name="promptFolderPathWithFinalSlash">
        /// PromptsPath setting including ending slash.
        /// </param>
        private void AddFolderItemToGrid(string parentRowKey, PromptFolder folder, string promptFolderPathWithFinalSlash)
        {
            // The parent row is added before its children, so the key passed down already exists
            // when each child looks up its parent.
            string rowKey = AddFolderToGrid(parentRowKey, folder, promptFolderPathWithFinalSlash).Key;

            foreach (PromptFolder childFolder in folder.FolderList)
            {
                AddFolderItemToGrid(rowKey, childFolder, promptFolderPathWithFinalSlash);
            }
        }

        /// <summary>
        /// Creates a row object for the folder object and adds it to the grid of folders.
        /// </summary>
        /// <param name="parentRowKey">
        /// If empty, the created folder row is added as root folder row. Otherwise, new row is added as child of specified row.
        /// </param>
        /// <param name="folder">
        /// Folder object data to store in folder row structure.
        /// </param>
        /// <param name="promptFolderPathWithFinalSlash">
        /// PromptsPath setting including ending slash.
        /// </param>
        /// <returns>Created grid tree row.</returns>
        private iGRow AddFolderToGrid(string parentRowKey, PromptFolder folder, string promptFolderPathWithFinalSlash)
        {
            // Both checks throw before any row is created, so a bad folder adds nothing to the
            // grid.
            if (folder == null)
            {
                throw new ArgumentNullException("folder");
            }

            if (string.IsNullOrEmpty(folder.Path))
            {
                throw new InvalidOperationException("Folder path is empty.");
            }

            string folderName = JaldeNia.IO.FileFolderHelpers.GetFolderName(folder.Path);
            string relativeFolderPath = GetRelativeFolderPath(folder.Path, promptFolderPathWithFinalSlash);

            // GetTreeRowByKey also returns null for a key it cannot find, which is the same parent
            // value used for root rows.
            iGRow parentRow = string.IsNullOrEmpty(parentRowKey) ? null : GetTreeRowByKey(parentRowKey);

            iGRow newRow = ctlTree.AddFolderRow(folder, folderName, parentRow, false);
            return newRow;
        }

        /// <summary>
        /// Gets a row from Treeview control, using the key of the row to locate
        /// it in the control.
        /// </summary>
        /// <param name="rowKey">Row key of the row to locate.</param>
        /// <returns>A row object with the row key, or null if no row found.</returns>
        private iGRow GetTreeRowByKey(string rowKey)
        {
            // Any exception from the key lookup, such as one for an unknown key, is turned into
            // null.
            try
            {
                iGRow row = ctlTree.Rows[rowKey];
                return row;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Cuts off the prefix by length alone and does not compare its characters. For example,
        /// with "C:\P\" (5 characters), "C:\P\a\b\" gives "a\b". A path no longer than the prefix,
        /// such as the prompts folder itself, gives an empty string. The prefix must not be null.
        /// </summary>
        private string GetRelativeFolderPath(string absoluteFolderPath, string promptFolderPathWithFinalSlash)
        {
            if (string.IsNullOrEmpty(absoluteFolderPath))
            {
                return string.Empty;
            }

            if (absoluteFolderPath.Length <= promptFolderPathWithFinalSlash.Length)
            {
                return string.Empty;
            }

            var relativePath = absoluteFolderPath.Substring(promptFolderPathWithFinalSlash.Length).TrimEnd(DirectorySeparatorChars);
            return relativePath;
        }

        /// <summary>
        /// Turns the flat path list into a tree rooted at the prompts folder, using a
        /// case-insensitive dictionary from trimmed path to node to find each folder's parent.
        /// Parents must come before their children in the list. For "C:\P\a" and then "C:\P\a\b",
        /// "a" goes under the root and "b" under "a". A folder whose parent was skipped or not yet
        /// seen is attached straight to the root.
        /// </summary>
        private PromptFolder GetFolderTree(List<string> folderStructure)
        {
            string promptFolderPath = AppHelpers.GetPromptsFolderPath().TrimEnd(DirectorySeparatorChars);

            string promptFolderPathWithFinalSlash = AppHelpers.GetPromptsFolderPathForRelPathCalculation();

            var rootFolder = new PromptFolder(promptFolderPath, String.Empty);
            // With no paths, the root is returned with no children and the grid stays empty.
            if (folderStructure == null || folderStructure.Count == 0)
            {
                return rootFolder;
            }

            var folderDictionary = new Dictionary<string, PromptFolder>(StringComparer.OrdinalIgnoreCase);
            // The root is registered so that top-level folders find it as their parent.
            folderDictionary.Add(promptFolderPath, rootFolder);

            // Included and excluded subfolder paths.
            List<string> includedSubfolders = null;
            // Null means no filter of that kind, and an empty array is treated the same way. The
            // entries are trimmed so a trailing separator does not change the match.
            List<string> excludedSubfolders = null;
            if (IncludedSubfolders != null && IncludedSubfolders.Length > 0)
            {
                includedSubfolders = new List<string>();
                foreach (var subfolder in IncludedSubfolders)
                {
                    includedSubfolders.Add(subfolder.TrimEnd(DirectorySeparatorChars));
                }
            }
            if (ExcludedSubfolders != null && ExcludedSubfolders.Length > 0)
            {
                excludedSubfolders = new List<string>();
                foreach (var subfolder in ExcludedSubfolders)
                {
                    excludedSubfolders.Add(subfolder.TrimEnd(DirectorySeparatorChars));
                }
            }

            foreach (string folderPath in folderStructure)
            {
                var fp = folderPath.TrimEnd(DirectorySeparatorChars);

                if (includedSubfolders != null || excludedSubfolders != null)
                {
                    var relativeFolderPath = GetRelativeFolderPath(fp, promptFolderPathWithFinalSlash);
                    // A folder is skipped when an include list exists and the folder is inside
                    // none of its paths, or when an exclude list exists and the folder is inside
                    // one of them. Exclusion therefore wins over inclusion.
                    if ((includedSubfolders != null &&
                        !JaldeNia.IO.FileFolderHelpers.IsPathInsideFolderPaths(relativeFolderPath, includedSubfolders)) ||
                        (excludedSubfolders != null &&
                        JaldeNia.IO.FileFolderHelpers.IsPathInsideFolderPaths(relativeFolderPath, excludedSubfolders)))
                    {
                        continue;
                    }
                }

                // The prompts folder itself is already the root and is not added again.
                if (!String.Equals(promptFolderPath, fp, StringComparison.OrdinalIgnoreCase))
                {
                    var folder = new PromptFolder(fp, JaldeNia.IO.FileFolderHelpers.GetFolderName(fp));

                    int parentDelim = fp.LastIndexOfAny(DirectorySeparatorChars);
                    // A path with no separator, or one only at index 0, gets no parent. It is
                    // still stored in the dictionary below but is added to no FolderList, so it
                    // has no row.
                    if (parentDelim > 0)
                    {
                        string parentFolderPath = fp.Substring(0, parentDelim);

                        PromptFolder parentFolder;
                        if (folderDictionary.TryGetValue(parentFolderPath, out parentFolder))
                        {
                            parentFolder.FolderList.Add(folder);
                        }
                        else
                        {
                            rootFolder.FolderList.Add(folder);
                        }
                    }

                    // Dictionary.Add throws on a key already present, so a path listed twice, in
                    // any letter case, raises an exception here.
                    folderDictionary.Add(fp, folder);
                }
            }

            return rootFolder;
        }

        /// <summary>
        /// Determines the button size to use for the row image size in the treeview
        /// required for the current row height.
        /// </summary>
        /// <returns>ButtonImageSize type.</returns>
        private ButtonImageSize GetTreeviewRequiredImageSize()
        {
            // Leaves 4 pixels of room around the icon. For example, a preferred height of 30 gives
            // 26, which is at least 24 but under 32, so 24-pixel images are used. The cut-offs are
            // under 20 for 16, under 24 for 20, under 32 for 24, under 48 for 32, and anything
            // else for 48.
            int minHeight = ctlTree.GetPreferredRowHeight(true, false) - 4;
            if (minHeight < 20)
                return ButtonImageSize.Size16;
            if (minHeight < 24)
                return ButtonImageSize.Size20;
            else if (minHeight < 32)
                return ButtonImageSize.Size24;
            else if (minHeight < 48)
                return ButtonImageSize.Size32;
            else
            {
                return ButtonImageSize.Size48;
            }
        }

        private ImageList GetTreeviewRequiredImageList(ButtonImageSize imageSize)
        {
            switch (imageSize)
            {
                case ButtonImageSize.Size16:
                    return imgList16;
                case ButtonImageSize.Size20:
                    return imgList20;
                case ButtonImageSize.Size24:
                    return imgList24;
                case ButtonImageSize.Size32:
                    return imgList32;
                case ButtonImageSize.Size48:
                    return imgList48;
                default:
                    // Any other enum value falls back to the 20-pixel list.
                    return imgList20;
            }
        }

        private void InitializeImageList(ImageList imageList)
        {
            // A list is filled only once, so calling this again does not add duplicate images.
            if (imageList.Images.Count > 0)
            {
                return;
            }

            // Every size uses the same five keys, so the tree can find an image by key whichever
            // list was chosen. A list that is none of the five stays empty.
            if (object.ReferenceEquals(imageList, imgList16))
            {
                imageList.Images.Add("prompt", Resources.prompt_16);
                imageList.Images.Add("folder", Resources.folder_16);
                imageList.Images.Add("favorite", Resources.favorites_16);
                imageList.Images.Add("promptlink", Resources.shortcut_16);
                imageList.Images.Add("prompthot", Resources.prompthot_16);
            }
            else if (object.ReferenceEquals(imageList, imgList20))
            {
                imageList.Images.Add("prompt", Resources.prompt_20);
                imageList.Images.Add("folder", Resources.folder_20);
                imageList.Images.Add("favorite", Resources.favorites_20);
                imageList.Images.Add("promptlink", Resources.shortcut_20);
                imageList.Images.Add("prompthot", Resources.prompthot_20);
            }
            else if (object.ReferenceEquals(imageList, imgList24))
            {
                imageList.Images.Add("prompt", Resources.prompt_24);
                imageList.Images.Add("folder", Resources.folder_24);
                imageList.Images.Add("favorite", Resources.favorites_24);
                imageList.Images.Add("promptlink", Resources.shortcut_24);
                imageList.Images.Add("prompthot", Resources.prompthot_24);
            }
            else if (object.ReferenceEquals(imageList, imgList32))
            {
                imageList.Images.Add("prompt", Resources.prompt_32);
                imageList.Images.Add("folder", Resources.folder_32);
                imageList.Images.Add("favorite", Resources.favorites_32);
                imageList.Images.Add("promptlink", Resources.shortcut_32);
                imageList.Images.Add("prompthot", Resources.prompthot_32);
            }
            else if (object.ReferenceEquals(imageList, imgList48))
            {
                imageList.Images.Add("prompt", Resources.prompt_48);
                imageList.Images.Add("folder", Resources.folder_48);
                imageList.Images.Add("favorite", Resources.favorites_48);
                imageList.Images.Add("promptlink", Resources.shortcut_48);
                imageList.Images.Add("prompthot", Resources.prompthot_48);
            }
        }

        #endregion Private methods


        #region Event handler methods

        private void OnContinueButtonClick(object sender, EventArgs e)
        {
            if (!ValidateEntry())
            {
                // User must fix it before accepting dialog.
                return;
            }
            // Setting DialogResult closes the modal form; on a validation failure it is left
            // unset, so the dialog stays open.
            DialogResult = DialogResult.OK;
        }

        private void OnShown(object sender, EventArgs e)
        {
            // The row was scrolled into view before the form was shown; doing it again once shown
            // keeps it in view after the tree has its final size.
            if (ctlTree.SelectedRows.Count > 0)
            {
                ctlTree.SelectedRows[0].EnsureVisible();
            }
        }

        /// <summary>
        /// The tree fills the space from below the label down to above the button panel, and the
        /// panel is right-aligned under the tree. For example, with a client height of 346, tree
        /// top 37, tree bottom margin 3, panel vertical margin 6 and panel height 41, the tree
        /// height is 346 - 37 - 3 - 6 - 41 - 6 = 254.
        /// </summary>
        private void OnLayout(object sender, LayoutEventArgs e)
        {
            lblLocation.Location = new Point(lblLocation.Margin.Left + 6, lblLocation.Margin.Top + 6);
            lblLocation.SetMaximumWidthInsideContainer(this, 6);

            int rightPadding = 6;
            int bottomPadding = 6;

            // ctlTree: Fit fill below label, above bottom buttons, right aligned.
            ctlTree.Location = new Point(lblLocation.Left,
                lblLocation.Bottom + lblLocation.Margin.Bottom + ctlTree.Margin.Top);
            // The panel's height and margins are subtracted here because the panel is placed from
            // the tree's bottom edge; leaving them out would push the buttons below the client
            // area.
            ctlTree.Size = new Size(this.ClientSize.Width - ctlTree.Left - ctlTree.Margin.Right - rightPadding,
                this.ClientSize.Height - ctlTree.Top - ctlTree.Margin.Bottom - pnlBottomButtons.Margin.Vertical - pnlBottomButtons.Height - bottomPadding);
            pnlBottomButtons.Location = new Point(this.ClientSize.Width - pnlBottomButtons.Width - pnlBottomButtons.Margin.Right - rightPadding,
                ctlTree.Bottom + ctlTree.Margin.Bottom + pnlBottomButtons.Margin.Top);
            return;
        }

        #endregion Event handler methods


        #region Dispose handling

        /// <summary>
        /// components owns the five image lists, so disposing it frees their images; base.Dispose
        /// frees the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose handling


        #region Windows Form Designer generated code

        /// <summary>
        /// The designer sets the starting layout and texts; OnLayout later replaces the positions
        /// and SetUiStrings replaces the texts. AcceptButton makes Enter click Continue, which runs
        /// the same validation, and CancelButton makes Escape click Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblLocation = new Label();
            this.pnlBottomButtons = new FlowLayoutPanel();
            this.btnContinue = new Button();
            this.btnCancel = new Button();
            this.ctlTree = new PromptTreeView();
            this.imgList48 = new ImageList(this.components);
            this.imgList16 = new ImageList(this.components);
            this.imgList20 = new ImageList(this.components);
            this.imgList24 = new ImageList(this.components);
            this.imgList32 = new ImageList(this.components);
            this.pnlBottomButtons.SuspendLayout();
            ((ISupportInitialize)(this.ctlTree)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new Point(12, 9);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new Size(119, 25);
            this.lblLocation.TabIndex = 0;
            this.lblLocation.Text = "New location:";
            // 
            // pnlBottomButtons
            // 
            this.pnlBottomButtons.AutoSize = true;
            this.pnlBottomButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlBottomButtons.Controls.Add(this.btnContinue);
            this.pnlBottomButtons.Controls.Add(this.btnCancel);
            this.pnlBottomButtons.Location = new Point(367, 293);
            this.pnlBottomButtons.Name = "pnlBottomButtons";
            this.pnlBottomButtons.Size = new Size(218, 41);
            this.pnlBottomButtons.TabIndex = 2;
            // 
            // btnContinue
            // 
            this.btnContinue.AutoSize = true;
            this.btnContinue.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnContinue.Location = new Point(3, 3);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Padding = new Padding(10, 0, 10, 0);
            this.btnContinue.Size = new Size(113, 35);
            this.btnContinue.TabIndex = 0;
            this.btnContinue.Text = "Continue";
            this.btnContinue.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCancel.Location = new Point(122, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new Padding(10, 0, 10, 0);
            this.btnCancel.Size = new Size(93, 35);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ctlTree
            // 
            this.ctlTree.DefaultAutoGroupRow.Height = 30;
            this.ctlTree.DefaultRow.Height = 30;
            this.ctlTree.DefaultRow.NormalCellHeight = 30;
            this.ctlTree.Header.Height = 27;
            this.ctlTree.Location = new Point(12, 37);
            this.ctlTree.Name = "ctlTree";
            this.ctlTree.ProcessEnter = false;
            this.ctlTree.Size = new Size(573, 250);
            this.ctlTree.TabIndex = 1;
            // 
            // imgList48
            // 
            this.imgList48.ColorDepth = ColorDepth.Depth24Bit;
            this.imgList48.ImageSize = new Size(48, 48);
            this.imgList48.TransparentColor = Color.Transparent;
            // 
            // imgList16
            // 
            this.imgList16.ColorDepth = ColorDepth.Depth24Bit;
            this.imgList16.ImageSize = new Size(16, 16);
            this.imgList16.TransparentColor = Color.Transparent;
            // 
            // imgList20
            // 
            this.imgList20.ColorDepth = ColorDepth.Depth24Bit;
            this.imgList20.ImageSize = new Size(20, 20);
            this.imgList20.TransparentColor = Color.Transparent;
            // 
            // imgList24
            // 
            this.imgList24.ColorDepth = ColorDepth.Depth24Bit;
            this.imgList24.ImageSize = new Size(24, 24);
            this.imgList24.TransparentColor = Color.Transparent;
            // 
            // imgList32
            // 
            this.imgList32.ColorDepth = ColorDepth.Depth24Bit;
            this.imgList32.ImageSize = new Size(32, 32);
            this.imgList32.TransparentColor = Color.Transparent;
            // 
            // DialogMovePromptOrPromptFolder
            // 
            this.AcceptButton = this.btnContinue;
            this.AutoScaleDimensions = new SizeF(10F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(597, 346);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.pnlBottomButtons);
            this.Controls.Add(this.ctlTree);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 350);
            this.Name = "DialogMovePromptOrPromptFolder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Move prompt";
            this.pnlBottomButtons.ResumeLayout(false);
            this.pnlBottomButtons.PerformLayout();
            ((ISupportInitialize)(this.ctlTree)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code

    }
}
