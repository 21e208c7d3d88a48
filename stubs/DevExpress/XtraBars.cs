// Stand-in for the DevExpress.XtraBars types BarManager, BarDockControl, BarItem, BarButtonItem,
// LinkPersistInfo, PopupMenu and PopupControlContainer, built on Windows Forms.

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    /// <summary>Holds the bar items and dock controls of a form.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager()
        {
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public BarDockControlCollection DockControls { get; } = new BarDockControlCollection();

        public Control Form { get; set; }

        public BarItemCollection Items { get; } = new BarItemCollection();

        public int MaxItemId { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class BarDockControlCollection : Collection<BarDockControl>
    {
    }

    public class BarItemCollection : Collection<BarItem>
    {
        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
                Add(item);
        }
    }

    /// <summary>An edge of the form where bars dock; the program has no bars, so it takes no space.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl()
        {
            TabStop = false;
        }

        public BarManager Manager { get; set; }
    }

    /// <summary>A command shown in a popup menu.</summary>
    public class BarItem : Component
    {
        /// <summary>The menu text; "&amp;&amp;" shows one ampersand.</summary>
        public string Caption { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>A link from a popup menu to one of the manager's items.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (LinkPersistInfo link in links)
                Add(link);
        }
    }

    /// <summary>A popup menu of the items in LinksPersistInfo, shown as a context menu.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip _menu;

        public PopupMenu()
        {
        }

        public PopupMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public BarManager Manager { get; set; }

        public string Name { get; set; }

        /// <summary>Pops the menu up with its top-left corner at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            _menu?.Dispose();
            _menu = new ContextMenuStrip();
            foreach (LinkPersistInfo link in LinksPersistInfo)
            {
                BarItem item = link.Item;
                if (item == null)
                    continue;
                _menu.Items.Add(new ToolStripMenuItem(item.Caption));
            }
            _menu.Show(screenPoint);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _menu?.Dispose();
                _menu = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A panel that stays hidden until ShowPopup shows it on top of the other controls of its parent,
    /// at a screen point.
    /// </summary>
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle;

        public PopupControlContainer()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public PopupControlContainer(IContainer container) : this()
        {
            container?.Add(this);
        }

        public BarManager Manager { get; set; }

        public new BorderStyles BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder
                    ? System.Windows.Forms.BorderStyle.None
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        /// <summary>Shows the panel with its top-left corner at a screen point, kept inside its parent.</summary>
        public void ShowPopup(Point screenPoint)
        {
            if (Parent == null)
                return;
            Point location = Parent.PointToClient(screenPoint);
            Size area = Parent.ClientSize;
            location.X = Math.Max(0, Math.Min(location.X, area.Width - Width));
            location.Y = Math.Max(0, Math.Min(location.Y, area.Height - Height));
            Location = location;
            BringToFront();
            Visible = true;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
