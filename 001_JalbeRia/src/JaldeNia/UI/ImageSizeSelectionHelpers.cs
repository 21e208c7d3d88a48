using System.Drawing;
using System.Windows.Forms;

namespace JaldeNia.UI
{
    /// <summary>
    /// Picks the size of the images on buttons from the font: the largest image that is no taller than a line of text
    /// (plus the button's padding), and never less than 16 pixels.
    /// </summary>
    public static class ImageSizeSelectionHelpers
    {
        public static ButtonImageSize GetSquareButtonRequiredImageSize(Button button)
        {
            return GetSquareButtonRequiredImageSize(button.Font, button.Padding.Size);
        }

        public static ButtonImageSize GetSquareButtonRequiredImageSize(Font font, Size padding)
        {
            int height = font.Height + padding.Height;
            if (height >= 48) return ButtonImageSize.Size48;
            if (height >= 32) return ButtonImageSize.Size32;
            if (height >= 24) return ButtonImageSize.Size24;
            if (height >= 20) return ButtonImageSize.Size20;
            return ButtonImageSize.Size16;
        }
    }
}
