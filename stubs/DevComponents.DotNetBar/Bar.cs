// Stand-in for DevComponents DotNetBar, written for this project from how its code uses the
// library, built on the WinForms controls that Mono runs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A tool bar: its items stand in a row from the left. A ButtonItem is shown as a Button that
    /// raises the item's Click; a TextBoxItem as its TextBox, whose keys raise the item's events.
    /// </summary>
    public class Bar : Control, ISupportInitialize, IItemHost
    {
        private readonly Dictionary<BaseItem, Control> _shown = new Dictionary<BaseItem, Control>();
        private bool _initializing;

        public Bar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Items = new SubItemsCollection(this);
        }

        public SubItemsCollection Items { get; }

        public bool AntiAlias { get; set; }
        public eDockSide DockSide { get; set; }
        public bool IsMaximized { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void BeginInit() => _initializing = true;

        public void EndInit()
        {
            _initializing = false;
            Rebuild();
        }

        void IItemHost.OnItemsChanged() => Rebuild();

        private void Rebuild()
        {
            if (_initializing) return;
            foreach (BaseItem item in Items)
            {
                if (_shown.ContainsKey(item)) continue;
                Control control = CreateControl(item);
                if (control == null) continue;
                _shown[item] = control;
                Controls.Add(control);
            }
            foreach (var pair in _shown)
            {
                pair.Value.Visible = pair.Key.Visible && Items.Contains(pair.Key);
                pair.Value.Enabled = pair.Key.Enabled;
                if (pair.Value is Button button)
                {
                    button.Text = ButtonText(pair.Key);
                    button.Image = pair.Key.Image;
                }
            }
            PerformLayout();
        }

        private static string ButtonText(BaseItem item) =>
            string.IsNullOrEmpty(item.Text) ? item.Name : item.Text;

        private static Control CreateControl(BaseItem item)
        {
            if (item is TextBoxItem textBoxItem)
                return textBoxItem.TextBox;
            if (item is ButtonItem)
            {
                var button = new Button { AutoSize = true, Text = ButtonText(item), Image = item.Image };
                button.Click += (s, e) => item.RaiseClick();
                return button;
            }
            return null;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = 2;
            foreach (BaseItem item in Items)
            {
                if (!_shown.TryGetValue(item, out Control control) || !control.Visible) continue;
                control.Location = new Point(x, Math.Max(0, (ClientSize.Height - control.Height) / 2));
                x += control.Width + 2;
            }
        }
    }
}
