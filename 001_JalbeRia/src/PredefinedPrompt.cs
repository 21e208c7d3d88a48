namespace JalbeRia
{
	/// <summary>
	/// A prompt of the prompt library: one text file under the prompts folder. Name is the file
	/// name without its extension; the shortcut and its action are kept in the file with the text.
	/// </summary>
	public class PredefinedPrompt
	{
		public string FullPath { get; set; }

		public string Name { get; set; }

		public string Text { get; set; }

		/// <summary>
		/// The shortcut in the form PromptHotKey.ToString gives, or null for none.
		/// </summary>
		public string ShortcutKey { get; set; }

		public PredefinedPromptShortcutAction ShortcutAction { get; set; }

		public bool HasKeyboardShortcut
		{
			get { return !string.IsNullOrWhiteSpace(ShortcutKey); }
		}
	}

	/// <summary>
	/// What a prompt's shortcut does. None follows the action chosen in the options.
	/// </summary>
	public enum PredefinedPromptShortcutAction
	{
		None = 0,
		InputOnly = 1,
		Response = 2,
		ResponseAndPaste = 3
	}
}
