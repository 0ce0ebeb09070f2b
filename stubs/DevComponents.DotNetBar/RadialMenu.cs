// Stand-in for DevComponents DotNetBar, written for this project from how its code uses the
// library, built on the WinForms controls that Mono runs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A round menu. A button sits in the middle; clicking it opens or closes the menu. While
    /// IsOpen, the visible items are drawn as circles around it, each with its Image and Text,
    /// and clicking an enabled one raises its Click.
    /// </summary>
    public class RadialMenu : Control, IItemHost
    {
        private bool _isOpen;

        public RadialMenu()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw
                     | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            Items = new SubItemsCollection(this);
        }

        public SubItemsCollection Items { get; }
        public RadialMenuColorTable Colors { get; } = new RadialMenuColorTable();
        public int CenterButtonDiameter { get; set; } = 32;
        public int Diameter { get; set; } = 180;
        public float SymbolSize { get; set; }

        public bool IsOpen
        {
            get => _isOpen;
            set { _isOpen = value; Invalidate(); }
        }

        void IItemHost.OnItemsChanged() => Invalidate();

        private float Radius => Math.Max(1, Math.Min(ClientSize.Width, ClientSize.Height) / 2f - 1);

        private PointF Center => new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);

        private RectangleF CenterButton
        {
            get
            {
                float d = Math.Min(Math.Max(CenterButtonDiameter, 16), Radius * 0.5f);
                return new RectangleF(Center.X - d / 2, Center.Y - d / 2, d, d);
            }
        }

        private List<KeyValuePair<BaseItem, RectangleF>> ItemCircles()
        {
            var result = new List<KeyValuePair<BaseItem, RectangleF>>();
            var visible = new List<BaseItem>();
            foreach (BaseItem item in Items)
                if (item.Visible) visible.Add(item);
            int n = visible.Count;
            if (n == 0) return result;
            float r = Radius;
            float sin = n > 1 ? (float)Math.Sin(Math.PI / n) : 1f;
            float size = Math.Min(r * 0.8f, 0.9f * 2 * sin * r / (1 + sin));
            float ring = r - size / 2 - 1;
            for (int i = 0; i < n; i++)
            {
                double angle = -Math.PI / 2 + i * 2 * Math.PI / n;
                float x = Center.X + ring * (float)Math.Cos(angle) - size / 2;
                float y = Center.Y + ring * (float)Math.Sin(angle) - size / 2;
                result.Add(new KeyValuePair<BaseItem, RectangleF>(visible[i], new RectangleF(x, y, size, size)));
            }
            return result;
        }

        private static bool InCircle(RectangleF circle, Point p)
        {
            float dx = p.X - (circle.X + circle.Width / 2), dy = p.Y - (circle.Y + circle.Height / 2);
            return dx * dx + dy * dy <= circle.Width * circle.Width / 4;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            if (InCircle(CenterButton, e.Location))
            {
                IsOpen = !IsOpen;
                return;
            }
            if (!_isOpen) return;
            foreach (var pair in ItemCircles())
                if (InCircle(pair.Value, e.Location))
                {
                    if (pair.Key.Enabled) pair.Key.RaiseClick();
                    return;
                }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (_isOpen)
                foreach (var pair in ItemCircles())
                    PaintItem(g, pair.Key, pair.Value);
            RectangleF center = CenterButton;
            g.FillEllipse(SystemBrushes.Control, center);
            g.DrawEllipse(SystemPens.ControlDark, center);
            float m = center.Width / 4;
            using (var pen = new Pen(SystemColors.ControlText, Math.Max(1, center.Width / 12)))
                for (int i = -1; i <= 1; i++)
                {
                    float y = center.Y + center.Height / 2 + i * m / 1.5f;
                    g.DrawLine(pen, center.X + m, y, center.Right - m, y);
                }
        }

        private void PaintItem(Graphics g, BaseItem item, RectangleF circle)
        {
            Color back = item is RadialMenuItem radial && radial.CircularBackColor.A != 0 ? radial.CircularBackColor : SystemColors.Window;
            using (var brush = new SolidBrush(back))
                g.FillEllipse(brush, circle);
            g.DrawEllipse(SystemPens.ControlDark, circle);

            // The content goes in the square inside the circle: the image above, the text below.
            float side = circle.Width * 0.7f;
            var inner = new RectangleF(circle.X + (circle.Width - side) / 2, circle.Y + (circle.Height - side) / 2, side, side);
            int textHeight = string.IsNullOrEmpty(item.Text) ? 0 : Font.Height + 2;
            if (item.Image != null && inner.Height - textHeight > 4)
            {
                float room = inner.Height - textHeight;
                float scale = Math.Min(inner.Width / item.Image.Width, room / item.Image.Height);
                float w = item.Image.Width * scale, h = item.Image.Height * scale;
                g.DrawImage(item.Image, inner.X + (inner.Width - w) / 2, inner.Y + (room - h) / 2, w, h);
            }
            if (textHeight > 0)
            {
                Color fore = item.Enabled ? ForeColor
                    : Colors.RadialMenuItemDisabledForeground.IsEmpty ? SystemColors.GrayText : Colors.RadialMenuItemDisabledForeground;
                var textBounds = item.Image != null
                    ? new Rectangle((int)inner.X, (int)(inner.Bottom - textHeight), (int)inner.Width, textHeight)
                    : Rectangle.Round(inner);
                TextRenderer.DrawText(g, item.Text, Font, textBounds, fore,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            }
        }
    }

    /// <summary>Colours of a RadialMenu; Color.Empty means the system colour.</summary>
    public class RadialMenuColorTable
    {
        public Color RadialMenuItemDisabledForeground { get; set; } = Color.Empty;
    }

    /// <summary>An entry of a RadialMenu.</summary>
    public class RadialMenuItem : BaseItem
    {
        public Color CircularBackColor { get; set; } = Color.Empty;
    }
}
