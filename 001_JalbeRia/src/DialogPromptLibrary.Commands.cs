/*
 * Toolbar and menu commands of the prompt library window. Each event handler wraps its command in
 * try/catch and passes failures to AppExceptionHandler. Every command works on the first selected
 * row of ctlTree, found through GetSelectedFolderRow or GetPromptRow. Creating or copying a prompt
 * goes through the same steps in order: a read-only folder check, the edition's prompt limit, then
 * a name from AskForNewName with an existence test supplied by the caller. The file system is
 * changed first, and only then is a row added and selected. Favorite changes touch only tree rows,
 * then save the favorites and refresh the main window's prompt buttons. Every modal box here is
 * bracketed by _modalWindowOpen set to true and reset in finally.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using JaldeNia.Strings;
using JaldeNia.UI;

namespace JalbeRia
{
    /// <summary>
    /// The commands that create prompts and folders, copy and move prompts, mark favorites and
    /// work the tree.
    /// </summary>
    public partial class DialogPromptLibrary : Form
    {
        #region Methods

        /// <summary>
        /// Like every handler in this file, it keeps exceptions from escaping the UI event;
        /// AppExceptionHandler reports them instead.
        /// </summary>
        private void OnCreatePromptButtonClick(object sender, EventArgs e)
        {
            try
            {
                CreatePrompt();
            }
            catch (Exception exc)
            {
                AppExceptionHandler.HandleException(exc);
            }
        }

        private void OnCreateFolderButtonClick(object sender, EventArgs e)
        {
            try
            {
                CreateFolder();
            }
            catch (Exception exc)
            {
                AppExceptionHandler.HandleException(exc);
            }
        }

        /// <summary>
        /// The folder row that a new prompt or folder goes into: the selected folder, or the
        /// folder of the selected prompt. Null when neither is selected.
        /// </summary>
        private iGRow GetSelectedFolderRow()
        {
            // Only the first selected row is used, here and in every command in this file.
            if (ctlTree.SelectedRows.Count == 0)
            {
                return null;
            }

            iGRow treeRow = ctlTree.SelectedRows[0];

            // The first cell's AuxValue holds the row's model object: a PromptFolder for folder
            // rows and a PredefinedPrompt for prompt rows.
            if (treeRow.Cells[0].AuxValue is PromptFolder)
            {
                return treeRow;
            }

            // The selected row may be a favorite, so it is first mapped to its prompt row; a row
            // that has no prompt gives null here.
            iGRow promptRow = GetPromptRow(treeRow);
            iGRow parentRow = promptRow?.GetParentNode();

            // For example, with a favorite selected, the result is the folder that holds the
            // favorite's prompt. A parent row that is not a folder gives null.
            return (parentRow != null && parentRow.Cells[0].AuxValue is PromptFolder) ? parentRow : null;
        }

        /// <summary>
        /// Checks the edition's limit on the user's own prompts (0 means no limit) before one more
        /// is made, and tells the user when the limit is reached.
        /// </summary>
        private bool CanCreateUserPrompt()
        {
            int maxUserPrompts = LicenseManager.Instance.GetMaxUserPrompts();

            if (maxUserPrompts == 0)
            {
                return true;
            }

            int userPromptCount = GetUserPromptCount();

            // With a limit of 20, a count of 19 returns true, 20 shows the "reached" message and
            // 21 the "exceeded" one. The limit is inserted as {0}.
            if (userPromptCount < maxUserPrompts)
            {
                return true;
            }

            // Raised only while the message box is open; the finally block clears it even if Show
            // throws.
            _modalWindowOpen = true;

            try
            {
                string message = (userPromptCount > maxUserPrompts)
                    ? Properties.Resources.Licensing_Message_PromptLibrary_CreateOperation_UserPromptLimitExceeded
                    : Properties.Resources.Licensing_Message_PromptLibrary_CreateOperation_UserPromptLimitReached;

                MessageBox.Show(string.Format(message, maxUserPrompts), Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                _modalWindowOpen = false;
            }

            return false;
        }

        /// <summary>
        /// Asks for a name (InputBox loop, as for renaming) until it is usable: not blank, no
        /// characters that a file name can't have, and not the name of an existing file or folder
        /// made from it by the caller. Returns null when the user cancels.
        /// </summary>
        private string AskForNewName(string title, string prompt, string initialName, Func<string, string> getExistsMessage)
        {
            string newName = initialName;

            // One box is reused for every retry, and the using block disposes it on every return
            // path.
            using (InputBox inputBox = new InputBox(false, false, true)
            {
                DisplayFontSize = AppHelpers.GetRegistryFontSize(),
                Prompt = prompt,
                Title = title
            })
            {
                while (true)
                {
                    // Puts the previous answer back, so a rejected name such as "Draft" reappears
                    // for editing instead of having to be retyped.
                    inputBox.Answer = newName;

                    DialogResult result;

                    _modalWindowOpen = true;

                    try
                    {
                        result = inputBox.ShowDialog();
                    }
                    finally
                    {
                        _modalWindowOpen = false;
                    }

                    if (result == DialogResult.Cancel)
                    {
                        return null;
                    }

                    // Trimming happens before all the checks, so " Notes " is tested and returned
                    // as "Notes".
                    newName = inputBox.Answer.Trim();

                    // Blank input simply reopens the box without a message.
                    if (string.IsNullOrWhiteSpace(newName))
                    {
                        continue;
                    }

                    // Invalid characters are checked first, so the caller's getExistsMessage only
                    // ever sees names without them. It returns a warning text, or null to accept.
                    string warning = StringHelpers.ContainsInvalidFileNameChars(newName)
                        ? Properties.Resources.PromptSelector_Warning_InvalidFileNameCharacters
                        : getExistsMessage(newName);

                    if (warning == null)
                    {
                        return newName;
                    }

                    _modalWindowOpen = true;

                    try
                    {
                        // After the warning closes, the loop reopens the input box with the
                        // rejected name.
                        MessageBox.Show(warning, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    finally
                    {
                        _modalWindowOpen = false;
                    }
                }
            }
        }

        private void CreatePrompt()
        {
            iGRow folderRow = GetSelectedFolderRow();

            if (folderRow == null)
            {
                _modalWindowOpen = true;

                try
                {
                    MessageBox.Show(Properties.Resources.PromptSelector_Message_CreatePrompt_FolderNotSelected, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    _modalWindowOpen = false;
                }

                return;
            }

            PromptFolder folderObj = (PromptFolder)folderRow.Cells[0].AuxValue;

            // A read-only target folder ends the command here; this method shows no message of its
            // own.
            if (AppHelpers.IsReadonlyFolder(folderObj.Path, false))
            {
                return;
            }

            // The edition may limit the number of the user's own prompts.
            if (!CanCreateUserPrompt())
            {
                return;
            }

            // The existence test adds ".txt", so the name "Ideas" collides with an existing
            // Ideas.txt. The box starts empty.
            string newPromptName = AskForNewName(Properties.Resources.PromptSelector_NewPromptOrFolder_NewPrompt_Title,
                                                 Properties.Resources.PromptSelector_NewPromptOrFolder_NewPrompt_Label,
                                                 string.Empty,
                                                 name => File.Exists(Path.Combine(folderObj.Path, name + ".txt")) ? Properties.Resources.PromptSelector_Message_CreatePrompt_PromptExists : null);

            if (newPromptName == null)
            {
                return;
            }

            // A new prompt is an empty file, with no shortcut.
            PredefinedPrompt promptObj = new PredefinedPrompt
            {
                FullPath = Path.Combine(folderObj.Path, newPromptName + ".txt"),
                Name = newPromptName,
                Text = string.Empty
            };

            // The file is written before the row is added. If the write throws, no row appears and
            // the handler reports the exception.
            File.WriteAllText(promptObj.FullPath, string.Empty);

            iGRow newRow = ctlTree.AddPromptRow(promptObj, folderRow);

            // The text box gets focus after the row is selected, so the user can start typing the
            // prompt straight away.
            SelectRowAndFocusTreeByRowKey(newRow.Key);
            txtPromptText.Focus();
        }

        private void CreateFolder()
        {
            // Same steps as CreatePrompt, but without the prompt limit, because folders do not
            // count toward it.
            iGRow parentFolderRow = GetSelectedFolderRow();

            if (parentFolderRow == null)
            {
                _modalWindowOpen = true;

                try
                {
                    MessageBox.Show(Properties.Resources.PromptSelector_Message_CreateFolder_FolderNotSelected, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    _modalWindowOpen = false;
                }

                return;
            }

            PromptFolder parentFolderObj = (PromptFolder)parentFolderRow.Cells[0].AuxValue;

            if (AppHelpers.IsReadonlyFolder(parentFolderObj.Path, false))
            {
                return;
            }

            string newFolderName = AskForNewName(Properties.Resources.PromptSelector_NewPromptOrFolder_NewFolder_Title,
                                                 Properties.Resources.PromptSelector_NewPromptOrFolder_NewFolder_Label,
                                                 string.Empty,
                                                 name => Directory.Exists(Path.Combine(parentFolderObj.Path, name)) ? Properties.Resources.PromptSelector_Message_CreateFolder_FolderExists : null);

            if (newFolderName == null)
            {
                return;
            }

            string newFolderPath = Path.Combine(parentFolderObj.Path, newFolderName);

            // The directory exists on disk before its row is added to the tree.
            Directory.CreateDirectory(newFolderPath);

            iGRow newRow = ctlTree.AddFolderRow(new PromptFolder(newFolderPath, newFolderName), newFolderName, parentFolderRow, false);

            SelectRowAndFocusTreeByRowKey(newRow.Key);
        }

        private void OnCopyButtonClick(object sender, EventArgs e)
        {
            try
            {
                CopyPrompt();
            }
            catch (Exception exc)
            {
                AppExceptionHandler.HandleException(exc);
            }
        }

        /// <summary>
        /// Copies the selected prompt (or the prompt of a selected favorite) to a new file, under a
        /// new name, in the same folder.
        /// </summary>
        private void CopyPrompt()
        {
            if (ctlTree.SelectedRows.Count == 0)
            {
                return;
            }

            iGRow promptRow = GetPromptRow(ctlTree.SelectedRows[0]);

            if (promptRow == null)
            {
                return;
            }

            PredefinedPrompt promptObj = (PredefinedPrompt)promptRow.Cells[0].AuxValue;
            // The copy always goes into the original's folder, which is why a read-only folder
            // stops the copy.
            string folderPath = Path.GetDirectoryName(promptObj.FullPath);

            // A prompt in a read-only folder can't be copied next to itself.
            if (AppHelpers.IsReadonlyFolder(folderPath, false))
            {
                _modalWindowOpen = true;

                try
                {
                    MessageBox.Show(Properties.Resources.PromptSelector_Warning_Copy_ReadonlyPrompt_SameLocation, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    _modalWindowOpen = false;
                }

                return;
            }

            // Ensure that the prompt still exists.
            if (!File.Exists(promptObj.FullPath))
            {
                _modalWindowOpen = true;

                try
                {
                    MessageBox.Show(Properties.Resources.PromptSelector_Warning_PromptNoLongerExists, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    _modalWindowOpen = false;
                }

                return;
            }

            // The copy counts as one more of the user's own prompts.
            if (!CanCreateUserPrompt())
            {
                return;
            }

            // The box starts with the original's name for editing. The same name, compared
            // case-insensitively (for example "notes" against "Notes"), gets its own message
            // before the file existence test.
            string newPromptName = AskForNewName(Properties.Resources.PromptSelector_CopyPrompt_SameFolder_Title,
                                                 Properties.Resources.PromptSelector_CopyPrompt_SameFolder_Prompt,
                                                 promptObj.Name,
                                                 name => string.Equals(name, promptObj.Name, StringComparison.OrdinalIgnoreCase)
                                                     ? Properties.Resources.PromptSelector_Warning_Copy_SameFolder_NewNameSameAsOldName
                                                     : File.Exists(Path.Combine(folderPath, name + ".txt")) ? Properties.Resources.PromptSelector_Warning_Copy_AlreadyExists : null);

            if (newPromptName == null)
            {
                return;
            }

            string newFullPath = Path.Combine(folderPath, newPromptName + ".txt");

            try
            {
                // Without an overwrite argument, File.Copy throws an IOException if the target
                // exists. This covers a file that appeared after the name was checked, and the
                // message shows the exception text.
                File.Copy(promptObj.FullPath, newFullPath);
            }
            catch (IOException exc)
            {
                _modalWindowOpen = true;

                try
                {
                    MessageBox.Show(string.Format(Properties.Resources.PromptSelector_Message_Copy_PromptCopyError, exc.Message), Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    _modalWindowOpen = false;
                }

                return;
            }

            // The copy is read back from disk, so the new object carries whatever the file holds,
            // including any shortcut.
            PredefinedPrompt newPromptObj = new PredefinedPromptReaderWriter().ReadFromFile(newFullPath);

            if (newPromptObj == null)
            {
                return;
            }

            // The new row goes under the same parent node as the original prompt row.
            iGRow newRow = ctlTree.AddPromptRow(newPromptObj, promptRow.GetParentNode());

            SelectRowAndFocusTreeByRowKey(newRow.Key);

            // The copy has the same shortcut as its original, so the companion app must learn of it.
            if (newPromptObj.HasKeyboardShortcut)
            {
                ReloadPromptsInCompanionApp();
            }
        }

        private void OnMoveButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (ctlTree.SelectedRows.Count == 0)
                {
                    return;
                }

                // A selected favorite resolves to its prompt here too, so moving acts on the real
                // prompt and its row.
                iGRow promptRow = GetPromptRow(ctlTree.SelectedRows[0]);

                if (promptRow != null)
                {
                    MovePrompt((PredefinedPrompt)promptRow.Cells[0].AuxValue, promptRow);
                }
            }
            catch (Exception exc)
            {
                AppExceptionHandler.HandleException(exc);
            }
        }

        private void OnFavoriteButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The button checks itself on click, so its new state says what the user wants.
                if (tlbButtonFavorite.Checked)
                {
                    AddSelectedPromptToFavorites();
                }
                else
                {
                    RemoveSelectedPromptFromFavorites();
                }
            }
            catch (Exception exc)
            {
                AppExceptionHandler.HandleException(exc);
            }
        }

        private void OnAddToFavoritesMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                // The menu items call the same methods as the favorite toggle button.
                AddSelectedPromptToFavorites();
            }
            catch (Exception exc)
            {
                AppExceptionHandler.HandleException(exc);
            }
        }

        private void OnRemoveFromFavoritesMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                RemoveSelectedPromptFromFavorites();
            }
            catch (Exception exc)
            {
                AppExceptionHandler.HandleException(exc);
            }
        }

        private void AddSelectedPromptToFavorites()
        {
            if (ctlTree.SelectedRows.Count == 0)
            {
                return;
            }

            iGRow treeRow = ctlTree.SelectedRows[0];
            iGRow promptRow = GetPromptRow(treeRow);

            // A prompt already in the favorites is left as it is, so no duplicate favorite row is
            // made.
            if (promptRow == null || ctlTree.GetFavoritePromptRowForPromptRow(promptRow) != null)
            {
                return;
            }

            ctlTree.AddFavoriteRow(promptRow);

            // The flag is set before saving; then the main window's prompt buttons and this
            // window's command states are refreshed for the same selection.
            _favoritesUpdated = true;
            SaveFavoritesAndUpdateFavoritePromptsListManager();
            UpdatePromptButtonListInMainWindow();
            UpdateCommandStates(treeRow, promptRow);
        }

        /// <summary>
        /// Removes the favorite of the selected prompt, or the selected favorite itself. No file
        /// is touched.
        /// </summary>
        private void RemoveSelectedPromptFromFavorites()
        {
            if (ctlTree.SelectedRows.Count == 0)
            {
                return;
            }

            iGRow treeRow = ctlTree.SelectedRows[0];

            // A selected favorite row is removed directly, without looking up its prompt.
            if (IsFavoritePromptRow(treeRow))
            {
                // The user asked for exactly this, so there is no warning.
                if (DeleteFavoritePromptLink(treeRow, false))
                {
                    // Saving and the main window update happen only when the delete reports
                    // success.
                    SaveFavoritesAndUpdateFavoritePromptsListManager();
                    UpdatePromptButtonListInMainWindow();
                }

                return;
            }

            iGRow promptRow = GetPromptRow(treeRow);
            iGRow favoriteRow = promptRow == null ? null : ctlTree.GetFavoritePromptRowForPromptRow(promptRow);

            if (favoriteRow == null)
            {
                return;
            }

            // Only the favorite row is removed; the prompt row and its file stay.
            ctlTree.RemoveRow(favoriteRow);

            _favoritesUpdated = true;
            SaveFavoritesAndUpdateFavoritePromptsListManager();
            UpdatePromptButtonListInMainWindow();
            UpdateCommandStates(treeRow, promptRow);
        }

        private void OnRefreshButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Unsaved edits are handled first; a false return, for example a cancel, stops the
                // refresh before the tree is touched.
                if (!SaveUnsavedChangesIfNeeded())
                {
                    return;
                }

                // The selected item is found again by its path after the reload.
                object selectedItem = ctlTree.SelectedRows.Count > 0 ? ctlTree.SelectedRows[0].Cells[0].AuxValue : null;

                // Rebuilding the tree replaces its rows, so the remembered object is used only for
                // its path to find the matching new row.
                LoadTree(GetPromptLibraryStateFromUi());

                if (selectedItem is PromptFolder folderObj)
                {
                    NavigateToFolder(folderObj.Path);
                }
                else if (selectedItem is PredefinedPrompt promptObj)
                {
                    NavigateToPrompt(promptObj.FullPath);
                }
                else
                {
                    // Nothing was selected before the refresh, so SelectBestPromptRow chooses the
                    // row to select.
                    SelectBestPromptRow();
                }
            }
            catch (Exception exc)
            {
                AppExceptionHandler.HandleException(exc);
            }
        }

        private void OnExpandAllButtonClick(object sender, EventArgs e)
        {
            try
            {
                ctlTree.ExpandAll();
            }
            catch (Exception exc)
            {
                AppExceptionHandler.HandleException(exc);
            }
        }

        private void OnCollapseAllButtonClick(object sender, EventArgs e)
        {
            try
            {
                ctlTree.CollapseAll();
            }
            catch (Exception exc)
            {
                AppExceptionHandler.HandleException(exc);
            }
        }

        #endregion
    }
}
