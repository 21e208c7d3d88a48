/*
 * Builds the form's layout through the designer-generated InitializeComponent, then gives the four
 * DevExpress buttons a borderless look with an icon left of their text and attaches a hover
 * tooltip to the help picture.
 */
using DevExpress.Utils;
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace JalbeRia
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            // Must run first, since it creates btnClear, btnCopy and the other controls that the
            // following lines set properties on; before this call they are null.
            InitializeComponent();
            btnClear.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnClear.ImageOptions.Image = Properties.Resources.clear_textbox_32;
            btnClear.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnCopy.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnCopy.ImageOptions.Image = Properties.Resources.copy_32;
            btnCopy.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnUndo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnUndo.ImageOptions.Image = Properties.Resources.undo_32;
            btnUndo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnCompare.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnCompare.ImageOptions.Image = Properties.Resources.compare_32;
            btnCompare.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            // The tooltip goes through the DevExpress controller rather than a standard ToolTip
            // component.
            toolTipController1.SetToolTip(pictureBox1, "Clear TextBoxes");
        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }
    }
}
