/*
 * Tests the Prompt Library against real prompt files in a temporary folder. UsePromptsFolder
 * writes the files and sets prompts-path to the folder, and each test calls it before it opens any
 * window. WithPromptLibrary shows DialogMain, clicks Tools > Prompt Library once the window is
 * visible, and passes both windows to the steps. The steps run inside the main window's message
 * loop, and their failure is rethrown after the loop. Modal dialogs that a step opens are answered
 * by handlers registered just before the click that shows them. The Rules tests also call the
 * reader, writer and validation code directly.
 */
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using Xunit;

namespace JalbeRia.Tests;

public class PromptLibraryTests
{
    #region Helpers

    /// <summary>
    /// Makes a prompts folder of the test's own, with its My Prompts subfolder and the files given (relative path, content),
    /// and points the configuration file's prompts-path setting at it.
    /// </summary>
    private static string UsePromptsFolder(params (string Path, string Content)[] files)
    {
        // Each call gets a new GUID-named folder, and My Prompts is created even when no files are
        // given.
        string folder = Path.Combine(Path.GetTempPath(), "prompts-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "My Prompts"));
        foreach (var (path, content) in files)
        {
            string fullPath = Path.Combine(folder, path);
            Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
            File.WriteAllText(fullPath, content);
        }

        // The whole configuration is read and only prompts-path is changed, so the other settings
        // are written back unchanged.
        var manager = new AppConfigurationManager();
        AppConfiguration configuration = manager.ReadFromConfigurationFile(out _);
        configuration.Settings["prompts-path"] = folder;
        manager.WriteToConfigurationFile(configuration);
        return folder;
    }

    /// <summary>
    /// Opens the main window, and from it Tools > Prompt Library, runs the steps, then closes both.
    /// </summary>
    private static void WithPromptLibrary(Action<DialogMain, DialogPromptLibrary> steps)
    {
        UiThread.Run(() =>
        {
            Exception failure = null;
            // The window is created before Application.Run so that the condition can poll its
            // Visible flag, and the steps start only once it has shown.
            var main = new DialogMain();
            UiThread.When(() => main.Visible, () =>
            {
                try
                {
                    ToolStripMenuItem tools = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "&Tools");
                    tools.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Prompt Library").PerformClick();
                    // The library is looked up among the open forms after the click. Single fails
                    // the test unless exactly one library window is open.
                    steps(main, Application.OpenForms.OfType<DialogPromptLibrary>().Single());
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                // Close comes after the catch, so the message loop ends even when a step throws.
                main.Close();
            });
            Application.Run(main);
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        });
    }

    /// <summary>
    /// Answers the next message box with OK, keeping its text.
    /// </summary>
    private static List<string> AnswerMessageBoxes(List<string> texts = null)
    {
        texts ??= new List<string>();
        // A visible form whose type name is MessageBoxForm counts as a message box.
        static Form Find() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
        UiThread.When(() => Find() != null, () =>
        {
            Form box = Find();
            // The text is read from a non-public field found by reflection. Passing the same list
            // to a later call appends the next box's text, so messages[1] is the second box.
            texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            // Setting DialogResult on a modal form closes it with that result.
            box.DialogResult = DialogResult.OK;
        });
        return texts;
    }

    private static void AnswerInputBox(string answer)
    {
        UiThread.WhenShown<JaldeNia.UI.InputBox>(box =>
        {
            box.Answer = answer;
            box.DialogResult = DialogResult.OK;
        });
    }

    /// <summary>
    /// The shortcut editor opens from btnEdit. Its OK passes the key to the library, which may
    /// refuse it and keep the old shortcut.
    /// </summary>
    private static void SetShortcutThroughEditor(DialogPromptLibrary library, PromptHotKey hotKey)
    {
        UiThread.WhenShown<DialogPromptHotKeyEditor>(editor =>
        {
            editor.HotKey = hotKey;
            UiThread.Find<Button>(editor, "btnOK").PerformClick();
        });
        UiThread.Find<Button>(library, "btnEdit").PerformClick();
    }

    private static PromptTreeView Tree(Form form) => UiThread.Find<PromptTreeView>(form, "ctlTree");

    private static IEnumerable<iGRow> Rows(Form form) => Tree(form).Rows.Cast<iGRow>();

    private static string[] RowTexts(Form form) => Rows(form).Select(r => (string)r.Cells[0].Value).ToArray();

    /// <summary>
    /// The last matching row is used, so a prompt's row under its folder wins over its copy under
    /// Favorites, which comes first.
    /// </summary>
    private static iGRow Row(Form form, string text) => Rows(form).Last(r => (string)r.Cells[0].Value == text);

    private static void Select(Form form, string text) => Row(form, text).Selected = true;

    /// <summary>
    /// Items are looked up by Name, not Text. Each further name is searched in the drop-down of the
    /// item before it, so ("tlbButtonCreate", "tlbMenuCreateFolder") clicks the folder entry of the
    /// Create button.
    /// </summary>
    private static void Click(Form form, string toolStrip, params string[] itemPath)
    {
        ToolStripItemCollection items = UiThread.Find<ToolStrip>(form, toolStrip).Items;
        ToolStripItem item = null;
        foreach (string name in itemPath)
        {
            item = items[name];
            items = (item as ToolStripDropDownItem)?.DropDownItems;
        }
        item.PerformClick();
    }

    private static TControl Find<TControl>(Form form, string name) where TControl : Control => UiThread.Find<TControl>(form, name);

    #endregion

    #region Jobs

    [Fact]
    public void BrowseShowsFoldersPromptsAndTheSelectedPromptAndRefreshExpandsAndCollapses()
    {
        // The leading //shortcut= and //shortcut-action= lines hold the prompt's settings, and the
        // shown text leaves them out.
        string folder = UsePromptsFolder(
            (@"My Prompts/Work/Alpha.txt", "//shortcut=Ctrl+Shift+F5\n//shortcut-action=Response\nSay hello."),
            (@"Factory/Ready.txt", "Ready text"));

        WithPromptLibrary((main, library) =>
        {
            // The tree starts with Favorites, and each folder is followed by its children.
            Assert.Equal(new[] { "Favorites", "Factory", "Ready", "My Prompts", "Work", "Alpha" }, RowTexts(library));

            Select(library, "Alpha");
            Assert.Equal("Alpha", Find<TextBox>(library, "txtPromptName").Text);
            Assert.Equal("Say hello.", Find<TextBox>(library, "txtPromptText").Text);
            // The shortcut is shown in capitals, while the file stores "Ctrl+Shift+F5". The stored
            // action Response shows as "Get response".
            Assert.Equal("CTRL+SHIFT+F5", Find<TextboxWithEditButton>(library, "txtShortcut").Text);
            Assert.Equal("Get response", Find<ComboBox>(library, "cboShortcutAction").Text);

            Click(library, "ctlTreeControls", "tlbButtonCollapse");
            // Only rows that have children are checked, since collapsing has nothing to change on
            // a leaf.
            Assert.All(Rows(library).Where(r => r.HasDescendentNodes()), r => Assert.False(r.Expanded));
            Click(library, "ctlTreeControls", "tlbButtonExpand");
            Assert.All(Rows(library), r => Assert.True(r.Expanded));

            // Alpha is selected before Refresh so the last assert can show that Refresh keeps the
            // selection. The new folder Later is listed before Work.
            Select(library, "Alpha");
            Directory.CreateDirectory(Path.Combine(folder, "My Prompts", "Later"));
            Click(library, "ctlTreeControls", "tlbButtonRefresh");
            Assert.Equal(new[] { "Favorites", "Factory", "Ready", "My Prompts", "Later", "Work", "Alpha" }, RowTexts(library));
            Assert.Equal("Alpha", Find<TextBox>(library, "txtPromptName").Text);
        });
    }

    [Fact]
    public void EditMarksChangesThatSaveWritesAndUndoRestores()
    {
        string folder = UsePromptsFolder((@"My Prompts/Alpha.txt", "Old text."));
        string path = Path.Combine(folder, "My Prompts", "Alpha.txt");

        WithPromptLibrary((main, library) =>
        {
            Select(library, "Alpha");
            TextBox text = Find<TextBox>(library, "txtPromptText");
            // This panel holds the save and undo buttons. It shows only while there are unsaved
            // changes.
            Control unsavedBar = Find<Control>(library, "pnlSaveButtonsContainer");
            Assert.False(unsavedBar.Visible);

            text.Text = "New text.";
            Assert.True(unsavedBar.Visible);
            Find<Button>(library, "btnUndoChanges").PerformClick();
            Assert.Equal("Old text.", text.Text);
            Assert.False(unsavedBar.Visible);

            text.Text = "Saved text.";
            // The flags are Ctrl, Alt, Shift and WinKey in that order, so (F6, true, false, true,
            // false) gives CTRL+SHIFT+F6.
            SetShortcutThroughEditor(library, new PromptHotKey(Keys.F6, true, false, true, false));
            Assert.Equal("CTRL+SHIFT+F6", Find<TextboxWithEditButton>(library, "txtShortcut").Text);
            Find<ComboBox>(library, "cboShortcutAction").SelectedIndex = 3;
            Find<Button>(library, "btnSaveChanges").PerformClick();
            Assert.False(unsavedBar.Visible);
            // Index 3 is saved as ResponseAndPaste. Replace turns CRLF into LF, so the comparison
            // holds whichever line breaks were written.
            Assert.Equal("//shortcut=Ctrl+Shift+F6\n//shortcut-action=ResponseAndPaste\nSaved text.", File.ReadAllText(path).Replace("\r\n", "\n"));

            // The favorite options of a favorite mark it changed too.
            Tree(library).ContextMenuStrip.Items["mnuContextAddToFavorites"].PerformClick();
            // After it is added to favorites, Alpha is listed twice, and the second row is the
            // favorite.
            Assert.Equal(new[] { "Favorites", "Alpha", "My Prompts", "Alpha" }, RowTexts(library));
            Rows(library).ElementAt(1).Selected = true;
            Find<CheckBox>(library, "chkQuickRunMenu").Checked = false;
            Assert.True(unsavedBar.Visible);
            Find<Button>(library, "btnUndoChanges").PerformClick();
            Assert.True(Find<CheckBox>(library, "chkQuickRunMenu").Checked);
        });
    }

    [Fact]
    public void OrganiseCreatesCopiesMovesFavoritesRenamesAndDeletes()
    {
        string folder = UsePromptsFolder();
        string myPrompts = Path.Combine(folder, "My Prompts");

        WithPromptLibrary((main, library) =>
        {
            Select(library, "My Prompts");
            AnswerInputBox("Other");
            Click(library, "ctlToolbar", "tlbButtonCreate", "tlbMenuCreateFolder");
            Select(library, "My Prompts");
            AnswerInputBox("Work");
            Click(library, "ctlToolbar", "tlbButtonCreate", "tlbMenuCreateFolder");
            // No row is selected again before this, so the prompt lands in the Work folder just
            // created, as the check below shows.
            AnswerInputBox("One");
            Click(library, "ctlToolbar", "tlbButtonCreate", "tlbMenuCreatePrompt");
            Select(library, "Work");
            AnswerInputBox("Two");
            Tree(library).ContextMenuStrip.Items["mnuContextCreatePrompt"].PerformClick();
            Assert.True(File.Exists(Path.Combine(myPrompts, "Work", "One.txt")));
            Assert.True(File.Exists(Path.Combine(myPrompts, "Work", "Two.txt")));

            Select(library, "One");
            AnswerInputBox("One copy");
            Click(library, "ctlToolbar", "tlbButtonCopy");
            Assert.True(File.Exists(Path.Combine(myPrompts, "Work", "One copy.txt")));

            Select(library, "One");
            UiThread.WhenShown<DialogMovePromptOrPromptFolder>(dialog =>
            {
                // The move dialog lists only My Prompts and its folders.
                Assert.Equal(new[] { "My Prompts", "Other", "Work" }, RowTexts(dialog));
                Select(dialog, "Other");
                Find<Button>(dialog, "btnContinue").PerformClick();
            });
            Click(library, "ctlToolbar", "tlbButtonMove");
            Assert.True(File.Exists(Path.Combine(myPrompts, "Other", "One.txt")));
            Assert.Equal("Other", Row(library, "One").GetParentNode().Cells[0].Value);

            // One is still selected after the move, so the favorite is added for the prompt in
            // Other.
            Click(library, "ctlToolbar", "tlbButtonFavorite");
            Assert.Equal(new[] { "Favorites", "One", "My Prompts", "Other", "One", "Work", "One copy", "Two" }, RowTexts(library));

            Select(library, "Two");
            AnswerInputBox("Deux");
            Click(library, "ctlToolbar", "tlbButtonRename");
            Assert.True(File.Exists(Path.Combine(myPrompts, "Work", "Deux.txt")));

            // Deleting the custom system prompt's file selects the default system prompt again.
            main.SaveSystemMessage(new Dravinor.OpenAi.Api.AiSystemMessage(Dravinor.OpenAi.Api.AiSystemMessageOptions.Custom, Path.Combine(myPrompts, "Work", "Deux.txt")));
            UiThread.WhenShown<DoNotAskMeAgainMessageBox>(box => Find<Button>(box, "btn1").PerformClick());
            Click(library, "ctlToolbar", "tlbButtonDelete");
            Assert.False(File.Exists(Path.Combine(myPrompts, "Work", "Deux.txt")));
            Assert.Equal(Dravinor.OpenAi.Api.AiSystemMessageOptions.Default, new AppConfigurationManager().ReadFromConfigurationFile(out _).SystemMessage.Type);

            // The last "One" row is the one under Other. Removing it from favorites there also
            // drops the entry under Favorites.
            Select(library, "One");
            Tree(library).ContextMenuStrip.Items["mnuContextRemoveFromFavorites"].PerformClick();
            Assert.Equal(new[] { "Favorites", "My Prompts", "Other", "One", "Work", "One copy" }, RowTexts(library));
        });
    }

    [Fact]
    public void UseCopiesLoadsIntoTheMainWindowInsertsThroughTheCompanionAndOpensThePromptsFolder()
    {
        // The trailing "// a note" line is not a setting line, so it stays part of the text.
        string folder = UsePromptsFolder((@"My Prompts/Alpha.txt", "//shortcut=Ctrl+Shift+F5\nHello there.\n// a note"));
        string path = Path.Combine(folder, "My Prompts", "Alpha.txt");

        WithPromptLibrary((main, library) =>
        {
            Select(library, "Alpha");
            // Unchecked, the library stays open after Copy and Load, so the later steps still have
            // it.
            Find<CheckBox>(library, "chkCloseOnAction").Checked = false;

            Find<Button>(library, "btnCopyPrompt").PerformClick();
            // Copy leaves out the "// a note" line, while Load below keeps it in the main window.
            Assert.Equal("Hello there.", Clipboard.GetText());

            Find<Button>(library, "btnLoadPrompt").PerformClick();
            // The loaded prompt goes into the single text box of the main window's selected tab.
            TextBox holder = UiThread.Find<DevExpress.XtraTab.XtraTabControl>(main, "ctlTabs").SelectedTabPage.Controls.OfType<TextBox>().Single();
            Assert.Equal("Hello there.\n// a note", holder.Text.Replace("\r\n", "\n"));

            // In insertion mode, Load sends an InsertPrompt request with the file path to the
            // companion app, and the main window is not filled.
            library.ActivatePromptInsertionMode();
            Find<Button>(library, "btnLoadPrompt").PerformClick();
            Assert.Equal("InsertPrompt: " + path, CompanionAppHelpers.Requests.Last());

            UiThread.WhenShown<DoNotAskMeAgainMessageBox>(box => Find<Button>(box, "btn1").PerformClick());
            // A confirmation box comes first; btn1 lets the folder open, and ExplorerRequest
            // returns the path that was asked for.
            Assert.Equal(folder, TestRunSettings.ExplorerRequest(() => Click(library, "ctlToolbar", "tlbButtonPromptFolder")));
        });
    }

    #endregion

    #region Rules

    [Fact]
    public void PromptFileKeepsTheShortcutAndActionWithTheText()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
        // The flags give Ctrl, Alt and WinKey, so the file stores "Ctrl+Alt+WinKey+F9". The
        // read-back key then equals the original, as the asserts show.
        var hotKey = new PromptHotKey(Keys.F9, true, true, false, true);
        var prompt = new PredefinedPrompt { Text = "Line one\nLine two", ShortcutKey = hotKey.ToString(), ShortcutAction = PredefinedPromptShortcutAction.Response };

        Assert.True(new PredefinedPromptReaderWriter().WriteToFile(prompt, path));
        PredefinedPrompt read = new PredefinedPromptReaderWriter().ReadFromFile(path);

        Assert.Equal("Ctrl+Alt+WinKey+F9", read.ShortcutKey);
        Assert.True(PromptHotKey.TryLoadFromPersistableString(read.ShortcutKey, out PromptHotKey readHotKey) && readHotKey == hotKey);
        Assert.Equal(PredefinedPromptShortcutAction.Response, read.ShortcutAction);
        Assert.Equal("Line one\nLine two", read.Text.Replace("\r\n", "\n"));
        // The name comes from the file name without its extension, not from the file's content.
        Assert.Equal(Path.GetFileNameWithoutExtension(path), read.Name);

        // A prompt with no shortcut and the action of the options is its text alone.
        Assert.True(new PredefinedPromptReaderWriter().WriteToFile(new PredefinedPrompt { Text = "Plain" }, path));
        Assert.Equal("Plain", File.ReadAllText(path));
    }

