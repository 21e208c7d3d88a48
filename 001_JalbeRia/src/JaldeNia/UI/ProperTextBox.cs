using System.Windows.Forms;

namespace JaldeNia.UI
{
    public class ProperTextBox : TextBox
    {
    }
}
