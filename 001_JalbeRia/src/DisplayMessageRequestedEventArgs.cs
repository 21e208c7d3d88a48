/*
 * Immutable event data asking a subscriber to show a message with a message-box icon, plus flags
 * saying whether to show it only when its tab is active and whether to activate that tab first.
 */
using System;
using System.Windows.Forms;

namespace JalbeRia
{
    public class DisplayMessageRequestedEventArgs : EventArgs
    {
        public bool DisplayOnlyIfTabActive { get; }
        public bool ActivateTabBeforeDisplay { get; }
        public string Message { get; }
        public MessageBoxIcon Icon { get; }

        public DisplayMessageRequestedEventArgs(string message, MessageBoxIcon icon, bool displayOnlyIfTabActive, bool activateTabBeforeDisplay)
        {
            Message = message;
            Icon = icon;
            DisplayOnlyIfTabActive = displayOnlyIfTabActive;
            ActivateTabBeforeDisplay = activateTabBeforeDisplay;
        }
    }
}
