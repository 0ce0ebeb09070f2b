// Stand-in for DevComponents DotNetBar, written for this project from how its code uses the
// library, built on the WinForms controls that Mono runs. The chart model: containers hold
// series, series hold points; every change is counted so that ChartControl knows to repaint.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using S = DevComponents.DotNetBar.Charts.Style;

namespace DevComponents.DotNetBar.Charts
{
    public enum SeriesType { Line }

    public enum AxisAlignment { Near, Far }

    public enum CrosshairLabelMode { Common, EachSeries, Enhanced }

    public enum PointMarkerType { NotSet, Ellipse, Plus }

    public enum Direction { LeftToRight, BottomUp }

    public enum Placement { Inside, Outside }

    public enum XyAlignment { Top }

    /// <summary>How a ChartXy draws its series: lines between the points, marks on them, or both.</summary>
    [Flags]
    public enum ChartLineDisplayMode
    {
        DisplayLine = 1,
        DisplayPoints = 2,
        DisplayMarkers = 4,
        DisplayStraightLine = 8
    }

    /// <summary>Counts changes to any chart, so that a ChartControl repaints after one.</summary>
    internal static class ChartChanges
    {
        private static int _version;
        public static int Version => Volatile.Read(ref _version);
        public static void Touch() => Interlocked.Increment(ref _version);
    }

    /// <summary>A list whose changes are counted; safe to read while another thread adds to it.</summary>
    public class CustomCollection<T> : Collection<T>
    {
        private readonly object _lock = new object();

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        public void RemoveRange(int index, int count)
        {
            lock (_lock)
            {
                for (int i = 0; i < count; i++)
                    base.RemoveItem(index);
            }
            ChartChanges.Touch();
        }

        internal T[] Snapshot()
        {
            lock (_lock)
            {
                var copy = new T[Count];
                CopyTo(copy, 0);
                return copy;
            }
        }

        protected override void InsertItem(int index, T item)
        {
            lock (_lock) base.InsertItem(index, item);
            ChartChanges.Touch();
        }

        protected override void SetItem(int index, T item)
        {
            lock (_lock) base.SetItem(index, item);
            ChartChanges.Touch();
        }

        protected override void RemoveItem(int index)
        {
            lock (_lock) base.RemoveItem(index);
            ChartChanges.Touch();
        }

        protected override void ClearItems()
        {
            lock (_lock) base.ClearItems();
            ChartChanges.Touch();
        }
    }

    /// <summary>Anything in a chart that has a name.</summary>
    public class ChartElement
    {
        private string _name = "";

        public string Name
        {
            get => _name;
            set { _name = value; ChartChanges.Touch(); }
        }
    }

    /// <summary>A part of the chart area with its own frame and legend.</summary>
    public class ChartContainer : ChartElement
    {
        public S.ContainerVisualStyles ContainerVisualStyles { get; } = new S.ContainerVisualStyles();
        public ChartLegend Legend { get; } = new ChartLegend();
    }

    /// <summary>The chart's top container; the ChartXy charts in ChartContainers are drawn one below the other.</summary>
    public class ChartPanel : ChartContainer
    {
        public CustomCollection<ChartContainer> ChartContainers { get; } = new CustomCollection<ChartContainer>();
    }

    /// <summary>An X/Y chart of line series.</summary>
    public class ChartXy : ChartContainer
    {
        private ChartLineDisplayMode _mode = ChartLineDisplayMode.DisplayLine;

        public ChartAxis AxisX { get; } = new ChartAxis();
        public ChartAxis AxisY { get; } = new ChartAxis();
        public ChartCrosshair ChartCrosshair { get; } = new ChartCrosshair();
        public CustomCollection<ChartSeries> ChartSeries { get; } = new CustomCollection<ChartSeries>();
        public CustomCollection<ChartTitle> Titles { get; } = new CustomCollection<ChartTitle>();
        public S.ChartSeriesVisualStyle ChartSeriesVisualStyle { get; } = new S.ChartSeriesVisualStyle();
        public S.ChartXyVisualStyle ChartVisualStyle { get; } = new S.ChartXyVisualStyle();

