using System;
using System.Collections.Generic;
using Dravinor.OpenAi.Api;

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

		/// <summary>
		/// The address of the update server that the update check asks; null for the program's own.
		/// </summary>
		public string VersionCheckUrl
		{
			get => GetValue("version-check-url");
			set => Settings["version-check-url"] = value;
		}

		private string GetValue(string key)
		{
			return Settings.TryGetValue(key, out string value) ? value : null;
		}

		/// <summary>
		/// The built-in shortcut of the action: the one the file sets, or the default when it sets none. Null when the
		/// file's value can't be read as a shortcut.
		/// </summary>
		public BuiltInShortcut GetBuiltInShortcut(BuiltInShortcutAction action)
		{
			string value = GetValue(KeyboardShortcutManager.Instance.GetBuiltInShortcutConfigurationKey(action));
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

		/// <summary>
		/// The system prompt setting; Default when the file has none.
		/// </summary>
		public AiSystemMessage SystemMessage
		{
			get
			{
				Enum.TryParse(GetValue("system-prompt"), true, out AiSystemMessageOptions type);
				return new AiSystemMessage(type, GetValue("system-prompt-file"));
			}
			set
			{
				Settings["system-prompt"] = value.Type.ToString();
				SetOrRemove("system-prompt-file", value.CustomPromptFilePath);
			}
		}

		/// <summary>
		/// The separator put between existing text and appended selected text; null when selected text is not appended.
		/// Kept escaped, so that spaces, tabs and line breaks survive the file.
		/// </summary>
		public string SelectionToSegmentSeparator
		{
			get => Unescape(GetValue("selection-to-segment-separator"));
			set => SetOrRemove("selection-to-segment-separator", Escape(value));
		}

		/// <summary>
		/// The last separator that the user typed, offered again in the separator list.
		/// </summary>
		public string SelectionToSegmentCustomSeparator
		{
			get => Unescape(GetValue("selection-to-segment-custom-separator"));
			set => SetOrRemove("selection-to-segment-custom-separator", Escape(value));
		}

		private void SetOrRemove(string key, string value)
		{
			if (value == null)
				Settings.Remove(key);
			else
				Settings[key] = value;
		}

		private static string Escape(string value) => value == null ? null : Uri.EscapeDataString(value);

		private static string Unescape(string value) => value == null ? null : Uri.UnescapeDataString(value);
	}
}
