using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace JaldeNia.IO
{
	/// <summary>
	/// Path and folder helpers. Paths may end with a separator or not, and may use either
	/// separator. Names are compared without case on Windows and with case elsewhere, as the file
	/// systems do.
	/// </summary>
	public static class FileFolderHelpers
	{
		private static readonly char[] DirectorySeparatorChars = "\\/".ToCharArray();

		private static readonly StringComparison PathComparison =
			Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

		public static string GetParentFolderPath(string path)
		{
			return Path.GetDirectoryName(path.TrimEnd(DirectorySeparatorChars));
		}

		public static string GetFolderName(string path)
		{
			return Path.GetFileName(path.TrimEnd(DirectorySeparatorChars));
		}

		public static bool IsEqualFolder(string folderPath1, string folderPath2)
		{
			if (folderPath1 == null || folderPath2 == null)
			{
				return folderPath1 == folderPath2;
			}

			return string.Equals(folderPath1.TrimEnd(DirectorySeparatorChars), folderPath2.TrimEnd(DirectorySeparatorChars), PathComparison);
		}

		/// <summary>
		/// True when the path is the folder itself or lies anywhere below it.
		/// </summary>
		public static bool IsPathInsideFolderPath(string path, string folderPath)
		{
			if (IsEqualFolder(path, folderPath))
			{
				return true;
			}

			string folder = folderPath.TrimEnd(DirectorySeparatorChars);
			return path.Length > folder.Length
				&& path.StartsWith(folder, PathComparison)
				&& Array.IndexOf(DirectorySeparatorChars, path[folder.Length]) >= 0;
		}

		public static bool IsPathInsideFolderPaths(string path, List<string> folderPaths)
		{
			return folderPaths.Exists(folderPath => IsPathInsideFolderPath(path, folderPath));
		}

		/// <summary>
		/// Swaps the old parent folder at the start of the path for the new one, so that
		/// "Old\A\B" becomes "New\A\B". A path outside the old folder is returned as it is.
		/// </summary>
		public static string ReplaceParentFolderPath(string path, string oldParentFolderPath, string newParentFolderPath)
		{
			if (!IsPathInsideFolderPath(path, oldParentFolderPath))
			{
				return path;
			}

			return newParentFolderPath.TrimEnd(DirectorySeparatorChars) + path.Substring(oldParentFolderPath.TrimEnd(DirectorySeparatorChars).Length);
		}

		/// <summary>
		/// Every folder below the base folder, each parent before its children, sorted by name
		/// among siblings. maxDepth 0 means no limit, 1 only the base folder's own subfolders.
		/// </summary>
		public static List<string> GetDirectoryStructure(string baseFolder, int maxDepth, CancellationToken cancellationToken)
		{
			var result = new List<string>();
			AddSubfolders(result, baseFolder, 1, maxDepth, cancellationToken);
			return result;
		}

		private static void AddSubfolders(List<string> result, string folder, int depth, int maxDepth, CancellationToken cancellationToken)
		{
			cancellationToken.ThrowIfCancellationRequested();
			if (maxDepth > 0 && depth > maxDepth)
			{
				return;
			}

			string[] subfolders = Directory.GetDirectories(folder);
			Array.Sort(subfolders, StringComparer.OrdinalIgnoreCase);
			foreach (string subfolder in subfolders)
			{
				result.Add(subfolder);
				AddSubfolders(result, subfolder, depth + 1, maxDepth, cancellationToken);
			}
		}
	}
}
