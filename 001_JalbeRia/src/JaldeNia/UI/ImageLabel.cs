using System.Windows.Forms;

namespace JaldeNia.UI
{
	/// <summary>
	/// A label that shows an image beside its text (Image, ImageAlign and a Padding that leaves
	/// room for the image).
	/// </summary>
	public class ImageLabel : Label
	{
	}
}
