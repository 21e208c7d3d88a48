using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using OpenAI;
using EvteRio.Windows.iGridLib;
using JaldeNia.Strings;
using JaldeNia.IO;
using JaldeNia.UI;

namespace JalbeRia
{
    /// <summary>
    /// Dialog box for managing and selecting predefined prompts.
    /// </summary>
    public partial class DialogPromptLibrary : Form
    {
        #region Methods

        private void MovePrompt(PredefinedPrompt promptObj, iGRow treeRow)
        {
            // Check for missing parameters.
            if (promptObj == null )
            {
                throw new ArgumentNullException(nameof(promptObj));
            }

            if (treeRow == null)
            {
                throw new ArgumentNullException(nameof(treeRow));
            }

            // Ensure that the to-be-moved prompt file is not stored in
            // a read-only folderPath and is not inside the reserved "Factory" folder.
            if (AppHelpers.IsReadonlyPromptLocation(promptObj.FullPath, false))
            {
                return;
            }

            // Ensure that the prompt still exists.
            if (!File.Exists(promptObj.FullPath))
            {
                // _modalWindowOpen is true only while a modal window from this dialog is showing.
                // The finally block always clears it, even if showing the window throws.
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

            // Get the current prompt path without the default file extension (in case
            // that matters for checking for prompt existence in foldersm below).
            string sourcePromptPath = promptObj.FullPath;
            string sourceFolderPath = Path.GetDirectoryName(sourcePromptPath);
            string destinationFolderPath;
            string destinationPromptPath;
            bool promptHasFavorite;
            bool promptHasShortcut;

            // Get the prompt destination path from the user.
            using (DialogMovePromptOrPromptFolder form = new DialogMovePromptOrPromptFolder(AppHelpers.GetPromptsFolderPath(), 0, new string[] { "My Prompts" }, null, sourceFolderPath))// add 'sourceFolderPath' so we initially select the current prompt folder
            {
                DialogResult result;
                bool newPromptFolderVerified;

                // Validate the prompt destination folder (or user cancellation).
                do
                {
                    // The flag is set around each ShowDialog call inside the loop, because each
                    // pass opens the picker again.
                    _modalWindowOpen = true;

                    try
                    {
                        result = form.ShowDialog();
                    }
                    finally
                    {
                        _modalWindowOpen = false;
                    }

                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }

                    destinationFolderPath = form.SelectedLocation;

                    if (string.IsNullOrEmpty(destinationFolderPath))
                    {
                        // Should not happen, but just in case...
                        return;
                    }

                    // Check for an existing prompt at the new prompt location.
                    destinationPromptPath = Path.Combine(destinationFolderPath, Path.GetFileName(sourcePromptPath));

                    // The loop repeats until the chosen folder has no file with the same name. A
                    // clash shows a warning and reopens the picker, while Cancel leaves without
                    // changing anything.
                    newPromptFolderVerified = !File.Exists(destinationPromptPath);

                    if (!newPromptFolderVerified)
                    {
                        _modalWindowOpen = true;

                        try
                        {
                            MessageBox.Show(Properties.Resources.PromptSelector_Message_Move_PromptExistsAtDestination, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        finally
                        {
                            _modalWindowOpen = false;
                        }
                    }
                }
                while (!newPromptFolderVerified);
            }

            // Favorite and shortcut state is read before the file and row are moved, because
            // MoveRow updates the tree node data and the favorite lookup is based on the row.
            promptHasFavorite = (ctlTree.GetFavoritePromptRowForPromptRow(treeRow) != null);
            promptHasShortcut = promptObj.HasKeyboardShortcut;

            // Attempt to move the prompt on the hard drive.
            try
            {
                // The file is moved on disk before the tree is touched. If the move throws, the
                // method returns and the tree still matches the disk.
                File.Move(sourcePromptPath, destinationPromptPath);
            }
            catch (Exception exc)
            {
                _modalWindowOpen = true;

                try
                {
                    MessageBox.Show(string.Format(Properties.Resources.PromptSelector_Message_Move_PromptMoveError, exc.Message), Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    _modalWindowOpen = false;
                }

                return;
            }

            // Move the prompt row in the tree control (which will also
            // update affected data in the tree node objects).
            try
            {
                // MoveRow can reject a destination that is not in the tree or is the same as the
                // source. Both errors arrive only after the file has already been moved on disk.
                ctlTree.MoveRow(treeRow, destinationFolderPath);
            }
            catch (PromptTreeViewDestinationFolderNotFoundException)
            {
                // (Should not happen, since case where newPromptFolderPath can't be determined
                //  is handled above. Just in case something changes.)
                _modalWindowOpen = true;

                try
                {
                    MessageBox.Show(Properties.Resources.PromptSelector_Message_Move_DestinationFolderNotInTree, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    _modalWindowOpen = false;
                }

                return;
            }
            catch (PromptTreeViewDestinationFolderSameAsSourceFolderException)
            {
                return;
            }

            // Make sure the Favorites pseudo-folder has all the correct favorites
            // that it needs.
            UpdateFavoritesFolder();

            // If the moved prompt has a corresponding favorite entry,
            // save (after first updating) the Favorite Prompts param
            // (the updated path won't otherwise get saved, since the
            // prompt folder isn't changing).
            if (promptHasFavorite)
            {
                _favoritesUpdated = true;   // done for now, since SaveFavoritesAndUpdateFavoritePromptsListManager() is called for any prompt move
            }

            // This is called for every successful move. It saves the favorites when
            // _favoritesUpdated has been set.
            SaveFavoritesAndUpdateFavoritePromptsListManager();
            UpdatePromptButtonListInMainWindow();   // (in case prompt had an favorite)

            // If the prompt had an associated shortcut, dump the current (custom) System Prompt so it is reloaded from the new prompt
            // location (and re-check the prompt's shortcut state so a possible dialog  warning can be displayed).
            if (promptHasShortcut)
            {
                ValidateCustomSystemPrompt();

                // If the any prompt that would have had a shortcut changed, notify the companion app that it needs to reload the prompt library.
                ReloadPromptsInCompanionApp();
            }
        }

        private void OnDeleteButtonClick(object sender, EventArgs e)
        {
            try
            {
                OnDeleteButtonClickImpl();
            }
            catch (Exception exc)
            {
                AppExceptionHandler.HandleException(exc);
            }
        }

        private void OnDeleteButtonClickImpl()
        {
            // Check for a currently selected prompt or prompt folder (which should happen).
            if (ctlTree.SelectedRows.Count == 0)
            {
                return;
            }

            // Only the first selected row is acted on.
            iGRow treeRow = ctlTree.SelectedRows[0];
            object cellAuxObj = treeRow.Cells[0].AuxValue;
            // AuxValue on cell 0 holds the row's model object: a PromptFolder, a PredefinedPrompt
            // or a PromptTreeViewFavoriteRowLink. The type decides which delete path runs, and any
            // other value does nothing.
            PromptFolder folderObj = cellAuxObj as PromptFolder;

            // Case 1 - the value is a folder object.
            if (folderObj != null)
            {
                // Favorites are saved and main-window buttons refreshed only after a deletion that
                // succeeded. A false result, meaning cancelled, read-only or failed, leaves them
                // as they are.
                if (DeleteFolder(folderObj, treeRow))
                {
                    SaveFavoritesAndUpdateFavoritePromptsListManager();
                    UpdatePromptButtonListInMainWindow();
                }

                return;
            }

            PredefinedPrompt promptObj = cellAuxObj as PredefinedPrompt;

            // Case 2 - the value is a prompt object.
            if (promptObj != null)
            {
                if (DeletePrompt(promptObj, treeRow))
                {
                    SaveFavoritesAndUpdateFavoritePromptsListManager();
                    UpdatePromptButtonListInMainWindow();   // in case user deletes folder that has a deleted favorite prompt (we don't care if anything was acutally changed yet)
                }

                return;
            }

            // Case 3 - the value is a favorite prompt link object.
            if (cellAuxObj is PromptTreeViewFavoriteRowLink)
            {
                // Removing a favorite link deletes no file, so only the favorites are saved and
                // the main-window prompt buttons are not refreshed.
                if (DeleteFavoritePromptLink(treeRow))
                {
                    SaveFavoritesAndUpdateFavoritePromptsListManager();
                }

                return;
            }
        }

        private bool DeleteFolder(PromptFolder folderObj, iGRow treeRow)
        {
            // Check for missing parameters.
            if (folderObj == null)
            {
                throw new ArgumentNullException(nameof(folderObj));
            }

            if (treeRow == null)
            {
                throw new ArgumentNullException(nameof(treeRow));
            }

            // Ensure that the to-be-deleted folderPath is not read-only (but also doesn't delete
            // anything if the user isn't an admin and the deletion target is inside AppData).
            if (AppHelpers.IsReadonlyFolder(folderObj.Path, false))
            {
                return false;
            }

            // Ensure that the folderPath still exists.
            if (!Directory.Exists(folderObj.Path))
            {
                _modalWindowOpen = true;

                try
                {
                    MessageBox.Show(Properties.Resources.PromptSelector_Warning_FolderNoLongerExists, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    _modalWindowOpen = false;
                }

                return false;
            }

            // Get user confirmation of the folderPath deletion if the selected folderPath has any ancendant subfolders/prompts.
            DialogResult result;

            // A folder with contents always asks for confirmation. Only an empty folder uses the
            // prompt that remembers its answer and can be suppressed.
            if (treeRow.HasDescendentNodes())
            {
                _modalWindowOpen = true;

                try
                {
                    result = MessageBox.Show(Properties.Resources.PromptSelector_Confirmation_DeleteFolderNotEmpty, Properties.Resources.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                finally
                {
                    _modalWindowOpen = false;
                }
            }
            else
            {
                // (Remember previous user response to not displaying deletion confirmation dialog.)
                _modalWindowOpen = true;

                try
                {
                    // The registry key and value name are the same ones DeletePrompt uses, so one
                    // "do not ask" choice covers both empty-folder and prompt deletions.
                    // DoNotAcceptSilentNo is passed so a remembered answer is not taken as a
                    // silent No.
                    result = DoNotAskMeAgainMessageBox.Show(Properties.Resources.PromptSelector_Confirmation_DeleteFolder,
                                                            Properties.Resources.PromptSelector_Confirmation_Title_Delete,
                                                            Properties.Resources.DoNotAskMeAgainDialog_CheckboxText_DoNotAsk,
                                                            DoNotAskMeAgainButtonSet.YesNo,
                                                            DoNotAskMeAgainDefaultButton.Yes,
                                                            "Software\\CotranslatorAI\\Prompt Library",
                                                            "PromptDeletionResponse",
                                                            RegistryHive.CurrentUser,
                                                            DoNotAskMeAgainOptions.DoNotAcceptSilentNo,
                                                            DisplayFontSize);
                }
                finally
                {
                    _modalWindowOpen = false;
                }
            }

            // Only an explicit No stops here. Any other result goes on to delete.
            if (result == DialogResult.No)
            {
                return false;
            }

            // Get the count of non-folder favorite prompts in the pseudo-folder so that we can use it to determine
            // later if any favorite prompt rows were deleted as a result of the deleted prompt folder.
            int favoritesCountBeforeDeletion = ctlTree.GetFavoritesFolderRow().GetDescendentNodeCount();

            // Attempt to move the selected folder to the recycle bin using the Win API.
            string folderPath = folderObj.Path.TrimEnd(DirectorySeparatorChars); // strip trailing folder path delimiters for deletion

            // The folder goes to the recycle bin before the tree changes. On failure the tree is
            // left as it was and false is returned.
            if (!FileOperationApiWrapper.MoveToRecycleBin(folderPath))
            {
                _modalWindowOpen = true;

                try
                {
                    MessageBox.Show(Properties.Resources.PromptSelector_Warning_FolderDeleteFailure, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                finally
                {
                    _modalWindowOpen = false;
                }

                return false;
            }

            // Now that user has confirmed the folderPath deletion, de-register it from the tree control, and it favorites manager.
            string newSelectedNodeKey = treeRow.GetParentNode()?.Key; // (use select parent folderPath if we deleted the selected folderPath)

            try
            {
                // BeginUpdate and EndUpdate bracket the removal, the favorites rebuild and the
                // reselection so the tree redraws once. The finally block makes sure EndUpdate
                // runs even if a step throws.
                ctlTree.BeginUpdate();

                ctlTree.RemoveRow(treeRow);

                // Make sure the Favorites pseudo-folder has all the correct favorites
                // that it needs. After deleting a prompt folder, we need to determine if
                // we should remove any favorite rows from the tree.
                UpdateFavoritesFolder();

                // Favorites will need to be saved if the non-folder favorite prompt
                // count has changed as a result of  UpdateFavoritesFolder().
                if (ctlTree.GetFavoritesFolderRow().GetDescendentNodeCount() < favoritesCountBeforeDeletion)
                {
                    _favoritesUpdated = true;
                }

                ShowHideItemEditingControls(false);

                // Re-select a node, preferring the original selected node's parent folder, but
                // falling back to the first folder or la prompt in the tree otherwise.
                if (newSelectedNodeKey == null)
                {
                    // A null key means the removed row was top-level, so a fallback row is chosen.
                    SelectBestPromptRow();
                }
                else
                {
                    SelectRowAndFocusTreeByRowKey(newSelectedNodeKey);
                }

                // Ensure that any dependent System Prompt gets unset, if it was previously
                // set to one of the prompts located inside the deleted folder and reload
                // prompts in the companion app.
                ValidateCustomSystemPrompt();
                ReloadPromptsInCompanionApp();
            }
            finally
            {
                ctlTree.EndUpdate();
            }

            return true;
        }

        /// <summary>
        /// Removes only the favorite link row, never the prompt file. Pass warnAboutPromptDeletion
        /// as false to skip the confirmation. Returns true when the row was removed.
        /// </summary>
        private bool DeleteFavoritePromptLink(iGRow treeRow, bool warnAboutPromptDeletion = true)
        {
            // Check for missing parameters.
            if (treeRow == null)
            {
                throw new ArgumentNullException(nameof(treeRow));
            }

            // Warn the user about the imminent prompt deletion (but remember previous user's choice to not display this anymore).
            if (warnAboutPromptDeletion)
            {
                DialogResult result;

                _modalWindowOpen = true;

                try
                {
                    result = DoNotAskMeAgainMessageBox.Show(Properties.Resources.PromptSelector_Notification_DeleteFavoriteLink,
                                                                        Properties.Resources.PromptSelector_Notification_DeleteFavoriteLink_Title,
                                                                        Properties.Resources.DoNotAskMeAgainDialog_CheckboxText_DoNotWarn,
                                                                        DoNotAskMeAgainButtonSet.OkCancel,
                                                                        DoNotAskMeAgainDefaultButton.Ok,
                                                                        AppHelpers.RegistrySubKey,
                                                                        AppHelpers.FavoritePromptRemovalResponseValueName,
                                                                        RegistryHive.CurrentUser,
                                                                        DoNotAskMeAgainOptions.None,
                                                                        DisplayFontSize);
                }
                finally
                {
                    _modalWindowOpen = false;
                }

                // Any result other than OK, including closing the box, cancels the removal.
                if (result != DialogResult.OK)
                {
                    return false;
                }
            }

            // Select a new node after the deleted node is removed (prefer the preceding sibling node if also deleting it...
            iGRow newSelectedNode = treeRow.GetPrecedingSibling();

            // or the next sibling node otherwise), which prmpt the tree control to scroll to this deleted node at the same time.
            iGRow followingNode = treeRow.GetFollowingSibling();

            if (newSelectedNode == null)
            {
                newSelectedNode = followingNode;
            }

            string newSelectedNodeKey = newSelectedNode?.Key ;

            try
            {
                ctlTree.BeginUpdate();

                ctlTree.RemoveRow(treeRow);

                // Make sure the Favorites pseudo-folder has all the correct favorites
                // that it needs. When a favorite is deleted, we need to determine if any
                // favorite prompt rows need to be added to the favorite folder.
                UpdateFavoritesFolder();

                // Removing a favorite link always changes the saved favorites list, so this is set
                // without any condition.
                _favoritesUpdated = true;
                ShowHideItemEditingControls(false);

                // Re-select the previous sibling node (or the next node if we deleted the first one), and the tree control
                // will scroll to center the node in the new selected node's vertical location.
                if (newSelectedNodeKey == null)
                {
                    SelectBestPromptRow();
                }
                else
                {
                    SelectRowAndFocusTreeByRowKey(newSelectedNodeKey);
                }
            }
            finally
            {
                ctlTree.EndUpdate();
            }

            return true;
        }

        private bool DeletePrompt(PredefinedPrompt promptObj, iGRow treeRow)
        {
            // Check for missing parameters.
            if (promptObj == null)
            {
                throw new ArgumentNullException(nameof(promptObj));
            }

            if (treeRow == null)
            {
                throw new ArgumentNullException(nameof(treeRow));
            }

            // Ensure that the to-be-deleted prompt file is not stored in
            // a read-only folder and is not inside the reserved "Factory" folder.
            if (AppHelpers.IsReadonlyPromptLocation(promptObj.FullPath, false))
            {
                return false;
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

                return false;
            }

            // Get user confirmation of the prompt deletion (but remember
            // previous user's choice to not display this anymore).
            DialogResult result;

            _modalWindowOpen = true;

            try
            {
                // Unlike folder deletion, a prompt always uses the confirmation that can be
                // suppressed, whatever the prompt contains.
                result = DoNotAskMeAgainMessageBox.Show(Properties.Resources.PromptSelector_Confirmation_DeletePrompt,
                                                        Properties.Resources.PromptSelector_Confirmation_Title_Delete,
                                                        Properties.Resources.DoNotAskMeAgainDialog_CheckboxText_DoNotAsk,
                                                        DoNotAskMeAgainButtonSet.YesNo,
                                                        DoNotAskMeAgainDefaultButton.Yes,
                                                        "Software\\CotranslatorAI\\Prompt Library",
                                                        "PromptDeletionResponse",
                                                        RegistryHive.CurrentUser,
                                                        DoNotAskMeAgainOptions.DoNotAcceptSilentNo,
                                                        DisplayFontSize);
            }
            finally
            {
                _modalWindowOpen = false;
            }

            if (result == DialogResult.No)
            {
                return false;
            }

            // The shortcut flag is read before the file goes to the recycle bin, so the companion
            // app is reloaded only if the deleted prompt had a shortcut.
            bool promptHadShortcut = promptObj.HasKeyboardShortcut;

            // Attempt to move the prompt to the Recycle Bin using the Win API.
            if (!FileOperationApiWrapper.MoveToRecycleBin(promptObj.FullPath))
            {
                _modalWindowOpen = true;

                try
                {
                    MessageBox.Show(Properties.Resources.PromptSelector_Warning_PromptDeleteFailure, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                finally
                {
                    _modalWindowOpen = false;
                }

                return false;
            }

            // Delete the prompt's tree row.
            string newSelectedNodeKey = treeRow.GetParentNode()?.Key;

            // Whether the prompt had a favorite must be read before RemoveRow, because the lookup
            // goes through the row being removed.
            bool promptHadFavorite = (ctlTree.GetFavoritePromptRowForPromptRow(treeRow) != null);

            try
            {
                ctlTree.BeginUpdate();

                ctlTree.RemoveRow(treeRow);

                // Make sure the Favorites pseudo-folder has all the correct favorites
                // that it needs.
                UpdateFavoritesFolder();

                // If a favorite was deleted, the updated Favorite Prompts
                // must be saved again.
                if (promptHadFavorite)
                {
                    _favoritesUpdated = true;
                }

                ShowHideItemEditingControls(false);

                // Re-select a node, preferring the original selected node's parent folder, but
                // falling back to the first folder or la prompt in the tree otherwise.
                if (newSelectedNodeKey == null)
                {
                    SelectBestPromptRow();
                }
                else
                {
                    SelectRowAndFocusTreeByRowKey(newSelectedNodeKey);
                }

                // Ensure that any dependent System Prompt gets unset, if it was previously set
                // to the prompt we just deleted, and if it had an assigned shortcut, reload prompts in the companion app.
                ValidateCustomSystemPrompt();

                // If the prompt had a keyboard shortcut, reload prompts in the companion app.

                if (promptHadShortcut)
                {
                    ReloadPromptsInCompanionApp();
                }
            }
            finally
            {
                ctlTree.EndUpdate();
            }

            return true;
        }

        private void OnRenameButtonClick(object sender, EventArgs e)
        {
            try
            {
                OnRenameButtonClickImpl();
            }
            catch (Exception exc)
            {
                AppExceptionHandler.HandleException(exc);
            }
        }

        private void OnRenameButtonClickImpl()
        {
            // Check for a currently selected prompt or prompt folder (which should happen.)
            if (ctlTree.SelectedRows.Count == 0)
            {
                return;
            }

            iGRow treeRow = ctlTree.SelectedRows[0];
            // The type of AuxValue decides the rename path. A favorite link renames the prompt it
            // points to, not the link row.
            object cellAuxObj = treeRow.Cells[0].AuxValue;
            PromptFolder folderObj = cellAuxObj as PromptFolder;

            // Case 1 - the value is a prompt folder object.
            if (folderObj != null)
            {
                if (RenameFolder(folderObj, treeRow))
                {
                    SaveFavoritesAndUpdateFavoritePromptsListManager();
                    UpdatePromptButtonListInMainWindow();   // probably overkill just for a folder rename, but maybe later we'll define foldre-specific shortcuts...
                }

                return;
            }

            PredefinedPrompt promptObj = cellAuxObj as PredefinedPrompt;

            // Case 2 - the value is a prompt object.
            if (promptObj != null)
            {
                if (RenamePrompt(promptObj, treeRow))
                {
                    SaveFavoritesAndUpdateFavoritePromptsListManager();
                    UpdatePromptButtonListInMainWindow();   // always call this, in  case user renames an prompt with a favorite...
                }

                return;
            }

            // Case 3 - the value is a favorite prompt link object to the prompt, we need to lookup
            //          based on the key embeded with the favorite prompt so the file path to the prompt can be located.
            if (cellAuxObj is PromptTreeViewFavoriteRowLink favoriteRowLinkObj)
            {
                if (favoriteRowLinkObj != null && !string.IsNullOrEmpty(favoriteRowLinkObj.LinkedPromptRowKey))
                {
                    // The link stores only the key of its prompt row, so the real row is found by
                    // key and the rename is applied to it.
                    iGRow linkedPromptRow = GetTreeRowByKey(favoriteRowLinkObj.LinkedPromptRowKey);

                    if (linkedPromptRow != null)
                    {
                        promptObj = linkedPromptRow.Cells[0].AuxValue as PredefinedPrompt;

                        if (promptObj != null)
                        {
                            if (RenamePrompt(promptObj, linkedPromptRow))
                            {
                                SaveFavoritesAndUpdateFavoritePromptsListManager();
                                UpdatePromptButtonListInMainWindow(); // in case we renamed the linked prompt
                            }

                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renames a folder on disk and then updates its object, the tree node, the paths of
        /// everything beneath it and the favorites. Returns true only when the folder was renamed.
        /// </summary>
        private bool RenameFolder(PromptFolder folderObj, iGRow treeRow)
        {
            // Check for missing parameters.
            if (folderObj == null)
            {
                throw new ArgumentNullException(nameof(folderObj));
            }

            if (treeRow == null)
            {
                throw new ArgumentNullException(nameof(treeRow));
            }

            // Ensure that the to-be-renamed folderPath is not read-only (but also doesn't rename
            // anything if the user isn't an admin and the deletion target is inside AppData).
            if (AppHelpers.IsReadonlyFolder(folderObj.Path, false))
            {
                return false;
            }

            // Ensure that the folderPath still exists.
            if (!Directory.Exists(folderObj.Path))
            {
                _modalWindowOpen = true;

                try
                {
                    MessageBox.Show(Properties.Resources.PromptSelector_Warning_FolderNoLongerExists, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    _modalWindowOpen = false;
                }

                return false;
            }

            // Get the new name for the folder.
            string oldFullPath = folderObj.Path.TrimEnd(DirectorySeparatorChars);   // strip trilling folder path delimiters just in case
            string parentFolderPath = FileFolderHelpers.GetParentFolderPath(oldFullPath);
            string oldFolderName = folderObj.Name;
            string newFolderName = oldFolderName;
            string newFullPath;

            using (InputBox inputBox = new InputBox(false, false, true)
            {
                DisplayFontSize = AppHelpers.GetRegistryFontSize(),
                Prompt = Properties.Resources.PromptSelector_RenameFolder_Prompt,
                Title = Properties.Resources.PromptSelector_RenameFolder_Title
            })
            {
                bool renameFailed;

                // Validate the new folderPath name (or user cancellation).
                do
                {
                    // The input box is pre-filled with the most recent entry, so after a failed
                    // check the user edits what was typed rather than starting again.
                    inputBox.Answer = newFolderName; // (pre-fill with old name)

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

                    // Cancel leaves before anything on disk or in the tree has changed.
                    if (result == DialogResult.Cancel)
                    {
                        return false;
                    }

                    // Validate the folder name.
                    newFolderName = inputBox.Answer.Trim();

                    // Blank input simply reopens the box without a message.
                    renameFailed = string.IsNullOrWhiteSpace(newFolderName);

                    if (!renameFailed && StringHelpers.ContainsInvalidFileNameChars(newFolderName))
                    {
                        _modalWindowOpen = true;

                        try
                        {
                            MessageBox.Show(Properties.Resources.PromptSelector_Warning_InvalidFileNameCharacters, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        finally
                        {
                            _modalWindowOpen = false;
                        }

                        renameFailed = true;
                    }

                    // The comparison is ordinal, so only an exact match counts as unchanged. A
                    // name that differs only in case carries on to be renamed.
                    if (!renameFailed && string.Equals(newFolderName, oldFolderName, StringComparison.Ordinal))
                    {
                        // Didn't actually change the folder name, so just cancel (don't display error dialog warning).
                        return false;
                    }

                    newFullPath = Path.Combine(parentFolderPath, newFolderName);

                    // The existence check is skipped when the names differ only in case. The
                    // target then resolves to the same folder on a case-insensitive file system,
                    // so a case-only rename such as "notes" to "Notes" must be allowed through.
                    if ((!string.Equals(newFolderName, oldFolderName, StringComparison.OrdinalIgnoreCase)) && !renameFailed && Directory.Exists(newFullPath))
                    {
                        _modalWindowOpen = true;

                        try
                        {
                            MessageBox.Show(Properties.Resources.PromptSelector_Warning_Rename_Folder_AlreadyExists, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        finally
                        {
                            _modalWindowOpen = false;
                        }

                        renameFailed = true;
                    }
                }
                while (renameFailed);
            }

            // The folder is checked again after the input box closes, because it may have
            // disappeared while the dialog was open.
            if (!Directory.Exists(oldFullPath))
            {
                return false;
            }

            // Get the current list of favorite prompt links.
            List<string> oldFavoritePromptPaths = GetFavoritePromptPaths();

            // Attempt to rename the folder on the hard drive.
            try
            {
                // Only IOException is caught and reported here. Any other exception reaches the
                // click handler's exception handling.
                Directory.Move(oldFullPath, newFullPath);
            }
            catch (IOException exc)
            {
                _modalWindowOpen = true;

                try
                {
                    MessageBox.Show(string.Format(Properties.Resources.PromptSelector_Warning_FolderRenameError, newFullPath, exc.Message), Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    _modalWindowOpen = false;
                }

                return false;
            }

            // Update the folder attributes from the old values to the new values.
            folderObj.Path = newFullPath;
            folderObj.Name = newFolderName;

            // Update the prompt name in the UI.
            bool isPreviouslyIgnoringEvents = _ignoreEvents;

            try
            {
                _ignoreEvents = true;
                this.txtPromptName.Text = newFolderName;
            }
            finally
            {
                _ignoreEvents = isPreviouslyIgnoringEvents;
            }

            // Update the tree node text and mark it as dirty.
            string selectedNodeKey = treeRow.Key;

            // The node is renamed before the favorites rebuild so the rebuild sees the new name.
            ctlTree.RenameNode(treeRow, newFolderName);

            // Make sure the Favorites pseudo-folder has all the correct favorites
            // that it needs.
            UpdateFavoritesFolder();

            // Re-select the node that was originally selected before the Favorites
            // folder might have been updated.
            treeRow = GetTreeRowByKey(selectedNodeKey);

            if (treeRow != null)
            {
                // Also update the prompt and folder paths for all nodes located in the
                // renamed subtree folder.
                UpdatePromptAndFolderPaths(treeRow, oldFullPath, newFullPath);
            }

            // Prompt the Favorite Prompts param to be updated if the folder contained any favorite prompts.
            if (oldFavoritePromptPaths.Count > 0)
            {
                bool saveFavoritePromptList = false;

                foreach (string promptPath in oldFavoritePromptPaths)
                {
                    // One favorite inside the renamed folder is enough to require saving the
                    // favorites, so the loop stops at the first match.
                    if (FileFolderHelpers.IsPathInsideFolderPath(promptPath, oldFullPath))
                    {
                        saveFavoritePromptList = true;
                        break;
                    }
                }

                if (saveFavoritePromptList)
                {
                    _favoritesUpdated = true;
                }
            }

            // Ensure that any dependent System Prompt gets unset (so the default prompt is re-selected),
            // if it was previously set to one of the prompts located inside the renamed folder. Also, update the prompt button list
            // in the main window, in case any of the renamed prompts has an assigned shortcut.
            ValidateCustomSystemPrompt();
            // Run unconditionally, because any prompt in the renamed folder may be the system
            // prompt or have a shortcut.
            ReloadPromptsInCompanionApp();

            return true;
        }

        /// <summary>
        /// Renames a prompt file within its current folder and then updates its object, the tree
        /// node and the favorites. Returns true only when the file was renamed.
        /// </summary>
        private bool RenamePrompt(PredefinedPrompt promptObj, iGRow treeRow)
        {
            // Check for missing parameters.
            if (promptObj == null)
            {
                throw new ArgumentNullException(nameof(promptObj));
            }

            if (treeRow == null)
            {
                throw new ArgumentNullException(nameof(treeRow));
            }

            // Ensure that the to-be-renamed prompt file is not stored in
            // a read-only folderPath and is not inside the reserved "Factory" folderPath.
            if (AppHelpers.IsReadonlyPromptLocation(promptObj.FullPath, false))
            {
                return false;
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

                return false;
            }

            // Get the new name for the prompt.
            string oldPromptName = promptObj.Name;
            string newPromptName = oldPromptName;
            string newFullPath;
            // The parent folder stays fixed, so a rename can never move the prompt to another
            // folder.
            string parentFolderPath = Path.GetDirectoryName(promptObj.FullPath);

            using (InputBox inputBox = new InputBox(false, false, true)
            {
                DisplayFontSize = AppHelpers.GetRegistryFontSize(),
                Prompt = Properties.Resources.PromptSelector_RenamePrompt_Prompt,
                Title = Properties.Resources.PromptSelector_RenamePrompt_Title
            })
            {
                bool renameFailed;

                // Validate the new prompt name (or user cancellation).
                do
                {
                    inputBox.Answer = newPromptName; // (pre-fill with old name)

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
                        return false;
                    }

                    // Validate the prompt name.
                    newPromptName = inputBox.Answer.Trim();

                    renameFailed = string.IsNullOrWhiteSpace(newPromptName);

                    if (!renameFailed && StringHelpers.ContainsInvalidFileNameChars(newPromptName))
                    {
                        _modalWindowOpen = true;

                        try
                        {
                            MessageBox.Show(Properties.Resources.PromptSelector_Warning_InvalidFileNameCharacters, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        finally
                        {
                            _modalWindowOpen = false;
                        }

                        renameFailed = true;
                    }

                    // The comparison is ordinal, so only an exact match exits. A change in case
                    // alone still goes on to rename the file.
                    if (!renameFailed && string.Equals(newPromptName, oldPromptName, StringComparison.Ordinal))
                    {
                        // Didn't actually change the prompt name, so just cancel (don't display error dialog warning).
                        return false;
                    }

                    // Re-append the file name extension before checking if the prompt already exists.
                    newFullPath = Path.Combine(parentFolderPath, newPromptName + ".txt");

                    // The existence check is skipped when the names differ only in case. Otherwise
                    // the prompt's own file would count as a conflict and a case-only rename could
                    // never succeed.
                    if ((!string.Equals(newPromptName, oldPromptName, StringComparison.OrdinalIgnoreCase)) && !renameFailed && File.Exists(newFullPath))
                    {
                        _modalWindowOpen = true;

                        try
                        {
                            MessageBox.Show(Properties.Resources.PromptSelector_Warning_Rename_Prompt_AlreadyExists, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        finally
                        {
                            _modalWindowOpen = false;
                        }

                        renameFailed = true;
                    }
                }
                while (renameFailed);
            }

            // The file is checked again after the input box closes, because it may have been
            // removed while the dialog was open.
            if (!File.Exists(promptObj.FullPath))
            {
                return false;
            }

            // Save state before renaming (to help determine what needs to be updated after the rename).
            bool promptHadFavorite = (ctlTree.GetFavoritePromptRowForPromptRow(treeRow) != null);
            bool promptHadShortcut = promptObj.HasKeyboardShortcut;

            // Attempt to rename the file on the hard drive.
            try
            {
                File.Move(promptObj.FullPath, newFullPath);
            }
            catch (IOException exc)
            {
                _modalWindowOpen = true;

                try
                {
                    MessageBox.Show(string.Format(Properties.Resources.PromptSelector_Warning_PromptRenameError, newFullPath, exc.Message), Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    _modalWindowOpen = false;
                }

                return false;
            }

            // Update the prompt name attributes from the old values to the new values.
            promptObj.FullPath = newFullPath;
            promptObj.Name = newPromptName;

            // Update the prompt name in the UI.
            bool isPreviouslyIgnoringEvents = _ignoreEvents;

            try
            {
                _ignoreEvents = true;
                this.txtPromptName.Text = newPromptName;
            }
            finally
            {
                _ignoreEvents = isPreviouslyIgnoringEvents;
            }

            // Update the tree node name and mark it as dirty.
            ctlTree.RenameNode(treeRow, newPromptName);

            // Make sure the Favorites pseudo-folder has all the correct favorites
            // that it needs.
            UpdateFavoritesFolder();

            // If the updated prompt has a corresponding favorite entry,
            // save (after first updating) the Favorite Prompts param
            // (the updated path won't otherwise get saved, since the
            // prompt name isn't changing).
            if (promptHadFavorite)
            {
                _favoritesUpdated = true;   // done for now, since SaveFavoritesAndUpdateFavoritePromptsListManager() is called for any prompt rename
            }

            // If the prompt had an associated shortcut, dump the current (custom) System Prompt so it is reloaded from the new prompt
            // location (and re-check the prompt's shortcut state so a possible dialog  warning can be displayed).
            ValidateCustomSystemPrompt();

            // If the prompt had a keyboard shortcut, reload prompts in the companion app.
            if (promptHadShortcut)
            {
                ReloadPromptsInCompanionApp();
            }

            return true;
        }

        /// <summary>
        /// Updates the cached paths of every folder and prompt object below a renamed folder so
        /// they point into the new location. parentNode must be the renamed folder's row as it
        /// stands after the rename.
        /// </summary>
        private void UpdatePromptAndFolderPaths(iGRow parentNode, string oldParentFolderPath, string newParentFolderPath)
        {
            int parentNodeLevel = parentNode.Level;

            // Because we order tree nodes sequentially in a flat list, we simply starting after the parent node and
            // update all remaining nodes in the tree with path prefixes of "newPathPrefix" until we hit a node at the
            // parent node's level or until all remaining nodes fall outside the old folder path. That is, we don't actually need
            // to check each node's ancestory when traversing down from the parent node (except for the ancestor level check
            // just described, for efficiency sake).
            int nodeCount = ctlTree.Rows.Count;

            // The tree is a flat row list in depth-first order, so a folder's descendants are
            // exactly the rows after it whose Level is deeper. The first row at the folder's level
            // or shallower ends the subtree. For example, a folder at Level 1 with Index 4 covers
            // rows 5, 6 and 7 (Levels 2, 3 and 2) and stops at row 8 (Level 1).
            for (int nodeInd = parentNode.Index + 1; nodeInd < nodeCount; ++nodeInd)
            {
                // Exit processing if we find a node whose level is the same or smaller than the parent node.
                iGRow curTreeRow = ctlTree.Rows[nodeInd];

                if (curTreeRow.Level <= parentNodeLevel)
                {
                    break;
                }

                // Update the current prompt or folder object's path.
                object curCellAuxObj = curTreeRow.Cells[0].AuxValue;
                PromptFolder curFolderObj = curCellAuxObj as PromptFolder;

                if (curFolderObj != null)
                {
                    // The path is rewritten by swapping its prefix rather than rebuilt from the
                    // tree. This keeps nested subfolders correct at any depth, so "Old\A\B"
                    // becomes "New\A\B".
                    curFolderObj.Path = FileFolderHelpers.ReplaceParentFolderPath(curFolderObj.Path, oldParentFolderPath, newParentFolderPath);
                }
                else
                {
                    PredefinedPrompt curPromptObj = curCellAuxObj as PredefinedPrompt;

                    if (curPromptObj != null)
                    {
                        curPromptObj.FullPath = FileFolderHelpers.ReplaceParentFolderPath(curPromptObj.FullPath, oldParentFolderPath, newParentFolderPath);
                    }
                }
            }
        }

        private List<string> GetFavoritePromptRowKeysLocatedInFolder(string folderPath)
        {
            // Check for missing parameters.
            if (string.IsNullOrEmpty(folderPath))
            {
                // An empty path would match every location, so it is rejected along with null.
                throw new ArgumentNullException(nameof(folderPath));
            }

            // Retrieve the favorites folder row.
            iGRow favoritesFolderRow = ctlTree.GetFavoritesFolderRow();

            if (favoritesFolderRow == null)
            {
                return new List<string>();
            }

            // Identify all favorite prompts that overlap with the given folder path.
            List<string> favoritePromptRowKeys = new List<string>();

            // Favorites are direct children of the favorites folder row, one level deeper. The
            // scan stops at the first row at any other level.
            int expectedPromptRowLevel = favoritesFolderRow.Level + 1;

            // As long as the rows in the flat list are the same level as the Favorite Prompts folder +1, they identify
            // facvorite prompt rows.
            int nodeCount = ctlTree.Rows.Count;

            for (int nodeInd = favoritesFolderRow.Index + 1; nodeInd < nodeCount; ++nodeInd)
            {
                iGRow curFavoriteRow = ctlTree.Rows[nodeInd];

                if (expectedPromptRowLevel != curFavoriteRow.Level)
                {
                    break;
                }

                // Appending the current row key to the list if its prompt file path is located inside the specified
                // folder path (if the prompt file path can be determined from the favorite row key).
                PredefinedPrompt promptObj = ctlTree.GetLinkedPromptFromFavoritePromptRow(curFavoriteRow);

                // A favorite whose linked prompt cannot be resolved is skipped rather than
                // counted.
                if (promptObj != null)
                {
                    if (FileFolderHelpers.IsPathInsideFolderPath(promptObj.FullPath, folderPath))
                    {
                        favoritePromptRowKeys.Add(curFavoriteRow.Key);
                    }
                }
            }

            return favoritePromptRowKeys;
        }

        private List<string> GetFavoritePromptPaths()
        {
            // Retrieve the favorites folder row.
            iGRow favoritesFolderRow = ctlTree.GetFavoritesFolderRow();

            if (favoritesFolderRow == null)
            {
                return new List<string>();
            }

            // Identify all favorite prompt paths.
            List<string> favoritePromptPaths = new List<string>();

            // Same scan as above: it reads only the consecutive direct children of the favorites
            // folder.
            int expectedPromptRowLevel = favoritesFolderRow.Level + 1;

            // As long as the rows in the flat list are at the same level as the Favorite Prompts folder +1). These nodes are favorite prompts.
            int nodeCount = ctlTree.Rows.Count;

            for (int nodeInd = favoritesFolderRow.Index + 1; nodeInd < nodeCount; ++nodeInd)
            {
                iGRow curFavoriteRow = ctlTree.Rows[nodeInd];

                if (expectedPromptRowLevel != curFavoriteRow.Level)
                {
                    break;
                }

                // Append the linked prompt's file path to the list.
                PredefinedPrompt promptObj = ctlTree.GetLinkedPromptFromFavoritePromptRow(curFavoriteRow);

                // A favorite whose linked prompt cannot be resolved is skipped.
                if (promptObj != null)
                    favoritePromptPaths.Add(promptObj.FullPath);
            }

            return favoritePromptPaths;
        }

        private void OnCloseOnActionCheckboxCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Updates the dialog configuration (registry) param for this. (Param can also get set when
                // the dialog is repositioned, but that will be handled elsewhere.)
                SaveNoCloseAfterActionParam();
            }
            catch (Exception exc)
            {
                AppExceptionHandler.HandleException(exc);
            }
        }

        private void OnCopyToClipboardButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The text is trimmed so that whitespace alone counts as empty and is refused with
                // a warning.
                string promptText = txtPromptText.Text.Trim();

                if (string.IsNullOrWhiteSpace(promptText))
                {
                    _modalWindowOpen = true;

                    try
                    {
                        MessageBox.Show(Properties.Resources.PromptSelector_Message_EmptyPromptTextWhenCopying, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    finally
                    {
                        _modalWindowOpen = false;
                    }

                    return;
                }

                // Strip out any user-defined comments to get a version of the prompt that is ready to send to ChatGPT.
                string promptTextWithCommentsRemoved = AppHelpers.GetTextWithoutComments(promptText).Trim();

                if (string.IsNullOrWhiteSpace(promptTextWithCommentsRemoved))
                {
                    _modalWindowOpen = true;

                    try
                    {
                        MessageBox.Show(Properties.Resources.PromptSelector_Message_EmptyUncommentedPromptTextWhenCopying, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    finally
                    {
                        _modalWindowOpen = false;
                    }

                    return;
                }

                // Whether to close is decided before copying, so closing depends on the checkbox
                // and on CanCloseDialog as they were when the copy started.
                bool closeDialog = chkCloseOnAction.Checked && CanCloseDialog();

                AppHelpers.CopyToClipboard(promptTextWithCommentsRemoved);

                ShowTemporaryTip(Properties.Resources.PromptSelector_Message_TextCopied_Title,
                                Properties.Resources.PromptSelector_Message_TextCopied,
                                this.btnCopyPrompt);

                if (closeDialog)
                {
                    this.Close();
                }
            }
            catch (Exception exc)
            {
                AppExceptionHandler.HandleException(exc);
            }
        }

        /// <summary>
        /// Sends the selected prompt to one target, checked in this order: insertion through the
        /// companion app, a one-time custom file selector, the settings window, and otherwise the
        /// main window.
        /// </summary>
        private async Task OnLoadPromptButtonClickImpl()
        {
            PredefinedPrompt promptObj = this.SelectedPrompt;

            if (promptObj == null)
            {
                return;
            }

            DialogMain mainWindow = this.MainAppWindow;

            if (mainWindow == null)
            {
                return;
            }

            // Decided before the prompt is dispatched. In insertion mode the same value controls
            // whether the mode ends with or without closing.
            bool closeDialog = chkCloseOnAction.Checked && CanCloseDialog();

            if (_insertPromptMode)
            {
                // Exit special mode after the user is done editing regardless of whether
                // the insertion or "cancel" button was clicked, unless the dialog is staying open.
                DeactivatePromptInsertionMode(close: !closeDialog);

                mainWindow.InsertPromptViaCompanion(promptObj.FullPath);
            }
            else if (this.CustomPromptFileSelector != null)
            {
                this.CustomPromptFileSelector(promptObj.FullPath);
                mainWindow.BringToFront();

                // Reset the custom file selection client delegate in case the dialog
                // remains open for additional edits.
                this.CustomPromptFileSelector = null;
            }
            else if (this.ConfigurationWindow != null && !this.ConfigurationWindow.IsDisposed)
            {
                this.ConfigurationWindow.LoadSystemPrompt(promptObj.FullPath);

                ConfigurationWindow.BringToFront();
                // Cleared after one use so later loads go to the main window, unless the settings
                // window is set again.
                ConfigurationWindow = null;
            }
            else
            {
                // Load the selected prompt text (including loading any embedded metadata) in the main window.
                await mainWindow.LoadPrompt(promptObj.FullPath);
            }

            // Close the dialog, if the close dialog checkbox is checked.
            if (closeDialog)
            {
                this.Close();
            }
        }

        private void OnProgressBoxCancelButtonClick(object sender, EventArgs e)
        {
            // Cancel does nothing if no operation holding a token source is in progress.
            if (_cancellationTokenSource == null)
            {
                // Should not happen, but just in case...
                return;
            }

            _cancellationTokenSource.Cancel();
        }

        #endregion
    }
}
