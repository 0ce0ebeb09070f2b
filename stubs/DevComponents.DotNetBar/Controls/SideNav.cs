// Stand-in for DevComponents DotNetBar, written for this project from how its code uses the
// library, built on the WinForms controls that Mono runs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// Side navigation: a column of items on the left, and beside it the panel of the selected
    /// item. Clicking an item raises its Click; if it has a Panel it also becomes SelectedItem,
    /// which shows that Panel and hides the other items' panels.
    /// </summary>
    public class SideNav : Control, IItemHost
    {
        private const int SeparatorHeight = 9;
        private SideNavItem _selected;

        public SideNav()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw
                     | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            Items = new SubItemsCollection(this);
        }

        public SubItemsCollection Items { get; }

        public bool EnableClose { get; set; }
        public bool EnableMaximize { get; set; }
        public bool EnableSplitter { get; set; }

        /// <summary>The item whose panel is shown. Changing it raises the new item's Click.</summary>
        public SideNavItem SelectedItem
        {
            get => _selected;
            set => Select(value, true);
        }

        private int ItemHeight => Font.Height + 16;

        private int ColumnWidth
        {
            get
            {
                int width = 90;
                foreach (BaseItem item in Items)
                    if (item.Visible && !(item is Separator))
                        width = Math.Max(width, TextRenderer.MeasureText(item.Text, Font).Width + 24);
                return Math.Min(width, Math.Max(90, ClientSize.Width / 3));
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                int w = Math.Min(ColumnWidth, r.Width);
                return new Rectangle(r.X + w, r.Y, r.Width - w, r.Height);
            }
        }

        private void Select(SideNavItem item, bool raiseClick)
        {
            bool changed = item != _selected;
            _selected = item;
            foreach (BaseItem other in Items)
                if (other is SideNavItem nav)
                    nav.SetChecked(nav == item);
            ShowSelectedPanel();
            Invalidate();
            if (changed && raiseClick) item?.RaiseClick();
        }

        private IEnumerable<Control> Panels => Items.OfType<SideNavItem>().Select(nav => nav.Panel);

        private void ShowSelectedPanel() => ItemHost.ShowPage(_selected?.Panel, Panels);

        void IItemHost.OnItemsChanged()
        {
            // An item newly marked Checked (by the designer) becomes the selection; otherwise the
            // first item that has a panel does, until code picks another.
            SideNavItem pick = null, first = null;
            foreach (BaseItem item in Items)
                if (item is SideNavItem nav && nav.Panel != null)
                {
                    if (first == null) first = nav;
                    if (nav.Checked && nav != _selected && pick == null) pick = nav;
                }
            if (pick == null && (_selected == null || !Items.Contains(_selected))) pick = first;
            if (pick != null && pick != _selected) Select(pick, false);
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            ItemHost.FitPages(this, Panels);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (_selected != null) ShowSelectedPanel();
        }

        private IEnumerable<KeyValuePair<BaseItem, Rectangle>> ItemBounds()
        {
            int y = 0, width = ColumnWidth;
            foreach (BaseItem item in Items)
            {
                if (!item.Visible) continue;
                int h = item is Separator ? SeparatorHeight : ItemHeight;
                yield return new KeyValuePair<BaseItem, Rectangle>(item, new Rectangle(0, y, width, h));
                y += h;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            foreach (var pair in ItemBounds())
            {
                if (!pair.Value.Contains(e.Location)) continue;
                BaseItem item = pair.Key;
                if (!item.Enabled || item is Separator) return;
                if (item is SideNavItem nav && nav.Panel != null)
                {
                    if (nav != _selected) { Select(nav, true); return; }
                }
                item.RaiseClick();
                return;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int width = ColumnWidth;
            g.FillRectangle(SystemBrushes.ControlDark, 0, 0, width, ClientSize.Height);
            foreach (var pair in ItemBounds())
            {
                Rectangle r = pair.Value;
                if (pair.Key is Separator)
                {
                    int y = r.Top + r.Height / 2;
                    g.DrawLine(SystemPens.ControlLight, r.Left + 6, y, r.Right - 6, y);
                    continue;
                }
                bool selected = pair.Key == _selected;
                if (selected)
                    g.FillRectangle(SystemBrushes.Window, r);
                Color color = !pair.Key.Enabled ? SystemColors.GrayText
                    : selected ? SystemColors.WindowText : SystemColors.HighlightText;
                Rectangle text = new Rectangle(r.Left + 10, r.Top, r.Width - 12, r.Height);
                TextRenderer.DrawText(g, pair.Key.Text, Font, text, color,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
            Invalidate();
        }
    }

    /// <summary>An entry of a SideNav; Panel is what it shows when selected.</summary>
    public class SideNavItem : BaseItem
    {
        private bool _checked;

        public SideNavPanel Panel { get; set; }
        public string Symbol { get; set; } = "";
        public bool IsSystemMenu { get; set; }

        /// <summary>True for the selected item; setting it in the designer picks the first page.</summary>
        public bool Checked
        {
            get => _checked;
            set { _checked = value; Changed(); }
        }

        internal void SetChecked(bool value) => _checked = value;
    }

    /// <summary>The page that a SideNavItem shows.</summary>
    public class SideNavPanel : Panel
    {
    }
}
