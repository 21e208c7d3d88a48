/*
 * Immutable event data requesting window and tab activation, carrying a callback to run after
 * activation, a flag limiting this to an already active tab, and whether a shortcut started it.
 */
using System;

namespace JalbeRia
{
    public class ImmediateWindowAndTabActivationRequestedEventArgs : EventArgs
    {
        public Action ActionAfterWindowActivation { get; }
        public bool ActivateOnlyIfTabActive { get; }
        public bool InitiatedByShortcut { get; }

        public ImmediateWindowAndTabActivationRequestedEventArgs(Action actionAfterWindowActivation, bool activateOnlyIfTabActive, bool initiatedByShortcut)
        {
            ActionAfterWindowActivation = actionAfterWindowActivation;
            ActivateOnlyIfTabActive = activateOnlyIfTabActive;
            InitiatedByShortcut = initiatedByShortcut;
        }
    }
}
