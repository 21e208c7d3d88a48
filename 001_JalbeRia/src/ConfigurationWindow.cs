using System.Windows.Forms;

namespace JalbeRia
{
	/// <summary>
	/// The options window. Only what the prompt library calls is here so far: it hands the prompt
	/// chosen as the custom system prompt to LoadSystemPrompt. The options themselves, and so what
	/// the window does with that prompt, come with the options window's own code.
	/// </summary>
	public class ConfigurationWindow : Form
	{
		public void LoadSystemPrompt(string promptPath)
		{
		}
	}
}
