namespace Form_MAIN.Src.View.TCC_UI
{
    public class TCC_CurveUI_Pattem01 : System.Windows.Forms.UserControl
    {
        private static TCC_CurveUI_Pattem01 _singleton = null;

        private int My_Language;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region singleton
        public static TCC_CurveUI_Pattem01 Instance()
        {
            if (_singleton == null)
            {
                _singleton = (new TCC_CurveUI_Pattem01()
                {
                    Dock = System.Windows.Forms.DockStyle.Fill
                });
            }

            return _singleton;
        }
        #endregion

        #region 即時顯示曲線的畫圖Index
        public int RealDataSelCount { get; set; }
        #endregion

        #region 讀檔顯示曲線的畫圖Index
        public int ReadFileSelCount { get; set; }
        #endregion

        public System.Windows.Forms.UserControl My_Product_UI =
            new System.Windows.Forms.UserControl();

        public TCC_CurveUI_Pattem01()
        {
            this.InitializeComponent();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        public void GraphPageInit(System.Windows.Forms.UserControl product_ui, int language)
        {
            this.My_Product_UI = product_ui;
            this.My_Language = language;

            this.UiTextInit();

            this.RealData_CurveInit();
            this.ReadFile_CurveInit();
        }

        public void UiTextInit()
        {
            switch (this.My_Language)
            {
                case 0:  // English
                    this.RealDataClear_button.Text = "Curve Clear";
                    this.SuperTabItem1.Text = "Time / Torque";
                    this.SuperTabItem2.Text = "Time / Angle";

                    this.ReadFileClear_button.Text = "(ReadFile) Curve Clear";
                    this.SuperTabItem3.Text = "(ReadFile) Time / Torque";
                    this.SuperTabItem4.Text = "(ReadFile) Time / Angle";
                    break;
                case 1:  // Taiwan
                    this.RealDataClear_button.Text = "曲線清除";
                    this.SuperTabItem1.Text = "時間 / 扭力";
                    this.SuperTabItem2.Text = "時間 / 角度";

                    this.ReadFileClear_button.Text = "(讀檔) 曲線清除";
                    this.SuperTabItem3.Text = "(讀檔) 時間 / 扭力";
                    this.SuperTabItem4.Text = "(讀檔) 時間 / 角度";
                    break;
                case 2:  // China
                    this.RealDataClear_button.Text = "曲线清除";
                    this.SuperTabItem1.Text = "时间 / 扭力";
                    this.SuperTabItem2.Text = "时间 / 角度";

                    this.ReadFileClear_button.Text = "(读档) 曲线清除";
                    this.SuperTabItem3.Text = "(读档) 时间 / 扭力";
                    this.SuperTabItem4.Text = "(读档) 时间 / 角度";
                    break;
            }
        }

        public void AddXY(DevComponents.DotNetBar.Charts.ChartSeries series, double x, double y)
        {
            DevComponents.DotNetBar.Charts.SeriesPoint dAdd =
                new DevComponents.DotNetBar.Charts.SeriesPoint(x, y);

            series.SeriesPoints.Add(dAdd);
            dAdd.Dispose();
        }

        #region RealData Curve
        /// <summary> 曲線初始化 </summary>
        public void RealData_CurveInit()
        {
            DevComponents.DotNetBar.Charts.ChartXy chartXy1 =
                (DevComponents.DotNetBar.Charts.ChartXy)ChartControl1.ChartPanel.ChartContainers[0];

            DevComponents.DotNetBar.Charts.ChartXy chartXy2 =
                (DevComponents.DotNetBar.Charts.ChartXy)ChartControl2.ChartPanel.ChartContainers[0];

            this.RealData_SetAllGraph(chartXy1, chartXy2);
            this.RealData_ClearAllGraph(chartXy1, chartXy2);

            this.RealData_GraphSelInit();
        }

        /// <summary>
        /// Time / Torque
        /// Time / Angle
        /// </summary>
        /// <param name="chartXy1"></param>
        /// <param name="chartXy2"></param>
        private void RealData_SetAllGraph(
            DevComponents.DotNetBar.Charts.ChartXy chartXy1, DevComponents.DotNetBar.Charts.ChartXy chartXy2)
        {
            this.SetGraph01(chartXy1);
            this.SetGraph02(chartXy2);
        }

        /// <summary> 清除現在頁面的所有曲線點。 </summary>
        public void RealData_ClearAllGraph(
            DevComponents.DotNetBar.Charts.ChartXy chartXy1, DevComponents.DotNetBar.Charts.ChartXy chartXy2)
        {
            chartXy1.ChartSeries.Clear();
            chartXy2.ChartSeries.Clear();
        }

        /// <summary> 自動儲存現在頁面 </summary>
        public void AutoSaveGraph(System.Collections.Generic.Dictionary<int, Controller.SmartToolsrDefine.TCC_GraphData_Struct> MultiPointList)
        {
            switch (Controller.SmartToolsrDefine.ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case 0://English Version
                    SmartTools_Form.Instance().TCC_UI.AutoSaveGraph(MultiPointList);
                    break;
                case 1://Taiwan Version
                    SmartTools_Form.Instance().TCC_UI_TW.AutoSaveGraph(MultiPointList);
                    break;
                case 2://China Version
                    SmartTools_Form.Instance().TCC_UI_CN.AutoSaveGraph(MultiPointList);
                    break;
                default:
                    break;
            }
        }

        #region 即時顯示曲線的畫圖Index
        /// <summary> 初始化 </summary>
        public void RealData_GraphSelInit()
        {
            this.RealDataSelCount = 0;

            switch (this.My_Language)
            {
                case 0://English Version
                    SmartTools_Form.Instance().TCC_UI.RealData_DataGridViewColorInit();
                    break;
                case 1://Taiwan Version
                    SmartTools_Form.Instance().TCC_UI_TW.RealData_DataGridViewColorInit();
                    break;
                case 2://China Version
                    SmartTools_Form.Instance().TCC_UI_CN.RealData_DataGridViewColorInit();
                    break;
            }

        }
        #endregion
        #endregion

        #region Set RealData Graph
        #region Graph 01
        /// <summary> Set 曲線【Time / Torque】 </summary>
        public void SetGraph01(DevComponents.DotNetBar.Charts.ChartXy chartXy)
        {
            string[] title =
                this.SuperTabItem1.Text
                .Split(new string[] { " ",},
                System.StringSplitOptions.RemoveEmptyEntries);

            string titletext = title[0] + ":" + title[2];

            chartXy.Titles[0].Text = titletext;

            chartXy.AxisX.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;

            chartXy.AxisY.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;

            chartXy.ChartLineDisplayMode = (DevComponents.DotNetBar.Charts.ChartLineDisplayMode)3;
            chartXy.ChartSeriesVisualStyle.LineStyle.LineWidth = 3;
            chartXy.AxisX.CrosshairLabelVisualStyle.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.Yellow);
            chartXy.AxisY.CrosshairLabelVisualStyle.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.Yellow);

