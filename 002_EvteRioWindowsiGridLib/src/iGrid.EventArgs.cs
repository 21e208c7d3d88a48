// Replaces the missing members of the iGrid grid control: the event argument types that
// iGrid.Delegates.cs declares its delegates with. Each carries what a handler of its event needs
// (which row, column or button, and what the handler may change) and no more.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib {
	/// <summary>
	/// Data of the iGRowHdrMouseDown event: the mouse event over a row header.
	/// </summary>
	public class iGRowHdrMouseDownEventArgs : MouseEventArgs
	{
		public iGRowHdrMouseDownEventArgs(MouseButtons button, int clicks, int x, int y, int delta, int rowIndex)
			: base(button, clicks, x, y, delta)
		{
			RowIndex = rowIndex;
		}

		public int RowIndex { get; }
	}

	/// <summary>
	/// Data of the iGRowHdrMouseEnter and iGRowHdrMouseLeave events: the row whose header the mouse entered or left.
	/// </summary>
	public class iGRowHdrMouseEnterLeaveEventArgs : System.EventArgs
	{
		public iGRowHdrMouseEnterLeaveEventArgs(int rowIndex)
		{
			RowIndex = rowIndex;
		}

		public int RowIndex { get; }
	}

	/// <summary>
	/// Data of the iGRowHdrMouseMove event: the mouse event over a row header.
	/// </summary>
	public class iGRowHdrMouseMoveEventArgs : MouseEventArgs
	{
		public iGRowHdrMouseMoveEventArgs(MouseButtons button, int clicks, int x, int y, int delta, int rowIndex)
			: base(button, clicks, x, y, delta)
		{
			RowIndex = rowIndex;
		}

		public int RowIndex { get; }
	}

	/// <summary>
	/// Data of the iGRowHdrMouseUp event: the mouse event over a row header.
	/// </summary>
	public class iGRowHdrMouseUpEventArgs : MouseEventArgs
	{
		public iGRowHdrMouseUpEventArgs(MouseButtons button, int clicks, int x, int y, int delta, int rowIndex)
			: base(button, clicks, x, y, delta)
		{
			RowIndex = rowIndex;
		}

		public int RowIndex { get; }
	}

	/// <summary>
	/// Data of the iGRowHeightChanging event: the row and its new height, which the handler may change.
	/// </summary>
	public class iGRowHeightEventArgs : System.EventArgs
	{
		public iGRowHeightEventArgs(int rowIndex, int height)
		{
			RowIndex = rowIndex;
			Height = height;
		}

		public int RowIndex { get; }

		public int Height { get; set; }
	}

	/// <summary>
	/// Data of the iGRowSetChanging event: the first row index and the number of rows added or removed.
	/// </summary>
	public class iGRowSetChangeEventArgs : System.EventArgs
	{
		public iGRowSetChangeEventArgs(int startIndex, int count)
		{
			StartIndex = startIndex;
			Count = count;
		}

		public int StartIndex { get; }

		public int Count { get; }
	}

	/// <summary>
	/// Data of the iGRowVisibleChanging event: the row and whether it becomes visible.
	/// </summary>
	public class iGRowVisibleChangedEventArgs : System.EventArgs
	{
		public iGRowVisibleChangedEventArgs(int rowIndex, bool visible)
		{
			RowIndex = rowIndex;
			Visible = visible;
		}

		public int RowIndex { get; }

		public bool Visible { get; }
	}

	/// <summary>
	/// Data of the iGScrollBar.CustomButtonClick event: the custom button clicked.
	/// </summary>
	public class iGScrollBarCustomButtonClickEventArgs : System.EventArgs
	{
		public iGScrollBarCustomButtonClickEventArgs(int index)
		{
			Index = index;
		}

		public int Index { get; }
	}

	/// <summary>
	/// Data of the iGScrollBar.CustomButtonDraw event: the custom button to draw, where and with what.
	/// </summary>
	public class iGScrollBarCustomButtonDrawEventArgs : System.EventArgs
	{
		public iGScrollBarCustomButtonDrawEventArgs(int index, Graphics graphics, Rectangle bounds)
		{
			Index = index;
			Graphics = graphics;
			Bounds = bounds;
		}

		public int Index { get; }

		public Graphics Graphics { get; }

		public Rectangle Bounds { get; }
	}

	/// <summary>
	/// Data of the iGScrollBar.CustomButtonMouseDown and CustomButtonMouseUp events: the custom button and the mouse button.
	/// </summary>
	public class iGScrollBarCustomButtonMouseDownUpEventArgs : System.EventArgs
	{
		public iGScrollBarCustomButtonMouseDownUpEventArgs(int index, MouseButtons button)
		{
			Index = index;
			Button = button;
		}

		public int Index { get; }

		public MouseButtons Button { get; }
	}

	/// <summary>
	/// Data of the iGScrollBar.CustomButtonMouseEnter and CustomButtonMouseLeave events: the custom button.
	/// </summary>
	public class iGScrollBarCustomButtonMouseEnterLeaveEventArgs : System.EventArgs
	{
		public iGScrollBarCustomButtonMouseEnterLeaveEventArgs(int index)
		{
			Index = index;
		}

		public int Index { get; }
	}

	/// <summary>
	/// Data of the iGScrollBar.CustomButtonMouseMove event: the custom button and the mouse position.
	/// </summary>
	public class iGScrollBarCustomButtonMouseMoveEventArgs : System.EventArgs
	{
		public iGScrollBarCustomButtonMouseMoveEventArgs(int index, Point location)
		{
			Index = index;
			Location = location;
		}

		public int Index { get; }

		public Point Location { get; }
	}

	/// <summary>
	/// Data of the iGScrollBar.ValueChanging event: the new value, which the handler may change.
	/// </summary>
	public class iGScrollBarValueChangingEventArgs : System.EventArgs
	{
		public iGScrollBarValueChangingEventArgs(int newValue)
		{
			NewValue = newValue;
		}

		public int NewValue { get; set; }
	}

	/// <summary>
	/// Data of the iGScroll event: which scroll bar moved and its new value.
	/// </summary>
	public class iGScrollEventArgs : System.EventArgs
	{
		public iGScrollEventArgs(ScrollOrientation orientation, int newValue)
		{
			Orientation = orientation;
			NewValue = newValue;
		}

		public ScrollOrientation Orientation { get; }

		public int NewValue { get; }
	}

	/// <summary>
	/// Data of the iGSearchAsType.CustomCompare event: the cell and the typed text; the handler says whether they match.
	/// </summary>
	public class iGSearchAsTypeCustomCompareEventArgs : System.EventArgs
	{
		public iGSearchAsTypeCustomCompareEventArgs(int rowIndex, int colIndex, string searchText, bool match)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			SearchText = searchText;
			Match = match;
		}

		public int RowIndex { get; }

		public int ColIndex { get; }

		public string SearchText { get; }

		public bool Match { get; set; }
	}

	/// <summary>
	/// Data of the iGSelectedItemsChanged event: the index of the item selected.
	/// </summary>
	public class iGSelectedItemChangedEventArgs : System.EventArgs
	{
		public iGSelectedItemChangedEventArgs(int index)
		{
			Index = index;
		}

		public int Index { get; }
	}

	/// <summary>
	/// Data of the iGSelectionChanging event: the cell about to be selected; the handler may cancel.
	/// </summary>
	public class iGSelectionChangingEventArgs : CancelEventArgs
	{
		public iGSelectionChangingEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}

		public int RowIndex { get; }

		public int ColIndex { get; }
	}

	/// <summary>
	/// Data of the iGSelectionStartEndChange event: the cell where the selection starts or ends.
	/// </summary>
	public class iGSelectionStartEndChangeEventArgs : System.EventArgs
	{
		public iGSelectionStartEndChangeEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}

		public int RowIndex { get; }

		public int ColIndex { get; }
	}

	/// <summary>
	/// Data of the iGStartDragCell event: the cell dragged; the handler may cancel.
	/// </summary>
	public class iGStartDragCellEventArgs : CancelEventArgs
	{
		public iGStartDragCellEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}

		public int RowIndex { get; }

		public int ColIndex { get; }
	}

	/// <summary>
	/// Data of the iGTextBox events: the cell being edited.
	/// </summary>
	public class iGTextBoxEventArgs : System.EventArgs
	{
		public iGTextBoxEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}

		public int RowIndex { get; }

		public int ColIndex { get; }
	}

	/// <summary>
	/// Data of the iGTextBoxFilterChar event: the cell and the typed character, which the handler may change.
	/// </summary>
	public class iGTextBoxFilterCharEventArgs : System.EventArgs
	{
		public iGTextBoxFilterCharEventArgs(int rowIndex, int colIndex, char character)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Character = character;
		}

		public int RowIndex { get; }

		public int ColIndex { get; }

		public char Character { get; set; }
	}

	/// <summary>
	/// Data of the iGTextBox KeyDown event: the key and the cell being edited.
	/// </summary>
	public class iGTextBoxKeyDownEventArgs : KeyEventArgs
	{
		public iGTextBoxKeyDownEventArgs(Keys keyData, int rowIndex, int colIndex)
			: base(keyData)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}

		public int RowIndex { get; }

		public int ColIndex { get; }
	}

	/// <summary>
	/// Data of the iGTextBox KeyPress event: the character and the cell being edited.
	/// </summary>
	public class iGTextBoxKeyPressEventArgs : KeyPressEventArgs
	{
		public iGTextBoxKeyPressEventArgs(char keyChar, int rowIndex, int colIndex)
			: base(keyChar)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}

		public int RowIndex { get; }

		public int ColIndex { get; }
	}

	/// <summary>
	/// Data of the iGTextBox KeyUp event: the key and the cell being edited.
	/// </summary>
	public class iGTextBoxKeyUpEventArgs : KeyEventArgs
	{
		public iGTextBoxKeyUpEventArgs(Keys keyData, int rowIndex, int colIndex)
			: base(keyData)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}

		public int RowIndex { get; }

		public int ColIndex { get; }
	}

	/// <summary>
	/// Data of the iGTextBox mouse events: the mouse event and the cell being edited.
	/// </summary>
	public class iGTextBoxMouseEventArgs : MouseEventArgs
	{
		public iGTextBoxMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta, int rowIndex, int colIndex)
			: base(button, clicks, x, y, delta)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}

		public int RowIndex { get; }

		public int ColIndex { get; }
	}

	/// <summary>
	/// Data of the iGTextBoxTextChanging and iGTextBoxTextChanged events: the cell being edited and its text.
	/// </summary>
	public class iGTextBoxTextChangedEventArgs : System.EventArgs
	{
		public iGTextBoxTextChangedEventArgs(int rowIndex, int colIndex, string text)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Text = text;
		}

		public int RowIndex { get; }

		public int ColIndex { get; }

		public string Text { get; }
	}

	/// <summary>
	/// Data of the tooltip window's paint event: where and with what to draw.
	/// </summary>
	internal class iGToolTipWindowPaintEventArgs : PaintEventArgs
	{
		public iGToolTipWindowPaintEventArgs(Graphics graphics, Rectangle clipRect)
			: base(graphics, clipRect)
		{
		}
	}

	/// <summary>
	/// Data of the iGUnmergeCellsRequired event: why merged cells must be split.
	/// </summary>
	public class iGUnmergeCellsRequiredEventArgs : System.EventArgs
	{
		public iGUnmergeCellsRequiredEventArgs(iGUnmergeCellsRequiredReason reason)
		{
			Reason = reason;
		}

		public iGUnmergeCellsRequiredReason Reason { get; }
	}
}
