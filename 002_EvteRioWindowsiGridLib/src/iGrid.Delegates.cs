using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib {
	/// <summary>
	/// Represents the method that will handle the iGRowHdrMouseDown event of an iGrid.
	/// </summary>
	public delegate void iGRowHdrMouseDownEventHandler(object sender, iGRowHdrMouseDownEventArgs e);

	/// <summary>
	/// Represents the method that will handle the iGRowHdrMouseEnter and iGRowHdrMouseLeave events of an iGrid.
	/// </summary>
	public delegate void iGRowHdrMouseEnterLeaveEventHandler(object sender, iGRowHdrMouseEnterLeaveEventArgs e);

	/// <summary>
	/// Represents the method that will handle the iGRowHdrMouseMove event of an iGrid.
	/// </summary>
	public delegate void iGRowHdrMouseMoveEventHandler(object sender, iGRowHdrMouseMoveEventArgs e);

	/// <summary>
	/// Represents the method that will handle the iGRowHdrMouseUp event of an iGrid.
	/// </summary>
	public delegate void iGRowHdrMouseUpEventHandler(object sender, iGRowHdrMouseUpEventArgs e);

	/// <summary>
	/// Represents the method that will handle the iGRowHeightChanging event of an iGrid.
	/// </summary>
	public delegate void iGRowHeightEventHandler(object sender, iGRowHeightEventArgs e);

	/// <summary>
	/// Represents possible resize actions of individual iGrid rows.
	/// </summary>
	public enum iGRowResizeMode
	{
		/// <summary>
		/// These values are implicit and take their numbers from their position, 0 to 3. Inserting
		/// or reordering members changes the stored numbers.
		/// </summary>
		NotAllowed,// iGridRowResizeNotAllowed

		RowHdr,	// iGridRowResizeRowHdr

		RowHdrAndFrozenCols,// iGridRowResizeRowHdrAndFrozenCols

		/// <summary>
		/// Members run from no resizing to the widest area, so each one after NotAllowed adds cells
		/// to the previous one.
		/// </summary>
		RowHdrAndAllCols	// iGridRowResizeRowHdrAndAllCols
	};

	/// <summary>
	/// The numbers are explicit, so reordering the members does not change their values. None is 0
	/// and is the default for an unset field.
	/// </summary>
	public enum iGRowSelectionInCellModeTypes
	{
		/// <summary>
		/// The row selection in cell mode is not allowed.
		/// </summary>
		None = 0, // iGridRowSelectionInCellModeNone

		/// <summary>
		/// A single row selection is used.
		/// </summary>
		SingleRow = 1, // iGridRowSelectionInCellModeSingleRow

		/// <summary>
		/// Many consecutive rows can be put in the row selection mode by dragging over the row header.
		/// Multiple not-consecutive rows can be selected with holding the &lt;Ctrl&gt; key.
		/// </summary>
		MultipleRows = 2 // iGridRowSelectionInCellModeMultipleRows
	}

	/// <summary>
	/// Represents the method that will handle the iGRowSetChanging event of an iGrid.
	/// </summary>
	public delegate void iGRowSetChangeEventHandler(object sender, iGRowSetChangeEventArgs e);

	/// <summary>
	/// The numbers are explicit. Normal is 0, so a row whose type was never assigned reads as
	/// Normal.
	/// </summary>
	public enum iGRowType
	{
		Normal = 0, // iGridRowNormal

		ManualGroupRow = 1,// iGridRowManualGroupRow
		
		/// <summary>
		/// The two group kinds are separate values, 1 and 2, not bits, so test for them by
		/// equality.
		/// </summary>
		AutoGroupRow = 2// iGridRowAutoGroupRow
	};

	/// <summary>
	/// Represents the method that will handle the iGRowVisibleChanging event of an iGrid.
	/// </summary>
	public delegate void iGRowVisibleChangedEventHandler(object sender, iGRowVisibleChangedEventArgs e);

	/// <exclude />
	internal enum iGRowVisibleProp
	{
		/// <summary>
		/// Internal selector between the two visibility flags. Visible is 0, so it is the default.
		/// </summary>
		Visible = 0,
		VisibleFiltered = 1
	}

	/// <summary>
	/// Specifies the alignment of an iGScrollBar custom button.
	/// </summary>
	public enum iGScrollBarCustomButtonAlign
	{
		/// <summary>
		/// The button is placed at the near end of the scroll bar.
		/// </summary>
		Near = 0,

		/// <summary>
		/// The button is placed at the far end of the scroll bar.
		/// </summary>
		Far = 1
	}

	/// <summary>
	/// Represents the method that will handle the iGScrollBar.CustomButtonClick event.
	/// </summary>
	public delegate void iGScrollBarCustomButtonClickEventHandler(object sender, iGScrollBarCustomButtonClickEventArgs e);

	/// <summary>
	/// Represents the method that will handle the iGScrollBar.CustomButtonDraw event.
	/// </summary>
	public delegate void iGScrollBarCustomButtonDrawEventHandler(object sender, iGScrollBarCustomButtonDrawEventArgs e);

	/// <summary>
	/// Represents the method that will handle the iGScrollBar.CustomButtonMouseDown and iGScrollBar.CustomButtonMouseUp events.
	/// </summary>
	public delegate void iGScrollBarCustomButtonMouseDownUpEventHandler(object sender, iGScrollBarCustomButtonMouseDownUpEventArgs e);

	/// <summary>
	/// Represents the method that will handle the iGScrollBar.CustomButtonMouseEnter and iGScrollBar.CustomButtonMouseLeave events.
	/// </summary>
	public delegate void iGScrollBarCustomButtonMouseEnterLeaveEventHandler(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e);

	/// <summary>
	/// Represents the method that will handle the iGScrollBar.CustomButtonMouseMove event.
	/// </summary>
	public delegate void iGScrollBarCustomButtonMouseMoveEventHandler(object sender, iGScrollBarCustomButtonMouseMoveEventArgs e);

	/// <summary>
	/// Every part has an explicit number from 0 to 9. Vertical buttons are 0 and 1, horizontal
	/// buttons are 2 and 3, thumbs are 4 and 5, and track areas are 6 to 9.
	/// </summary>
	public enum iGScrollBarPart
	{
		/// <summary>
		/// ButtonUp and ButtonDown belong to the vertical bar, and ButtonLeft and ButtonRight to
		/// the horizontal one.
		/// </summary>
		ButtonUp = 0, // iGScrollBarPart.iGScrollBarPartButtonUp

		ButtonDown = 1, // iGScrollBarPart.iGScrollBarPartButtonDown

		ButtonLeft = 2, // iGScrollBarPart.iGScrollBarPartButtonLeft

		ButtonRight = 3, // iGScrollBarPart.iGScrollBarPartButtonRight

		/// <summary>
		/// The two thumbs are numbered horizontal first, 4, then vertical, 5, unlike the button
		/// pairs, which are numbered vertical first.
		/// </summary>
		ThumbHorz = 4, // iGScrollBarPart.iGScrollBarPartThumbHorz

		ThumbVert = 5, // iGScrollBarPart.iGScrollBarPartThumbVert

		/// <summary>
		/// The track parts put the two horizontal ones, 6 and 7, before the two vertical ones, 8
		/// and 9.
		/// </summary>
		UpperTrackHorz = 6, // iGScrollBarPart.iGScrollBarPartUpperTrackHorz

		LowerTrackHorz = 7, // iGScrollBarPart.iGScrollBarPartLowerTrackHorz

		UpperTrackVert = 8, // iGScrollBarPart.iGScrollBarPartUpperTrackVert

		LowerTrackVert = 9 // iGScrollBarPart.iGScrollBarPartLowerTrackVert
	};

	/// <exclude />
	internal enum iGScrollBarSubControlStyle
	{
		/// <summary>
		/// The values are implicit: PushButton is 0 and Thumb is 1.
		/// </summary>
		PushButton,
		Thumb
	}

	/// <summary>
	/// Represents the method that will handle the iGScrollBar.ValueChanging event.
	/// </summary>
	public delegate void iGScrollBarValueChangingEventHandler(object sender, iGScrollBarValueChangingEventArgs e);

	/// <summary>
	/// Specifies the visibility of iGScrollBar.
	/// </summary>
	public enum iGScrollBarVisibility
	{
		/// <summary>
		/// Show the iGScrollBar only when is needed.
		/// </summary>
		OnDemand, // iGScrollBarOnDemand

		/// <summary>
		/// Always show the iGScrollBar even it's not needed.
		/// </summary>
		Always, // iGScrollBarAlways

		/// <summary>
		/// Hide the iGScrollBar.
		/// </summary>
		Hide // iGScrollBarHide
	}

	/// <summary>
	/// Represents the method that will handle the iGScroll event of an igrid.
	/// </summary>
	public delegate void iGScrollEventHandler(object sender, iGScrollEventArgs e);

	/// <summary>
	/// Represents the method that will handle the iGSearchAsType.CustomCompare event.
	/// </summary>
	public delegate void iGSearchAsTypeCustomCompareEventHandler(object sender, iGSearchAsTypeCustomCompareEventArgs e);

	/// <summary>
	/// Defines the ways of doing search as a user types something.
	/// </summary>
	public enum iGSearchAsTypeMode
	{
		/// <summary>
		/// No search as type action is supported.
		/// </summary>
		None,

		/// <summary>
		/// Seek the row based on users key presses.
		/// </summary>
		Seek,

		/// <summary>
		/// Filter the grid based on user key presses.
		/// </summary>
		Filter
	}

	/// <summary>
	/// Represents the method that will handle the iGSelectedItemsChanged event of an iGrid.
	/// </summary>
	public delegate void iGSelectedItemChangedEventHandler(object sender, iGSelectedItemChangedEventArgs e);

	/// <summary>
	/// Represents the method that will handle the IGSelectionChanging event of an iGrid.
	/// </summary>
	public delegate void iGSelectionChangingEventHandler(object sender, iGSelectionChangingEventArgs e);

    /// <summary>
    /// Defines the possible modes of cells, rows or rectangles selection.
    /// </summary>
    public enum iGSelectionMode
    {
		/// <summary>
		/// Selection of cells is not allowed.
		/// </summary>
        None, // iGSelectionModeNone

		/// <summary>
		/// Only one cell can be selected at the same time.
		/// </summary>
        One, // iGSelectionModeOne

		/// <summary>
		/// More than one cells can be selected. Every click or arrow keys movement deselects all previously selected cells and selects
		/// only the current cell.
		/// </summary>
        MultiSimple, // iGSelectionModeMultiSimple

		/// <summary>
		/// More than one cells can be selected. Holding down the Ctrl key during keys or mouse clicks extends selection, as well as
		/// holding down the Shift key selects not only an individual cell but all cells within a range.
		/// </summary>
        MultiExtended // iGSelectionModeMultiExtended
    }

	/// <summary>
	/// Represents the method that will handle the iGSelectionStartEndChange event of an iGrid.
	/// </summary>
	public delegate void iGSelectionStartEndChangeEventHandler(object sender, iGSelectionStartEndChangeEventArgs e);

	/// <summary>
	/// Specifies the alignment of iGSizeBox.
	/// </summary>
	public enum iGSizeBoxAlign
	{
		/// <summary>
		/// Show the size box at the bottom left corner of iGrid.
		/// </summary>
		Left, // iGSizeBoxLeft

		/// <summary>
		/// Show the size box at the bottom right corner of iGrid.
		/// </summary>
		Right, // iGSizeBoxRight
	}

	/// <exclude />
	internal enum iGSortArrowDirection {
		/// <summary>
		/// The values are implicit: Up is 0, so it is the default, and Down is 1.
		/// </summary>
		Up,
		Down
	}

	public enum iGSortOrder
	{
		/// <summary>
		/// None is 0, so a column whose order was never set counts as unsorted.
		/// </summary>
		None = 0, // iGSortNone

		Ascending = 1, // iGSortAscending

		/// <summary>
		/// These are plain values, not bits. Only one order applies at a time.
		/// </summary>
		Descending = 2 // iGSortDescending
	}

	public enum iGSortType
	{
		/// <summary>
		/// None is 0, so it is the default of an unset field of this type, and an AND against it is
		/// always 0.
		/// </summary>
		None = 0, // iGSortTypeNone

		ByValue = 1, // iGSortTypeByValue

		ByAuxValue = 2, // iGSortTypeByAuxValue

		/// <summary>
		/// Each value after None takes its own bit (1, 2, 4 … 512), so a value can be tested with a
		/// bitwise AND. A combined value matches no single member: ByText | ByTextNoCase gives 12.
		/// </summary>
		ByText = 4, // iGSortTypeByText

		ByTextNoCase = 8, // iGSortTypeByTextNoCase

		ByImageIndex = 16, // iGSortTypeByImageIndex

		ByForeColor = 32, // iGSortTypeByForeColor

		ByBackColor = 64, // iGSortTypeByBackColor

		ByFont = 128, // iGSortTypeByFont

		BySelected = 256, // iGSortTypeBySelected

		/// <summary>
		/// Custom is the highest bit, 512. Any new member would need the next free bit, 1024, to
		/// keep the values from overlapping.
		/// </summary>
		Custom = 512 // iGSortTypeCustom
	}

	/// <summary>
	/// Represents the method that will handle the iGStartDragCell event of an iGrid.
	/// </summary>
	public delegate void iGStartDragCellEventHandler(object sender, iGStartDragCellEventArgs e);

	public enum iGStringTrimming
	{
		/// <summary>
		/// Values 0 to 5 follow the member order and numbers of System.Drawing.StringTrimming, so
		/// keep them in this order and with these numbers.
		/// </summary>
		None = 0, // iGTrimmingNone

		Character = 1, // iGTrimmingCharacter

		Word = 2, // iGTrimmingWord

		EllipsisCharacter = 3, // iGTrimmingEllipsisCharacter

		EllipsisWord = 4, // iGTrimmingEllipsisWord

		EllipsisPath = 5, // iGTrimmingEllipsisPath 

		/// <summary>
		/// NotSet is 6, past the last value that System.Drawing.StringTrimming defines. It must be
		/// handled on its own rather than treated as one of the trimming modes.
		/// </summary>
		NotSet = 6 // iGTrimmingNotSet
	}

	/// <summary>
	/// Represents the method that will handle the iGTextBox events of an iGrid.
	/// </summary>
	public delegate void iGTextBoxEventHandler(object sender, iGTextBoxEventArgs e);

	/// <summary>
	/// Represents the method that will handle the iGTextBoxFilterChar events of an iGrid.
	/// </summary>
	public delegate void iGTextBoxFilterCharEventHandler(object sender, iGTextBoxFilterCharEventArgs e);

	/// <summary>
	/// Represents the method that will handle the iGTextBox KeyDown events of an iGrid.
	/// </summary>
	public delegate void iGTextBoxKeyDownEventHandler(object sender, iGTextBoxKeyDownEventArgs e);

	/// <summary>
	/// Represents the method that will handle the iGTextBox KeyPress events of an iGrid.
	/// </summary>
	public delegate void iGTextBoxKeyPressEventHandler(object sender, iGTextBoxKeyPressEventArgs e);

	/// <summary>
	/// Represents the method that will handle the iGTextBox KeyUp events of an iGrid.
	/// </summary>
	public delegate void iGTextBoxKeyUpEventHandler(object sender, iGTextBoxKeyUpEventArgs e);

	/// <summary>
	/// Represents the method that will handle the iGTextBox Mouse events of an iGrid.
	/// </summary>
	public delegate void iGTextBoxMouseEventHandler(object sender, iGTextBoxMouseEventArgs e);

	/// <summary>
	/// Represents the method that will handle the iGTextBoxTextChanging and iGTextBoxTextChanged events of an iGrid.
	/// </summary>
	public delegate void iGTextBoxTextChangedEventHandler(object sender, iGTextBoxTextChangedEventArgs e);

	public enum iGTextPosToImage
	{
		Horizontally = 0, // iGTextPosHorizontally

		Vertically = 1, // iGTextPosVertically

		Over = 2, // iGTextPosOver

		/// <summary>
		/// NotSet is 3, placed after the three real positions, so that 0 to 2 keep their numbers.
		/// </summary>
		NotSet = 3 // iGTextPosNotSet
	}

	/// <exclude />
	internal delegate void iGToolTipWindowPaintEventHandler(object sender, iGToolTipWindowPaintEventArgs e);

	/// <summary>
	/// Enumerates tree's branch states.
	/// </summary>
	public enum iGTreeBranchState
	{
		/// <summary>
		/// The tree's branch state has not been set yet.
		/// </summary>
		None = 0, // iGTreeBranchStateNone

		/// <summary>
		/// Exists, but not yet specified of its state.
		/// </summary>
		NotSpecified = 1, // iGTreeBranchStateNotSpecified

		/// <summary>
		/// Up, Down, Right and Full continue from NotSpecified, taking 2 to 5, so None and
		/// NotSpecified stay below every directional value.
		/// </summary>
		Up = 2, // iGTreeBranchStateUp

		Down = 3, // iGTreeBranchStateDown

		Right = 4, // iGTreeBranchStateRight

		/// <summary>
		/// Full is the highest value, 5. A new state added after it would take 6.
		/// </summary>
		Full = 5 // iGTreeBranchStateFull
	}

	/// <summary>
	/// Enumerates tree's buttons states.
	/// </summary>
	public enum iGTreeButtonState
	{
		/// <summary>
		/// Visible
		/// </summary>
		Visible = 3, // Bits: 2 | 1

		/// <summary>
		/// NOT visible
		/// </summary>
		Hidden = 1, // Bits: 1

		/// <summary>
		/// NO node
		/// </summary>
		Absent = 0
	}

	/// <summary>
	/// Represents the method that will handle the iGUnmergeCellsRequired event of an iGrid.
	/// </summary>
	public delegate void iGUnmergeCellsRequiredEventHandler(object sender, iGUnmergeCellsRequiredEventArgs e);

	/// <summary>
	/// Defines reasons why the iGUnmergeCellsRequired event occurs.
	/// </summary>
	public enum iGUnmergeCellsRequiredReason
	{
		/// <summary>
		/// iGUnmergeCellsRequired event occurs because of a sorting operation.
		/// </summary>
		Sorting,

		/// <summary>
		/// iGUnmergeCellsRequired event occurs because of a grouping operation.
		/// </summary>
		Grouping
	}
}
