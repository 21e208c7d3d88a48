using System.Collections.Generic;

namespace JalbeRia
{
	/// <summary>
	/// A folder of the prompt library, with the folders inside it.
	/// </summary>
	public class PromptFolder
	{
		public PromptFolder(string path, string name)
		{
			Path = path;
			Name = name;
		}

		public string Path { get; set; }

		public string Name { get; set; }

		public List<PromptFolder> FolderList { get; } = new List<PromptFolder>();
	}

	/// <summary>
	/// Folders of the prompt tree that are not folders on disk.
	/// </summary>
	public enum SpecialPromptFolders
	{
		Favorites
	}
}