            chartXy.AxisX.CrosshairLabelVisualStyle.TextFormat = "#00.00";
            chartXy.AxisY.CrosshairLabelVisualStyle.TextFormat = "#000.00";

            DevComponents.DotNetBar.Charts.Style.ChartXyVisualStyle chartVS = chartXy.ChartVisualStyle;
            chartVS.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.White);
            chartVS.BorderThickness =
                new DevComponents.DotNetBar.Charts.Style.Thickness(1);
            chartVS.BorderColor =
                new DevComponents.DotNetBar.Charts.Style.BorderColor(System.Drawing.Color.Black);
            chartVS.Padding =
                new DevComponents.DotNetBar.Charts.Style.Padding(6);

            DevComponents.DotNetBar.Charts.Style.PointMarkerVisualStyle vsMarker = chartXy.ChartSeriesVisualStyle.MarkerVisualStyle;
            vsMarker.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.Green);
            vsMarker.Type = DevComponents.DotNetBar.Charts.PointMarkerType.Plus;
            vsMarker.Size = new System.Drawing.Size(8, 8);
        }
        #endregion

        #region Graph 02
        /// <summary> Set 曲線【Time / Angle】 </summary>
        public void SetGraph02(DevComponents.DotNetBar.Charts.ChartXy chartXy)
        {
            string[] title =
                this.SuperTabItem2.Text.Split(new string[] { " ", },
                System.StringSplitOptions.RemoveEmptyEntries);

            string titletext = title[0] + ":" + title[2];

            chartXy.Titles[0].Text = titletext;

            chartXy.AxisX.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
            chartXy.AxisY.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
            chartXy.ChartLineDisplayMode = (DevComponents.DotNetBar.Charts.ChartLineDisplayMode)3;
            chartXy.ChartSeriesVisualStyle.LineStyle.LineWidth = 3;
            chartXy.AxisX.CrosshairLabelVisualStyle.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.Yellow);
            chartXy.AxisY.CrosshairLabelVisualStyle.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.Yellow);

            chartXy.AxisX.CrosshairLabelVisualStyle.TextFormat = "#00.00";
            chartXy.AxisY.CrosshairLabelVisualStyle.TextFormat = "#00000";

            DevComponents.DotNetBar.Charts.Style.ChartXyVisualStyle chartVS = chartXy.ChartVisualStyle;
            chartVS.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.White);
            chartVS.BorderThickness =
                new DevComponents.DotNetBar.Charts.Style.Thickness(1);
            chartVS.BorderColor =
                new DevComponents.DotNetBar.Charts.Style.BorderColor(System.Drawing.Color.Black);
            chartVS.Padding =
                new DevComponents.DotNetBar.Charts.Style.Padding(6);

            DevComponents.DotNetBar.Charts.Style.PointMarkerVisualStyle vsMarker = chartXy.ChartSeriesVisualStyle.MarkerVisualStyle;
            vsMarker.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.Green);
            vsMarker.Type = DevComponents.DotNetBar.Charts.PointMarkerType.Plus;
            vsMarker.Size = new System.Drawing.Size(8, 8);
        }
        #endregion
        #endregion

        #region ReadFile Curve
        /// <summary> 曲線初始化 </summary>
        public void ReadFile_CurveInit()
        {
            DevComponents.DotNetBar.Charts.ChartXy chartXy1 =
                (DevComponents.DotNetBar.Charts.ChartXy)ChartControl3.ChartPanel.ChartContainers[0];

            DevComponents.DotNetBar.Charts.ChartXy chartXy2 =
                (DevComponents.DotNetBar.Charts.ChartXy)ChartControl4.ChartPanel.ChartContainers[0];

            this.ReadFile_SetAllGraph(chartXy1, chartXy2);
            this.ReadFile_ClearAllGraph(chartXy1, chartXy2);

            this.ReadFile_GraphSelInit();
        }

        /// <summary>
        /// Time / Torque
        /// Time / Angle
        /// </summary>
        /// <param name="chartXy1"></param>
        /// <param name="chartXy2"></param>
        private void ReadFile_SetAllGraph(
            DevComponents.DotNetBar.Charts.ChartXy chartXy1, DevComponents.DotNetBar.Charts.ChartXy chartXy2)
        {
            this.SetGraph03(chartXy1);
            this.SetGraph04(chartXy2);
        }

        /// <summary> 清除現在頁面的所有曲線點。 </summary>
        public void ReadFile_ClearAllGraph(
            DevComponents.DotNetBar.Charts.ChartXy chartXy1, DevComponents.DotNetBar.Charts.ChartXy chartXy2)
        {
            chartXy1.ChartSeries.Clear();
            chartXy2.ChartSeries.Clear();
        }

        #region 讀檔顯示曲線的畫圖Index
        /// <summary> 初始化 </summary>
        public void ReadFile_GraphSelInit()
        {
            this.ReadFileSelCount = 0;

            switch (this.My_Language)
            {
                case 0://English Version
                    SmartTools_Form.Instance().TCC_UI.ReadFile_DataGridViewColorInit();
                    break;

                case 1://Taiwan Version
                    SmartTools_Form.Instance().TCC_UI_TW.ReadFile_DataGridViewColorInit();
                    break;

                case 2://China Version
                    SmartTools_Form.Instance().TCC_UI_CN.ReadFile_DataGridViewColorInit();
                    break;
            }

        }
        #endregion
        #endregion

        #region Set ReadFile Graph
        #region Graph 03
        /// <summary> Set 曲線【(ReadFile) Time / Torque】 </summary>
        public void SetGraph03(DevComponents.DotNetBar.Charts.ChartXy chartXy)
        {
            string[] title =
                this.SuperTabItem3.Text.Split(new string[] { " ", },
                System.StringSplitOptions.RemoveEmptyEntries);

            string titletext = title[0] + " " + title[1] + ":" + title[3];

            chartXy.Titles[0].Text = titletext;

            chartXy.AxisX.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
            chartXy.AxisY.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
            chartXy.ChartLineDisplayMode = (DevComponents.DotNetBar.Charts.ChartLineDisplayMode)3;
            chartXy.ChartSeriesVisualStyle.LineStyle.LineWidth = 3;
            chartXy.AxisX.CrosshairLabelVisualStyle.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.Yellow);
            chartXy.AxisY.CrosshairLabelVisualStyle.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.Yellow);

            chartXy.AxisX.CrosshairLabelVisualStyle.TextFormat = "#00.00";
            chartXy.AxisY.CrosshairLabelVisualStyle.TextFormat = "#000.00";

            DevComponents.DotNetBar.Charts.Style.ChartXyVisualStyle chartVS = chartXy.ChartVisualStyle;
            chartVS.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.White);
            chartVS.BorderThickness =
                new DevComponents.DotNetBar.Charts.Style.Thickness(1);
            chartVS.BorderColor =
                new DevComponents.DotNetBar.Charts.Style.BorderColor(System.Drawing.Color.Black);
            chartVS.Padding =
                new DevComponents.DotNetBar.Charts.Style.Padding(6);

            DevComponents.DotNetBar.Charts.Style.PointMarkerVisualStyle vsMarker = chartXy.ChartSeriesVisualStyle.MarkerVisualStyle;
            vsMarker.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.Green);
            vsMarker.Type = DevComponents.DotNetBar.Charts.PointMarkerType.Plus;
            vsMarker.Size = new System.Drawing.Size(8, 8);
        }
        #endregion

        #region Graph 04
        /// <summary> Set 曲線【(ReadFile) Time / Angle】 </summary>
        public void SetGraph04(DevComponents.DotNetBar.Charts.ChartXy chartXy)
        {
            string[] title =
                this.SuperTabItem4.Text.Split(new string[] { " ", },
                System.StringSplitOptions.RemoveEmptyEntries);

            string titletext = title[0] + " " + title[1] + ":" + title[3];

            chartXy.Titles[0].Text = titletext;

            chartXy.AxisX.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
            chartXy.AxisY.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
            chartXy.ChartLineDisplayMode = (DevComponents.DotNetBar.Charts.ChartLineDisplayMode)3;
            chartXy.ChartSeriesVisualStyle.LineStyle.LineWidth = 3;
            chartXy.AxisX.CrosshairLabelVisualStyle.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.Yellow);
            chartXy.AxisY.CrosshairLabelVisualStyle.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.Yellow);

            chartXy.AxisX.CrosshairLabelVisualStyle.TextFormat = "#00.00";
            chartXy.AxisY.CrosshairLabelVisualStyle.TextFormat = "#00000";

            DevComponents.DotNetBar.Charts.Style.ChartXyVisualStyle chartVS = chartXy.ChartVisualStyle;
            chartVS.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.White);
            chartVS.BorderThickness =
                new DevComponents.DotNetBar.Charts.Style.Thickness(1);
            chartVS.BorderColor =
                new DevComponents.DotNetBar.Charts.Style.BorderColor(System.Drawing.Color.Black);
            chartVS.Padding =
                new DevComponents.DotNetBar.Charts.Style.Padding(6);

            DevComponents.DotNetBar.Charts.Style.PointMarkerVisualStyle vsMarker = chartXy.ChartSeriesVisualStyle.MarkerVisualStyle;
            vsMarker.Background =
                new DevComponents.DotNetBar.Charts.Style.Background(System.Drawing.Color.Green);
            vsMarker.Type = DevComponents.DotNetBar.Charts.PointMarkerType.Plus;
            vsMarker.Size = new System.Drawing.Size(8, 8);
        }
        #endregion
        #endregion

        private void RealDataClear_button_Click(object sender, System.EventArgs e)
        {
            this.RealData_CurveInit();
        }

        private void ReadFileClear_button_Click(object sender, System.EventArgs e)
        {
            this.ReadFile_CurveInit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevComponents.DotNetBar.Charts.ChartXy chartXy1 = new DevComponents.DotNetBar.Charts.ChartXy();
            DevComponents.DotNetBar.Charts.Style.Background background1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background2 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background3 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor1 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness1 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding1 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background4 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor2 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness2 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding2 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background5 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor3 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness3 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding3 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Padding padding4 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.ChartTitle chartTitle1 = new DevComponents.DotNetBar.Charts.ChartTitle();
            DevComponents.DotNetBar.Charts.Style.Padding padding5 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background6 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background7 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background8 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background9 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background10 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background11 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background12 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background13 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.ChartXy chartXy2 = new DevComponents.DotNetBar.Charts.ChartXy();
            DevComponents.DotNetBar.Charts.Style.Background background14 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background15 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background16 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor4 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness4 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding6 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background17 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor5 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness5 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding7 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background18 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor6 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness6 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding8 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Padding padding9 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.ChartTitle chartTitle2 = new DevComponents.DotNetBar.Charts.ChartTitle();
            DevComponents.DotNetBar.Charts.Style.Padding padding10 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background19 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background20 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background21 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background22 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background23 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background24 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background25 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background26 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.ChartXy chartXy3 = new DevComponents.DotNetBar.Charts.ChartXy();
            DevComponents.DotNetBar.Charts.Style.Background background27 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background28 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background29 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor7 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness7 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding11 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background30 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor8 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness8 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding12 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background31 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor9 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness9 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding13 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Padding padding14 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.ChartTitle chartTitle3 = new DevComponents.DotNetBar.Charts.ChartTitle();
            DevComponents.DotNetBar.Charts.Style.Padding padding15 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background32 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background33 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background34 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background35 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background36 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background37 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background38 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background39 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.ChartXy chartXy4 = new DevComponents.DotNetBar.Charts.ChartXy();
            DevComponents.DotNetBar.Charts.Style.Background background40 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background41 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background42 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor10 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness10 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding16 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background43 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor11 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness11 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding17 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background44 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor12 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness12 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding18 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Padding padding19 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.ChartTitle chartTitle4 = new DevComponents.DotNetBar.Charts.ChartTitle();
            DevComponents.DotNetBar.Charts.Style.Padding padding20 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background45 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background46 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background47 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background48 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background49 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background50 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background51 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background52 = new DevComponents.DotNetBar.Charts.Style.Background();
            this.SuperTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.SuperTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.ChartControl1 = new DevComponents.DotNetBar.Charts.ChartControl();
            this.SuperTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.ChartControl3 = new DevComponents.DotNetBar.Charts.ChartControl();
            this.SuperTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.ChartControl4 = new DevComponents.DotNetBar.Charts.ChartControl();
            this.SuperTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.ChartControl2 = new DevComponents.DotNetBar.Charts.ChartControl();
            this.SuperTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.panel41 = new System.Windows.Forms.Panel();
            this.ReadFileClear_button = new System.Windows.Forms.Button();
            this.RealDataClear_button = new System.Windows.Forms.Button();
            this.SuperTabControlPanel4.SuspendLayout();
            this.panel23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SuperTabControl1)).BeginInit();
            this.SuperTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.panel41.SuspendLayout();
            this.SuspendLayout();
            // 
            // SuperTabControlPanel4
            // 
            this.SuperTabControlPanel4.Controls.Add(this.panel23);
            this.SuperTabControlPanel4.Controls.Add(this.panel41);
            this.SuperTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SuperTabControlPanel4.Location = new System.Drawing.Point(0, 0);
            this.SuperTabControlPanel4.Name = "SuperTabControlPanel4";
            this.SuperTabControlPanel4.Size = new System.Drawing.Size(973, 419);
            this.SuperTabControlPanel4.TabIndex = 1;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.SuperTabControl1);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel23.Location = new System.Drawing.Point(0, 43);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(973, 376);
            this.panel23.TabIndex = 4;
            // 
            // SuperTabControl1
            // 
            this.SuperTabControl1.ControlBox.CloseBox.Name = "";
            this.SuperTabControl1.ControlBox.MenuBox.Name = "";
            this.SuperTabControl1.ControlBox.Name = "";
            this.SuperTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.SuperTabControl1.ControlBox.MenuBox,
            this.SuperTabControl1.ControlBox.CloseBox});
            this.SuperTabControl1.Controls.Add(this.superTabControlPanel5);
            this.SuperTabControl1.Controls.Add(this.superTabControlPanel1);
            this.SuperTabControl1.Controls.Add(this.superTabControlPanel2);
            this.SuperTabControl1.Controls.Add(this.superTabControlPanel3);
            this.SuperTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SuperTabControl1.Location = new System.Drawing.Point(0, 0);
            this.SuperTabControl1.Name = "SuperTabControl1";
            this.SuperTabControl1.ReorderTabsEnabled = true;
            this.SuperTabControl1.SelectedTabFont = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.SuperTabControl1.SelectedTabIndex = 0;
            this.SuperTabControl1.Size = new System.Drawing.Size(973, 376);
            this.SuperTabControl1.TabFont = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.SuperTabControl1.TabIndex = 0;
            this.SuperTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.SuperTabItem1,
            this.SuperTabItem2,
            this.SuperTabItem3,
            this.SuperTabItem4});
            this.SuperTabControl1.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Flat;
            this.SuperTabControl1.Text = "superTabControl1";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.ChartControl1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 24);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(973, 352);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.SuperTabItem1;
            // 
            // ChartControl1
            // 
            chartXy1.AxisX.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy1.AxisX.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy1.AxisX.Title.Name = null;
            chartXy1.AxisY.AxisAlignment = DevComponents.DotNetBar.Charts.AxisAlignment.Far;
            chartXy1.AxisY.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy1.AxisY.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy1.AxisY.Title.Name = null;
            chartXy1.ChartCrosshair.CrosshairLabelMode = DevComponents.DotNetBar.Charts.CrosshairLabelMode.Enhanced;
            background1.Color1 = System.Drawing.Color.White;
            chartXy1.ChartCrosshair.CrosshairVisualStyle.Background = background1;
            chartXy1.ChartCrosshair.HighlightPoints = true;
            chartXy1.ChartCrosshair.ShowCrosshairLabels = true;
            chartXy1.ChartCrosshair.ShowValueXLabels = true;
            chartXy1.ChartCrosshair.ShowValueXLine = true;
            chartXy1.ChartCrosshair.ShowValueYLabels = true;
            chartXy1.ChartCrosshair.ShowValueYLine = true;
            background2.Color1 = System.Drawing.Color.Yellow;
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Background = background2;
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Size = new System.Drawing.Size(15, 15);
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Type = DevComponents.DotNetBar.Charts.PointMarkerType.Plus;
            background3.Color1 = System.Drawing.Color.White;
            chartXy1.ChartVisualStyle.Background = background3;
            borderColor1.Bottom = System.Drawing.Color.Black;
            borderColor1.Left = System.Drawing.Color.Black;
            borderColor1.Right = System.Drawing.Color.Black;
            borderColor1.Top = System.Drawing.Color.Black;
            chartXy1.ChartVisualStyle.BorderColor = borderColor1;
            thickness1.Bottom = 1;
            thickness1.Left = 1;
            thickness1.Right = 1;
            thickness1.Top = 1;
            chartXy1.ChartVisualStyle.BorderThickness = thickness1;
            padding1.Bottom = 6;
            padding1.Left = 6;
            padding1.Right = 6;
            padding1.Top = 6;
            chartXy1.ChartVisualStyle.Padding = padding1;
            background4.Color1 = System.Drawing.Color.White;
            chartXy1.ContainerVisualStyles.Default.Background = background4;
            borderColor2.Bottom = System.Drawing.Color.DimGray;
            borderColor2.Left = System.Drawing.Color.DimGray;
            borderColor2.Right = System.Drawing.Color.DimGray;
            borderColor2.Top = System.Drawing.Color.DimGray;
            chartXy1.ContainerVisualStyles.Default.BorderColor = borderColor2;
            thickness2.Bottom = 1;
            thickness2.Left = 1;
            thickness2.Right = 1;
            thickness2.Top = 1;
            chartXy1.ContainerVisualStyles.Default.BorderThickness = thickness2;
            chartXy1.ContainerVisualStyles.Default.DropShadow.Enabled = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            padding2.Bottom = 6;
            padding2.Left = 6;
            padding2.Right = 6;
            padding2.Top = 6;
            chartXy1.ContainerVisualStyles.Default.Padding = padding2;
            chartXy1.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.MiddleLeft;
            chartXy1.Legend.AlignVerticalItems = true;
            background5.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            chartXy1.Legend.ChartLegendVisualStyles.Default.Background = background5;
            borderColor3.Bottom = System.Drawing.Color.Black;
            borderColor3.Left = System.Drawing.Color.Black;
            borderColor3.Right = System.Drawing.Color.Black;
            borderColor3.Top = System.Drawing.Color.Black;
            chartXy1.Legend.ChartLegendVisualStyles.Default.BorderColor = borderColor3;
            thickness3.Bottom = 1;
            thickness3.Left = 1;
            thickness3.Right = 1;
            thickness3.Top = 1;
            chartXy1.Legend.ChartLegendVisualStyles.Default.BorderThickness = thickness3;
            padding3.Bottom = 8;
            padding3.Left = 8;
            padding3.Right = 8;
            padding3.Top = 8;
            chartXy1.Legend.ChartLegendVisualStyles.Default.Margin = padding3;
            padding4.Bottom = 4;
            padding4.Left = 4;
            padding4.Right = 4;
            padding4.Top = 4;
            chartXy1.Legend.ChartLegendVisualStyles.Default.Padding = padding4;
            chartXy1.Legend.Direction = DevComponents.DotNetBar.Charts.Direction.BottomUp;
            chartXy1.Legend.MaxHorizontalPct = 75D;
            chartXy1.Legend.Placement = DevComponents.DotNetBar.Charts.Placement.Inside;
            chartXy1.Legend.Visible = true;
            chartXy1.Name = "ChartXy1";
            chartTitle1.ChartTitleVisualStyle.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.TopCenter;
            chartTitle1.ChartTitleVisualStyle.Font = new System.Drawing.Font("Georgia", 16F);
            padding5.Bottom = 8;
            padding5.Left = 8;
            padding5.Right = 8;
            padding5.Top = 8;
            chartTitle1.ChartTitleVisualStyle.Padding = padding5;
            chartTitle1.ChartTitleVisualStyle.TextColor = System.Drawing.Color.Navy;
            chartTitle1.Name = "Title1";
            chartTitle1.Text = "Chart Title";
            chartTitle1.XyAlignment = DevComponents.DotNetBar.Charts.XyAlignment.Top;
            chartXy1.Titles.Add(chartTitle1);
            this.ChartControl1.ChartPanel.ChartContainers.Add(chartXy1);
            this.ChartControl1.ChartPanel.Legend.Visible = false;
            this.ChartControl1.ChartPanel.Name = "PrimaryPanel";
            background6.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl1.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ArrowBackground = background6;
            background7.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl1.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ThumbBackground = background7;
            background8.Color1 = System.Drawing.Color.White;
            this.ChartControl1.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background8;
            background9.Color1 = System.Drawing.Color.White;
            this.ChartControl1.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background9;
            background10.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl1.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ArrowBackground = background10;
            background11.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl1.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ThumbBackground = background11;
            background12.Color1 = System.Drawing.Color.White;
            this.ChartControl1.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background12;
            background13.Color1 = System.Drawing.Color.White;
            this.ChartControl1.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background13;
            this.ChartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartControl1.Location = new System.Drawing.Point(0, 0);
            this.ChartControl1.Name = "ChartControl1";
            this.ChartControl1.Size = new System.Drawing.Size(973, 352);
            this.ChartControl1.TabIndex = 18;
            this.ChartControl1.Text = "chartControl1";
            // 
            // SuperTabItem1
            // 
            this.SuperTabItem1.AttachedControl = this.superTabControlPanel1;
            this.SuperTabItem1.GlobalItem = false;
            this.SuperTabItem1.Name = "SuperTabItem1";
            this.SuperTabItem1.Text = "Time && Torque";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.ChartControl3);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 24);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(973, 352);
            this.superTabControlPanel3.TabIndex = 2;
            this.superTabControlPanel3.TabItem = this.SuperTabItem3;
            // 
            // ChartControl3
            // 
            chartXy2.AxisX.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy2.AxisX.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy2.AxisX.Title.Name = null;
            chartXy2.AxisY.AxisAlignment = DevComponents.DotNetBar.Charts.AxisAlignment.Far;
            chartXy2.AxisY.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy2.AxisY.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy2.AxisY.Title.Name = null;
            chartXy2.ChartCrosshair.CrosshairLabelMode = DevComponents.DotNetBar.Charts.CrosshairLabelMode.Enhanced;
            background14.Color1 = System.Drawing.Color.White;
            chartXy2.ChartCrosshair.CrosshairVisualStyle.Background = background14;
            chartXy2.ChartCrosshair.HighlightPoints = true;
            chartXy2.ChartCrosshair.ShowCrosshairLabels = true;
            chartXy2.ChartCrosshair.ShowValueXLabels = true;
            chartXy2.ChartCrosshair.ShowValueXLine = true;
            chartXy2.ChartCrosshair.ShowValueYLabels = true;
            chartXy2.ChartCrosshair.ShowValueYLine = true;
            background15.Color1 = System.Drawing.Color.Yellow;
            chartXy2.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Background = background15;
            chartXy2.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Size = new System.Drawing.Size(15, 15);
            chartXy2.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Type = DevComponents.DotNetBar.Charts.PointMarkerType.Plus;
            background16.Color1 = System.Drawing.Color.White;
            chartXy2.ChartVisualStyle.Background = background16;
            borderColor4.Bottom = System.Drawing.Color.Black;
            borderColor4.Left = System.Drawing.Color.Black;
            borderColor4.Right = System.Drawing.Color.Black;
            borderColor4.Top = System.Drawing.Color.Black;
            chartXy2.ChartVisualStyle.BorderColor = borderColor4;
            thickness4.Bottom = 1;
            thickness4.Left = 1;
            thickness4.Right = 1;
            thickness4.Top = 1;
            chartXy2.ChartVisualStyle.BorderThickness = thickness4;
            padding6.Bottom = 6;
            padding6.Left = 6;
            padding6.Right = 6;
            padding6.Top = 6;
            chartXy2.ChartVisualStyle.Padding = padding6;
            background17.Color1 = System.Drawing.Color.White;
            chartXy2.ContainerVisualStyles.Default.Background = background17;
            borderColor5.Bottom = System.Drawing.Color.DimGray;
            borderColor5.Left = System.Drawing.Color.DimGray;
            borderColor5.Right = System.Drawing.Color.DimGray;
            borderColor5.Top = System.Drawing.Color.DimGray;
            chartXy2.ContainerVisualStyles.Default.BorderColor = borderColor5;
            thickness5.Bottom = 1;
            thickness5.Left = 1;
            thickness5.Right = 1;
            thickness5.Top = 1;
            chartXy2.ContainerVisualStyles.Default.BorderThickness = thickness5;
            chartXy2.ContainerVisualStyles.Default.DropShadow.Enabled = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            padding7.Bottom = 6;
            padding7.Left = 6;
            padding7.Right = 6;
            padding7.Top = 6;
            chartXy2.ContainerVisualStyles.Default.Padding = padding7;
            chartXy2.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.MiddleLeft;
            chartXy2.Legend.AlignVerticalItems = true;
            background18.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            chartXy2.Legend.ChartLegendVisualStyles.Default.Background = background18;
            borderColor6.Bottom = System.Drawing.Color.Black;
            borderColor6.Left = System.Drawing.Color.Black;
            borderColor6.Right = System.Drawing.Color.Black;
            borderColor6.Top = System.Drawing.Color.Black;
            chartXy2.Legend.ChartLegendVisualStyles.Default.BorderColor = borderColor6;
            thickness6.Bottom = 1;
            thickness6.Left = 1;
            thickness6.Right = 1;
            thickness6.Top = 1;
            chartXy2.Legend.ChartLegendVisualStyles.Default.BorderThickness = thickness6;
            padding8.Bottom = 8;
            padding8.Left = 8;
            padding8.Right = 8;
            padding8.Top = 8;
            chartXy2.Legend.ChartLegendVisualStyles.Default.Margin = padding8;
            padding9.Bottom = 4;
            padding9.Left = 4;
            padding9.Right = 4;
            padding9.Top = 4;
            chartXy2.Legend.ChartLegendVisualStyles.Default.Padding = padding9;
            chartXy2.Legend.Direction = DevComponents.DotNetBar.Charts.Direction.BottomUp;
            chartXy2.Legend.MaxHorizontalPct = 75D;
            chartXy2.Legend.Placement = DevComponents.DotNetBar.Charts.Placement.Inside;
            chartXy2.Legend.Visible = true;
            chartXy2.Name = "ChartXy1";
            chartTitle2.ChartTitleVisualStyle.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.TopCenter;
            chartTitle2.ChartTitleVisualStyle.Font = new System.Drawing.Font("Georgia", 16F);
            padding10.Bottom = 8;
            padding10.Left = 8;
            padding10.Right = 8;
            padding10.Top = 8;
            chartTitle2.ChartTitleVisualStyle.Padding = padding10;
            chartTitle2.ChartTitleVisualStyle.TextColor = System.Drawing.Color.Navy;
            chartTitle2.Name = "Title1";
            chartTitle2.Text = "Chart Title";
            chartTitle2.XyAlignment = DevComponents.DotNetBar.Charts.XyAlignment.Top;
            chartXy2.Titles.Add(chartTitle2);
            this.ChartControl3.ChartPanel.ChartContainers.Add(chartXy2);
            this.ChartControl3.ChartPanel.Legend.Visible = false;
            this.ChartControl3.ChartPanel.Name = "PrimaryPanel";
            background19.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl3.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ArrowBackground = background19;
            background20.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl3.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ThumbBackground = background20;
            background21.Color1 = System.Drawing.Color.White;
            this.ChartControl3.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background21;
            background22.Color1 = System.Drawing.Color.White;
            this.ChartControl3.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background22;
            background23.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl3.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ArrowBackground = background23;
            background24.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl3.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ThumbBackground = background24;
            background25.Color1 = System.Drawing.Color.White;
            this.ChartControl3.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background25;
            background26.Color1 = System.Drawing.Color.White;
            this.ChartControl3.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background26;
            this.ChartControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartControl3.Location = new System.Drawing.Point(0, 0);
            this.ChartControl3.Name = "ChartControl3";
            this.ChartControl3.Size = new System.Drawing.Size(973, 352);
            this.ChartControl3.TabIndex = 18;
            this.ChartControl3.Text = "chartControl1";
            // 
            // SuperTabItem3
            // 
            this.SuperTabItem3.AttachedControl = this.superTabControlPanel3;
            this.SuperTabItem3.GlobalItem = false;
            this.SuperTabItem3.Name = "SuperTabItem3";
            this.SuperTabItem3.Text = "(ReadFile) Time && Torque";
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Controls.Add(this.ChartControl4);
            this.superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel5.Location = new System.Drawing.Point(0, 24);
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.Size = new System.Drawing.Size(973, 352);
            this.superTabControlPanel5.TabIndex = 3;
            this.superTabControlPanel5.TabItem = this.SuperTabItem4;
            // 
            // ChartControl4
            // 
            chartXy3.AxisX.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy3.AxisX.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy3.AxisX.Title.Name = null;
            chartXy3.AxisY.AxisAlignment = DevComponents.DotNetBar.Charts.AxisAlignment.Far;
            chartXy3.AxisY.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy3.AxisY.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy3.AxisY.Title.Name = null;
            chartXy3.ChartCrosshair.CrosshairLabelMode = DevComponents.DotNetBar.Charts.CrosshairLabelMode.Enhanced;
            background27.Color1 = System.Drawing.Color.White;
            chartXy3.ChartCrosshair.CrosshairVisualStyle.Background = background27;
            chartXy3.ChartCrosshair.HighlightPoints = true;
            chartXy3.ChartCrosshair.ShowCrosshairLabels = true;
            chartXy3.ChartCrosshair.ShowValueXLabels = true;
            chartXy3.ChartCrosshair.ShowValueXLine = true;
            chartXy3.ChartCrosshair.ShowValueYLabels = true;
            chartXy3.ChartCrosshair.ShowValueYLine = true;
            background28.Color1 = System.Drawing.Color.Yellow;
            chartXy3.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Background = background28;
            chartXy3.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Size = new System.Drawing.Size(15, 15);
            chartXy3.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Type = DevComponents.DotNetBar.Charts.PointMarkerType.Plus;
            background29.Color1 = System.Drawing.Color.White;
            chartXy3.ChartVisualStyle.Background = background29;
            borderColor7.Bottom = System.Drawing.Color.Black;
            borderColor7.Left = System.Drawing.Color.Black;
            borderColor7.Right = System.Drawing.Color.Black;
            borderColor7.Top = System.Drawing.Color.Black;
            chartXy3.ChartVisualStyle.BorderColor = borderColor7;
            thickness7.Bottom = 1;
            thickness7.Left = 1;
            thickness7.Right = 1;
            thickness7.Top = 1;
            chartXy3.ChartVisualStyle.BorderThickness = thickness7;
            padding11.Bottom = 6;
            padding11.Left = 6;
            padding11.Right = 6;
            padding11.Top = 6;
            chartXy3.ChartVisualStyle.Padding = padding11;
            background30.Color1 = System.Drawing.Color.White;
            chartXy3.ContainerVisualStyles.Default.Background = background30;
            borderColor8.Bottom = System.Drawing.Color.DimGray;
            borderColor8.Left = System.Drawing.Color.DimGray;
            borderColor8.Right = System.Drawing.Color.DimGray;
            borderColor8.Top = System.Drawing.Color.DimGray;
            chartXy3.ContainerVisualStyles.Default.BorderColor = borderColor8;
            thickness8.Bottom = 1;
            thickness8.Left = 1;
            thickness8.Right = 1;
            thickness8.Top = 1;
            chartXy3.ContainerVisualStyles.Default.BorderThickness = thickness8;
            chartXy3.ContainerVisualStyles.Default.DropShadow.Enabled = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            padding12.Bottom = 6;
            padding12.Left = 6;
            padding12.Right = 6;
            padding12.Top = 6;
            chartXy3.ContainerVisualStyles.Default.Padding = padding12;
            chartXy3.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.MiddleLeft;
            chartXy3.Legend.AlignVerticalItems = true;
            background31.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            chartXy3.Legend.ChartLegendVisualStyles.Default.Background = background31;
            borderColor9.Bottom = System.Drawing.Color.Black;
            borderColor9.Left = System.Drawing.Color.Black;
            borderColor9.Right = System.Drawing.Color.Black;
            borderColor9.Top = System.Drawing.Color.Black;
            chartXy3.Legend.ChartLegendVisualStyles.Default.BorderColor = borderColor9;
            thickness9.Bottom = 1;
            thickness9.Left = 1;
            thickness9.Right = 1;
            thickness9.Top = 1;
            chartXy3.Legend.ChartLegendVisualStyles.Default.BorderThickness = thickness9;
            padding13.Bottom = 8;
            padding13.Left = 8;
            padding13.Right = 8;
            padding13.Top = 8;
            chartXy3.Legend.ChartLegendVisualStyles.Default.Margin = padding13;
            padding14.Bottom = 4;
            padding14.Left = 4;
            padding14.Right = 4;
            padding14.Top = 4;
            chartXy3.Legend.ChartLegendVisualStyles.Default.Padding = padding14;
            chartXy3.Legend.Direction = DevComponents.DotNetBar.Charts.Direction.BottomUp;
            chartXy3.Legend.MaxHorizontalPct = 75D;
            chartXy3.Legend.Placement = DevComponents.DotNetBar.Charts.Placement.Inside;
            chartXy3.Legend.Visible = true;
            chartXy3.Name = "ChartXy1";
            chartTitle3.ChartTitleVisualStyle.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.TopCenter;
            chartTitle3.ChartTitleVisualStyle.Font = new System.Drawing.Font("Georgia", 16F);
            padding15.Bottom = 8;
            padding15.Left = 8;
            padding15.Right = 8;
            padding15.Top = 8;
            chartTitle3.ChartTitleVisualStyle.Padding = padding15;
            chartTitle3.ChartTitleVisualStyle.TextColor = System.Drawing.Color.Navy;
            chartTitle3.Name = "Title1";
            chartTitle3.Text = "Chart Title";
            chartTitle3.XyAlignment = DevComponents.DotNetBar.Charts.XyAlignment.Top;
            chartXy3.Titles.Add(chartTitle3);
            this.ChartControl4.ChartPanel.ChartContainers.Add(chartXy3);
            this.ChartControl4.ChartPanel.Legend.Visible = false;
            this.ChartControl4.ChartPanel.Name = "PrimaryPanel";
            background32.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl4.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ArrowBackground = background32;
            background33.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl4.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ThumbBackground = background33;
            background34.Color1 = System.Drawing.Color.White;
            this.ChartControl4.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background34;
            background35.Color1 = System.Drawing.Color.White;
            this.ChartControl4.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background35;
            background36.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl4.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ArrowBackground = background36;
            background37.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl4.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ThumbBackground = background37;
            background38.Color1 = System.Drawing.Color.White;
            this.ChartControl4.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background38;
            background39.Color1 = System.Drawing.Color.White;
            this.ChartControl4.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background39;
            this.ChartControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartControl4.Location = new System.Drawing.Point(0, 0);
            this.ChartControl4.Name = "ChartControl4";
            this.ChartControl4.Size = new System.Drawing.Size(973, 352);
            this.ChartControl4.TabIndex = 18;
            this.ChartControl4.Text = "chartControl1";
            // 
            // SuperTabItem4
            // 
            this.SuperTabItem4.AttachedControl = this.superTabControlPanel5;
            this.SuperTabItem4.GlobalItem = false;
            this.SuperTabItem4.Name = "SuperTabItem4";
            this.SuperTabItem4.Text = "(ReadFile) Time && Angle";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.ChartControl2);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 24);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(973, 352);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.SuperTabItem2;
            // 
            // ChartControl2
            // 
            chartXy4.AxisX.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy4.AxisX.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy4.AxisX.Title.Name = null;
            chartXy4.AxisY.AxisAlignment = DevComponents.DotNetBar.Charts.AxisAlignment.Far;
            chartXy4.AxisY.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy4.AxisY.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy4.AxisY.Title.Name = null;
            chartXy4.ChartCrosshair.CrosshairLabelMode = DevComponents.DotNetBar.Charts.CrosshairLabelMode.Enhanced;
            background40.Color1 = System.Drawing.Color.White;
            chartXy4.ChartCrosshair.CrosshairVisualStyle.Background = background40;
            chartXy4.ChartCrosshair.HighlightPoints = true;
            chartXy4.ChartCrosshair.ShowCrosshairLabels = true;
            chartXy4.ChartCrosshair.ShowValueXLabels = true;
            chartXy4.ChartCrosshair.ShowValueXLine = true;
            chartXy4.ChartCrosshair.ShowValueYLabels = true;
            chartXy4.ChartCrosshair.ShowValueYLine = true;
            background41.Color1 = System.Drawing.Color.Yellow;
            chartXy4.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Background = background41;
            chartXy4.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Size = new System.Drawing.Size(15, 15);
            chartXy4.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Type = DevComponents.DotNetBar.Charts.PointMarkerType.Plus;
            background42.Color1 = System.Drawing.Color.White;
            chartXy4.ChartVisualStyle.Background = background42;
            borderColor10.Bottom = System.Drawing.Color.Black;
            borderColor10.Left = System.Drawing.Color.Black;
            borderColor10.Right = System.Drawing.Color.Black;
            borderColor10.Top = System.Drawing.Color.Black;
            chartXy4.ChartVisualStyle.BorderColor = borderColor10;
            thickness10.Bottom = 1;
            thickness10.Left = 1;
            thickness10.Right = 1;
            thickness10.Top = 1;
            chartXy4.ChartVisualStyle.BorderThickness = thickness10;
            padding16.Bottom = 6;
            padding16.Left = 6;
            padding16.Right = 6;
            padding16.Top = 6;
            chartXy4.ChartVisualStyle.Padding = padding16;
            background43.Color1 = System.Drawing.Color.White;
            chartXy4.ContainerVisualStyles.Default.Background = background43;
            borderColor11.Bottom = System.Drawing.Color.DimGray;
            borderColor11.Left = System.Drawing.Color.DimGray;
            borderColor11.Right = System.Drawing.Color.DimGray;
            borderColor11.Top = System.Drawing.Color.DimGray;
            chartXy4.ContainerVisualStyles.Default.BorderColor = borderColor11;
            thickness11.Bottom = 1;
            thickness11.Left = 1;
            thickness11.Right = 1;
            thickness11.Top = 1;
            chartXy4.ContainerVisualStyles.Default.BorderThickness = thickness11;
            chartXy4.ContainerVisualStyles.Default.DropShadow.Enabled = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            padding17.Bottom = 6;
            padding17.Left = 6;
            padding17.Right = 6;
            padding17.Top = 6;
            chartXy4.ContainerVisualStyles.Default.Padding = padding17;
            chartXy4.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.MiddleLeft;
            chartXy4.Legend.AlignVerticalItems = true;
            background44.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            chartXy4.Legend.ChartLegendVisualStyles.Default.Background = background44;
            borderColor12.Bottom = System.Drawing.Color.Black;
            borderColor12.Left = System.Drawing.Color.Black;
            borderColor12.Right = System.Drawing.Color.Black;
            borderColor12.Top = System.Drawing.Color.Black;
            chartXy4.Legend.ChartLegendVisualStyles.Default.BorderColor = borderColor12;
            thickness12.Bottom = 1;
            thickness12.Left = 1;
            thickness12.Right = 1;
            thickness12.Top = 1;
            chartXy4.Legend.ChartLegendVisualStyles.Default.BorderThickness = thickness12;
            padding18.Bottom = 8;
            padding18.Left = 8;
            padding18.Right = 8;
            padding18.Top = 8;
            chartXy4.Legend.ChartLegendVisualStyles.Default.Margin = padding18;
            padding19.Bottom = 4;
            padding19.Left = 4;
            padding19.Right = 4;
            padding19.Top = 4;
            chartXy4.Legend.ChartLegendVisualStyles.Default.Padding = padding19;
            chartXy4.Legend.Direction = DevComponents.DotNetBar.Charts.Direction.BottomUp;
            chartXy4.Legend.MaxHorizontalPct = 75D;
            chartXy4.Legend.Placement = DevComponents.DotNetBar.Charts.Placement.Inside;
            chartXy4.Legend.Visible = true;
            chartXy4.Name = "ChartXy1";
            chartTitle4.ChartTitleVisualStyle.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.TopCenter;
            chartTitle4.ChartTitleVisualStyle.Font = new System.Drawing.Font("Georgia", 16F);
            padding20.Bottom = 8;
            padding20.Left = 8;
            padding20.Right = 8;
            padding20.Top = 8;
            chartTitle4.ChartTitleVisualStyle.Padding = padding20;
            chartTitle4.ChartTitleVisualStyle.TextColor = System.Drawing.Color.Navy;
            chartTitle4.Name = "Title1";
            chartTitle4.Text = "Chart Title";
            chartTitle4.XyAlignment = DevComponents.DotNetBar.Charts.XyAlignment.Top;
            chartXy4.Titles.Add(chartTitle4);
            this.ChartControl2.ChartPanel.ChartContainers.Add(chartXy4);
            this.ChartControl2.ChartPanel.Legend.Visible = false;
            this.ChartControl2.ChartPanel.Name = "PrimaryPanel";
            background45.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl2.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ArrowBackground = background45;
            background46.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl2.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ThumbBackground = background46;
            background47.Color1 = System.Drawing.Color.White;
            this.ChartControl2.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background47;
            background48.Color1 = System.Drawing.Color.White;
            this.ChartControl2.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background48;
            background49.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl2.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ArrowBackground = background49;
            background50.Color1 = System.Drawing.Color.AliceBlue;
            this.ChartControl2.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ThumbBackground = background50;
            background51.Color1 = System.Drawing.Color.White;
            this.ChartControl2.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background51;
            background52.Color1 = System.Drawing.Color.White;
            this.ChartControl2.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background52;
            this.ChartControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartControl2.Location = new System.Drawing.Point(0, 0);
            this.ChartControl2.Name = "ChartControl2";
            this.ChartControl2.Size = new System.Drawing.Size(973, 352);
            this.ChartControl2.TabIndex = 18;
            this.ChartControl2.Text = "chartControl1";
            // 
            // SuperTabItem2
            // 
            this.SuperTabItem2.AttachedControl = this.superTabControlPanel2;
            this.SuperTabItem2.GlobalItem = false;
            this.SuperTabItem2.Name = "SuperTabItem2";
            this.SuperTabItem2.Text = "Time && Angle";
            // 
            // panel41
            // 
            this.panel41.BackColor = System.Drawing.Color.White;
            this.panel41.Controls.Add(this.ReadFileClear_button);
            this.panel41.Controls.Add(this.RealDataClear_button);
            this.panel41.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel41.Location = new System.Drawing.Point(0, 0);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(973, 43);
            this.panel41.TabIndex = 3;
            // 
            // ReadFileClear_button
            // 
            this.ReadFileClear_button.Location = new System.Drawing.Point(191, 9);
            this.ReadFileClear_button.Name = "ReadFileClear_button";
            this.ReadFileClear_button.Size = new System.Drawing.Size(126, 23);
            this.ReadFileClear_button.TabIndex = 15;
            this.ReadFileClear_button.Text = "(Read File) Curve Clear";
            this.ReadFileClear_button.UseVisualStyleBackColor = true;
            this.ReadFileClear_button.Click += new System.EventHandler(this.ReadFileClear_button_Click);
            // 
            // RealDataClear_button
            // 
            this.RealDataClear_button.Location = new System.Drawing.Point(7, 9);
            this.RealDataClear_button.Name = "RealDataClear_button";
            this.RealDataClear_button.Size = new System.Drawing.Size(75, 23);
            this.RealDataClear_button.TabIndex = 14;
            this.RealDataClear_button.Text = "Curve Clear";
            this.RealDataClear_button.UseVisualStyleBackColor = true;
            this.RealDataClear_button.Click += new System.EventHandler(this.RealDataClear_button_Click);
            // 
            // TCC_CurveUI_Pattem01
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.SuperTabControlPanel4);
            this.Name = "TCC_CurveUI_Pattem01";
            this.Size = new System.Drawing.Size(973, 419);
            this.SuperTabControlPanel4.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SuperTabControl1)).EndInit();
            this.SuperTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel5.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.panel41.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.SuperTabControlPanel SuperTabControlPanel4;
        private System.Windows.Forms.Panel panel23;
        internal DevComponents.DotNetBar.SuperTabControl SuperTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private System.Windows.Forms.Panel panel41;
        private System.Windows.Forms.Button RealDataClear_button;
        internal DevComponents.DotNetBar.Charts.ChartControl ChartControl1;
        internal DevComponents.DotNetBar.Charts.ChartControl ChartControl2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        internal DevComponents.DotNetBar.Charts.ChartControl ChartControl4;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        internal DevComponents.DotNetBar.Charts.ChartControl ChartControl3;
        private System.Windows.Forms.Button ReadFileClear_button;
        internal DevComponents.DotNetBar.SuperTabItem SuperTabItem3;
        internal DevComponents.DotNetBar.SuperTabItem SuperTabItem2;
        internal DevComponents.DotNetBar.SuperTabItem SuperTabItem1;
        internal DevComponents.DotNetBar.SuperTabItem SuperTabItem4;
    }
}