    [Fact]
    public void ShortcutValidationRefusesBuiltInShortcutsAndWarnsOfOnesThatAnotherPromptUses()
    {
        // Alpha already uses Ctrl+Shift+F7, which is the key that the library step below tries on
        // Beta.
        UsePromptsFolder((@"My Prompts/Alpha.txt", "//shortcut=Ctrl+Shift+F7\nA"), (@"My Prompts/Beta.txt", "B"));
        // Alt+F8 and Ctrl+Enter are refused, but Alt+Shift+F8 is accepted, so it is the exact
        // combination that counts, not the key alone.
        Assert.False(AppHelpers.ValidatePromptHotKey(new PromptHotKey(Keys.F8, false, true, false, false), false));
        Assert.False(AppHelpers.ValidatePromptHotKey(new PromptHotKey(Keys.Return, true, false, false, false), false));
        Assert.True(AppHelpers.ValidatePromptHotKey(new PromptHotKey(Keys.F8, false, true, true, false), false));

        WithPromptLibrary((main, library) =>
        {
            Select(library, "Beta");
            TextboxWithEditButton shortcut = Find<TextboxWithEditButton>(library, "txtShortcut");

            List<string> messages = AnswerMessageBoxes();
            SetShortcutThroughEditor(library, new PromptHotKey(Keys.F12, true, false, true, false));
            // A refused key shows one message naming it, and Beta keeps no shortcut.
            Assert.Contains("Ctrl+Shift+F12", Assert.Single(messages));
            Assert.Equal("None", shortcut.Text);

            // As the code says, a shortcut of another prompt is only warned of, and kept.
            AnswerMessageBoxes(messages);
            SetShortcutThroughEditor(library, new PromptHotKey(Keys.F7, true, false, true, false));
            // The warning names the other prompt as " - Alpha".
            Assert.Contains(" - Alpha", messages[1]);
            Assert.Equal("CTRL+SHIFT+F7", shortcut.Text);
        });
    }

