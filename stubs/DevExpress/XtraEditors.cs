// Stand-in for the DevExpress.XtraEditors types SimpleButton, DropDownButton, LabelControl,
// CheckedListBoxControl and the enums ImageAlignToText, DropDownArrowStyle and LabelAutoSizeMode,
// built on Windows Forms.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>Where a button's image sits relative to its text.</summary>
    public enum ImageAlignToText
    {
        None,
        LeftCenter,
        RightCenter,
        TopCenter,
        BottomCenter,
    }

    /// <summary>Whether a DropDownButton shows its drop-down arrow.</summary>
    public enum DropDownArrowStyle
    {
        Default,
        Show,
        Hide,
    }

    /// <summary>How a LabelControl sizes itself to its text.</summary>
    public enum LabelAutoSizeMode
    {
        /// <summary>Keeps the size it is given.</summary>
        Default,
        None,
        /// <summary>Grows in width to fit the text on one line.</summary>
        Horizontal,
        /// <summary>Keeps its width and wraps the text, growing in height.</summary>
        Vertical,
    }

    /// <summary>Image settings of a <see cref="SimpleButton"/>; they apply to the button at once.</summary>
    public class SimpleButtonImageOptions
    {
        private readonly Button _owner;
        private ImageAlignToText _imageToTextAlignment;

        internal SimpleButtonImageOptions(Button owner)
        {
            _owner = owner;
        }

        public Image Image
        {
            get => _owner.Image;
            set => _owner.Image = value;
        }

        public ImageAlignToText ImageToTextAlignment
        {
            get => _imageToTextAlignment;
            set
            {
                _imageToTextAlignment = value;
                switch (value)
                {
                    case ImageAlignToText.LeftCenter: _owner.TextImageRelation = TextImageRelation.ImageBeforeText; break;
                    case ImageAlignToText.RightCenter: _owner.TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageAlignToText.TopCenter: _owner.TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case ImageAlignToText.BottomCenter: _owner.TextImageRelation = TextImageRelation.TextAboveImage; break;
                    default: _owner.TextImageRelation = TextImageRelation.Overlay; break;
                }
            }
        }
    }

    /// <summary>A push button with a border style and image options.</summary>
    public class SimpleButton : Button
    {
        private BorderStyles _buttonStyle;

        public SimpleButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
        }

        public SimpleButtonImageOptions ImageOptions { get; }

        /// <summary>NoBorder draws the button flat without a border.</summary>
        public BorderStyles ButtonStyle
        {
            get => _buttonStyle;
            set
            {
                _buttonStyle = value;
                if (value == BorderStyles.NoBorder)
                {
                    FlatStyle = FlatStyle.Flat;
                    FlatAppearance.BorderSize = 0;
                }
                else if (value == BorderStyles.Simple)
                {
                    FlatStyle = FlatStyle.Flat;
                    FlatAppearance.BorderSize = 1;
                }
                else
                {
                    FlatStyle = FlatStyle.Standard;
                }
            }
        }
    }

    /// <summary>
    /// A button with a drop-down arrow at its right edge. A click on the arrow (or ShowDropDown)
    /// pops up <see cref="DropDownControl"/> below the button; a click elsewhere is an ordinary Click.
    /// </summary>
    public class DropDownButton : SimpleButton
    {
        private const int ArrowWidth = 16;
        private DropDownArrowStyle _dropDownArrowStyle;
        private bool _pressedOnArrow;

        public DropDownButton()
        {
            UpdateArrowPadding();
        }

        /// <summary>A PopupMenu or a PopupControlContainer.</summary>
        public object DropDownControl { get; set; }

        public DropDownArrowStyle DropDownArrowStyle
        {
            get => _dropDownArrowStyle;
            set
            {
                _dropDownArrowStyle = value;
                UpdateArrowPadding();
                Invalidate();
            }
        }

        public BarManager MenuManager { get; set; }

        private bool IsArrowShown => _dropDownArrowStyle != DropDownArrowStyle.Hide;

        /// <summary>Pops up the drop-down control below the button.</summary>
        public void ShowDropDown()
        {
            Point screenPoint = PointToScreen(new Point(0, Height));
            if (DropDownControl is PopupMenu menu)
                menu.ShowPopup(screenPoint);
            else if (DropDownControl is PopupControlContainer container)
                container.ShowPopup(screenPoint);
        }

        private void UpdateArrowPadding()
        {
            Padding = new Padding(Padding.Left, Padding.Top, IsArrowShown ? ArrowWidth : 0, Padding.Bottom);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _pressedOnArrow = IsArrowShown && e.Button == MouseButtons.Left && e.X >= Width - ArrowWidth;
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (_pressedOnArrow)
            {
                _pressedOnArrow = false;
                ShowDropDown();
                return;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (!IsArrowShown)
                return;
            int x = Width - ArrowWidth / 2;
            int y = Height / 2;
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            using (var brush = new SolidBrush(color))
            {
                pevent.Graphics.FillPolygon(brush, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
            }
        }
    }

    /// <summary>
    /// A label. With AllowHtmlString, &lt;a href="..."&gt;text&lt;/a&gt; and &lt;href=...&gt;text&lt;/href&gt;
    /// become clickable links that raise HyperlinkClick, &lt;br&gt; breaks the line and other tags are dropped.
    /// </summary>
    public class LabelControl : LinkLabel
    {
        private static readonly Regex TagPattern = new Regex(
            "<a\\s+href\\s*=\\s*[\"']?(?<url>[^\"'>]*)[\"']?\\s*>(?<text>.*?)</a\\s*>" +
            "|<href\\s*=\\s*[\"']?(?<url>[^\"'>]*)[\"']?\\s*>(?<text>.*?)</href\\s*>" +
            "|(?<br><br\\s*/?>)" +
            "|<[^>]*>",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private string _rawText = string.Empty;
        private bool _allowHtmlString;
        private LabelAutoSizeMode _autoSizeMode;

        public LabelControl()
        {
            UseMnemonic = false;
            Appearance = new AppearanceObject();
            Appearance.Changed += (sender, e) => Appearance.ApplyFontTo(this);
        }

        public AppearanceObject Appearance { get; }

        public bool AllowHtmlString
        {
            get => _allowHtmlString;
            set
            {
                _allowHtmlString = value;
                ApplyText();
            }
        }

        public LabelAutoSizeMode AutoSizeMode
        {
            get => _autoSizeMode;
            set
            {
                _autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        /// <summary>Setting it parses the HTML (when allowed); getting it returns the text as shown.</summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                _rawText = value ?? string.Empty;
                ApplyText();
            }
        }

        public event HyperlinkClickEventHandler HyperlinkClick;

        private void ApplyText()
        {
            if (!_allowHtmlString)
            {
                base.Text = _rawText;
                Links.Clear();
                FitHeight();
                return;
            }

            var plain = new StringBuilder();
            var links = new System.Collections.Generic.List<Link>();
            int last = 0;
            foreach (Match match in TagPattern.Matches(_rawText))
            {
                plain.Append(WebUtility.HtmlDecode(_rawText.Substring(last, match.Index - last)));
                last = match.Index + match.Length;
                if (match.Groups["url"].Success)
                {
                    string linkText = WebUtility.HtmlDecode(Regex.Replace(match.Groups["text"].Value, "<[^>]*>", string.Empty));
                    links.Add(new Link(plain.Length, linkText.Length, match.Groups["url"].Value));
                    plain.Append(linkText);
                }
                else if (match.Groups["br"].Success)
                {
                    plain.Append(Environment.NewLine);
                }
            }
            plain.Append(WebUtility.HtmlDecode(_rawText.Substring(last)));

            base.Text = plain.ToString();
            Links.Clear();
            foreach (Link link in links)
            {
                if (link.Length > 0)
                    Links.Add(link);
            }
            FitHeight();
        }

        /// <summary>In Vertical mode, sets the height to that of the text wrapped at the current width.</summary>
        private void FitHeight()
        {
            if (_autoSizeMode != LabelAutoSizeMode.Vertical)
                return;
            int height = GetPreferredSize(new Size(Width, 0)).Height;
            if (height != Height)
                Height = height;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            if (_autoSizeMode != LabelAutoSizeMode.Vertical)
                return base.GetPreferredSize(proposedSize);
            int width = Width;
            Size text = TextRenderer.MeasureText(base.Text.Length == 0 ? " " : base.Text, Font,
                new Size(Math.Max(1, width - Padding.Horizontal), int.MaxValue), TextFormatFlags.WordBreak);
            return new Size(width, text.Height + Padding.Vertical);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            string text = e.Link.Start + e.Link.Length <= base.Text.Length ? base.Text.Substring(e.Link.Start, e.Link.Length) : string.Empty;
            HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs(e.Link.LinkData as string, text));
        }
    }

    /// <summary>
    /// A checked list. Items.Add(value, CheckState) adds a value; CheckedItems enumerates the checked
    /// values. Its ItemCheck event is raised after the check state has changed.
    /// </summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private bool _applyingCheck;

        public CheckedListBoxControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (sender, e) => Appearance.ApplyFontTo(this);
        }

        public AppearanceObject Appearance { get; }

        /// <summary>Item heights follow the font; the list box does that on its own.</summary>
        public bool ItemAutoHeight { get; set; }

        /// <summary>Raised after an item's check state has changed, with the new state.</summary>
        public new event Controls.ItemCheckEventHandler ItemCheck;

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (_applyingCheck)
                return;

            // The list box stores the new state only after this method returns. Store it now, so
            // that handlers of ItemCheck see it.
            _applyingCheck = true;
            try
            {
                SetItemCheckState(ice.Index, ice.NewValue);
            }
            finally
            {
                _applyingCheck = false;
            }

            ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));

            // A handler may have changed the state again; keep what it set.
            ice.NewValue = GetItemCheckState(ice.Index);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
