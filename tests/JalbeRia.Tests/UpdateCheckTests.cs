/*
 * Starts a separate update server process per test, counts the requests it reports on standard
 * output and points the configuration file at it while it runs. StartProgram runs the real program
 * on the UI thread and polls every 50 ms, either handing a visible update dialog to the test or
 * closing the main window once the check had time to finish. Between starts, NewStart resets the
 * notifier's per-process instance by reflection and StartAfresh also deletes stored next-check
 * dates from the registry. The remaining tests call the version checker, comparer and parser
 * directly.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using JaldeNia.Logging;
using JaldeNia.Version;
using Microsoft.Win32;
using Xunit;

namespace JalbeRia.Tests;

/// <summary>
/// The stand-in update server (stubs/UpdateServer), started on a free port of this machine with the version file
/// given, while the configuration file points the update check at it.
/// </summary>
internal sealed class UpdateServer : IDisposable
{
    /// <summary>
    /// The server runs under mono; Dispose kills it and waits for it to exit.
    /// </summary>
    private readonly Process _process;
    /// <summary>
    /// Temporary file the server is given as its version text; Dispose deletes it.
    /// </summary>
    private readonly string _versionFile = Path.GetTempFileName();
    /// <summary>
    /// Raised on the output-reading thread through Interlocked and read through Volatile.Read in
    /// Requests, since tests read it from other threads.
    /// </summary>
    private int _requests;

    public UpdateServer(string versionFileText)
    {
        File.WriteAllText(_versionFile, versionFileText);
        int port = TestRunSettings.GetFreePort();
        // Runs UpdateServer.exe from the folder of the test assembly, passing the port and the
        // version file path; both paths are quoted so spaces in them survive.
        _process = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(Path.GetDirectoryName(typeof(UpdateServer).Assembly.Location), "UpdateServer.exe")}\" {port} \"{_versionFile}\"")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        });
        // Set by the output handler once the server reports its address, so the constructor
        // returns only when requests can be answered.
        using var listening = new ManualResetEventSlim();
        _process.OutputDataReceived += (sender, e) =>
        {
            // e.Data is null when the stream ends, hence the null-conditional call compared with
            // true.
            if (e.Data?.StartsWith("Listening on ") == true)
            {
                // Url is whatever follows the prefix; it is written before listening.Set, so it is
                // in place once Wait returns.
                Url = e.Data.Substring("Listening on ".Length);
                listening.Set();
            }
            else if (e.Data?.StartsWith("Asked:") == true)
            {
                Interlocked.Increment(ref _requests);
            }
        };
        _process.BeginOutputReadLine();
        // The error stream is read too, so a full redirected pipe cannot block the server.
        _process.BeginErrorReadLine();
        if (!listening.Wait(TimeSpan.FromSeconds(30)))
        {
            // Dispose resets the configuration URL and kills the process before the timeout is
            // reported.
            Dispose();
            throw new TimeoutException("The update server did not start.");
        }
        // The configuration file is pointed at the server only after it listens.
        TestRunSettings.SetVersionCheckUrl(Url);
    }

    public string Url { get; private set; }

    public int Requests => Volatile.Read(ref _requests);

    public void Dispose()
    {
        // The configuration is pointed back at an unused local port before the process is killed,
        // so a later start does not ask a dead server.
        TestRunSettings.SetVersionCheckUrl($"http://127.0.0.1:{TestRunSettings.GetFreePort()}/version-info");
        _process.Kill();
        _process.WaitForExit();
        File.Delete(_versionFile);
    }
}

public class UpdateCheckTests
{
    /// <summary>
    /// Written into the version files so the version in use appears among the entries and only
    /// newer ones count as updates.
    /// </summary>
    private static readonly string CurrentVersion = AppHelpers.GetVersionString();

    /// <summary>
    /// A start of the program in a test run before these leaves its update check running, and that check reads the
    /// address from the configuration file a second after the main window showed. Waiting that out keeps it from
    /// asking the servers that these tests start, and from showing a second update dialog.
    /// </summary>
    static UpdateCheckTests() => Thread.Sleep(2000);

    /// <summary>
    /// The values of the next-check date under the program's registry key (Software\<program>\General).
    /// </summary>
    private static IEnumerable<(RegistryKey Key, object Value)> StoredNextCheckDates()
    {
        // HKCU\Software is opened writable in its 64-bit view, and every subkey is searched for a
        // General key holding the value, so the program's key name need not be known here.
        using var software = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64).OpenSubKey("Software", true);
        foreach (string name in software?.GetSubKeyNames() ?? new string[0])
        {
            // These General keys are left open and handed to the caller, which deletes the value
            // through them.
            RegistryKey general = software.OpenSubKey(name + @"\General", true);
            if (general?.GetValue(AppHelpers.NextVersionCheckDateValueName) is object value)
                yield return (general, value);
        }
    }

    /// <summary>
    /// Makes the next check run as in a new start of the program: the check runs once a process.
    /// </summary>
    private static void NewStart() =>
        typeof(LatestUpdatesNotifier).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

    /// <summary>
    /// A new start with no next-check date stored.
    /// </summary>
    private static void StartAfresh()
    {
        NewStart();
        // ToList runs the search to its end before any value is deleted.
        foreach (var (key, _) in StoredNextCheckDates().ToList())
        {
            key.DeleteValue(AppHelpers.NextVersionCheckDateValueName);
        }
    }

    private static string ReadLog()
    {
        string folder = LogWriter.Instance.LogFolderPath;
        // Files are joined in name order, and a missing folder gives an empty string, so callers
        // can take a Substring from an earlier length.
        return Directory.Exists(folder) ? string.Join("\n", Directory.GetFiles(folder).OrderBy(f => f).Select(File.ReadAllText)) : "";
    }

    /// <summary>
    /// Starts the program and returns once its main window closed: at the update dialog, after the action; else once
    /// the server was asked and its answer had time to arrive, or 5 seconds on if it wasn't asked.
    /// </summary>
    private static void StartProgram(UpdateServer server, Action<VersionCheckDlg> atUpdateDialog)
    {
        UiThread.Run(() =>
        {
            // Requests made by an earlier start against the same server are not counted for this
            // one.
            int requestsBefore = server.Requests;
            // askedAt stays at MaxValue until a request arrives; the time since it is then
            // negative, so only the 5-second limit can close the window.
            DateTime startedAt = DateTime.Now, askedAt = DateTime.MaxValue;
            bool dialogHandled = false;
            using var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<VersionCheckDlg>().FirstOrDefault(f => f.Visible);
                // dialogHandled keeps the action to one call even if the dialog stays visible over
                // later ticks.
                if (dialog != null && !dialogHandled)
                {
                    dialogHandled = true;
                    atUpdateDialog(dialog);
                    return;
                }
                if (server.Requests > requestsBefore && askedAt == DateTime.MaxValue)
                    askedAt = DateTime.Now;
                // Closes the main window only with no dialog open: 2 s after the first request or
                // 5 s after the start, whichever comes first; a request at 0.3 s closes it at
                // about 2.3 s.
                if (dialog == null && (DateTime.Now - askedAt > TimeSpan.FromSeconds(2) || DateTime.Now - startedAt > TimeSpan.FromSeconds(5)))
                    Application.OpenForms.OfType<DialogMain>().FirstOrDefault()?.Close();
            };
            timer.Start();

            using var start = ProgramStart.AsStarterWithApiKey();
            // Main blocks in its message loop on the UI thread; the timer ticks from that loop and
            // the close ends it.
            Program.Main();
        });
    }

    [Fact]
    public void StartShowsTheNewerVersionWithItsNotesAndOkPostponesTheNextCheckByTheChosenInterval()
    {
        StartAfresh();
        using var server = new UpdateServer(
            "version 99.1 2031-02-01\nFaster start-up\nversion 99.0 2031-01-10\nNew tab menu\n" +
            $"version {CurrentVersion} 2020-01-01\nThe version in use\n");
        string latest = null, notes = null;

        // The dialog is read before the postpone choices are made and OK is clicked.
        StartProgram(server, dialog =>
        {
            latest = UiThread.Find<Label>(dialog, "lblLatestVersion").Text;
            notes = UiThread.Find<TextBox>(dialog, "txtChanges").Text;
            UiThread.Find<CheckBox>(dialog, "chkDoNotCheck").Checked = true;
            UiThread.Find<ComboBox>(dialog, "cboInterval").SelectedIndex = 1;
            UiThread.Find<Button>(dialog, "btnOK").PerformClick();
        });

        Assert.Contains("99.1", latest);
        // Only versions newer than the one in use appear, newest first, each note bulleted;
        // carriage returns are removed so line endings do not matter.
        Assert.Equal("Version 99.1 (2031-02-01)\n\u2022 Faster start-up\n\nVersion 99.0 (2031-01-10)\n\u2022 New tab menu", notes.Replace("\r", "").Trim());

        // The next start within the month asks nothing.
        NewStart();
        StartProgram(server, dialog => dialog.Close());
        // Still one request: the second start, within the postponed period, asked nothing.
        Assert.Equal(1, server.Requests);
        StartAfresh();
    }

    [Fact]
    public void StartShowsNothingWhenTheServerKnowsNoNewerVersion()
    {
        StartAfresh();
        using var server = new UpdateServer($"version {CurrentVersion} 2020-01-01\nThe version in use\nversion 0.9 2019-01-01\nOld\n");
        bool shown = false;

        StartProgram(server, dialog => { shown = true; dialog.Close(); });

        Assert.Equal(1, server.Requests);
        Assert.False(shown);
    }

    [Fact]
    public void StartWithAReplyThatNamesNoVersionShowsNothingAndLogsNoError()
    {
        StartAfresh();
        using var server = new UpdateServer("# no versions yet\n");
        bool shown = false;
        // The log length before the start, so only text written during it is searched.
        int logLength = ReadLog().Length;

        StartProgram(server, dialog => { shown = true; dialog.Close(); });

        Assert.Equal(1, server.Requests);
        Assert.False(shown);
        Assert.DoesNotContain("LatestUpdatesNotifier", ReadLog().Substring(logLength));
    }

    [Fact]
    public void CheckerCollectsTheNotesOfTheVersionsNewerThanTheOneAskedAbout()
    {
        using var server = new UpdateServer("version 2.0.1 2030-03-01\nA\nB\nversion 2.0.0.5 2030-02-01\nversion 2.0 2030-01-01\nC\nversion 1.9 2029-01-01\nD\n");
        var checker = new VersionChecker { ProductId = "test", ProductVersion = "1.9", VersionCheckUrl = server.Url };

        VersionCheckResult result = checker.GetVersionInformation();

        Assert.Equal("2.0.1", result.LatestProductVersion);
        Assert.True(result.IsValid);
        Assert.Equal(new[] { "2.0.1 A", "2.0.1 B", "2.0 C" }, result.Updates.Select(u => u.VersionString + " " + u.UpdateText));
        // The version string 2.0.1 is padded to four parts in VersionObject.
        Assert.Equal(new Version(2, 0, 1, 0), result.Updates[0].VersionObject);
    }

    [Fact]
    public void PostponingByAWeekStoresTheEndOfTheUtcDayAWeekOnWhichACheckSkippingTheScheduleClearsAndNeverStoresNothing()
    {
        // A result built by hand, shown without any server.
        var result = new VersionCheckResult("test", "99.0");
        foreach (bool postpone in new[] { true, false })
        {
            StartAfresh();
            UiThread.Run(() =>
            {
                UiThread.WhenShown<VersionCheckDlg>(dialog =>
                {
                    UiThread.Find<CheckBox>(dialog, "chkDoNotCheck").Checked = postpone;
                    UiThread.Find<Button>(dialog, "btnOK").PerformClick();
                });
                // The WhenShown timer was started before ShowDialog, so it fires from the dialog's
                // modal loop.
                LatestUpdatesNotifier.ShowDialog(result, true, null);
            });

            string[] stored = StoredNextCheckDates().Select(d => (string)d.Value).ToArray();
            if (postpone)
            {
                DateTime weekOn = DateTime.UtcNow.AddDays(7);
                // The stored value is the UTC date seven days on, formatted yyyy-MM-dd and
                // followed by 23:59:59Z.
                Assert.Equal(new[] { weekOn.ToString("yyyy-MM-dd") + " 23:59:59Z" }, stored);
                Assert.False(LatestUpdatesNotifier.IsAutomaticCheckAllowed());

                // A check that skips the schedule clears it.
                LatestUpdatesNotifier.Instance.CheckForUpdates().Wait();
                // With doNotCheckRegistry set, the check must remove the stored date.
                LatestUpdatesNotifier.Instance.CheckForUpdates(doNotCheckRegistry: true).Wait();
                Assert.Empty(StoredNextCheckDates());
            }
            else
            {
                Assert.Empty(stored);
                Assert.True(LatestUpdatesNotifier.IsAutomaticCheckAllowed());
            }
        }
        StartAfresh();
    }

    [Fact]
    public void VersionsCompareByNumberWithMissingPartsAsZeroAndSuffixesOrExtraPartsCut()
    {
        // Missing parts count as zero, non-numeric or fifth parts are cut, and text with no
        // number, empty or null sorts below any version.
        Assert.Equal(0, VersionComparer.CompareVersions("1.2", "1.2.0.0"));
        Assert.True(VersionComparer.CompareVersions("1.10", "1.9") > 0);
        Assert.True(VersionComparer.CompareVersions("1.2.3.beta", "1.2.4") < 0);
        Assert.Equal(0, VersionComparer.CompareVersions("1.2.3.4.5", "1.2.3.4"));
        Assert.True(VersionComparer.CompareVersions("10", "2") > 0);
        Assert.Equal(0, VersionComparer.CompareVersions("3", "3"));
        Assert.True(VersionComparer.CompareVersions("beta", "0.1") < 0);
        Assert.True(VersionComparer.CompareVersions("0.1", "beta") > 0);
        Assert.True(VersionComparer.CompareVersions("", "1.0") < 0);
        Assert.True(VersionComparer.CompareVersions("1.0", null) > 0);
    }

    [Fact]
    public void ParserPadsTheNumberToFourPartsAndKeepsTheRestOfTheText()
    {
        // Surrounding spaces are dropped and the text after the number is kept as the second item.
        Tuple<Version, string> parsed = VersionParser.Parse(" 2.5 beta 3 ");
        Assert.Equal(new Version(2, 5, 0, 0), parsed.Item1);
        Assert.Equal("beta 3", parsed.Item2);
        Assert.Equal(new Version(1, 2, 3, 4), VersionParser.Parse("1.2.3.4.5").Item1);
        Assert.Null(VersionParser.Parse("beta"));
        // A number too large for a version part makes the parse fail.
        Assert.Null(VersionParser.Parse("99999999999"));
        // An empty version string gives no VersionObject.
        Assert.Null(new VersionUpdateInformation("note", "", "next").VersionObject);
    }
}
