using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Charts;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI_MAIN : UserControl
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            ChartXy chartXy1 = new ChartXy();
            DevComponents.DotNetBar.Charts.Style.Background crosshairBackground1 = new DevComponents.DotNetBar.Charts.Style.Background();
            ChartSeries chartSeries1 = new ChartSeries();
            SeriesPoint seriesPoint1 = new SeriesPoint();
            SeriesPoint seriesPoint2 = new SeriesPoint();
            SeriesPoint seriesPoint3 = new SeriesPoint();
            SeriesPoint seriesPoint4 = new SeriesPoint();
            SeriesPoint seriesPoint5 = new SeriesPoint();
            DevComponents.DotNetBar.Charts.Style.Background markerHighlightBackground1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background chartBackground1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor chartBorderColor1 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness chartBorderThickness1 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding chartPadding1 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background containerBackground1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor containerBorderColor1 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness containerBorderThickness1 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding containerPadding1 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background legendBackground1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor legendBorderColor1 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness legendBorderThickness1 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding legendMargin1 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Padding legendPadding1 = new DevComponents.DotNetBar.Charts.Style.Padding();
            ChartTitle chartTitle1 = new ChartTitle();
            DevComponents.DotNetBar.Charts.Style.Padding titlePadding1 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background hScrollArrowBackground1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background hScrollThumbBackground1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background hScrollSelectedArrowBackground1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background hScrollSelectedThumbBackground1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background vScrollArrowBackground1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background vScrollThumbBackground1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background vScrollSelectedArrowBackground1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background vScrollSelectedThumbBackground1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            ChartXy chartXy2 = new ChartXy();
            DevComponents.DotNetBar.Charts.Style.Background crosshairBackground2 = new DevComponents.DotNetBar.Charts.Style.Background();
            ChartSeries chartSeries2 = new ChartSeries();
            SeriesPoint seriesPoint6 = new SeriesPoint();
            SeriesPoint seriesPoint7 = new SeriesPoint();
            SeriesPoint seriesPoint8 = new SeriesPoint();
            SeriesPoint seriesPoint9 = new SeriesPoint();
            SeriesPoint seriesPoint10 = new SeriesPoint();
            DevComponents.DotNetBar.Charts.Style.Background markerHighlightBackground2 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background chartBackground2 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor chartBorderColor2 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness chartBorderThickness2 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding chartPadding2 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background containerBackground2 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor containerBorderColor2 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness containerBorderThickness2 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding containerPadding2 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background legendBackground2 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor legendBorderColor2 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness legendBorderThickness2 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding legendMargin2 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Padding legendPadding2 = new DevComponents.DotNetBar.Charts.Style.Padding();
            ChartTitle chartTitle2 = new ChartTitle();
            DevComponents.DotNetBar.Charts.Style.Padding titlePadding2 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background hScrollArrowBackground2 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background hScrollThumbBackground2 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background hScrollSelectedArrowBackground2 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background hScrollSelectedThumbBackground2 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background vScrollArrowBackground2 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background vScrollThumbBackground2 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background vScrollSelectedArrowBackground2 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background vScrollSelectedThumbBackground2 = new DevComponents.DotNetBar.Charts.Style.Background();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PTT_UI_MAIN));
            Comm_DN_DataRead_tabPage = new TabPage();
            dataGridView2 = new DataGridView();
            TS_Load_comboBox = new ComboBox();
            TS_Fasten_label = new Label();
            DL_DateTimeUnit_comboBox = new ComboBox();
            DL_IntervalTime_label = new Label();
            DL_Time_Binning_checkBox = new CheckBox();
            DL_RealTime_checkBox = new CheckBox();
            DL_DateTimePicker1 = new DateTimePicker();
            ReadDL_button3 = new Button();
            Comm_DN_Chart_tabPage = new TabPage();
            Chart1 = new ChartControl();
            dataGridView1 = new DataGridView();
            Comm_DN_Data_tabPage = new TabPage();
            Comm_DN_tabControl = new System.Windows.Forms.TabControl();
            Comm_DN_ChartRead_tabPage = new TabPage();
            Chart2 = new ChartControl();
            RDL_button1 = new Button();
            ReadDL_Title_label = new Label();
            RDL_button2 = new Button();
            ReadDL_button2 = new Button();
            PTT_Common_superTabItem3 = new SuperTabItem();
            Para_superTabControlPanel4 = new SuperTabControlPanel();
            DisplayGraph_panel = new System.Windows.Forms.Panel();
            RDL_Title_label = new Label();
            RDL_button3 = new Button();
            HDL_buttonX1 = new ButtonX();
            HDL_Title_label = new Label();
            ReadDL_button1 = new Button();
            flowLayoutPanel1 = new FlowLayoutPanel();
            DL_Title_checkBox = new System.Windows.Forms.CheckBox();
            PTT_Common_superTabItem2 = new SuperTabItem();
            Para_superTabControlPanel3 = new SuperTabControlPanel();
            Display_panel = new System.Windows.Forms.Panel();
            PTT_Common_superTabItem1 = new SuperTabItem();
            Para_superTabControlPanel2 = new SuperTabControlPanel();
            RDL_panel8 = new System.Windows.Forms.Panel();
            RDL_groupBox = new System.Windows.Forms.GroupBox();
            CurveCheck_checkBox = new System.Windows.Forms.CheckBox();
            TS_Load_label = new Label();
            HDL_buttonX2 = new ButtonX();
            TS_Fasten_comboBox = new ComboBox();
            TS_Title_label = new Label();
            Para_expandableSplitter = new ExpandableSplitter();
            PTT_superTabControl = new SuperTabControl();
            superTabControlPanel3 = new SuperTabControlPanel();
            Para_superTabControlPanel1 = new System.Windows.Forms.Panel();
            PTT_Cofig_panel3 = new System.Windows.Forms.Panel();
            PTT_Cofig_panel2 = new System.Windows.Forms.Panel();
            PTT_Set_groupBox = new System.Windows.Forms.GroupBox();
            PTT_Set_textBox1 = new System.Windows.Forms.TextBox();
            PTT_Set_label1 = new Label();
            PTT_Set_comboBox1 = new System.Windows.Forms.ComboBox();
            PTT_Set_button = new Button();
            PTT_Set_Title_label = new Label();
            comboBox4 = new ComboBox();
            PTT_Tool_switchButton = new SwitchButton();
            PTT_Tool_groupBox = new GroupBox();
            PTT_Tool_button = new Button();
            PTT_Tool_Title_label = new Label();
            PTT_Barcode_groupBox = new GroupBox();
            PTT_Barcode_button = new Button();
            PTT_Barcode_Title_label = new Label();
            PTT_Set_switchButton = new SwitchButton();
            PTT_Barcode_switchButton = new SwitchButton();
            PTT_CtrlAll_switchButton = new SwitchButton();
            PTT_JobName_switchButton = new SwitchButton();
            PTT_JobName_groupBox = new System.Windows.Forms.GroupBox();
            PTT_JobName_button = new Button();
            PTT_JobName_Title_label = new Label();
            PTT_Cofig_panel1 = new System.Windows.Forms.Panel();
            PTT_Info_GroupBox = new System.Windows.Forms.GroupBox();
            PTT_TI_label8 = new Label();
            PTT_TI_textBox8 = new System.Windows.Forms.TextBox();
            PTT_TI_label2 = new Label();
            PTT_TI_textBox9 = new System.Windows.Forms.TextBox();
            PTT_TI_label1 = new Label();
            PTT_TI_label9 = new Label();
            PTT_TI_textBox2 = new System.Windows.Forms.TextBox();
            PTT_DI_label3 = new Label();
            PTT_TI_textBox1 = new System.Windows.Forms.TextBox();
            PTT_TI_Title_label = new Label();
            PTT_DI_textBox4 = new System.Windows.Forms.TextBox();
            PTT_DI_label4 = new Label();
            PTT_DI_Title_label = new Label();
            PTT_TI_label10 = new Label();
            PTT_TI_textBox10 = new System.Windows.Forms.TextBox();
            PTT_DI_textBox1 = new System.Windows.Forms.TextBox();
            PTT_TI_textBox7 = new System.Windows.Forms.TextBox();
            PTT_TI_textBox6 = new System.Windows.Forms.TextBox();
            PTT_TI_textBox4 = new System.Windows.Forms.TextBox();
            PTT_DI_label1 = new Label();
            PTT_TI_label4 = new Label();
            PTT_DI_textBox3 = new System.Windows.Forms.TextBox();
            PTT_TI_label6 = new Label();
            PTT_TI_textBox3 = new System.Windows.Forms.TextBox();
            PTT_TI_label3 = new Label();
            PTT_DI_textBox2 = new System.Windows.Forms.TextBox();
            PTT_DI_label2 = new Label();
            PTT_TI_textBox5 = new System.Windows.Forms.TextBox();
            PTT_superTabItem1 = new SuperTabItem();
            superTabControlPanel2 = new SuperTabControlPanel();
            Para_TopCommand_Bar_expandablePanel = new ExpandablePanel();
            Para_groupBox = new System.Windows.Forms.GroupBox();
            PTT_ToolName_label = new Label();
            LogDisplay_button = new Button();
            PTT_ToolName_textBox = new System.Windows.Forms.TextBox();
            PTT_Guide_label = new Label();
            PTT_ToolID_textBox = new System.Windows.Forms.TextBox();
            PTT_NickName_textBox = new System.Windows.Forms.TextBox();
            PTT_Log_checkBox = new System.Windows.Forms.CheckBox();
            PTT_Identity_textBox = new System.Windows.Forms.TextBox();
            PTT_NickName_label = new Label();
            PTT_ToolID_label = new Label();
            PTT_Identity_label = new Label();
            PTT_Load_buttonX = new ButtonX();
            PTT_Lock_buttonX = new ButtonX();
            PTT_Guide_buttonX6 = new ButtonX();
            PTT_JobID_label = new Label();
            PTT_Guide_buttonX3 = new ButtonX();
            PTT_Guide_buttonX5 = new ButtonX();
            PTT_Guide_buttonX2 = new ButtonX();
            PTT_Guide_buttonX4 = new ButtonX();
            PTT_JobID_textBox = new System.Windows.Forms.TextBox();
            PTT_Guide_buttonX1 = new ButtonX();
            PTT_CSVToConf_buttonX = new ButtonX();
            PTT_SeqID_textBox = new System.Windows.Forms.TextBox();
            PTT_ConfToCSV_buttonX = new ButtonX();
            PTT_Quit_buttonX = new ButtonX();
            PTT_Clear_buttonX = new ButtonX();
            PTT_ResetController_buttonX = new ButtonX();
            PTT_Write_buttonX = new ButtonX();
            PTT_Enable_buttonX = new ButtonX();
            PTT_Confirm_buttonX = new ButtonX();
            PTT_Copy_buttonX = new ButtonX();
            PTT_Edit_buttonX = new ButtonX();
            PTT_Disable_buttonX = new ButtonX();
            Comm_DN_DataRead_tabPage.SuspendLayout();
            ((ISupportInitialize)dataGridView2).BeginInit();
            Comm_DN_Chart_tabPage.SuspendLayout();
            ((ISupportInitialize)dataGridView1).BeginInit();
            Comm_DN_Data_tabPage.SuspendLayout();
            Comm_DN_tabControl.SuspendLayout();
            Comm_DN_ChartRead_tabPage.SuspendLayout();
            Para_superTabControlPanel4.SuspendLayout();
            Para_superTabControlPanel3.SuspendLayout();
            Para_superTabControlPanel2.SuspendLayout();
            RDL_panel8.SuspendLayout();
            RDL_groupBox.SuspendLayout();
            ((ISupportInitialize)PTT_superTabControl).BeginInit();
            PTT_superTabControl.SuspendLayout();
            superTabControlPanel3.SuspendLayout();
            Para_superTabControlPanel1.SuspendLayout();
            PTT_Cofig_panel2.SuspendLayout();
            PTT_Set_groupBox.SuspendLayout();
            PTT_Tool_groupBox.SuspendLayout();
            PTT_Barcode_groupBox.SuspendLayout();
            PTT_JobName_groupBox.SuspendLayout();
            PTT_Cofig_panel1.SuspendLayout();
            PTT_Info_GroupBox.SuspendLayout();
            Para_TopCommand_Bar_expandablePanel.SuspendLayout();
            Para_groupBox.SuspendLayout();
            SuspendLayout();
            // 
            // Comm_DN_DataRead_tabPage
            // 
            Comm_DN_DataRead_tabPage.Controls.Add(dataGridView2);
            Comm_DN_DataRead_tabPage.Location = new Point(4, 24);
            Comm_DN_DataRead_tabPage.Name = "Comm_DN_DataRead_tabPage";
            Comm_DN_DataRead_tabPage.Padding = new Padding(3);
            Comm_DN_DataRead_tabPage.Size = new Size(965, 104);
            Comm_DN_DataRead_tabPage.TabIndex = 2;
            Comm_DN_DataRead_tabPage.Text = "讀取數據";
            Comm_DN_DataRead_tabPage.UseVisualStyleBackColor = true;
            // 
            // dataGridView2
            // 
            dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.False;
            dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView2.Dock = DockStyle.Fill;
            dataGridView2.Location = new Point(3, 3);
            dataGridView2.Name = "dataGridView2";
            dataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dataGridView2.RowHeadersWidth = 51;
            dataGridView2.RowTemplate.Height = 24;
            dataGridView2.Size = new Size(959, 98);
            dataGridView2.TabIndex = 2;
            dataGridView2.CellContentClick += DataGridView2_CellContentClick;
            dataGridView2.SortCompare += DataGridView2_SortCompare;
            // 
            // TS_Load_comboBox
            // 
            TS_Load_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            TS_Load_comboBox.Font = new Font("Times New Roman", 9F);
            TS_Load_comboBox.FormattingEnabled = true;
            TS_Load_comboBox.Items.AddRange(new object[] { "時間", "扭力", "角度" });
            TS_Load_comboBox.Location = new Point(73, 304);
            TS_Load_comboBox.Name = "TS_Load_comboBox";
            TS_Load_comboBox.Size = new Size(110, 23);
            TS_Load_comboBox.TabIndex = 117;
            TS_Load_comboBox.SelectedIndexChanged += TS_Load_comboBox_SelectedValueChanged;
            // 
            // TS_Fasten_label
            // 
            TS_Fasten_label.Location = new Point(8, 283);
            TS_Fasten_label.Name = "TS_Fasten_label";
            TS_Fasten_label.Size = new Size(59, 16);
            TS_Fasten_label.TabIndex = 116;
            TS_Fasten_label.Text = "擰緊：";
            // 
            // DL_DateTimeUnit_comboBox
            // 
            DL_DateTimeUnit_comboBox.BackColor = Color.White;
            DL_DateTimeUnit_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            DL_DateTimeUnit_comboBox.FlatStyle = FlatStyle.System;
            DL_DateTimeUnit_comboBox.Font = new Font("Courier New", 9F, FontStyle.Bold);
            DL_DateTimeUnit_comboBox.FormattingEnabled = true;
            DL_DateTimeUnit_comboBox.Items.AddRange(new object[] { "日", "時" });
            DL_DateTimeUnit_comboBox.Location = new Point(146, 227);
            DL_DateTimeUnit_comboBox.Name = "DL_DateTimeUnit_comboBox";
            DL_DateTimeUnit_comboBox.Size = new Size(58, 24);
            DL_DateTimeUnit_comboBox.TabIndex = 20;
            DL_DateTimeUnit_comboBox.Tag = "";
            DL_DateTimeUnit_comboBox.SelectedIndexChanged += DL_DateTimeUnit_comboBox_SelectedValueChanged;
            // 
            // DL_IntervalTime_label
            // 
            DL_IntervalTime_label.ImeMode = ImeMode.NoControl;
            DL_IntervalTime_label.Location = new Point(7, 207);
            DL_IntervalTime_label.Name = "DL_IntervalTime_label";
            DL_IntervalTime_label.Size = new Size(197, 16);
            DL_IntervalTime_label.TabIndex = 115;
            DL_IntervalTime_label.Text = "開啟時間 / 打包時間單位";
            // 
            // DL_Time_Binning_checkBox
            // 
            DL_Time_Binning_checkBox.ImeMode = ImeMode.NoControl;
            DL_Time_Binning_checkBox.Location = new Point(112, 186);
            DL_Time_Binning_checkBox.Name = "DL_Time_Binning_checkBox";
            DL_Time_Binning_checkBox.Size = new Size(101, 20);
            DL_Time_Binning_checkBox.TabIndex = 114;
            DL_Time_Binning_checkBox.Tag = "";
            DL_Time_Binning_checkBox.Text = "定時分檔";
            DL_Time_Binning_checkBox.UseVisualStyleBackColor = true;
            DL_Time_Binning_checkBox.CheckedChanged += DL_Time_Binning_checkBox_CheckedChanged;
            // 
            // DL_RealTime_checkBox
            // 
            DL_RealTime_checkBox.ImeMode = ImeMode.NoControl;
            DL_RealTime_checkBox.Location = new Point(10, 186);
            DL_RealTime_checkBox.Name = "DL_RealTime_checkBox";
            DL_RealTime_checkBox.Size = new Size(95, 20);
            DL_RealTime_checkBox.TabIndex = 113;
            DL_RealTime_checkBox.Text = "即時保存";
            DL_RealTime_checkBox.UseVisualStyleBackColor = true;
            // 
            // DL_DateTimePicker1
            // 
            DL_DateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm";
            DL_DateTimePicker1.Enabled = false;
            DL_DateTimePicker1.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            DL_DateTimePicker1.Format = DateTimePickerFormat.Custom;
            DL_DateTimePicker1.Location = new Point(10, 228);
            DL_DateTimePicker1.Name = "DL_DateTimePicker1";
            DL_DateTimePicker1.Size = new Size(131, 21);
            DL_DateTimePicker1.TabIndex = 112;
            // 
            // ReadDL_button3
            // 
            ReadDL_button3.Font = new Font("Times New Roman", 9F);
            ReadDL_button3.ImeMode = ImeMode.NoControl;
            ReadDL_button3.Location = new Point(168, 79);
            ReadDL_button3.Name = "ReadDL_button3";
            ReadDL_button3.Size = new Size(75, 23);
            ReadDL_button3.TabIndex = 95;
            ReadDL_button3.Text = "清除";
            ReadDL_button3.UseVisualStyleBackColor = true;
            ReadDL_button3.Click += ReadDL_button3_Click;
            // 
            // Comm_DN_Chart_tabPage
            // 
            Comm_DN_Chart_tabPage.Controls.Add(Chart1);
            Comm_DN_Chart_tabPage.Location = new Point(4, 24);
            Comm_DN_Chart_tabPage.Name = "Comm_DN_Chart_tabPage";
            Comm_DN_Chart_tabPage.Padding = new Padding(3);
            Comm_DN_Chart_tabPage.Size = new Size(965, 104);
            Comm_DN_Chart_tabPage.TabIndex = 1;
            Comm_DN_Chart_tabPage.Text = "擰緊圖表";
            Comm_DN_Chart_tabPage.UseVisualStyleBackColor = true;
            // 
            // Chart1
            // 
            chartXy1.AxisX.MajorGridLines.GridLinesVisualStyle.LineColor = Color.Gainsboro;
            chartXy1.AxisX.MinorGridLines.GridLinesVisualStyle.LineColor = Color.WhiteSmoke;
            chartXy1.AxisX.Title.Name = null;
            chartXy1.AxisY.AxisAlignment = AxisAlignment.Far;
            chartXy1.AxisY.MajorGridLines.GridLinesVisualStyle.LineColor = Color.Gainsboro;
            chartXy1.AxisY.MinorGridLines.GridLinesVisualStyle.LineColor = Color.WhiteSmoke;
            chartXy1.AxisY.Title.Name = null;
            chartXy1.ChartCrosshair.CrosshairLabelMode = CrosshairLabelMode.EachSeries;
            crosshairBackground1.Color1 = Color.White;
            chartXy1.ChartCrosshair.CrosshairVisualStyle.Background = crosshairBackground1;
            chartXy1.ChartCrosshair.HighlightPoints = true;
            chartXy1.ChartCrosshair.ShowCrosshairLabels = true;
            chartXy1.ChartCrosshair.ShowValueXLabels = true;
            chartXy1.ChartCrosshair.ShowValueXLine = true;
            chartXy1.ChartCrosshair.ShowValueYLabels = true;
            chartXy1.ChartCrosshair.ShowValueYLine = true;
            chartSeries1.CrosshairHighlightPoints = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            chartSeries1.EmptyValues = null;
            chartSeries1.Name = "時間";
            seriesPoint1.ValueX = 0D;
            seriesPoint1.ValueY = new object[] { 1D };
            seriesPoint2.ValueX = 1D;
            seriesPoint2.ValueY = new object[] { 2D };
            seriesPoint3.ValueX = 2D;
            seriesPoint3.ValueY = new object[] { 3D };
            seriesPoint4.ValueX = 3D;
            seriesPoint4.ValueY = new object[] { 4D };
            seriesPoint5.ValueX = 4D;
            seriesPoint5.ValueY = new object[] { 5D };
            chartSeries1.SeriesPoints.Add(seriesPoint1);
            chartSeries1.SeriesPoints.Add(seriesPoint2);
            chartSeries1.SeriesPoints.Add(seriesPoint3);
            chartSeries1.SeriesPoints.Add(seriesPoint4);
            chartSeries1.SeriesPoints.Add(seriesPoint5);
            chartSeries1.SeriesType = SeriesType.Line;
            chartXy1.ChartSeries.Add(chartSeries1);
            markerHighlightBackground1.Color1 = Color.Yellow;
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Background = markerHighlightBackground1;
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Size = new Size(15, 15);
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Type = PointMarkerType.Ellipse;
            chartBackground1.Color1 = Color.White;
            chartXy1.ChartVisualStyle.Background = chartBackground1;
            chartBorderColor1.Bottom = Color.Black;
            chartBorderColor1.Left = Color.Black;
            chartBorderColor1.Right = Color.Black;
            chartBorderColor1.Top = Color.Black;
            chartXy1.ChartVisualStyle.BorderColor = chartBorderColor1;
            chartBorderThickness1.Bottom = 1;
            chartBorderThickness1.Left = 1;
            chartBorderThickness1.Right = 1;
            chartBorderThickness1.Top = 1;
            chartXy1.ChartVisualStyle.BorderThickness = chartBorderThickness1;
            chartPadding1.Bottom = 6;
            chartPadding1.Left = 6;
            chartPadding1.Right = 6;
            chartPadding1.Top = 6;
            chartXy1.ChartVisualStyle.Padding = chartPadding1;
            containerBackground1.Color1 = Color.White;
            chartXy1.ContainerVisualStyles.Default.Background = containerBackground1;
            containerBorderColor1.Bottom = Color.DimGray;
            containerBorderColor1.Left = Color.DimGray;
            containerBorderColor1.Right = Color.DimGray;
            containerBorderColor1.Top = Color.DimGray;
            chartXy1.ContainerVisualStyles.Default.BorderColor = containerBorderColor1;
            containerBorderThickness1.Bottom = 1;
            containerBorderThickness1.Left = 1;
            containerBorderThickness1.Right = 1;
            containerBorderThickness1.Top = 1;
            chartXy1.ContainerVisualStyles.Default.BorderThickness = containerBorderThickness1;
            chartXy1.ContainerVisualStyles.Default.DropShadow.Enabled = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            containerPadding1.Bottom = 6;
            containerPadding1.Left = 6;
            containerPadding1.Right = 6;
            containerPadding1.Top = 6;
            chartXy1.ContainerVisualStyles.Default.Padding = containerPadding1;
            chartXy1.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.TopLeft;
            chartXy1.Legend.AlignVerticalItems = true;
            legendBackground1.Color1 = Color.FromArgb(200, 255, 255, 255);
            chartXy1.Legend.ChartLegendVisualStyles.Default.Background = legendBackground1;
            legendBorderColor1.Bottom = Color.Black;
            legendBorderColor1.Left = Color.Black;
            legendBorderColor1.Right = Color.Black;
            legendBorderColor1.Top = Color.Black;
            chartXy1.Legend.ChartLegendVisualStyles.Default.BorderColor = legendBorderColor1;
            legendBorderThickness1.Bottom = 1;
            legendBorderThickness1.Left = 1;
            legendBorderThickness1.Right = 1;
            legendBorderThickness1.Top = 1;
            chartXy1.Legend.ChartLegendVisualStyles.Default.BorderThickness = legendBorderThickness1;
            legendMargin1.Bottom = 8;
            legendMargin1.Left = 8;
            legendMargin1.Right = 8;
            legendMargin1.Top = 8;
            chartXy1.Legend.ChartLegendVisualStyles.Default.Margin = legendMargin1;
            legendPadding1.Bottom = 4;
            legendPadding1.Left = 4;
            legendPadding1.Right = 4;
            legendPadding1.Top = 4;
            chartXy1.Legend.ChartLegendVisualStyles.Default.Padding = legendPadding1;
            chartXy1.Legend.Direction = Direction.LeftToRight;
            chartXy1.Legend.MaxHorizontalPct = 75D;
            chartXy1.Legend.Placement = Placement.Inside;
            chartXy1.Legend.Visible = true;
            chartXy1.Name = "ChartXy1";
            chartTitle1.ChartTitleVisualStyle.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.MiddleCenter;
            chartTitle1.ChartTitleVisualStyle.Font = new System.Drawing.Font("Georgia", 16F);
            titlePadding1.Bottom = 8;
            titlePadding1.Left = 8;
            titlePadding1.Right = 8;
            titlePadding1.Top = 8;
            chartTitle1.ChartTitleVisualStyle.Padding = titlePadding1;
            chartTitle1.ChartTitleVisualStyle.TextColor = Color.Navy;
            chartTitle1.Name = "ChartTitle";
            chartTitle1.Text = "擰緊數據圖表";
            chartTitle1.XyAlignment = XyAlignment.Top;
            chartXy1.Titles.Add(chartTitle1);
            Chart1.ChartPanel.ChartContainers.Add(chartXy1);
            Chart1.ChartPanel.Legend.Visible = false;
            Chart1.ChartPanel.Name = "PrimaryPanel";
            hScrollArrowBackground1.Color1 = Color.AliceBlue;
            Chart1.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ArrowBackground = hScrollArrowBackground1;
            hScrollThumbBackground1.Color1 = Color.AliceBlue;
            Chart1.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ThumbBackground = hScrollThumbBackground1;
            hScrollSelectedArrowBackground1.Color1 = Color.White;
            Chart1.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = hScrollSelectedArrowBackground1;
            hScrollSelectedThumbBackground1.Color1 = Color.White;
            Chart1.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = hScrollSelectedThumbBackground1;
            vScrollArrowBackground1.Color1 = Color.AliceBlue;
            Chart1.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ArrowBackground = vScrollArrowBackground1;
            vScrollThumbBackground1.Color1 = Color.AliceBlue;
            Chart1.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ThumbBackground = vScrollThumbBackground1;
            vScrollSelectedArrowBackground1.Color1 = Color.White;
            Chart1.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = vScrollSelectedArrowBackground1;
            vScrollSelectedThumbBackground1.Color1 = Color.White;
            Chart1.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = vScrollSelectedThumbBackground1;
            Chart1.Dock = DockStyle.Fill;
            Chart1.LicenseKey = "YOUR-CHART-LICENSE-KEY";
            Chart1.Location = new Point(3, 3);
            Chart1.Name = "Chart1";
            Chart1.Size = new Size(959, 98);
            Chart1.TabIndex = 0;
            Chart1.Text = "chartControl1";
            // 
            // dataGridView1
            // 
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new Point(3, 3);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            dataGridView1.RowHeadersWidth = 51;
            dataGridView1.RowTemplate.Height = 24;
            dataGridView1.Size = new Size(959, 98);
            dataGridView1.TabIndex = 2;
            dataGridView1.CellContentClick += DataGridView1_CellContentClick;
            dataGridView1.SortCompare += DataGridView1_SortCompare;
            // 
            // Comm_DN_Data_tabPage
            // 
            Comm_DN_Data_tabPage.Controls.Add(dataGridView1);
            Comm_DN_Data_tabPage.Location = new Point(4, 24);
            Comm_DN_Data_tabPage.Name = "Comm_DN_Data_tabPage";
            Comm_DN_Data_tabPage.Padding = new Padding(3);
            Comm_DN_Data_tabPage.Size = new Size(965, 104);
            Comm_DN_Data_tabPage.TabIndex = 0;
            Comm_DN_Data_tabPage.Text = "擰緊數據";
            Comm_DN_Data_tabPage.UseVisualStyleBackColor = true;
            // 
            // Comm_DN_tabControl
            // 
            Comm_DN_tabControl.Controls.Add(Comm_DN_Data_tabPage);
            Comm_DN_tabControl.Controls.Add(Comm_DN_Chart_tabPage);
            Comm_DN_tabControl.Controls.Add(Comm_DN_DataRead_tabPage);
            Comm_DN_tabControl.Controls.Add(Comm_DN_ChartRead_tabPage);
            Comm_DN_tabControl.Dock = DockStyle.Fill;
            Comm_DN_tabControl.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Comm_DN_tabControl.ImeMode = ImeMode.NoControl;
            Comm_DN_tabControl.Location = new Point(0, 564);
            Comm_DN_tabControl.Name = "Comm_DN_tabControl";
            Comm_DN_tabControl.SelectedIndex = 0;
            Comm_DN_tabControl.Size = new Size(973, 132);
            Comm_DN_tabControl.TabIndex = 106;
            // 
            // Comm_DN_ChartRead_tabPage
            // 
            Comm_DN_ChartRead_tabPage.Controls.Add(Chart2);
            Comm_DN_ChartRead_tabPage.Location = new Point(4, 24);
            Comm_DN_ChartRead_tabPage.Name = "Comm_DN_ChartRead_tabPage";
            Comm_DN_ChartRead_tabPage.Padding = new Padding(3);
            Comm_DN_ChartRead_tabPage.Size = new Size(965, 104);
            Comm_DN_ChartRead_tabPage.TabIndex = 3;
            Comm_DN_ChartRead_tabPage.Text = "讀取圖表";
            Comm_DN_ChartRead_tabPage.UseVisualStyleBackColor = true;
            // 
            // Chart2
            // 
            chartXy2.AxisX.MajorGridLines.GridLinesVisualStyle.LineColor = Color.Gainsboro;
            chartXy2.AxisX.MinorGridLines.GridLinesVisualStyle.LineColor = Color.WhiteSmoke;
            chartXy2.AxisX.Title.Name = null;
            chartXy2.AxisY.AxisAlignment = AxisAlignment.Far;
            chartXy2.AxisY.MajorGridLines.GridLinesVisualStyle.LineColor = Color.Gainsboro;
            chartXy2.AxisY.MinorGridLines.GridLinesVisualStyle.LineColor = Color.WhiteSmoke;
            chartXy2.AxisY.Title.Name = null;
            chartXy2.ChartCrosshair.CrosshairLabelMode = CrosshairLabelMode.EachSeries;
            crosshairBackground2.Color1 = Color.White;
            chartXy2.ChartCrosshair.CrosshairVisualStyle.Background = crosshairBackground2;
            chartXy2.ChartCrosshair.HighlightPoints = true;
            chartXy2.ChartCrosshair.ShowCrosshairLabels = true;
            chartXy2.ChartCrosshair.ShowValueXLabels = true;
            chartXy2.ChartCrosshair.ShowValueXLine = true;
            chartXy2.ChartCrosshair.ShowValueYLabels = true;
            chartXy2.ChartCrosshair.ShowValueYLine = true;
            chartSeries2.CrosshairHighlightPoints = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            chartSeries2.EmptyValues = null;
            chartSeries2.Name = "時間";
            seriesPoint6.ValueX = 0D;
            seriesPoint6.ValueY = new object[] { 1D };
            seriesPoint7.ValueX = 1D;
            seriesPoint7.ValueY = new object[] { 2D };
            seriesPoint8.ValueX = 2D;
            seriesPoint8.ValueY = new object[] { 3D };
            seriesPoint9.ValueX = 3D;
            seriesPoint9.ValueY = new object[] { 4D };
            seriesPoint10.ValueX = 4D;
            seriesPoint10.ValueY = new object[] { 5D };
            chartSeries2.SeriesPoints.Add(seriesPoint6);
            chartSeries2.SeriesPoints.Add(seriesPoint7);
            chartSeries2.SeriesPoints.Add(seriesPoint8);
            chartSeries2.SeriesPoints.Add(seriesPoint9);
            chartSeries2.SeriesPoints.Add(seriesPoint10);
            chartSeries2.SeriesType = SeriesType.Line;
            chartXy2.ChartSeries.Add(chartSeries2);
            markerHighlightBackground2.Color1 = Color.Yellow;
            chartXy2.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Background = markerHighlightBackground2;
            chartXy2.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Size = new Size(15, 15);
            chartXy2.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Type = PointMarkerType.Ellipse;
            chartBackground2.Color1 = Color.White;
            chartXy2.ChartVisualStyle.Background = chartBackground2;
            chartBorderColor2.Bottom = Color.Black;
            chartBorderColor2.Left = Color.Black;
            chartBorderColor2.Right = Color.Black;
            chartBorderColor2.Top = Color.Black;
            chartXy2.ChartVisualStyle.BorderColor = chartBorderColor2;
            chartBorderThickness2.Bottom = 1;
            chartBorderThickness2.Left = 1;
            chartBorderThickness2.Right = 1;
            chartBorderThickness2.Top = 1;
            chartXy2.ChartVisualStyle.BorderThickness = chartBorderThickness2;
            chartPadding2.Bottom = 6;
            chartPadding2.Left = 6;
            chartPadding2.Right = 6;
            chartPadding2.Top = 6;
            chartXy2.ChartVisualStyle.Padding = chartPadding2;
            containerBackground2.Color1 = Color.White;
            chartXy2.ContainerVisualStyles.Default.Background = containerBackground2;
            containerBorderColor2.Bottom = Color.DimGray;
            containerBorderColor2.Left = Color.DimGray;
            containerBorderColor2.Right = Color.DimGray;
            containerBorderColor2.Top = Color.DimGray;
            chartXy2.ContainerVisualStyles.Default.BorderColor = containerBorderColor2;
            containerBorderThickness2.Bottom = 1;
            containerBorderThickness2.Left = 1;
            containerBorderThickness2.Right = 1;
            containerBorderThickness2.Top = 1;
            chartXy2.ContainerVisualStyles.Default.BorderThickness = containerBorderThickness2;
            chartXy2.ContainerVisualStyles.Default.DropShadow.Enabled = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            containerPadding2.Bottom = 6;
            containerPadding2.Left = 6;
            containerPadding2.Right = 6;
            containerPadding2.Top = 6;
            chartXy2.ContainerVisualStyles.Default.Padding = containerPadding2;
            chartXy2.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.TopLeft;
            chartXy2.Legend.AlignVerticalItems = true;
            legendBackground2.Color1 = Color.FromArgb(200, 255, 255, 255);
            chartXy2.Legend.ChartLegendVisualStyles.Default.Background = legendBackground2;
            legendBorderColor2.Bottom = Color.Black;
            legendBorderColor2.Left = Color.Black;
            legendBorderColor2.Right = Color.Black;
            legendBorderColor2.Top = Color.Black;
            chartXy2.Legend.ChartLegendVisualStyles.Default.BorderColor = legendBorderColor2;
            legendBorderThickness2.Bottom = 1;
            legendBorderThickness2.Left = 1;
            legendBorderThickness2.Right = 1;
            legendBorderThickness2.Top = 1;
            chartXy2.Legend.ChartLegendVisualStyles.Default.BorderThickness = legendBorderThickness2;
            legendMargin2.Bottom = 8;
            legendMargin2.Left = 8;
            legendMargin2.Right = 8;
            legendMargin2.Top = 8;
            chartXy2.Legend.ChartLegendVisualStyles.Default.Margin = legendMargin2;
            legendPadding2.Bottom = 4;
            legendPadding2.Left = 4;
            legendPadding2.Right = 4;
            legendPadding2.Top = 4;
            chartXy2.Legend.ChartLegendVisualStyles.Default.Padding = legendPadding2;
            chartXy2.Legend.Direction = Direction.LeftToRight;
            chartXy2.Legend.MaxHorizontalPct = 75D;
            chartXy2.Legend.Placement = Placement.Inside;
            chartXy2.Legend.Visible = true;
            chartXy2.Name = "ChartXy1";
            chartTitle2.ChartTitleVisualStyle.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.MiddleCenter;
            chartTitle2.ChartTitleVisualStyle.Font = new System.Drawing.Font("Georgia", 16F);
            titlePadding2.Bottom = 8;
            titlePadding2.Left = 8;
            titlePadding2.Right = 8;
            titlePadding2.Top = 8;
            chartTitle2.ChartTitleVisualStyle.Padding = titlePadding2;
            chartTitle2.ChartTitleVisualStyle.TextColor = Color.Navy;
            chartTitle2.Name = "ChartTitle";
            chartTitle2.Text = "讀取數據圖表";
            chartTitle2.XyAlignment = XyAlignment.Top;
            chartXy2.Titles.Add(chartTitle2);
            Chart2.ChartPanel.ChartContainers.Add(chartXy2);
            Chart2.ChartPanel.Legend.Visible = false;
            Chart2.ChartPanel.Name = "PrimaryPanel";
            hScrollArrowBackground2.Color1 = Color.AliceBlue;
            Chart2.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ArrowBackground = hScrollArrowBackground2;
            hScrollThumbBackground2.Color1 = Color.AliceBlue;
            Chart2.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ThumbBackground = hScrollThumbBackground2;
            hScrollSelectedArrowBackground2.Color1 = Color.White;
            Chart2.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = hScrollSelectedArrowBackground2;
            hScrollSelectedThumbBackground2.Color1 = Color.White;
            Chart2.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = hScrollSelectedThumbBackground2;
            vScrollArrowBackground2.Color1 = Color.AliceBlue;
            Chart2.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ArrowBackground = vScrollArrowBackground2;
            vScrollThumbBackground2.Color1 = Color.AliceBlue;
            Chart2.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ThumbBackground = vScrollThumbBackground2;
            vScrollSelectedArrowBackground2.Color1 = Color.White;
            Chart2.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = vScrollSelectedArrowBackground2;
            vScrollSelectedThumbBackground2.Color1 = Color.White;
            Chart2.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = vScrollSelectedThumbBackground2;
            Chart2.Dock = DockStyle.Fill;
            Chart2.LicenseKey = "YOUR-CHART-LICENSE-KEY";
            Chart2.Location = new Point(3, 3);
            Chart2.Name = "Chart2";
            Chart2.Size = new Size(959, 98);
            Chart2.TabIndex = 1;
            Chart2.Text = "chartControl1";
            // 
            // RDL_button1
            // 
            RDL_button1.Font = new Font("Times New Roman", 9F);
            RDL_button1.ImeMode = ImeMode.NoControl;
            RDL_button1.Location = new Point(6, 30);
            RDL_button1.Name = "RDL_button1";
            RDL_button1.Size = new Size(75, 23);
            RDL_button1.TabIndex = 90;
            RDL_button1.Text = "數據";
            RDL_button1.UseVisualStyleBackColor = true;
            RDL_button1.Click += RDL_button1_Click;
            // 
            // ReadDL_Title_label
            // 
            ReadDL_Title_label.BackColor = Color.Transparent;
            ReadDL_Title_label.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Underline);
            ReadDL_Title_label.ImeMode = ImeMode.NoControl;
            ReadDL_Title_label.Location = new Point(4, 57);
            ReadDL_Title_label.Name = "ReadDL_Title_label";
            ReadDL_Title_label.Size = new Size(129, 19);
            ReadDL_Title_label.TabIndex = 2;
            ReadDL_Title_label.Text = "讀取數據列表：";
            // 
            // RDL_button2
            // 
            RDL_button2.Font = new Font("Times New Roman", 9F);
            RDL_button2.ImeMode = ImeMode.NoControl;
            RDL_button2.Location = new Point(87, 30);
            RDL_button2.Name = "RDL_button2";
            RDL_button2.Size = new Size(75, 23);
            RDL_button2.TabIndex = 91;
            RDL_button2.Text = "圖表";
            RDL_button2.UseVisualStyleBackColor = true;
            RDL_button2.Click += RDL_button2_Click;
            // 
            // ReadDL_button2
            // 
            ReadDL_button2.Font = new Font("Times New Roman", 9F);
            ReadDL_button2.ImeMode = ImeMode.NoControl;
            ReadDL_button2.Location = new Point(87, 79);
            ReadDL_button2.Name = "ReadDL_button2";
            ReadDL_button2.Size = new Size(75, 23);
            ReadDL_button2.TabIndex = 94;
            ReadDL_button2.Text = "圖表";
            ReadDL_button2.UseVisualStyleBackColor = true;
            ReadDL_button2.Click += ReadDL_button2_Click;
            // 
            // PTT_Common_superTabItem3
            // 
            PTT_Common_superTabItem3.AttachedControl = Para_superTabControlPanel4;
            PTT_Common_superTabItem3.GlobalItem = false;
            PTT_Common_superTabItem3.Name = "PTT_Common_superTabItem3";
            PTT_Common_superTabItem3.Text = "曲線圖";
            // 
            // Para_superTabControlPanel4
            // 
            Para_superTabControlPanel4.Controls.Add(DisplayGraph_panel);
            Para_superTabControlPanel4.Dock = DockStyle.Fill;
            Para_superTabControlPanel4.Location = new Point(0, 26);
            Para_superTabControlPanel4.Name = "Para_superTabControlPanel4";
            Para_superTabControlPanel4.Size = new Size(973, 402);
            Para_superTabControlPanel4.TabIndex = 0;
            Para_superTabControlPanel4.TabItem = PTT_Common_superTabItem3;
            // 
            // DisplayGraph_panel
            // 
            DisplayGraph_panel.BackColor = Color.White;
            DisplayGraph_panel.Dock = DockStyle.Fill;
            DisplayGraph_panel.Location = new Point(0, 0);
            DisplayGraph_panel.Name = "DisplayGraph_panel";
            DisplayGraph_panel.Size = new Size(973, 402);
            DisplayGraph_panel.TabIndex = 117;
            // 
            // RDL_Title_label
            // 
            RDL_Title_label.BackColor = Color.Transparent;
            RDL_Title_label.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Underline);
            RDL_Title_label.ImeMode = ImeMode.NoControl;
            RDL_Title_label.Location = new Point(4, 9);
            RDL_Title_label.Name = "RDL_Title_label";
            RDL_Title_label.Size = new Size(138, 19);
            RDL_Title_label.TabIndex = 1;
            RDL_Title_label.Text = "擰緊數據列表：";
            // 
            // RDL_button3
            // 
            RDL_button3.Font = new Font("Times New Roman", 9F);
            RDL_button3.ImeMode = ImeMode.NoControl;
            RDL_button3.Location = new Point(168, 30);
            RDL_button3.Name = "RDL_button3";
            RDL_button3.Size = new Size(75, 23);
            RDL_button3.TabIndex = 92;
            RDL_button3.Text = "清除";
            RDL_button3.UseVisualStyleBackColor = true;
            RDL_button3.Click += RDL_button3_Click;
            // 
            // HDL_buttonX1
            // 
            HDL_buttonX1.AccessibleRole = AccessibleRole.PushButton;
            HDL_buttonX1.ColorTable = eButtonColor.BlueOrb;
            HDL_buttonX1.Font = new Font("Times New Roman", 9F);
            HDL_buttonX1.Location = new Point(7, 131);
            HDL_buttonX1.Name = "HDL_buttonX1";
            HDL_buttonX1.Size = new Size(102, 28);
            HDL_buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
            HDL_buttonX1.Symbol = "57391";
            HDL_buttonX1.SymbolSet = eSymbolSet.Material;
            HDL_buttonX1.TabIndex = 96;
            HDL_buttonX1.Text = "匯出 CSV";
            HDL_buttonX1.Click += HDL_buttonX1_Click;
            // 
            // HDL_Title_label
            // 
            HDL_Title_label.BackColor = Color.Transparent;
            HDL_Title_label.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Underline);
            HDL_Title_label.ImeMode = ImeMode.NoControl;
            HDL_Title_label.Location = new Point(4, 108);
            HDL_Title_label.Name = "HDL_Title_label";
            HDL_Title_label.Size = new Size(162, 19);
            HDL_Title_label.TabIndex = 94;
            HDL_Title_label.Text = "歷史數據列表：";
            // 
            // ReadDL_button1
            // 
            ReadDL_button1.Font = new Font("Times New Roman", 9F);
            ReadDL_button1.ImeMode = ImeMode.NoControl;
            ReadDL_button1.Location = new Point(6, 79);
            ReadDL_button1.Name = "ReadDL_button1";
            ReadDL_button1.Size = new Size(75, 23);
            ReadDL_button1.TabIndex = 93;
            ReadDL_button1.Text = "數據";
            ReadDL_button1.UseVisualStyleBackColor = true;
            ReadDL_button1.Click += ReadDL_button1_Click;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Location = new Point(197, 20);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(200, 100);
            flowLayoutPanel1.TabIndex = 1;
            // 
            // DL_Title_checkBox
            // 
            DL_Title_checkBox.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Underline);
            DL_Title_checkBox.ImeMode = ImeMode.NoControl;
            DL_Title_checkBox.Location = new Point(9, 160);
            DL_Title_checkBox.Name = "DL_Title_checkBox";
            DL_Title_checkBox.Size = new Size(113, 23);
            DL_Title_checkBox.TabIndex = 73;
            DL_Title_checkBox.Text = "數據記錄：";
            DL_Title_checkBox.UseVisualStyleBackColor = true;
            DL_Title_checkBox.CheckedChanged += DL_Title_checkBox_CheckedChanged;
            // 
            // PTT_Common_superTabItem2
            // 
            PTT_Common_superTabItem2.AttachedControl = Para_superTabControlPanel3;
            PTT_Common_superTabItem2.GlobalItem = false;
            PTT_Common_superTabItem2.Name = "PTT_Common_superTabItem2";
            PTT_Common_superTabItem2.Text = "顯示狀態";
            // 
            // Para_superTabControlPanel3
            // 
            Para_superTabControlPanel3.Controls.Add(Display_panel);
            Para_superTabControlPanel3.Dock = DockStyle.Fill;
            Para_superTabControlPanel3.Location = new Point(0, 26);
            Para_superTabControlPanel3.Name = "Para_superTabControlPanel3";
            Para_superTabControlPanel3.Size = new Size(973, 402);
            Para_superTabControlPanel3.TabIndex = 0;
            Para_superTabControlPanel3.TabItem = PTT_Common_superTabItem2;
            // 
            // Display_panel
            // 
            Display_panel.BackColor = Color.White;
            Display_panel.Dock = DockStyle.Top;
            Display_panel.Location = new Point(0, 0);
            Display_panel.Name = "Display_panel";
            Display_panel.Size = new Size(973, 400);
            Display_panel.TabIndex = 1;
            // 
            // PTT_Common_superTabItem1
            // 
            PTT_Common_superTabItem1.AttachedControl = Para_superTabControlPanel2;
            PTT_Common_superTabItem1.GlobalItem = false;
            PTT_Common_superTabItem1.Name = "PTT_Common_superTabItem1";
            PTT_Common_superTabItem1.Text = "匯出 && 匯入";
            // 
            // Para_superTabControlPanel2
            // 
            Para_superTabControlPanel2.Controls.Add(RDL_panel8);
            Para_superTabControlPanel2.Dock = DockStyle.Fill;
            Para_superTabControlPanel2.Location = new Point(0, 26);
            Para_superTabControlPanel2.Name = "Para_superTabControlPanel2";
            Para_superTabControlPanel2.Size = new Size(973, 402);
            Para_superTabControlPanel2.TabIndex = 0;
            Para_superTabControlPanel2.TabItem = PTT_Common_superTabItem1;
            // 
            // RDL_panel8
            // 
            RDL_panel8.Controls.Add(RDL_groupBox);
            RDL_panel8.Dock = DockStyle.Left;
            RDL_panel8.Location = new Point(0, 0);
            RDL_panel8.Name = "RDL_panel8";
            RDL_panel8.Size = new Size(257, 402);
            RDL_panel8.TabIndex = 12;
            // 
            // RDL_groupBox
            // 
            RDL_groupBox.BackColor = Color.White;
            RDL_groupBox.Controls.Add(CurveCheck_checkBox);
            RDL_groupBox.Controls.Add(TS_Load_label);
            RDL_groupBox.Controls.Add(TS_Load_comboBox);
            RDL_groupBox.Controls.Add(TS_Fasten_label);
            RDL_groupBox.Controls.Add(DL_DateTimeUnit_comboBox);
            RDL_groupBox.Controls.Add(DL_IntervalTime_label);
            RDL_groupBox.Controls.Add(DL_Time_Binning_checkBox);
            RDL_groupBox.Controls.Add(DL_RealTime_checkBox);
            RDL_groupBox.Controls.Add(DL_DateTimePicker1);
            RDL_groupBox.Controls.Add(ReadDL_button3);
            RDL_groupBox.Controls.Add(RDL_button1);
            RDL_groupBox.Controls.Add(ReadDL_Title_label);
            RDL_groupBox.Controls.Add(RDL_button2);
            RDL_groupBox.Controls.Add(ReadDL_button2);
            RDL_groupBox.Controls.Add(RDL_Title_label);
            RDL_groupBox.Controls.Add(RDL_button3);
            RDL_groupBox.Controls.Add(HDL_buttonX1);
            RDL_groupBox.Controls.Add(HDL_Title_label);
            RDL_groupBox.Controls.Add(ReadDL_button1);
            RDL_groupBox.Controls.Add(DL_Title_checkBox);
            RDL_groupBox.Controls.Add(HDL_buttonX2);
            RDL_groupBox.Controls.Add(TS_Fasten_comboBox);
            RDL_groupBox.Controls.Add(TS_Title_label);
            RDL_groupBox.Dock = DockStyle.Left;
            RDL_groupBox.Font = new Font("Times New Roman", 10F);
            RDL_groupBox.Location = new Point(0, 0);
            RDL_groupBox.Name = "RDL_groupBox";
            RDL_groupBox.Size = new Size(256, 402);
            RDL_groupBox.TabIndex = 100;
            RDL_groupBox.TabStop = false;
            // 
            // CurveCheck_checkBox
            // 
            CurveCheck_checkBox.Checked = true;
            CurveCheck_checkBox.CheckState = CheckState.Checked;
            CurveCheck_checkBox.Location = new Point(168, 109);
            CurveCheck_checkBox.Name = "CurveCheck_checkBox";
            CurveCheck_checkBox.Size = new Size(83, 20);
            CurveCheck_checkBox.TabIndex = 120;
            CurveCheck_checkBox.Text = "曲線提示";
            CurveCheck_checkBox.UseVisualStyleBackColor = true;
            // 
            // TS_Load_label
            // 
            TS_Load_label.Location = new Point(8, 307);
            TS_Load_label.Name = "TS_Load_label";
            TS_Load_label.Size = new Size(50, 16);
            TS_Load_label.TabIndex = 118;
            TS_Load_label.Text = "讀取：";
            // 
            // HDL_buttonX2
            // 
            HDL_buttonX2.AccessibleRole = AccessibleRole.PushButton;
            HDL_buttonX2.ColorTable = eButtonColor.BlueOrb;
            HDL_buttonX2.Font = new Font("Times New Roman", 9F);
            HDL_buttonX2.Location = new Point(112, 131);
            HDL_buttonX2.Name = "HDL_buttonX2";
            HDL_buttonX2.Size = new Size(102, 28);
            HDL_buttonX2.Style = eDotNetBarStyle.StyleManagerControlled;
            HDL_buttonX2.Symbol = "\uF002";
            HDL_buttonX2.TabIndex = 96;
            HDL_buttonX2.Text = "匯入 CSV";
            HDL_buttonX2.Click += HDL_buttonX2_Click;
            // 
            // TS_Fasten_comboBox
            // 
            TS_Fasten_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            TS_Fasten_comboBox.Font = new Font("Times New Roman", 9F);
            TS_Fasten_comboBox.FormattingEnabled = true;
            TS_Fasten_comboBox.Items.AddRange(new object[] { "時間", "扭力", "角度" });
            TS_Fasten_comboBox.Location = new Point(73, 279);
            TS_Fasten_comboBox.Name = "TS_Fasten_comboBox";
            TS_Fasten_comboBox.Size = new Size(110, 23);
            TS_Fasten_comboBox.TabIndex = 108;
            TS_Fasten_comboBox.SelectedIndexChanged += TS_Fasten_comboBox_SelectedValueChanged;
            // 
            // TS_Title_label
            // 
            TS_Title_label.BackColor = Color.Transparent;
            TS_Title_label.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Underline);
            TS_Title_label.ImeMode = ImeMode.NoControl;
            TS_Title_label.Location = new Point(6, 256);
            TS_Title_label.Name = "TS_Title_label";
            TS_Title_label.Size = new Size(116, 19);
            TS_Title_label.TabIndex = 102;
            TS_Title_label.Text = "趨勢設定：";
            // 
            // Para_expandableSplitter
            // 
            Para_expandableSplitter.BackColor = Color.FromArgb(89, 135, 214);
            Para_expandableSplitter.BackColor2 = Color.FromArgb(0, 45, 150);
            Para_expandableSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            Para_expandableSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            Para_expandableSplitter.Dock = DockStyle.Top;
            Para_expandableSplitter.ExpandableControl = PTT_superTabControl;
            Para_expandableSplitter.ExpandFillColor = Color.FromArgb(0, 45, 150);
            Para_expandableSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            Para_expandableSplitter.ExpandLineColor = SystemColors.ControlText;
            Para_expandableSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            Para_expandableSplitter.ForeColor = Color.Black;
            Para_expandableSplitter.GripDarkColor = SystemColors.ControlText;
            Para_expandableSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            Para_expandableSplitter.GripLightColor = Color.FromArgb(223, 237, 254);
            Para_expandableSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            Para_expandableSplitter.HotBackColor = Color.FromArgb(254, 142, 75);
            Para_expandableSplitter.HotBackColor2 = Color.FromArgb(255, 207, 139);
            Para_expandableSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            Para_expandableSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            Para_expandableSplitter.HotExpandFillColor = Color.FromArgb(0, 45, 150);
            Para_expandableSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            Para_expandableSplitter.HotExpandLineColor = SystemColors.ControlText;
            Para_expandableSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            Para_expandableSplitter.HotGripDarkColor = Color.FromArgb(0, 45, 150);
            Para_expandableSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            Para_expandableSplitter.HotGripLightColor = Color.FromArgb(223, 237, 254);
            Para_expandableSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            Para_expandableSplitter.ImeMode = ImeMode.NoControl;
            Para_expandableSplitter.Location = new Point(0, 554);
            Para_expandableSplitter.MinExtra = 973;
            Para_expandableSplitter.MinSize = 132;
            Para_expandableSplitter.Name = "Para_expandableSplitter";
            Para_expandableSplitter.Size = new Size(973, 10);
            Para_expandableSplitter.TabIndex = 105;
            Para_expandableSplitter.TabStop = false;
            // 
            // PTT_superTabControl
            // 
            PTT_superTabControl.BackColor = Color.Transparent;
            PTT_superTabControl.ControlBox.CloseBox.Name = "";
            PTT_superTabControl.ControlBox.MenuBox.Name = "";
            PTT_superTabControl.ControlBox.Name = "";
            PTT_superTabControl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { PTT_superTabControl.ControlBox.MenuBox, PTT_superTabControl.ControlBox.CloseBox });
            PTT_superTabControl.Controls.Add(superTabControlPanel3);
            PTT_superTabControl.Controls.Add(Para_superTabControlPanel2);
            PTT_superTabControl.Controls.Add(Para_superTabControlPanel3);
            PTT_superTabControl.Controls.Add(Para_superTabControlPanel4);
            PTT_superTabControl.Controls.Add(flowLayoutPanel1);
            PTT_superTabControl.Dock = DockStyle.Top;
            PTT_superTabControl.Font = new Font("Times New Roman", 9F);
            PTT_superTabControl.Location = new Point(0, 126);
            PTT_superTabControl.Name = "PTT_superTabControl";
            PTT_superTabControl.ReorderTabsEnabled = true;
            PTT_superTabControl.SelectedTabFont = new Font("Times New Roman", 9F, FontStyle.Bold);
            PTT_superTabControl.SelectedTabIndex = 0;
            PTT_superTabControl.Size = new Size(973, 428);
            PTT_superTabControl.TabFont = new Font("新細明體", 9F);
            PTT_superTabControl.TabIndex = 104;
            PTT_superTabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] { PTT_superTabItem1, PTT_Common_superTabItem1, PTT_Common_superTabItem2, PTT_Common_superTabItem3 });
            PTT_superTabControl.TabStyle = eSuperTabStyle.Office2010BackstageBlue;
            // 
            // superTabControlPanel3
            // 
            superTabControlPanel3.Controls.Add(Para_superTabControlPanel1);
            superTabControlPanel3.Dock = DockStyle.Fill;
            superTabControlPanel3.Location = new Point(0, 26);
            superTabControlPanel3.Name = "superTabControlPanel3";
            superTabControlPanel3.Size = new Size(973, 402);
            superTabControlPanel3.TabIndex = 0;
            superTabControlPanel3.TabItem = PTT_superTabItem1;
            // 
            // Para_superTabControlPanel1
            // 
            Para_superTabControlPanel1.BackColor = Color.White;
            Para_superTabControlPanel1.Controls.Add(PTT_Cofig_panel3);
            Para_superTabControlPanel1.Controls.Add(PTT_Cofig_panel2);
            Para_superTabControlPanel1.Controls.Add(PTT_Cofig_panel1);
            Para_superTabControlPanel1.Dock = DockStyle.Fill;
            Para_superTabControlPanel1.Location = new Point(0, 0);
            Para_superTabControlPanel1.Name = "Para_superTabControlPanel1";
            Para_superTabControlPanel1.Size = new Size(973, 402);
            Para_superTabControlPanel1.TabIndex = 0;
            // 
            // PTT_Cofig_panel3
            // 
            PTT_Cofig_panel3.BackColor = Color.White;
            PTT_Cofig_panel3.Dock = DockStyle.Fill;
            PTT_Cofig_panel3.Location = new Point(698, 0);
            PTT_Cofig_panel3.Name = "PTT_Cofig_panel3";
            PTT_Cofig_panel3.Size = new Size(275, 402);
            PTT_Cofig_panel3.TabIndex = 14;
            // 
            // PTT_Cofig_panel2
            // 
            PTT_Cofig_panel2.Controls.Add(PTT_Set_groupBox);
            PTT_Cofig_panel2.Controls.Add(PTT_Tool_switchButton);
            PTT_Cofig_panel2.Controls.Add(PTT_Tool_groupBox);
            PTT_Cofig_panel2.Controls.Add(PTT_Barcode_groupBox);
            PTT_Cofig_panel2.Controls.Add(PTT_Set_switchButton);
            PTT_Cofig_panel2.Controls.Add(PTT_Barcode_switchButton);
            PTT_Cofig_panel2.Controls.Add(PTT_CtrlAll_switchButton);
            PTT_Cofig_panel2.Controls.Add(PTT_JobName_switchButton);
            PTT_Cofig_panel2.Controls.Add(PTT_JobName_groupBox);
            PTT_Cofig_panel2.Dock = DockStyle.Left;
            PTT_Cofig_panel2.Location = new Point(291, 0);
            PTT_Cofig_panel2.Name = "PTT_Cofig_panel2";
            PTT_Cofig_panel2.Size = new Size(407, 402);
            PTT_Cofig_panel2.TabIndex = 13;
            // 
            // PTT_Set_groupBox
            // 
            PTT_Set_groupBox.Controls.Add(PTT_Set_textBox1);
            PTT_Set_groupBox.Controls.Add(PTT_Set_label1);
            PTT_Set_groupBox.Controls.Add(PTT_Set_comboBox1);
            PTT_Set_groupBox.Controls.Add(PTT_Set_button);
            PTT_Set_groupBox.Controls.Add(PTT_Set_Title_label);
            PTT_Set_groupBox.Controls.Add(comboBox4);
            PTT_Set_groupBox.Location = new Point(4, 3);
            PTT_Set_groupBox.Name = "PTT_Set_groupBox";
            PTT_Set_groupBox.Size = new Size(192, 84);
            PTT_Set_groupBox.TabIndex = 143;
            PTT_Set_groupBox.TabStop = false;
            // 
            // PTT_Set_textBox1
            // 
            PTT_Set_textBox1.Enabled = false;
            PTT_Set_textBox1.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            PTT_Set_textBox1.Location = new Point(104, 30);
            PTT_Set_textBox1.Name = "PTT_Set_textBox1";
            PTT_Set_textBox1.Size = new Size(78, 22);
            PTT_Set_textBox1.TabIndex = 129;
            // 
            // PTT_Set_label1
            // 
            PTT_Set_label1.Font = new Font("Times New Roman", 10F);
            PTT_Set_label1.Location = new Point(4, 32);
            PTT_Set_label1.Name = "PTT_Set_label1";
            PTT_Set_label1.Size = new Size(41, 18);
            PTT_Set_label1.TabIndex = 128;
            PTT_Set_label1.Text = "工作";
            // 
            // PTT_Set_comboBox1
            // 
            PTT_Set_comboBox1.FormattingEnabled = true;
            PTT_Set_comboBox1.Items.AddRange(new object[] { "01", "02", "03", "04", "05", "06" });
            PTT_Set_comboBox1.Location = new Point(51, 29);
            PTT_Set_comboBox1.Name = "PTT_Set_comboBox1";
            PTT_Set_comboBox1.Size = new Size(51, 23);
            PTT_Set_comboBox1.TabIndex = 127;
            // 
            // PTT_Set_button
            // 
            PTT_Set_button.Font = new Font("Times New Roman", 11.25F);
            PTT_Set_button.ImeMode = ImeMode.NoControl;
            PTT_Set_button.Location = new Point(5, 53);
            PTT_Set_button.Name = "PTT_Set_button";
            PTT_Set_button.Size = new Size(77, 26);
            PTT_Set_button.TabIndex = 102;
            PTT_Set_button.Text = "設置";
            PTT_Set_button.UseVisualStyleBackColor = true;
            PTT_Set_button.Click += PTT_Set_button_Click;
            // 
            // PTT_Set_Title_label
            // 
            PTT_Set_Title_label.BackColor = Color.Transparent;
            PTT_Set_Title_label.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Underline);
            PTT_Set_Title_label.ImeMode = ImeMode.NoControl;
            PTT_Set_Title_label.Location = new Point(2, 7);
            PTT_Set_Title_label.Name = "PTT_Set_Title_label";
            PTT_Set_Title_label.Size = new Size(190, 19);
            PTT_Set_Title_label.TabIndex = 102;
            PTT_Set_Title_label.Text = "設置工作 / 程序 / 步驟：";
            // 
            // comboBox4
            // 
            comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox4.FormattingEnabled = true;
            comboBox4.Items.AddRange(new object[] { "OFF", "ON" });
            comboBox4.Location = new Point(127, 432);
            comboBox4.Name = "comboBox4";
            comboBox4.Size = new Size(50, 23);
            comboBox4.TabIndex = 113;
            // 
            // PTT_Tool_switchButton
            // 
            PTT_Tool_switchButton.BackgroundStyle.CornerType = eCornerType.Square;
            PTT_Tool_switchButton.Font = new Font("Times New Roman", 9F);
            PTT_Tool_switchButton.Location = new Point(129, 176);
            PTT_Tool_switchButton.Name = "PTT_Tool_switchButton";
            PTT_Tool_switchButton.OffText = "關";
            PTT_Tool_switchButton.OnText = "開";
            PTT_Tool_switchButton.Size = new Size(66, 20);
            PTT_Tool_switchButton.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Tool_switchButton.TabIndex = 144;
            PTT_Tool_switchButton.ValueChanged += PTT_Tool_switchButton_ValueChanged;
            // 
            // PTT_Tool_groupBox
            // 
            PTT_Tool_groupBox.BackColor = Color.Transparent;
            PTT_Tool_groupBox.Controls.Add(PTT_Tool_button);
            PTT_Tool_groupBox.Controls.Add(PTT_Tool_Title_label);
            PTT_Tool_groupBox.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            PTT_Tool_groupBox.Location = new Point(4, 109);
            PTT_Tool_groupBox.Name = "PTT_Tool_groupBox";
            PTT_Tool_groupBox.Size = new Size(192, 66);
            PTT_Tool_groupBox.TabIndex = 145;
            PTT_Tool_groupBox.TabStop = false;
            // 
            // PTT_Tool_button
            // 
            PTT_Tool_button.Font = new Font("Times New Roman", 11.25F);
            PTT_Tool_button.ImeMode = ImeMode.NoControl;
            PTT_Tool_button.Location = new Point(5, 32);
            PTT_Tool_button.Name = "PTT_Tool_button";
            PTT_Tool_button.Size = new Size(77, 26);
            PTT_Tool_button.TabIndex = 103;
            PTT_Tool_button.Text = "設置";
            PTT_Tool_button.UseVisualStyleBackColor = true;
            PTT_Tool_button.Click += PTT_Tool_button_Click;
            // 
            // PTT_Tool_Title_label
            // 
            PTT_Tool_Title_label.BackColor = Color.Transparent;
            PTT_Tool_Title_label.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Underline);
            PTT_Tool_Title_label.ImeMode = ImeMode.NoControl;
            PTT_Tool_Title_label.Location = new Point(2, 10);
            PTT_Tool_Title_label.Name = "PTT_Tool_Title_label";
            PTT_Tool_Title_label.Size = new Size(138, 19);
            PTT_Tool_Title_label.TabIndex = 102;
            PTT_Tool_Title_label.Text = "設置工具：";
            // 
            // PTT_Barcode_groupBox
            // 
            PTT_Barcode_groupBox.BackColor = Color.Transparent;
            PTT_Barcode_groupBox.Controls.Add(PTT_Barcode_button);
            PTT_Barcode_groupBox.Controls.Add(PTT_Barcode_Title_label);
            PTT_Barcode_groupBox.Location = new Point(202, 9);
            PTT_Barcode_groupBox.Name = "PTT_Barcode_groupBox";
            PTT_Barcode_groupBox.Size = new Size(192, 66);
            PTT_Barcode_groupBox.TabIndex = 142;
            PTT_Barcode_groupBox.TabStop = false;
            // 
            // PTT_Barcode_button
            // 
            PTT_Barcode_button.Font = new Font("Times New Roman", 11.25F);
            PTT_Barcode_button.ImeMode = ImeMode.NoControl;
            PTT_Barcode_button.Location = new Point(5, 34);
            PTT_Barcode_button.Name = "PTT_Barcode_button";
            PTT_Barcode_button.Size = new Size(77, 26);
            PTT_Barcode_button.TabIndex = 2;
            PTT_Barcode_button.Text = "設置";
            PTT_Barcode_button.UseVisualStyleBackColor = true;
            PTT_Barcode_button.Click += PTT_Barcode_button_Click;
            // 
            // PTT_Barcode_Title_label
            // 
            PTT_Barcode_Title_label.BackColor = Color.Transparent;
            PTT_Barcode_Title_label.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Underline);
            PTT_Barcode_Title_label.ImeMode = ImeMode.NoControl;
            PTT_Barcode_Title_label.Location = new Point(1, 10);
            PTT_Barcode_Title_label.Name = "PTT_Barcode_Title_label";
            PTT_Barcode_Title_label.Size = new Size(184, 19);
            PTT_Barcode_Title_label.TabIndex = 3;
            PTT_Barcode_Title_label.Text = "設置條碼：";
            // 
            // PTT_Set_switchButton
            // 
            PTT_Set_switchButton.BackgroundStyle.CornerType = eCornerType.Square;
            PTT_Set_switchButton.Font = new Font("Times New Roman", 9F);
            PTT_Set_switchButton.Location = new Point(129, 88);
            PTT_Set_switchButton.Name = "PTT_Set_switchButton";
            PTT_Set_switchButton.OffText = "關";
            PTT_Set_switchButton.OnText = "開";
            PTT_Set_switchButton.Size = new Size(66, 20);
            PTT_Set_switchButton.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Set_switchButton.TabIndex = 142;
            PTT_Set_switchButton.ValueChanged += PTT_Set_switchButton_ValueChanged;
            // 
            // PTT_Barcode_switchButton
            // 
            PTT_Barcode_switchButton.BackgroundStyle.CornerType = eCornerType.Square;
            PTT_Barcode_switchButton.Font = new Font("Times New Roman", 9F);
            PTT_Barcode_switchButton.Location = new Point(327, 76);
            PTT_Barcode_switchButton.Name = "PTT_Barcode_switchButton";
            PTT_Barcode_switchButton.OffText = "關";
            PTT_Barcode_switchButton.OnText = "開";
            PTT_Barcode_switchButton.Size = new Size(66, 20);
            PTT_Barcode_switchButton.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Barcode_switchButton.TabIndex = 104;
            PTT_Barcode_switchButton.ValueChanged += PTT_Barcode_switchButton_ValueChanged;
            // 
            // PTT_CtrlAll_switchButton
            // 
            PTT_CtrlAll_switchButton.BackgroundStyle.CornerType = eCornerType.Square;
            PTT_CtrlAll_switchButton.Font = new Font("Times New Roman", 9F);
            PTT_CtrlAll_switchButton.Location = new Point(4, 270);
            PTT_CtrlAll_switchButton.Name = "PTT_CtrlAll_switchButton";
            PTT_CtrlAll_switchButton.OffText = "全關";
            PTT_CtrlAll_switchButton.OnText = "全開";
            PTT_CtrlAll_switchButton.Size = new Size(110, 20);
            PTT_CtrlAll_switchButton.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_CtrlAll_switchButton.SwitchWidth = 50;
            PTT_CtrlAll_switchButton.TabIndex = 50;
            PTT_CtrlAll_switchButton.ValueChanged += PTT_CtrlAll_switchButton_ValueChanged;
            // 
            // PTT_JobName_switchButton
            // 
            PTT_JobName_switchButton.BackgroundStyle.CornerType = eCornerType.Square;
            PTT_JobName_switchButton.Font = new Font("Times New Roman", 9F);
            PTT_JobName_switchButton.Location = new Point(129, 269);
            PTT_JobName_switchButton.Name = "PTT_JobName_switchButton";
            PTT_JobName_switchButton.OffText = "關";
            PTT_JobName_switchButton.OnText = "開";
            PTT_JobName_switchButton.Size = new Size(66, 20);
            PTT_JobName_switchButton.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_JobName_switchButton.TabIndex = 103;
            PTT_JobName_switchButton.ValueChanged += PTT_JobName_switchButton_ValueChanged;
            // 
            // PTT_JobName_groupBox
            // 
            PTT_JobName_groupBox.BackColor = Color.Transparent;
            PTT_JobName_groupBox.Controls.Add(PTT_JobName_button);
            PTT_JobName_groupBox.Controls.Add(PTT_JobName_Title_label);
            PTT_JobName_groupBox.Location = new Point(4, 204);
            PTT_JobName_groupBox.Name = "PTT_JobName_groupBox";
            PTT_JobName_groupBox.Size = new Size(192, 64);
            PTT_JobName_groupBox.TabIndex = 141;
            PTT_JobName_groupBox.TabStop = false;
            // 
            // PTT_JobName_button
            // 
            PTT_JobName_button.Font = new Font("Times New Roman", 11.25F);
            PTT_JobName_button.ImeMode = ImeMode.NoControl;
            PTT_JobName_button.Location = new Point(5, 34);
            PTT_JobName_button.Name = "PTT_JobName_button";
            PTT_JobName_button.Size = new Size(77, 26);
            PTT_JobName_button.TabIndex = 2;
            PTT_JobName_button.Text = "設置";
            PTT_JobName_button.UseVisualStyleBackColor = true;
            PTT_JobName_button.Click += PTT_JobName_button_Click;
            // 
            // PTT_JobName_Title_label
            // 
            PTT_JobName_Title_label.BackColor = Color.Transparent;
            PTT_JobName_Title_label.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Underline);
            PTT_JobName_Title_label.ImeMode = ImeMode.NoControl;
            PTT_JobName_Title_label.Location = new Point(1, 10);
            PTT_JobName_Title_label.Name = "PTT_JobName_Title_label";
            PTT_JobName_Title_label.Size = new Size(184, 19);
            PTT_JobName_Title_label.TabIndex = 3;
            PTT_JobName_Title_label.Text = "快速設置工作名稱：";
            // 
            // PTT_Cofig_panel1
            // 
            PTT_Cofig_panel1.Controls.Add(PTT_Info_GroupBox);
            PTT_Cofig_panel1.Dock = DockStyle.Left;
            PTT_Cofig_panel1.ForeColor = SystemColors.ControlText;
            PTT_Cofig_panel1.Location = new Point(0, 0);
            PTT_Cofig_panel1.Name = "PTT_Cofig_panel1";
            PTT_Cofig_panel1.Size = new Size(291, 402);
            PTT_Cofig_panel1.TabIndex = 3;
            // 
            // PTT_Info_GroupBox
            // 
            PTT_Info_GroupBox.BackColor = Color.Transparent;
            PTT_Info_GroupBox.Controls.Add(PTT_TI_label8);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_textBox8);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_label2);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_textBox9);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_label1);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_label9);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_textBox2);
            PTT_Info_GroupBox.Controls.Add(PTT_DI_label3);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_textBox1);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_Title_label);
            PTT_Info_GroupBox.Controls.Add(PTT_DI_textBox4);
            PTT_Info_GroupBox.Controls.Add(PTT_DI_label4);
            PTT_Info_GroupBox.Controls.Add(PTT_DI_Title_label);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_label10);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_textBox10);
            PTT_Info_GroupBox.Controls.Add(PTT_DI_textBox1);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_textBox7);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_textBox6);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_textBox4);
            PTT_Info_GroupBox.Controls.Add(PTT_DI_label1);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_label4);
            PTT_Info_GroupBox.Controls.Add(PTT_DI_textBox3);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_label6);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_textBox3);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_label3);
            PTT_Info_GroupBox.Controls.Add(PTT_DI_textBox2);
            PTT_Info_GroupBox.Controls.Add(PTT_DI_label2);
            PTT_Info_GroupBox.Controls.Add(PTT_TI_textBox5);
            PTT_Info_GroupBox.Dock = DockStyle.Fill;
            PTT_Info_GroupBox.FlatStyle = FlatStyle.Popup;
            PTT_Info_GroupBox.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            PTT_Info_GroupBox.ForeColor = SystemColors.ControlText;
            PTT_Info_GroupBox.Location = new Point(0, 0);
            PTT_Info_GroupBox.Name = "PTT_Info_GroupBox";
            PTT_Info_GroupBox.Size = new Size(291, 402);
            PTT_Info_GroupBox.TabIndex = 144;
            PTT_Info_GroupBox.TabStop = false;
            // 
            // PTT_TI_label8
            // 
            PTT_TI_label8.Font = new Font("Times New Roman", 10F);
            PTT_TI_label8.ImeMode = ImeMode.NoControl;
            PTT_TI_label8.Location = new Point(3, 266);
            PTT_TI_label8.Margin = new Padding(3, 3, 3, 4);
            PTT_TI_label8.Name = "PTT_TI_label8";
            PTT_TI_label8.Padding = new Padding(0, 0, 0, 5);
            PTT_TI_label8.Size = new Size(116, 20);
            PTT_TI_label8.TabIndex = 144;
            PTT_TI_label8.Text = "工具連接：";
            PTT_TI_label8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PTT_TI_textBox8
            // 
            PTT_TI_textBox8.Font = new Font("Courier New", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            PTT_TI_textBox8.Location = new Point(136, 264);
            PTT_TI_textBox8.Name = "PTT_TI_textBox8";
            PTT_TI_textBox8.ReadOnly = true;
            PTT_TI_textBox8.Size = new Size(104, 22);
            PTT_TI_textBox8.TabIndex = 146;
            PTT_TI_textBox8.Text = "斷線";
            // 
            // PTT_TI_label2
            // 
            PTT_TI_label2.Font = new Font("Times New Roman", 10F);
            PTT_TI_label2.ImeMode = ImeMode.NoControl;
            PTT_TI_label2.Location = new Point(3, 178);
            PTT_TI_label2.Margin = new Padding(3, 3, 3, 4);
            PTT_TI_label2.Name = "PTT_TI_label2";
            PTT_TI_label2.Padding = new Padding(0, 0, 0, 5);
            PTT_TI_label2.Size = new Size(116, 20);
            PTT_TI_label2.TabIndex = 136;
            PTT_TI_label2.Text = "工具 Port：";
            PTT_TI_label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PTT_TI_textBox9
            // 
            PTT_TI_textBox9.Font = new Font("Courier New", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            PTT_TI_textBox9.Location = new Point(136, 286);
            PTT_TI_textBox9.Name = "PTT_TI_textBox9";
            PTT_TI_textBox9.ReadOnly = true;
            PTT_TI_textBox9.Size = new Size(104, 22);
            PTT_TI_textBox9.TabIndex = 145;
            PTT_TI_textBox9.Text = "停用";
            // 
            // PTT_TI_label1
            // 
            PTT_TI_label1.Font = new Font("Times New Roman", 10F);
            PTT_TI_label1.ImeMode = ImeMode.NoControl;
            PTT_TI_label1.Location = new Point(3, 156);
            PTT_TI_label1.Margin = new Padding(3, 3, 3, 4);
            PTT_TI_label1.Name = "PTT_TI_label1";
            PTT_TI_label1.Padding = new Padding(0, 0, 0, 5);
            PTT_TI_label1.Size = new Size(116, 20);
            PTT_TI_label1.TabIndex = 135;
            PTT_TI_label1.Text = "工具 IP：";
            PTT_TI_label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PTT_TI_label9
            // 
            PTT_TI_label9.Font = new Font("Times New Roman", 10F);
            PTT_TI_label9.ImeMode = ImeMode.NoControl;
            PTT_TI_label9.Location = new Point(3, 288);
            PTT_TI_label9.Margin = new Padding(3, 3, 3, 4);
            PTT_TI_label9.Name = "PTT_TI_label9";
            PTT_TI_label9.Padding = new Padding(0, 0, 0, 5);
            PTT_TI_label9.Size = new Size(86, 20);
            PTT_TI_label9.TabIndex = 143;
            PTT_TI_label9.Text = "工具狀態：";
            PTT_TI_label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PTT_TI_textBox2
            // 
            PTT_TI_textBox2.Font = new Font("Courier New", 9F);
            PTT_TI_textBox2.Location = new Point(136, 176);
            PTT_TI_textBox2.MaxLength = 250;
            PTT_TI_textBox2.Name = "PTT_TI_textBox2";
            PTT_TI_textBox2.ReadOnly = true;
            PTT_TI_textBox2.Size = new Size(45, 21);
            PTT_TI_textBox2.TabIndex = 134;
            // 
            // PTT_DI_label3
            // 
            PTT_DI_label3.Font = new Font("Times New Roman", 10F);
            PTT_DI_label3.ImeMode = ImeMode.NoControl;
            PTT_DI_label3.Location = new Point(3, 78);
            PTT_DI_label3.Margin = new Padding(3, 3, 3, 4);
            PTT_DI_label3.Name = "PTT_DI_label3";
            PTT_DI_label3.Padding = new Padding(0, 0, 0, 5);
            PTT_DI_label3.Size = new Size(116, 20);
            PTT_DI_label3.TabIndex = 133;
            PTT_DI_label3.Text = "伺服器 Port：";
            PTT_DI_label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PTT_TI_textBox1
            // 
            PTT_TI_textBox1.Font = new Font("Courier New", 9F);
            PTT_TI_textBox1.Location = new Point(136, 154);
            PTT_TI_textBox1.Name = "PTT_TI_textBox1";
            PTT_TI_textBox1.ReadOnly = true;
            PTT_TI_textBox1.Size = new Size(141, 21);
            PTT_TI_textBox1.TabIndex = 137;
            // 
            // PTT_TI_Title_label
            // 
            PTT_TI_Title_label.BackColor = Color.Transparent;
            PTT_TI_Title_label.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Underline);
            PTT_TI_Title_label.ImeMode = ImeMode.NoControl;
            PTT_TI_Title_label.Location = new Point(2, 131);
            PTT_TI_Title_label.Name = "PTT_TI_Title_label";
            PTT_TI_Title_label.Size = new Size(117, 19);
            PTT_TI_Title_label.TabIndex = 103;
            PTT_TI_Title_label.Text = "工具資訊：";
            // 
            // PTT_DI_textBox4
            // 
            PTT_DI_textBox4.Font = new Font("Courier New", 9F);
            PTT_DI_textBox4.Location = new Point(136, 98);
            PTT_DI_textBox4.Name = "PTT_DI_textBox4";
            PTT_DI_textBox4.ReadOnly = true;
            PTT_DI_textBox4.Size = new Size(92, 21);
            PTT_DI_textBox4.TabIndex = 141;
            // 
            // PTT_DI_label4
            // 
            PTT_DI_label4.Font = new Font("Times New Roman", 10F);
            PTT_DI_label4.ImeMode = ImeMode.NoControl;
            PTT_DI_label4.Location = new Point(3, 100);
            PTT_DI_label4.Margin = new Padding(3, 3, 3, 4);
            PTT_DI_label4.Name = "PTT_DI_label4";
            PTT_DI_label4.Padding = new Padding(0, 0, 0, 5);
            PTT_DI_label4.Size = new Size(96, 20);
            PTT_DI_label4.TabIndex = 140;
            PTT_DI_label4.Text = "產品類型：";
            PTT_DI_label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PTT_DI_Title_label
            // 
            PTT_DI_Title_label.BackColor = Color.Transparent;
            PTT_DI_Title_label.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Underline);
            PTT_DI_Title_label.ImeMode = ImeMode.NoControl;
            PTT_DI_Title_label.Location = new Point(2, 9);
            PTT_DI_Title_label.Name = "PTT_DI_Title_label";
            PTT_DI_Title_label.Size = new Size(117, 19);
            PTT_DI_Title_label.TabIndex = 102;
            PTT_DI_Title_label.Text = "伺服器資訊：";
            // 
            // PTT_TI_label10
            // 
            PTT_TI_label10.Font = new Font("Times New Roman", 10F);
            PTT_TI_label10.ImeMode = ImeMode.NoControl;
            PTT_TI_label10.Location = new Point(3, 313);
            PTT_TI_label10.Margin = new Padding(3, 3, 3, 4);
            PTT_TI_label10.Name = "PTT_TI_label10";
            PTT_TI_label10.Padding = new Padding(0, 0, 0, 5);
            PTT_TI_label10.Size = new Size(96, 20);
            PTT_TI_label10.TabIndex = 140;
            PTT_TI_label10.Text = "NSAS 狀態：";
            PTT_TI_label10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PTT_TI_textBox10
            // 
            PTT_TI_textBox10.Font = new Font("Courier New", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            PTT_TI_textBox10.Location = new Point(136, 311);
            PTT_TI_textBox10.Name = "PTT_TI_textBox10";
            PTT_TI_textBox10.ReadOnly = true;
            PTT_TI_textBox10.Size = new Size(104, 22);
            PTT_TI_textBox10.TabIndex = 142;
            PTT_TI_textBox10.Text = "無";
            // 
            // PTT_DI_textBox1
            // 
            PTT_DI_textBox1.Font = new Font("Courier New", 8F);
            PTT_DI_textBox1.Location = new Point(136, 33);
            PTT_DI_textBox1.Name = "PTT_DI_textBox1";
            PTT_DI_textBox1.ReadOnly = true;
            PTT_DI_textBox1.Size = new Size(141, 20);
            PTT_DI_textBox1.TabIndex = 132;
            // 
            // PTT_TI_textBox7
            // 
            PTT_TI_textBox7.Font = new Font("Courier New", 9F);
            PTT_TI_textBox7.Location = new Point(207, 242);
            PTT_TI_textBox7.Name = "PTT_TI_textBox7";
            PTT_TI_textBox7.ReadOnly = true;
            PTT_TI_textBox7.Size = new Size(70, 21);
            PTT_TI_textBox7.TabIndex = 146;
            // 
            // PTT_TI_textBox6
            // 
            PTT_TI_textBox6.Font = new Font("Courier New", 9F);
            PTT_TI_textBox6.Location = new Point(136, 242);
            PTT_TI_textBox6.Name = "PTT_TI_textBox6";
            PTT_TI_textBox6.ReadOnly = true;
            PTT_TI_textBox6.Size = new Size(70, 21);
            PTT_TI_textBox6.TabIndex = 145;
            // 
            // PTT_TI_textBox4
            // 
            PTT_TI_textBox4.Font = new Font("Courier New", 9F);
            PTT_TI_textBox4.Location = new Point(136, 220);
            PTT_TI_textBox4.Name = "PTT_TI_textBox4";
            PTT_TI_textBox4.ReadOnly = true;
            PTT_TI_textBox4.Size = new Size(70, 21);
            PTT_TI_textBox4.TabIndex = 137;
            // 
            // PTT_DI_label1
            // 
            PTT_DI_label1.Font = new Font("Times New Roman", 10F);
            PTT_DI_label1.ImeMode = ImeMode.NoControl;
            PTT_DI_label1.Location = new Point(3, 34);
            PTT_DI_label1.Margin = new Padding(3, 3, 3, 4);
            PTT_DI_label1.Name = "PTT_DI_label1";
            PTT_DI_label1.Padding = new Padding(0, 0, 0, 5);
            PTT_DI_label1.Size = new Size(94, 20);
            PTT_DI_label1.TabIndex = 130;
            PTT_DI_label1.Text = "伺服器時間：";
            PTT_DI_label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PTT_TI_label4
            // 
            PTT_TI_label4.Font = new Font("Times New Roman", 10F);
            PTT_TI_label4.ImeMode = ImeMode.NoControl;
            PTT_TI_label4.Location = new Point(3, 221);
            PTT_TI_label4.Margin = new Padding(3, 3, 3, 4);
            PTT_TI_label4.Name = "PTT_TI_label4";
            PTT_TI_label4.Padding = new Padding(0, 0, 0, 5);
            PTT_TI_label4.Size = new Size(127, 20);
            PTT_TI_label4.TabIndex = 136;
            PTT_TI_label4.Text = "最高 / 最低 轉速：";
            PTT_TI_label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PTT_DI_textBox3
            // 
            PTT_DI_textBox3.Font = new Font("Courier New", 9F);
            PTT_DI_textBox3.Location = new Point(136, 76);
            PTT_DI_textBox3.MaxLength = 250;
            PTT_DI_textBox3.Name = "PTT_DI_textBox3";
            PTT_DI_textBox3.ReadOnly = true;
            PTT_DI_textBox3.Size = new Size(45, 21);
            PTT_DI_textBox3.TabIndex = 105;
            // 
            // PTT_TI_label6
            // 
            PTT_TI_label6.Font = new Font("Times New Roman", 10F);
            PTT_TI_label6.ImeMode = ImeMode.NoControl;
            PTT_TI_label6.Location = new Point(3, 243);
            PTT_TI_label6.Margin = new Padding(3, 3, 3, 4);
            PTT_TI_label6.Name = "PTT_TI_label6";
            PTT_TI_label6.Padding = new Padding(0, 0, 0, 5);
            PTT_TI_label6.Size = new Size(127, 20);
            PTT_TI_label6.TabIndex = 137;
            PTT_TI_label6.Text = "最高 / 最低 扭力：";
            PTT_TI_label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PTT_TI_textBox3
            // 
            PTT_TI_textBox3.Font = new Font("Courier New", 9F);
            PTT_TI_textBox3.Location = new Point(136, 198);
            PTT_TI_textBox3.Name = "PTT_TI_textBox3";
            PTT_TI_textBox3.ReadOnly = true;
            PTT_TI_textBox3.Size = new Size(141, 21);
            PTT_TI_textBox3.TabIndex = 139;
            // 
            // PTT_TI_label3
            // 
            PTT_TI_label3.Font = new Font("Times New Roman", 10F);
            PTT_TI_label3.ImeMode = ImeMode.NoControl;
            PTT_TI_label3.Location = new Point(3, 199);
            PTT_TI_label3.Margin = new Padding(3, 3, 3, 4);
            PTT_TI_label3.Name = "PTT_TI_label3";
            PTT_TI_label3.Padding = new Padding(0, 0, 0, 5);
            PTT_TI_label3.Size = new Size(96, 20);
            PTT_TI_label3.TabIndex = 138;
            PTT_TI_label3.Text = "機器碼：";
            PTT_TI_label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PTT_DI_textBox2
            // 
            PTT_DI_textBox2.Font = new Font("Courier New", 9F);
            PTT_DI_textBox2.Location = new Point(136, 54);
            PTT_DI_textBox2.Name = "PTT_DI_textBox2";
            PTT_DI_textBox2.ReadOnly = true;
            PTT_DI_textBox2.Size = new Size(141, 21);
            PTT_DI_textBox2.TabIndex = 133;
            // 
            // PTT_DI_label2
            // 
            PTT_DI_label2.Font = new Font("Times New Roman", 10F);
            PTT_DI_label2.ImeMode = ImeMode.NoControl;
            PTT_DI_label2.Location = new Point(3, 56);
            PTT_DI_label2.Margin = new Padding(3, 3, 3, 4);
            PTT_DI_label2.Name = "PTT_DI_label2";
            PTT_DI_label2.Padding = new Padding(0, 0, 0, 5);
            PTT_DI_label2.Size = new Size(116, 20);
            PTT_DI_label2.TabIndex = 131;
            PTT_DI_label2.Text = "伺服器 IP：";
            PTT_DI_label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PTT_TI_textBox5
            // 
            PTT_TI_textBox5.Font = new Font("Courier New", 9F);
            PTT_TI_textBox5.Location = new Point(207, 220);
            PTT_TI_textBox5.Name = "PTT_TI_textBox5";
            PTT_TI_textBox5.ReadOnly = true;
            PTT_TI_textBox5.Size = new Size(70, 21);
            PTT_TI_textBox5.TabIndex = 138;
            // 
            // PTT_superTabItem1
            // 
            PTT_superTabItem1.AttachedControl = superTabControlPanel3;
            PTT_superTabItem1.GlobalItem = false;
            PTT_superTabItem1.Name = "PTT_superTabItem1";
            PTT_superTabItem1.Text = "配置";
            // 
            // superTabControlPanel2
            // 
            superTabControlPanel2.Dock = DockStyle.Fill;
            superTabControlPanel2.Font = new Font("Times New Roman", 9F);
            superTabControlPanel2.Location = new Point(0, 554);
            superTabControlPanel2.Name = "superTabControlPanel2";
            superTabControlPanel2.Size = new Size(973, 142);
            superTabControlPanel2.TabIndex = 102;
            // 
            // Para_TopCommand_Bar_expandablePanel
            // 
            Para_TopCommand_Bar_expandablePanel.ButtonImageCollapse = (Image)resources.GetObject("Para_TopCommand_Bar_expandablePanel.ButtonImageCollapse");
            Para_TopCommand_Bar_expandablePanel.ButtonImageExpand = (Image)resources.GetObject("Para_TopCommand_Bar_expandablePanel.ButtonImageExpand");
            Para_TopCommand_Bar_expandablePanel.CanvasColor = SystemColors.Control;
            Para_TopCommand_Bar_expandablePanel.Controls.Add(Para_groupBox);
            Para_TopCommand_Bar_expandablePanel.DisabledBackColor = Color.Empty;
            Para_TopCommand_Bar_expandablePanel.Dock = DockStyle.Top;
            Para_TopCommand_Bar_expandablePanel.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold);
            Para_TopCommand_Bar_expandablePanel.Location = new Point(0, 0);
            Para_TopCommand_Bar_expandablePanel.Name = "Para_TopCommand_Bar_expandablePanel";
            Para_TopCommand_Bar_expandablePanel.Size = new Size(973, 126);
            Para_TopCommand_Bar_expandablePanel.Style.Alignment = StringAlignment.Center;
            Para_TopCommand_Bar_expandablePanel.Style.BackColor1.Color = Color.White;
            Para_TopCommand_Bar_expandablePanel.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            Para_TopCommand_Bar_expandablePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            Para_TopCommand_Bar_expandablePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            Para_TopCommand_Bar_expandablePanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            Para_TopCommand_Bar_expandablePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            Para_TopCommand_Bar_expandablePanel.Style.GradientAngle = 90;
            Para_TopCommand_Bar_expandablePanel.Style.WordWrap = true;
            Para_TopCommand_Bar_expandablePanel.TabIndex = 103;
            Para_TopCommand_Bar_expandablePanel.TitleStyle.Alignment = StringAlignment.Center;
            Para_TopCommand_Bar_expandablePanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            Para_TopCommand_Bar_expandablePanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            Para_TopCommand_Bar_expandablePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            Para_TopCommand_Bar_expandablePanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            Para_TopCommand_Bar_expandablePanel.TitleStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            Para_TopCommand_Bar_expandablePanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            Para_TopCommand_Bar_expandablePanel.TitleStyle.GradientAngle = 90;
            Para_TopCommand_Bar_expandablePanel.TitleText = "命令欄";
            // 
            // Para_groupBox
            // 
            Para_groupBox.BackColor = SystemColors.Window;
            Para_groupBox.Controls.Add(PTT_ToolName_label);
            Para_groupBox.Controls.Add(LogDisplay_button);
            Para_groupBox.Controls.Add(PTT_ToolName_textBox);
            Para_groupBox.Controls.Add(PTT_Guide_label);
            Para_groupBox.Controls.Add(PTT_ToolID_textBox);
            Para_groupBox.Controls.Add(PTT_NickName_textBox);
            Para_groupBox.Controls.Add(PTT_Log_checkBox);
            Para_groupBox.Controls.Add(PTT_Identity_textBox);
            Para_groupBox.Controls.Add(PTT_NickName_label);
            Para_groupBox.Controls.Add(PTT_ToolID_label);
            Para_groupBox.Controls.Add(PTT_Identity_label);
            Para_groupBox.Controls.Add(PTT_Load_buttonX);
            Para_groupBox.Controls.Add(PTT_Lock_buttonX);
            Para_groupBox.Controls.Add(PTT_Guide_buttonX6);
            Para_groupBox.Controls.Add(PTT_JobID_label);
            Para_groupBox.Controls.Add(PTT_Guide_buttonX3);
            Para_groupBox.Controls.Add(PTT_Guide_buttonX5);
            Para_groupBox.Controls.Add(PTT_Guide_buttonX2);
            Para_groupBox.Controls.Add(PTT_Guide_buttonX4);
            Para_groupBox.Controls.Add(PTT_JobID_textBox);
            Para_groupBox.Controls.Add(PTT_Guide_buttonX1);
            Para_groupBox.Controls.Add(PTT_CSVToConf_buttonX);
            Para_groupBox.Controls.Add(PTT_SeqID_textBox);
            Para_groupBox.Controls.Add(PTT_ConfToCSV_buttonX);
            Para_groupBox.Controls.Add(PTT_Quit_buttonX);
            Para_groupBox.Controls.Add(PTT_Clear_buttonX);
            Para_groupBox.Controls.Add(PTT_ResetController_buttonX);
            Para_groupBox.Controls.Add(PTT_Write_buttonX);
            Para_groupBox.Controls.Add(PTT_Enable_buttonX);
            Para_groupBox.Controls.Add(PTT_Confirm_buttonX);
            Para_groupBox.Controls.Add(PTT_Copy_buttonX);
            Para_groupBox.Controls.Add(PTT_Edit_buttonX);
            Para_groupBox.Controls.Add(PTT_Disable_buttonX);
            Para_groupBox.Dock = DockStyle.Fill;
            Para_groupBox.Location = new Point(0, 26);
            Para_groupBox.Name = "Para_groupBox";
            Para_groupBox.Size = new Size(973, 100);
            Para_groupBox.TabIndex = 68;
            Para_groupBox.TabStop = false;
            // 
            // PTT_ToolName_label
            // 
            PTT_ToolName_label.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            PTT_ToolName_label.ImeMode = ImeMode.NoControl;
            PTT_ToolName_label.Location = new Point(3, 59);
            PTT_ToolName_label.Name = "PTT_ToolName_label";
            PTT_ToolName_label.Size = new Size(105, 17);
            PTT_ToolName_label.TabIndex = 110;
            PTT_ToolName_label.Text = "工具名稱：";
            // 
            // LogDisplay_button
            // 
            LogDisplay_button.Location = new Point(695, 68);
            LogDisplay_button.Name = "LogDisplay_button";
            LogDisplay_button.Size = new Size(50, 23);
            LogDisplay_button.TabIndex = 106;
            LogDisplay_button.Text = "Show";
            LogDisplay_button.UseVisualStyleBackColor = true;
            LogDisplay_button.Click += LogDisplay_button_Click;
            // 
            // PTT_ToolName_textBox
            // 
            PTT_ToolName_textBox.BackColor = Color.White;
            PTT_ToolName_textBox.Font = new Font("Courier New", 9F, FontStyle.Bold);
            PTT_ToolName_textBox.Location = new Point(110, 56);
            PTT_ToolName_textBox.MaxLength = 8;
            PTT_ToolName_textBox.Name = "PTT_ToolName_textBox";
            PTT_ToolName_textBox.ReadOnly = true;
            PTT_ToolName_textBox.Size = new Size(73, 21);
            PTT_ToolName_textBox.TabIndex = 103;
            // 
            // PTT_Guide_label
            // 
            PTT_Guide_label.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            PTT_Guide_label.ImeMode = ImeMode.NoControl;
            PTT_Guide_label.Location = new Point(256, 73);
            PTT_Guide_label.Name = "PTT_Guide_label";
            PTT_Guide_label.Size = new Size(75, 17);
            PTT_Guide_label.TabIndex = 102;
            PTT_Guide_label.Text = "設定引導";
            // 
            // PTT_ToolID_textBox
            // 
            PTT_ToolID_textBox.BackColor = Color.White;
            PTT_ToolID_textBox.Font = new Font("Courier New", 9F, FontStyle.Bold);
            PTT_ToolID_textBox.Location = new Point(110, 34);
            PTT_ToolID_textBox.Name = "PTT_ToolID_textBox";
            PTT_ToolID_textBox.ReadOnly = true;
            PTT_ToolID_textBox.Size = new Size(32, 21);
            PTT_ToolID_textBox.TabIndex = 102;
            // 
            // PTT_NickName_textBox
            // 
            PTT_NickName_textBox.BackColor = Color.Aquamarine;
            PTT_NickName_textBox.Enabled = false;
            PTT_NickName_textBox.Font = new Font("Courier New", 9F, FontStyle.Bold);
            PTT_NickName_textBox.ForeColor = Color.Black;
            PTT_NickName_textBox.Location = new Point(821, 38);
            PTT_NickName_textBox.Name = "PTT_NickName_textBox";
            PTT_NickName_textBox.Size = new Size(107, 21);
            PTT_NickName_textBox.TabIndex = 67;
            // 
            // PTT_Log_checkBox
            // 
            PTT_Log_checkBox.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold);
            PTT_Log_checkBox.ImeMode = ImeMode.NoControl;
            PTT_Log_checkBox.Location = new Point(753, 70);
            PTT_Log_checkBox.Name = "PTT_Log_checkBox";
            PTT_Log_checkBox.Size = new Size(53, 21);
            PTT_Log_checkBox.TabIndex = 74;
            PTT_Log_checkBox.Text = "Log";
            PTT_Log_checkBox.UseVisualStyleBackColor = true;
            // 
            // PTT_Identity_textBox
            // 
            PTT_Identity_textBox.BackColor = Color.Aquamarine;
            PTT_Identity_textBox.Enabled = false;
            PTT_Identity_textBox.Font = new Font("Courier New", 9F, FontStyle.Bold);
            PTT_Identity_textBox.ForeColor = Color.Black;
            PTT_Identity_textBox.Location = new Point(821, 13);
            PTT_Identity_textBox.Name = "PTT_Identity_textBox";
            PTT_Identity_textBox.Size = new Size(107, 21);
            PTT_Identity_textBox.TabIndex = 65;
            // 
            // PTT_NickName_label
            // 
            PTT_NickName_label.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold);
            PTT_NickName_label.ImeMode = ImeMode.NoControl;
            PTT_NickName_label.Location = new Point(774, 43);
            PTT_NickName_label.Name = "PTT_NickName_label";
            PTT_NickName_label.Size = new Size(41, 15);
            PTT_NickName_label.TabIndex = 66;
            PTT_NickName_label.Text = "暱稱";
            // 
            // PTT_ToolID_label
            // 
            PTT_ToolID_label.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            PTT_ToolID_label.ImeMode = ImeMode.NoControl;
            PTT_ToolID_label.Location = new Point(3, 36);
            PTT_ToolID_label.Name = "PTT_ToolID_label";
            PTT_ToolID_label.Size = new Size(105, 17);
            PTT_ToolID_label.TabIndex = 22;
            PTT_ToolID_label.Text = "工具編號：";
            // 
            // PTT_Identity_label
            // 
            PTT_Identity_label.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold);
            PTT_Identity_label.ImeMode = ImeMode.NoControl;
            PTT_Identity_label.Location = new Point(774, 18);
            PTT_Identity_label.Name = "PTT_Identity_label";
            PTT_Identity_label.Size = new Size(48, 15);
            PTT_Identity_label.TabIndex = 18;
            PTT_Identity_label.Text = "身分";
            // 
            // PTT_Load_buttonX
            // 
            PTT_Load_buttonX.AccessibleRole = AccessibleRole.PushButton;
            PTT_Load_buttonX.ColorTable = eButtonColor.BlueOrb;
            PTT_Load_buttonX.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            PTT_Load_buttonX.Location = new Point(385, 38);
            PTT_Load_buttonX.Margin = new Padding(0);
            PTT_Load_buttonX.Name = "PTT_Load_buttonX";
            PTT_Load_buttonX.Size = new Size(61, 23);
            PTT_Load_buttonX.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Load_buttonX.TabIndex = 15;
            PTT_Load_buttonX.Text = "讀取";
            PTT_Load_buttonX.Visible = false;
            // 
            // PTT_Lock_buttonX
            // 
            PTT_Lock_buttonX.AccessibleRole = AccessibleRole.PushButton;
            PTT_Lock_buttonX.BackColor = Color.Transparent;
            PTT_Lock_buttonX.ColorTable = eButtonColor.BlackAndWhite;
            PTT_Lock_buttonX.ImagePosition = eImagePosition.Top;
            PTT_Lock_buttonX.Location = new Point(879, 66);
            PTT_Lock_buttonX.Name = "PTT_Lock_buttonX";
            PTT_Lock_buttonX.Size = new Size(49, 34);
            PTT_Lock_buttonX.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Lock_buttonX.Symbol = "\uF007";
            PTT_Lock_buttonX.SymbolColor = Color.Green;
            PTT_Lock_buttonX.TabIndex = 64;
            PTT_Lock_buttonX.Click += PTT_Lock_buttonX_Click;
            // 
            // PTT_Guide_buttonX6
            // 
            PTT_Guide_buttonX6.AccessibleRole = AccessibleRole.PushButton;
            PTT_Guide_buttonX6.BackColor = Color.LightGray;
            PTT_Guide_buttonX6.ColorTable = eButtonColor.BlackAndWhite;
            PTT_Guide_buttonX6.Cursor = Cursors.Hand;
            PTT_Guide_buttonX6.Location = new Point(602, 70);
            PTT_Guide_buttonX6.Name = "PTT_Guide_buttonX6";
            PTT_Guide_buttonX6.Size = new Size(50, 22);
            PTT_Guide_buttonX6.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Guide_buttonX6.TabIndex = 63;
            PTT_Guide_buttonX6.Text = "6";
            PTT_Guide_buttonX6.Visible = false;
            // 
            // PTT_JobID_label
            // 
            PTT_JobID_label.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold);
            PTT_JobID_label.ImeMode = ImeMode.NoControl;
            PTT_JobID_label.Location = new Point(3, 14);
            PTT_JobID_label.Name = "PTT_JobID_label";
            PTT_JobID_label.Size = new Size(105, 17);
            PTT_JobID_label.TabIndex = 18;
            PTT_JobID_label.Text = "工作 / 程序：";
            // 
            // PTT_Guide_buttonX3
            // 
            PTT_Guide_buttonX3.AccessibleRole = AccessibleRole.PushButton;
            PTT_Guide_buttonX3.BackColor = Color.LightGray;
            PTT_Guide_buttonX3.ColorTable = eButtonColor.BlackAndWhite;
            PTT_Guide_buttonX3.Cursor = Cursors.Hand;
            PTT_Guide_buttonX3.Location = new Point(443, 70);
            PTT_Guide_buttonX3.Name = "PTT_Guide_buttonX3";
            PTT_Guide_buttonX3.Size = new Size(50, 22);
            PTT_Guide_buttonX3.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Guide_buttonX3.TabIndex = 60;
            PTT_Guide_buttonX3.Text = "3";
            PTT_Guide_buttonX3.Click += PTT_Guide_AllbuttonX_Click;
            // 
            // PTT_Guide_buttonX5
            // 
            PTT_Guide_buttonX5.AccessibleRole = AccessibleRole.PushButton;
            PTT_Guide_buttonX5.BackColor = Color.LightGray;
            PTT_Guide_buttonX5.ColorTable = eButtonColor.BlackAndWhite;
            PTT_Guide_buttonX5.Cursor = Cursors.Hand;
            PTT_Guide_buttonX5.Location = new Point(549, 70);
            PTT_Guide_buttonX5.Name = "PTT_Guide_buttonX5";
            PTT_Guide_buttonX5.Size = new Size(50, 22);
            PTT_Guide_buttonX5.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Guide_buttonX5.TabIndex = 62;
            PTT_Guide_buttonX5.Text = "5";
            PTT_Guide_buttonX5.Visible = false;
            // 
            // PTT_Guide_buttonX2
            // 
            PTT_Guide_buttonX2.AccessibleRole = AccessibleRole.PushButton;
            PTT_Guide_buttonX2.BackColor = Color.LightGray;
            PTT_Guide_buttonX2.ColorTable = eButtonColor.BlackAndWhite;
            PTT_Guide_buttonX2.Cursor = Cursors.Hand;
            PTT_Guide_buttonX2.Location = new Point(390, 70);
            PTT_Guide_buttonX2.Name = "PTT_Guide_buttonX2";
            PTT_Guide_buttonX2.Size = new Size(50, 22);
            PTT_Guide_buttonX2.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Guide_buttonX2.TabIndex = 59;
            PTT_Guide_buttonX2.Text = "2";
            PTT_Guide_buttonX2.Click += PTT_Guide_AllbuttonX_Click;
            // 
            // PTT_Guide_buttonX4
            // 
            PTT_Guide_buttonX4.AccessibleRole = AccessibleRole.PushButton;
            PTT_Guide_buttonX4.BackColor = Color.LightGray;
            PTT_Guide_buttonX4.ColorTable = eButtonColor.BlackAndWhite;
            PTT_Guide_buttonX4.Cursor = Cursors.Hand;
            PTT_Guide_buttonX4.Location = new Point(496, 70);
            PTT_Guide_buttonX4.Name = "PTT_Guide_buttonX4";
            PTT_Guide_buttonX4.Size = new Size(50, 22);
            PTT_Guide_buttonX4.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Guide_buttonX4.TabIndex = 61;
            PTT_Guide_buttonX4.Text = "4";
            PTT_Guide_buttonX4.Click += PTT_Guide_AllbuttonX_Click;
            // 
            // PTT_JobID_textBox
            // 
            PTT_JobID_textBox.BackColor = Color.White;
            PTT_JobID_textBox.Font = new Font("Courier New", 9F, FontStyle.Bold);
            PTT_JobID_textBox.Location = new Point(110, 12);
            PTT_JobID_textBox.Name = "PTT_JobID_textBox";
            PTT_JobID_textBox.ReadOnly = true;
            PTT_JobID_textBox.Size = new Size(32, 21);
            PTT_JobID_textBox.TabIndex = 53;
            // 
            // PTT_Guide_buttonX1
            // 
            PTT_Guide_buttonX1.AccessibleRole = AccessibleRole.PushButton;
            PTT_Guide_buttonX1.BackColor = Color.LightGray;
            PTT_Guide_buttonX1.ColorTable = eButtonColor.BlackAndWhite;
            PTT_Guide_buttonX1.Cursor = Cursors.Hand;
            PTT_Guide_buttonX1.Location = new Point(337, 70);
            PTT_Guide_buttonX1.Name = "PTT_Guide_buttonX1";
            PTT_Guide_buttonX1.Size = new Size(50, 22);
            PTT_Guide_buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Guide_buttonX1.TabIndex = 58;
            PTT_Guide_buttonX1.Text = "1";
            PTT_Guide_buttonX1.Click += PTT_Guide_AllbuttonX_Click;
            // 
            // PTT_CSVToConf_buttonX
            // 
            PTT_CSVToConf_buttonX.AccessibleRole = AccessibleRole.PushButton;
            PTT_CSVToConf_buttonX.ColorTable = eButtonColor.BlueOrb;
            PTT_CSVToConf_buttonX.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            PTT_CSVToConf_buttonX.Location = new Point(662, 38);
            PTT_CSVToConf_buttonX.Name = "PTT_CSVToConf_buttonX";
            PTT_CSVToConf_buttonX.Size = new Size(106, 23);
            PTT_CSVToConf_buttonX.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_CSVToConf_buttonX.TabIndex = 56;
            PTT_CSVToConf_buttonX.Text = "匯入設定檔";
            PTT_CSVToConf_buttonX.Tooltip = "Import CSV configuration profile";
            PTT_CSVToConf_buttonX.Click += PTT_CSVToConf_buttonX_Click;
            // 
            // PTT_SeqID_textBox
            // 
            PTT_SeqID_textBox.BackColor = Color.White;
            PTT_SeqID_textBox.Font = new Font("Courier New", 9F, FontStyle.Bold);
            PTT_SeqID_textBox.Location = new Point(143, 12);
            PTT_SeqID_textBox.Name = "PTT_SeqID_textBox";
            PTT_SeqID_textBox.ReadOnly = true;
            PTT_SeqID_textBox.Size = new Size(40, 21);
            PTT_SeqID_textBox.TabIndex = 54;
            // 
            // PTT_ConfToCSV_buttonX
            // 
            PTT_ConfToCSV_buttonX.AccessibleRole = AccessibleRole.PushButton;
            PTT_ConfToCSV_buttonX.ColorTable = eButtonColor.BlueOrb;
            PTT_ConfToCSV_buttonX.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            PTT_ConfToCSV_buttonX.Location = new Point(662, 12);
            PTT_ConfToCSV_buttonX.Name = "PTT_ConfToCSV_buttonX";
            PTT_ConfToCSV_buttonX.Size = new Size(106, 23);
            PTT_ConfToCSV_buttonX.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_ConfToCSV_buttonX.TabIndex = 55;
            PTT_ConfToCSV_buttonX.Text = "匯出設定檔";
            PTT_ConfToCSV_buttonX.Tooltip = "Export settings CSV profile";
            PTT_ConfToCSV_buttonX.Click += PTT_ConfToCSV_buttonX_Click;
            // 
            // PTT_Quit_buttonX
            // 
            PTT_Quit_buttonX.AccessibleRole = AccessibleRole.PushButton;
            PTT_Quit_buttonX.ColorTable = eButtonColor.BlueOrb;
            PTT_Quit_buttonX.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            PTT_Quit_buttonX.Location = new Point(574, 12);
            PTT_Quit_buttonX.Margin = new Padding(0);
            PTT_Quit_buttonX.Name = "PTT_Quit_buttonX";
            PTT_Quit_buttonX.Size = new Size(85, 49);
            PTT_Quit_buttonX.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Quit_buttonX.TabIndex = 17;
            PTT_Quit_buttonX.Text = "離開設定";
            PTT_Quit_buttonX.Click += PTT_Quit_buttonX_Click;
            // 
            // PTT_Clear_buttonX
            // 
            PTT_Clear_buttonX.AccessibleRole = AccessibleRole.PushButton;
            PTT_Clear_buttonX.ColorTable = eButtonColor.BlueOrb;
            PTT_Clear_buttonX.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            PTT_Clear_buttonX.Location = new Point(259, 12);
            PTT_Clear_buttonX.Margin = new Padding(0);
            PTT_Clear_buttonX.Name = "PTT_Clear_buttonX";
            PTT_Clear_buttonX.Size = new Size(61, 23);
            PTT_Clear_buttonX.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Clear_buttonX.TabIndex = 10;
            PTT_Clear_buttonX.Text = "清除";
            PTT_Clear_buttonX.Click += PTT_Clear_buttonX_Click;
            // 
            // PTT_ResetController_buttonX
            // 
            PTT_ResetController_buttonX.AccessibleRole = AccessibleRole.PushButton;
            PTT_ResetController_buttonX.ColorTable = eButtonColor.BlueOrb;
            PTT_ResetController_buttonX.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            PTT_ResetController_buttonX.Location = new Point(511, 12);
            PTT_ResetController_buttonX.Margin = new Padding(0);
            PTT_ResetController_buttonX.Name = "PTT_ResetController_buttonX";
            PTT_ResetController_buttonX.Size = new Size(61, 23);
            PTT_ResetController_buttonX.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_ResetController_buttonX.TabIndex = 16;
            PTT_ResetController_buttonX.Text = "重置(控)";
            PTT_ResetController_buttonX.Click += PTT_ResetController_buttonX_Click;
            // 
            // PTT_Write_buttonX
            // 
            PTT_Write_buttonX.AccessibleRole = AccessibleRole.PushButton;
            PTT_Write_buttonX.ColorTable = eButtonColor.BlueOrb;
            PTT_Write_buttonX.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            PTT_Write_buttonX.Location = new Point(448, 38);
            PTT_Write_buttonX.Margin = new Padding(0);
            PTT_Write_buttonX.Name = "PTT_Write_buttonX";
            PTT_Write_buttonX.Size = new Size(61, 23);
            PTT_Write_buttonX.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Write_buttonX.TabIndex = 1;
            PTT_Write_buttonX.Text = "寫入";
            PTT_Write_buttonX.Visible = false;
            // 
            // PTT_Enable_buttonX
            // 
            PTT_Enable_buttonX.AccessibleRole = AccessibleRole.PushButton;
            PTT_Enable_buttonX.ColorTable = eButtonColor.BlueOrb;
            PTT_Enable_buttonX.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            PTT_Enable_buttonX.Location = new Point(448, 12);
            PTT_Enable_buttonX.Margin = new Padding(0);
            PTT_Enable_buttonX.Name = "PTT_Enable_buttonX";
            PTT_Enable_buttonX.Size = new Size(61, 23);
            PTT_Enable_buttonX.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Enable_buttonX.TabIndex = 16;
            PTT_Enable_buttonX.Text = "允許";
            PTT_Enable_buttonX.Click += PTT_Enable_buttonX_Click;
            // 
            // PTT_Confirm_buttonX
            // 
            PTT_Confirm_buttonX.AccessibleRole = AccessibleRole.PushButton;
            PTT_Confirm_buttonX.ColorTable = eButtonColor.BlueOrb;
            PTT_Confirm_buttonX.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            PTT_Confirm_buttonX.Location = new Point(322, 12);
            PTT_Confirm_buttonX.Margin = new Padding(0);
            PTT_Confirm_buttonX.Name = "PTT_Confirm_buttonX";
            PTT_Confirm_buttonX.Size = new Size(61, 23);
            PTT_Confirm_buttonX.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Confirm_buttonX.TabIndex = 8;
            PTT_Confirm_buttonX.Text = "確認";
            PTT_Confirm_buttonX.Click += PTT_Confirm_buttonX_Click;
            // 
            // PTT_Copy_buttonX
            // 
            PTT_Copy_buttonX.AccessibleRole = AccessibleRole.PushButton;
            PTT_Copy_buttonX.ColorTable = eButtonColor.BlueOrb;
            PTT_Copy_buttonX.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            PTT_Copy_buttonX.Location = new Point(322, 38);
            PTT_Copy_buttonX.Margin = new Padding(0);
            PTT_Copy_buttonX.Name = "PTT_Copy_buttonX";
            PTT_Copy_buttonX.Size = new Size(61, 23);
            PTT_Copy_buttonX.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Copy_buttonX.TabIndex = 11;
            PTT_Copy_buttonX.Text = "複製";
            PTT_Copy_buttonX.Visible = false;
            // 
            // PTT_Edit_buttonX
            // 
            PTT_Edit_buttonX.AccessibleRole = AccessibleRole.PushButton;
            PTT_Edit_buttonX.ColorTable = eButtonColor.BlueOrb;
            PTT_Edit_buttonX.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            PTT_Edit_buttonX.Location = new Point(259, 38);
            PTT_Edit_buttonX.Margin = new Padding(0);
            PTT_Edit_buttonX.Name = "PTT_Edit_buttonX";
            PTT_Edit_buttonX.Size = new Size(61, 23);
            PTT_Edit_buttonX.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Edit_buttonX.TabIndex = 13;
            PTT_Edit_buttonX.Text = "設定";
            PTT_Edit_buttonX.Click += PTT_Edit_buttonX_Click;
            // 
            // PTT_Disable_buttonX
            // 
            PTT_Disable_buttonX.AccessibleRole = AccessibleRole.PushButton;
            PTT_Disable_buttonX.ColorTable = eButtonColor.BlueOrb;
            PTT_Disable_buttonX.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            PTT_Disable_buttonX.Location = new Point(385, 12);
            PTT_Disable_buttonX.Margin = new Padding(0);
            PTT_Disable_buttonX.Name = "PTT_Disable_buttonX";
            PTT_Disable_buttonX.Size = new Size(61, 23);
            PTT_Disable_buttonX.Style = eDotNetBarStyle.StyleManagerControlled;
            PTT_Disable_buttonX.TabIndex = 12;
            PTT_Disable_buttonX.Text = "禁止";
            PTT_Disable_buttonX.Click += PTT_Disable_buttonX_Click;
            // 
            // PTT_UI_MAIN
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(Comm_DN_tabControl);
            Controls.Add(Para_expandableSplitter);
            Controls.Add(superTabControlPanel2);
            Controls.Add(PTT_superTabControl);
            Controls.Add(Para_TopCommand_Bar_expandablePanel);
            Name = "PTT_UI_MAIN";
            Size = new Size(973, 696);
            Comm_DN_DataRead_tabPage.ResumeLayout(false);
            ((ISupportInitialize)dataGridView2).EndInit();
            Comm_DN_Chart_tabPage.ResumeLayout(false);
            ((ISupportInitialize)dataGridView1).EndInit();
            Comm_DN_Data_tabPage.ResumeLayout(false);
            Comm_DN_tabControl.ResumeLayout(false);
            Comm_DN_ChartRead_tabPage.ResumeLayout(false);
            Para_superTabControlPanel4.ResumeLayout(false);
            Para_superTabControlPanel3.ResumeLayout(false);
            Para_superTabControlPanel2.ResumeLayout(false);
            RDL_panel8.ResumeLayout(false);
            RDL_groupBox.ResumeLayout(false);
            ((ISupportInitialize)PTT_superTabControl).EndInit();
            PTT_superTabControl.ResumeLayout(false);
            superTabControlPanel3.ResumeLayout(false);
            Para_superTabControlPanel1.ResumeLayout(false);
            PTT_Cofig_panel2.ResumeLayout(false);
            PTT_Set_groupBox.ResumeLayout(false);
            PTT_Set_groupBox.PerformLayout();
            PTT_Tool_groupBox.ResumeLayout(false);
            PTT_Barcode_groupBox.ResumeLayout(false);
            PTT_JobName_groupBox.ResumeLayout(false);
            PTT_Cofig_panel1.ResumeLayout(false);
            PTT_Info_GroupBox.ResumeLayout(false);
            PTT_Info_GroupBox.PerformLayout();
            Para_TopCommand_Bar_expandablePanel.ResumeLayout(false);
            Para_groupBox.ResumeLayout(false);
            Para_groupBox.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        #region 設計工具生成的控制項宣告

        internal TabPage Comm_DN_DataRead_tabPage;
        private DataGridView dataGridView2;
        internal ComboBox TS_Load_comboBox;
        internal Label TS_Fasten_label;
        internal ComboBox DL_DateTimeUnit_comboBox;
        internal Label DL_IntervalTime_label;
        internal CheckBox DL_Time_Binning_checkBox;
        internal CheckBox DL_RealTime_checkBox;
        private DateTimePicker DL_DateTimePicker1;
        internal Button ReadDL_button3;
        internal TabPage Comm_DN_Chart_tabPage;
        private ChartControl Chart1;
        private DataGridView dataGridView1;
        internal TabPage Comm_DN_Data_tabPage;
        private System.Windows.Forms.TabControl Comm_DN_tabControl;
        internal TabPage Comm_DN_ChartRead_tabPage;
        private ChartControl Chart2;
        internal Button RDL_button1;
        internal Label ReadDL_Title_label;
        internal Button RDL_button2;
        internal Button ReadDL_button2;
        internal SuperTabItem PTT_Common_superTabItem3;
        private SuperTabControlPanel Para_superTabControlPanel4;
        private System.Windows.Forms.Panel DisplayGraph_panel;
        internal Label RDL_Title_label;
        internal Button RDL_button3;
        internal ButtonX HDL_buttonX1;
        internal Label HDL_Title_label;
        internal Button ReadDL_button1;
        private FlowLayoutPanel flowLayoutPanel1;
        internal System.Windows.Forms.CheckBox DL_Title_checkBox;
        internal SuperTabItem PTT_Common_superTabItem2;
        private SuperTabControlPanel Para_superTabControlPanel3;
        private System.Windows.Forms.Panel Display_panel;
        internal SuperTabItem PTT_Common_superTabItem1;
        private SuperTabControlPanel Para_superTabControlPanel2;
        private System.Windows.Forms.Panel RDL_panel8;
        private System.Windows.Forms.GroupBox RDL_groupBox;
        internal System.Windows.Forms.CheckBox CurveCheck_checkBox;
        internal Label TS_Load_label;
        internal ButtonX HDL_buttonX2;
        internal ComboBox TS_Fasten_comboBox;
        internal Label TS_Title_label;
        private ExpandableSplitter Para_expandableSplitter;
        private SuperTabControl PTT_superTabControl;
        private SuperTabControlPanel superTabControlPanel3;
        private System.Windows.Forms.Panel Para_superTabControlPanel1;
        private System.Windows.Forms.Panel PTT_Cofig_panel3;
        private System.Windows.Forms.Panel PTT_Cofig_panel2;
        private System.Windows.Forms.GroupBox PTT_Set_groupBox;
        private System.Windows.Forms.TextBox PTT_Set_textBox1;
        internal Label PTT_Set_label1;
        private System.Windows.Forms.ComboBox PTT_Set_comboBox1;
        internal Button PTT_Set_button;
        internal Label PTT_Set_Title_label;
        private ComboBox comboBox4;
        internal SwitchButton PTT_Tool_switchButton;
        private GroupBox PTT_Tool_groupBox;
        internal Button PTT_Tool_button;
        internal Label PTT_Tool_Title_label;
        private GroupBox PTT_Barcode_groupBox;
        private Button PTT_Barcode_button;
        private Label PTT_Barcode_Title_label;
        internal SwitchButton PTT_Set_switchButton;
        private SwitchButton PTT_Barcode_switchButton;
        internal SwitchButton PTT_CtrlAll_switchButton;
        internal SwitchButton PTT_JobName_switchButton;
        private System.Windows.Forms.GroupBox PTT_JobName_groupBox;
        internal Button PTT_JobName_button;
        internal Label PTT_JobName_Title_label;
        private System.Windows.Forms.Panel PTT_Cofig_panel1;
        private System.Windows.Forms.GroupBox PTT_Info_GroupBox;
        internal Label PTT_TI_label8;
        private System.Windows.Forms.TextBox PTT_TI_textBox8;
        internal Label PTT_TI_label2;
        private System.Windows.Forms.TextBox PTT_TI_textBox9;
        internal Label PTT_TI_label1;
        internal Label PTT_TI_label9;
        private System.Windows.Forms.TextBox PTT_TI_textBox2;
        internal Label PTT_DI_label3;
        private System.Windows.Forms.TextBox PTT_TI_textBox1;
        internal Label PTT_TI_Title_label;
        private System.Windows.Forms.TextBox PTT_DI_textBox4;
        internal Label PTT_DI_label4;
        internal Label PTT_DI_Title_label;
        internal Label PTT_TI_label10;
        private System.Windows.Forms.TextBox PTT_TI_textBox10;
        private System.Windows.Forms.TextBox PTT_DI_textBox1;
        private System.Windows.Forms.TextBox PTT_TI_textBox7;
        private System.Windows.Forms.TextBox PTT_TI_textBox6;
        private System.Windows.Forms.TextBox PTT_TI_textBox4;
        internal Label PTT_DI_label1;
        internal Label PTT_TI_label4;
        private System.Windows.Forms.TextBox PTT_DI_textBox3;
        internal Label PTT_TI_label6;
        private System.Windows.Forms.TextBox PTT_TI_textBox3;
        internal Label PTT_TI_label3;
        private System.Windows.Forms.TextBox PTT_DI_textBox2;
        internal Label PTT_DI_label2;
        private System.Windows.Forms.TextBox PTT_TI_textBox5;
        internal SuperTabItem PTT_superTabItem1;
        private SuperTabControlPanel superTabControlPanel2;
        internal ExpandablePanel Para_TopCommand_Bar_expandablePanel;
        private System.Windows.Forms.GroupBox Para_groupBox;
        internal Label PTT_ToolName_label;
        private Button LogDisplay_button;
        private System.Windows.Forms.TextBox PTT_ToolName_textBox;
        internal Label PTT_Guide_label;
        private System.Windows.Forms.TextBox PTT_ToolID_textBox;
        private System.Windows.Forms.TextBox PTT_NickName_textBox;
        private System.Windows.Forms.CheckBox PTT_Log_checkBox;
        private System.Windows.Forms.TextBox PTT_Identity_textBox;
        internal Label PTT_NickName_label;
        internal Label PTT_ToolID_label;
        internal Label PTT_Identity_label;
        internal ButtonX PTT_Load_buttonX;
        private ButtonX PTT_Lock_buttonX;
        private ButtonX PTT_Guide_buttonX6;
        internal Label PTT_JobID_label;
        private ButtonX PTT_Guide_buttonX3;
        private ButtonX PTT_Guide_buttonX5;
        private ButtonX PTT_Guide_buttonX2;
        private ButtonX PTT_Guide_buttonX4;
        private System.Windows.Forms.TextBox PTT_JobID_textBox;
        private ButtonX PTT_Guide_buttonX1;
        internal ButtonX PTT_CSVToConf_buttonX;
        private System.Windows.Forms.TextBox PTT_SeqID_textBox;
        internal ButtonX PTT_ConfToCSV_buttonX;
        internal ButtonX PTT_Quit_buttonX;
        internal ButtonX PTT_Clear_buttonX;
        internal ButtonX PTT_ResetController_buttonX;
        internal ButtonX PTT_Write_buttonX;
        internal ButtonX PTT_Enable_buttonX;
        internal ButtonX PTT_Confirm_buttonX;
        internal ButtonX PTT_Copy_buttonX;
        internal ButtonX PTT_Edit_buttonX;
        internal ButtonX PTT_Disable_buttonX;

        #endregion
    }
}
