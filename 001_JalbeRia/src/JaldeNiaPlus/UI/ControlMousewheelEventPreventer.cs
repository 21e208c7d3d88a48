using System.Windows.Forms;

namespace JaldeNiaPlus.UI
{
    /// <summary>
    /// Keeps the mouse wheel from changing the value of a control (for example the selection of a combo box): its
    /// wheel messages are dropped before they reach it, until the control is disposed.
    /// </summary>
    public class ControlMousewheelEventPreventer : IMessageFilter
    {
        private const int WM_MOUSEWHEEL = 0x020A;

        private readonly Control _control;

        public ControlMousewheelEventPreventer(Control control)
        {
            _control = control;
            Application.AddMessageFilter(this);
            control.Disposed += (sender, e) => Application.RemoveMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            return m.Msg == WM_MOUSEWHEEL && Control.FromChildHandle(m.HWnd) == _control;
        }
    }
}
