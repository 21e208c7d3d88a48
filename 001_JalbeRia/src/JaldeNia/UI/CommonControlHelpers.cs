using System.Drawing;
using System.Windows.Forms;

namespace JaldeNia.UI
{
	public static class CommonControlHelpers
	{
		/// <summary>
		/// Makes the splitter bar of a split container stand out: the bar takes a darker shade of
		/// the container's parent's colour and the two panels keep that colour.
		/// </summary>
		public static void ConfigureSplitterForVisibility(SplitContainer splitContainer)
		{
			Color backColor = splitContainer.Parent?.BackColor ?? SystemColors.Control;
			splitContainer.BackColor = ControlPaint.Dark(backColor, 0.1f);
			splitContainer.Panel1.BackColor = backColor;
			splitContainer.Panel2.BackColor = backColor;
		}
	}
}
