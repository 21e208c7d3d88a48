/*
 * Runs the prompt library dialog's form events and the editing of the selected prompt's text,
 * hotkey, shortcut action and favorite flags. Two dirty flags, one for standard and one for
 * favorite properties, decide whether the save panel shows. The guard flags _ignoreEvents,
 * _ignoreSetStandardPropertiesDirty and _ignoreSetFavoritePropertiesDirty let code refill controls
 * without marking anything dirty. Saving writes the prompt file and copies the values back into
 * the in-memory prompt, while undo rebuilds the controls from that prompt and _oldPromptText.
 * Every modal box is wrapped in _modalWindowOpen so OnFormDeactivate ignores focus moving to the
 * dialog's own popups, and window size, splitter width and the close-after-action choice are kept
 * in the registry between sessions.
 */
using JalbeRia.Properties;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using JaldeNia;
using JaldeNia.Registry;
using JaldeNia.UI;

namespace JalbeRia
{
	public partial class DialogPromptLibrary : Form
	{
		/// <summary>
		/// async void handler: the impl is awaited inside try, so any exception it throws goes to
		/// the app handler rather than escaping the event.
		/// </summary>
		private async void OnLoadPromptButtonClick(object sender, EventArgs e)
		{
			try
			{
				await OnLoadPromptButtonClickImpl();
			}
			catch (Exception ex)
			{
				AppExceptionHandler.HandleException(ex);
			}
		}

