using System;
using System.IO;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using JaldeNia.IO;

namespace JalbeRia
{
	/// <summary>
	/// The tree of prompt folders and prompts, on top of the grid. Each row keeps its item in
	/// Cells[0].AuxValue: a PromptFolder, a PredefinedPrompt, a PromptTreeViewFavoriteRowLink for a
	/// row of the favorites folder, or SpecialPromptFolders.Favorites for that folder itself.
	/// Among siblings the favorites folder comes first, then folders, then prompts, each by name.
	/// Row keys are made here and do not change while the tree is loaded, so that favorite rows
	/// can point at prompt rows by key.
	/// </summary>
	public class PromptTreeView : iGrid
	{
		private int _lastRowKey;

		/// <summary>
		/// Whether the tree shows the favorites folder.
		/// </summary>
		public bool ShowFavorites { get; set; } = true;

		/// <summary>
		/// Sets the tree up to show one column of names with the images of the list, which holds
		/// the keys "prompt", "prompthot", "folder", "favorite" and "promptlink".
		/// </summary>
		public void Init(ImageList imageList)
		{
			ImageList = imageList;
			Header.Visible = false;
			RowHeader.Visible = false;
			RowMode = true;
			if (Cols.Count == 0)
			{
				Cols.Add("name", "");
			}
			AutoResizeCols = true;
			DefaultRow.Height = GetPreferredRowHeight(true, false);
		}

		public void ClearRows()
		{
			Rows.Clear();
		}

		public void HideTreeButtons()
		{
			foreach (iGRow row in Rows)
			{
				row.TreeButton = iGTreeButtonState.Hidden;
			}
		}

		public void ExpandAll()
		{
			SetAllExpanded(true);
		}

		public void CollapseAll()
		{
			SetAllExpanded(false);
		}

		public iGRow AddFolderRow(PromptFolder folder, string text, iGRow parentRowOrNull, bool collapsed)
		{
			return AddRow(folder, text, "folder", parentRowOrNull, collapsed);
		}

		public iGRow AddPromptRow(PredefinedPrompt prompt, iGRow parentRow)
		{
			return AddRow(prompt, prompt.Name, prompt.HasKeyboardShortcut ? "prompthot" : "prompt", parentRow, false);
		}

		/// <summary>
		/// Adds the favorites folder as the first row, unless ShowFavorites is off.
		/// </summary>
		public iGRow AddFavoritesFolderRow(bool collapsed)
		{
			if (!ShowFavorites)
			{
				return null;
			}

			return AddRow(SpecialPromptFolders.Favorites, Properties.Resources.PromptSelector_Favorites, "favorite", null, collapsed);
		}

		/// <summary>
		/// Adds a row to the favorites folder that points at the prompt row.
		/// </summary>
		public iGRow AddFavoriteRow(iGRow promptRow)
		{
			var link = new PromptTreeViewFavoriteRowLink(promptRow.Key);
			return AddRow(link, Convert.ToString(promptRow.Cells[0].Value), "promptlink", GetFavoritesFolderRow(), false);
		}

		/// <summary>
		/// Returns null when the tree has no favorites folder.
		/// </summary>
		public iGRow GetFavoritesFolderRow()
		{
			foreach (iGRow row in Rows)
			{
				if (row.Cells[0].AuxValue is SpecialPromptFolders folder && folder == SpecialPromptFolders.Favorites)
				{
					return row;
				}
			}

			return null;
		}

		/// <summary>
		/// The favorites folder row that points at the prompt row, or null.
		/// </summary>
		public iGRow GetFavoritePromptRowForPromptRow(iGRow promptRow)
		{
			foreach (iGRow row in Rows)
			{
				if (row.Cells[0].AuxValue is PromptTreeViewFavoriteRowLink link && link.LinkedPromptRowKey == promptRow.Key)
				{
					return row;
				}
			}

			return null;
		}

		/// <summary>
		/// The prompt that a favorites folder row points at, or null when that prompt row is gone.
		/// </summary>
		public PredefinedPrompt GetLinkedPromptFromFavoritePromptRow(iGRow favoriteRow)
		{
			var link = favoriteRow.Cells[0].AuxValue as PromptTreeViewFavoriteRowLink;
			if (link == null)
			{
				return null;
			}

			foreach (iGRow row in Rows)
			{
				if (row.Key == link.LinkedPromptRowKey)
				{
					return row.Cells[0].AuxValue as PredefinedPrompt;
				}
			}

			return null;
		}

