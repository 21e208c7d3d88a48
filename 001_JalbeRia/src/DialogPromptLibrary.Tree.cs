using JalbeRia.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Dravinor.OpenAi.Api;
using EvteRio.Windows.iGridLib;
using JaldeNia.IO;
using JaldeNia.Registry;
using JaldeNia.UI;

namespace JalbeRia
{
	/// <summary>
	/// The dialog's construction, fields and properties, the tree (loading, selection, navigation
	/// and the favorites folder), the library state kept in the registry, and prompt insertion
	/// mode.
	/// </summary>
	public partial class DialogPromptLibrary : Form
	{
		#region Fields =================================================================

		private const int MinWidth = 640;
		private const int MinHeight = 400;
		private const int MinPanelWidth = 150;

		/// <summary>
		/// The prompts folder's subfolder for the user's own prompts, the only part of the library
		/// that prompts can be moved into.
		/// </summary>
		private const string MyPromptsFolderName = "My Prompts";

		private static readonly string PromptLibraryKeyPath = AppHelpers.RegistrySubKey + "\\Prompt Library";

		private char[] DirectorySeparatorChars = "\\/".ToCharArray();

		private System.ComponentModel.IContainer components;
		private ToolStrip ctlToolbar;
		private ToolStripDropDownButton tlbButtonCreate;
		private ToolStripMenuItem tlbMenuCreatePrompt;
		private ToolStripMenuItem tlbMenuCreateFolder;
		private ToolStripButton tlbButtonCopy;
		private ToolStripButton tlbButtonMove;
		private ToolStripButton tlbButtonRename;
		private ToolStripButton tlbButtonDelete;
		private ToolStripSeparator tlbSepFavorite;
		private ToolStripButton tlbButtonFavorite;
		private ToolStripSeparator tlbSepTools;
		private ToolStripButton tlbButtonPromptFolder;
		private StatusStrip ctlStatusBar;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private FlowLayoutPanel pnlBottomButtons;
		private CheckBox chkCloseOnAction;
		private Button btnCopyPrompt;
		private Button btnLoadPrompt;
		private TableLayoutPanel pnlBottomButtonContainer;
		private SplitContainer pnlContent;
		private PromptTreeView ctlTree;
		private iGCellStyle iGrid1DefaultCellStyle;
		private iGColHdrStyle iGrid1DefaultColHdrStyle;
		private ToolStrip ctlTreeControls;
		private ToolStripButton tlbButtonRefresh;
		private ToolStripButton tlbButtonExpand;
		private ToolStripButton tlbButtonCollapse;
		private TableLayoutPanel ctlEditing;
		private Label lblPromptName;
		private ProperTextBox txtPromptName;
		private Button btnRename;
		private Label lblPromptText;
		private ProperTextBox txtPromptText;
		private TableLayoutPanel pnlParams;
		private Label lblShortcut;
		private Label lblShortcutAction;
		private ComboBox cboShortcutAction;
		private TextboxWithEditButton txtShortcut;
		private ToolTip toolTip1;
		private FavoritePromptParamsCtl ctlFavoriteParams;
		private TableLayoutPanel pnlSaveButtonsContainer;
		private Label lblUnsavedChanges;
		private Button btnSaveChanges;
		private Button btnUndoChanges;
		private ImageLabel ctlCurrentItemNotes;
		private iGCellStyle iGrid1RowTextColCellStyle;
		private ImageList imgList16;
		private ImageList imgList20;
		private ImageList imgList24;
		private ImageList imgList32;
		private ToolTip tlTemporaryTooltips;
		private System.Windows.Forms.Timer tmrTemporaryTooltips;
		private ImageList imgList48;
		private ContextMenuStrip ctlContextMenu;
		private ToolStripMenuItem mnuContextCreatePrompt;
		private ToolStripMenuItem mnuContextCreateFolder;
		private ToolStripSeparator mnuContextSeparatorFavorites;
		private ToolStripMenuItem mnuContextAddToFavorites;
		private ToolStripMenuItem mnuContextRemoveFromFavorites;
		private ToolStripSeparator mnuContextSeparatorEditingCommands1;
		private ToolStripMenuItem mnuContextCopyPrompt;
		private ToolStripMenuItem mnuContextMovePrompt;
		private ToolStripMenuItem mnuContextRename;
		private ToolStripSeparator mnuContextSeparatorEditingCommands2;
		private ToolStripMenuItem mnuContextDelete;
		private FormProgressIndicator ctlWait;

