// Stand-in for DevComponents DotNetBar, written for this project from how its code uses the
// library, built on the WinForms controls that Mono runs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using S = DevComponents.DotNetBar.Charts.Style;

namespace DevComponents.DotNetBar.Charts
{
    /// <summary>
    /// A chart. Each ChartXy in ChartPanel.ChartContainers gets a band of the control, one below
    /// the other, with its titles at the top and its series drawn in a plot scaled to their
    /// points: as lines and/or point marks, as the ChartXy's ChartLineDisplayMode says. Changes
    /// to the model, from any thread, are picked up by a timer that repaints the control.
    /// </summary>
    public class ChartControl : Control
    {
        private static readonly Color[] Palette =
        {
            Color.RoyalBlue, Color.Crimson, Color.ForestGreen, Color.DarkOrange, Color.DarkViolet,
            Color.Teal, Color.SaddleBrown, Color.DeepPink, Color.OliveDrab, Color.SteelBlue
        };

        private readonly Timer _timer = new Timer { Interval = 100 };
        private int _paintedVersion = -1;

        public ChartControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw
                     | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.White;
            _timer.Tick += (s, e) =>
            {
                if (ChartChanges.Version != _paintedVersion) Invalidate();
            };
        }

        public ChartPanel ChartPanel { get; } = new ChartPanel();
        /// <summary>
        /// These default styles are only kept here: the painting below never reads them, whereas
        /// DotNetBar applies them to chart elements that set no style of their own.
        /// </summary>
        public S.DefaultVisualStyles DefaultVisualStyles { get; } = new S.DefaultVisualStyles();
        /// <summary>
        /// The key is only stored in this stub and changes nothing, whereas DotNetBar's own
        /// controls check it to run as a licensed copy.
        /// </summary>
        public string LicenseKey { get; set; } = "";

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _timer.Start();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            _timer.Stop();
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            _paintedVersion = ChartChanges.Version;
            base.OnPaint(e);
            var charts = new List<ChartXy>();
            foreach (ChartContainer container in ChartPanel.ChartContainers.Snapshot())
                if (container is ChartXy xy) charts.Add(xy);
            if (charts.Count == 0 || ClientSize.Width < 10 || ClientSize.Height < 10) return;

