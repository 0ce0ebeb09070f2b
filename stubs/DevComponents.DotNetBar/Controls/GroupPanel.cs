// Stand-in for DevComponents DotNetBar, written for this project from how its code uses the
// library, built on the WinForms controls that Mono runs.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A framed Panel with its Text as a caption above the content.</summary>
    public class GroupPanel : Panel
    {
        public Color CanvasColor { get; set; } = SystemColors.Control;
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; } = Color.Empty;
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();

        public GroupPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private int CaptionHeight => string.IsNullOrEmpty(Text) ? 0 : Font.Height + 4;

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                int top = Math.Min(CaptionHeight, r.Height);
                r = new Rectangle(r.X, r.Y + top, r.Width, r.Height - top);
                r.Inflate(-1, -1);
                return r;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            PerformLayout();
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int caption = CaptionHeight;
            if (caption > 0)
            {
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                    | (Style.TextAlignment == eStyleTextAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(2, 0, ClientSize.Width - 4, caption), ForeColor, flags);
            }
            Rectangle frame = new Rectangle(0, caption, ClientSize.Width - 1, ClientSize.Height - caption - 1);
            if (frame.Width > 0 && frame.Height > 0)
                e.Graphics.DrawRectangle(SystemPens.ControlDark, frame);
        }
    }
}
