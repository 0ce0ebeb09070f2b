// Stand-in for DevComponents DotNetBar, written for this project from how its code uses the
// library, built on the WinForms controls that Mono runs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A tab control: the tabs are drawn in a strip along the top and the pages fill the rest.
    /// Selecting a tab (SelectedTab, SelectedTabIndex, or a click on it) shows the tab's
    /// AttachedControl, hides the other tabs' controls and raises SelectedTabChanged.
    /// </summary>
    public class SuperTabControl : Control, ISupportInitialize, IItemHost
    {
        private SuperTabItem _selected;
        private int _pendingIndex = -1;
        private bool _initializing;
        private Font _tabFont;
        private Font _selectedTabFont;

        public SuperTabControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw
                     | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            Tabs = new SubItemsCollection(this);
        }

        public SubItemsCollection Tabs { get; }
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public bool ReorderTabsEnabled { get; set; }
        public eSuperTabStyle TabStyle { get; set; }

        public Font TabFont
        {
            get => _tabFont ?? Font;
            set { _tabFont = value; PerformLayout(); Invalidate(); }
        }

        public Font SelectedTabFont
        {
            get => _selectedTabFont ?? TabFont;
            set { _selectedTabFont = value; PerformLayout(); Invalidate(); }
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public SuperTabItem SelectedTab
        {
            get => _selected;
            set => Select(value);
        }

        /// <summary>Index of the selected tab in Tabs, or -1.</summary>
        public int SelectedTabIndex
        {
            get => _selected == null ? -1 : Tabs.IndexOf(_selected);
            set
            {
                if (_initializing || value < 0 || value >= Tabs.Count)
                {
                    _pendingIndex = value;
                    return;
                }
                Select(Tabs[value] as SuperTabItem);
            }
        }

        public void BeginInit() => _initializing = true;

        public void EndInit()
        {
            _initializing = false;
            ApplyPendingSelection();
        }

        private void ApplyPendingSelection()
        {
            if (_initializing) return;
            if (_pendingIndex >= 0 && _pendingIndex < Tabs.Count)
            {
                int index = _pendingIndex;
                _pendingIndex = -1;
                Select(Tabs[index] as SuperTabItem);
            }
            else if (_selected == null || !Tabs.Contains(_selected))
            {
                foreach (BaseItem tab in Tabs)
                    if (tab is SuperTabItem item && item.Visible) { Select(item); break; }
            }
            ShowSelectedPage();
        }

        private void Select(SuperTabItem item)
        {
            if (_initializing)
            {
                _pendingIndex = item == null ? -1 : Tabs.IndexOf(item);
                return;
            }
            if (item == _selected) { ShowSelectedPage(); return; }
            _selected = item;
            ShowSelectedPage();
            Invalidate();
            SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs());
        }

        private IEnumerable<Control> Pages => Tabs.OfType<SuperTabItem>().Select(tab => tab.AttachedControl);

        private void ShowSelectedPage() => ItemHost.ShowPage(_selected?.AttachedControl, Pages);

        void IItemHost.OnItemsChanged()
        {
            ApplyPendingSelection();
            PerformLayout();
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!_initializing && _selected != null) ShowSelectedPage();
        }

        private int StripHeight => Math.Max(24, Math.Max(TabFont.Height, SelectedTabFont.Height) + 10);

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                int h = Math.Min(StripHeight, r.Height);
                return new Rectangle(r.X, r.Y + h, r.Width, r.Height - h);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            ItemHost.FitPages(this, Pages);
        }

        private List<KeyValuePair<SuperTabItem, Rectangle>> TabBounds()
        {
            var result = new List<KeyValuePair<SuperTabItem, Rectangle>>();
            int x = 2, h = StripHeight;
            foreach (BaseItem tab in Tabs)
            {
                if (!(tab is SuperTabItem item) || !item.Visible) continue;
                Font font = item == _selected ? SelectedTabFont : TabFont;
                int w = TextRenderer.MeasureText(item.Text, font).Width + 20;
                result.Add(new KeyValuePair<SuperTabItem, Rectangle>(item, new Rectangle(x, 2, w, h - 2)));
                x += w + 1;
            }
            return result;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            foreach (var pair in TabBounds())
                if (pair.Value.Contains(e.Location))
                {
                    if (pair.Key.Enabled) Select(pair.Key);
                    return;
                }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int h = StripHeight;
            g.DrawLine(SystemPens.ControlDark, 0, h - 1, ClientSize.Width, h - 1);
            foreach (var pair in TabBounds())
            {
                Rectangle r = pair.Value;
                bool selected = pair.Key == _selected;
                g.FillRectangle(selected ? SystemBrushes.Window : SystemBrushes.Control, r);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - (selected ? 0 : 1));
                Color fore = pair.Key.Enabled ? ForeColor : SystemColors.GrayText;
                TextRenderer.DrawText(g, pair.Key.Text, selected ? SelectedTabFont : TabFont, r, fore,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }

    /// <summary>Raised by SuperTabControl after the selected tab has changed.</summary>
    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
    }

    /// <summary>A tab of a SuperTabControl; AttachedControl is the page it shows.</summary>
    public class SuperTabItem : BaseItem
    {
        private Control _attached;

        public Control AttachedControl
        {
            get => _attached;
            set { _attached = value; Changed(); }
        }

        public bool GlobalItem { get; set; }
    }

    /// <summary>A page of a SuperTabControl.</summary>
    public class SuperTabControlPanel : Panel
    {
        private SuperTabItem _tabItem;

        public SuperTabItem TabItem
        {
            get => _tabItem;
            set
            {
                _tabItem = value;
                if (value != null && value.AttachedControl == null) value.AttachedControl = this;
            }
        }
    }

    /// <summary>The close and menu boxes at the end of a tab strip; kept, not drawn.</summary>
    public class SuperTabControlBox : BaseItem
    {
        public BaseItem CloseBox { get; } = new BaseItem();
        public BaseItem MenuBox { get; } = new BaseItem();
        public SubItemsCollection SubItems { get; } = new SubItemsCollection(null);
    }
}
