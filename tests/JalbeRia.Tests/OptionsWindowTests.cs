/*
 * Tests the Options window and the status-bar system prompt menu against the configuration file.
 * RunProgram writes a configuration, runs DialogMain under Application.Run and calls the action
 * once the window shows. InOptions opens Tools > Options and runs its action inside that window,
 * and the action's OK or Cancel closes it. Each test stores its results in locals inside the
 * callbacks and asserts them only after the main window has closed. An exception in the action is
 * rethrown on the test's own call. PromptsFolderWith and WhenLibraryShownLoad provide a prompt
 * file and pick it in the Prompt Library.
 */
using System.IO;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using JaldeNia.UI;
using Xunit;

namespace JalbeRia.Tests;

public class OptionsWindowTests
{
    private static string ConfigFile => AppConfigurationManager.ConfigurationFilePath;

    /// <summary>
    /// Runs the main window on a configuration file with these lines and runs the action once it shows; the
    /// configuration file is started afresh afterwards. (The window is run as Program.Main runs it after the start-up licence
    /// and setup steps, which these tests do not need.)
    /// </summary>
    private static void RunProgram(string[] configLines, Action<DialogMain> action)
    {
        UiThread.Run(() =>
        {
            TestRunSettings.WriteConfiguration(configLines);
            Exception error = null;
            try
            {
                UiThread.WhenShown<DialogMain>(w =>
                {
                    // The window is closed in finally, so a failing action still ends the message
                    // loop and lets Application.Run return.
                    try { action(w); }
                    catch (Exception ex) { error = ex; }
                    finally { w.Close(); }
                });
                Application.Run(new DialogMain());
                if (error != null)
                {
                    // Capture and Throw keep the original stack trace of the failure from inside
                    // the callback.
                    ExceptionDispatchInfo.Capture(error).Throw();
                }
            }
            finally
            {
                // This runs in finally, so a failed assertion does not leave this test's settings
                // in the file for the next test.
                TestRunSettings.WriteConfiguration();
            }
        });
    }

