/*
 * Immutable event data carrying a single prompt path, fixed in the constructor.
 */
using System;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace JalbeRia
{
    public class NavigateToPromptEventArgs : EventArgs
    {
        public string PromptPath { get; }

        public NavigateToPromptEventArgs(string promptPath)
        {
            PromptPath = promptPath;
        }
    }
}
