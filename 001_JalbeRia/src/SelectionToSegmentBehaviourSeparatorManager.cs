/*
 * Keeps one shared set of the five predefined separators: blank, line break, semicolon, forward
 * slash and tab. Each pairs its separator string with a label read from the resources. Instance
 * builds the set on first use, and the private constructor stops other code from making a second
 * set.
 */
using System;

namespace JalbeRia
{
	/// <summary>
	/// Holds the predefined separators that the user can choose from
	/// </summary>
	public class SelectionToSegmentBehaviourSeparatorManager
	{
		#region Fields

		/// <summary>
		/// Lazy&lt;T&gt; in its default mode builds the manager once, thread-safely, on the first
		/// read of Instance, so the labels are read then and not when the type loads.
		/// </summary>
		private static readonly Lazy<SelectionToSegmentBehaviourSeparatorManager> _instance =
			new Lazy<SelectionToSegmentBehaviourSeparatorManager>(() => new SelectionToSegmentBehaviourSeparatorManager());

		#endregion

		#region Constructors

		private SelectionToSegmentBehaviourSeparatorManager()
		{
			this.Blank = new PredefinedSeparator(" ", Properties.Resources.SelectionToSegmentBehaviourControl_Option_Blank);
			// The line break is the two-character pair CR LF, not a lone LF.
			this.Linebreak = new PredefinedSeparator("\r\n", Properties.Resources.SelectionToSegmentBehaviourControl_Option_Linebreak);
			this.Semicolon = new PredefinedSeparator(";", Properties.Resources.SelectionToSegmentBehaviourControl_Option_Semicolon);
			this.ForwardSlash = new PredefinedSeparator("/", Properties.Resources.SelectionToSegmentBehaviourControl_Option_Slash);
			this.Tab = new PredefinedSeparator("\t", Properties.Resources.SelectionToSegmentBehaviourControl_Option_Tab);
		}

		#endregion

		#region Properties

		public static SelectionToSegmentBehaviourSeparatorManager Instance => _instance.Value;

		public ISelectionToSegmentBehaviourSeparator Blank { get; }

		public ISelectionToSegmentBehaviourSeparator Linebreak { get; }

		public ISelectionToSegmentBehaviourSeparator Semicolon { get; }

		public ISelectionToSegmentBehaviourSeparator ForwardSlash { get; }

		public ISelectionToSegmentBehaviourSeparator Tab { get; }

		#endregion

		#region Other Types

		/// <summary>
		/// Private, so outside code reaches these separators only through the interface and can't
		/// make new ones of this kind.
		/// </summary>
		private class PredefinedSeparator: ISelectionToSegmentBehaviourSeparator
		{
			public PredefinedSeparator(string separator, string labelText)
			{
				this.Separator = separator;
				this.LabelText = labelText;
			}

			public string Separator { get; }

			public string LabelText { get; }
		}

		#endregion
	}
}
