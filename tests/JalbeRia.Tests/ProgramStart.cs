using System.IO;
using System.Windows.Forms;

namespace JalbeRia.Tests;

/// <summary>
/// Lets a test open the main window through Program.Main as a returning Starter user: an OpenAI API key in the
/// configuration file skips the first-run setup, and the Starter prompt at start is answered with "Continue with
/// Starter". Disposing takes the key out of the configuration file again.
/// </summary>
internal sealed class ProgramStart : IDisposable
{
    public static ProgramStart AsStarterWithApiKey()
    {
        TestRunSettings.WriteConfiguration("openai-api-key=sk-test-0123456789abcdefghij");
        UiThread.WhenShown<DialogStarterPrompt>(p => UiThread.Find<Button>(p, "btnContinueWithStarter").PerformClick());
        return new ProgramStart();
    }

    public void Dispose()
    {
        TestRunSettings.WriteConfiguration();
    }
}
