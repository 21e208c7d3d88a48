using System;
using System.Collections.Generic;

namespace JalbeRia
{
	/// <summary>
	/// The settings of the configuration file, by key. Settings that the program does not know are kept as they are.
	/// </summary>
	public class AppConfiguration
	{
		public Dictionary<string, string> Settings { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public string OpenAiApiKey
		{
			get => GetValue("openai-api-key");
			set => Settings["openai-api-key"] = value;
		}

		private string GetValue(string key)
		{
			return Settings.TryGetValue(key, out string value) ? value : null;
		}

		/// <summary>
		/// The configuration keys of the built-in shortcuts.
		/// </summary>
		private static readonly Dictionary<BuiltInShortcutAction, string> BuiltInShortcutKeys = new Dictionary<BuiltInShortcutAction, string>
		{
			{ BuiltInShortcutAction.TransferOnly, "shortcut-transfer" },
			{ BuiltInShortcutAction.GetResponse, "shortcut-get-response" },
			{ BuiltInShortcutAction.PasteResponse, "shortcut-paste-response" },
			{ BuiltInShortcutAction.TransferOnlyAdhoc, "shortcut-transfer-adhoc" },
			{ BuiltInShortcutAction.GetResponseAdhoc, "shortcut-get-response-adhoc" },
			{ BuiltInShortcutAction.PasteResponseAdhoc, "shortcut-paste-response-adhoc" },
			{ BuiltInShortcutAction.ShowQuickRunMenu, "shortcut-quick-run-menu" },
		};

		/// <summary>
		/// The built-in shortcut of the action: the one the file sets, or the default when it sets none. Null when the
		/// file's value can't be read as a shortcut.
		/// </summary>
		public BuiltInShortcut GetBuiltInShortcut(BuiltInShortcutAction action)
		{
			string value = GetValue(BuiltInShortcutKeys[action]);
			if (value == null)
			{
				foreach (BuiltInShortcut shortcut in KeyboardShortcutManager.Instance.GetDefaultBuiltInShortcuts())
				{
					if (shortcut.Action == action)
					{
						return shortcut;
					}
				}

				return null;
			}

			return PromptHotKey.TryLoadFromPersistableString(value, out PromptHotKey hotKey) ? new BuiltInShortcut { HotKey = hotKey, Action = action } : null;
		}
	}
}
