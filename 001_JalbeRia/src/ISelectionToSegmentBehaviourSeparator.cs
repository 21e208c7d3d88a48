namespace JalbeRia
{
	/// <summary>
	/// A separator that is put between the existing text of the Segment or Ad-hoc Prompt field and the selected text
	/// appended to it
	/// </summary>
	public interface ISelectionToSegmentBehaviourSeparator
	{
		/// <summary>
		/// The text inserted between the existing text and the appended text
		/// </summary>
		string Separator { get; }

		/// <summary>
		/// The text that the separator list shows for this separator
		/// </summary>
		string LabelText { get; }
	}
}