		private float? _fontSize;
		private bool _modalWindowOpen;
		private bool _favoritesUpdated;
		private bool _folderStatesUpdated;
		private bool _ignoreEvents;
		private bool _ignoreSetStandardPropertiesDirty;
		private bool _ignoreSetFavoritePropertiesDirty;
		private bool _isStandardPropertiesDirty;
		private bool _isFavoritePropertiesDirty;
		private bool _insertPromptMode;
		private string _oldPromptText;
		private PromptHotKey? _currentPromptHotKey;
		private PredefinedPromptShortcutAction? _currentPromptShortcutAction;
		private PredefinedPromptShortcutAction _shortcutActionInOptions;
		private PromptAuxInformationTracker _promptAuxInformationTracker = new PromptAuxInformationTracker();
		private CancellationTokenSource _cancellationTokenSource;

		/// <summary>
		/// The row whose prompt or folder the editing panel shows. For a favorites folder row this
		/// is the row of the prompt it points at.
		/// </summary>
		private iGRow _shownRow;

		#endregion

		#region Construction ===========================================================

		public DialogPromptLibrary()
		{
			InitializeComponent();

			// The action set in the options is what a prompt's "as per options" entry stands for.
			// A stored None falls back to the factory default, as None is that entry itself.
			var options = AppHelpers.GetConfigurationSettings();
			if (options.TryGetValue("prompt-shortcut-action", out var actionName) || options.TryGetValue("shortcut-action", out actionName))
			{
				var action = AppHelpers.PredefinedPromptShortcutActionFromString(actionName);
				_shortcutActionInOptions = action == PredefinedPromptShortcutAction.None ? AppHelpers.FactoryDefaultPromptShortcutAction : action;
			}
			else
			{
				_shortcutActionInOptions = AppHelpers.FactoryDefaultPromptShortcutAction;
			}

			InitSaveButtons();
			InitShortcutActionList();
			InitPromptHotKey();
			InitTemporaryTooltips();
			InitTree();
			pnlSaveButtonsContainer.Visible = false;
			ctlWait.Visible = false;
			btnLoadPrompt.Text = Resources.PromptSelector_Button_LoadPrompt;

			Load += OnFormLoad;
			Shown += OnFormFirstShown;
			Resize += OnFormResize;
			ResizeEnd += OnFormResizeEnd;
			Deactivate += OnFormDeactivate;
			FormClosing += OnFormClosing;
			BackColorChanged += OnFormBackColorChanged;

			tlbMenuCreatePrompt.Click += OnCreatePromptButtonClick;
			mnuContextCreatePrompt.Click += OnCreatePromptButtonClick;
			tlbMenuCreateFolder.Click += OnCreateFolderButtonClick;
			mnuContextCreateFolder.Click += OnCreateFolderButtonClick;
			tlbButtonCopy.Click += OnCopyButtonClick;
			mnuContextCopyPrompt.Click += OnCopyButtonClick;
			tlbButtonMove.Click += OnMoveButtonClick;
			mnuContextMovePrompt.Click += OnMoveButtonClick;
			tlbButtonRename.Click += OnRenameButtonClick;
			mnuContextRename.Click += OnRenameButtonClick;
			btnRename.Click += OnRenameButtonClick;
			tlbButtonDelete.Click += OnDeleteButtonClick;
			mnuContextDelete.Click += OnDeleteButtonClick;
			tlbButtonFavorite.Click += OnFavoriteButtonClick;
			mnuContextAddToFavorites.Click += OnAddToFavoritesMenuItemClick;
			mnuContextRemoveFromFavorites.Click += OnRemoveFromFavoritesMenuItemClick;
			tlbButtonPromptFolder.Click += OnOpenPromptFolderButtonClick;
			tlbButtonRefresh.Click += OnRefreshButtonClick;
			tlbButtonExpand.Click += OnExpandAllButtonClick;
			tlbButtonCollapse.Click += OnCollapseAllButtonClick;
			btnCopyPrompt.Click += OnCopyToClipboardButtonClick;
			btnLoadPrompt.Click += OnLoadPromptButtonClick;
			chkCloseOnAction.CheckedChanged += OnCloseOnActionCheckboxCheckedChanged;
			btnSaveChanges.Click += OnSaveButtonClick;
			btnUndoChanges.Click += OnUndoButtonClick;
			txtPromptText.TextChanged += OnPromptTextChanged;
			cboShortcutAction.SelectedIndexChanged += OnShortcutActionSelectedIndexChanged;
			txtShortcut.EditButtonClick += OnShortcutEditButtonClick;
			ctlFavoriteParams.ValueChanged += OnFavoriteParamsValueChanged;
			ctlWait.CancelButtonClick += OnProgressBoxCancelButtonClick;
			ctlTree.SelectionChanged += OnTreeSelectionChanged;
			ctlTree.RowExpandedChanged += OnTreeRowExpandedChanged;
			ctlContextMenu.Opening += OnContextMenuOpening;
			LicenseManager.Instance.EditionChanged += OnAppEditionChanged;
			Disposed += OnFormDisposed;

			LoadTree(LoadPromptLibraryState());
			SelectBestPromptRow();
			ActiveControl = ctlTree;
		}

