/*
 * Wraps a separator string the user typed as an ISelectionToSegmentBehaviourSeparator; its label
 * fills the custom-option template from the resources with that string.
 */
namespace JalbeRia
{
	/// <summary>
	/// A separator that the user typed
	/// </summary>
	public class SelectionToSegmentBehaviourSeparatorCustom: ISelectionToSegmentBehaviourSeparator
	{
		#region Constructors

		public SelectionToSegmentBehaviourSeparatorCustom(string separator)
		{
			this.Separator = separator;
		}

		#endregion

		#region Properties

		public string Separator { get; }

		public string LabelText => string.Format(Properties.Resources.SelectionToSegmentBehaviourControl_Option_CustomTpl, this.Separator);

		#endregion
	}
}