		/// <summary>
		/// Removes the row with the rows below it.
		/// </summary>
		public void RemoveRow(iGRow row)
		{
			int count = row.GetDescendentNodeCount() + 1;
			int index = row.Index;
			BeginUpdate();
			try
			{
				for (int i = 0; i < count; i++)
				{
					Rows.RemoveAt(index);
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Sets the row's text; the row keeps its place until the tree is loaded again.
		/// </summary>
		public void RenameNode(iGRow row, string newText)
		{
			row.Cells[0].Value = newText;
		}

		/// <summary>
		/// Moves a prompt row into the folder row of the destination path, keeping its key and
		/// selection, and points the prompt's FullPath into that folder.
		/// </summary>
		public void MoveRow(iGRow row, string destinationFolderPath)
		{
			iGRow destinationRow = null;
			foreach (iGRow folderRow in Rows)
			{
				if (folderRow.Cells[0].AuxValue is PromptFolder folder && FileFolderHelpers.IsEqualFolder(folder.Path, destinationFolderPath))
				{
					destinationRow = folderRow;
					break;
				}
			}

			if (destinationRow == null)
			{
				throw new PromptTreeViewDestinationFolderNotFoundException();
			}

			if (destinationRow == row.GetParentNode())
			{
				throw new PromptTreeViewDestinationFolderSameAsSourceFolderException();
			}

			var prompt = (PredefinedPrompt)row.Cells[0].AuxValue;
			string key = row.Key;
			bool selected = row.Selected;

			BeginUpdate();
			try
			{
				RemoveRow(row);
				prompt.FullPath = Path.Combine(((PromptFolder)destinationRow.Cells[0].AuxValue).Path, Path.GetFileName(prompt.FullPath));
				iGRow newRow = AddPromptRow(prompt, destinationRow);
				newRow.Key = key;
				if (selected)
				{
					newRow.Selected = true;
					newRow.EnsureVisible();
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Shows the "prompthot" image for a prompt with a shortcut and "prompt" for one without.
		/// </summary>
		public void UpdatePromptRowIcon(iGRow promptRow)
		{
			if (promptRow.Cells[0].AuxValue is PredefinedPrompt prompt)
			{
				promptRow.Cells[0].ImageIndex = GetImageIndex(prompt.HasKeyboardShortcut ? "prompthot" : "prompt");
			}
		}

		private iGRow AddRow(object item, string text, string imageKey, iGRow parentRow, bool collapsed)
		{
			iGRow row = Rows.Insert(GetInsertIndex(parentRow, item, text));
			row.Key = "row" + (++_lastRowKey);
			row.Level = parentRow == null ? 0 : parentRow.Level + 1;
			row.Cells[0].Value = text;
			row.Cells[0].AuxValue = item;
			row.Cells[0].ImageIndex = GetImageIndex(imageKey);
			row.TreeButton = iGTreeButtonState.Visible;
			row.Expanded = !collapsed;
			return row;
		}

		private int GetInsertIndex(iGRow parentRow, object item, string text)
		{
			int level = parentRow == null ? 0 : parentRow.Level + 1;
			int index = parentRow == null ? 0 : parentRow.Index + 1;
			for (; index < Rows.Count; index++)
			{
				iGRow row = Rows[index];
				if (row.Level < level)
				{
					break;
				}

				if (row.Level > level)
				{
					continue;
				}

				int order = GetSortGroup(item).CompareTo(GetSortGroup(row.Cells[0].AuxValue));
				if (order == 0)
				{
					order = string.Compare(text, Convert.ToString(row.Cells[0].Value), StringComparison.CurrentCultureIgnoreCase);
				}

				if (order < 0)
				{
					break;
				}
			}

			return index;
		}

		private static int GetSortGroup(object item)
		{
			return item is SpecialPromptFolders ? 0 : item is PromptFolder ? 1 : 2;
		}

		private int GetImageIndex(string imageKey)
		{
			return ImageList == null ? -1 : ImageList.Images.IndexOfKey(imageKey);
		}

		private void SetAllExpanded(bool expanded)
		{
			BeginUpdate();
			try
			{
				foreach (iGRow row in Rows)
				{
					row.Expanded = expanded;
				}
			}
			finally
			{
				EndUpdate();
			}
		}
	}

	/// <summary>
	/// The item of a favorites folder row: the key of the prompt row it points at.
	/// </summary>
	public class PromptTreeViewFavoriteRowLink
	{
		public PromptTreeViewFavoriteRowLink(string linkedPromptRowKey)
		{
			LinkedPromptRowKey = linkedPromptRowKey;
		}

		public string LinkedPromptRowKey { get; }
	}
}
