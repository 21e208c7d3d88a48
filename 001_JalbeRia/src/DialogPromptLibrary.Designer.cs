namespace JalbeRia
{
	public partial class DialogPromptLibrary : System.Windows.Forms.Form
	{

		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogPromptLibrary));
			ctlToolbar = new System.Windows.Forms.ToolStrip();
			tlbButtonCreate = new System.Windows.Forms.ToolStripDropDownButton();
			tlbMenuCreatePrompt = new System.Windows.Forms.ToolStripMenuItem();
			tlbMenuCreateFolder = new System.Windows.Forms.ToolStripMenuItem();
			tlbButtonCopy = new System.Windows.Forms.ToolStripButton();
			tlbButtonMove = new System.Windows.Forms.ToolStripButton();
			tlbButtonRename = new System.Windows.Forms.ToolStripButton();
			tlbButtonDelete = new System.Windows.Forms.ToolStripButton();
			tlbSepFavorite = new System.Windows.Forms.ToolStripSeparator();
			tlbButtonFavorite = new System.Windows.Forms.ToolStripButton();
			tlbSepTools = new System.Windows.Forms.ToolStripSeparator();
			tlbButtonPromptFolder = new System.Windows.Forms.ToolStripButton();
			ctlStatusBar = new System.Windows.Forms.StatusStrip();
			toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			pnlBottomButtons = new System.Windows.Forms.FlowLayoutPanel();
			chkCloseOnAction = new System.Windows.Forms.CheckBox();
			btnCopyPrompt = new System.Windows.Forms.Button();
			btnLoadPrompt = new System.Windows.Forms.Button();
			pnlBottomButtonContainer = new System.Windows.Forms.TableLayoutPanel();
			pnlContent = new System.Windows.Forms.SplitContainer();
			ctlTree = new PromptTreeView();
			iGrid1DefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle();
			iGrid1DefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle();
			ctlTreeControls = new System.Windows.Forms.ToolStrip();
			tlbButtonRefresh = new System.Windows.Forms.ToolStripButton();
			tlbButtonExpand = new System.Windows.Forms.ToolStripButton();
			tlbButtonCollapse = new System.Windows.Forms.ToolStripButton();
			ctlEditing = new System.Windows.Forms.TableLayoutPanel();
			lblPromptName = new System.Windows.Forms.Label();
			txtPromptName = new JaldeNia.UI.ProperTextBox();
			btnRename = new System.Windows.Forms.Button();
			lblPromptText = new System.Windows.Forms.Label();
			txtPromptText = new JaldeNia.UI.ProperTextBox();
			pnlParams = new System.Windows.Forms.TableLayoutPanel();
			lblShortcut = new System.Windows.Forms.Label();
			lblShortcutAction = new System.Windows.Forms.Label();
			cboShortcutAction = new System.Windows.Forms.ComboBox();
			txtShortcut = new TextboxWithEditButton();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			ctlFavoriteParams = new FavoritePromptParamsCtl();
			pnlSaveButtonsContainer = new System.Windows.Forms.TableLayoutPanel();
			lblUnsavedChanges = new System.Windows.Forms.Label();
			btnSaveChanges = new System.Windows.Forms.Button();
			btnUndoChanges = new System.Windows.Forms.Button();
			ctlCurrentItemNotes = new JaldeNia.UI.ImageLabel();
			iGrid1RowTextColCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle();
			imgList16 = new System.Windows.Forms.ImageList(components);
			imgList20 = new System.Windows.Forms.ImageList(components);
			imgList24 = new System.Windows.Forms.ImageList(components);
			imgList32 = new System.Windows.Forms.ImageList(components);
			tlTemporaryTooltips = new System.Windows.Forms.ToolTip(components);
			tmrTemporaryTooltips = new System.Windows.Forms.Timer(components);
			imgList48 = new System.Windows.Forms.ImageList(components);
			ctlContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
			mnuContextCreatePrompt = new System.Windows.Forms.ToolStripMenuItem();
			mnuContextCreateFolder = new System.Windows.Forms.ToolStripMenuItem();
			mnuContextSeparatorFavorites = new System.Windows.Forms.ToolStripSeparator();
			mnuContextAddToFavorites = new System.Windows.Forms.ToolStripMenuItem();
			mnuContextRemoveFromFavorites = new System.Windows.Forms.ToolStripMenuItem();
			mnuContextSeparatorEditingCommands1 = new System.Windows.Forms.ToolStripSeparator();
			mnuContextCopyPrompt = new System.Windows.Forms.ToolStripMenuItem();
			mnuContextMovePrompt = new System.Windows.Forms.ToolStripMenuItem();
			mnuContextRename = new System.Windows.Forms.ToolStripMenuItem();
			mnuContextSeparatorEditingCommands2 = new System.Windows.Forms.ToolStripSeparator();
			mnuContextDelete = new System.Windows.Forms.ToolStripMenuItem();
			ctlWait = new JaldeNia.UI.FormProgressIndicator();
			ctlToolbar.SuspendLayout();
			ctlStatusBar.SuspendLayout();
			pnlBottomButtons.SuspendLayout();
			pnlBottomButtonContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pnlContent).BeginInit();
			pnlContent.Panel1.SuspendLayout();
			pnlContent.Panel2.SuspendLayout();
			pnlContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)ctlTree).BeginInit();
			ctlTreeControls.SuspendLayout();
			ctlEditing.SuspendLayout();
			pnlParams.SuspendLayout();
			pnlSaveButtonsContainer.SuspendLayout();
			ctlContextMenu.SuspendLayout();
			SuspendLayout();
			//
			// ctlToolbar
			//
			ctlToolbar.ImageScalingSize = new System.Drawing.Size(32, 32);
			ctlToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tlbButtonCreate, tlbButtonCopy, tlbButtonMove, tlbButtonRename, tlbButtonDelete, tlbSepFavorite, tlbButtonFavorite, tlbSepTools, tlbButtonPromptFolder });
			ctlToolbar.Location = new System.Drawing.Point(0, 0);
			ctlToolbar.Name = "ctlToolbar";
			ctlToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			ctlToolbar.Size = new System.Drawing.Size(996, 66);
			ctlToolbar.TabIndex = 0;
			ctlToolbar.Text = "toolStrip1";
			//
			// tlbButtonCreate
			//
			tlbButtonCreate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { tlbMenuCreatePrompt, tlbMenuCreateFolder });
			tlbButtonCreate.Image = Properties.Resources.add_32;
			tlbButtonCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
			tlbButtonCreate.Name = "tlbButtonCreate";
			tlbButtonCreate.Size = new System.Drawing.Size(80, 61);
			tlbButtonCreate.Text = "Create";
			tlbButtonCreate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			tlbButtonCreate.ToolTipText = "Create a new prompt or folder";
			//
			// tlbMenuCreatePrompt
			//
			tlbMenuCreatePrompt.Name = "tlbMenuCreatePrompt";
			tlbMenuCreatePrompt.Size = new System.Drawing.Size(215, 34);
			tlbMenuCreatePrompt.Text = "New prompt";
			//
			// tlbMenuCreateFolder
			//
			tlbMenuCreateFolder.Name = "tlbMenuCreateFolder";
			tlbMenuCreateFolder.Size = new System.Drawing.Size(215, 34);
			tlbMenuCreateFolder.Text = "New folder";
			//
			// tlbButtonCopy
			//
			tlbButtonCopy.Image = Properties.Resources.duplicate_32;
			tlbButtonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			tlbButtonCopy.Name = "tlbButtonCopy";
			tlbButtonCopy.Size = new System.Drawing.Size(58, 61);
			tlbButtonCopy.Text = "Copy";
			tlbButtonCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			tlbButtonCopy.ToolTipText = "Create a copy of the selected prompt";
			//
			// tlbButtonMove
			//
			tlbButtonMove.Image = Properties.Resources.move_32;
			tlbButtonMove.ImageTransparentColor = System.Drawing.Color.Magenta;
			tlbButtonMove.Name = "tlbButtonMove";
			tlbButtonMove.Size = new System.Drawing.Size(61, 61);
			tlbButtonMove.Text = "Move";
			tlbButtonMove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			tlbButtonMove.ToolTipText = "Move selected prompt to another folder";
			//
			// tlbButtonRename
			//
			tlbButtonRename.Image = Properties.Resources.rename_32;
			tlbButtonRename.ImageTransparentColor = System.Drawing.Color.Magenta;
			tlbButtonRename.Name = "tlbButtonRename";
			tlbButtonRename.Size = new System.Drawing.Size(79, 61);
			tlbButtonRename.Text = "Rename";
			tlbButtonRename.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			tlbButtonRename.ToolTipText = "Rename the selected prompt or folder";
			//
			// tlbButtonDelete
			//
			tlbButtonDelete.Image = Properties.Resources.delete_32;
			tlbButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			tlbButtonDelete.Name = "tlbButtonDelete";
			tlbButtonDelete.Size = new System.Drawing.Size(66, 61);
			tlbButtonDelete.Text = "Delete";
			tlbButtonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			tlbButtonDelete.ToolTipText = "Delete the selected folder, prompt or favorite prompt shortcut";
			//
			// tlbSepFavorite
			//
			tlbSepFavorite.Name = "tlbSepFavorite";
			tlbSepFavorite.Size = new System.Drawing.Size(6, 66);
			//
			// tlbButtonFavorite
			//
			tlbButtonFavorite.CheckOnClick = true;
			tlbButtonFavorite.Image = Properties.Resources.favorites_32;
			tlbButtonFavorite.ImageTransparentColor = System.Drawing.Color.Magenta;
			tlbButtonFavorite.Name = "tlbButtonFavorite";
			tlbButtonFavorite.Size = new System.Drawing.Size(78, 61);
			tlbButtonFavorite.Text = "Favorite";
			tlbButtonFavorite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			tlbButtonFavorite.ToolTipText = "Include the selected prompt in the list of favorite prompts";
			//
			// tlbSepTools
			//
			tlbSepTools.Name = "tlbSepTools";
			tlbSepTools.Size = new System.Drawing.Size(6, 66);
			//
			// tlbButtonPromptFolder
			//
			tlbButtonPromptFolder.Image = Properties.Resources.folder_32;
			tlbButtonPromptFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
			tlbButtonPromptFolder.Name = "tlbButtonPromptFolder";
			tlbButtonPromptFolder.Size = new System.Drawing.Size(185, 61);
			tlbButtonPromptFolder.Text = "Open Prompts folder";
			tlbButtonPromptFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			tlbButtonPromptFolder.ToolTipText = "Open Prompts folder in Windows Explorer";
			//
			// ctlStatusBar
			//
			ctlStatusBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			ctlStatusBar.ImageScalingSize = new System.Drawing.Size(24, 24);
			ctlStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel1 });
			ctlStatusBar.Location = new System.Drawing.Point(0, 618);
			ctlStatusBar.Name = "ctlStatusBar";
			ctlStatusBar.Size = new System.Drawing.Size(996, 32);
			ctlStatusBar.TabIndex = 2;
			ctlStatusBar.Text = "statusStrip1";
			//
			// toolStripStatusLabel1
			//
			toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			toolStripStatusLabel1.Size = new System.Drawing.Size(33, 25);
			toolStripStatusLabel1.Text = "---";
			//
			// pnlBottomButtons
			//
			pnlBottomButtons.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			pnlBottomButtons.AutoSize = true;
			pnlBottomButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			pnlBottomButtons.Controls.Add(chkCloseOnAction);
			pnlBottomButtons.Controls.Add(btnCopyPrompt);
			pnlBottomButtons.Controls.Add(btnLoadPrompt);
			pnlBottomButtons.Location = new System.Drawing.Point(407, 3);
			pnlBottomButtons.Name = "pnlBottomButtons";
			pnlBottomButtons.Size = new System.Drawing.Size(586, 41);
			pnlBottomButtons.TabIndex = 0;
			//
			// chkCloseOnAction
			//
			chkCloseOnAction.AutoSize = true;
			chkCloseOnAction.Checked = true;
			chkCloseOnAction.CheckState = System.Windows.Forms.CheckState.Checked;
			chkCloseOnAction.Location = new System.Drawing.Point(3, 3);
			chkCloseOnAction.Name = "chkCloseOnAction";
			chkCloseOnAction.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			chkCloseOnAction.Size = new System.Drawing.Size(275, 35);
			chkCloseOnAction.TabIndex = 0;
			chkCloseOnAction.Text = "Close window after load/copy";
			chkCloseOnAction.UseVisualStyleBackColor = true;
			//
			// btnCopyPrompt
			//
			btnCopyPrompt.AutoSize = true;
			btnCopyPrompt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnCopyPrompt.Location = new System.Drawing.Point(284, 3);
			btnCopyPrompt.Name = "btnCopyPrompt";
			btnCopyPrompt.Size = new System.Drawing.Size(166, 35);
			btnCopyPrompt.TabIndex = 1;
			btnCopyPrompt.Text = "Copy to clipboard";
			btnCopyPrompt.UseVisualStyleBackColor = true;
			//
			// btnLoadPrompt
			//
			btnLoadPrompt.AutoSize = true;
			btnLoadPrompt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnLoadPrompt.Location = new System.Drawing.Point(456, 3);
			btnLoadPrompt.Name = "btnLoadPrompt";
			btnLoadPrompt.Size = new System.Drawing.Size(127, 35);
			btnLoadPrompt.TabIndex = 2;
			btnLoadPrompt.Text = "Load prompt";
			btnLoadPrompt.UseVisualStyleBackColor = true;
			//
			// pnlBottomButtonContainer
			//
			pnlBottomButtonContainer.AutoSize = true;
			pnlBottomButtonContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			pnlBottomButtonContainer.ColumnCount = 1;
			pnlBottomButtonContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			pnlBottomButtonContainer.Controls.Add(pnlBottomButtons, 0, 0);
			pnlBottomButtonContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
			pnlBottomButtonContainer.Location = new System.Drawing.Point(0, 571);
			pnlBottomButtonContainer.Name = "pnlBottomButtonContainer";
			pnlBottomButtonContainer.RowCount = 1;
			pnlBottomButtonContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
			pnlBottomButtonContainer.Size = new System.Drawing.Size(996, 47);
			pnlBottomButtonContainer.TabIndex = 2;
			//
			// pnlContent
			//
			pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlContent.Location = new System.Drawing.Point(0, 66);
			pnlContent.Name = "pnlContent";
			//
			// pnlContent.Panel1
			//
			pnlContent.Panel1.Controls.Add(ctlTree);
			pnlContent.Panel1.Controls.Add(ctlTreeControls);
			//
			// pnlContent.Panel2
			//
			pnlContent.Panel2.Controls.Add(ctlEditing);
			pnlContent.Size = new System.Drawing.Size(996, 505);
			pnlContent.SplitterDistance = 362;
			pnlContent.TabIndex = 1;
			//
			// ctlTree
			//
			ctlTree.DefaultAutoGroupRow.Height = 30;
			ctlTree.DefaultCol.CellStyle = iGrid1DefaultCellStyle;
			ctlTree.DefaultCol.ColHdrStyle = iGrid1DefaultColHdrStyle;
			ctlTree.DefaultRow.Height = 30;
			ctlTree.DefaultRow.NormalCellHeight = 30;
			ctlTree.Dock = System.Windows.Forms.DockStyle.Fill;
			ctlTree.Header.Height = 27;
			ctlTree.Location = new System.Drawing.Point(0, 0);
			ctlTree.Name = "ctlTree";
			ctlTree.Size = new System.Drawing.Size(362, 471);
			ctlTree.TabIndex = 0;
			//
			// ctlTreeControls
			//
			ctlTreeControls.Dock = System.Windows.Forms.DockStyle.Bottom;
			ctlTreeControls.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			ctlTreeControls.ImageScalingSize = new System.Drawing.Size(24, 24);
			ctlTreeControls.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tlbButtonRefresh, tlbButtonExpand, tlbButtonCollapse });
			ctlTreeControls.Location = new System.Drawing.Point(0, 471);
			ctlTreeControls.Name = "ctlTreeControls";
			ctlTreeControls.Size = new System.Drawing.Size(362, 34);
			ctlTreeControls.TabIndex = 1;
			ctlTreeControls.Text = "toolStrip1";
			//
			// tlbButtonRefresh
			//
			tlbButtonRefresh.Image = Properties.Resources.refresh_24;
			tlbButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			tlbButtonRefresh.Name = "tlbButtonRefresh";
			tlbButtonRefresh.Size = new System.Drawing.Size(98, 29);
			tlbButtonRefresh.Text = "Refresh";
			//
			// tlbButtonExpand
			//
			tlbButtonExpand.Image = Properties.Resources.expand_24;
			tlbButtonExpand.ImageTransparentColor = System.Drawing.Color.Magenta;
			tlbButtonExpand.Name = "tlbButtonExpand";
			tlbButtonExpand.Size = new System.Drawing.Size(120, 29);
			tlbButtonExpand.Text = "Expand all";
			//
			// tlbButtonCollapse
			//
			tlbButtonCollapse.Image = Properties.Resources.collapse_24;
			tlbButtonCollapse.ImageTransparentColor = System.Drawing.Color.Magenta;
			tlbButtonCollapse.Name = "tlbButtonCollapse";
			tlbButtonCollapse.Size = new System.Drawing.Size(129, 29);
			tlbButtonCollapse.Text = "Collapse all";
			//
			// ctlEditing
			//
			ctlEditing.ColumnCount = 2;
			ctlEditing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			ctlEditing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			ctlEditing.Controls.Add(lblPromptName, 0, 1);
			ctlEditing.Controls.Add(txtPromptName, 0, 2);
			ctlEditing.Controls.Add(btnRename, 1, 2);
			ctlEditing.Controls.Add(lblPromptText, 0, 3);
			ctlEditing.Controls.Add(txtPromptText, 0, 4);
			ctlEditing.Controls.Add(pnlParams, 0, 5);
			ctlEditing.Controls.Add(pnlSaveButtonsContainer, 0, 6);
			ctlEditing.Controls.Add(ctlCurrentItemNotes, 0, 0);
			ctlEditing.Dock = System.Windows.Forms.DockStyle.Fill;
			ctlEditing.Location = new System.Drawing.Point(0, 0);
			ctlEditing.Name = "ctlEditing";
			ctlEditing.RowCount = 7;
			ctlEditing.RowStyles.Add(new System.Windows.Forms.RowStyle());
			ctlEditing.RowStyles.Add(new System.Windows.Forms.RowStyle());
			ctlEditing.RowStyles.Add(new System.Windows.Forms.RowStyle());
			ctlEditing.RowStyles.Add(new System.Windows.Forms.RowStyle());
			ctlEditing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			ctlEditing.RowStyles.Add(new System.Windows.Forms.RowStyle());
			ctlEditing.RowStyles.Add(new System.Windows.Forms.RowStyle());
			ctlEditing.Size = new System.Drawing.Size(630, 505);
			ctlEditing.TabIndex = 0;
			//
			// lblPromptName
			//
			lblPromptName.AutoSize = true;
			ctlEditing.SetColumnSpan(lblPromptName, 2);
			lblPromptName.Location = new System.Drawing.Point(3, 33);
			lblPromptName.Name = "lblPromptName";
			lblPromptName.Size = new System.Drawing.Size(125, 25);
			lblPromptName.TabIndex = 0;
			lblPromptName.Text = "Prompt name:";
			//
			// txtPromptName
			//
			txtPromptName.Dock = System.Windows.Forms.DockStyle.Fill;
			txtPromptName.HandleSpecialCharacters = false;
			txtPromptName.Location = new System.Drawing.Point(3, 61);
			txtPromptName.Name = "txtPromptName";
			txtPromptName.ReadOnly = true;
			txtPromptName.Size = new System.Drawing.Size(521, 31);
			txtPromptName.TabIndex = 1;
			//
			// btnRename
			//
			btnRename.AutoSize = true;
			btnRename.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnRename.Location = new System.Drawing.Point(530, 61);
			btnRename.Name = "btnRename";
			btnRename.Size = new System.Drawing.Size(97, 35);
			btnRename.TabIndex = 2;
			btnRename.Text = "Rename...";
			btnRename.UseVisualStyleBackColor = true;
			//
			// lblPromptText
			//
			lblPromptText.AutoSize = true;
			ctlEditing.SetColumnSpan(lblPromptText, 2);
			lblPromptText.Location = new System.Drawing.Point(3, 99);
			lblPromptText.Name = "lblPromptText";
			lblPromptText.Size = new System.Drawing.Size(110, 25);
			lblPromptText.TabIndex = 3;
			lblPromptText.Text = "Prompt text:";
			//
			// txtPromptText
			//
			ctlEditing.SetColumnSpan(txtPromptText, 2);
			txtPromptText.Dock = System.Windows.Forms.DockStyle.Fill;
			txtPromptText.HandleSpecialCharacters = false;
			txtPromptText.Location = new System.Drawing.Point(3, 127);
			txtPromptText.MaxLength = 0;
			txtPromptText.Multiline = true;
			txtPromptText.Name = "txtPromptText";
			txtPromptText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtPromptText.Size = new System.Drawing.Size(624, 173);
			txtPromptText.TabIndex = 4;
			//
			// pnlParams
			//
			pnlParams.AutoSize = true;
			pnlParams.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			pnlParams.ColumnCount = 4;
			ctlEditing.SetColumnSpan(pnlParams, 2);
			pnlParams.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			pnlParams.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
			pnlParams.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			pnlParams.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
			pnlParams.Controls.Add(lblShortcut, 0, 0);
			pnlParams.Controls.Add(lblShortcutAction, 2, 0);
			pnlParams.Controls.Add(cboShortcutAction, 3, 0);
			pnlParams.Controls.Add(txtShortcut, 1, 0);
			pnlParams.Controls.Add(ctlFavoriteParams, 0, 1);
			pnlParams.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlParams.Location = new System.Drawing.Point(3, 306);
			pnlParams.Name = "pnlParams";
			pnlParams.RowCount = 2;
			pnlParams.RowStyles.Add(new System.Windows.Forms.RowStyle());
			pnlParams.RowStyles.Add(new System.Windows.Forms.RowStyle());
			pnlParams.Size = new System.Drawing.Size(624, 149);
			pnlParams.TabIndex = 5;
			//
			// lblShortcut
			//
			lblShortcut.AutoSize = true;
			lblShortcut.Location = new System.Drawing.Point(3, 4);
			lblShortcut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			lblShortcut.Name = "lblShortcut";
			lblShortcut.Size = new System.Drawing.Size(83, 25);
			lblShortcut.TabIndex = 0;
			lblShortcut.Text = "Shortcut:";
			lblShortcut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// lblShortcutAction
			//
			lblShortcutAction.AutoSize = true;
			lblShortcutAction.Location = new System.Drawing.Point(288, 4);
			lblShortcutAction.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			lblShortcutAction.Name = "lblShortcutAction";
			lblShortcutAction.Size = new System.Drawing.Size(136, 25);
			lblShortcutAction.TabIndex = 2;
			lblShortcutAction.Text = "Shortcut action:";
			lblShortcutAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// cboShortcutAction
			//
			cboShortcutAction.Dock = System.Windows.Forms.DockStyle.Fill;
			cboShortcutAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboShortcutAction.FormattingEnabled = true;
			cboShortcutAction.Location = new System.Drawing.Point(430, 3);
			cboShortcutAction.Name = "cboShortcutAction";
			cboShortcutAction.Size = new System.Drawing.Size(191, 33);
			cboShortcutAction.TabIndex = 3;
			//
			// txtShortcut
			//
			txtShortcut.ButtonTooltip = "Change or remove keyboard shortcut.";
			txtShortcut.Dock = System.Windows.Forms.DockStyle.Fill;
			txtShortcut.Location = new System.Drawing.Point(92, 3);
			txtShortcut.Name = "txtShortcut";
			txtShortcut.Size = new System.Drawing.Size(190, 35);
			txtShortcut.TabIndex = 1;
			txtShortcut.TextboxTooltip = "";
			txtShortcut.TextReadonly = false;
			txtShortcut.Tooltip = toolTip1;
			//
			// ctlFavoriteParams
			//
			ctlFavoriteParams.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			pnlParams.SetColumnSpan(ctlFavoriteParams, 4);
			ctlFavoriteParams.Location = new System.Drawing.Point(3, 44);
			ctlFavoriteParams.Name = "ctlFavoriteParams";
			ctlFavoriteParams.ShowOnPromptButtonList = false;
			ctlFavoriteParams.ShowOnQuickRunMenu = false;
			ctlFavoriteParams.Size = new System.Drawing.Size(618, 102);
			ctlFavoriteParams.TabIndex = 8;
			//
			// pnlSaveButtonsContainer
			//
			pnlSaveButtonsContainer.AutoSize = true;
			pnlSaveButtonsContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			pnlSaveButtonsContainer.ColumnCount = 3;
			ctlEditing.SetColumnSpan(pnlSaveButtonsContainer, 2);
			pnlSaveButtonsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			pnlSaveButtonsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			pnlSaveButtonsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			pnlSaveButtonsContainer.Controls.Add(lblUnsavedChanges, 0, 0);
			pnlSaveButtonsContainer.Controls.Add(btnSaveChanges, 1, 0);
			pnlSaveButtonsContainer.Controls.Add(btnUndoChanges, 2, 0);
			pnlSaveButtonsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlSaveButtonsContainer.Location = new System.Drawing.Point(3, 461);
			pnlSaveButtonsContainer.Name = "pnlSaveButtonsContainer";
			pnlSaveButtonsContainer.RowCount = 1;
			pnlSaveButtonsContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			pnlSaveButtonsContainer.Size = new System.Drawing.Size(624, 41);
			pnlSaveButtonsContainer.TabIndex = 7;
			//
			// lblUnsavedChanges
			//
			lblUnsavedChanges.AutoSize = true;
			lblUnsavedChanges.Location = new System.Drawing.Point(3, 4);
			lblUnsavedChanges.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
			lblUnsavedChanges.Name = "lblUnsavedChanges";
			lblUnsavedChanges.Size = new System.Drawing.Size(328, 25);
			lblUnsavedChanges.TabIndex = 7;
			lblUnsavedChanges.Text = "You have made changes to this prompt.";
			//
			// btnSaveChanges
			//
			btnSaveChanges.AutoSize = true;
			btnSaveChanges.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnSaveChanges.Location = new System.Drawing.Point(350, 3);
			btnSaveChanges.Name = "btnSaveChanges";
			btnSaveChanges.Size = new System.Drawing.Size(129, 35);
			btnSaveChanges.TabIndex = 0;
			btnSaveChanges.Text = "Save changes";
			btnSaveChanges.UseVisualStyleBackColor = true;
			//
			// btnUndoChanges
			//
			btnUndoChanges.AutoSize = true;
			btnUndoChanges.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnUndoChanges.Location = new System.Drawing.Point(485, 3);
			btnUndoChanges.Name = "btnUndoChanges";
			btnUndoChanges.Size = new System.Drawing.Size(136, 35);
			btnUndoChanges.TabIndex = 1;
			btnUndoChanges.Text = "Undo changes";
			btnUndoChanges.UseVisualStyleBackColor = true;
			//
			// ctlCurrentItemNotes
			//
			ctlCurrentItemNotes.AutoSize = true;
			ctlEditing.SetColumnSpan(ctlCurrentItemNotes, 2);
			ctlCurrentItemNotes.Image = Properties.Resources.notice_24;
			ctlCurrentItemNotes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			ctlCurrentItemNotes.Location = new System.Drawing.Point(3, 4);
			ctlCurrentItemNotes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			ctlCurrentItemNotes.Name = "ctlCurrentItemNotes";
			ctlCurrentItemNotes.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
			ctlCurrentItemNotes.Size = new System.Drawing.Size(140, 25);
			ctlCurrentItemNotes.TabIndex = 8;
			ctlCurrentItemNotes.Text = "imageLabel1";
			//
			// imgList16
			//
			imgList16.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			imgList16.ImageSize = new System.Drawing.Size(16, 16);
			imgList16.TransparentColor = System.Drawing.Color.Transparent;
			//
			// imgList20
			//
			imgList20.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			imgList20.ImageSize = new System.Drawing.Size(20, 20);
			imgList20.TransparentColor = System.Drawing.Color.Transparent;
			//
			// imgList24
			//
			imgList24.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			imgList24.ImageSize = new System.Drawing.Size(24, 24);
			imgList24.TransparentColor = System.Drawing.Color.Transparent;
			//
			// imgList32
			//
			imgList32.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			imgList32.ImageSize = new System.Drawing.Size(32, 32);
			imgList32.TransparentColor = System.Drawing.Color.Transparent;
			//
			// imgList48
			//
			imgList48.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			imgList48.ImageSize = new System.Drawing.Size(48, 48);
			imgList48.TransparentColor = System.Drawing.Color.Transparent;
			//
			// ctlContextMenu
			//
			ctlContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
			ctlContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuContextCreatePrompt, mnuContextCreateFolder, mnuContextSeparatorFavorites, mnuContextAddToFavorites, mnuContextRemoveFromFavorites, mnuContextSeparatorEditingCommands1, mnuContextCopyPrompt, mnuContextMovePrompt, mnuContextRename, mnuContextSeparatorEditingCommands2, mnuContextDelete });
			ctlContextMenu.Name = "ctlContextMenu";
			ctlContextMenu.Size = new System.Drawing.Size(276, 278);
			//
			// mnuContextCreatePrompt
			//
			mnuContextCreatePrompt.Image = Properties.Resources.prompt_24;
			mnuContextCreatePrompt.Name = "mnuContextCreatePrompt";
			mnuContextCreatePrompt.Size = new System.Drawing.Size(275, 32);
			mnuContextCreatePrompt.Text = "Create new prompt...";
			//
			// mnuContextCreateFolder
			//
			mnuContextCreateFolder.Image = Properties.Resources.newfolder_24;
			mnuContextCreateFolder.Name = "mnuContextCreateFolder";
			mnuContextCreateFolder.Size = new System.Drawing.Size(275, 32);
			mnuContextCreateFolder.Text = "Create new folder...";
			//
			// mnuContextSeparatorFavorites
			//
			mnuContextSeparatorFavorites.Name = "mnuContextSeparatorFavorites";
			mnuContextSeparatorFavorites.Size = new System.Drawing.Size(272, 6);
			//
			// mnuContextAddToFavorites
			//
			mnuContextAddToFavorites.Image = Properties.Resources.favorites_24;
			mnuContextAddToFavorites.Name = "mnuContextAddToFavorites";
			mnuContextAddToFavorites.Size = new System.Drawing.Size(275, 32);
			mnuContextAddToFavorites.Text = "Add to Favorites";
			//
			// mnuContextRemoveFromFavorites
			//
			mnuContextRemoveFromFavorites.Name = "mnuContextRemoveFromFavorites";
			mnuContextRemoveFromFavorites.Size = new System.Drawing.Size(275, 32);
			mnuContextRemoveFromFavorites.Text = "Remove from Favorites";
			//
			// mnuContextSeparatorEditingCommands1
			//
			mnuContextSeparatorEditingCommands1.Name = "mnuContextSeparatorEditingCommands1";
			mnuContextSeparatorEditingCommands1.Size = new System.Drawing.Size(272, 6);
			//
			// mnuContextCopyPrompt
			//
			mnuContextCopyPrompt.Image = Properties.Resources.copy_24;
			mnuContextCopyPrompt.Name = "mnuContextCopyPrompt";
			mnuContextCopyPrompt.Size = new System.Drawing.Size(275, 32);
			mnuContextCopyPrompt.Text = "Copy...";
			//
			// mnuContextMovePrompt
			//
			mnuContextMovePrompt.Image = Properties.Resources.move_24;
			mnuContextMovePrompt.Name = "mnuContextMovePrompt";
			mnuContextMovePrompt.Size = new System.Drawing.Size(275, 32);
			mnuContextMovePrompt.Text = "Move...";
			//
			// mnuContextRename
			//
			mnuContextRename.Image = Properties.Resources.rename_24;
			mnuContextRename.Name = "mnuContextRename";
			mnuContextRename.Size = new System.Drawing.Size(275, 32);
			mnuContextRename.Text = "Rename...";
			//
			// mnuContextSeparatorEditingCommands2
			//
			mnuContextSeparatorEditingCommands2.Name = "mnuContextSeparatorEditingCommands2";
			mnuContextSeparatorEditingCommands2.Size = new System.Drawing.Size(272, 6);
			//
			// mnuContextDelete
			//
			mnuContextDelete.Image = Properties.Resources.delete_24;
			mnuContextDelete.Name = "mnuContextDelete";
			mnuContextDelete.Size = new System.Drawing.Size(275, 32);
			mnuContextDelete.Text = "Delete";
			//
			// ctlWait
			//
			ctlWait.BorderColor = System.Drawing.Color.Black;
			ctlWait.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			ctlWait.Location = new System.Drawing.Point(191, 246);
			ctlWait.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
			ctlWait.MinimumSize = new System.Drawing.Size(167, 4);
			ctlWait.Name = "ctlWait";
			ctlWait.ProgressBarMarqueeAnimationSpeed = 100;
			ctlWait.ProgressBarMaximum = 100;
			ctlWait.ProgressBarMinimum = 0;
			ctlWait.ProgressBarStep = 10;
			ctlWait.ProgressBarStyle = System.Windows.Forms.ProgressBarStyle.Blocks;
			ctlWait.ProgressBarValue = 0;
			ctlWait.ShowProgressBar = false;
			ctlWait.Size = new System.Drawing.Size(414, 118);
			ctlWait.TabIndex = 3;
			ctlWait.Text = "Please wait...";
			//
			// DialogPromptLibrary
			//
			AutoScaleDimensions = new System.Drawing.SizeF(10.0f, 25.0f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(996, 650);
			Controls.Add(ctlWait);
			Controls.Add(pnlContent);
			Controls.Add(pnlBottomButtonContainer);
			Controls.Add(ctlStatusBar);
			Controls.Add(ctlToolbar);
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			MinimumSize = new System.Drawing.Size(MinWidth, MinHeight);
			Name = "DialogPromptLibrary";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "CotranslatorAI Prompt Library";
			ctlToolbar.ResumeLayout(false);
			ctlToolbar.PerformLayout();
			ctlStatusBar.ResumeLayout(false);
			ctlStatusBar.PerformLayout();
			pnlBottomButtons.ResumeLayout(false);
			pnlBottomButtons.PerformLayout();
			pnlBottomButtonContainer.ResumeLayout(false);
			pnlBottomButtonContainer.PerformLayout();
			pnlContent.Panel1.ResumeLayout(false);
			pnlContent.Panel1.PerformLayout();
			pnlContent.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pnlContent).EndInit();
			pnlContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)ctlTree).EndInit();
			ctlTreeControls.ResumeLayout(false);
			ctlTreeControls.PerformLayout();
			ctlEditing.ResumeLayout(false);
			ctlEditing.PerformLayout();
			pnlParams.ResumeLayout(false);
			pnlParams.PerformLayout();
			pnlSaveButtonsContainer.ResumeLayout(false);
			pnlSaveButtonsContainer.PerformLayout();
			ctlContextMenu.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