            int band = ClientSize.Height / charts.Count;
            for (int i = 0; i < charts.Count; i++)
            {
                var bounds = new Rectangle(0, i * band, ClientSize.Width, band);
                try
                {
                    PaintChart(e.Graphics, charts[i], bounds);
                }
                catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException || ex is ArgumentException)
                {
                    // A point whose values are not numbers spoils only this band's drawing.
                }
            }
        }

        private static Color Or(Color color, Color fallback) => color.IsEmpty || color.A == 0 ? fallback : color;

        private static bool TryNumber(object value, out double number)
        {
            number = 0;
            if (value == null) return false;
            if (value is IConvertible)
            {
                try { number = Convert.ToDouble(value, CultureInfo.InvariantCulture); }
                catch (FormatException) { return false; }
                catch (InvalidCastException) { return false; }
                return !double.IsNaN(number) && !double.IsInfinity(number);
            }
            return false;
        }

        private void PaintChart(Graphics g, ChartXy xy, Rectangle bounds)
        {
            S.ContainerVisualStyle frame = xy.ContainerVisualStyles.Default;
            using (var back = new SolidBrush(Or(frame.Background?.Color1 ?? Color.Empty, BackColor)))
                g.FillRectangle(back, bounds);
            g.DrawRectangle(Pens.DimGray, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            Rectangle area = Rectangle.Inflate(bounds, -6, -6);

            // Titles along the top.
            foreach (ChartTitle title in xy.Titles.Snapshot())
            {
                if (string.IsNullOrEmpty(title.Text)) continue;
                S.ChartTitleVisualStyle style = title.ChartTitleVisualStyle;
                Font font = style.Font ?? Font;
                int height = font.Height + 4;
                bool left = style.Alignment == S.Alignment.TopLeft || style.Alignment == S.Alignment.MiddleLeft;
                TextRenderer.DrawText(g, title.Text, font, new Rectangle(area.X, area.Y, area.Width, height),
                    Or(style.TextColor, ForeColor),
                    (left ? TextFormatFlags.Left : TextFormatFlags.HorizontalCenter) | TextFormatFlags.VerticalCenter
                    | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                area = new Rectangle(area.X, area.Y + height, area.Width, area.Height - height);
            }

            // The points, as numbers, of every series.
            var series = xy.ChartSeries.Snapshot();
            var lines = new List<List<PointF>>();
            double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
            foreach (ChartSeries s in series)
            {
                var points = new List<PointF>();
                foreach (SeriesPoint p in s.SeriesPoints.Snapshot())
                {
                    object[] ys = p?.ValueY;
                    if (ys == null || ys.Length == 0) continue;
                    if (!TryNumber(p.ValueX, out double x) || !TryNumber(ys[0], out double y)) continue;
                    points.Add(new PointF((float)x, (float)y));
                    minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
                    minY = Math.Min(minY, y); maxY = Math.Max(maxY, y);
                }
                lines.Add(points);
            }
            if (minX > maxX) { minX = 0; maxX = 1; minY = 0; maxY = 1; }
            if (maxX - minX < 1e-9) { minX -= 1; maxX += 1; }
            if (maxY - minY < 1e-9) { minY -= 1; maxY += 1; }

            // Plot frame, with room for the scale labels on the left and below.
            int labelHeight = Font.Height;
            string yMaxText = Format(maxY, xy.AxisY), yMinText = Format(minY, xy.AxisY);
            int labelWidth = Math.Max(TextRenderer.MeasureText(yMaxText, Font).Width, TextRenderer.MeasureText(yMinText, Font).Width) + 4;
            var plot = new Rectangle(area.X + labelWidth, area.Y + labelHeight / 2, area.Width - labelWidth - 8, area.Height - labelHeight * 2);
            if (plot.Width < 10 || plot.Height < 10) return;
            using (var plotBack = new SolidBrush(Or(xy.ChartVisualStyle.Background?.Color1 ?? Color.Empty, Color.White)))
                g.FillRectangle(plotBack, plot);

            // Grid lines and scale labels: four divisions each way.
            S.ChartLineVisualStyle gridX = xy.AxisX.MajorGridLines.GridLinesVisualStyle;
            S.ChartLineVisualStyle gridY = xy.AxisY.MajorGridLines.GridLinesVisualStyle;
            using (var penX = new Pen(Or(gridX.LineColor, Color.Gainsboro), Math.Max(1, gridX.LineWidth)))
            using (var penY = new Pen(Or(gridY.LineColor, Color.Gainsboro), Math.Max(1, gridY.LineWidth)))
            {
                for (int i = 0; i <= 4; i++)
                {
                    float fx = plot.Left + plot.Width * i / 4f;
                    float fy = plot.Bottom - plot.Height * i / 4f;
                    if (gridX.LineWidth > 0 && i > 0 && i < 4) g.DrawLine(penX, fx, plot.Top, fx, plot.Bottom);
                    if (gridY.LineWidth > 0 && i > 0 && i < 4) g.DrawLine(penY, plot.Left, fy, plot.Right, fy);
                    string xText = Format(minX + (maxX - minX) * i / 4, xy.AxisX);
                    string yText = Format(minY + (maxY - minY) * i / 4, xy.AxisY);
                    TextRenderer.DrawText(g, xText, Font, new Point((int)fx - TextRenderer.MeasureText(xText, Font).Width / 2, plot.Bottom + 2), ForeColor);
                    TextRenderer.DrawText(g, yText, Font, new Point(area.X, (int)fy - labelHeight / 2), ForeColor);
                }
            }
            g.DrawRectangle(Pens.Black, plot);

            // The series.
            ChartLineDisplayMode mode = xy.ChartLineDisplayMode;
            bool drawLines = (mode & (ChartLineDisplayMode.DisplayLine | ChartLineDisplayMode.DisplayStraightLine)) != 0
                             || mode == 0;
            bool drawMarks = (mode & (ChartLineDisplayMode.DisplayPoints | ChartLineDisplayMode.DisplayMarkers)) != 0;
            int lineWidth = Math.Max(1, xy.ChartSeriesVisualStyle.LineStyle.LineWidth);
            GraphicsState state = g.Save();
            g.SetClip(Rectangle.Inflate(plot, 1, 1));
            g.SmoothingMode = SmoothingMode.AntiAlias;
            for (int i = 0; i < lines.Count; i++)
            {
                var points = lines[i];
                if (points.Count == 0) continue;
                var screen = new PointF[points.Count];
                for (int k = 0; k < points.Count; k++)
                    screen[k] = new PointF(
                        (float)(plot.Left + (points[k].X - minX) / (maxX - minX) * plot.Width),
                        (float)(plot.Bottom - (points[k].Y - minY) / (maxY - minY) * plot.Height));
                Color color = Palette[i % Palette.Length];
                if (drawLines && screen.Length > 1)
                    using (var pen = new Pen(color, lineWidth))
                        g.DrawLines(pen, screen);
                if (drawMarks || screen.Length == 1)
                    PaintMarks(g, screen, series[i], xy, color);
            }
            g.Restore(state);

            // Legend: the series names, top left in the plot.
            if (xy.Legend.Visible)
            {
                int y = plot.Top + 4;
                for (int i = 0; i < series.Length; i++)
                {
                    using (var brush = new SolidBrush(Palette[i % Palette.Length]))
                        g.FillRectangle(brush, plot.Left + 6, y + labelHeight / 2 - 4, 8, 8);
                    TextRenderer.DrawText(g, series[i].Name ?? "", Font, new Point(plot.Left + 18, y), ForeColor);
                    y += labelHeight + 2;
                }
            }
        }

        private static string Format(double value, ChartAxis axis)
        {
            string format = axis.CrosshairLabelVisualStyle.TextFormat;
            try
            {
                return value.ToString(string.IsNullOrEmpty(format) ? "0.##" : format, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return value.ToString("0.##", CultureInfo.InvariantCulture);
            }
        }

        private static void PaintMarks(Graphics g, PointF[] screen, ChartSeries series, ChartXy xy, Color lineColor)
        {
            S.PointMarkerVisualStyle own = series.ChartSeriesVisualStyle.MarkerVisualStyle;
            S.PointMarkerVisualStyle shared = xy.ChartSeriesVisualStyle.MarkerVisualStyle;
            Color color = Or(own.Background?.Color1 ?? Color.Empty, Or(shared.Background?.Color1 ?? Color.Empty, lineColor));
            Size size = !own.Size.IsEmpty ? own.Size : !shared.Size.IsEmpty ? shared.Size : new Size(5, 5);
            PointMarkerType type = own.Type != PointMarkerType.NotSet ? own.Type : shared.Type;
            using (var brush = new SolidBrush(color))
            using (var pen = new Pen(color, 2))
                foreach (PointF p in screen)
                {
                    var r = new RectangleF(p.X - size.Width / 2f, p.Y - size.Height / 2f, size.Width, size.Height);
                    if (type == PointMarkerType.Plus)
                    {
                        g.DrawLine(pen, r.Left, p.Y, r.Right, p.Y);
                        g.DrawLine(pen, p.X, r.Top, p.X, r.Bottom);
                    }
                    else
                    {
                        g.FillEllipse(brush, r);
                    }
                }
        }
    }
}
