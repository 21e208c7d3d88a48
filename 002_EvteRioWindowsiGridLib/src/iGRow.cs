// Replaces the missing members of the iGrid grid control: rows, cells and the row collections.
// Only the members that the program's files (and PromptTreeView, built on iGrid) call are here.
// The rows are one flat list; a row's Level makes it a child of the nearest row above it with a
// smaller Level, which is how the grid shows a tree.
using System;
using System.Collections;
using System.Collections.Generic;

namespace EvteRio.Windows.iGridLib {
	/// <summary>
	/// A cell of a row.
	/// </summary>
	public class iGCell
	{
		private readonly iGRow _row;
		private object _value;
		private int _imageIndex = -1;

		internal iGCell(iGRow row)
		{
			_row = row;
		}

		/// <summary>
		/// The value shown in the cell, as text.
		/// </summary>
		public object Value
		{
			get { return _value; }
			set
			{
				_value = value;
				_row.Grid?.Invalidate();
			}
		}

		/// <summary>
		/// Any object the owner keeps with the cell; it is never shown.
		/// </summary>
		public object AuxValue { get; set; }

		/// <summary>
		/// Index of the image in the grid's ImageList drawn before the text, or -1 for none.
		/// </summary>
		public int ImageIndex
		{
			get { return _imageIndex; }
			set
			{
				_imageIndex = value;
				_row.Grid?.Invalidate();
			}
		}
	}

	/// <summary>
	/// The cells of a row. A cell is made the first time it is asked for.
	/// </summary>
	public class iGCellCollection
	{
		private readonly iGRow _row;
		private readonly List<iGCell> _cells = new List<iGCell>();

		internal iGCellCollection(iGRow row)
		{
			_row = row;
		}

		public iGCell this[int colIndex]
		{
			get
			{
				while (_cells.Count <= colIndex)
				{
					_cells.Add(new iGCell(_row));
				}

				return _cells[colIndex];
			}
		}
	}

	/// <summary>
	/// A row of the grid.
	/// </summary>
	public class iGRow
	{
		private int _level;
		private bool _expanded = true;
		private iGTreeButtonState _treeButton = iGTreeButtonState.Absent;

		internal iGRow(iGrid grid)
		{
			Grid = grid;
			Cells = new iGCellCollection(this);
		}

		internal iGrid Grid { get; set; }

		public iGCellCollection Cells { get; }

		public string Key { get; set; }

		/// <summary>
		/// Position of the row in the grid's flat row list.
		/// </summary>
		public int Index { get; internal set; }

		/// <summary>
		/// Depth of the row in the tree; 0 is a top row.
		/// </summary>
		public int Level
		{
			get { return _level; }
			set
			{
				_level = value;
				Grid?.UpdateLayout();
			}
		}

		/// <summary>
		/// Whether the rows below this one (with a greater Level) are shown.
		/// </summary>
		public bool Expanded
		{
			get { return _expanded; }
			set
			{
				if (_expanded == value)
				{
					return;
				}

				_expanded = value;
				Grid?.OnRowExpandedChanged(this);
			}
		}

		/// <summary>
		/// Whether the row shows the button that expands and collapses it. The button is drawn
		/// only for a row that has rows below it.
		/// </summary>
		public iGTreeButtonState TreeButton
		{
			get { return _treeButton; }
			set
			{
				_treeButton = value;
				Grid?.UpdateLayout();
			}
		}

		public bool Selected
		{
			get { return Grid != null && Grid.SelectedRow == this; }
			set
			{
				if (Grid == null)
				{
					return;
				}

				if (value)
				{
					Grid.SelectedRow = this;
				}
				else if (Grid.SelectedRow == this)
				{
					Grid.SelectedRow = null;
				}
			}
		}

		/// <summary>
		/// Expands the rows above this one and scrolls the grid so this row can be seen.
		/// </summary>
		public void EnsureVisible()
		{
			Grid?.EnsureRowVisible(this);
		}

		/// <summary>
		/// Whether rows below this one belong to it in the tree.
		/// </summary>
		public bool HasDescendentNodes()
		{
			return GetDescendentNodeCount() > 0;
		}

