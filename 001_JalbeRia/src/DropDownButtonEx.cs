/*
 * Opens the drop-down when the Down arrow is pressed and marks that key handled; other keys get
 * base handling.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace JalbeRia;

public class DropDownButtonEx : DropDownButton
{
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == Keys.Down)
        {
            ShowDropDown();
            return true;
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }
}
