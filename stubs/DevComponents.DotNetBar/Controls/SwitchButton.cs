// Stand-in for DevComponents DotNetBar, written for this project from how its code uses the
// library, built on the WinForms controls that Mono runs.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// An on/off switch: a click (or Space) flips Value and raises ValueChanged. It shows OnText
    /// or OffText and a knob SwitchWidth pixels wide on the side of the current state.
    /// </summary>
    public class SwitchButton : Control
    {
        private bool _value;
        private string _onText = "ON";
        private string _offText = "OFF";
        private int _switchWidth = 28;

        public SwitchButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw
                     | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor
                     | ControlStyles.Selectable, true);
            Size = new Size(66, 22);
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }

        public bool Value
        {
            get => _value;
            set
            {
                if (_value == value) return;
                _value = value;
                Invalidate();
                OnValueChanged(EventArgs.Empty);
            }
        }

        public string OnText
        {
            get => _onText;
            set { _onText = value ?? ""; Invalidate(); }
        }

        public string OffText
        {
            get => _offText;
            set { _offText = value ?? ""; Invalidate(); }
        }

        public int SwitchWidth
        {
            get => _switchWidth;
            set { _switchWidth = Math.Max(4, value); Invalidate(); }
        }

        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged(EventArgs e) => ValueChanged?.Invoke(this, e);

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Enabled) Value = !Value;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (CanFocus) Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space && Enabled) Value = !Value;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            if (r.Width <= 0 || r.Height <= 0) return;
            Color track = !Enabled ? SystemColors.ControlLight : _value ? Color.FromArgb(92, 184, 92) : Color.FromArgb(217, 217, 217);
            using (var b = new SolidBrush(track))
                e.Graphics.FillRectangle(b, r);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, r);

            int knobWidth = Math.Min(_switchWidth, r.Width / 2);
            Rectangle knob = _value
                ? new Rectangle(r.Right - knobWidth, r.Top, knobWidth, r.Height)
                : new Rectangle(r.Left, r.Top, knobWidth, r.Height);
            e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, knob);
            e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, knob);

            Rectangle textBounds = _value
                ? new Rectangle(r.Left, r.Top, r.Width - knobWidth, r.Height)
                : new Rectangle(r.Left + knobWidth, r.Top, r.Width - knobWidth, r.Height);
            TextRenderer.DrawText(e.Graphics, _value ? _onText : _offText, Font, textBounds,
                Enabled ? (_value ? Color.White : Color.Black) : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            if (Focused)
                ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(r, -2, -2));
        }
    }
}
