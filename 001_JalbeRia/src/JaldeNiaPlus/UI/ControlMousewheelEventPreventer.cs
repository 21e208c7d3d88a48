using System.Windows.Forms;

namespace JaldeNiaPlus.UI
{
    /// <summary>
    /// Keeps the mouse wheel from changing the value of a control (for example the selection of a combo box).
    /// </summary>
    public class ControlMousewheelEventPreventer
    {
        public ControlMousewheelEventPreventer(Control control)
        {
            control.MouseWheel += OnMouseWheel;
        }

        private static void OnMouseWheel(object sender, MouseEventArgs e)
        {
            if (e is HandledMouseEventArgs handledArgs)
            {
                handledArgs.Handled = true;
            }
        }
    }
}
