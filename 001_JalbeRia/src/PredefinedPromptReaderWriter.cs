using System;
using System.IO;
using System.Text;

namespace JalbeRia
{
	/// <summary>
	/// Reads and writes prompt files. A file holds the prompt text, preceded by up to two
	/// metadata lines written as comments, so that comment stripping also drops them:
	/// <code>
	/// //shortcut=Ctrl+Shift+F5
	/// //shortcut-action=Response
	/// Text of the prompt...
	/// </code>
	/// A line is left out when the prompt has no shortcut, or when its action is None.
	/// </summary>
	public class PredefinedPromptReaderWriter
	{
		private const string ShortcutPrefix = "//shortcut=";
		private const string ShortcutActionPrefix = "//shortcut-action=";

		/// <summary>
		/// Returns null when the file can't be read.
		/// </summary>
		public PredefinedPrompt ReadFromFile(string path)
		{
			string[] lines;
			try
			{
				lines = File.ReadAllLines(path);
			}
			catch (Exception exc) when (exc is IOException || exc is UnauthorizedAccessException)
			{
				return null;
			}

			var prompt = new PredefinedPrompt
			{
				FullPath = path,
				Name = Path.GetFileNameWithoutExtension(path)
			};

			int firstTextLine = 0;
			for (; firstTextLine < lines.Length; firstTextLine++)
			{
				string line = lines[firstTextLine];
				if (line.StartsWith(ShortcutPrefix, StringComparison.Ordinal))
				{
					prompt.ShortcutKey = line.Substring(ShortcutPrefix.Length).Trim();
				}
				else if (line.StartsWith(ShortcutActionPrefix, StringComparison.Ordinal))
				{
					Enum.TryParse(line.Substring(ShortcutActionPrefix.Length).Trim(), out PredefinedPromptShortcutAction action);
					prompt.ShortcutAction = action;
				}
				else
				{
					break;
				}
			}

			prompt.Text = string.Join(Environment.NewLine, lines, firstTextLine, lines.Length - firstTextLine);
			return prompt;
		}

		/// <summary>
		/// Returns false when the file can't be written.
		/// </summary>
		public bool WriteToFile(PredefinedPrompt prompt, string path)
		{
			var content = new StringBuilder();
			if (prompt.HasKeyboardShortcut)
			{
				content.AppendLine(ShortcutPrefix + prompt.ShortcutKey);
			}
			if (prompt.ShortcutAction != PredefinedPromptShortcutAction.None)
			{
				content.AppendLine(ShortcutActionPrefix + prompt.ShortcutAction);
			}
			content.Append(prompt.Text ?? string.Empty);

			try
			{
				File.WriteAllText(path, content.ToString());
				return true;
			}
			catch (Exception exc) when (exc is IOException || exc is UnauthorizedAccessException)
			{
				return false;
			}
		}
	}
}
