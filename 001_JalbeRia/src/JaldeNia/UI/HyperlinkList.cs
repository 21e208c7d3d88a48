using System;
using System.Windows.Forms;

namespace JaldeNia.UI
{
    /// <summary>
    /// A vertical list of link labels.
    /// </summary>
    public class HyperlinkList : FlowLayoutPanel
    {
        public HyperlinkList()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
        }

        /// <summary>
        /// Whether the links take part in the Tab order.
        /// </summary>
        public bool AllowTabbing { get; set; } = true;
    }
}
