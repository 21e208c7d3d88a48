/*
 * Runs the real start-up path, Program.Main, on a UI thread and checks the main window from inside
 * it. Each test arms ProgramStart so that set-up is skipped and the Starter prompt is answered. It
 * then registers a WhenShown callback for DialogMain and calls Program.Main. The callback records
 * what it needs and closes the window itself, because the asserts run only after Program.Main has
 * returned.
 */
using System.IO;
using System.Windows.Forms;
using JaldeNia.Logging;
using Xunit;

namespace JalbeRia.Tests;

public class MainWindowTests
{
    /// <summary>
    /// Walks the main menu one level per path entry by item text, so ("&amp;File", "Exit") finds
    /// &amp;File among the top items and then Exit in its drop-down. Texts include the ampersand
    /// access-key marker. Single throws when a text matches no item or several, so a renamed or
    /// duplicated menu item fails the test.
    /// </summary>
    private static ToolStripMenuItem MenuItem(Form window, params string[] path)
    {
        ToolStripItemCollection items = window.MainMenuStrip.Items;
        ToolStripMenuItem item = null;
        foreach (string text in path)
        {
            item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
            items = item.DropDownItems;
        }
        return item;
    }

    [Fact]
    public void MainWindowOpensWithItsMenusAndClosesThroughFileExit()
    {
        UiThread.Run(() =>
        {
            using var start = ProgramStart.AsStarterWithApiKey();
            DialogMain window = null;
            string[] menus = null;
            UiThread.WhenShown<DialogMain>(w =>
            {
                window = w;
                // The top-level texts are taken before Exit is clicked, since the window is
                // disposed afterwards.
                menus = w.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                MenuItem(w, "&File", "Exit").PerformClick();
            });

            Program.Main();

            Assert.Equal(new[] { "&File", "Vie&w", "&Tools", "&Help" }, menus);
            // Disposed rather than merely hidden: File > Exit ended the window, and with it the
            // run of Program.Main.
            Assert.True(window.IsDisposed);
        });
    }

    [Fact]
    public void HelpOpenLogsFolderShowsTheLogFolderThroughExplorer()
    {
        UiThread.Run(() =>
        {
            using var start = ProgramStart.AsStarterWithApiKey();
            string folder = LogWriter.Instance.LogFolderPath, shown = null;
            Directory.CreateDirectory(folder);
            UiThread.WhenShown<DialogMain>(w =>
            {
                // ExplorerRequest runs the click and returns what was asked of Explorer; that
                // value is compared with the log folder below.
                shown = TestRunSettings.ExplorerRequest(() => MenuItem(w, "&Help", "Open Logs Folder").PerformClick());
                w.Close();
            });

            Program.Main();

            Assert.Equal(folder, shown);
        });
    }

    /// <summary>
    /// Adds a control to the window whose paint handler throws, so the next paint message raises the exception in
    /// a UI event handler. (Mono leaves a control whose painting failed unpainted, so each throw needs a new one.)
    /// </summary>
    private static void ThrowOnNextPaint(Form window)
    {
        var control = new Panel();
        control.Paint += (sender, e) => throw new InvalidOperationException("Broken handler");
        window.Controls.Add(control);
        control.BringToFront();
    }

    [Fact]
    public void ExceptionInAnEventHandlerReachesTheExceptionDialogWhereIgnoreGoesOnAndAbortExits()
    {
        UiThread.Run(() =>
        {
            using var start = ProgramStart.AsStarterWithApiKey();
            DialogMain window = null;
            bool openAfterIgnore = false;
            UiThread.WhenShown<DialogMain>(w =>
            {
                window = w;
                bool ignored = false;
                // This handler waits for the first exception, which is thrown by the paint set up
                // at the end of this callback.
                UiThread.WhenShown<ExceptionDialog>(first =>
                {
                    Assert.Contains("Broken handler", UiThread.Find<TextBox>(first, "txtExceptionMessage").Text);
                    UiThread.Find<Button>(first, "btnIgnore").PerformClick();
                    ignored = true;
                });
                // The condition waits until Ignore has been clicked and no ExceptionDialog is left
                // open, so the second dialog can't be taken for the first.
                UiThread.When(() => ignored && !Application.OpenForms.OfType<ExceptionDialog>().Any(), () =>
                {
                    openAfterIgnore = w.Visible;
                    // Abort is armed before the second throw, and it ends the program, which is
                    // why the window is disposed at the end.
                    UiThread.WhenShown<ExceptionDialog>(second => UiThread.Find<Button>(second, "btnAbort").PerformClick());
                    ThrowOnNextPaint(w);
                });
                // This is the first throw; the lines above only register handlers that run later.
                ThrowOnNextPaint(w);
            });

            Program.Main();

            Assert.True(openAfterIgnore);
            Assert.True(window.IsDisposed);
        });
    }
}
