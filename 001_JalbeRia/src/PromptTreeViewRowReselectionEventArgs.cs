using System;

namespace JalbeRia
{
	/// <summary>
	/// Carries the reselected row index as given; no range check is made here.
	/// </summary>
	public class PromptTreeViewRowReselectionEventArgs: EventArgs
	{
		public PromptTreeViewRowReselectionEventArgs(int selectedRowIndex)
		{
			this.SelectedRowIndex = selectedRowIndex;
		}

		/// <summary>
		/// Gets the 0-based index of the row that was reselected
		/// </summary>
		public int SelectedRowIndex { get; private set; }
	}
}
