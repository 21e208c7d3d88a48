/*
 * Declares nested types for the enclosing form: a tree folder node with row-key bounds, and a
 * combinable set of item display flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DialogResult = System.Windows.Forms.DialogResult;
using Size = System.Drawing.Size;

namespace JalbeRia
{
	public partial class DialogPromptLibrary : Form
	{
		private class TreeFolder
		{
			public SpecialPromptFolders Type { get; set; }
			public PromptFolder PromptFolder { get; set; }

			public string FirstRowKey { get; set; }
			public string LastRowKey { get; set; }
		}

		/// <summary>
		/// Each value is a distinct bit, so flags combine with bitwise OR; None means no flag is
		/// set.
		/// </summary>
		[Flags]
		enum ItemDisplayFlags
		{
			None = 0,
			WritableNoRenameFolder = 1,
			PromptPacksItem = 2
		}
	}
}