    /// <summary>
    /// Opens Tools > Options, runs the action in it and returns when the window has closed (the action closes it).
    /// </summary>
    private static void InOptions(DialogMain window, Action<ConfigurationWindow> action)
    {
        // The handler is registered before the click, since the click is what shows the window.
        // The window type, ConfigurationWindow, comes from the action's parameter.
        UiThread.WhenShown(action);
        window.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "&Tools")
            .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Options").PerformClick();
    }

    private static ToolStripDropDownButton StatusValue(DialogMain window)
    {
        // The status-bar item shows the current system prompt choice, and its drop-down holds the
        // Off, Default and Select items. The cast throws if that item is not a drop-down button.
        return (ToolStripDropDownButton)UiThread.Find<StatusStrip>(window, "ctlStatusBar").Items["ctlStatusSystemPromptValue"];
    }

    private static void Ok(Form form) => UiThread.Find<Button>(form, "btnOK").PerformClick();

    private static void Cancel(Form form) => UiThread.Find<Button>(form, "btnCancel").PerformClick();

    private static ComboBox Separators(Form form) => UiThread.Find<ComboBox>(form, "cboSeparator");

    /// <summary>
    /// A prompts folder of the test's own with one prompt, given as the configuration line that points at it.
    /// </summary>
    private static string PromptsFolderWith(string name, out string prompt)
    {
        // Each call gets a new GUID-named folder, so runs do not share prompts. For "Formal tone"
        // the file is <folder>/My Prompts/Formal tone.txt and the result is
        // "prompts-path=<folder>".
        string folder = Path.Combine(Path.GetTempPath(), "prompts-" + Guid.NewGuid().ToString("N"));
        prompt = Path.Combine(folder, "My Prompts", name + ".txt");
        Directory.CreateDirectory(Path.GetDirectoryName(prompt));
        File.WriteAllText(prompt, "Answer formally.");
        return "prompts-path=" + folder;
    }

    /// <summary>
    /// Once the Prompt Library shows, selects the prompt, loads it and runs the action.
    /// </summary>
    private static void WhenLibraryShownLoad(string name, Action action)
    {
        UiThread.WhenShown<DialogPromptLibrary>(library =>
        {
            // The last row with that text is used, because a prompt's favorite entry sits higher
            // in the tree under Favorites.
            UiThread.Find<PromptTreeView>(library, "ctlTree").Rows.Cast<EvteRio.Windows.iGridLib.iGRow>()
                .Last(r => (string)r.Cells[0].Value == name).Selected = true;
            UiThread.Find<Button>(library, "btnLoadPrompt").PerformClick();
            action();
        });
    }

    [Fact]
    public void OptionsSavesBothSettingsWithOkKeepsThemWithCancelAndShowsThemWhenReopened()
    {
        string[] afterOk = null;
        bool offAfterCancel = false, appendAfterCancel = false;
        string separatorAfterCancel = null, statusAfterOk = null, statusAfterCancel = null;
        RunProgram(new[] { "openai-api-key=sk-kept" }, w =>
        {
            InOptions(w, cw =>
            {
                UiThread.Find<RadioButton>(cw, "optOff").Checked = true;
                UiThread.Find<CheckBox>(cw, "chkCheckbox").Checked = true;
                // Index 1 is the "Line break" separator, as the final assert shows.
                Separators(cw).SelectedIndex = 1;
                Ok(cw);
            });
            statusAfterOk = StatusValue(w).Text;
            // The file is read straight after OK, so this checks that OK writes it at once and not
            // only when the program ends.
            afterOk = File.ReadAllLines(ConfigFile);

            InOptions(w, cw =>
            {
                UiThread.Find<RadioButton>(cw, "optDefault").Checked = true;
                UiThread.Find<CheckBox>(cw, "chkCheckbox").Checked = false;
                Cancel(cw);
            });
            // The status bar is read after Cancel to show that the cancelled Default choice did
            // not reach it.
            statusAfterCancel = StatusValue(w).Text;

            // Reopening shows what the window loads from the saved setting, not the values from
            // the cancelled session.
            InOptions(w, cw =>
            {
                offAfterCancel = UiThread.Find<RadioButton>(cw, "optOff").Checked;
                appendAfterCancel = UiThread.Find<CheckBox>(cw, "chkCheckbox").Checked;
                separatorAfterCancel = Separators(cw).Text;
                Cancel(cw);
            });
        });

        Assert.Equal("Off", statusAfterOk);
        // The other settings of the file are kept, and the line break survives the one-line-a-setting file.
        Assert.Contains("openai-api-key=sk-kept", afterOk);
        Assert.Contains("system-prompt=Off", afterOk);
        Assert.Equal("Off", statusAfterCancel);
        Assert.True(offAfterCancel);
        Assert.True(appendAfterCancel);
        Assert.Equal("Line break", separatorAfterCancel);
    }

    [Fact]
    public void PromptLoadedFromTheLibraryThroughSelectBecomesTheCustomSystemPromptInOptionsAndTheStatusBar()
    {
        string promptsPath = PromptsFolderWith("Formal tone", out string prompt);
        string shown = null, status = null, tooltip = null;
        bool custom = false, notice = true, selectChecked = false;
        RunProgram(new[] { promptsPath }, w =>
        {
            InOptions(w, cw =>
            {
                // The library callback runs while Options is still open, so it can read the
                // Options controls after the prompt is loaded and then press OK.
                WhenLibraryShownLoad("Formal tone", () =>
                {
                    custom = UiThread.Find<RadioButton>(cw, "optCustom").Checked;
                    shown = UiThread.Find<TextBox>(cw, "txtCustom").Text;
                    notice = UiThread.Find<PictureBox>(cw, "picNotice").Visible;
                    Ok(cw);
                });
                // The Select... button shows with the custom option.
                UiThread.Find<RadioButton>(cw, "optCustom").Checked = true;
                // Clicking Select opens the library, and the handler registered above then loads
                // the prompt.
                UiThread.Find<Button>(cw, "btnCustom").PerformClick();
            });
            status = StatusValue(w).Text;
            tooltip = StatusValue(w).ToolTipText;
            selectChecked = ((ToolStripMenuItem)StatusValue(w).DropDownItems["mnuStatusSystemPromptSelect"]).Checked;
        });

        Assert.True(custom);
        // The Options text box shows the file name with its extension, but the status bar shows it
        // without one, and its tooltip holds the full path.
        Assert.Equal("Formal tone.txt", shown);
        Assert.False(notice);
        Assert.Equal("Formal tone", status);
        Assert.Contains(prompt, tooltip);
        Assert.True(selectChecked);
    }

    [Fact]
    public void StatusBarMenuItemsChangeTheSavedSetting()
    {
        string promptsPath = PromptsFolderWith("Short answers", out string _);
        string afterOff = null, afterDefault = null, afterSelect = null;
        bool offInOptions = false, offChecked = false, defaultChecked = true;
        RunProgram(new[] { promptsPath }, w =>
        {
            var status = StatusValue(w);
            // PerformClick on a drop-down item changes the setting without the drop-down being
            // opened.
            status.DropDownItems["mnuStatusSystemPromptOff"].PerformClick();
            afterOff = status.Text;
            offChecked = ((ToolStripMenuItem)status.DropDownItems["mnuStatusSystemPromptOff"]).Checked;
            // It is read after Off was chosen, to show that the items act as one choice and only
            // one stays checked.
            defaultChecked = ((ToolStripMenuItem)status.DropDownItems["mnuStatusSystemPromptDefault"]).Checked;
            InOptions(w, cw =>
            {
                // Options shows the choice made from the status bar, so both read the same saved
                // setting.
                offInOptions = UiThread.Find<RadioButton>(cw, "optOff").Checked;
                Cancel(cw);
            });
            status.DropDownItems["mnuStatusSystemPromptDefault"].PerformClick();
            afterDefault = status.Text;
            WhenLibraryShownLoad("Short answers", () => afterSelect = status.Text);
            status.DropDownItems["mnuStatusSystemPromptSelect"].PerformClick();
            // Messages are pumped here until the library callback has stored the status text.
            // Otherwise the action would return, and RunProgram would close the window, before the
            // prompt is loaded.
            while (afterSelect == null)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        });

        Assert.Equal("Off", afterOff);
        Assert.True(offChecked);
        Assert.False(defaultChecked);
        Assert.True(offInOptions);
        Assert.Equal("Default", afterDefault);
        Assert.Equal("Short answers", afterSelect);
    }

    [Fact]
    public void CustomPromptFileThatNoLongerExistsShowsTheNotice()
    {
        // The file is deleted first, so it is missing even if an earlier run left one. File.Delete
        // does not throw when the file is already absent.
        string missing = Path.Combine(Path.GetTempPath(), "Deleted prompt.txt");
        File.Delete(missing);
        string tooltip = null, name = null;
        bool custom = false, notice = false;
        RunProgram(new[] { "system-prompt=Custom", "system-prompt-file=" + missing }, w =>
        {
            tooltip = StatusValue(w).ToolTipText;
            InOptions(w, cw =>
            {
                custom = UiThread.Find<RadioButton>(cw, "optCustom").Checked;
                name = UiThread.Find<TextBox>(cw, "txtCustom").Text;
                notice = UiThread.Find<PictureBox>(cw, "picNotice").Visible;
                Cancel(cw);
            });
        });

        // The status-bar tooltip names the full path that can't be found.
        Assert.Equal($"The custom system prompt file {missing} does not exist.", tooltip);
        Assert.True(custom);
        Assert.Equal("Deleted prompt.txt", name);
        Assert.True(notice);
    }

    [Fact]
    public void TypedSeparatorIsKeptAndOfferedAgainAndCancellingTheInputKeepsTheChoice()
    {
        string typedSelected = null, afterReopen = null, afterInputCancel = null;
        string[] offered = null;
        RunProgram(new string[0], w =>
        {
            // Picking the last separator item asks for a custom separator through an InputBox. The
            // handler is therefore armed before Options opens, and it answers " | ".
            UiThread.WhenShown<InputBox>(box =>
            {
                box.Answer = " | ";
                box.AcceptButton.PerformClick();
            });
            InOptions(w, cw =>
            {
                UiThread.Find<CheckBox>(cw, "chkCheckbox").Checked = true;
                var separators = Separators(cw);
                // The last item is the one that asks for input. After the answer, the new "Custom:
                // ..." entry is selected, and its text is read on the next line.
                separators.SelectedIndex = separators.Items.Count - 1;
                typedSelected = separators.Text;
                // Index 2, "Semicolon (;)", is what gets saved. The typed separator is still
                // offered when Options is reopened.
                separators.SelectedIndex = 2;
                Ok(cw);
            });

            // This time the InputBox is cancelled, and the last item then leaves the earlier
            // choice, "Semicolon (;)", in place.
            UiThread.WhenShown<InputBox>(box => box.CancelButton.PerformClick());
            InOptions(w, cw =>
            {
                var separators = Separators(cw);
                afterReopen = separators.Text;
                offered = separators.Items.Cast<object>().Select(i => i.ToString()).ToArray();
                separators.SelectedIndex = separators.Items.Count - 1;
                afterInputCancel = separators.Text;
                Cancel(cw);
            });
        });

        Assert.Equal("Custom: \" | \"", typedSelected);
        Assert.Equal("Semicolon (;)", afterReopen);
        Assert.Contains("Custom: \" | \"", offered);
        Assert.Equal("Semicolon (;)", afterInputCancel);
    }
}
