// Replaces the missing members of the iGrid grid control: the control itself, drawn with Windows
// Forms. Only the members that the program's files (and PromptTreeView, built on iGrid) call are
// here: rows shown as a list or, through their Level, as a tree with expand buttons, images from
// an ImageList, one selected row, a column header and a vertical scroll bar.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib {
	/// <summary>
	/// A Windows Forms control that keeps its rows in Rows, works out which of them are shown, and
	/// paints those rows and a column header itself. Row and cell setters call back into it through
	/// UpdateLayout, Invalidate, OnRowExpandedChanged and EnsureRowVisible.
	/// </summary>
	public class iGrid : Control, ISupportInitialize
	{
		private const int IndentWidth = 16;
		private const int TreeButtonWidth = 16;

		/// <summary>
		/// The rows not hidden under a collapsed row, in list order. The scroll bar's Value is the
		/// index in this list of the top row drawn.
		/// </summary>
		private readonly List<iGRow> _shownRows = new List<iGRow>();
		private readonly VScrollBar _vScrollBar;
		/// <summary>
		/// Nesting depth of BeginUpdate and BeginInit calls. While it is above zero, UpdateLayout
		/// does nothing.
		/// </summary>
		private int _updateCount;
		/// <summary>
		/// Set by ApplyLayout when any row, shown or hidden, has a TreeButton other than Absent.
		/// Column 0 is then indented by Level and leaves room for the button.
		/// </summary>
		private bool _treeMode;
		private iGRow _selectedRow;
		private ImageList _imageList;

		public iGrid()
		{
			// The control paints every pixel itself, double-buffered and repainted whole on
			// resize. Selectable lets it take focus, and so receive keys.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;

			_vScrollBar = new VScrollBar { Dock = DockStyle.Right, Visible = false, SmallChange = 1, TabStop = false };
			// Dragging the scroll bar changes only its Value, so this repaint is what moves the
			// rows on screen.
			_vScrollBar.ValueChanged += (sender, e) => Invalidate();
			Controls.Add(_vScrollBar);

			Header = new iGHeader(this);
			RowHeader = new iGRowHeader(this);
			DefaultRow = new iGRowPattern(this);
			DefaultAutoGroupRow = new iGRowPattern(null);
			DefaultCol = new iGColPattern();
			Cols = new iGColCollection(this);
			Rows = new iGRowCollection(this);
			SelectedRows = new iGSelectedRowsCollection(this);
		}

		#region Public members

		/// <summary>
		/// Occurs when another row (or none) becomes the selected row.
		/// </summary>
		public event EventHandler SelectionChanged;

		/// <summary>
		/// Occurs when a row is expanded or collapsed.
		/// </summary>
		public event EventHandler RowExpandedChanged;

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public iGRowCollection Rows { get; }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public iGColCollection Cols { get; }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public iGSelectedRowsCollection SelectedRows { get; }

		public iGHeader Header { get; }

		public iGRowHeader RowHeader { get; }

		public iGRowPattern DefaultRow { get; }

		/// <summary>
		/// This replacement shows no group rows; the setting is only kept.
		/// </summary>
		public iGRowPattern DefaultAutoGroupRow { get; }

		public iGColPattern DefaultCol { get; }

		public VScrollBar VScrollBar
		{
			get { return _vScrollBar; }
		}

		/// <summary>
		/// The images that the cells' ImageIndex refers to.
		/// </summary>
		public ImageList ImageList
		{
			get { return _imageList; }
			set
			{
				_imageList = value;
				Invalidate();
			}
		}

		public Color SelCellsBackColor { get; set; } = SystemColors.Highlight;

		public Color SelCellsBackColorNoFocus { get; set; } = SystemColors.Control;

		/// <summary>
		/// This replacement always selects whole rows; the setting is only kept.
		/// </summary>
		public bool RowMode { get; set; }

		/// <summary>
		/// This replacement does not let rows be resized; the setting is only kept.
		/// </summary>
		public iGRowResizeMode RowResizeMode { get; set; }

		/// <summary>
		/// This replacement selects one row at most; the setting is only kept.
		/// </summary>
		public iGSelectionMode SelectionMode { get; set; } = iGSelectionMode.One;

		/// <summary>
		/// Whether the grid takes the Tab key itself instead of leaving it to the form.
		/// </summary>
		public bool ProcessTab { get; set; } = true;

		/// <summary>
		/// Whether the grid takes the Enter key itself instead of leaving it to the form.
		/// </summary>
		public bool ProcessEnter { get; set; } = true;

		/// <summary>
		/// Whether the columns are stretched or shrunk to fill the grid's width.
		/// </summary>
		public bool AutoResizeCols { get; set; }

		/// <summary>
		/// Calls may nest; layout is redone only when the outermost EndUpdate runs.
		/// </summary>
		public void BeginUpdate()
		{
			_updateCount++;
		}

		public void EndUpdate()
		{
			// The guard keeps an unmatched EndUpdate from driving the count below zero, but such a
			// call still reaches UpdateLayout.
			if (_updateCount > 0)
			{
				_updateCount--;
			}

			if (_updateCount == 0)
			{
				UpdateLayout();
			}
		}

		void ISupportInitialize.BeginInit()
		{
			BeginUpdate();
		}

		void ISupportInitialize.EndInit()
		{
			EndUpdate();
		}

		/// <summary>
		/// The row height that fits one line of the grid's font and its images. This replacement
		/// measures the cells and the row header alike, so the two flags change nothing.
		/// </summary>
		public int GetPreferredRowHeight(bool forCells, bool forRowHeader)
		{
			// For example, a font 15 pixels high gives 23, and 32-pixel images raise that to 36.
			int height = Font.Height + 8;
			if (_imageList != null)
			{
				height = Math.Max(height, _imageList.ImageSize.Height + 4);
			}

			return height;
		}

		#endregion

		#region Members for the rows

		internal iGRow SelectedRow
		{
			get { return _selectedRow; }
			set
			{
				// Setting the same row again raises no SelectionChanged.
				if (_selectedRow == value)
				{
					return;
				}

				_selectedRow = value;
				Invalidate();
				SelectionChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		internal void UpdateLayout()
		{
			// Row setters and Insert call this for each change, so between BeginUpdate and
			// EndUpdate the work is put off to one layout at the end.
			if (_updateCount > 0)
			{
				return;
			}

			ApplyLayout();
			Invalidate();
		}

		/// <summary>
		/// Called from the Expanded setter only when the value really changed. The selection is
		/// moved before the layout and before RowExpandedChanged, so handlers already see the new
		/// selection.
		/// </summary>
		internal void OnRowExpandedChanged(iGRow row)
		{
			// A selected row that a collapse hides hands the selection to the collapsed row.
			if (!row.Expanded && _selectedRow != null && IsDescendant(_selectedRow, row))
			{
				SelectedRow = row;
			}

			UpdateLayout();
			RowExpandedChanged?.Invoke(this, EventArgs.Empty);
		}

		internal void EnsureRowVisible(iGRow row)
		{
			int level = row.Level;
			// Walks up the flat list and expands each ancestor. For a row at Level 2, the nearest
			// row above with Level 1 is expanded, then the nearest with Level 0, and the walk
			// stops at Level 0.
			for (int i = row.Index - 1; i >= 0 && level > 0; i--)
			{
				if (Rows[i].Level < level)
				{
					Rows[i].Expanded = true;
					level = Rows[i].Level;
				}
			}

			// Called directly, not through UpdateLayout, so _shownRows is current even inside
			// BeginUpdate, and IndexOf can find the row.
			ApplyLayout();
			int shownIndex = _shownRows.IndexOf(row);
			if (shownIndex < 0)
			{
				return;
			}

			// Scrolls only as far as needed. With top 10, 10 rows per page and the row at 25, top
			// becomes 16, so the row is the last one on the page.
			int top = _vScrollBar.Value;
			if (shownIndex < top)
			{
				top = shownIndex;
			}
			else if (shownIndex >= top + RowsPerPage)
			{
				top = shownIndex - RowsPerPage + 1;
			}

			SetTopRow(top);
		}

		#endregion

		#region Layout and drawing

		private int RowHeight
		{
			get { return Math.Max(1, DefaultRow.Height); }
		}

		private int HeaderHeight
		{
			get { return Header.Visible ? Header.Height : 0; }
		}

		private int RowsPerPage
		{
			// For example, a client height of 300, a 20-pixel header and 28-pixel rows give 10.
			// The floor of 1 keeps the page size above zero on a tiny control.
			get { return Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight); }
		}

		/// <summary>
		/// Rebuilds _shownRows and _treeMode from Rows, then fits the scroll bar to the new count.
		/// </summary>
		private void ApplyLayout()
		{
			_shownRows.Clear();
			_treeMode = false;

			// Rows below a collapsed row, down to the next row at its level or above, are hidden.
			int hideBelowLevel = int.MaxValue;
			foreach (iGRow row in Rows)
			{
				// Checked before the hidden-row test, so a button on a hidden row still turns on
				// tree indentation.
				_treeMode |= (row.TreeButton != iGTreeButtonState.Absent);
				if (row.Level > hideBelowLevel)
				{
					continue;
				}

				// For example, with levels 0 (collapsed), 1, 2, 0, the first row sets the limit to
				// 0, rows at 1 and 2 are skipped, and the last row at 0 is shown. A shown,
				// expanded row lifts the limit again.
				hideBelowLevel = row.Expanded ? int.MaxValue : row.Level;
				_shownRows.Add(row);
			}

			int rowsPerPage = RowsPerPage;
			// A scroll bar's user-reachable top is Maximum - LargeChange + 1, here count -
			// rowsPerPage, the same maxTop that SetTopRow clamps to.
			_vScrollBar.Maximum = Math.Max(0, _shownRows.Count - 1);
			_vScrollBar.LargeChange = rowsPerPage;
			_vScrollBar.Visible = _shownRows.Count > rowsPerPage;
			SetTopRow(_vScrollBar.Value);
		}

		private void SetTopRow(int top)
		{
			// Clamps to 0 through count - RowsPerPage, so the last page is full when there are
			// enough rows, and an empty grid gives 0.
			int maxTop = Math.Max(0, _shownRows.Count - RowsPerPage);
			_vScrollBar.Value = Math.Max(0, Math.Min(top, maxTop));
		}

		private int[] GetColWidths()
		{
			int available = ClientSize.Width - RowHeader.Width - (_vScrollBar.Visible ? _vScrollBar.Width : 0);
			if (Cols.Count == 0)
			{
				// With no columns, one column fills the width, so OnPaint still draws a header
				// cell and column 0 of each row.
				return new[] { available };
			}

			int[] widths = new int[Cols.Count];
			int total = 0;
			for (int i = 0; i < Cols.Count; i++)
			{
				total += Math.Max(1, Cols[i].Width);
			}

			for (int i = 0; i < Cols.Count; i++)
			{
				// Shares the width by each column's Width, multiplying before dividing. With 600
				// pixels and widths 100 and 200, this gives 200 and 400. Each width is floored at
				// MinWidth, and rounding down can leave a few pixels unused.
				widths[i] = AutoResizeCols ? Math.Max(Cols[i].MinWidth, available * Math.Max(1, Cols[i].Width) / total) : Cols[i].Width;
			}

			return widths;
		}

		private iGCellStyle GetCellStyle(int colIndex)
		{
			// Falls back from the column's style to DefaultCol's, then to a new style.
			return (colIndex < Cols.Count ? Cols[colIndex].CellStyle : null) ?? DefaultCol.CellStyle ?? new iGCellStyle();
		}

		private bool HasChildRows(iGRow row)
		{
			// A row's children come straight after it in the list, so only the next row needs
			// checking.
			return row.Index + 1 < Rows.Count && Rows[row.Index + 1].Level > row.Level;
		}

		private bool HasTreeButton(iGRow row)
		{
			return row.TreeButton == iGTreeButtonState.Visible && HasChildRows(row);
		}

		private static bool IsDescendant(iGRow row, iGRow ancestor)
		{
			// A row with no Grid has been removed, and its Index is no longer kept up to date.
			if (row.Grid == null || row.Index <= ancestor.Index)
			{
				return false;
			}

			// Every row from just after the ancestor down to the row itself must be deeper than
			// the ancestor. The first row at the ancestor's level or above ends its subtree.
			for (int i = ancestor.Index + 1; i <= row.Index; i++)
			{
				if (row.Grid.Rows[i].Level <= ancestor.Level)
				{
					return false;
				}
			}

			return true;
		}

		private int GetTreeButtonLeft(iGRow row)
		{
			// For example, a 20-pixel row header and Level 2 give 54. The button's click area is
			// the next 16 pixels, and the text starts after it.
			return RowHeader.Width + 2 + row.Level * IndentWidth;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			int[] widths = GetColWidths();
			int x;

			if (Header.Visible)
			{
				x = RowHeader.Width;
				for (int c = 0; c < widths.Length; c++)
				{
					var rect = new Rectangle(x, 0, widths[c], HeaderHeight);
					g.FillRectangle(SystemBrushes.Control, rect);
					// The width and height are shortened by one pixel, so the border stays inside
					// the cell rather than on the next one.
					g.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
					string text = c < Cols.Count ? Cols[c].Text : "";
					TextRenderer.DrawText(g, text, Font, rect, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
					x += widths[c];
				}
			}

			int y = HeaderHeight;
			// Drawing starts at the scroll bar's Value and stops at the bottom edge, so only rows
			// on screen are drawn.
			for (int i = _vScrollBar.Value; i < _shownRows.Count && y < ClientSize.Height; i++)
			{
				DrawRow(g, _shownRows[i], y, widths);
				y += RowHeight;
			}
		}

		private void DrawRow(Graphics g, iGRow row, int y, int[] widths)
		{
			int height = RowHeight;
			bool selected = (row == _selectedRow);
			Color textColor = ForeColor;

			if (RowHeader.Visible)
			{
				g.FillRectangle(SystemBrushes.Control, 0, y, RowHeader.Width, height);
			}

			// The highlight covers the columns only, not the row header. The text turns
			// HighlightText only while the grid has focus, since the colour used without focus is
			// a plain control colour.
			if (selected)
			{
				int rowWidth = 0;
				foreach (int w in widths)
				{
					rowWidth += w;
				}

				using (var brush = new SolidBrush(Focused ? SelCellsBackColor : SelCellsBackColorNoFocus))
				{
					g.FillRectangle(brush, RowHeader.Width, y, rowWidth, height);
				}

				if (Focused)
				{
					textColor = SystemColors.HighlightText;
				}
			}

			int x = RowHeader.Width;
			for (int c = 0; c < widths.Length; c++)
			{
				// Reading Cells[c] adds empty cells up to c, so drawing gives each shown row a
				// cell for every column.
				iGCell cell = row.Cells[c];
				iGCellStyle style = GetCellStyle(c);
				int left = x + 2;
				int right = x + widths[c] - 2;

				// Only column 0 carries the indent and the button space, and it takes both even
				// for rows without a button, so rows at one level line up.
				if (c == 0 && _treeMode)
				{
					left = GetTreeButtonLeft(row);
					if (HasTreeButton(row))
					{
						DrawTreeButton(g, left + 3, y + height / 2 - 4, row.Expanded, textColor);
					}

					left += TreeButtonWidth;
				}

				if (_imageList != null && cell.ImageIndex >= 0 && cell.ImageIndex < _imageList.Images.Count)
				{
					Size imageSize = _imageList.ImageSize;
					int imageTop = y + (height - imageSize.Height) / 2;
					// A right-aligned image takes space from the right end of the text area. Any
					// other alignment puts the image at the left and moves the text after it.
					if (style.ImageAlign == iGContentAlignment.MiddleRight)
					{
						right -= imageSize.Width;
						_imageList.Draw(g, right, imageTop, cell.ImageIndex);
						right -= 4;
					}
					else
					{
						_imageList.Draw(g, left, imageTop, cell.ImageIndex);
						left += imageSize.Width + 4;
					}
				}

				// NoPrefix makes an ampersand in the value show as itself, not as an underline
				// marker.
				TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix |
					(style.TextAlign == iGContentAlignment.MiddleRight ? TextFormatFlags.Right : TextFormatFlags.Left);
				TextRenderer.DrawText(g, Convert.ToString(cell.Value), Font, new Rectangle(left, y, Math.Max(0, right - left), height), textColor, flags);
				x += widths[c];
			}
		}

		private static void DrawTreeButton(Graphics g, int x, int y, bool expanded, Color color)
		{
			using (var pen = new Pen(color))
			{
				// A 9-by-9 box holding a minus sign; the vertical stroke added when collapsed
				// turns it into a plus.
				g.DrawRectangle(pen, x, y, 8, 8);
				g.DrawLine(pen, x + 2, y + 4, x + 6, y + 4);
				if (!expanded)
				{
					g.DrawLine(pen, x + 4, y + 2, x + 4, y + 6);
				}
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// RowsPerPage depends on the height, so the scroll range and top row must be worked
			// out again.
			UpdateLayout();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			// The selected row's colours depend on Focused, so a change of focus needs a repaint.
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		#endregion

		#region Mouse and keyboard

		private iGRow GetRowAt(int y)
		{
			if (y < HeaderHeight)
			{
				return null;
			}

			// For example, a 20-pixel header, 25-pixel rows, y = 70 and a top row of 4 give shown
			// row 6. Below the last row this returns null.
			int shownIndex = _vScrollBar.Value + (y - HeaderHeight) / RowHeight;
			return shownIndex < _shownRows.Count ? _shownRows[shownIndex] : null;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Focus is taken first, so a newly selected row is drawn in the focused colours.
			Focus();
			iGRow row = GetRowAt(e.Y);
			if (row != null)
			{
				int buttonLeft = GetTreeButtonLeft(row);
				// A left click on the button toggles the row without selecting it. A click
				// anywhere else on the row selects it.
				if (e.Button == MouseButtons.Left && _treeMode && HasTreeButton(row) && e.X >= buttonLeft && e.X < buttonLeft + TreeButtonWidth)
				{
					row.Expanded = !row.Expanded;
				}
				else
				{
					SelectedRow = row;
				}
			}

			base.OnMouseDown(e);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			iGRow row = GetRowAt(e.Y);
			// A double click anywhere on a row that has a button toggles it.
			if (row != null && e.Button == MouseButtons.Left && HasTreeButton(row))
			{
				row.Expanded = !row.Expanded;
			}

			base.OnMouseDoubleClick(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			// One notch (a Delta of 120, the usual MouseWheelScrollDelta) moves three rows, up for
			// a positive Delta. Integer division makes a smaller Delta move nothing.
			SetTopRow(_vScrollBar.Value - e.Delta / SystemInformation.MouseWheelScrollDelta * 3);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Returning true keeps these keys for OnKeyDown instead of letting the form use them
			// for navigation.
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.Home:
				case Keys.End:
				case Keys.PageUp:
				case Keys.PageDown:
					return true;
				case Keys.Enter:
					return ProcessEnter;
				case Keys.Tab:
					return ProcessTab;
			}

			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// The base call raises KeyDown first, so a handler that sets Handled stops the grid's
			// own handling of the key.
			base.OnKeyDown(e);
			if (e.Handled || _shownRows.Count == 0)
			{
				return;
			}

			// -1 when nothing is selected, so Down, Up, Home and PageUp all land on the first
			// shown row.
			int current = _selectedRow == null ? -1 : _shownRows.IndexOf(_selectedRow);
			int next = current;
			switch (e.KeyCode)
			{
				case Keys.Up:
					next = Math.Max(0, current - 1);
					break;
				case Keys.Down:
					next = Math.Min(_shownRows.Count - 1, current + 1);
					break;
				case Keys.PageUp:
					next = Math.Max(0, current - RowsPerPage);
					break;
				case Keys.PageDown:
					next = Math.Min(_shownRows.Count - 1, current + RowsPerPage);
					break;
				case Keys.Home:
					next = 0;
					break;
				case Keys.End:
					next = _shownRows.Count - 1;
					break;
				// Right expands and Left collapses, only for a row whose button shows; the key is
				// taken even when nothing changes.
				case Keys.Left:
				case Keys.Right:
					if (_selectedRow != null && HasTreeButton(_selectedRow))
					{
						_selectedRow.Expanded = (e.KeyCode == Keys.Right);
					}
					e.Handled = true;
					return;
				default:
					return;
			}

			e.Handled = true;
			// Selects and scrolls only on a real move, so Up on the first row raises no event.
			if (next >= 0 && next != current)
			{
				iGRow nextRow = _shownRows[next];
				SelectedRow = nextRow;
				EnsureRowVisible(nextRow);
			}
		}

		#endregion
	}
}
