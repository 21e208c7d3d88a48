using System.Windows.Forms;

namespace JaldeNia.UI
{
    public class ProperTextBox : TextBox
    {
        /// <summary>
        /// Whether the box handles the key that a plain text box leaves out: Ctrl+A selects all the text.
        /// </summary>
        public bool HandleSpecialCharacters { get; set; } = true;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (HandleSpecialCharacters && e.Control && e.KeyCode == Keys.A)
            {
                SelectAll();
                e.SuppressKeyPress = true;
            }

            base.OnKeyDown(e);
        }
    }
}