    [Fact]
    public void MoveDialogOffersMyPromptsFoldersAndRefusesTheFolderThePromptIsIn()
    {
        string folder = UsePromptsFolder((@"My Prompts/Work/A.txt", "A"), (@"My Prompts/Other/B.txt", "B"), (@"Factory/C.txt", "C"));
        string work = Path.Combine(folder, "My Prompts", "Work");

        UiThread.Run(() =>
        {
            // The Work folder is given as the last argument. Continue without another selection is
            // refused, which shows the dialog starts with the prompt's own folder as the
            // destination.
            using var dialog = new DialogMovePromptOrPromptFolder(AppHelpers.GetPromptsFolderPath(), 0, new[] { "My Prompts" }, null, work);
            string[] rows = null;
            List<string> messages = AnswerMessageBoxes();
            DialogResult resultAfterRefusal = DialogResult.None;
            UiThread.When(() => dialog.Visible, () =>
            {
                rows = RowTexts(dialog);
                Find<Button>(dialog, "btnContinue").PerformClick();
                // The result is still None after the refusal, so the dialog stayed open.
                resultAfterRefusal = dialog.DialogResult;
                Select(dialog, "Other");
                Find<Button>(dialog, "btnContinue").PerformClick();
            });

            // ShowDialog runs the When callback from within its own loop. OK comes from the second
            // Continue, after Other was chosen.
            Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            // Factory is not offered, only My Prompts and its folders.
            Assert.Equal(new[] { "My Prompts", "Other", "Work" }, rows);
            Assert.Equal(DialogResult.None, resultAfterRefusal);
            Assert.Equal(Properties.Resources.PromptSelector_Message_Move_DestinationEqualsToSource, Assert.Single(messages));
            Assert.Equal(Path.Combine(folder, "My Prompts", "Other"), dialog.SelectedLocation);
        });
    }

