using System;
using System.Globalization;
using System.IO;

namespace JaldeNia.IO
{
	/// <summary>
	/// File operations that go through the desktop rather than straight to the disk.
	/// </summary>
	public static class FileOperationApiWrapper
	{
		/// <summary>
		/// Moves a file or folder into the user's trash, as the freedesktop.org trash does it:
		/// the item goes to Trash/files and a .trashinfo file in Trash/info records where it came
		/// from and when, so that a desktop can restore it. The trash is under $XDG_DATA_HOME, or
		/// ~/.local/share when that is not set. Returns false when the item could not be moved.
		/// </summary>
		public static bool MoveToRecycleBin(string path)
		{
			try
			{
				string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
				if (string.IsNullOrEmpty(dataHome))
				{
					dataHome = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share");
				}

				string filesFolder = Path.Combine(dataHome, "Trash", "files");
				string infoFolder = Path.Combine(dataHome, "Trash", "info");
				Directory.CreateDirectory(filesFolder);
				Directory.CreateDirectory(infoFolder);

				string fullPath = Path.GetFullPath(path);
				string name = Path.GetFileName(fullPath);
				string trashName = name;
				for (int i = 2; File.Exists(Path.Combine(filesFolder, trashName)) || Directory.Exists(Path.Combine(filesFolder, trashName)) || File.Exists(Path.Combine(infoFolder, trashName + ".trashinfo")); i++)
				{
					trashName = name + "." + i;
				}

				if (Directory.Exists(fullPath))
				{
					Directory.Move(fullPath, Path.Combine(filesFolder, trashName));
				}
				else
				{
					File.Move(fullPath, Path.Combine(filesFolder, trashName));
				}

				File.WriteAllText(Path.Combine(infoFolder, trashName + ".trashinfo"),
					"[Trash Info]\nPath=" + Uri.EscapeUriString(fullPath) + "\nDeletionDate=" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "\n");

				return true;
			}
			catch (Exception exc) when (exc is IOException || exc is UnauthorizedAccessException)
			{
				return false;
			}
		}
	}
}
