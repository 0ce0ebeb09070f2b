// Stand-in for DevComponents DotNetBar, written for this project from how its code uses the
// library, built on the WinForms controls that Mono runs.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A Panel that shows its Text, placed across it by Style.Alignment.</summary>
    public class PanelEx : Panel
    {
        public Color CanvasColor { get; set; } = SystemColors.Control;
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; } = Color.Empty;
        public PanelStyle Style { get; } = new PanelStyle();

        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Style.Border != eBorderType.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (string.IsNullOrEmpty(Text)) return;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | AlignmentFlags(Style.Alignment);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, flags);
        }

        /// <summary>The TextFormatFlags that place text across a panel by a style's Alignment.</summary>
        internal static TextFormatFlags AlignmentFlags(StringAlignment alignment) =>
            alignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter
            : alignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
    }

    /// <summary>
    /// A Panel with a title bar that shows TitleText (the same as Text). Clicking the title bar
    /// folds the panel to its title and clicking again opens it.
    /// </summary>
    public class ExpandablePanel : Panel
    {
        private bool _expanded = true;
        private int _expandedHeight;

        public Image ButtonImageCollapse { get; set; }
        public Image ButtonImageExpand { get; set; }
        public Color CanvasColor { get; set; } = SystemColors.Control;
        public Color DisabledBackColor { get; set; } = Color.Empty;
        public PanelStyle Style { get; } = new PanelStyle();
        public PanelStyle TitleStyle { get; } = new PanelStyle();

        public ExpandablePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string TitleText
        {
            get => Text;
            set => Text = value;
        }

        private int TitleHeight => Font.Height + 8;

        private Rectangle TitleBounds => new Rectangle(0, 0, ClientSize.Width, TitleHeight);

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                int t = Math.Min(TitleHeight, r.Height);
                return new Rectangle(r.X, r.Y + t, r.Width, r.Height - t);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left || !TitleBounds.Contains(e.Location)) return;
            if (_expanded)
            {
                _expandedHeight = Height;
                Height = TitleHeight;
            }
            else
            {
                Height = Math.Max(_expandedHeight, TitleHeight);
            }
            _expanded = !_expanded;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = TitleBounds;
            using (var back = new SolidBrush(SystemColors.ControlLight))
                e.Graphics.FillRectangle(back, title);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, title.Bottom - 1, title.Right, title.Bottom - 1);

            Rectangle textBounds = title;
            Image button = _expanded ? ButtonImageCollapse : ButtonImageExpand;
            if (button != null)
            {
                int size = Math.Min(button.Height, title.Height - 4);
                e.Graphics.DrawImage(button, new Rectangle(title.Right - size - 4, (title.Height - size) / 2, size, size));
                textBounds.Width -= size + 8;
            }
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                | PanelEx.AlignmentFlags(TitleStyle.Alignment);
            TextRenderer.DrawText(e.Graphics, Text, Font, textBounds, ForeColor, flags);
            if (Style.Border != eBorderType.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>A plain Splitter; ExpandableControl and the colour settings are kept, not used.</summary>
    public class ExpandableSplitter : Splitter
    {
        public Control ExpandableControl { get; set; }

        public Color BackColor2 { get; set; } = Color.Empty;
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color ExpandFillColor { get; set; } = Color.Empty;
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; } = Color.Empty;
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; } = Color.Empty;
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; } = Color.Empty;
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; } = Color.Empty;
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotBackColor2 { get; set; } = Color.Empty;
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; } = Color.Empty;
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; } = Color.Empty;
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; } = Color.Empty;
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; } = Color.Empty;
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
    }
}