    [Fact]
    public void StarterEditionLimitsTheNumberOfTheUsersOwnPrompts()
    {
        // Ten prompts fill My Prompts; the one in Factory does not count toward the limit of 10.
        string folder = UsePromptsFolder(Enumerable.Range(1, 10).Select(i => ($"My Prompts/P{i}.txt", "x")).Append(("Factory/F.txt", "x")).ToArray());
        string myPrompts = Path.Combine(folder, "My Prompts");

        WithPromptLibrary((main, library) =>
        {
            LicenseManager.Instance.UpdateAppEdition(AppEdition.Starter);
            Select(library, "My Prompts");
            List<string> messages = AnswerMessageBoxes();
            Click(library, "ctlToolbar", "tlbButtonCreate", "tlbMenuCreatePrompt");
            Assert.Equal(string.Format(Properties.Resources.Licensing_Message_PromptLibrary_CreateOperation_UserPromptLimitReached, 10), Assert.Single(messages));
            // Creating a prompt is refused with a message, and the file count stays at 10.
            Assert.Equal(10, Directory.GetFiles(myPrompts).Length);

            // Other editions have no limit (GetMaxUserPrompts gives 0); back in Starter, the library says there are too many.
            try
            {
                LicenseManager.Instance.UpdateAppEdition(AppEdition.Advanced);
                AnswerInputBox("P11");
                Click(library, "ctlToolbar", "tlbButtonCreate", "tlbMenuCreatePrompt");
                Assert.True(File.Exists(Path.Combine(myPrompts, "P11.txt")));
            }
            finally
            {
                // The handler is armed before the switch back to Starter, because with 11 prompts
                // that switch shows the "limit exceeded" message. The finally also restores the
                // shared edition if a step fails.
                AnswerMessageBoxes(messages);
                LicenseManager.Instance.UpdateAppEdition(AppEdition.Starter);
            }
            Assert.Equal(string.Format(Properties.Resources.Licensing_Message_PromptLibrary_UserPromptLimitExceeded, 10), messages[1]);
        });
    }

    #endregion
}