		private void OnOpenPromptFolderButtonClick(object sender, EventArgs e)
		{
			try
			{
				string folder = AppHelpers.GetPromptsFolderPath();
				// A missing folder only produces a warning, and the method returns before Explorer
				// is started.
				if (!Directory.Exists(folder))
				{
					try
					{
						// _modalWindowOpen stays true while the box is up, so the Deactivate event
						// it triggers skips DeactivatePromptInsertionMode; finally clears it even
						// if Show throws.
						_modalWindowOpen = true;
						MessageBox.Show(Resources.Message_PromptFolderNotFound, Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					finally
					{
						_modalWindowOpen = false;
					}
					return;
				}

				// Explorer opens the folder first, then the notice is shown; it receives the same
				// current-user registry key this dialog uses for its other settings.
				Process.Start("explorer.exe", folder);

				try
				{
					_modalWindowOpen = true;
					DoNotAskMeAgainMessageBox.Show(
						Resources.PromptSelector_Notification_OpenPromptsFolder,
						Resources.PromptSelector_Notification_OpenPromptsFolder_Title,
						Resources.DoNotAskMeAgainDialog_CheckboxText_DoNotWarn,
						DoNotAskMeAgainButtonSet.Ok,
						DoNotAskMeAgainDefaultButton.Ok,
						"Software\\CotranslatorAI\\Prompt Library",
						"PromptFolderEditingResponse",
						RegistryHive.CurrentUser,
						DoNotAskMeAgainOptions.None,
						this.DisplayFontSize);
				}
				finally
				{
					_modalWindowOpen = false;
				}
			}
			catch (Exception ex)
			{
				AppExceptionHandler.HandleException(ex);
			}
		}

		#region Dialog events ==========================================================

		/// <summary>
		/// Reruns the splitter configuration each time the form's back color changes.
		/// </summary>
		private void OnFormBackColorChanged(object sender, EventArgs e)
		{
			CommonControlHelpers.ConfigureSplitterForVisibility(pnlContent);
		}

		private void OnFormFirstShown(object sender, EventArgs e)
		{
			// Done here and on ResizeEnd because the minimum depends on the form's current width.
			SetFirstSplitterPanelMinSize();

			if (ctlTree.SelectedRows.Count > 0)
			{
				ctlTree.SelectedRows[0].EnsureVisible();
			}

			if (this.MainAppWindow != null)
			{
				// Display in the center of the parent window.
				Point startLocation = new Point(MainAppWindow.Left + MainAppWindow.Width / 2 - this.Width / 2, MainAppWindow.Top + MainAppWindow.Height / 2 - this.Height / 2);
				this.Location = startLocation;
			}

			ShowPromptRestrictionsMessage();

			// A prompt target takes priority; the folder is navigated to only when no prompt name
			// is set.
			if (!string.IsNullOrEmpty(this.PromptToNavigateToOnLoad))
			{
				this.NavigateToPrompt(this.PromptToNavigateToOnLoad);
			}
			else if (!string.IsNullOrEmpty(this.FolderToNavigateToOnLoad))
			{
				this.NavigateToFolder(this.FolderToNavigateToOnLoad);
			}
		}

		private void OnFormResize(object sender, EventArgs e)
		{
			// The wait box is re-centered only while visible; ShowHideProgressBox centers it again
			// whenever it is shown.
			if (ctlWait.Visible)
			{
				ctlWait.CenterInsideParent();
			}
		}

		private void OnFormResizeEnd(object sender, EventArgs e)
		{
			SetFirstSplitterPanelMinSize();
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			// Each restore ignores stored values that are missing or out of range, leaving the
			// designer defaults.
			RestoreFormSize();
			RestoreSplitterSizes();
			RestoreNoCloseAfterActionParam();
		}

		private void OnFormDeactivate(object sender, EventArgs e)
		{
			// Focus lost to the dialog's own message boxes or hotkey editor must not end insertion
			// mode; any other deactivation ends it persistently.
			if (_modalWindowOpen)
			{
				return;
			}

			DeactivatePromptInsertionMode(persistent: true);
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Only a user close can be cancelled; closes for other reasons skip the question and
			// go straight to saving UI settings.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				if (!CanCloseDialog())
				{
					e.Cancel = true;
					return;
				}
			}

			SaveAllUiSettings();
			// Unsubscribing keeps the license singleton's event from holding and calling this
			// closed form.
			LicenseManager.Instance.EditionChanged -= OnAppEditionChanged;
		}

		private void SaveAllUiSettings()
		{
			// Library state is written only if folder states or favorites changed this session;
			// size, splitter and the checkbox are saved every time.
			if (_folderStatesUpdated || _favoritesUpdated)
			{
				var currentState = GetPromptLibraryStateFromUi();
				SavePromptLibraryState(currentState);
			}

			SaveFormSize();
			SaveSplitterSize();
			SaveNoCloseAfterActionParam();
		}

		#endregion

		#region Various ================================================================

		private void SetStandardPromptPropertiesDirty(bool newState)
		{
			// While the guard is set, the call is ignored, so controls can be filled from a prompt
			// without flagging edits.
			if (_ignoreSetStandardPropertiesDirty)
			{
				return;
			}

			_isStandardPropertiesDirty = newState;
			// The save panel shows while either flag is set.
			pnlSaveButtonsContainer.Visible = _isStandardPropertiesDirty || _isFavoritePropertiesDirty;
		}

		private void SetFavoritePromptPropertiesDirty(bool newState)
		{
			if (_ignoreSetFavoritePropertiesDirty)
			{
				return;
			}

			_isFavoritePropertiesDirty = newState;
			pnlSaveButtonsContainer.Visible = _isStandardPropertiesDirty || _isFavoritePropertiesDirty;
		}

		private void SetAllPromptPropertiesDirty(bool newState)
		{
			// Does nothing if either guard is active, leaving both flags unchanged.
			if (_ignoreSetFavoritePropertiesDirty || _ignoreSetStandardPropertiesDirty)
			{
				return;
			}

			_isStandardPropertiesDirty = newState;
			_isFavoritePropertiesDirty = newState;
			pnlSaveButtonsContainer.Visible = _isStandardPropertiesDirty || _isFavoritePropertiesDirty;
		}

		private bool IsDirty()
		{
			return _isStandardPropertiesDirty || _isFavoritePropertiesDirty;
		}

		#endregion

		/// <summary>
		/// Returns true when nothing is pending and false without a prompt or row. On a successful
		/// write, text, key and action are copied into the in-memory prompt so undo and later
		/// comparisons use the saved values; if the write fails, the dirty flag and save panel
		/// remain.
		/// </summary>
		private bool SaveChangesToStandardProperties(PredefinedPrompt selectedPrompt, iGRow promptRow)
		{
			if (!_isStandardPropertiesDirty)
			{
				return true;
			}

			if (selectedPrompt == null || promptRow == null)
			{
				return false;
			}

			// Save changes to prompt.
			PredefinedPrompt modifiedPrompt = CreatePromptObjectFromUi();
			PredefinedPromptReaderWriter promptWriter = new PredefinedPromptReaderWriter();
			bool success = promptWriter.WriteToFile(modifiedPrompt, selectedPrompt.FullPath);
			if (success)
			{
				// Must be computed before the copies below overwrite selectedPrompt.ShortcutKey,
				// or it would always be false.
				bool hotKeyChanged = !string.Equals(selectedPrompt.ShortcutKey, modifiedPrompt.ShortcutKey, StringComparison.Ordinal);

				selectedPrompt.Text = modifiedPrompt.Text;
				selectedPrompt.ShortcutKey = modifiedPrompt.ShortcutKey;
				selectedPrompt.ShortcutAction = modifiedPrompt.ShortcutAction;
				// Undo now goes back to the saved text.
				_oldPromptText = modifiedPrompt.Text;

				if (hotKeyChanged)
				{
					// Row icon refresh and the companion reload happen only when the hotkey string
					// changed under an ordinal comparison.
					this.ctlTree.UpdatePromptRowIcon(promptRow);
				}

				SetStandardPromptPropertiesDirty(false);

				if (hotKeyChanged)
				{
					ReloadPromptsInCompanionApp();
				}
			}

			return success;
		}

		/// <summary>
		/// Returns true when nothing is pending and false without a prompt or row; a prompt with no
		/// favorite row returns true and writes nothing.
		/// </summary>
		private bool SaveChangesToFavoriteProperties(PredefinedPrompt selectedPrompt, iGRow promptRow)
		{
			if (!_isFavoritePropertiesDirty)
			{
				return true;
			}

			if (selectedPrompt == null || promptRow == null)
			{
				return false;
			}

			iGRow favoriteRow = ctlTree.GetFavoritePromptRowForPromptRow(promptRow);
			if (favoriteRow == null)
			{
				return true;
			}

			_promptAuxInformationTracker.UpdateFavoriteProperties(selectedPrompt, ctlFavoriteParams.ShowOnPromptButtonList, ctlFavoriteParams.ShowOnQuickRunMenu);
			// Marks favorites as changed so SaveAllUiSettings also writes library state when the
			// dialog closes.
			_favoritesUpdated = true;

			SaveFavoritesAndUpdateFavoritePromptsListManager();

			SetFavoritePromptPropertiesDirty(false);

			return true;
		}

		/// <summary>
		/// Standard properties are saved first, and favorites only if that succeeded. For example,
		/// a failed file write returns false with favorites untouched and both flags still set.
		/// </summary>
		private bool SaveChanges()
		{
			if (!_isStandardPropertiesDirty && !_isFavoritePropertiesDirty)
			{
				return true;
			}

			Tuple<PredefinedPrompt, iGRow> currentPromptAndRow = GetCurrentPromptAndRow();
			if (currentPromptAndRow == null)
			{
				return false;
			}

			PredefinedPrompt selectedPrompt = currentPromptAndRow.Item1;
			iGRow promptRow = currentPromptAndRow.Item2;
			if (selectedPrompt == null || promptRow == null)
			{
				return false;
			}

			// The short-circuit means the file is written only when standard properties are dirty.
			bool success = !_isStandardPropertiesDirty || SaveChangesToStandardProperties(selectedPrompt, promptRow);

			bool favoriteSuccess = false;
			if (success)
			{
				favoriteSuccess = !_isFavoritePropertiesDirty || SaveChangesToFavoriteProperties(selectedPrompt, promptRow);
			}

			return success && favoriteSuccess;
		}

		/// <summary>
		/// Builds a detached prompt from the controls; a missing or invalid hotkey leaves
		/// ShortcutKey unset, a null action becomes None, and only leading whitespace is trimmed,
		/// so "  Hi\n" becomes "Hi\n".
		/// </summary>
		private PredefinedPrompt CreatePromptObjectFromUi()
		{
			var result = new PredefinedPrompt();

			if (_currentPromptHotKey != null)
			{
				if (_currentPromptHotKey.Value.IsValid)
				{
					result.ShortcutKey = _currentPromptHotKey.Value.ToString();
				}
			}

			result.ShortcutAction = _currentPromptShortcutAction ?? PredefinedPromptShortcutAction.None;
			result.Text = this.txtPromptText.Text.TrimStart();

			return result;
		}

		/// <summary>
		/// Folder rows have nothing to undo. For a prompt, both flags are cleared first, then
		/// controls are refilled under guards so their change handlers can't set them again; with
		/// no prompt the editors are hidden.
		/// </summary>
		private void UndoChanges()
		{
			if (ctlTree.SelectedRows.Count == 0)
			{
				ShowHideItemEditingControls(false);
				return;
			}

			iGRow selectedRow = ctlTree.SelectedRows[0];
			var auxValue = selectedRow.Cells[0].AuxValue;
			PromptFolder selectedFolder = auxValue as PromptFolder;
			if (selectedFolder != null)
			{
				return;
			}

			PredefinedPrompt selectedPrompt = GetCurrentPrompt();
			if (selectedPrompt != null)
			{
				SetAllPromptPropertiesDirty(false);

				bool oldIgnoreEvents = _ignoreEvents;
				try
				{
					_ignoreEvents = true;

					bool oldIgnoreSetFavoritePropertiesDirty = _ignoreSetFavoritePropertiesDirty;
					try
					{
						_ignoreSetFavoritePropertiesDirty = true;

						if (IsFavoritePromptRow(selectedRow))
						{
							PromptAuxInformation oldAuxInformation = _promptAuxInformationTracker.GetAuxInformation(selectedPrompt);
							// With no aux record, both favorite options fall back to true.
							ctlFavoriteParams.ShowOnPromptButtonList = (oldAuxInformation == null ? true : oldAuxInformation.ShowOnPromptButtonList);
							ctlFavoriteParams.ShowOnQuickRunMenu = (oldAuxInformation == null ? true : oldAuxInformation.ShowOnQuickRunMenu);
						}
					}
					finally
					{
						_ignoreSetFavoritePropertiesDirty = oldIgnoreSetFavoritePropertiesDirty;
					}

					bool oldIgnoreSetStandardPropertiesDirty = _ignoreSetStandardPropertiesDirty;
					try
					{
						_ignoreSetStandardPropertiesDirty = true;

						// Text comes from _oldPromptText, the last loaded or saved text, while
						// hotkey and action come from selectedPrompt, which a successful save
						// updates.
						this.txtPromptText.Text = _oldPromptText;

						var hotKey = GetPromptHotKeyFromString(selectedPrompt.ShortcutKey);
						this.SetTextboxShortcut(hotKey, true);
						// The combo is enabled only when a hotkey exists and the shortcut box is
						// editable; the label needs only a hotkey.
						this.SetComboboxShortcutAction(selectedPrompt.ShortcutAction, !txtShortcut.ReadOnly && hotKey != null, hotKey != null, true);
					}
					finally
					{
						_ignoreSetStandardPropertiesDirty = oldIgnoreSetStandardPropertiesDirty;
					}
				}
				finally
				{
					_ignoreEvents = oldIgnoreEvents;
				}
			}
			else
			{
				ShowHideItemEditingControls(false);
				SetAllPromptPropertiesDirty(false);
			}
		}

		private void InitSaveButtons()
		{
			lblUnsavedChanges.ForeColor = Color.Red;
		}

		private void OnSaveButtonClick(object sender, EventArgs e)
		{
			try
			{
				SaveChanges();
			}
			catch (Exception ex)
			{
				AppExceptionHandler.HandleException(ex);
			}
		}

		private void OnUndoButtonClick(object sender, EventArgs e)
		{
			try
			{
				UndoChanges();
			}
			catch (Exception ex)
			{
				AppExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Returns true when nothing is pending. Yes returns the result of SaveChanges; No clears
		/// both flags, restores the controls the way UndoChanges does, and returns true.
		/// </summary>
		private bool SaveUnsavedChangesIfNeeded()
		{
			if (_isStandardPropertiesDirty || _isFavoritePropertiesDirty)
			{
				bool saveChanges;

				try
				{
					_modalWindowOpen = true;
					saveChanges = (MessageBox.Show(
						Resources.PromptSelector_Warning_SaveUnsavedChanges,
						Resources.AppTitle,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == DialogResult.Yes);
				}
				finally
				{
					_modalWindowOpen = false;
				}

				if (!saveChanges)
				{
					SetAllPromptPropertiesDirty(false);

					PredefinedPrompt selectedPrompt = GetCurrentPrompt();
					if (selectedPrompt != null)
					{
						bool oldIgnoreEvents = _ignoreEvents;
						try
						{
							_ignoreEvents = true;

							bool oldIgnoreSetFavoritePropertiesDirty = _ignoreSetFavoritePropertiesDirty;
							try
							{
								_ignoreSetFavoritePropertiesDirty = true;

								// The selection count is checked before indexing SelectedRows[0].
								if (ctlTree.SelectedRows.Count > 0 && IsFavoritePromptRow(ctlTree.SelectedRows[0]))
								{
									PromptAuxInformation oldAuxInformation = _promptAuxInformationTracker.GetAuxInformation(selectedPrompt);
									ctlFavoriteParams.ShowOnPromptButtonList = (oldAuxInformation == null ? true : oldAuxInformation.ShowOnPromptButtonList);
									ctlFavoriteParams.ShowOnQuickRunMenu = (oldAuxInformation == null ? true : oldAuxInformation.ShowOnQuickRunMenu);
								}
							}
							finally
							{
								_ignoreSetFavoritePropertiesDirty = oldIgnoreSetFavoritePropertiesDirty;
							}

							bool oldIgnoreSetStandardPropertiesDirty = _ignoreSetStandardPropertiesDirty;
							try
							{
								_ignoreSetStandardPropertiesDirty = true;

								this.txtPromptText.Text = _oldPromptText;

								var hotKey = GetPromptHotKeyFromString(selectedPrompt.ShortcutKey);
								this.SetTextboxShortcut(hotKey, true);
								this.SetComboboxShortcutAction(selectedPrompt.ShortcutAction, !txtShortcut.ReadOnly && hotKey != null, hotKey != null, true);
							}
							finally
							{
								_ignoreSetStandardPropertiesDirty = oldIgnoreSetStandardPropertiesDirty;
							}
						}
						finally
						{
							_ignoreEvents = oldIgnoreEvents;
						}
					}
					return true;
				}
				else
				{
					return SaveChanges();
				}
			}

			return true;
		}

		/// <summary>
		/// Only pending standard edits cause the question, and its answer decides whether closing
		/// goes on: Yes returns true and the form closes, No returns false and OnFormClosing
		/// cancels it. Pending favorite edits alone close without asking.
		/// </summary>
		private bool CanCloseDialog()
		{
			if (_isStandardPropertiesDirty)
			{
				bool saveChanges;

				try
				{
					_modalWindowOpen = true;
					saveChanges = (MessageBox.Show(
						Resources.PromptSelector_Warning_ClosingWithUnsavedChanges,
						Resources.AppTitle,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == DialogResult.Yes);
				}
				finally
				{
					_modalWindowOpen = false;
				}

				return saveChanges;
			}

			return true;
		}

		private void SetFirstSplitterPanelMinSize()
		{
			// The left panel minimum is the larger of two panel minimums and a sixth of the form
			// width; a 1800-pixel-wide form gives a width term of 300.
			pnlContent.Panel1MinSize = Math.Max(MinPanelWidth * 2, this.Width / 6);
		}

		private void SaveNoCloseAfterActionParam()
		{
			// Stored inverted: the registry value means "don't close", the checkbox means "close".
			// A missing value reads as false, so the box starts checked.
			RegistryHelpers.SaveBooleanValue(RegistryHive.CurrentUser, "Software\\CotranslatorAI\\Prompt Library", "NoCloseAfterAction", !this.chkCloseOnAction.Checked);
		}

		private void RestoreNoCloseAfterActionParam()
		{
			bool noClose = RegistryHelpers.GetBooleanValue(RegistryHive.CurrentUser, "Software\\CotranslatorAI\\Prompt Library", "NoCloseAfterAction", false);
			this.chkCloseOnAction.Checked = !noClose;
		}

		private void SaveFormSize()
		{
			// When maximized or minimized, RestoreBounds gives the normal-state size, so that is
			// what gets stored; a size below either minimum is not stored and the earlier values
			// remain.
			var formSize = (this.WindowState == FormWindowState.Normal ? this.Size : this.RestoreBounds.Size);

			int width = formSize.Width;
			int height = formSize.Height;
			if (width < MinWidth)
			{
				return;
			}
			if (height < MinHeight)
			{
				return;
			}

			RegistryHelpers.SaveIntegerValue(RegistryHive.CurrentUser, "Software\\CotranslatorAI\\Prompt Library", "DialogHeight", height);
			RegistryHelpers.SaveIntegerValue(RegistryHive.CurrentUser, "Software\\CotranslatorAI\\Prompt Library", "DialogWidth", width);
		}

		private void RestoreFormSize()
		{
			// The default 0 fails the checks below, so on first run the designer size is kept;
			// each minimum is the larger of the constant and the form's MinimumSize.
			int height = RegistryHelpers.GetIntegerValue(RegistryHive.CurrentUser, "Software\\CotranslatorAI\\Prompt Library", "DialogHeight", 0);
			int width = RegistryHelpers.GetIntegerValue(RegistryHive.CurrentUser, "Software\\CotranslatorAI\\Prompt Library", "DialogWidth", 0);
			if (height < Math.Max(MinHeight, this.MinimumSize.Height))
			{
				return;
			}
			if (width < Math.Max(MinWidth, this.MinimumSize.Width))
			{
				return;
			}

			this.Size = new Size(width, height);
		}

		private bool IsPanelWidthValid(int width)
		{
			if (width < MinPanelWidth)
			{
				return false;
			}
			// The upper bound follows the primary screen, not the form: a 1920-pixel working area
			// allows at most 960.
			if (width > Screen.PrimaryScreen.WorkingArea.Width / 2)
			{
				return false;
			}

			return true;
		}

		private void SaveSplitterSize()
		{
			int width = this.pnlContent.SplitterDistance;
			// Raised to MinPanelWidth before saving, so a collapsed splitter never stores a
			// smaller value.
			if (width < MinPanelWidth)
			{
				width = MinPanelWidth;
			}

			RegistryHelpers.SaveIntegerValue(RegistryHive.CurrentUser, "Software\\CotranslatorAI\\Prompt Library", "Panel1", width);
		}

		private void RestoreSplitterSizes()
		{
			// A missing value reads as 0 and is rejected, keeping the designer splitter position.
			int width = RegistryHelpers.GetIntegerValue(RegistryHive.CurrentUser, "Software\\CotranslatorAI\\Prompt Library", "Panel1", 0);
			if (width < MinPanelWidth)
			{
				return;
			}
			if (!IsPanelWidthValid(width))
			{
				return;
			}

			this.pnlContent.SplitterDistance = width;
		}

		private void ShowHideProgressBox(bool show, bool showCancelButton = false, string message = null)
		{
			// Hiding only clears Visible; cancel-button and text settings are set only when
			// showing, with a null message falling back to the default wait label.
			if (show)
			{
				ctlWait.ShowCancelButton = showCancelButton;
				ctlWait.Text = message ?? Resources.Label_Wait;
				ctlWait.CenterInsideParent();
				ctlWait.BringToFront();
			}

			ctlWait.Visible = show;
		}

		private void OnFavoriteParamsValueChanged(object sender, EventArgs e)
		{
			SetFavoritePromptPropertiesDirty(true);
		}

		private void ResetOldPromptTextForNewItem()
		{
			_oldPromptText = null;
		}

		/// <summary>
		/// Selects the first combo entry under the standard guard, so _currentPromptShortcutAction
		/// becomes null without marking the prompt dirty.
		/// </summary>
		private void ResetCurrentPromptShortcutActionForNewItem()
		{
			bool oldIgnoreSetStandardPropertiesDirty = _ignoreSetStandardPropertiesDirty;
			try
			{
				_ignoreSetStandardPropertiesDirty = true;

				SetComboboxShortcutAction(null,/*comboBoxEnabled:*/true, /*labelEnabled:*/true, /*setDirty:*/true);
			}
			finally
			{
				_ignoreSetStandardPropertiesDirty = oldIgnoreSetStandardPropertiesDirty;
			}
		}

		private void OnShortcutActionComboboxSelectedIndexChanged(object sender, EventArgs e)
		{
			// Marks the prompt dirty on any user change; programmatic selections run under
			// _ignoreEvents and are skipped.
			if (_ignoreEvents)
			{
				return;
			}

			this.SetStandardPromptPropertiesDirty(true);
		}

		/// <summary>
		/// Enabled states are applied before the empty-list return, so they take effect even before
		/// the list is filled. None is turned into null so it matches the first entry and the
		/// stored field; the selection runs under _ignoreEvents, and the dirty flag is set only if
		/// the stored value actually changes and setDirty is true.
		/// </summary>
		private void SetComboboxShortcutAction(PredefinedPromptShortcutAction? shortcutAction, bool comboBoxEnabled, bool labelEnabled, bool setDirty = true)
		{
			cboShortcutAction.Enabled = comboBoxEnabled;
			lblShortcutAction.Enabled = labelEnabled;

			if (this.cboShortcutAction.Items.Count == 0)
			{
				return;
			}

			if (shortcutAction != null && shortcutAction.Value == PredefinedPromptShortcutAction.None)
			{
				shortcutAction = null;
			}

			bool oldIgnoreEvents = _ignoreEvents;
			try
			{
				_ignoreEvents = true;

				if (shortcutAction == null)
				{
					this.cboShortcutAction.SelectedIndex = 0;
				}
				else
				{
					ListHelpers.SelectItemByItemData(cboShortcutAction, (int)shortcutAction.Value, /*defaultToFirst:*/true);
				}
			}
			finally
			{
				_ignoreEvents = oldIgnoreEvents;
			}

			if (_currentPromptShortcutAction != shortcutAction)
			{
				_currentPromptShortcutAction = shortcutAction;
				if (setDirty)
				{
					SetStandardPromptPropertiesDirty(true);
				}
			}
		}

		private void InitShortcutActionList()
		{
			try
			{
				_ignoreEvents = true;

				this.cboShortcutAction.Items.Clear();
				// The first entry carries None and its label shows the action set in options; this
				// is what a null action displays.
				this.cboShortcutAction.Items.Add(new ListItem(string.Format(Resources.PromptSelector_ValueAsPerOptions_Tpl, AppHelpers.ShortcutActionToString(_shortcutActionInOptions)), (int)PredefinedPromptShortcutAction.None));
				this.cboShortcutAction.Items.Add(new ListItem(Resources.Value_PromptShortcutAction_TransferOnly, (int)PredefinedPromptShortcutAction.InputOnly));
				this.cboShortcutAction.Items.Add(new ListItem(Resources.Value_PromptShortcutAction_GetResponse, (int)PredefinedPromptShortcutAction.Response));
				this.cboShortcutAction.Items.Add(new ListItem(Resources.Value_PromptShortcutAction_PasteResponse, (int)PredefinedPromptShortcutAction.ResponseAndPaste));
				ListHelpers.CorrectDropDownWidth(this.cboShortcutAction);
				this.cboShortcutAction.SelectedIndex = 0;
			}
			finally
			{
				// Resets to false rather than a saved earlier value, so this must not run inside
				// another _ignoreEvents block.
				_ignoreEvents = false;
			}
		}

		private void OnShortcutActionSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (_ignoreEvents)
				{
					return;
				}

				// A missing selection reads as None, and None is stored as null, so switching to
				// the first entry from null is not counted as a change.
				PredefinedPromptShortcutAction value = (PredefinedPromptShortcutAction)ListHelpers.GetSelectedItemData(cboShortcutAction, (int)PredefinedPromptShortcutAction.None);
				PredefinedPromptShortcutAction? newShortcutAction = (value == PredefinedPromptShortcutAction.None ? (PredefinedPromptShortcutAction?)null : value);
				if (_currentPromptShortcutAction != newShortcutAction)
				{
					_currentPromptShortcutAction = newShortcutAction;
					SetStandardPromptPropertiesDirty(true);
				}
			}
			catch (Exception ex)
			{
				AppExceptionHandler.HandleException(ex);
			}
		}

		private void InitPromptHotKey()
		{
			this.txtShortcut.TextReadonly = true;
		}

		private void ResetCurrentPromptHotKeyForNewItem()
		{
			bool oldIgnoreSetStandardPropertiesDirty = _ignoreSetStandardPropertiesDirty;
			try
			{
				_ignoreSetStandardPropertiesDirty = true;
				SetTextboxShortcut(null);
			}
			finally
			{
				_ignoreSetStandardPropertiesDirty = oldIgnoreSetStandardPropertiesDirty;
			}
		}

		private PromptHotKey? GetPromptHotKeyFromString(string hotKey)
		{
			// Blank or unparsable strings give null, which the editor treats as no shortcut.
			if (string.IsNullOrWhiteSpace(hotKey))
			{
				return null;
			}

			PromptHotKey result;
			if (PromptHotKey.TryLoadFromPersistableString(hotKey, out result))
			{
				return result;
			}

			return null;
		}

		private void SetTextboxShortcut(PromptHotKey? hotKey, bool setDirty = true)
		{
			if (hotKey == null)
			{
				this.txtShortcut.Text = Resources.PromptSelector_ValueNone;
				this.txtShortcut.TextboxTooltip = string.Format(Resources.PromptSelector_CurrentShortcut_Tpl, Resources.PromptSelector_ValueNone);
			}
			else
			{
				// The box shows the key in upper case while the tooltip keeps the original casing.
				this.txtShortcut.Text = hotKey.Value.ToString().ToUpperInvariant();
				this.txtShortcut.TextboxTooltip = string.Format(Resources.PromptSelector_CurrentShortcut_Tpl, hotKey.Value.ToString());
			}

			// The prompt is marked dirty only when the value really changes and setDirty is true.
			if (_currentPromptHotKey != hotKey)
			{
				_currentPromptHotKey = hotKey;
				if (setDirty)
				{
					SetStandardPromptPropertiesDirty(true);
				}
			}
		}

		private void OnShortcutEditButtonClick(object sender, EventArgs e)
		{
			try
			{
				OnShortcutEditButtonClickImpl();
			}
			catch (Exception ex)
			{
				AppExceptionHandler.HandleException(ex);
			}
		}

		private void OnShortcutEditButtonClickImpl()
		{
			using DialogPromptHotKeyEditor dlg = new DialogPromptHotKeyEditor();
			// The editor starts from the current hotkey; its result is applied only on OK and
			// after validation.
			dlg.HotKey = this._currentPromptHotKey;
			dlg.DisplayFontSize = AppHelpers.GetRegistryFontSize();

			DialogResult result;
			try
			{
				_modalWindowOpen = true;
				result = dlg.ShowDialog();
			}
			finally
			{
				_modalWindowOpen = false;
			}

			if (result == DialogResult.OK)
			{
				if (ValidateNewShortcut(dlg.HotKey))
				{
					this.SetTextboxShortcut(dlg.HotKey);

					// Clearing the hotkey disables the action combo and label, but their selection
					// is left as it was.
					this.lblShortcutAction.Enabled = cboShortcutAction.Enabled = (dlg.HotKey != null);
				}
			}
		}

		/// <summary>
		/// A null hotkey or one without a valid key code is accepted unchecked, as is any hotkey
		/// when no prompt is selected. A built-in shortcut is refused with a warning; a duplicate
		/// of other prompts' hotkeys only warns and still returns true.
		/// </summary>
		private bool ValidateNewShortcut(PromptHotKey? hotKey)
		{
			if (hotKey == null || !hotKey.Value.IsValidKeyCode)
			{
				return true;
			}

			PredefinedPrompt currentPrompt = GetCurrentPrompt();
			if (currentPrompt == null)
			{
				return true;
			}

			if (KeyboardShortcutManager.Instance.IsBuiltInShortcut(hotKey.Value))
			{
				try
				{
					_modalWindowOpen = true;
					MessageBox.Show(
						string.Format(Resources.PromptSelector_Message_BuiltInHotKey_Tpl, hotKey.Value),
						Resources.AppTitle, 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);
				}
				finally
				{
					_modalWindowOpen = false;
				}

				return false;
			}

			StringBuilder duplicatePromptNames = new StringBuilder();
			// Collects the other prompts in the tree whose stored hotkey parses and equals the new
			// one, as " - name" lines.
			foreach (iGRow row in ctlTree.Rows)
			{
				PredefinedPrompt prompt = row.Cells[0].AuxValue as PredefinedPrompt;
				if (prompt != null)
				{
					if (prompt == currentPrompt)
					{
						continue;
					}
					if (!prompt.HasKeyboardShortcut)
					{
						continue;
					}
					PromptHotKey existingHotKey;
					if (!PromptHotKey.TryLoadFromPersistableString(prompt.ShortcutKey, out existingHotKey))
					{
						continue;
					}
					if (existingHotKey.Equals(hotKey))
					{
						if (duplicatePromptNames.Length > 0)
						{
							duplicatePromptNames.AppendLine();
						}
						duplicatePromptNames.Append(" - ");
						duplicatePromptNames.Append(prompt.Name);
					}
				}
			}

			if (duplicatePromptNames.Length > 0)
			{
				try
				{
					_modalWindowOpen = true;
					MessageBox.Show(
						string.Format(Resources.PromptSelector_Message_DuplicateHotKey_Tpl, hotKey.Value.ToString(), duplicatePromptNames),
						Resources.AppTitle, 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);
				}
				finally
				{
					_modalWindowOpen = false;
				}
			}

			return true;
		}

		private void InitTemporaryTooltips()
		{
			this.tlTemporaryTooltips.IsBalloon = false;
			this.tlTemporaryTooltips.ToolTipIcon = ToolTipIcon.Info;
			this.tlTemporaryTooltips.Popup += OnTemporaryTooltipsPopup;
			this.tmrTemporaryTooltips.Tick += OnTemporaryTooltipTimerTick;
		}

		/// <summary>
		/// Cancels popups for controls whose tooltip text is empty, so an empty tip never appears.
		/// </summary>
		private void OnTemporaryTooltipsPopup(object sender, PopupEventArgs e)
		{
			if (tlTemporaryTooltips.GetToolTip(e.AssociatedControl) == "")
			{
				e.Cancel = true;
			}
		}

		private void OnTemporaryTooltipTimerTick(object sender, EventArgs e)
		{
			// Fires once per tip: the timer stops itself and all temporary tips are removed.
			this.tmrTemporaryTooltips.Stop();
			this.tmrTemporaryTooltips.Enabled = false;
			this.tlTemporaryTooltips.RemoveAll();
		}

		private void ShowTemporaryTip(string title, string message, Control ctlDestination)
		{
			// Stopping first restarts the countdown, so a new tip gets the full 5000 ms before
			// RemoveAll, matching the tip's own display duration.
			this.tmrTemporaryTooltips.Stop();
			this.tlTemporaryTooltips.ToolTipTitle = title;
			this.tlTemporaryTooltips.Show(message, ctlDestination, new Point(ctlDestination.Width / 2, ctlDestination.Height / 2), 5000);
			this.tmrTemporaryTooltips.Interval = /*ms:*/5000;
			this.tmrTemporaryTooltips.Enabled = true;
			this.tmrTemporaryTooltips.Start();
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose, not from finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
