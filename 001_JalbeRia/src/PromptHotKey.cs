using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalbeRia
{
	/// <summary>
	/// A prompt's keyboard shortcut: a main key and its modifiers. ToString gives the form kept
	/// in prompt files and settings, for example "Ctrl+Shift+WinKey+F12", which
	/// TryLoadFromPersistableString reads back.
	/// </summary>
	public struct PromptHotKey : IEquatable<PromptHotKey>
	{
		private static readonly List<(Keys, string)> SupportedKeyCodes = CreateSupportedKeyCodes();

		public PromptHotKey(Keys keyCode, bool control, bool alt, bool shift, bool winKey)
		{
			KeyCode = keyCode;
			Control = control;
			Alt = alt;
			Shift = shift;
			WinKey = winKey;
		}

		public Keys KeyCode { get; }

		public bool Control { get; }

		public bool Alt { get; }

		public bool Shift { get; }

		public bool WinKey { get; }

		/// <summary>
		/// The main key is one of the keys offered by GetSupportedReadableKeyCodes.
		/// </summary>
		public bool IsValidKeyCode
		{
			get
			{
				Keys keyCode = KeyCode;
				return SupportedKeyCodes.Exists(item => item.Item1 == keyCode);
			}
		}

		/// <summary>
		/// The main key is supported and the modifiers are enough: Ctrl or the Windows key, or
		/// Alt and Shift together. Alt alone or Shift alone would clash with typing.
		/// </summary>
		public bool IsValid
		{
			get { return IsValidKeyCode && (Control || WinKey || (Alt && Shift)); }
		}

		/// <summary>
		/// The main keys a shortcut may use, each with the name shown to the user.
		/// </summary>
		public static IEnumerable<(Keys, string)> GetSupportedReadableKeyCodes()
		{
			return SupportedKeyCodes;
		}

		public static bool TryLoadFromPersistableString(string value, out PromptHotKey hotKey)
		{
			hotKey = default;
			if (string.IsNullOrWhiteSpace(value))
			{
				return false;
			}

			bool control = false, alt = false, shift = false, winKey = false;
			string[] parts = value.Split('+');
			for (int i = 0; i < parts.Length - 1; i++)
			{
				switch (parts[i].Trim().ToUpperInvariant())
				{
					case "CTRL":
						control = true;
						break;
					case "ALT":
						alt = true;
						break;
					case "SHIFT":
						shift = true;
						break;
					case "WINKEY":
						winKey = true;
						break;
					default:
						return false;
				}
			}

			// Only key names are taken; a number would parse as any Keys value.
			string keyName = parts[parts.Length - 1].Trim();
			if (keyName.Length == 0 || char.IsDigit(keyName[0]) || !Enum.TryParse(keyName, true, out Keys keyCode))
			{
				return false;
			}

			hotKey = new PromptHotKey(keyCode, control, alt, shift, winKey);
			return true;
		}

		public override string ToString()
		{
			return (Control ? "Ctrl+" : "") + (Alt ? "Alt+" : "") + (Shift ? "Shift+" : "") + (WinKey ? "WinKey+" : "") + KeyCode;
		}

		public bool Equals(PromptHotKey other)
		{
			return KeyCode == other.KeyCode && Control == other.Control && Alt == other.Alt && Shift == other.Shift && WinKey == other.WinKey;
		}

		public override bool Equals(object obj)
		{
			return obj is PromptHotKey other && Equals(other);
		}

		public override int GetHashCode()
		{
			return ((int)KeyCode << 4) | (Control ? 1 : 0) | (Alt ? 2 : 0) | (Shift ? 4 : 0) | (WinKey ? 8 : 0);
		}

		public static bool operator ==(PromptHotKey left, PromptHotKey right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(PromptHotKey left, PromptHotKey right)
		{
			return !left.Equals(right);
		}

		private static List<(Keys, string)> CreateSupportedKeyCodes()
		{
			var list = new List<(Keys, string)>();
			for (Keys key = Keys.A; key <= Keys.Z; key++)
			{
				list.Add((key, key.ToString()));
			}
			for (Keys key = Keys.D0; key <= Keys.D9; key++)
			{
				list.Add((key, (key - Keys.D0).ToString()));
			}
			for (Keys key = Keys.F1; key <= Keys.F12; key++)
			{
				list.Add((key, key.ToString()));
			}
			list.Add((Keys.Insert, "Insert"));
			list.Add((Keys.Delete, "Delete"));
			list.Add((Keys.Home, "Home"));
			list.Add((Keys.End, "End"));
			list.Add((Keys.PageUp, "Page Up"));
			list.Add((Keys.PageDown, "Page Down"));
			return list;
		}
	}
}
