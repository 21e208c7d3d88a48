/*
 * Drives the program from Program.Main on the UI thread. Handlers are registered first with
 * UiThread.WhenShown and UiThread.When; they click through each dialog as it appears and record
 * what they saw, and the assertions check that record after Main returns. Reset runs in the
 * constructor and in Dispose, which xUnit calls around each test on a fresh instance. Tests that
 * need the licence server start LicenseServerStandIn on a free loopback port, point the
 * configuration at it, read its Log afterwards and stop it in a finally block. The remaining tests
 * call the licensing helpers and LicenseManager directly with made-up licence data.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using JalbeRia.Properties;
using JaldeNia.Licensing;
using LicenseServer;
using Xunit;

namespace JalbeRia.Tests;

/// <summary>
/// The first-run setup, the licence at start-up and the Help menu's licence items, from the program's start. Each
/// test starts and ends with no configuration file, no stored licence and the Starter edition.
/// </summary>
public class LicensingSetupTests : IDisposable
{
    private const string ApiKey = "sk-test-0123456789abcdefghij";

    public LicensingSetupTests() => Reset();

    public void Dispose() => Reset();

    /// <summary>
    /// Writes the configuration with no extra settings, deletes the stored licence information and
    /// sets the edition back to Starter.
    /// </summary>
    private static void Reset()
    {
        TestRunSettings.WriteConfiguration();
        LicensingHelpers.DeleteRegistryLicenseInformation();
        LicenseManager.Instance.UpdateAppEdition(AppEdition.Starter);
    }

    /// <summary>
    /// Reads the configuration file anew on each use, so it shows what the setup wrote to disk; the
    /// out flag is discarded.
    /// </summary>
    private static string SavedApiKey => new AppConfigurationManager().ReadFromConfigurationFile(out bool _).OpenAiApiKey;

    /// <summary>
    /// Closes the first message box (Mono's MessageBox.Show) that opens, and hands its text to the action.
    /// </summary>
    private static void WhenMessageBoxShown(Action<string> action)
    {
        Func<Form> find = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
        UiThread.When(() => find() != null, () =>
        {
            var box = find();
            // The text comes from a private field of Mono's message box form, found by reflection.
            // Setting DialogResult then closes that modal form, so MessageBox.Show returns.
            action((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            box.DialogResult = DialogResult.OK;
        });
    }

    private static void Click(Control parent, string name) => UiThread.Find<Button>(parent, name).PerformClick();

    private static void ClickMenu(Form window, string name)
    {
        // Flattens the menu recursively, taking each item and then the drop-down items of every
        // ToolStripMenuItem at any depth. Single fails the test when the name is missing or found
        // twice.
        IEnumerable<ToolStripItem> All(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem m ? All(m.DropDownItems) : Enumerable.Empty<ToolStripItem>()));
        All(window.MainMenuStrip.Items).Single(i => i.Name == name).PerformClick();
    }

    [Fact]
    public void FirstStartRunsTheSetupThatSavesTheTypedKeyAndEndsAtSetupCompleteBeforeTheMainWindow()
    {
        UiThread.Run(() =>
        {
            var seen = new List<string>();
            UiThread.WhenShown<DialogSetupBothMissing>(d => { seen.Add("choice"); Click(d, "btnEnterApiKey"); });
            UiThread.WhenShown<DialogSetupEnterApiKey>(d =>
            {
                seen.Add("key");
                // The key is typed with spaces around it, and the assertion below expects it saved
                // without them, so the setup must trim it.
                UiThread.Find<TextBox>(d, "txtApiKey").Text = "  " + ApiKey + " ";
                Click(d, "btnSubmit");
            });
            UiThread.WhenShown<DialogSetupComplete>(d => { seen.Add("complete"); Click(d, "btnClose"); });
            UiThread.WhenShown<DialogMain>(w => { seen.Add("main"); w.Close(); });

            Program.Main();

            // The order proves the flow: the choice, then key entry, then setup complete, and only
            // then the main window.
            Assert.Equal(new[] { "choice", "key", "complete", "main" }, seen);
            Assert.Equal(ApiKey, SavedApiKey);
        });
    }

    [Fact]
    public void ARefusedKeyKeepsItsDialogOpenAndOtherOptionsGoesBackToTheChoice()
    {
        UiThread.Run(() =>
        {
            string message = null;
            bool stayedOpen = false, backAtChoice = false;
            UiThread.WhenShown<DialogSetupBothMissing>(d => Click(d, "btnEnterApiKey"));
            UiThread.WhenShown<DialogSetupEnterApiKey>(d =>
            {
                WhenMessageBoxShown(text => message = text);
                // "my key" does not have the form of a key, so submitting it must raise the
                // message box that WhenMessageBoxShown, registered just before, captures and
                // closes.
                UiThread.Find<TextBox>(d, "txtApiKey").Text = "my key";
                Click(d, "btnSubmit");
                // Checked right after the refused submit: the dialog is still visible and not
                // disposed, and no key has been saved.
                stayedOpen = d.Visible && !d.IsDisposed && SavedApiKey == null;
                Click(d, "btnOtherOptions");
            });
            // Waiting for stayedOpen as well means the return to the choice is counted only after
            // the refusal. Clicking btnGoToApp then lets the program go on to the main window.
            UiThread.When(() => stayedOpen && Application.OpenForms.OfType<DialogSetupBothMissing>().Any(f => f.Visible), () =>
            {
                backAtChoice = true;
                Click(Application.OpenForms.OfType<DialogSetupBothMissing>().Single(), "btnGoToApp");
            });
            UiThread.WhenShown<DialogMain>(w => w.Close());

            Program.Main();

            // The expected text is the issues template filled with the incorrectly-copied message.
            Assert.Equal(string.Format(Resources.SetupProcess_MsgTpl_ApiKeyIssues, Resources.SetupProcess_Msg_ApiKeyIncorrectlyCopied), message);
            Assert.True(stayedOpen);
            Assert.True(backAtChoice);
            Assert.Null(SavedApiKey);
        });
    }

    [Fact]
    public void ApiKeyValidationRefusesBlankIllFormedAndWronglyCopiedKeys()
    {
        Assert.True(SetupProcessOrchestrator.ValidateApiKey(ApiKey, false));
        Assert.True(SetupProcessOrchestrator.ValidateApiKey("sk-proj-Ab_3-" + new string('x', 40), false));
        // Each key is refused for one reason: blank, spaces only, null, wrong prefix, too short, a
        // stray character, an inner space, surrounding quotes, or a copied ellipsis.
        foreach (string key in new[] { "", "   ", null, "pk-0123456789abcdefghijkl", "sk-short", "sk-0123456789abcdefghij!", "sk-0123456789 abcdefghij",
                                       "\"sk-0123456789abcdefghij\"", "sk-0123456789...abcdefghij" })
        {
            // The key is passed as the assertion message, so a failure names the key that got
            // through.
            Assert.False(SetupProcessOrchestrator.ValidateApiKey(key, false), key);
        }
    }

    [Fact]
    public void ASecondStartGoesStraightToTheStarterPromptThatEscapeDoesNotCloseEvenWithAMadeUpLicenceStored()
    {
        // With an API key configured, the setup is skipped. A made-up Advanced licence valid for a
        // year is stored, together with this machine's device id, and the test shows it still
        // leaves the program at Starter.
        TestRunSettings.WriteConfiguration("openai-api-key=" + ApiKey);
        LicensingHelpers.SaveRegistryLicenseInfoExt("MADE-UP-CODE-1234", Convert.ToBase64String(new byte[256]), AppEdition.Advanced,
                                                    DateTime.UtcNow.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss"));
        LicensingHelpers.SaveRegistryDeviceId(LicensingHelpers.GetDeviceId());
        UiThread.Run(() =>
        {
            var seen = new List<string>();
            bool escapeIgnored = false;
            UiThread.WhenShown<DialogStarterPrompt>(p =>
            {
                seen.Add("prompt");
                SendKeys.SendWait("{ESC}");
                Application.DoEvents();
                // Escape counts as ignored only if the prompt is still visible after the key was
                // processed and it has no control box with which to close it.
                escapeIgnored = p.Visible && !p.ControlBox;
                Click(p, "btnContinueWithStarter");
            });
            UiThread.WhenShown<DialogMain>(w => { seen.Add("main"); w.Close(); });

            Program.Main();

            Assert.Equal(new[] { "prompt", "main" }, seen);
            Assert.True(escapeIgnored);
            Assert.Equal(AppEdition.Starter, LicenseManager.Instance.AppEdition);
        });
    }

    private static LicenseServerStandIn StartStandInServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var server = new LicenseServerStandIn(port);
        server.Start();
        TestRunSettings.WriteConfiguration("openai-api-key=" + ApiKey, LicensingHelpers.LicenseServerUrlSetting + "=" + server.Url);
        return server;
    }

    [Fact]
    public void HelpActivateWithAMadeUpCodeIsRefusedByTheServerWithItsMessageAndTheProgramStaysStarter()
    {
        var server = StartStandInServer();
        try
        {
            UiThread.Run(() =>
            {
                string message = null;
                UiThread.WhenShown<DialogStarterPrompt>(p => Click(p, "btnContinueWithStarter"));
                UiThread.WhenShown<DialogMain>(w =>
                {
                    ClickMenu(w, "mnuActivateLicense");
                    // The main window is closed after the menu click so that Program.Main can
                    // return and the assertions can run.
                    w.Close();
                });
                UiThread.WhenShown<DialogRegisterLicense>(d =>
                {
                    UiThread.Find<TextBox>(d, "txtLicenseCode").Text = "MADE-UP-CODE-1234";
                    Click(d, "btnActivate");
                });
                UiThread.WhenShown<HtmlMessageBox>(box =>
                {
                    message = UiThread.Find<Control>(box, "lblMessage").Text;
                    Click(box, "btnOK");
                });
                // Once the refusal's text has been captured and the licence dialog is visible
                // again, Cancel closes it without a licence.
                UiThread.When(() => message != null && Application.OpenForms.OfType<DialogRegisterLicense>().Any(d => d.Visible),
                              () => Click(Application.OpenForms.OfType<DialogRegisterLicense>().Single(), "btnCancel"));

                Program.Main();

                // StartsWith allows the shown message to go on after the resource text.
                Assert.StartsWith(Resources.Licensing_Message_NoRegisteredLicense, message);
            });

            // Exactly one request reached the server: the activation with the typed code and this
            // machine's device id, refused as LicenseNotRegistered.
            Assert.Equal(new[] { $"activate MADE-UP-CODE-1234 {LicensingHelpers.GetDeviceId()}: LicenseNotRegistered" }, server.Log);
            Assert.Equal(AppEdition.Starter, LicenseManager.Instance.AppEdition);
            Assert.Null(LicensingHelpers.GetRegistryLicenseInfoExt());
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void HelpUpgradeOpensThePurchasePageThroughExplorer()
    {
        UiThread.Run(() =>
        {
            using var start = ProgramStart.AsStarterWithApiKey();
            string shown = null;
            UiThread.WhenShown<DialogMain>(w =>
            {
                // ExplorerRequest gives the address that the menu click asks Explorer to open.
                shown = TestRunSettings.ExplorerRequest(() => ClickMenu(w, "mnuUpgrade"));
                w.Close();
            });

            Program.Main();

            Assert.Equal("https://shop.example/collections/software", shown);
        });
    }

    [Fact]
    public void HelpDeactivateWithNoStoredLicenceDoesNothing()
    {
        var server = StartStandInServer();
        try
        {
            UiThread.Run(() =>
            {
                int formsAfterDeactivate = 0;
                UiThread.WhenShown<DialogStarterPrompt>(p => Click(p, "btnContinueWithStarter"));
                UiThread.WhenShown<DialogMain>(w =>
                {
                    ClickMenu(w, "mnuDeactivateLicense");
                    formsAfterDeactivate = Application.OpenForms.Count;
                    w.Close();
                });

                Program.Main();

                // Only the main window is open after the click, so no dialog or message box
                // opened, and the empty server log shows no request was sent.
                Assert.Equal(1, formsAfterDeactivate);
            });

            Assert.Empty(server.Log);
            Assert.Equal(AppEdition.Starter, LicenseManager.Instance.AppEdition);
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void ManualActivationWithMadeUpActivationDataIsRejectedAndNothingIsStored()
    {
        UiThread.Run(() =>
        {
            string message = null;
            UiThread.WhenShown<LicenseTroubleshooter>(t =>
            {
                // Registered before btnActivate is clicked, so the message box that the activation
                // raises is captured and closed.
                WhenMessageBoxShown(text => message = text);
                UiThread.Find<TextBox>(t, "txtLicenseCode").Text = "MADE-UP-CODE-1234";
                UiThread.Find<TextBox>(t, "txtLicActivationCode").Text = Convert.ToBase64String(new byte[256]);
                UiThread.Find<TextBox>(t, "txtEdition").Text = "Advanced";
                UiThread.Find<TextBox>(t, "txtValidUntil").Text = DateTime.UtcNow.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss");
                Click(t, "btnActivate");
                Click(t, "btnClose");
            });

            // PerformManualActivation shows the troubleshooter, which the handler above fills,
            // activates and closes, and it returns false for the made-up data.
            Assert.False(LicenseManager.Instance.PerformManualActivation(LicensingHelpers.GetDeviceId()));
            Assert.Equal(Resources.LicenseTroubleshoot_LicenseActivator_Message_ActivationInfoInvalid, message);
        });

        Assert.Equal(AppEdition.Starter, LicenseManager.Instance.AppEdition);
        Assert.Null(LicensingHelpers.GetRegistryLicenseInfoExt());
    }

    [Fact]
    public void LocalValidationRejectsMadeUpLicenceAndActivationData()
    {
        string deviceId = LicensingHelpers.GetDeviceId();
        string validUntil = DateTime.UtcNow.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss");
        // Three kinds of made-up activation code are tried: a base64 block of 256 bytes, text that
        // is not base64, and an empty string. Each is refused both as a local licence record and
        // as server activation info.
        foreach (string activationCode in new[] { Convert.ToBase64String(new byte[256]), "not a signature", "" })
        {
            var local = new LocalLicenseInfo("MADE-UP-CODE-1234", activationCode, AppEdition.Intermediate, validUntil) { DeviceId = deviceId };
            Assert.False(LicensingHelpers.ValidateLocalLicenseInfo(local, true));
            var server = LicensingHelpers.ConstructActivationInfo("MADE-UP-CODE-1234", deviceId, AppEdition.Intermediate, validUntil, activationCode);
            Assert.False(LicensingHelpers.ValidateServerActivationInfo(server));
        }

        // A stored made-up licence gives neither a code nor an expiry date, whatever the edition is set to.
        LicensingHelpers.SaveRegistryLicenseInfoExt("MADE-UP-CODE-1234", Convert.ToBase64String(new byte[256]), AppEdition.Intermediate, validUntil);
        LicensingHelpers.SaveRegistryDeviceId(deviceId);
        LicenseManager.Instance.UpdateAppEdition(AppEdition.Intermediate);
        // The stored record has every field, yet GetLicenseInfo gives an empty code and no date.
        Assert.True(LicensingHelpers.GetRegistryLicenseInfoExt().IsComplete);
        Assert.Equal(("", (DateTime?)null), LicenseManager.Instance.GetLicenseInfo());
    }

    [Fact]
    public void ALicenceExpiresOnceItsValidUntilTimeHasPassedAndAnUnsignedOneGivesNoReminderInsideTheFourteenDays()
    {
        // Gives a UTC time shifted by the span, in the format in which licences store ValidUntil.
        string In(TimeSpan span) => DateTime.UtcNow.Add(span).ToString("yyyy-MM-dd HH:mm:ss");
        Assert.False(new LocalLicenseInfo { ValidUntil = In(TimeSpan.FromDays(13)) }.IsExpired);
        Assert.False(new ServerActivationInfo { ValidUntil = In(TimeSpan.FromHours(2)) }.IsExpired);
        Assert.True(new LocalLicenseInfo { ValidUntil = In(TimeSpan.FromHours(-2)) }.IsExpired);
        // A ValidUntil that can't be read as a date counts as expired.
        Assert.True(new ServerActivationInfo { ValidUntil = "some day" }.IsExpired);
        // 13.5 days left gives 14, so a part day counts as a whole one.
        Assert.Equal(14, LicensingHelpers.GetRemainingActivationDays(In(TimeSpan.FromDays(13.5))));

        // Ten days left: the reminder would show, but the licence is not signed by the server, so nothing opens
        // (an open message box would leave this call waiting).
        LicensingHelpers.SaveRegistryLicenseInfoExt("MADE-UP-CODE-1234", Convert.ToBase64String(new byte[256]), AppEdition.Advanced,
                                                    In(TimeSpan.FromDays(10)));
        LicensingHelpers.SaveRegistryDeviceId(LicensingHelpers.GetDeviceId());
        LicenseManager.Instance.UpdateAppEdition(AppEdition.Advanced);
        LicenseManager.Instance.ResetLicenseExpirationPreferences();
        // Run on the UI thread, where a reminder would have to open.
        UiThread.Run(() => LicenseManager.Instance.CheckLicenseExpiration());
        Assert.Null(LicenseManager.Instance.LicenseExpiryDate);
    }

    [Fact]
    public void TheStarterPromptComesAtEveryFifthApiCallAndOnlyInStarter()
    {
        var manager = LicenseManager.Instance;
        // Starter allows 10 prompts, while Intermediate allows none, as asserted below.
        Assert.Equal(10, manager.GetMaxUserPrompts());
        for (int call = 1; call <= 4; call++)
        {
            Assert.False(manager.MustShowApiCallStarterPrompt, $"before call {call}");
            manager.IncrementApiCallsSinceLastStarterPrompt();
        }
        // After four counted calls the prompt is due, which puts it at the fifth call; resetting
        // the count clears it.
        Assert.True(manager.MustShowApiCallStarterPrompt);
        manager.ResetApiCallsSinceLastStarterPrompt();
        Assert.False(manager.MustShowApiCallStarterPrompt);

        for (int call = 1; call <= 4; call++)
            manager.IncrementApiCallsSinceLastStarterPrompt();
        manager.UpdateAppEdition(AppEdition.Intermediate);
        Assert.False(manager.MustShowApiCallStarterPrompt);
        Assert.Equal(0, manager.GetMaxUserPrompts());
        manager.IncrementApiCallsSinceLastStarterPrompt();
        // The change of edition started the count again, and calls in a paid edition are not counted.
        manager.UpdateAppEdition(AppEdition.Starter);
        for (int call = 1; call <= 3; call++)
            manager.IncrementApiCallsSinceLastStarterPrompt();
        // Three calls give false here. Had the four earlier calls or the paid-edition call still
        // counted, the total would have reached the prompt.
        Assert.False(manager.MustShowApiCallStarterPrompt);
    }
}
