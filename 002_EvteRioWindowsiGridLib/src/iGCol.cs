// Replaces the missing members of the iGrid grid control: columns, cell and header styles, the
// default row, column and header settings, and the enums that the program's files use. Only the
// members that those files (and PromptTreeView, built on iGrid) call are here.
using System.Collections.Generic;

namespace EvteRio.Windows.iGridLib {
	/// <summary>
	/// Alignment of the text or the image inside a cell.
	/// </summary>
	public enum iGContentAlignment
	{
		MiddleLeft,
		MiddleRight
	}

	/// <summary>
	/// A boolean style value.
	/// </summary>
	public enum iGBool
	{
		False,
		True
	}

	/// <summary>
	/// Which parts of a cell the owner draws itself. This replacement draws every cell itself.
	/// </summary>
	[System.Flags]
	public enum iGCustomDrawFlags
	{
		None = 0
	}

	/// <summary>
	/// Look of the cells of a column.
	/// </summary>
	public class iGCellStyle
	{
		public iGCellStyle()
		{
		}

		/// <summary>
		/// The flag is taken for the callers' sake; this replacement keeps no shared styles.
		/// </summary>
		public iGCellStyle(bool shared)
		{
		}

		public iGContentAlignment TextAlign { get; set; }

		public iGContentAlignment ImageAlign { get; set; }

		/// <summary>
		/// The cells of this replacement are never edited in place, so this is only kept.
		/// </summary>
		public iGBool ReadOnly { get; set; }

		public iGCustomDrawFlags CustomDrawFlags { get; set; }
	}

	/// <summary>
	/// Look of a column header.
	/// </summary>
	public class iGColHdrStyle
	{
	}

	/// <summary>
	/// The settings that new columns take.
	/// </summary>
	public class iGColPattern
	{
		public iGCellStyle CellStyle { get; set; }

		public iGColHdrStyle ColHdrStyle { get; set; }
	}

	/// <summary>
	/// The settings that rows take.
	/// </summary>
	public class iGRowPattern
	{
		private readonly iGrid _grid;
		private int _height = 20;

		internal iGRowPattern(iGrid grid)
		{
			_grid = grid;
		}

		public int Height
		{
			get { return _height; }
			set
			{
				_height = value;
				_grid?.UpdateLayout();
			}
		}

		public int NormalCellHeight { get; set; } = 20;
	}

	/// <summary>
	/// The column header strip at the top of the grid.
	/// </summary>
	public class iGHeader
	{
		private readonly iGrid _grid;
		private int _height = 20;
		private bool _visible = true;

		internal iGHeader(iGrid grid)
		{
			_grid = grid;
		}

		public int Height
		{
			get { return _height; }
			set
			{
				_height = value;
				_grid.UpdateLayout();
			}
		}

		public bool Visible
		{
			get { return _visible; }
			set
			{
				_visible = value;
				_grid.UpdateLayout();
			}
		}
	}

	/// <summary>
	/// The row header strip at the left of the grid.
	/// </summary>
	public class iGRowHeader
	{
		private readonly iGrid _grid;
		private bool _visible = true;

		internal iGRowHeader(iGrid grid)
		{
			_grid = grid;
		}

		internal int Width
		{
			get { return _visible ? 12 : 0; }
		}

		public bool Visible
		{
			get { return _visible; }
			set
			{
				_visible = value;
				_grid.UpdateLayout();
			}
		}
	}

	/// <summary>
	/// A column of the grid.
	/// </summary>
	public class iGCol
	{
		private readonly iGrid _grid;
		private int _width = 100;

		internal iGCol(iGrid grid, string key, string text)
		{
			_grid = grid;
			Key = key;
			Text = text;
		}

		public string Key { get; }

		public string Text { get; set; }

		public iGCellStyle CellStyle { get; set; }

		public bool AllowMoving { get; set; } = true;

		public bool AllowGrouping { get; set; } = true;

		public bool AllowSizing { get; set; } = true;

		public int Width
		{
			get { return _width; }
			set
			{
				_width = value;
				_grid.UpdateLayout();
			}
		}

		public int MinWidth { get; set; }
	}

	/// <summary>
	/// The columns of the grid.
	/// </summary>
	public class iGColCollection
	{
		private readonly iGrid _grid;
		private readonly List<iGCol> _cols = new List<iGCol>();

		internal iGColCollection(iGrid grid)
		{
			_grid = grid;
		}

		public int Count
		{
			get { return _cols.Count; }
		}

		public iGCol this[int index]
		{
			get { return _cols[index]; }
		}

		public iGCol Add(string key, string text)
		{
			var col = new iGCol(_grid, key, text);
			_cols.Add(col);
			_grid.UpdateLayout();
			return col;
		}
	}
}