		/// <summary>
		/// The number of rows below this one in the tree, at any depth.
		/// </summary>
		public int GetDescendentNodeCount()
		{
			int count = 0;
			while (Grid != null && Index + count + 1 < Grid.Rows.Count && Grid.Rows[Index + count + 1].Level > Level)
			{
				count++;
			}

			return count;
		}

		/// <summary>
		/// The row this one belongs to in the tree, or null for a top row.
		/// </summary>
		public iGRow GetParentNode()
		{
			for (int i = Index - 1; Grid != null && i >= 0; i--)
			{
				if (Grid.Rows[i].Level < Level)
				{
					return Grid.Rows[i];
				}
			}

			return null;
		}

		/// <summary>
		/// The row before this one with the same parent, or null.
		/// </summary>
		public iGRow GetPrecedingSibling()
		{
			for (int i = Index - 1; Grid != null && i >= 0 && Grid.Rows[i].Level >= Level; i--)
			{
				if (Grid.Rows[i].Level == Level)
				{
					return Grid.Rows[i];
				}
			}

			return null;
		}

		/// <summary>
		/// The row after this one with the same parent, or null.
		/// </summary>
		public iGRow GetFollowingSibling()
		{
			for (int i = Index + 1; Grid != null && i < Grid.Rows.Count && Grid.Rows[i].Level >= Level; i++)
			{
				if (Grid.Rows[i].Level == Level)
				{
					return Grid.Rows[i];
				}
			}

			return null;
		}
	}

	/// <summary>
	/// The rows of the grid, in display order.
	/// </summary>
	public class iGRowCollection : IEnumerable
	{
		private readonly iGrid _grid;
		private readonly List<iGRow> _rows = new List<iGRow>();

		internal iGRowCollection(iGrid grid)
		{
			_grid = grid;
		}

		public int Count
		{
			get { return _rows.Count; }
		}

		public iGRow this[int index]
		{
			get { return _rows[index]; }
		}

		/// <summary>
		/// The row with this key. An unknown key throws.
		/// </summary>
		public iGRow this[string key]
		{
			get
			{
				foreach (iGRow row in _rows)
				{
					if (string.Equals(row.Key, key, StringComparison.Ordinal))
					{
						return row;
					}
				}

				throw new KeyNotFoundException(key);
			}
		}

		public iGRow Add()
		{
			return Insert(_rows.Count);
		}

		public iGRow Insert(int index)
		{
			var row = new iGRow(_grid);
			_rows.Insert(index, row);
			Reindex(index);
			_grid.UpdateLayout();
			return row;
		}

		public void RemoveAt(int index)
		{
			iGRow row = _rows[index];
			if (row.Selected)
			{
				_grid.SelectedRow = null;
			}

			_rows.RemoveAt(index);
			row.Grid = null;
			Reindex(index);
			_grid.UpdateLayout();
		}

		public void Clear()
		{
			_grid.SelectedRow = null;
			foreach (iGRow row in _rows)
			{
				row.Grid = null;
			}

			_rows.Clear();
			_grid.UpdateLayout();
		}

		public IEnumerator GetEnumerator()
		{
			return _rows.GetEnumerator();
		}

		private void Reindex(int fromIndex)
		{
			for (int i = fromIndex; i < _rows.Count; i++)
			{
				_rows[i].Index = i;
			}
		}
	}

	/// <summary>
	/// The selected rows. This replacement selects one row at most.
	/// </summary>
	public class iGSelectedRowsCollection
	{
		private readonly iGrid _grid;

		internal iGSelectedRowsCollection(iGrid grid)
		{
			_grid = grid;
		}

		public int Count
		{
			get { return _grid.SelectedRow == null ? 0 : 1; }
		}

		public iGRow this[int index]
		{
			get
			{
				if (index != 0 || _grid.SelectedRow == null)
				{
					throw new ArgumentOutOfRangeException(nameof(index));
				}

				return _grid.SelectedRow;
			}
		}
	}
}