		#endregion

		#region Properties =============================================================

		/// <summary>
		/// Font size in points of the dialog's text, or null for the designed size.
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
					Font = new Font(Font.FontFamily, _fontSize.Value, Font.Style);
				}
			}
		}

		/// <summary>
		/// The main window, which loaded prompts go to.
		/// </summary>
		public DialogMain MainAppWindow { get; set; }

		/// <summary>
		/// When set, Load prompt hands the prompt's path to it once, instead of to the main window.
		/// </summary>
		public Action<string> CustomPromptFileSelector { get; set; }

		/// <summary>
		/// When set, Load prompt hands the prompt's path to it once as the system prompt, instead
		/// of to the main window.
		/// </summary>
		public ConfigurationWindow ConfigurationWindow { get; set; }

		/// <summary>
		/// The prompt the editing panel shows, or null.
		/// </summary>
		public PredefinedPrompt SelectedPrompt
		{
			get { return GetCurrentPrompt(); }
		}

		/// <summary>
		/// Path of a prompt to select when the dialog is first shown.
		/// </summary>
		public string PromptToNavigateToOnLoad { get; set; }

		/// <summary>
		/// Path of a folder to select when the dialog is first shown, if no prompt is given.
		/// </summary>
		public string FolderToNavigateToOnLoad { get; set; }

		#endregion

		#region Navigation =============================================================

		public void NavigateToPrompt(string path)
		{
			foreach (iGRow row in ctlTree.Rows)
			{
				if (row.Cells[0].AuxValue is PredefinedPrompt prompt && string.Equals(prompt.FullPath, path, StringComparison.OrdinalIgnoreCase))
				{
					SelectRowAndFocusTreeByRowKey(row.Key);
					return;
				}
			}
		}

		public void NavigateToFolder(string path)
		{
			foreach (iGRow row in ctlTree.Rows)
			{
				if (row.Cells[0].AuxValue is PromptFolder folder && FileFolderHelpers.IsEqualFolder(folder.Path, path))
				{
					SelectRowAndFocusTreeByRowKey(row.Key);
					return;
				}
			}
		}

		/// <summary>
		/// Makes Load prompt hand the prompt to the companion program for insertion, until the
		/// mode is left.
		/// </summary>
		public void ActivatePromptInsertionMode()
		{
			_insertPromptMode = true;
			btnLoadPrompt.Text = Resources.PromptSelector_Button_InsertPrompt;
		}

		/// <summary>
		/// Leaves prompt insertion mode when the dialog stays open after an insertion (close) or
		/// has lost the focus to another window (persistent). A dialog that closes ends the mode
		/// with itself.
		/// </summary>
		private void DeactivatePromptInsertionMode(bool persistent = false, bool close = false)
		{
			if (!_insertPromptMode || !(persistent || close))
			{
				return;
			}

			_insertPromptMode = false;
			btnLoadPrompt.Text = Resources.PromptSelector_Button_LoadPrompt;
		}

		private iGRow GetTreeRowByKey(string rowKey)
		{
			foreach (iGRow row in ctlTree.Rows)
			{
				if (row.Key == rowKey)
				{
					return row;
				}
			}

			return null;
		}

		private void SelectRowAndFocusTreeByRowKey(string rowKey)
		{
			iGRow row = GetTreeRowByKey(rowKey);
			if (row == null)
			{
				SelectBestPromptRow();
				return;
			}

			row.Selected = true;
			row.EnsureVisible();
			ctlTree.Focus();
		}

		/// <summary>
		/// Selects the first folder, or the first prompt when there is no folder.
		/// </summary>
		private void SelectBestPromptRow()
		{
			iGRow bestRow = null;
			foreach (iGRow row in ctlTree.Rows)
			{
				if (row.Cells[0].AuxValue is PromptFolder)
				{
					bestRow = row;
					break;
				}

				if (bestRow == null && row.Cells[0].AuxValue is PredefinedPrompt)
				{
					bestRow = row;
				}
			}

			if (bestRow != null)
			{
				bestRow.Selected = true;
				bestRow.EnsureVisible();
			}
		}

		#endregion

		#region Tree ===================================================================

		private void InitTree()
		{
			// The images are sized for the row height that the font needs.
			int minHeight = ctlTree.GetPreferredRowHeight(true, false) - 4;
			ImageList imgList = minHeight < 20 ? imgList16 : minHeight < 24 ? imgList20 : minHeight < 32 ? imgList24 : minHeight < 48 ? imgList32 : imgList48;
			string size = imgList.ImageSize.Width.ToString();
			foreach (string key in new[] { "prompt", "folder", "favorite", "promptlink", "prompthot" })
			{
				string resourceName = (key == "favorite" ? "favorites" : key == "promptlink" ? "shortcut" : key) + "_" + size;
				imgList.Images.Add(key, (Image)Resources.ResourceManager.GetObject(resourceName));
			}

			ctlTree.Init(imgList);
			ctlTree.ContextMenuStrip = ctlContextMenu;
		}

		/// <summary>
		/// Fills the tree from the prompts folder: the favorites folder, then every folder and
		/// prompt file (*.txt) below the prompts folder. The state gives the collapsed folders and
		/// the favorites.
		/// </summary>
		private void LoadTree(PromptLibraryState state)
		{
			string promptsFolderPath = AppHelpers.GetPromptsFolderPath();
			Directory.CreateDirectory(Path.Combine(promptsFolderPath, MyPromptsFolderName));

			bool oldIgnoreEvents = _ignoreEvents;
			try
			{
				_ignoreEvents = true;
				ctlTree.BeginUpdate();
				ctlTree.ClearRows();
				_promptAuxInformationTracker = new PromptAuxInformationTracker();

				ctlTree.AddFavoritesFolderRow(state.FavoritesCollapsed);
				AddFolderContentRows(promptsFolderPath, null, state);

				foreach (FavoritePromptState favorite in state.Favorites)
				{
					foreach (iGRow row in ctlTree.Rows)
					{
						if (row.Cells[0].AuxValue is PredefinedPrompt prompt && string.Equals(prompt.FullPath, favorite.Path, StringComparison.OrdinalIgnoreCase))
						{
							ctlTree.AddFavoriteRow(row);
							_promptAuxInformationTracker.UpdateFavoriteProperties(prompt, favorite.ShowOnPromptButtonList, favorite.ShowOnQuickRunMenu);
							break;
						}
					}
				}
			}
			finally
			{
				ctlTree.EndUpdate();
				_ignoreEvents = oldIgnoreEvents;
			}

			ShowSelectedItem();
		}

		private void AddFolderContentRows(string folderPath, iGRow parentRow, PromptLibraryState state)
		{
			string[] folderPaths = Directory.GetDirectories(folderPath);
			Array.Sort(folderPaths, StringComparer.OrdinalIgnoreCase);
			foreach (string subfolderPath in folderPaths)
			{
				var folder = new PromptFolder(subfolderPath, FileFolderHelpers.GetFolderName(subfolderPath));
				iGRow folderRow = ctlTree.AddFolderRow(folder, folder.Name, parentRow, state.CollapsedFolderPaths.Contains(subfolderPath));
				AddFolderContentRows(subfolderPath, folderRow, state);
			}

			string[] promptPaths = Directory.GetFiles(folderPath, "*.txt");
			Array.Sort(promptPaths, StringComparer.OrdinalIgnoreCase);
			var reader = new PredefinedPromptReaderWriter();
			foreach (string promptPath in promptPaths)
			{
				PredefinedPrompt prompt = reader.ReadFromFile(promptPath);
				if (prompt != null)
				{
					ctlTree.AddPromptRow(prompt, parentRow);
				}
			}
		}

		private void OnTreeSelectionChanged(object sender, EventArgs e)
		{
			if (_ignoreEvents)
			{
				return;
			}

			try
			{
				// Edits of a prompt whose row is gone can't be saved any more.
				if (_shownRow != null && !IsRowInTree(_shownRow))
				{
					SetAllPromptPropertiesDirty(false);
				}

				if (!SaveUnsavedChangesIfNeeded() && _shownRow != null)
				{
					// The edits could not be saved, so their prompt stays selected.
					bool oldIgnoreEvents = _ignoreEvents;
					try
					{
						_ignoreEvents = true;
						_shownRow.Selected = true;
					}
					finally
					{
						_ignoreEvents = oldIgnoreEvents;
					}
					return;
				}

				ShowSelectedItem();
			}
			catch (Exception ex)
			{
				AppExceptionHandler.HandleException(ex);
			}
		}

		private void OnTreeRowExpandedChanged(object sender, EventArgs e)
		{
			if (!_ignoreEvents)
			{
				_folderStatesUpdated = true;
			}
		}

		private bool IsRowInTree(iGRow row)
		{
			return row.Index < ctlTree.Rows.Count && ctlTree.Rows[row.Index] == row;
		}

		private bool IsFavoritePromptRow(iGRow row)
		{
			return row.Cells[0].AuxValue is PromptTreeViewFavoriteRowLink;
		}

		/// <summary>
		/// The row of the prompt that the row shows: the row itself, or for a favorites folder
		/// row, the row it points at. Null for any other row.
		/// </summary>
		private iGRow GetPromptRow(iGRow row)
		{
			if (row.Cells[0].AuxValue is PromptTreeViewFavoriteRowLink link)
			{
				return GetTreeRowByKey(link.LinkedPromptRowKey);
			}

			return row.Cells[0].AuxValue is PredefinedPrompt ? row : null;
		}

		private PredefinedPrompt GetCurrentPrompt()
		{
			return GetCurrentPromptAndRow()?.Item1;
		}

		private Tuple<PredefinedPrompt, iGRow> GetCurrentPromptAndRow()
		{
			if (_shownRow == null || !(_shownRow.Cells[0].AuxValue is PredefinedPrompt prompt))
			{
				return null;
			}

			return Tuple.Create(prompt, _shownRow);
		}

		/// <summary>
		/// Fills the editing panel from the selected row.
		/// </summary>
		private void ShowSelectedItem()
		{
			_shownRow = null;
			ResetOldPromptTextForNewItem();
			ResetCurrentPromptShortcutActionForNewItem();
			ResetCurrentPromptHotKeyForNewItem();
			SetAllPromptPropertiesDirty(false);

			iGRow selectedRow = ctlTree.SelectedRows.Count > 0 ? ctlTree.SelectedRows[0] : null;
			object item = selectedRow?.Cells[0].AuxValue;
			iGRow promptRow = selectedRow == null ? null : GetPromptRow(selectedRow);
			var folder = item as PromptFolder;
			UpdateCommandStates(selectedRow, promptRow);

			if (folder == null && promptRow == null)
			{
				ShowHideItemEditingControls(false);
				toolStripStatusLabel1.Text = "";
				return;
			}

			bool oldIgnoreEvents = _ignoreEvents;
			bool oldIgnoreStandard = _ignoreSetStandardPropertiesDirty;
			bool oldIgnoreFavorite = _ignoreSetFavoritePropertiesDirty;
			try
			{
				_ignoreEvents = true;
				_ignoreSetStandardPropertiesDirty = true;
				_ignoreSetFavoritePropertiesDirty = true;

				if (folder != null)
				{
					lblPromptName.Text = Resources.PromptSelector_Label_FolderName;
					txtPromptName.Text = folder.Name;
					ShowNotice(AppHelpers.IsReadonlyFolder(folder.Path, false) ? Resources.PromptSelector_Notice_ReadonlyFolder : null);
					lblPromptText.Visible = txtPromptText.Visible = pnlParams.Visible = false;
					toolStripStatusLabel1.Text = folder.Path;
				}
				else
				{
					var prompt = (PredefinedPrompt)promptRow.Cells[0].AuxValue;
					_shownRow = promptRow;
					bool isReadonly = AppHelpers.IsReadonlyPromptLocation(prompt.FullPath, false);

					lblPromptName.Text = Resources.PromptSelector_Label_PromptName;
					txtPromptName.Text = prompt.Name;
					txtPromptText.Text = prompt.Text;
					txtPromptText.ReadOnly = isReadonly;
					_oldPromptText = prompt.Text;
					txtShortcut.ReadOnly = isReadonly;
					var hotKey = GetPromptHotKeyFromString(prompt.ShortcutKey);
					SetTextboxShortcut(hotKey, false);
					SetComboboxShortcutAction(prompt.ShortcutAction, !isReadonly && hotKey != null, hotKey != null, false);

					bool isFavoriteRow = IsFavoritePromptRow(selectedRow);
					ctlFavoriteParams.Visible = isFavoriteRow;
					if (isFavoriteRow)
					{
						PromptAuxInformation auxInformation = _promptAuxInformationTracker.GetAuxInformation(prompt);
						ctlFavoriteParams.ShowOnPromptButtonList = (auxInformation == null ? true : auxInformation.ShowOnPromptButtonList);
						ctlFavoriteParams.ShowOnQuickRunMenu = (auxInformation == null ? true : auxInformation.ShowOnQuickRunMenu);
					}

					ShowNotice(isReadonly ? Resources.PromptSelector_Notice_ReadonlyPrompt : null);
					lblPromptText.Visible = txtPromptText.Visible = pnlParams.Visible = true;
					toolStripStatusLabel1.Text = prompt.FullPath;
				}
			}
			finally
			{
				_ignoreEvents = oldIgnoreEvents;
				_ignoreSetStandardPropertiesDirty = oldIgnoreStandard;
				_ignoreSetFavoritePropertiesDirty = oldIgnoreFavorite;
			}

			ShowHideItemEditingControls(true);
		}

		private void ShowNotice(string notice)
		{
			ctlCurrentItemNotes.Text = notice ?? "";
			ctlCurrentItemNotes.Visible = notice != null;
		}

		private void ShowHideItemEditingControls(bool show)
		{
			ctlEditing.Visible = show;
		}

		/// <summary>
		/// Enables the commands that apply to the selected row.
		/// </summary>
		private void UpdateCommandStates(iGRow selectedRow, iGRow promptRow)
		{
			object item = selectedRow?.Cells[0].AuxValue;
			bool isFolder = item is PromptFolder;
			bool isPrompt = promptRow != null;
			bool hasFavorite = isPrompt && ctlTree.GetFavoritePromptRowForPromptRow(promptRow) != null;

			tlbButtonCopy.Enabled = mnuContextCopyPrompt.Enabled = isPrompt;
			tlbButtonMove.Enabled = mnuContextMovePrompt.Enabled = isPrompt;
			tlbButtonRename.Enabled = mnuContextRename.Enabled = btnRename.Enabled = isFolder || isPrompt;
			tlbButtonDelete.Enabled = mnuContextDelete.Enabled = isFolder || isPrompt;
			tlbButtonFavorite.Enabled = isPrompt;
			tlbButtonFavorite.Checked = hasFavorite;
			mnuContextAddToFavorites.Enabled = isPrompt && !hasFavorite;
			mnuContextRemoveFromFavorites.Enabled = hasFavorite;
			btnCopyPrompt.Enabled = btnLoadPrompt.Enabled = isPrompt;
		}

		private void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			iGRow selectedRow = ctlTree.SelectedRows.Count > 0 ? ctlTree.SelectedRows[0] : null;
			UpdateCommandStates(selectedRow, selectedRow == null ? null : GetPromptRow(selectedRow));
		}

		private void OnPromptTextChanged(object sender, EventArgs e)
		{
			if (_ignoreEvents)
			{
				return;
			}

			SetStandardPromptPropertiesDirty(true);
		}

		/// <summary>
		/// Brings the favorites folder in line with the tree: drops favorites whose prompt row is
		/// gone and gives the others their prompt's current name.
		/// </summary>
		private void UpdateFavoritesFolder()
		{
			iGRow favoritesRow = ctlTree.GetFavoritesFolderRow();
			if (favoritesRow == null)
			{
				return;
			}

			int index = favoritesRow.Index + 1;
			while (index < ctlTree.Rows.Count && ctlTree.Rows[index].Level > favoritesRow.Level)
			{
				iGRow favoriteRow = ctlTree.Rows[index];
				var link = favoriteRow.Cells[0].AuxValue as PromptTreeViewFavoriteRowLink;
				iGRow promptRow = link == null ? null : GetTreeRowByKey(link.LinkedPromptRowKey);
				if (promptRow == null)
				{
					ctlTree.RemoveRow(favoriteRow);
					continue;
				}

				ctlTree.RenameNode(favoriteRow, Convert.ToString(promptRow.Cells[0].Value));
				index++;
			}
		}

		/// <summary>
		/// The number of the user's own prompts: those outside the read-only locations.
		/// </summary>
		private int GetUserPromptCount()
		{
			int count = 0;
			foreach (iGRow row in ctlTree.Rows)
			{
				if (row.Cells[0].AuxValue is PredefinedPrompt prompt && !AppHelpers.IsReadonlyPromptLocation(prompt.FullPath, false))
				{
					count++;
				}
			}

			return count;
		}

		/// <summary>
		/// Tells the user when they have more prompts of their own than their edition allows.
		/// </summary>
		private void ShowPromptRestrictionsMessage()
		{
			int maxUserPrompts = LicenseManager.Instance.GetMaxUserPrompts();
			if (maxUserPrompts == 0 || GetUserPromptCount() <= maxUserPrompts)
			{
				return;
			}

			try
			{
				_modalWindowOpen = true;
				MessageBox.Show(string.Format(Resources.Licensing_Message_PromptLibrary_UserPromptLimitExceeded, maxUserPrompts), Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			finally
			{
				_modalWindowOpen = false;
			}
		}

		private void OnAppEditionChanged(object sender, EventArgs e)
		{
			ShowPromptRestrictionsMessage();
		}

		/// <summary>
		/// A form that is disposed without being closed (as Mono leaves the forms that a closed
		/// window owns) must not stay hooked to the licence manager either.
		/// </summary>
		private void OnFormDisposed(object sender, EventArgs e)
		{
			LicenseManager.Instance.EditionChanged -= OnAppEditionChanged;
		}

		#endregion

		#region Outside the dialog =====================================================

		private void ReloadPromptsInCompanionApp()
		{
			KeyboardShortcutManager.Instance.RaisePromptFilesUpdated();
			CompanionAppHelpers.RequestCompanionToReloadPrompts();
		}

		/// <summary>
		/// When the custom system prompt's file is gone (deleted, renamed or moved), the default system prompt is selected again.
		/// </summary>
		private void ValidateCustomSystemPrompt()
		{
			AiSystemMessage systemMessage = new AppConfigurationManager().ReadFromConfigurationFile(out bool _).SystemMessage;
			if (systemMessage.Type == AiSystemMessageOptions.Custom && !File.Exists(systemMessage.CustomPromptFilePath))
			{
				MainAppWindow?.SaveSystemMessage(new AiSystemMessage(AiSystemMessageOptions.Default, null));
			}
		}

		/// <summary>
		/// The main window keeps no prompt button list yet, so there is nothing to refresh.
		/// </summary>
		private void UpdatePromptButtonListInMainWindow()
		{
		}

		/// <summary>
		/// Saves the favorites when they changed. Nothing else in the program lists them yet.
		/// </summary>
		private void SaveFavoritesAndUpdateFavoritePromptsListManager()
		{
			if (!_favoritesUpdated)
			{
				return;
			}

			SavePromptLibraryState(GetPromptLibraryStateFromUi());
		}

		#endregion

		#region Library state ==========================================================

		private class FavoritePromptState
		{
			public string Path { get; set; }
			public bool ShowOnPromptButtonList { get; set; }
			public bool ShowOnQuickRunMenu { get; set; }
		}

		/// <summary>
		/// What the library keeps between sessions: the collapsed folders and the favorites.
		/// </summary>
		private class PromptLibraryState
		{
			public bool FavoritesCollapsed { get; set; }
			public List<string> CollapsedFolderPaths { get; } = new List<string>();
			public List<FavoritePromptState> Favorites { get; } = new List<FavoritePromptState>();
		}

		private PromptLibraryState GetPromptLibraryStateFromUi()
		{
			var state = new PromptLibraryState();
			foreach (iGRow row in ctlTree.Rows)
			{
				object item = row.Cells[0].AuxValue;
				if (item is SpecialPromptFolders)
				{
					state.FavoritesCollapsed = !row.Expanded;
				}
				else if (item is PromptFolder folder && !row.Expanded)
				{
					state.CollapsedFolderPaths.Add(folder.Path);
				}
				else if (item is PromptTreeViewFavoriteRowLink)
				{
					PredefinedPrompt prompt = ctlTree.GetLinkedPromptFromFavoritePromptRow(row);
					if (prompt != null)
					{
						PromptAuxInformation auxInformation = _promptAuxInformationTracker.GetAuxInformation(prompt);
						state.Favorites.Add(new FavoritePromptState
						{
							Path = prompt.FullPath,
							ShowOnPromptButtonList = auxInformation == null || auxInformation.ShowOnPromptButtonList,
							ShowOnQuickRunMenu = auxInformation == null || auxInformation.ShowOnQuickRunMenu
						});
					}
				}
			}

			return state;
		}

		/// <summary>
		/// Writes the state to the registry: the collapsed folder paths one a line, and each
		/// favorite as a line "B;Q;path", where B and Q are 1 or 0 for showing it on the prompt
		/// button list and on the Quick Run menu.
		/// </summary>
		private void SavePromptLibraryState(PromptLibraryState state)
		{
			var favoriteLines = new List<string>();
			foreach (FavoritePromptState favorite in state.Favorites)
			{
				favoriteLines.Add((favorite.ShowOnPromptButtonList ? "1;" : "0;") + (favorite.ShowOnQuickRunMenu ? "1;" : "0;") + favorite.Path);
			}

			RegistryHelpers.SaveBooleanValue(RegistryHive.CurrentUser, PromptLibraryKeyPath, "FavoritesCollapsed", state.FavoritesCollapsed);
			RegistryHelpers.SaveStringValue(RegistryHive.CurrentUser, PromptLibraryKeyPath, "CollapsedFolders", string.Join("\n", state.CollapsedFolderPaths));
			RegistryHelpers.SaveStringValue(RegistryHive.CurrentUser, PromptLibraryKeyPath, "FavoritePrompts", string.Join("\n", favoriteLines));
		}

		private PromptLibraryState LoadPromptLibraryState()
		{
			var state = new PromptLibraryState();
			state.FavoritesCollapsed = RegistryHelpers.GetBooleanValue(RegistryHive.CurrentUser, PromptLibraryKeyPath, "FavoritesCollapsed", false);
			string collapsedFolders = RegistryHelpers.GetStringValue(RegistryHive.CurrentUser, PromptLibraryKeyPath, "CollapsedFolders", "");
			state.CollapsedFolderPaths.AddRange(collapsedFolders.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));

			string favorites = RegistryHelpers.GetStringValue(RegistryHive.CurrentUser, PromptLibraryKeyPath, "FavoritePrompts", "");
			foreach (string line in favorites.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] parts = line.Split(new[] { ';' }, 3);
				if (parts.Length == 3)
				{
					state.Favorites.Add(new FavoritePromptState { ShowOnPromptButtonList = parts[0] == "1", ShowOnQuickRunMenu = parts[1] == "1", Path = parts[2] });
				}
			}

			return state;
		}

		#endregion
	}
}