        public ChartLineDisplayMode ChartLineDisplayMode
        {
            get => _mode;
            set { _mode = value; ChartChanges.Touch(); }
        }
    }

    public class ChartGridLines
    {
        public S.ChartLineVisualStyle GridLinesVisualStyle { get; } = new S.ChartLineVisualStyle();
    }

    public class ChartAxis
    {
        public AxisAlignment AxisAlignment { get; set; }
        public ChartGridLines MajorGridLines { get; } = new ChartGridLines();
        public ChartGridLines MinorGridLines { get; } = new ChartGridLines();
        public ChartTitle Title { get; } = new ChartTitle();
        public S.CrosshairLabelVisualStyle CrosshairLabelVisualStyle { get; } = new S.CrosshairLabelVisualStyle();
    }

    /// <summary>Settings of the crosshair; kept, not drawn.</summary>
    public class ChartCrosshair
    {
        public CrosshairLabelMode CrosshairLabelMode { get; set; }
        public S.CrosshairVisualStyle CrosshairVisualStyle { get; } = new S.CrosshairVisualStyle();
        public bool HighlightPoints { get; set; }
        public bool ShowCrosshairLabels { get; set; }
        public bool ShowValueXLabels { get; set; }
        public bool ShowValueXLine { get; set; }
        public bool ShowValueYLabels { get; set; }
        public bool ShowValueYLine { get; set; }
    }

    /// <summary>The list of series names drawn in a corner of the chart when Visible.</summary>
    public class ChartLegend
    {
        private bool _visible;

        public S.Alignment Alignment { get; set; }
        public bool AlignVerticalItems { get; set; }
        public S.ChartLegendVisualStyles ChartLegendVisualStyles { get; } = new S.ChartLegendVisualStyles();
        public Direction Direction { get; set; }
        public double MaxHorizontalPct { get; set; }
        public Placement Placement { get; set; }

        public bool Visible
        {
            get => _visible;
            set { _visible = value; ChartChanges.Touch(); }
        }
    }

    public class ChartTitle : ChartElement
    {
        private string _text = "";

        public string Text
        {
            get => _text;
            set { _text = value ?? ""; ChartChanges.Touch(); }
        }

        public XyAlignment XyAlignment { get; set; }
        public S.ChartTitleVisualStyle ChartTitleVisualStyle { get; } = new S.ChartTitleVisualStyle();
    }

    /// <summary>A line of points; the ChartXy it belongs to draws it.</summary>
    public class ChartSeries : ChartElement
    {
        public ChartSeries() { }

        public ChartSeries(string name, SeriesType seriesType)
        {
            Name = name;
            SeriesType = seriesType;
        }

        public CustomCollection<SeriesPoint> SeriesPoints { get; } = new CustomCollection<SeriesPoint>();
        public SeriesType SeriesType { get; set; }
        public bool DisplayLinePointsOnTop { get; set; }
        public S.Tbool CrosshairHighlightPoints { get; set; }
        public object EmptyValues { get; set; }
        public S.ChartSeriesVisualStyle ChartSeriesVisualStyle { get; } = new S.ChartSeriesVisualStyle();
    }

    /// <summary>
    /// One point: ValueX and the first of ValueY, as numbers, place it. Dispose does nothing, so a
    /// point stays drawn after the caller disposes of it.
    /// </summary>
    public class SeriesPoint : IDisposable
    {
        private object _valueX;
        private object[] _valueY = new object[0];

        public SeriesPoint() { }

        public SeriesPoint(object valueX, object valueY)
        {
            _valueX = valueX;
            _valueY = new[] { valueY };
        }

        public object ValueX
        {
            get => _valueX;
            set { _valueX = value; ChartChanges.Touch(); }
        }

        public object[] ValueY
        {
            get => _valueY;
            set { _valueY = value ?? new object[0]; ChartChanges.Touch(); }
        }

        public void Dispose() { }
    }
}
