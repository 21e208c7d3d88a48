// Stand-in for the DevExpress.XtraTab types XtraTabControl, XtraTabPage and
// XtraTab.Buttons.CustomHeaderButton, built on Windows Forms tabs.

using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Buttons;

namespace DevExpress.XtraTab
{
    /// <summary>A tab control of XtraTabPages.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        // A page selected before it was added (the designer does that) is selected once added.
        private XtraTabPage _pendingSelection;

        /// <summary>
        /// Unlike DevExpress, whose tab control draws these buttons in its header and raises a
        /// click event for them, this stub only keeps them in a list: it draws none and has no such
        /// event.
        /// </summary>
        public CustomHeaderButtonCollection CustomHeaderButtons { get; } = new CustomHeaderButtonCollection();

        /// <summary>The image collection (for example a SvgImageCollection) of the header buttons.</summary>
        public object Images { get; set; }

        /// <summary>
        /// This stub only stores the controller and shows no tooltips, whereas DevExpress's tab
        /// control shows its header tooltips through it.
        /// </summary>
        public ToolTipController ToolTipController { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get => (SelectedTab as XtraTabPage) ?? _pendingSelection;
            set
            {
                if (value != null && !TabPages.Contains(value))
                {
                    _pendingSelection = value;
                    return;
                }
                _pendingSelection = null;
                SelectedTab = value;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (_pendingSelection != null && e.Control == _pendingSelection)
                SelectedTabPage = _pendingSelection;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (_pendingSelection != null && TabPages.Contains(_pendingSelection))
                SelectedTabPage = _pendingSelection;
        }
    }

    public class XtraTabPage : TabPage
    {
    }

    public class CustomHeaderButtonCollection : Collection<CustomHeaderButton>
    {
        public void AddRange(CustomHeaderButton[] buttons)
        {
            foreach (CustomHeaderButton button in buttons)
                Add(button);
        }
    }
}

namespace DevExpress.XtraTab.Buttons
{
    /// <summary>A button in a tab control's header; here it only keeps its settings.</summary>
    public class CustomHeaderButton
    {
        public CustomHeaderButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible,
            EditorButtonImageOptions imageOptions, SerializableAppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip)
        {
            Kind = kind;
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            ImageOptions = imageOptions;
            Appearance = appearance;
            ToolTip = toolTip;
            Tag = tag;
            SuperTip = superTip;
        }

        public ButtonPredefines Kind { get; }
        public string Caption { get; }
        public int Width { get; }
        public bool Enabled { get; }
        public bool Visible { get; }
        public EditorButtonImageOptions ImageOptions { get; }
        public SerializableAppearanceObject Appearance { get; }
        public string ToolTip { get; }
        public object Tag { get; }
        public SuperToolTip SuperTip { get; }
    }
}
