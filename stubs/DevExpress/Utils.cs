// Stand-in for the DevExpress.Utils types ToolTipController, ToolTipIconType, ToolTipLocation,
// HyperlinkClickEventArgs, SvgImageCollection, AppearanceObject, SerializableAppearanceObject and
// SuperToolTip, built on Windows Forms. Only what the program calls is here.

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Icon shown in a hint of <see cref="ToolTipController"/>.</summary>
    public enum ToolTipIconType
    {
        None,
        Information,
        Warning,
        Error,
    }

    /// <summary>Where a tooltip appears relative to a point.</summary>
    public enum ToolTipLocation
    {
        Default,
        BottomLeft,
        BottomRight,
        TopLeft,
        TopRight,
    }

    /// <summary>Shows tooltips for controls, backed by a Windows Forms <see cref="ToolTip"/>.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();
        // Hints carry their own title and icon, so they get a ToolTip of their own.
        private readonly ToolTip _hintToolTip = new ToolTip();

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>Sets (or, with null or empty text, removes) the tooltip of a control.</summary>
        public void SetToolTip(Control control, string text)
        {
            _toolTip.SetToolTip(control, text);
        }

        /// <summary>
        /// Shows a hint with a title and an icon whose top-left corner is at a screen point, and hides
        /// it after <paramref name="duration"/> milliseconds. Nothing is shown when no form is open.
        /// </summary>
        public void ShowHint(string text, string title, ToolTipIconType iconType, Point screenLocation, int duration = 5000)
        {
            Form owner = Form.ActiveForm;
            if (owner == null)
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Visible)
                        owner = form;
                }
            }
            if (owner == null)
                return;

            _hintToolTip.Hide(owner);
            _hintToolTip.ToolTipTitle = title ?? string.Empty;
            _hintToolTip.ToolTipIcon = ToToolTipIcon(iconType);
            _hintToolTip.Show(text ?? string.Empty, owner, owner.PointToClient(screenLocation), Math.Max(1, duration));
        }

        private static ToolTipIcon ToToolTipIcon(ToolTipIconType iconType)
        {
            switch (iconType)
            {
                case ToolTipIconType.Information: return ToolTipIcon.Info;
                case ToolTipIconType.Warning: return ToolTipIcon.Warning;
                case ToolTipIconType.Error: return ToolTipIcon.Error;
                default: return ToolTipIcon.None;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
                _hintToolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    /// <summary>Data of a click on a link in an HTML-formatted label.</summary>
    public class HyperlinkClickEventArgs : EventArgs
    {
        public HyperlinkClickEventArgs(string link, string text)
        {
            Link = link;
            Text = text;
        }

        /// <summary>The link target (the href value).</summary>
        public string Link { get; }

        /// <summary>The text shown for the link.</summary>
        public string Text { get; }
    }

    /// <summary>A keyed list of SVG images; usable where the program expects an image list.</summary>
    public class SvgImageCollection : Component, ISupportInitialize, IEnumerable<Svg.SvgImage>
    {
        private readonly List<string> _keys = new List<string>();
        private readonly List<Svg.SvgImage> _images = new List<Svg.SvgImage>();

        public SvgImageCollection()
        {
        }

        public SvgImageCollection(IContainer container) : this()
        {
            container?.Add(this);
        }

        public int Count => _images.Count;

        public Svg.SvgImage this[int index] => _images[index];

        public Svg.SvgImage this[string key]
        {
            get
            {
                int index = _keys.IndexOf(key);
                return index < 0 ? null : _images[index];
            }
        }

        public void Add(string key, Svg.SvgImage image)
        {
            _keys.Add(key);
            _images.Add(image);
        }

        public IEnumerator<Svg.SvgImage> GetEnumerator() => _images.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Font settings of a control; the font is used only while Options.UseFont is true.</summary>
    public class AppearanceObject
    {
        private Font _font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
        }

        public Font Font
        {
            get => _font;
            set
            {
                _font = value;
                OnChanged();
            }
        }

        public AppearanceOptions Options { get; }

        internal event EventHandler Changed;

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        private bool _fontApplied;

        /// <summary>
        /// Gives the control the appearance font while it is used; when it stops being used, the
        /// control goes back to its inherited font.
        /// </summary>
        internal void ApplyFontTo(Control control)
        {
            if (Options.UseFont && Font != null)
            {
                control.Font = Font;
                _fontApplied = true;
            }
            else if (_fontApplied)
            {
                control.Font = null;
                _fontApplied = false;
            }
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject _owner;
        private bool _useFont;

        internal AppearanceOptions(AppearanceObject owner)
        {
            _owner = owner;
        }

        public bool UseFont
        {
            get => _useFont;
            set
            {
                _useFont = value;
                _owner.OnChanged();
            }
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>Placeholder for a rich tooltip; the program passes only null.</summary>
    public class SuperToolTip
    {
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG image kept as its bytes; it is not rendered.</summary>
    public class SvgImage
    {
        private readonly byte[] _data;

        /// <summary>Reads the whole stream (a .resx file reference creates the image this way).</summary>
        public SvgImage(System.IO.Stream stream)
        {
            using (var copy = new System.IO.MemoryStream())
            {
                stream.CopyTo(copy);
                _data = copy.ToArray();
            }
        }

        /// <summary>A copy of the SVG file's bytes.</summary>
        public byte[] ToArray() => (byte[])_data.Clone();
    }
}

namespace DevExpress.Utils.Taskbar
{
    /// <summary>Taskbar integration of a form; here it only remembers the form.</summary>
    public class TaskbarAssistant : Component
    {
        public Control ParentControl { get; set; }
    }
}
