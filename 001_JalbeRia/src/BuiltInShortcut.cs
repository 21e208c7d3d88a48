namespace JalbeRia
{
	/// <summary>
	/// A system-wide keyboard shortcut of the program and what it does.
	/// </summary>
	public class BuiltInShortcut
	{
		public PromptHotKey HotKey { get; set; }

		public BuiltInShortcutAction Action { get; set; }
	}

	public enum BuiltInShortcutAction
	{
		TransferOnly,
		GetResponse,
		PasteResponse,
		TransferOnlyAdhoc,
		GetResponseAdhoc,
		PasteResponseAdhoc,
		ShowQuickRunMenu
	}

	/// <summary>
	/// Who changed a keyboard shortcut. Nothing reports a change yet, so it has no values.
	/// </summary>
	public enum KeyboardShortcutUpdateNotificationSource
	{
	}

	/// <summary>
	/// What a keyboard shortcut change applies to. Nothing reports a change yet, so it has no
	/// values.
	/// </summary>
	public enum KeyboardShortcutUpdateScope
	{
	}
}
