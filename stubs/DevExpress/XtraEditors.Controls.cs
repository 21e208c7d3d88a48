// Stand-in for the DevExpress.XtraEditors.Controls types BorderStyles, ButtonPredefines,
// EditorButtonImageOptions, ItemCheckEventArgs and ItemCheckEventHandler, built on Windows Forms.

using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Border of a button or a popup container.</summary>
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
    }

    /// <summary>Kind of a header button; Glyph shows the button's image.</summary>
    public enum ButtonPredefines
    {
        Glyph,
    }

    /// <summary>Image settings of an editor or header button: an index into an image collection.</summary>
    public class EditorButtonImageOptions
    {
        public int ImageIndex { get; set; } = -1;

        /// <summary>The image collection (for example a SvgImageCollection) that ImageIndex points into.</summary>
        public object ImageList { get; set; }

        public ImageAlignToText ImageToTextAlignment { get; set; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    /// <summary>Data of a check state change in a CheckedListBoxControl, raised after the change.</summary>
    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; }

        /// <summary>The item's new check state.</summary>
        public CheckState State { get; }
    }
}
