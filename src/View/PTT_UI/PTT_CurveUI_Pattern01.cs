/*
 * Hosts four chart tabs. ChartControl1 and ChartControl2 show live time/torque and time/angle
 * curves, and ChartControl3 and ChartControl4 show the same two views for data read from a file.
 * GraphPageInit must run first: it stores the owning PTT_UI_MAIN and the language, localizes the
 * tab and button text, then styles and empties both chart pairs. The order matters because each
 * SetGraph method builds its chart title by splitting the tab text set by UiTextInit. The two
 * clear buttons rerun the init for their own chart pair, which also resets that pair's selection
 * counter through the owner.
 */
using DevComponents.DotNetBar.Charts;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Form_MAIN.Src.View.PTT_UI
{
    /// <summary>
    /// 型號: PTT 系列
    /// 樣式: Pattern_01
    /// 圖表區 
    /// </summary>
    public partial class PTT_CurveUI_Pattern01 : UserControl
    {
        #region 宣告
        /// <summary>
        /// Stays null until GraphPageInit assigns it. RealData_GraphSelInit and
        /// ReadFile_GraphSelInit dereference it, so both curve inits and both clear buttons need
        /// GraphPageInit to have run first.
        /// </summary>
        public PTT_UI_MAIN My_Product_UI; // 提供呼叫與PTT_UI_MAIN的反白

        /// <summary>
        /// 0 selects English, 1 Traditional Chinese and 2 Simplified Chinese; any other value falls
        /// through to the English branch in UiTextInit.
        /// </summary>
        private int My_Language; // 語系

        /// <summary>
        /// Set back to 0 by RealData_GraphSelInit each time the live curves are reset; nothing in
        /// this file increments it.
        /// </summary>
        public int RealDataSelCount { get; set; }   // 選擇曲線的計數器

        /// <summary>
        /// Set back to 0 by ReadFile_GraphSelInit each time the read-file curves are reset; nothing
        /// in this file increments it.
        /// </summary>
        public int ReadFileSelCount { get; set; }   // (讀檔) 選擇曲線的計數器
        #endregion

        #region PTT_CurveUI_Pattem
        public PTT_CurveUI_Pattern01()
        {
            InitializeComponent();

            #region 設定字型資訊
            // InitializeComponent has just set AutoScaleMode to Font; switching it to None
            // afterwards turns off automatic rescaling of the designer layout.
            this.AutoScaleMode = AutoScaleMode.None;
            #endregion
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void GraphPageInit(PTT_UI_MAIN product_ui, int language)
        {
            // (1) 讀入來自PTT_UI_UI_MAIN的資訊
            My_Product_UI = product_ui;
            // The language must be stored before UiTextInit runs, and UiTextInit must run before
            // the curve inits, because SetGraph01 to SetGraph04 read the localized tab text to
            // build the chart titles.
            My_Language = language;

            // (2) 其他控制項
            UiTextInit();

            // (3) 即時回傳數據的曲線
            RealData_CurveInit();

            // (4) 讀檔的曲線
            ReadFile_CurveInit();
        }

        #region Ui文本初始化

        /// <summary>
        /// Ui文本初始化
        /// </summary>
        public void UiTextInit()
        {
            #region 中文化專區
            // These texts replace the designer's "Time && Torque" captions. Each keeps spaces
            // around the slash, because the SetGraph methods split on spaces and index the
            // resulting words; a new caption without those spaces would make tmp[2] or tmp[3]
            // throw IndexOutOfRangeException.
            switch (My_Language)
            {
                // Case 0 shares its body with default, so an unknown language code shows English
                // text.
                case 0: //英文
                default:
                    RealDataClear_button.Text = "Curve Clear";
                    SuperTabItem1.Text = "Time / Torque";
                    SuperTabItem2.Text = "Time / Angle";

                    ReadFileClear_button.Text = "(ReadFile) Curve Clear";
                    SuperTabItem3.Text = "(ReadFile) Time / Torque";
                    SuperTabItem4.Text = "(ReadFile) Time / Angle";
                    break;

                case 1: //中文
                    RealDataClear_button.Text = "曲線清除";
                    SuperTabItem1.Text = "時間 / 扭力";
                    SuperTabItem2.Text = "時間 / 角度";

                    ReadFileClear_button.Text = "(讀檔) 曲線清除";
                    SuperTabItem3.Text = "(讀檔) 時間 / 扭力";
                    SuperTabItem4.Text = "(讀檔) 時間 / 角度";
                    break;

                case 2: //簡體
                    RealDataClear_button.Text = "曲线清除";
                    SuperTabItem1.Text = "时间 / 扭力";
                    SuperTabItem2.Text = "时间 / 角度";

                    ReadFileClear_button.Text = "(读档) 曲线清除";
                    SuperTabItem3.Text = "(读档) 时间 / 扭力";
                    SuperTabItem4.Text = "(读档) 时间 / 角度";
                    break;
            }
            #endregion
        }
        #endregion Ui文本初始化

        /// <summary>
        /// 新增曲線點
        /// </summary>
        public void AddXY(ChartSeries series, double x, double y)
        {
            // Appends one point with the given x and y to the end of the caller's series. The
            // series must already exist in a chart, because the ClearAllGraph methods remove every
            // series.
            SeriesPoint point = new SeriesPoint(x, y);
            series.SeriesPoints.Add(point);
            point.Dispose();
        }

        #region 即時回傳數據的曲線

        /// <summary>
        /// 總曲線初始化
        /// </summary>
        public void RealData_CurveInit()
        {
            // 儲存目前曲線圖資訊
            ChartXy chartXy1 = ChartControl1.ChartPanel.ChartContainers[0] as ChartXy;
            // Each designer-built panel holds exactly one ChartXy at index 0. The `as` cast gives
            // null for any other container type, and the calls that follow would then throw.
            ChartXy chartXy2 = ChartControl2.ChartPanel.ChartContainers[0] as ChartXy;

            // (1) 資料設定
            RealData_SetAllGraph(chartXy1, chartXy2);

            // (2) 清除接受的資訊
            RealData_ClearAllGraph(chartXy1, chartXy2);

            // (3) 曲線選擇器
            RealData_GraphSelInit();
        }

        /// <summary>
        /// 資訊設定
        /// </summary>
        private void RealData_SetAllGraph(ChartXy chartXy1, ChartXy chartXy2)
        {
            // (1) time / torque
            SetGraph01(chartXy1);

            // (2) time / angle
            SetGraph02(chartXy2);
        }

        /// <summary>
        /// 清除所有接受的資訊
        /// </summary>
        public void RealData_ClearAllGraph(ChartXy chartXy1, ChartXy chartXy2)
        {
            // Removes the series objects themselves, not just their points, so new series must be
            // added to the chart before AddXY can be used again.
            chartXy1.ChartSeries.Clear();
            chartXy2.ChartSeries.Clear();
        }

        /// <summary>
        /// 即時數據曲線選擇器啟始化
        /// </summary>
        public void RealData_GraphSelInit()
        {
            RealDataSelCount = 0;
            // Resets the selection count and asks the owning PTT_UI_MAIN to reset its live-data
            // grid colouring, keeping the grid and the now-empty charts in step.
            My_Product_UI.RealData_DataGridViewColorInit();
        }

        /// <summary>
        /// SetGraph01
        /// </summary>
        /// <remarks>
        /// Time & Torque
        /// </remarks>
        public void SetGraph01(ChartXy chartXy)
        {
            #region x,y軸的註解
            // Splitting on spaces with empty entries removed turns "Time / Torque" into ["Time",
            // "/", "Torque"], so the title becomes "Time:Torque"; the Traditional Chinese text
            // gives "時間:扭力".
            string[] tmp = SuperTabItem1.Text.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            string caption = tmp[0] + ":" + tmp[2];
            chartXy.Titles[0].Text = caption;
            #endregion

            #region 軸線顏色
            // Sets the major grid line width on both axes to 0, overriding the designer's major
            // grid line setup.
            chartXy.AxisX.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
            chartXy.AxisY.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
            #endregion

            #region point線的設定也掃描/折線點的大小

            // point line
            chartXy.ChartLineDisplayMode = ChartLineDisplayMode.DisplayLine | ChartLineDisplayMode.DisplayMarkers;
            // Together with the combined display mode above, each series is drawn as a 3-pixel
            // line with a marker at every point.
            chartXy.ChartSeriesVisualStyle.LineStyle.LineWidth = 3;
            #endregion

            #region (游標)設定(x,y軸)的方塊背景顏色
            // The crosshair value labels on both axes get a yellow box, matching the yellow
            // highlight marker set in the designer.
            chartXy.AxisX.CrosshairLabelVisualStyle.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.Yellow);
            chartXy.AxisY.CrosshairLabelVisualStyle.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.Yellow);

            // 設定顯示數據到小數點下兩位
            chartXy.AxisX.CrosshairLabelVisualStyle.TextFormat = "#00.00";
            // The X format "#00.00" shows 3.14159 as "03.14"; the Y format "#000.00" pads the
            // torque value to three integer digits, so 3.14159 shows as "003.14".
            chartXy.AxisY.CrosshairLabelVisualStyle.TextFormat = "#000.00";
            #endregion

            #region ChartContainer - area設定
            // Takes a reference to the chart's own visual style, not the designer's local
            // chartXy1, so the assignments below change the chart in place. They repeat the
            // designer's values: white background, 1-pixel black border and padding of 6.
            DevComponents.DotNetBar.Charts.Style.ChartXyVisualStyle ChartXy1 = chartXy.ChartVisualStyle;
            ChartXy1.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.White);
            ChartXy1.BorderThickness = new DevComponents.DotNetBar.Charts.Style.Thickness(1);
            ChartXy1.BorderColor = new DevComponents.DotNetBar.Charts.Style.BorderColor(Color.Black);
            ChartXy1.Padding = new DevComponents.DotNetBar.Charts.Style.Padding(6);
            #endregion

            #region 設定點數據的顏色和大小大小
            // point
            DevComponents.DotNetBar.Charts.Style.PointMarkerVisualStyle Marker1 = chartXy.ChartSeriesVisualStyle.MarkerVisualStyle;
            // Default marker for every series in this chart: an 8 by 8 green ellipse.
            Marker1.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.Green);
            Marker1.Type = PointMarkerType.Ellipse;
            Marker1.Size = new Size(8, 8);
            #endregion
        }

        /// <summary>
        /// SetGraph02
        /// </summary>
        /// <remarks>
        /// Time & Angle
        /// </remarks>
        public void SetGraph02(ChartXy chartXy)
        {
            #region x,y軸的註解
            // Matches SetGraph01 except that the title comes from the second tab and the Y label
            // format has no decimals. "Time / Angle" gives the title "Time:Angle".
            string[] tmp = SuperTabItem2.Text.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            string caption = tmp[0] + ":" + tmp[2];
            chartXy.Titles[0].Text = caption;
            #endregion

            #region 軸線顏色
            chartXy.AxisX.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
            chartXy.AxisY.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
            #endregion

            #region point線的設定也掃描/折線點的大小

            // point line
            chartXy.ChartLineDisplayMode = ChartLineDisplayMode.DisplayLine | ChartLineDisplayMode.DisplayMarkers;
            chartXy.ChartSeriesVisualStyle.LineStyle.LineWidth = 3;
            #endregion

            #region (游標)設定(x,y軸)的方塊背景顏色
            chartXy.AxisX.CrosshairLabelVisualStyle.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.Yellow);
            chartXy.AxisY.CrosshairLabelVisualStyle.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.Yellow);

            // 設定顯示數據到小數點下兩位
            chartXy.AxisX.CrosshairLabelVisualStyle.TextFormat = "#00.00";
            // "#00000" rounds the angle to a whole number padded to five digits, so 45.6 shows as
            // "00046".
            chartXy.AxisY.CrosshairLabelVisualStyle.TextFormat = "#00000";
            #endregion

            #region ChartContainer - area設定
            DevComponents.DotNetBar.Charts.Style.ChartXyVisualStyle ChartXy1 = chartXy.ChartVisualStyle;
            ChartXy1.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.White);
            ChartXy1.BorderThickness = new DevComponents.DotNetBar.Charts.Style.Thickness(1);
            ChartXy1.BorderColor = new DevComponents.DotNetBar.Charts.Style.BorderColor(Color.Black);
            ChartXy1.Padding = new DevComponents.DotNetBar.Charts.Style.Padding(6);
            #endregion

            #region 設定點數據的顏色和大小大小
            // point
            DevComponents.DotNetBar.Charts.Style.PointMarkerVisualStyle Marker1 = chartXy.ChartSeriesVisualStyle.MarkerVisualStyle;
            Marker1.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.Green);
            Marker1.Type = PointMarkerType.Ellipse;
            Marker1.Size = new Size(8, 8);
            #endregion
        }
        #endregion

        #region 讀檔資訊曲線
        /// <summary>
        /// 讀檔曲線初始化
        /// </summary>
        public void ReadFile_CurveInit()
        {
            // 儲存目前曲線圖資訊
            ChartXy chartXy1 = ChartControl3.ChartPanel.ChartContainers[0] as ChartXy;
            // Same single-ChartXy assumption as the live pair, applied to the two read-file tabs.
            ChartXy chartXy2 = ChartControl4.ChartPanel.ChartContainers[0] as ChartXy;

            // (1) 資料設定
            ReadFile_SetAllGraph(chartXy1, chartXy2);

            // (2) 清除接受的資訊
            ReadFile_ClearAllGraph(chartXy1, chartXy2);

            // (3) 曲線選擇器
            ReadFile_GraphSelInit();
        }

        /// <summary>
        /// 資訊設定
        /// </summary>
        private void ReadFile_SetAllGraph(ChartXy chartXy1, ChartXy chartXy2)
        {
            // (1) time / torque
            SetGraph03(chartXy1);

            // (2) time / angle
            SetGraph04(chartXy2);
        }

        /// <summary>
        /// 清除所有接受的資訊
        /// </summary>
        public void ReadFile_ClearAllGraph(ChartXy chartXy1, ChartXy chartXy2)
        {
            // Removes all series from the read-file charts only; the live charts keep their
            // curves.
            chartXy1.ChartSeries.Clear();
            chartXy2.ChartSeries.Clear();
        }

        /// <summary>
        /// (讀檔) 數據曲線選擇器啟始化
        /// </summary>
        public void ReadFile_GraphSelInit()
        {
            ReadFileSelCount = 0;
            // Resets the read-file counter and asks the owner to reset its read-file grid
            // colouring; the live-data grid is left alone.
            My_Product_UI.ReadFile_DataGridViewColorInit();
        }

        /// <summary>
        /// SetGraph03
        /// </summary>
        /// <remarks>
        /// Time & Torque
        /// </remarks>
        public void SetGraph03(ChartXy chartXy)
        {
            #region x,y軸的註解
            // The read-file captions carry a prefix word, so there are four words. "(ReadFile)
            // Time / Torque" splits into ["(ReadFile)", "Time", "/", "Torque"], and the title
            // becomes "(ReadFile) Time:Torque".
            string[] tmp = SuperTabItem3.Text.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            string caption = tmp[0] + " " + tmp[1] + ":" + tmp[3];
            chartXy.Titles[0].Text = caption;
            #endregion

            #region 軸線顏色
            chartXy.AxisX.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
            chartXy.AxisY.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
            #endregion

            #region point線的設定也掃描/折線點的大小

            // point line
            chartXy.ChartLineDisplayMode = ChartLineDisplayMode.DisplayLine | ChartLineDisplayMode.DisplayMarkers;
            chartXy.ChartSeriesVisualStyle.LineStyle.LineWidth = 3;
            #endregion

            #region (游標)設定(x,y軸)的方塊背景顏色
            chartXy.AxisX.CrosshairLabelVisualStyle.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.Yellow);
            chartXy.AxisY.CrosshairLabelVisualStyle.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.Yellow);

            // 設定顯示數據到小數點下兩位
            chartXy.AxisX.CrosshairLabelVisualStyle.TextFormat = "#00.00";
            // Uses the same label formats as the live torque chart, so a torque value reads alike
            // in both tabs.
            chartXy.AxisY.CrosshairLabelVisualStyle.TextFormat = "#000.00";
            #endregion

            #region ChartContainer - area設定
            DevComponents.DotNetBar.Charts.Style.ChartXyVisualStyle ChartXy1 = chartXy.ChartVisualStyle;
            ChartXy1.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.White);
            ChartXy1.BorderThickness = new DevComponents.DotNetBar.Charts.Style.Thickness(1);
            ChartXy1.BorderColor = new DevComponents.DotNetBar.Charts.Style.BorderColor(Color.Black);
            ChartXy1.Padding = new DevComponents.DotNetBar.Charts.Style.Padding(6);
            #endregion

            #region 設定點數據的顏色和大小大小
            // point
            DevComponents.DotNetBar.Charts.Style.PointMarkerVisualStyle Marker1 = chartXy.ChartSeriesVisualStyle.MarkerVisualStyle;
            Marker1.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.Green);
            Marker1.Type = PointMarkerType.Ellipse;
            Marker1.Size = new Size(8, 8);
            #endregion
        }

        /// <summary>
        /// (讀檔) SetGraph04
        /// </summary>
        /// <remarks>
        /// Time & Angle
        /// </remarks>
        public void SetGraph04(ChartXy chartXy)
        {
            #region x,y軸的註解
            // Uses the same four-word split as SetGraph03: "(讀檔) 時間 / 角度" gives the title "(讀檔)
            // 時間:角度".
            string[] tmp = SuperTabItem4.Text.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            string caption = tmp[0] + " " + tmp[1] + ":" + tmp[3];
            chartXy.Titles[0].Text = caption;
            #endregion

            #region 軸線顏色
            chartXy.AxisX.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
            chartXy.AxisY.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
            #endregion

            #region point線的設定也掃描/折線點的大小

            // point line
            chartXy.ChartLineDisplayMode = ChartLineDisplayMode.DisplayLine | ChartLineDisplayMode.DisplayMarkers;
            chartXy.ChartSeriesVisualStyle.LineStyle.LineWidth = 3;
            #endregion

            #region (游標)設定(x,y軸)的方塊背景顏色
            chartXy.AxisX.CrosshairLabelVisualStyle.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.Yellow);
            chartXy.AxisY.CrosshairLabelVisualStyle.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.Yellow);

            // 設定顯示數據到小數點下兩位
            chartXy.AxisX.CrosshairLabelVisualStyle.TextFormat = "#00.00";
            // Uses the same whole-number, five-digit angle format as the live angle chart.
            chartXy.AxisY.CrosshairLabelVisualStyle.TextFormat = "#00000";
            #endregion

            #region ChartContainer - area設定
            DevComponents.DotNetBar.Charts.Style.ChartXyVisualStyle ChartXy1 = chartXy.ChartVisualStyle;
            ChartXy1.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.White);
            ChartXy1.BorderThickness = new DevComponents.DotNetBar.Charts.Style.Thickness(1);
            ChartXy1.BorderColor = new DevComponents.DotNetBar.Charts.Style.BorderColor(Color.Black);
            ChartXy1.Padding = new DevComponents.DotNetBar.Charts.Style.Padding(6);
            #endregion

            #region 設定點數據的顏色和大小大小
            // point
            DevComponents.DotNetBar.Charts.Style.PointMarkerVisualStyle Marker1 = chartXy.ChartSeriesVisualStyle.MarkerVisualStyle;
            Marker1.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.Green);
            Marker1.Type = PointMarkerType.Ellipse;
            Marker1.Size = new Size(8, 8);
            #endregion
        }
        #endregion

        #region Event

        #region Button

        #region 曲線資訊區
        /// <summary>
        /// (即時回傳數據) 選擇清除四曲線Button
        /// </summary>
        private void RealDataClear_button_Click(object sender, EventArgs e)
        {
            // Reruns the whole live-data init: restyles both live charts, removes their series and
            // resets the selection counter and grid colours. The read-file charts are untouched.
            RealData_CurveInit();
        }

        /// <summary>
        /// (讀檔) 選擇清除四曲線Button
        /// </summary>
        private void ReadFileClear_button_Click(object sender, EventArgs e)
        {
            // Reruns the whole read-file init; the live charts and RealDataSelCount are untouched.
            ReadFile_CurveInit();
        }
        #endregion

        #endregion

        #endregion

        #endregion
    }
}
