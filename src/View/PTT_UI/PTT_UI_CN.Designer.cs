namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI_CN : System.Windows.Forms.UserControl
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            DevComponents.DotNetBar.Charts.ChartXy chartXy1 = new DevComponents.DotNetBar.Charts.ChartXy();
            DevComponents.DotNetBar.Charts.Style.Background background1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.ChartSeries chartSeries1 = new DevComponents.DotNetBar.Charts.ChartSeries();
            DevComponents.DotNetBar.Charts.SeriesPoint seriesPoint1 = new DevComponents.DotNetBar.Charts.SeriesPoint();
            DevComponents.DotNetBar.Charts.SeriesPoint seriesPoint2 = new DevComponents.DotNetBar.Charts.SeriesPoint();
            DevComponents.DotNetBar.Charts.SeriesPoint seriesPoint3 = new DevComponents.DotNetBar.Charts.SeriesPoint();
            DevComponents.DotNetBar.Charts.SeriesPoint seriesPoint4 = new DevComponents.DotNetBar.Charts.SeriesPoint();
            DevComponents.DotNetBar.Charts.SeriesPoint seriesPoint5 = new DevComponents.DotNetBar.Charts.SeriesPoint();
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            DevComponents.DotNetBar.Charts.ChartXy chartXy2 = new DevComponents.DotNetBar.Charts.ChartXy();
            DevComponents.DotNetBar.Charts.Style.Background background14 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.ChartSeries chartSeries2 = new DevComponents.DotNetBar.Charts.ChartSeries();
            DevComponents.DotNetBar.Charts.SeriesPoint seriesPoint6 = new DevComponents.DotNetBar.Charts.SeriesPoint();
            DevComponents.DotNetBar.Charts.SeriesPoint seriesPoint7 = new DevComponents.DotNetBar.Charts.SeriesPoint();
            DevComponents.DotNetBar.Charts.SeriesPoint seriesPoint8 = new DevComponents.DotNetBar.Charts.SeriesPoint();
            DevComponents.DotNetBar.Charts.SeriesPoint seriesPoint9 = new DevComponents.DotNetBar.Charts.SeriesPoint();
            DevComponents.DotNetBar.Charts.SeriesPoint seriesPoint10 = new DevComponents.DotNetBar.Charts.SeriesPoint();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PTT_UI_CN));
            this.PTT_superTabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.Para_superTabControlPanel1 = new System.Windows.Forms.Panel();
            this.PTT_Cofig_panel3 = new System.Windows.Forms.Panel();
            this.PTT_Cofig_panel2 = new System.Windows.Forms.Panel();
            this.PTT_ExtSel_groupBox = new System.Windows.Forms.GroupBox();
            this.L1_Send_button = new System.Windows.Forms.Button();
            this.CListBox1 = new System.Windows.Forms.CheckedListBox();
            this.L1_Remove_button = new System.Windows.Forms.Button();
            this.L2_label = new System.Windows.Forms.Label();
            this.PTT_CtrlAll_switchButton = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.PTT_ToolSel_groupBox = new System.Windows.Forms.GroupBox();
            this.L2_SelectAll_button = new System.Windows.Forms.Button();
            this.CListBox2 = new System.Windows.Forms.CheckedListBox();
            this.L2_Remove_button = new System.Windows.Forms.Button();
            this.L2_Send_button = new System.Windows.Forms.Button();
            this.L1_label = new System.Windows.Forms.Label();
            this.PTT_Controller_groupBox = new System.Windows.Forms.GroupBox();
            this.PTT_Tool_button = new System.Windows.Forms.Button();
            this.PTT_Tool_Title_label = new System.Windows.Forms.Label();
            this.PTT_Barcode_switchButton = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.PTT_Set_switchButton = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.PTT_Barcode_groupBox = new System.Windows.Forms.GroupBox();
            this.PTT_Barcode_button = new System.Windows.Forms.Button();
            this.PTT_Barcode_Title_label = new System.Windows.Forms.Label();
            this.PTT_Controller_switchButton = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.PTT_Set_groupBox = new System.Windows.Forms.GroupBox();
            this.PTT_Set_textBox1 = new System.Windows.Forms.TextBox();
            this.PTT_Set_label1 = new System.Windows.Forms.Label();
            this.PTT_Set_comboBox1 = new System.Windows.Forms.ComboBox();
            this.PTT_Set_button = new System.Windows.Forms.Button();
            this.PTT_Set_Title_label = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.PTT_JobName_groupBox = new System.Windows.Forms.GroupBox();
            this.PTT_JobName_button = new System.Windows.Forms.Button();
            this.PTT_JobName_Title_label = new System.Windows.Forms.Label();
            this.PTT_JobName_switchButton = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.PTT_Cofig_panel1 = new System.Windows.Forms.Panel();
            this.PTT_Info_GroupBox = new System.Windows.Forms.GroupBox();
            this.PTT_UnSel_groupBox = new System.Windows.Forms.GroupBox();
            this.L0_label = new System.Windows.Forms.Label();
            this.L0_SelectAll_button = new System.Windows.Forms.Button();
            this.L0_TurnClient_button = new System.Windows.Forms.Button();
            this.CListBox0 = new System.Windows.Forms.CheckedListBox();
            this.L0_Remove_button = new System.Windows.Forms.Button();
            this.L0_TurnTool_button = new System.Windows.Forms.Button();
            this.PTT_DI_textBox2 = new System.Windows.Forms.TextBox();
            this.PTT_DI_label7 = new System.Windows.Forms.Label();
            this.PTT_DI_label2 = new System.Windows.Forms.Label();
            this.PTT_TI_label7 = new System.Windows.Forms.Label();
            this.PTT_DI_Title_label = new System.Windows.Forms.Label();
            this.PTT_TI_textBox7 = new System.Windows.Forms.TextBox();
            this.PTT_DI_textBox7 = new System.Windows.Forms.TextBox();
            this.PTT_TI_textBox6 = new System.Windows.Forms.TextBox();
            this.PTT_DI_textBox1 = new System.Windows.Forms.TextBox();
            this.PTT_TI_textBox5 = new System.Windows.Forms.TextBox();
            this.PTT_TI_textBox3 = new System.Windows.Forms.TextBox();
            this.PTT_DI_textBox5 = new System.Windows.Forms.TextBox();
            this.PTT_TI_label3 = new System.Windows.Forms.Label();
            this.PTT_DI_label1 = new System.Windows.Forms.Label();
            this.PTT_TI_label5 = new System.Windows.Forms.Label();
            this.PTT_DI_label5 = new System.Windows.Forms.Label();
            this.PTT_TI_textBox2 = new System.Windows.Forms.TextBox();
            this.PTT_DI_textBox4 = new System.Windows.Forms.TextBox();
            this.PTT_TI_label2 = new System.Windows.Forms.Label();
            this.PTT_DI_label6 = new System.Windows.Forms.Label();
            this.PTT_TI_textBox4 = new System.Windows.Forms.TextBox();
            this.PTT_DI_textBox6 = new System.Windows.Forms.TextBox();
            this.PTT_DI_textBox3 = new System.Windows.Forms.TextBox();
            this.PTT_DI_label3 = new System.Windows.Forms.Label();
            this.PTT_TI_Title_label = new System.Windows.Forms.Label();
            this.PTT_superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.Para_superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.RDL_panel8 = new System.Windows.Forms.Panel();
            this.RDL_groupBox = new System.Windows.Forms.GroupBox();
            this.TS_Load_label = new System.Windows.Forms.Label();
            this.TS_Load_comboBox = new System.Windows.Forms.ComboBox();
            this.TS_Fasten_label = new System.Windows.Forms.Label();
            this.DL_DateTimeUnit_comboBox = new System.Windows.Forms.ComboBox();
            this.DL_IntervalTime_label = new System.Windows.Forms.Label();
            this.DL_Time_Binning_checkBox = new System.Windows.Forms.CheckBox();
            this.DL_RealTime_checkBox = new System.Windows.Forms.CheckBox();
            this.DL_DateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.ReadDL_button3 = new System.Windows.Forms.Button();
            this.RDL_button1 = new System.Windows.Forms.Button();
            this.ReadDL_Title_label = new System.Windows.Forms.Label();
            this.RDL_button2 = new System.Windows.Forms.Button();
            this.ReadDL_button2 = new System.Windows.Forms.Button();
            this.RDL_Title_label = new System.Windows.Forms.Label();
            this.RDL_button3 = new System.Windows.Forms.Button();
            this.HDL_buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.HDL_Title_label = new System.Windows.Forms.Label();
            this.ReadDL_button1 = new System.Windows.Forms.Button();
            this.DL_Title_checkBox = new System.Windows.Forms.CheckBox();
            this.HDL_buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.TS_Fasten_comboBox = new System.Windows.Forms.ComboBox();
            this.TS_Title_label = new System.Windows.Forms.Label();
            this.PTT_Common_superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.Para_superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.Display_panel = new System.Windows.Forms.Panel();
            this.PTT_Common_superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.Para_expandableSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.Para_TopCommand_Bar_expandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.Para_groupBox = new System.Windows.Forms.GroupBox();
            this.TCC_LogDisplay_button = new System.Windows.Forms.Button();
            this.PTT_ToolPort_textBox = new System.Windows.Forms.TextBox();
            this.PTT_Guide_label = new System.Windows.Forms.Label();
            this.PTT_ToolPort_label = new System.Windows.Forms.Label();
            this.PTT_NickName_textBox = new System.Windows.Forms.TextBox();
            this.PTT_ToolIP_label = new System.Windows.Forms.Label();
            this.PTT_Log_checkBox = new System.Windows.Forms.CheckBox();
            this.PTT_ToolIP_textBox = new System.Windows.Forms.TextBox();
            this.PTT_Identity_textBox = new System.Windows.Forms.TextBox();
            this.PTT_ToolName_textBox = new System.Windows.Forms.TextBox();
            this.PTT_NickName_label = new System.Windows.Forms.Label();
            this.PTT_ToolID_textBox = new System.Windows.Forms.TextBox();
            this.PTT_Identity_label = new System.Windows.Forms.Label();
            this.PTT_ToolID_label = new System.Windows.Forms.Label();
            this.PTT_Load_buttonX = new DevComponents.DotNetBar.ButtonX();
            this.PTT_JobID_label = new System.Windows.Forms.Label();
            this.PTT_JobID_textBox = new System.Windows.Forms.TextBox();
            this.PTT_Lock_buttonX = new DevComponents.DotNetBar.ButtonX();
            this.PTT_SeqID_textBox = new System.Windows.Forms.TextBox();
            this.PTT_Guide_buttonX6 = new DevComponents.DotNetBar.ButtonX();
            this.PTT_Guide_buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.PTT_Guide_buttonX5 = new DevComponents.DotNetBar.ButtonX();
            this.PTT_Guide_buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.PTT_Guide_buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.PTT_Guide_buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.PTT_CSVToConf_buttonX = new DevComponents.DotNetBar.ButtonX();
            this.PTT_ConfToCSV_buttonX = new DevComponents.DotNetBar.ButtonX();
            this.PTT_Quit_buttonX = new DevComponents.DotNetBar.ButtonX();
            this.PTT_Clear_buttonX = new DevComponents.DotNetBar.ButtonX();
            this.PTT_ResetController_buttonX = new DevComponents.DotNetBar.ButtonX();
            this.PTT_Write_buttonX = new DevComponents.DotNetBar.ButtonX();
            this.PTT_Enable_buttonX = new DevComponents.DotNetBar.ButtonX();
            this.PTT_Confirm_buttonX = new DevComponents.DotNetBar.ButtonX();
            this.PTT_Copy_buttonX = new DevComponents.DotNetBar.ButtonX();
            this.PTT_Edit_buttonX = new DevComponents.DotNetBar.ButtonX();
            this.PTT_Disable_buttonX = new DevComponents.DotNetBar.ButtonX();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Comm_DN_DataRead_tabPage = new System.Windows.Forms.TabPage();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Comm_DN_ChartRead_tabPage = new System.Windows.Forms.TabPage();
            this.Chart2 = new DevComponents.DotNetBar.Charts.ChartControl();
            this.Comm_DN_tabControl = new System.Windows.Forms.TabControl();
            this.Comm_DN_Data_tabPage = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Comm_DN_Chart_tabPage = new System.Windows.Forms.TabPage();
            this.Chart1 = new DevComponents.DotNetBar.Charts.ChartControl();
            ((System.ComponentModel.ISupportInitialize)(this.PTT_superTabControl)).BeginInit();
            this.PTT_superTabControl.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.Para_superTabControlPanel1.SuspendLayout();
            this.PTT_Cofig_panel2.SuspendLayout();
            this.PTT_ExtSel_groupBox.SuspendLayout();
            this.PTT_ToolSel_groupBox.SuspendLayout();
            this.PTT_Controller_groupBox.SuspendLayout();
            this.PTT_Barcode_groupBox.SuspendLayout();
            this.PTT_Set_groupBox.SuspendLayout();
            this.PTT_JobName_groupBox.SuspendLayout();
            this.PTT_Cofig_panel1.SuspendLayout();
            this.PTT_Info_GroupBox.SuspendLayout();
            this.PTT_UnSel_groupBox.SuspendLayout();
            this.Para_superTabControlPanel2.SuspendLayout();
            this.RDL_panel8.SuspendLayout();
            this.RDL_groupBox.SuspendLayout();
            this.Para_superTabControlPanel3.SuspendLayout();
            this.Para_TopCommand_Bar_expandablePanel.SuspendLayout();
            this.Para_groupBox.SuspendLayout();
            this.Comm_DN_DataRead_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.Comm_DN_ChartRead_tabPage.SuspendLayout();
            this.Comm_DN_tabControl.SuspendLayout();
            this.Comm_DN_Data_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.Comm_DN_Chart_tabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // PTT_superTabControl
            // 
            this.PTT_superTabControl.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.PTT_superTabControl.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.PTT_superTabControl.ControlBox.MenuBox.Name = "";
            this.PTT_superTabControl.ControlBox.Name = "";
            this.PTT_superTabControl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PTT_superTabControl.ControlBox.MenuBox,
            this.PTT_superTabControl.ControlBox.CloseBox});
            this.PTT_superTabControl.Controls.Add(this.superTabControlPanel3);
            this.PTT_superTabControl.Controls.Add(this.Para_superTabControlPanel2);
            this.PTT_superTabControl.Controls.Add(this.Para_superTabControlPanel3);
            this.PTT_superTabControl.Controls.Add(this.flowLayoutPanel1);
            this.PTT_superTabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.PTT_superTabControl.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.PTT_superTabControl.Location = new System.Drawing.Point(0, 131);
            this.PTT_superTabControl.Name = "PTT_superTabControl";
            this.PTT_superTabControl.ReorderTabsEnabled = true;
            this.PTT_superTabControl.SelectedTabFont = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.PTT_superTabControl.SelectedTabIndex = 0;
            this.PTT_superTabControl.Size = new System.Drawing.Size(973, 428);
            this.PTT_superTabControl.TabFont = new System.Drawing.Font("新細明體", 9F);
            this.PTT_superTabControl.TabIndex = 93;
            this.PTT_superTabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PTT_superTabItem1,
            this.PTT_Common_superTabItem1,
            this.PTT_Common_superTabItem2});
            this.PTT_superTabControl.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.PTT_superTabControl.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.PTT_superTabControl_SelectedTabChanged);
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.Para_superTabControlPanel1);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(973, 402);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.PTT_superTabItem1;
            // 
            // Para_superTabControlPanel1
            // 
            this.Para_superTabControlPanel1.Controls.Add(this.PTT_Cofig_panel3);
            this.Para_superTabControlPanel1.Controls.Add(this.PTT_Cofig_panel2);
            this.Para_superTabControlPanel1.Controls.Add(this.PTT_Cofig_panel1);
            this.Para_superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Para_superTabControlPanel1.Location = new System.Drawing.Point(0, 0);
            this.Para_superTabControlPanel1.Name = "Para_superTabControlPanel1";
            this.Para_superTabControlPanel1.Size = new System.Drawing.Size(973, 402);
            this.Para_superTabControlPanel1.TabIndex = 0;
            // 
            // PTT_Cofig_panel3
            // 
            this.PTT_Cofig_panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PTT_Cofig_panel3.Location = new System.Drawing.Point(700, 0);
            this.PTT_Cofig_panel3.Name = "PTT_Cofig_panel3";
            this.PTT_Cofig_panel3.Size = new System.Drawing.Size(273, 402);
            this.PTT_Cofig_panel3.TabIndex = 14;
            // 
            // PTT_Cofig_panel2
            // 
            this.PTT_Cofig_panel2.Controls.Add(this.PTT_ExtSel_groupBox);
            this.PTT_Cofig_panel2.Controls.Add(this.PTT_CtrlAll_switchButton);
            this.PTT_Cofig_panel2.Controls.Add(this.PTT_ToolSel_groupBox);
            this.PTT_Cofig_panel2.Controls.Add(this.PTT_Controller_groupBox);
            this.PTT_Cofig_panel2.Controls.Add(this.PTT_Barcode_switchButton);
            this.PTT_Cofig_panel2.Controls.Add(this.PTT_Set_switchButton);
            this.PTT_Cofig_panel2.Controls.Add(this.PTT_Barcode_groupBox);
            this.PTT_Cofig_panel2.Controls.Add(this.PTT_Controller_switchButton);
            this.PTT_Cofig_panel2.Controls.Add(this.PTT_Set_groupBox);
            this.PTT_Cofig_panel2.Controls.Add(this.PTT_JobName_groupBox);
            this.PTT_Cofig_panel2.Controls.Add(this.PTT_JobName_switchButton);
            this.PTT_Cofig_panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.PTT_Cofig_panel2.Location = new System.Drawing.Point(303, 0);
            this.PTT_Cofig_panel2.Name = "PTT_Cofig_panel2";
            this.PTT_Cofig_panel2.Size = new System.Drawing.Size(397, 402);
            this.PTT_Cofig_panel2.TabIndex = 13;
            // 
            // PTT_ExtSel_groupBox
            // 
            this.PTT_ExtSel_groupBox.Controls.Add(this.L2_label);
            this.PTT_ExtSel_groupBox.Controls.Add(this.L1_Send_button);
            this.PTT_ExtSel_groupBox.Controls.Add(this.CListBox1);
            this.PTT_ExtSel_groupBox.Controls.Add(this.L1_Remove_button);
            this.PTT_ExtSel_groupBox.Location = new System.Drawing.Point(201, 1);
            this.PTT_ExtSel_groupBox.Name = "PTT_ExtSel_groupBox";
            this.PTT_ExtSel_groupBox.Size = new System.Drawing.Size(192, 101);
            this.PTT_ExtSel_groupBox.TabIndex = 147;
            this.PTT_ExtSel_groupBox.TabStop = false;
            // 
            // L2_label
            // 
            this.L2_label.BackColor = System.Drawing.Color.Transparent;
            this.L2_label.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.L2_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.L2_label.Location = new System.Drawing.Point(1, 11);
            this.L2_label.Name = "L2_label";
            this.L2_label.Size = new System.Drawing.Size(95, 19);
            this.L2_label.TabIndex = 104;
            this.L2_label.Text = "外机选择：";
            // 
            // L1_Send_button
            // 
            this.L1_Send_button.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.L1_Send_button.Location = new System.Drawing.Point(1, 35);
            this.L1_Send_button.Name = "L1_Send_button";
            this.L1_Send_button.Size = new System.Drawing.Size(80, 23);
            this.L1_Send_button.TabIndex = 102;
            this.L1_Send_button.Text = "发送测试";
            this.L1_Send_button.UseVisualStyleBackColor = true;
            this.L1_Send_button.Click += new System.EventHandler(this.L1_Send_button_Click);
            // 
            // CListBox1
            // 
            this.CListBox1.CheckOnClick = true;
            this.CListBox1.FormattingEnabled = true;
            this.CListBox1.Location = new System.Drawing.Point(99, 11);
            this.CListBox1.Name = "CListBox1";
            this.CListBox1.Size = new System.Drawing.Size(91, 84);
            this.CListBox1.TabIndex = 103;
            // 
            // L1_Remove_button
            // 
            this.L1_Remove_button.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.L1_Remove_button.Location = new System.Drawing.Point(1, 60);
            this.L1_Remove_button.Name = "L1_Remove_button";
            this.L1_Remove_button.Size = new System.Drawing.Size(48, 23);
            this.L1_Remove_button.TabIndex = 104;
            this.L1_Remove_button.Text = "移除";
            this.L1_Remove_button.UseVisualStyleBackColor = true;
            this.L1_Remove_button.Click += new System.EventHandler(this.L1_Remove_button_Click);
            // 
            // PTT_CtrlAll_switchButton
            // 
            this.PTT_CtrlAll_switchButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PTT_CtrlAll_switchButton.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.PTT_CtrlAll_switchButton.Location = new System.Drawing.Point(3, 270);
            this.PTT_CtrlAll_switchButton.Name = "PTT_CtrlAll_switchButton";
            this.PTT_CtrlAll_switchButton.OffText = "全关";
            this.PTT_CtrlAll_switchButton.OnText = "全开";
            this.PTT_CtrlAll_switchButton.Size = new System.Drawing.Size(110, 20);
            this.PTT_CtrlAll_switchButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_CtrlAll_switchButton.SwitchWidth = 50;
            this.PTT_CtrlAll_switchButton.TabIndex = 50;
            this.PTT_CtrlAll_switchButton.ValueChanged += new System.EventHandler(this.PTT_CtrlAll_switchButton_ValueChanged);
            // 
            // PTT_ToolSel_groupBox
            // 
            this.PTT_ToolSel_groupBox.Controls.Add(this.L2_SelectAll_button);
            this.PTT_ToolSel_groupBox.Controls.Add(this.L1_label);
            this.PTT_ToolSel_groupBox.Controls.Add(this.CListBox2);
            this.PTT_ToolSel_groupBox.Controls.Add(this.L2_Remove_button);
            this.PTT_ToolSel_groupBox.Controls.Add(this.L2_Send_button);
            this.PTT_ToolSel_groupBox.Location = new System.Drawing.Point(3, 1);
            this.PTT_ToolSel_groupBox.Name = "PTT_ToolSel_groupBox";
            this.PTT_ToolSel_groupBox.Size = new System.Drawing.Size(192, 101);
            this.PTT_ToolSel_groupBox.TabIndex = 148;
            this.PTT_ToolSel_groupBox.TabStop = false;
            // 
            // L2_SelectAll_button
            // 
            this.L2_SelectAll_button.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.L2_SelectAll_button.Location = new System.Drawing.Point(49, 60);
            this.L2_SelectAll_button.Name = "L2_SelectAll_button";
            this.L2_SelectAll_button.Size = new System.Drawing.Size(48, 23);
            this.L2_SelectAll_button.TabIndex = 107;
            this.L2_SelectAll_button.Text = "全选";
            this.L2_SelectAll_button.UseVisualStyleBackColor = true;
            // 
            // CListBox2
            // 
            this.CListBox2.CheckOnClick = true;
            this.CListBox2.FormattingEnabled = true;
            this.CListBox2.Location = new System.Drawing.Point(99, 11);
            this.CListBox2.Name = "CListBox2";
            this.CListBox2.Size = new System.Drawing.Size(91, 84);
            this.CListBox2.TabIndex = 104;
            // 
            // L2_Remove_button
            // 
            this.L2_Remove_button.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.L2_Remove_button.Location = new System.Drawing.Point(1, 60);
            this.L2_Remove_button.Name = "L2_Remove_button";
            this.L2_Remove_button.Size = new System.Drawing.Size(48, 23);
            this.L2_Remove_button.TabIndex = 105;
            this.L2_Remove_button.Text = "移除";
            this.L2_Remove_button.UseVisualStyleBackColor = true;
            this.L2_Remove_button.Click += new System.EventHandler(this.L2_Remove_button_Click);
            // 
            // L2_Send_button
            // 
            this.L2_Send_button.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.L2_Send_button.Location = new System.Drawing.Point(1, 35);
            this.L2_Send_button.Name = "L2_Send_button";
            this.L2_Send_button.Size = new System.Drawing.Size(80, 23);
            this.L2_Send_button.TabIndex = 103;
            this.L2_Send_button.Text = "发送测试";
            this.L2_Send_button.UseVisualStyleBackColor = true;
            this.L2_Send_button.Click += new System.EventHandler(this.L2_Send_button_Click);
            // 
            // L1_label
            // 
            this.L1_label.BackColor = System.Drawing.Color.Transparent;
            this.L1_label.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.L1_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.L1_label.Location = new System.Drawing.Point(1, 11);
            this.L1_label.Name = "L1_label";
            this.L1_label.Size = new System.Drawing.Size(95, 19);
            this.L1_label.TabIndex = 103;
            this.L1_label.Text = "电批选择：";
            // 
            // PTT_Controller_groupBox
            // 
            this.PTT_Controller_groupBox.BackColor = System.Drawing.Color.Transparent;
            this.PTT_Controller_groupBox.Controls.Add(this.PTT_Tool_button);
            this.PTT_Controller_groupBox.Controls.Add(this.PTT_Tool_Title_label);
            this.PTT_Controller_groupBox.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PTT_Controller_groupBox.Location = new System.Drawing.Point(3, 203);
            this.PTT_Controller_groupBox.Name = "PTT_Controller_groupBox";
            this.PTT_Controller_groupBox.Size = new System.Drawing.Size(192, 66);
            this.PTT_Controller_groupBox.TabIndex = 145;
            this.PTT_Controller_groupBox.TabStop = false;
            // 
            // PTT_Tool_button
            // 
            this.PTT_Tool_button.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.PTT_Tool_button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_Tool_button.Location = new System.Drawing.Point(5, 32);
            this.PTT_Tool_button.Name = "PTT_Tool_button";
            this.PTT_Tool_button.Size = new System.Drawing.Size(66, 26);
            this.PTT_Tool_button.TabIndex = 103;
            this.PTT_Tool_button.Text = "设置";
            this.PTT_Tool_button.UseVisualStyleBackColor = true;
            this.PTT_Tool_button.Click += new System.EventHandler(this.PTT_Controller_button_Click);
            // 
            // PTT_Tool_Title_label
            // 
            this.PTT_Tool_Title_label.BackColor = System.Drawing.Color.Transparent;
            this.PTT_Tool_Title_label.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.PTT_Tool_Title_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_Tool_Title_label.Location = new System.Drawing.Point(2, 10);
            this.PTT_Tool_Title_label.Name = "PTT_Tool_Title_label";
            this.PTT_Tool_Title_label.Size = new System.Drawing.Size(138, 19);
            this.PTT_Tool_Title_label.TabIndex = 102;
            this.PTT_Tool_Title_label.Text = "设置电批：";
            // 
            // PTT_Barcode_switchButton
            // 
            this.PTT_Barcode_switchButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PTT_Barcode_switchButton.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.PTT_Barcode_switchButton.Location = new System.Drawing.Point(325, 269);
            this.PTT_Barcode_switchButton.Name = "PTT_Barcode_switchButton";
            this.PTT_Barcode_switchButton.OffText = "关";
            this.PTT_Barcode_switchButton.OnText = "开";
            this.PTT_Barcode_switchButton.Size = new System.Drawing.Size(66, 20);
            this.PTT_Barcode_switchButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Barcode_switchButton.TabIndex = 104;
            this.PTT_Barcode_switchButton.ValueChanged += new System.EventHandler(this.PTT_Barcode_switchButton_ValueChanged);
            // 
            // PTT_Set_switchButton
            // 
            this.PTT_Set_switchButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PTT_Set_switchButton.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.PTT_Set_switchButton.Location = new System.Drawing.Point(128, 182);
            this.PTT_Set_switchButton.Name = "PTT_Set_switchButton";
            this.PTT_Set_switchButton.OffText = "关";
            this.PTT_Set_switchButton.OnText = "开";
            this.PTT_Set_switchButton.Size = new System.Drawing.Size(66, 20);
            this.PTT_Set_switchButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Set_switchButton.TabIndex = 142;
            this.PTT_Set_switchButton.ValueChanged += new System.EventHandler(this.PTT_JobSeq_switchButton_ValueChanged);
            // 
            // PTT_Barcode_groupBox
            // 
            this.PTT_Barcode_groupBox.BackColor = System.Drawing.Color.Transparent;
            this.PTT_Barcode_groupBox.Controls.Add(this.PTT_Barcode_button);
            this.PTT_Barcode_groupBox.Controls.Add(this.PTT_Barcode_Title_label);
            this.PTT_Barcode_groupBox.Location = new System.Drawing.Point(200, 203);
            this.PTT_Barcode_groupBox.Name = "PTT_Barcode_groupBox";
            this.PTT_Barcode_groupBox.Size = new System.Drawing.Size(191, 64);
            this.PTT_Barcode_groupBox.TabIndex = 142;
            this.PTT_Barcode_groupBox.TabStop = false;
            // 
            // PTT_Barcode_button
            // 
            this.PTT_Barcode_button.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.PTT_Barcode_button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_Barcode_button.Location = new System.Drawing.Point(5, 34);
            this.PTT_Barcode_button.Name = "PTT_Barcode_button";
            this.PTT_Barcode_button.Size = new System.Drawing.Size(66, 26);
            this.PTT_Barcode_button.TabIndex = 2;
            this.PTT_Barcode_button.Text = "设置";
            this.PTT_Barcode_button.UseVisualStyleBackColor = true;
            this.PTT_Barcode_button.Click += new System.EventHandler(this.PTT_Barcode_button_Click);
            // 
            // PTT_Barcode_Title_label
            // 
            this.PTT_Barcode_Title_label.BackColor = System.Drawing.Color.Transparent;
            this.PTT_Barcode_Title_label.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.PTT_Barcode_Title_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_Barcode_Title_label.Location = new System.Drawing.Point(1, 10);
            this.PTT_Barcode_Title_label.Name = "PTT_Barcode_Title_label";
            this.PTT_Barcode_Title_label.Size = new System.Drawing.Size(184, 19);
            this.PTT_Barcode_Title_label.TabIndex = 3;
            this.PTT_Barcode_Title_label.Text = "设置条码：";
            // 
            // PTT_Controller_switchButton
            // 
            this.PTT_Controller_switchButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PTT_Controller_switchButton.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.PTT_Controller_switchButton.Location = new System.Drawing.Point(128, 270);
            this.PTT_Controller_switchButton.Name = "PTT_Controller_switchButton";
            this.PTT_Controller_switchButton.OffText = "关";
            this.PTT_Controller_switchButton.OnText = "开";
            this.PTT_Controller_switchButton.Size = new System.Drawing.Size(66, 20);
            this.PTT_Controller_switchButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Controller_switchButton.TabIndex = 144;
            this.PTT_Controller_switchButton.ValueChanged += new System.EventHandler(this.PTT_Controller_switchButton_ValueChanged);
            // 
            // PTT_Set_groupBox
            // 
            this.PTT_Set_groupBox.Controls.Add(this.PTT_Set_textBox1);
            this.PTT_Set_groupBox.Controls.Add(this.PTT_Set_label1);
            this.PTT_Set_groupBox.Controls.Add(this.PTT_Set_comboBox1);
            this.PTT_Set_groupBox.Controls.Add(this.PTT_Set_button);
            this.PTT_Set_groupBox.Controls.Add(this.PTT_Set_Title_label);
            this.PTT_Set_groupBox.Controls.Add(this.comboBox4);
            this.PTT_Set_groupBox.Location = new System.Drawing.Point(3, 97);
            this.PTT_Set_groupBox.Name = "PTT_Set_groupBox";
            this.PTT_Set_groupBox.Size = new System.Drawing.Size(192, 84);
            this.PTT_Set_groupBox.TabIndex = 143;
            this.PTT_Set_groupBox.TabStop = false;
            // 
            // PTT_Set_textBox1
            // 
            this.PTT_Set_textBox1.Enabled = false;
            this.PTT_Set_textBox1.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PTT_Set_textBox1.Location = new System.Drawing.Point(104, 30);
            this.PTT_Set_textBox1.Name = "PTT_Set_textBox1";
            this.PTT_Set_textBox1.Size = new System.Drawing.Size(78, 22);
            this.PTT_Set_textBox1.TabIndex = 129;
            // 
            // PTT_Set_label1
            // 
            this.PTT_Set_label1.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.PTT_Set_label1.Location = new System.Drawing.Point(4, 32);
            this.PTT_Set_label1.Name = "PTT_Set_label1";
            this.PTT_Set_label1.Size = new System.Drawing.Size(41, 18);
            this.PTT_Set_label1.TabIndex = 128;
            this.PTT_Set_label1.Text = "工作";
            // 
            // PTT_Set_comboBox1
            // 
            this.PTT_Set_comboBox1.FormattingEnabled = true;
            this.PTT_Set_comboBox1.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.PTT_Set_comboBox1.Location = new System.Drawing.Point(51, 29);
            this.PTT_Set_comboBox1.Name = "PTT_Set_comboBox1";
            this.PTT_Set_comboBox1.Size = new System.Drawing.Size(51, 23);
            this.PTT_Set_comboBox1.TabIndex = 127;
            this.PTT_Set_comboBox1.SelectedValueChanged += new System.EventHandler(this.PTT_Job_Set_comboBox1_SelectedValueChanged);
            // 
            // PTT_Set_button
            // 
            this.PTT_Set_button.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.PTT_Set_button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_Set_button.Location = new System.Drawing.Point(5, 53);
            this.PTT_Set_button.Name = "PTT_Set_button";
            this.PTT_Set_button.Size = new System.Drawing.Size(66, 26);
            this.PTT_Set_button.TabIndex = 102;
            this.PTT_Set_button.Text = "设置";
            this.PTT_Set_button.UseVisualStyleBackColor = true;
            this.PTT_Set_button.Click += new System.EventHandler(this.PTT_Job_button_Click);
            // 
            // PTT_Set_Title_label
            // 
            this.PTT_Set_Title_label.BackColor = System.Drawing.Color.Transparent;
            this.PTT_Set_Title_label.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.PTT_Set_Title_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_Set_Title_label.Location = new System.Drawing.Point(2, 7);
            this.PTT_Set_Title_label.Name = "PTT_Set_Title_label";
            this.PTT_Set_Title_label.Size = new System.Drawing.Size(190, 19);
            this.PTT_Set_Title_label.TabIndex = 102;
            this.PTT_Set_Title_label.Text = "设置工作 / 程序 / 步骤：";
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox4.Location = new System.Drawing.Point(127, 432);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(50, 23);
            this.comboBox4.TabIndex = 113;
            // 
            // PTT_JobName_groupBox
            // 
            this.PTT_JobName_groupBox.BackColor = System.Drawing.Color.Transparent;
            this.PTT_JobName_groupBox.Controls.Add(this.PTT_JobName_button);
            this.PTT_JobName_groupBox.Controls.Add(this.PTT_JobName_Title_label);
            this.PTT_JobName_groupBox.Location = new System.Drawing.Point(200, 96);
            this.PTT_JobName_groupBox.Name = "PTT_JobName_groupBox";
            this.PTT_JobName_groupBox.Size = new System.Drawing.Size(192, 64);
            this.PTT_JobName_groupBox.TabIndex = 141;
            this.PTT_JobName_groupBox.TabStop = false;
            // 
            // PTT_JobName_button
            // 
            this.PTT_JobName_button.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.PTT_JobName_button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_JobName_button.Location = new System.Drawing.Point(5, 34);
            this.PTT_JobName_button.Name = "PTT_JobName_button";
            this.PTT_JobName_button.Size = new System.Drawing.Size(66, 26);
            this.PTT_JobName_button.TabIndex = 2;
            this.PTT_JobName_button.Text = "设置";
            this.PTT_JobName_button.UseVisualStyleBackColor = true;
            this.PTT_JobName_button.Click += new System.EventHandler(this.PTT_JobName_button1_Click);
            // 
            // PTT_JobName_Title_label
            // 
            this.PTT_JobName_Title_label.BackColor = System.Drawing.Color.Transparent;
            this.PTT_JobName_Title_label.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.PTT_JobName_Title_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_JobName_Title_label.Location = new System.Drawing.Point(1, 10);
            this.PTT_JobName_Title_label.Name = "PTT_JobName_Title_label";
            this.PTT_JobName_Title_label.Size = new System.Drawing.Size(184, 19);
            this.PTT_JobName_Title_label.TabIndex = 3;
            this.PTT_JobName_Title_label.Text = "快速设置工作名称：";
            // 
            // PTT_JobName_switchButton
            // 
            this.PTT_JobName_switchButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PTT_JobName_switchButton.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.PTT_JobName_switchButton.Location = new System.Drawing.Point(325, 161);
            this.PTT_JobName_switchButton.Name = "PTT_JobName_switchButton";
            this.PTT_JobName_switchButton.OffText = "关";
            this.PTT_JobName_switchButton.OnText = "开";
            this.PTT_JobName_switchButton.Size = new System.Drawing.Size(66, 20);
            this.PTT_JobName_switchButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_JobName_switchButton.TabIndex = 103;
            this.PTT_JobName_switchButton.ValueChanged += new System.EventHandler(this.PTT_JobName_switchButton_ValueChanged);
            // 
            // PTT_Cofig_panel1
            // 
            this.PTT_Cofig_panel1.Controls.Add(this.PTT_Info_GroupBox);
            this.PTT_Cofig_panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.PTT_Cofig_panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PTT_Cofig_panel1.Location = new System.Drawing.Point(0, 0);
            this.PTT_Cofig_panel1.Name = "PTT_Cofig_panel1";
            this.PTT_Cofig_panel1.Size = new System.Drawing.Size(303, 402);
            this.PTT_Cofig_panel1.TabIndex = 3;
            // 
            // PTT_Info_GroupBox
            // 
            this.PTT_Info_GroupBox.BackColor = System.Drawing.Color.Transparent;
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_TI_Title_label);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_UnSel_groupBox);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_DI_textBox2);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_DI_label7);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_DI_label2);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_TI_label7);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_DI_Title_label);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_TI_textBox7);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_DI_textBox7);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_TI_textBox6);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_DI_textBox1);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_TI_textBox5);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_TI_textBox3);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_DI_textBox5);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_TI_label3);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_DI_label1);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_TI_label5);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_DI_label5);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_TI_textBox2);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_DI_textBox4);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_TI_label2);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_DI_label6);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_TI_textBox4);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_DI_textBox6);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_DI_textBox3);
            this.PTT_Info_GroupBox.Controls.Add(this.PTT_DI_label3);
            this.PTT_Info_GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PTT_Info_GroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.PTT_Info_GroupBox.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PTT_Info_GroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PTT_Info_GroupBox.Location = new System.Drawing.Point(0, 0);
            this.PTT_Info_GroupBox.Name = "PTT_Info_GroupBox";
            this.PTT_Info_GroupBox.Size = new System.Drawing.Size(303, 402);
            this.PTT_Info_GroupBox.TabIndex = 144;
            this.PTT_Info_GroupBox.TabStop = false;
            // 
            // PTT_UnSel_groupBox
            // 
            this.PTT_UnSel_groupBox.Controls.Add(this.L0_label);
            this.PTT_UnSel_groupBox.Controls.Add(this.L0_SelectAll_button);
            this.PTT_UnSel_groupBox.Controls.Add(this.L0_TurnClient_button);
            this.PTT_UnSel_groupBox.Controls.Add(this.CListBox0);
            this.PTT_UnSel_groupBox.Controls.Add(this.L0_Remove_button);
            this.PTT_UnSel_groupBox.Controls.Add(this.L0_TurnTool_button);
            this.PTT_UnSel_groupBox.Location = new System.Drawing.Point(2, 274);
            this.PTT_UnSel_groupBox.Name = "PTT_UnSel_groupBox";
            this.PTT_UnSel_groupBox.Size = new System.Drawing.Size(292, 103);
            this.PTT_UnSel_groupBox.TabIndex = 148;
            this.PTT_UnSel_groupBox.TabStop = false;
            // 
            // L0_label
            // 
            this.L0_label.BackColor = System.Drawing.Color.Transparent;
            this.L0_label.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.L0_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.L0_label.Location = new System.Drawing.Point(1, 11);
            this.L0_label.Name = "L0_label";
            this.L0_label.Size = new System.Drawing.Size(95, 19);
            this.L0_label.TabIndex = 104;
            this.L0_label.Text = "未知选择：";
            // 
            // L0_SelectAll_button
            // 
            this.L0_SelectAll_button.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.L0_SelectAll_button.Location = new System.Drawing.Point(2, 34);
            this.L0_SelectAll_button.Name = "L0_SelectAll_button";
            this.L0_SelectAll_button.Size = new System.Drawing.Size(76, 23);
            this.L0_SelectAll_button.TabIndex = 102;
            this.L0_SelectAll_button.Text = "全选 / 反选";
            this.L0_SelectAll_button.UseVisualStyleBackColor = true;
            this.L0_SelectAll_button.Click += new System.EventHandler(this.L0_SelectAll_button_Click);
            // 
            // L0_TurnClient_button
            // 
            this.L0_TurnClient_button.Location = new System.Drawing.Point(50, 59);
            this.L0_TurnClient_button.Name = "L0_TurnClient_button";
            this.L0_TurnClient_button.Size = new System.Drawing.Size(46, 23);
            this.L0_TurnClient_button.TabIndex = 103;
            this.L0_TurnClient_button.Text = "外机";
            this.L0_TurnClient_button.UseVisualStyleBackColor = true;
            this.L0_TurnClient_button.Click += new System.EventHandler(this.L0_TurnClient_button_Click);
            // 
            // CListBox0
            // 
            this.CListBox0.CheckOnClick = true;
            this.CListBox0.FormattingEnabled = true;
            this.CListBox0.Location = new System.Drawing.Point(134, 11);
            this.CListBox0.Name = "CListBox0";
            this.CListBox0.Size = new System.Drawing.Size(146, 84);
            this.CListBox0.TabIndex = 102;
            // 
            // L0_Remove_button
            // 
            this.L0_Remove_button.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.L0_Remove_button.Location = new System.Drawing.Point(79, 34);
            this.L0_Remove_button.Name = "L0_Remove_button";
            this.L0_Remove_button.Size = new System.Drawing.Size(45, 23);
            this.L0_Remove_button.TabIndex = 103;
            this.L0_Remove_button.Text = "移除";
            this.L0_Remove_button.UseVisualStyleBackColor = true;
            this.L0_Remove_button.Click += new System.EventHandler(this.L0_Remove_button_Click);
            // 
            // L0_TurnTool_button
            // 
            this.L0_TurnTool_button.Location = new System.Drawing.Point(3, 59);
            this.L0_TurnTool_button.Name = "L0_TurnTool_button";
            this.L0_TurnTool_button.Size = new System.Drawing.Size(46, 23);
            this.L0_TurnTool_button.TabIndex = 102;
            this.L0_TurnTool_button.Text = "电批";
            this.L0_TurnTool_button.UseVisualStyleBackColor = true;
            this.L0_TurnTool_button.Click += new System.EventHandler(this.L0_TurnTool_button_Click);
            // 
            // PTT_DI_textBox2
            // 
            this.PTT_DI_textBox2.Font = new System.Drawing.Font("Courier New", 9F);
            this.PTT_DI_textBox2.Location = new System.Drawing.Point(136, 53);
            this.PTT_DI_textBox2.Name = "PTT_DI_textBox2";
            this.PTT_DI_textBox2.ReadOnly = true;
            this.PTT_DI_textBox2.Size = new System.Drawing.Size(115, 21);
            this.PTT_DI_textBox2.TabIndex = 155;
            // 
            // PTT_DI_label7
            // 
            this.PTT_DI_label7.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.PTT_DI_label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_DI_label7.Location = new System.Drawing.Point(3, 143);
            this.PTT_DI_label7.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.PTT_DI_label7.Name = "PTT_DI_label7";
            this.PTT_DI_label7.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.PTT_DI_label7.Size = new System.Drawing.Size(116, 20);
            this.PTT_DI_label7.TabIndex = 154;
            this.PTT_DI_label7.Text = "工具連線數：";
            this.PTT_DI_label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PTT_DI_label2
            // 
            this.PTT_DI_label2.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.PTT_DI_label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_DI_label2.Location = new System.Drawing.Point(3, 55);
            this.PTT_DI_label2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.PTT_DI_label2.Name = "PTT_DI_label2";
            this.PTT_DI_label2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.PTT_DI_label2.Size = new System.Drawing.Size(96, 20);
            this.PTT_DI_label2.TabIndex = 153;
            this.PTT_DI_label2.Text = "产品类型：";
            this.PTT_DI_label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PTT_TI_label7
            // 
            this.PTT_TI_label7.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.PTT_TI_label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_TI_label7.Location = new System.Drawing.Point(3, 255);
            this.PTT_TI_label7.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.PTT_TI_label7.Name = "PTT_TI_label7";
            this.PTT_TI_label7.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.PTT_TI_label7.Size = new System.Drawing.Size(96, 20);
            this.PTT_TI_label7.TabIndex = 154;
            this.PTT_TI_label7.Text = "NSAS 状态：";
            this.PTT_TI_label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PTT_DI_Title_label
            // 
            this.PTT_DI_Title_label.BackColor = System.Drawing.Color.Transparent;
            this.PTT_DI_Title_label.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.PTT_DI_Title_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_DI_Title_label.Location = new System.Drawing.Point(2, 9);
            this.PTT_DI_Title_label.Name = "PTT_DI_Title_label";
            this.PTT_DI_Title_label.Size = new System.Drawing.Size(117, 19);
            this.PTT_DI_Title_label.TabIndex = 145;
            this.PTT_DI_Title_label.Text = "伺服器資訊：";
            // 
            // PTT_TI_textBox7
            // 
            this.PTT_TI_textBox7.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PTT_TI_textBox7.Location = new System.Drawing.Point(136, 251);
            this.PTT_TI_textBox7.Name = "PTT_TI_textBox7";
            this.PTT_TI_textBox7.ReadOnly = true;
            this.PTT_TI_textBox7.Size = new System.Drawing.Size(147, 22);
            this.PTT_TI_textBox7.TabIndex = 156;
            this.PTT_TI_textBox7.Text = "无";
            // 
            // PTT_DI_textBox7
            // 
            this.PTT_DI_textBox7.Font = new System.Drawing.Font("Courier New", 9F);
            this.PTT_DI_textBox7.Location = new System.Drawing.Point(136, 141);
            this.PTT_DI_textBox7.Name = "PTT_DI_textBox7";
            this.PTT_DI_textBox7.ReadOnly = true;
            this.PTT_DI_textBox7.Size = new System.Drawing.Size(68, 21);
            this.PTT_DI_textBox7.TabIndex = 156;
            // 
            // PTT_TI_textBox6
            // 
            this.PTT_TI_textBox6.Font = new System.Drawing.Font("Courier New", 9F);
            this.PTT_TI_textBox6.Location = new System.Drawing.Point(206, 229);
            this.PTT_TI_textBox6.Name = "PTT_TI_textBox6";
            this.PTT_TI_textBox6.ReadOnly = true;
            this.PTT_TI_textBox6.Size = new System.Drawing.Size(77, 21);
            this.PTT_TI_textBox6.TabIndex = 158;
            // 
            // PTT_DI_textBox1
            // 
            this.PTT_DI_textBox1.Font = new System.Drawing.Font("Courier New", 8F);
            this.PTT_DI_textBox1.Location = new System.Drawing.Point(136, 32);
            this.PTT_DI_textBox1.Name = "PTT_DI_textBox1";
            this.PTT_DI_textBox1.ReadOnly = true;
            this.PTT_DI_textBox1.Size = new System.Drawing.Size(162, 20);
            this.PTT_DI_textBox1.TabIndex = 151;
            // 
            // PTT_TI_textBox5
            // 
            this.PTT_TI_textBox5.Font = new System.Drawing.Font("Courier New", 9F);
            this.PTT_TI_textBox5.Location = new System.Drawing.Point(136, 229);
            this.PTT_TI_textBox5.Name = "PTT_TI_textBox5";
            this.PTT_TI_textBox5.ReadOnly = true;
            this.PTT_TI_textBox5.Size = new System.Drawing.Size(68, 21);
            this.PTT_TI_textBox5.TabIndex = 157;
            // 
            // PTT_TI_textBox3
            // 
            this.PTT_TI_textBox3.Font = new System.Drawing.Font("Courier New", 9F);
            this.PTT_TI_textBox3.Location = new System.Drawing.Point(136, 207);
            this.PTT_TI_textBox3.Name = "PTT_TI_textBox3";
            this.PTT_TI_textBox3.ReadOnly = true;
            this.PTT_TI_textBox3.Size = new System.Drawing.Size(68, 21);
            this.PTT_TI_textBox3.TabIndex = 148;
            // 
            // PTT_DI_textBox5
            // 
            this.PTT_DI_textBox5.Font = new System.Drawing.Font("Courier New", 9F);
            this.PTT_DI_textBox5.Location = new System.Drawing.Point(136, 97);
            this.PTT_DI_textBox5.Name = "PTT_DI_textBox5";
            this.PTT_DI_textBox5.ReadOnly = true;
            this.PTT_DI_textBox5.Size = new System.Drawing.Size(68, 21);
            this.PTT_DI_textBox5.TabIndex = 147;
            // 
            // PTT_TI_label3
            // 
            this.PTT_TI_label3.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.PTT_TI_label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_TI_label3.Location = new System.Drawing.Point(3, 210);
            this.PTT_TI_label3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.PTT_TI_label3.Name = "PTT_TI_label3";
            this.PTT_TI_label3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.PTT_TI_label3.Size = new System.Drawing.Size(127, 20);
            this.PTT_TI_label3.TabIndex = 147;
            this.PTT_TI_label3.Text = "最高 / 最低 转速：";
            this.PTT_TI_label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PTT_DI_label1
            // 
            this.PTT_DI_label1.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.PTT_DI_label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_DI_label1.Location = new System.Drawing.Point(3, 33);
            this.PTT_DI_label1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.PTT_DI_label1.Name = "PTT_DI_label1";
            this.PTT_DI_label1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.PTT_DI_label1.Size = new System.Drawing.Size(94, 20);
            this.PTT_DI_label1.TabIndex = 149;
            this.PTT_DI_label1.Text = "伺服器時間：";
            this.PTT_DI_label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PTT_TI_label5
            // 
            this.PTT_TI_label5.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.PTT_TI_label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_TI_label5.Location = new System.Drawing.Point(3, 232);
            this.PTT_TI_label5.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.PTT_TI_label5.Name = "PTT_TI_label5";
            this.PTT_TI_label5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.PTT_TI_label5.Size = new System.Drawing.Size(127, 20);
            this.PTT_TI_label5.TabIndex = 149;
            this.PTT_TI_label5.Text = "最高 / 最低 扭力";
            this.PTT_TI_label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PTT_DI_label5
            // 
            this.PTT_DI_label5.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.PTT_DI_label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_DI_label5.Location = new System.Drawing.Point(3, 99);
            this.PTT_DI_label5.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.PTT_DI_label5.Name = "PTT_DI_label5";
            this.PTT_DI_label5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.PTT_DI_label5.Size = new System.Drawing.Size(94, 20);
            this.PTT_DI_label5.TabIndex = 146;
            this.PTT_DI_label5.Text = "未知連線數：";
            this.PTT_DI_label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PTT_TI_textBox2
            // 
            this.PTT_TI_textBox2.Font = new System.Drawing.Font("Courier New", 9F);
            this.PTT_TI_textBox2.Location = new System.Drawing.Point(136, 185);
            this.PTT_TI_textBox2.Name = "PTT_TI_textBox2";
            this.PTT_TI_textBox2.ReadOnly = true;
            this.PTT_TI_textBox2.Size = new System.Drawing.Size(147, 21);
            this.PTT_TI_textBox2.TabIndex = 152;
            // 
            // PTT_DI_textBox4
            // 
            this.PTT_DI_textBox4.Font = new System.Drawing.Font("Courier New", 9F);
            this.PTT_DI_textBox4.Location = new System.Drawing.Point(253, 75);
            this.PTT_DI_textBox4.MaxLength = 250;
            this.PTT_DI_textBox4.Name = "PTT_DI_textBox4";
            this.PTT_DI_textBox4.ReadOnly = true;
            this.PTT_DI_textBox4.Size = new System.Drawing.Size(45, 21);
            this.PTT_DI_textBox4.TabIndex = 148;
            // 
            // PTT_TI_label2
            // 
            this.PTT_TI_label2.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.PTT_TI_label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_TI_label2.Location = new System.Drawing.Point(3, 187);
            this.PTT_TI_label2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.PTT_TI_label2.Name = "PTT_TI_label2";
            this.PTT_TI_label2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.PTT_TI_label2.Size = new System.Drawing.Size(96, 20);
            this.PTT_TI_label2.TabIndex = 150;
            this.PTT_TI_label2.Text = "机器码：";
            this.PTT_TI_label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PTT_DI_label6
            // 
            this.PTT_DI_label6.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.PTT_DI_label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_DI_label6.Location = new System.Drawing.Point(3, 121);
            this.PTT_DI_label6.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.PTT_DI_label6.Name = "PTT_DI_label6";
            this.PTT_DI_label6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.PTT_DI_label6.Size = new System.Drawing.Size(98, 20);
            this.PTT_DI_label6.TabIndex = 153;
            this.PTT_DI_label6.Text = "外機連線數：";
            this.PTT_DI_label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PTT_TI_textBox4
            // 
            this.PTT_TI_textBox4.Font = new System.Drawing.Font("Courier New", 9F);
            this.PTT_TI_textBox4.Location = new System.Drawing.Point(206, 207);
            this.PTT_TI_textBox4.Name = "PTT_TI_textBox4";
            this.PTT_TI_textBox4.ReadOnly = true;
            this.PTT_TI_textBox4.Size = new System.Drawing.Size(77, 21);
            this.PTT_TI_textBox4.TabIndex = 151;
            // 
            // PTT_DI_textBox6
            // 
            this.PTT_DI_textBox6.Font = new System.Drawing.Font("Courier New", 9F);
            this.PTT_DI_textBox6.Location = new System.Drawing.Point(136, 119);
            this.PTT_DI_textBox6.Name = "PTT_DI_textBox6";
            this.PTT_DI_textBox6.ReadOnly = true;
            this.PTT_DI_textBox6.Size = new System.Drawing.Size(68, 21);
            this.PTT_DI_textBox6.TabIndex = 155;
            // 
            // PTT_DI_textBox3
            // 
            this.PTT_DI_textBox3.Font = new System.Drawing.Font("Courier New", 9F);
            this.PTT_DI_textBox3.Location = new System.Drawing.Point(136, 75);
            this.PTT_DI_textBox3.Name = "PTT_DI_textBox3";
            this.PTT_DI_textBox3.ReadOnly = true;
            this.PTT_DI_textBox3.Size = new System.Drawing.Size(115, 21);
            this.PTT_DI_textBox3.TabIndex = 152;
            // 
            // PTT_DI_label3
            // 
            this.PTT_DI_label3.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.PTT_DI_label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_DI_label3.Location = new System.Drawing.Point(3, 77);
            this.PTT_DI_label3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.PTT_DI_label3.Name = "PTT_DI_label3";
            this.PTT_DI_label3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.PTT_DI_label3.Size = new System.Drawing.Size(116, 20);
            this.PTT_DI_label3.TabIndex = 150;
            this.PTT_DI_label3.Text = "伺服器 IP / Port：";
            this.PTT_DI_label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PTT_TI_Title_label
            // 
            this.PTT_TI_Title_label.BackColor = System.Drawing.Color.Transparent;
            this.PTT_TI_Title_label.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.PTT_TI_Title_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_TI_Title_label.Location = new System.Drawing.Point(2, 163);
            this.PTT_TI_Title_label.Name = "PTT_TI_Title_label";
            this.PTT_TI_Title_label.Size = new System.Drawing.Size(117, 19);
            this.PTT_TI_Title_label.TabIndex = 103;
            this.PTT_TI_Title_label.Text = "电批信息：";
            // 
            // PTT_superTabItem1
            // 
            this.PTT_superTabItem1.AttachedControl = this.superTabControlPanel3;
            this.PTT_superTabItem1.GlobalItem = false;
            this.PTT_superTabItem1.Name = "PTT_superTabItem1";
            this.PTT_superTabItem1.Text = "配置";
            // 
            // Para_superTabControlPanel2
            // 
            this.Para_superTabControlPanel2.Controls.Add(this.RDL_panel8);
            this.Para_superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Para_superTabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.Para_superTabControlPanel2.Name = "Para_superTabControlPanel2";
            this.Para_superTabControlPanel2.Size = new System.Drawing.Size(973, 402);
            this.Para_superTabControlPanel2.TabIndex = 0;
            this.Para_superTabControlPanel2.TabItem = this.PTT_Common_superTabItem1;
            // 
            // RDL_panel8
            // 
            this.RDL_panel8.Controls.Add(this.RDL_groupBox);
            this.RDL_panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.RDL_panel8.Location = new System.Drawing.Point(0, 0);
            this.RDL_panel8.Name = "RDL_panel8";
            this.RDL_panel8.Size = new System.Drawing.Size(261, 402);
            this.RDL_panel8.TabIndex = 12;
            // 
            // RDL_groupBox
            // 
            this.RDL_groupBox.Controls.Add(this.TS_Load_label);
            this.RDL_groupBox.Controls.Add(this.TS_Load_comboBox);
            this.RDL_groupBox.Controls.Add(this.TS_Fasten_label);
            this.RDL_groupBox.Controls.Add(this.DL_DateTimeUnit_comboBox);
            this.RDL_groupBox.Controls.Add(this.DL_IntervalTime_label);
            this.RDL_groupBox.Controls.Add(this.DL_Time_Binning_checkBox);
            this.RDL_groupBox.Controls.Add(this.DL_RealTime_checkBox);
            this.RDL_groupBox.Controls.Add(this.DL_DateTimePicker1);
            this.RDL_groupBox.Controls.Add(this.ReadDL_button3);
            this.RDL_groupBox.Controls.Add(this.RDL_button1);
            this.RDL_groupBox.Controls.Add(this.ReadDL_Title_label);
            this.RDL_groupBox.Controls.Add(this.RDL_button2);
            this.RDL_groupBox.Controls.Add(this.ReadDL_button2);
            this.RDL_groupBox.Controls.Add(this.RDL_Title_label);
            this.RDL_groupBox.Controls.Add(this.RDL_button3);
            this.RDL_groupBox.Controls.Add(this.HDL_buttonX1);
            this.RDL_groupBox.Controls.Add(this.HDL_Title_label);
            this.RDL_groupBox.Controls.Add(this.ReadDL_button1);
            this.RDL_groupBox.Controls.Add(this.DL_Title_checkBox);
            this.RDL_groupBox.Controls.Add(this.HDL_buttonX2);
            this.RDL_groupBox.Controls.Add(this.TS_Fasten_comboBox);
            this.RDL_groupBox.Controls.Add(this.TS_Title_label);
            this.RDL_groupBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.RDL_groupBox.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.RDL_groupBox.Location = new System.Drawing.Point(0, 0);
            this.RDL_groupBox.Name = "RDL_groupBox";
            this.RDL_groupBox.Size = new System.Drawing.Size(256, 402);
            this.RDL_groupBox.TabIndex = 100;
            this.RDL_groupBox.TabStop = false;
            // 
            // TS_Load_label
            // 
            this.TS_Load_label.Location = new System.Drawing.Point(8, 307);
            this.TS_Load_label.Name = "TS_Load_label";
            this.TS_Load_label.Size = new System.Drawing.Size(50, 16);
            this.TS_Load_label.TabIndex = 118;
            this.TS_Load_label.Text = "读取：";
            // 
            // TS_Load_comboBox
            // 
            this.TS_Load_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TS_Load_comboBox.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.TS_Load_comboBox.FormattingEnabled = true;
            this.TS_Load_comboBox.Items.AddRange(new object[] {
            "时间",
            "扭力",
            "角度"});
            this.TS_Load_comboBox.Location = new System.Drawing.Point(73, 304);
            this.TS_Load_comboBox.Name = "TS_Load_comboBox";
            this.TS_Load_comboBox.Size = new System.Drawing.Size(110, 23);
            this.TS_Load_comboBox.TabIndex = 117;
            this.TS_Load_comboBox.SelectedValueChanged += new System.EventHandler(this.TS_Load_comboBox_SelectedValueChanged);
            // 
            // TS_Fasten_label
            // 
            this.TS_Fasten_label.Location = new System.Drawing.Point(8, 283);
            this.TS_Fasten_label.Name = "TS_Fasten_label";
            this.TS_Fasten_label.Size = new System.Drawing.Size(59, 16);
            this.TS_Fasten_label.TabIndex = 116;
            this.TS_Fasten_label.Text = "拧紧：";
            // 
            // DL_DateTimeUnit_comboBox
            // 
            this.DL_DateTimeUnit_comboBox.BackColor = System.Drawing.Color.White;
            this.DL_DateTimeUnit_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DL_DateTimeUnit_comboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.DL_DateTimeUnit_comboBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.DL_DateTimeUnit_comboBox.FormattingEnabled = true;
            this.DL_DateTimeUnit_comboBox.Items.AddRange(new object[] {
            "日",
            "时"});
            this.DL_DateTimeUnit_comboBox.Location = new System.Drawing.Point(146, 227);
            this.DL_DateTimeUnit_comboBox.Name = "DL_DateTimeUnit_comboBox";
            this.DL_DateTimeUnit_comboBox.Size = new System.Drawing.Size(58, 24);
            this.DL_DateTimeUnit_comboBox.TabIndex = 20;
            this.DL_DateTimeUnit_comboBox.Tag = "";
            this.DL_DateTimeUnit_comboBox.SelectedValueChanged += new System.EventHandler(this.DL_DateTimeUnit_comboBox_SelectedValueChanged);
            // 
            // DL_IntervalTime_label
            // 
            this.DL_IntervalTime_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DL_IntervalTime_label.Location = new System.Drawing.Point(7, 207);
            this.DL_IntervalTime_label.Name = "DL_IntervalTime_label";
            this.DL_IntervalTime_label.Size = new System.Drawing.Size(197, 16);
            this.DL_IntervalTime_label.TabIndex = 115;
            this.DL_IntervalTime_label.Text = "开启时间 / 打包时间单位";
            // 
            // DL_Time_Binning_checkBox
            // 
            this.DL_Time_Binning_checkBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DL_Time_Binning_checkBox.Location = new System.Drawing.Point(112, 186);
            this.DL_Time_Binning_checkBox.Name = "DL_Time_Binning_checkBox";
            this.DL_Time_Binning_checkBox.Size = new System.Drawing.Size(101, 20);
            this.DL_Time_Binning_checkBox.TabIndex = 114;
            this.DL_Time_Binning_checkBox.Tag = "";
            this.DL_Time_Binning_checkBox.Text = "定时分档";
            this.DL_Time_Binning_checkBox.UseVisualStyleBackColor = true;
            this.DL_Time_Binning_checkBox.CheckedChanged += new System.EventHandler(this.DL_Time_Binning_checkBox_CheckedChanged);
            // 
            // DL_RealTime_checkBox
            // 
            this.DL_RealTime_checkBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DL_RealTime_checkBox.Location = new System.Drawing.Point(10, 186);
            this.DL_RealTime_checkBox.Name = "DL_RealTime_checkBox";
            this.DL_RealTime_checkBox.Size = new System.Drawing.Size(95, 20);
            this.DL_RealTime_checkBox.TabIndex = 113;
            this.DL_RealTime_checkBox.Text = "即时保存";
            this.DL_RealTime_checkBox.UseVisualStyleBackColor = true;
            // 
            // DL_DateTimePicker1
            // 
            this.DL_DateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm";
            this.DL_DateTimePicker1.Enabled = false;
            this.DL_DateTimePicker1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.DL_DateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DL_DateTimePicker1.Location = new System.Drawing.Point(10, 228);
            this.DL_DateTimePicker1.Name = "DL_DateTimePicker1";
            this.DL_DateTimePicker1.Size = new System.Drawing.Size(131, 21);
            this.DL_DateTimePicker1.TabIndex = 112;
            // 
            // ReadDL_button3
            // 
            this.ReadDL_button3.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.ReadDL_button3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReadDL_button3.Location = new System.Drawing.Point(168, 79);
            this.ReadDL_button3.Name = "ReadDL_button3";
            this.ReadDL_button3.Size = new System.Drawing.Size(75, 23);
            this.ReadDL_button3.TabIndex = 95;
            this.ReadDL_button3.Text = "清除";
            this.ReadDL_button3.UseVisualStyleBackColor = true;
            this.ReadDL_button3.Click += new System.EventHandler(this.ReadDL_button3_Click);
            // 
            // RDL_button1
            // 
            this.RDL_button1.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.RDL_button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RDL_button1.Location = new System.Drawing.Point(6, 30);
            this.RDL_button1.Name = "RDL_button1";
            this.RDL_button1.Size = new System.Drawing.Size(75, 23);
            this.RDL_button1.TabIndex = 90;
            this.RDL_button1.Text = "数据";
            this.RDL_button1.UseVisualStyleBackColor = true;
            this.RDL_button1.Click += new System.EventHandler(this.RDL_button1_Click);
            // 
            // ReadDL_Title_label
            // 
            this.ReadDL_Title_label.BackColor = System.Drawing.Color.Transparent;
            this.ReadDL_Title_label.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.ReadDL_Title_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReadDL_Title_label.Location = new System.Drawing.Point(4, 57);
            this.ReadDL_Title_label.Name = "ReadDL_Title_label";
            this.ReadDL_Title_label.Size = new System.Drawing.Size(129, 19);
            this.ReadDL_Title_label.TabIndex = 2;
            this.ReadDL_Title_label.Text = "读取数据列表：";
            // 
            // RDL_button2
            // 
            this.RDL_button2.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.RDL_button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RDL_button2.Location = new System.Drawing.Point(87, 30);
            this.RDL_button2.Name = "RDL_button2";
            this.RDL_button2.Size = new System.Drawing.Size(75, 23);
            this.RDL_button2.TabIndex = 91;
            this.RDL_button2.Text = "图表";
            this.RDL_button2.UseVisualStyleBackColor = true;
            this.RDL_button2.Click += new System.EventHandler(this.RDL_button2_Click);
            // 
            // ReadDL_button2
            // 
            this.ReadDL_button2.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.ReadDL_button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReadDL_button2.Location = new System.Drawing.Point(87, 79);
            this.ReadDL_button2.Name = "ReadDL_button2";
            this.ReadDL_button2.Size = new System.Drawing.Size(75, 23);
            this.ReadDL_button2.TabIndex = 94;
            this.ReadDL_button2.Text = "图表";
            this.ReadDL_button2.UseVisualStyleBackColor = true;
            this.ReadDL_button2.Click += new System.EventHandler(this.ReadDL_button2_Click);
            // 
            // RDL_Title_label
            // 
            this.RDL_Title_label.BackColor = System.Drawing.Color.Transparent;
            this.RDL_Title_label.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.RDL_Title_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RDL_Title_label.Location = new System.Drawing.Point(4, 9);
            this.RDL_Title_label.Name = "RDL_Title_label";
            this.RDL_Title_label.Size = new System.Drawing.Size(138, 19);
            this.RDL_Title_label.TabIndex = 1;
            this.RDL_Title_label.Text = "拧紧数据列表：";
            // 
            // RDL_button3
            // 
            this.RDL_button3.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.RDL_button3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RDL_button3.Location = new System.Drawing.Point(168, 30);
            this.RDL_button3.Name = "RDL_button3";
            this.RDL_button3.Size = new System.Drawing.Size(75, 23);
            this.RDL_button3.TabIndex = 92;
            this.RDL_button3.Text = "清除";
            this.RDL_button3.UseVisualStyleBackColor = true;
            this.RDL_button3.Click += new System.EventHandler(this.RDL_button3_Click);
            // 
            // HDL_buttonX1
            // 
            this.HDL_buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.HDL_buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.HDL_buttonX1.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.HDL_buttonX1.Location = new System.Drawing.Point(7, 131);
            this.HDL_buttonX1.Name = "HDL_buttonX1";
            this.HDL_buttonX1.Size = new System.Drawing.Size(102, 28);
            this.HDL_buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.HDL_buttonX1.Symbol = "57391";
            this.HDL_buttonX1.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.HDL_buttonX1.TabIndex = 96;
            this.HDL_buttonX1.Text = "汇出 CSV";
            this.HDL_buttonX1.Click += new System.EventHandler(this.HDL_buttonX1_Click);
            // 
            // HDL_Title_label
            // 
            this.HDL_Title_label.BackColor = System.Drawing.Color.Transparent;
            this.HDL_Title_label.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.HDL_Title_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.HDL_Title_label.Location = new System.Drawing.Point(4, 108);
            this.HDL_Title_label.Name = "HDL_Title_label";
            this.HDL_Title_label.Size = new System.Drawing.Size(162, 19);
            this.HDL_Title_label.TabIndex = 94;
            this.HDL_Title_label.Text = "历史数据列表：";
            // 
            // ReadDL_button1
            // 
            this.ReadDL_button1.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.ReadDL_button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReadDL_button1.Location = new System.Drawing.Point(6, 79);
            this.ReadDL_button1.Name = "ReadDL_button1";
            this.ReadDL_button1.Size = new System.Drawing.Size(75, 23);
            this.ReadDL_button1.TabIndex = 93;
            this.ReadDL_button1.Text = "数据";
            this.ReadDL_button1.UseVisualStyleBackColor = true;
            this.ReadDL_button1.Click += new System.EventHandler(this.ReadDL_button1_Click);
            // 
            // DL_Title_checkBox
            // 
            this.DL_Title_checkBox.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.DL_Title_checkBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DL_Title_checkBox.Location = new System.Drawing.Point(9, 160);
            this.DL_Title_checkBox.Name = "DL_Title_checkBox";
            this.DL_Title_checkBox.Size = new System.Drawing.Size(113, 23);
            this.DL_Title_checkBox.TabIndex = 73;
            this.DL_Title_checkBox.Text = "数据记录：";
            this.DL_Title_checkBox.UseVisualStyleBackColor = true;
            this.DL_Title_checkBox.CheckedChanged += new System.EventHandler(this.DL_Title_checkBox_CheckedChanged);
            // 
            // HDL_buttonX2
            // 
            this.HDL_buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.HDL_buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.HDL_buttonX2.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.HDL_buttonX2.Location = new System.Drawing.Point(112, 131);
            this.HDL_buttonX2.Name = "HDL_buttonX2";
            this.HDL_buttonX2.Size = new System.Drawing.Size(102, 28);
            this.HDL_buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.HDL_buttonX2.Symbol = "\uF002";
            this.HDL_buttonX2.TabIndex = 96;
            this.HDL_buttonX2.Text = "汇入 CSV";
            this.HDL_buttonX2.Click += new System.EventHandler(this.HDL_buttonX2_Click);
            // 
            // TS_Fasten_comboBox
            // 
            this.TS_Fasten_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TS_Fasten_comboBox.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.TS_Fasten_comboBox.FormattingEnabled = true;
            this.TS_Fasten_comboBox.Items.AddRange(new object[] {
            "时间",
            "扭力",
            "角度"});
            this.TS_Fasten_comboBox.Location = new System.Drawing.Point(73, 279);
            this.TS_Fasten_comboBox.Name = "TS_Fasten_comboBox";
            this.TS_Fasten_comboBox.Size = new System.Drawing.Size(110, 23);
            this.TS_Fasten_comboBox.TabIndex = 108;
            this.TS_Fasten_comboBox.SelectedValueChanged += new System.EventHandler(this.TS_Fasten_comboBox_SelectedValueChanged);
            // 
            // TS_Title_label
            // 
            this.TS_Title_label.BackColor = System.Drawing.Color.Transparent;
            this.TS_Title_label.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.TS_Title_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TS_Title_label.Location = new System.Drawing.Point(6, 256);
            this.TS_Title_label.Name = "TS_Title_label";
            this.TS_Title_label.Size = new System.Drawing.Size(116, 19);
            this.TS_Title_label.TabIndex = 102;
            this.TS_Title_label.Text = "趋势设定：";
            // 
            // PTT_Common_superTabItem1
            // 
            this.PTT_Common_superTabItem1.AttachedControl = this.Para_superTabControlPanel2;
            this.PTT_Common_superTabItem1.GlobalItem = false;
            this.PTT_Common_superTabItem1.Name = "PTT_Common_superTabItem1";
            this.PTT_Common_superTabItem1.Text = "汇出 && 汇入";
            // 
            // Para_superTabControlPanel3
            // 
            this.Para_superTabControlPanel3.Controls.Add(this.Display_panel);
            this.Para_superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Para_superTabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.Para_superTabControlPanel3.Name = "Para_superTabControlPanel3";
            this.Para_superTabControlPanel3.Size = new System.Drawing.Size(973, 402);
            this.Para_superTabControlPanel3.TabIndex = 0;
            this.Para_superTabControlPanel3.TabItem = this.PTT_Common_superTabItem2;
            // 
            // Display_panel
            // 
            this.Display_panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Display_panel.Location = new System.Drawing.Point(0, 0);
            this.Display_panel.Name = "Display_panel";
            this.Display_panel.Size = new System.Drawing.Size(973, 400);
            this.Display_panel.TabIndex = 1;
            // 
            // PTT_Common_superTabItem2
            // 
            this.PTT_Common_superTabItem2.AttachedControl = this.Para_superTabControlPanel3;
            this.PTT_Common_superTabItem2.GlobalItem = false;
            this.PTT_Common_superTabItem2.Name = "PTT_Common_superTabItem2";
            this.PTT_Common_superTabItem2.Text = "显示状态";
            // 
            // Para_expandableSplitter
            // 
            this.Para_expandableSplitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            this.Para_expandableSplitter.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(45)))), ((int)(((byte)(150)))));
            this.Para_expandableSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.Para_expandableSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.Para_expandableSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.Para_expandableSplitter.ExpandableControl = this.PTT_superTabControl;
            this.Para_expandableSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(45)))), ((int)(((byte)(150)))));
            this.Para_expandableSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.Para_expandableSplitter.ExpandLineColor = System.Drawing.SystemColors.ControlText;
            this.Para_expandableSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.Para_expandableSplitter.ForeColor = System.Drawing.Color.Black;
            this.Para_expandableSplitter.GripDarkColor = System.Drawing.SystemColors.ControlText;
            this.Para_expandableSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.Para_expandableSplitter.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.Para_expandableSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.Para_expandableSplitter.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(142)))), ((int)(((byte)(75)))));
            this.Para_expandableSplitter.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(207)))), ((int)(((byte)(139)))));
            this.Para_expandableSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.Para_expandableSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.Para_expandableSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(45)))), ((int)(((byte)(150)))));
            this.Para_expandableSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.Para_expandableSplitter.HotExpandLineColor = System.Drawing.SystemColors.ControlText;
            this.Para_expandableSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.Para_expandableSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(45)))), ((int)(((byte)(150)))));
            this.Para_expandableSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.Para_expandableSplitter.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.Para_expandableSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.Para_expandableSplitter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Para_expandableSplitter.Location = new System.Drawing.Point(0, 559);
            this.Para_expandableSplitter.MinExtra = 973;
            this.Para_expandableSplitter.MinSize = 132;
            this.Para_expandableSplitter.Name = "Para_expandableSplitter";
            this.Para_expandableSplitter.Size = new System.Drawing.Size(973, 10);
            this.Para_expandableSplitter.TabIndex = 97;
            this.Para_expandableSplitter.TabStop = false;
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(973, 419);
            this.superTabControlPanel2.TabIndex = 0;
            // 
            // Para_TopCommand_Bar_expandablePanel
            // 
            this.Para_TopCommand_Bar_expandablePanel.ButtonImageCollapse = ((System.Drawing.Image)(resources.GetObject("Para_TopCommand_Bar_expandablePanel.ButtonImageCollapse")));
            this.Para_TopCommand_Bar_expandablePanel.ButtonImageExpand = ((System.Drawing.Image)(resources.GetObject("Para_TopCommand_Bar_expandablePanel.ButtonImageExpand")));
            this.Para_TopCommand_Bar_expandablePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.Para_TopCommand_Bar_expandablePanel.Controls.Add(this.Para_groupBox);
            this.Para_TopCommand_Bar_expandablePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.Para_TopCommand_Bar_expandablePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Para_TopCommand_Bar_expandablePanel.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.Para_TopCommand_Bar_expandablePanel.Location = new System.Drawing.Point(0, 0);
            this.Para_TopCommand_Bar_expandablePanel.Name = "Para_TopCommand_Bar_expandablePanel";
            this.Para_TopCommand_Bar_expandablePanel.Size = new System.Drawing.Size(973, 131);
            // 
            // 
            // 
            this.Para_TopCommand_Bar_expandablePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.Para_TopCommand_Bar_expandablePanel.Style.BackColor1.Color = System.Drawing.Color.White;
            this.Para_TopCommand_Bar_expandablePanel.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.Para_TopCommand_Bar_expandablePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.Para_TopCommand_Bar_expandablePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.Para_TopCommand_Bar_expandablePanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.Para_TopCommand_Bar_expandablePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.Para_TopCommand_Bar_expandablePanel.Style.GradientAngle = 90;
            this.Para_TopCommand_Bar_expandablePanel.Style.WordWrap = true;
            this.Para_TopCommand_Bar_expandablePanel.TabIndex = 92;
            // 
            // 
            // 
            this.Para_TopCommand_Bar_expandablePanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.Para_TopCommand_Bar_expandablePanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.Para_TopCommand_Bar_expandablePanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.Para_TopCommand_Bar_expandablePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.Para_TopCommand_Bar_expandablePanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.Para_TopCommand_Bar_expandablePanel.TitleStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.Para_TopCommand_Bar_expandablePanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.Para_TopCommand_Bar_expandablePanel.TitleStyle.GradientAngle = 90;
            this.Para_TopCommand_Bar_expandablePanel.TitleText = "命令欄";
            // 
            // Para_groupBox
            // 
            this.Para_groupBox.BackColor = System.Drawing.SystemColors.Window;
            this.Para_groupBox.Controls.Add(this.TCC_LogDisplay_button);
            this.Para_groupBox.Controls.Add(this.PTT_ToolPort_textBox);
            this.Para_groupBox.Controls.Add(this.PTT_Guide_label);
            this.Para_groupBox.Controls.Add(this.PTT_ToolPort_label);
            this.Para_groupBox.Controls.Add(this.PTT_NickName_textBox);
            this.Para_groupBox.Controls.Add(this.PTT_ToolIP_label);
            this.Para_groupBox.Controls.Add(this.PTT_Log_checkBox);
            this.Para_groupBox.Controls.Add(this.PTT_ToolIP_textBox);
            this.Para_groupBox.Controls.Add(this.PTT_Identity_textBox);
            this.Para_groupBox.Controls.Add(this.PTT_ToolName_textBox);
            this.Para_groupBox.Controls.Add(this.PTT_NickName_label);
            this.Para_groupBox.Controls.Add(this.PTT_ToolID_textBox);
            this.Para_groupBox.Controls.Add(this.PTT_Identity_label);
            this.Para_groupBox.Controls.Add(this.PTT_ToolID_label);
            this.Para_groupBox.Controls.Add(this.PTT_Load_buttonX);
            this.Para_groupBox.Controls.Add(this.PTT_JobID_label);
            this.Para_groupBox.Controls.Add(this.PTT_JobID_textBox);
            this.Para_groupBox.Controls.Add(this.PTT_Lock_buttonX);
            this.Para_groupBox.Controls.Add(this.PTT_SeqID_textBox);
            this.Para_groupBox.Controls.Add(this.PTT_Guide_buttonX6);
            this.Para_groupBox.Controls.Add(this.PTT_Guide_buttonX3);
            this.Para_groupBox.Controls.Add(this.PTT_Guide_buttonX5);
            this.Para_groupBox.Controls.Add(this.PTT_Guide_buttonX2);
            this.Para_groupBox.Controls.Add(this.PTT_Guide_buttonX4);
            this.Para_groupBox.Controls.Add(this.PTT_Guide_buttonX1);
            this.Para_groupBox.Controls.Add(this.PTT_CSVToConf_buttonX);
            this.Para_groupBox.Controls.Add(this.PTT_ConfToCSV_buttonX);
            this.Para_groupBox.Controls.Add(this.PTT_Quit_buttonX);
            this.Para_groupBox.Controls.Add(this.PTT_Clear_buttonX);
            this.Para_groupBox.Controls.Add(this.PTT_ResetController_buttonX);
            this.Para_groupBox.Controls.Add(this.PTT_Write_buttonX);
            this.Para_groupBox.Controls.Add(this.PTT_Enable_buttonX);
            this.Para_groupBox.Controls.Add(this.PTT_Confirm_buttonX);
            this.Para_groupBox.Controls.Add(this.PTT_Copy_buttonX);
            this.Para_groupBox.Controls.Add(this.PTT_Edit_buttonX);
            this.Para_groupBox.Controls.Add(this.PTT_Disable_buttonX);
            this.Para_groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Para_groupBox.Location = new System.Drawing.Point(0, 26);
            this.Para_groupBox.Name = "Para_groupBox";
            this.Para_groupBox.Size = new System.Drawing.Size(973, 105);
            this.Para_groupBox.TabIndex = 68;
            this.Para_groupBox.TabStop = false;
            // 
            // TCC_LogDisplay_button
            // 
            this.TCC_LogDisplay_button.Location = new System.Drawing.Point(695, 68);
            this.TCC_LogDisplay_button.Name = "TCC_LogDisplay_button";
            this.TCC_LogDisplay_button.Size = new System.Drawing.Size(50, 23);
            this.TCC_LogDisplay_button.TabIndex = 107;
            this.TCC_LogDisplay_button.Text = "Show";
            this.TCC_LogDisplay_button.UseVisualStyleBackColor = true;
            this.TCC_LogDisplay_button.Click += new System.EventHandler(this.PTT_LogDisplay_button_Click);
            // 
            // PTT_ToolPort_textBox
            // 
            this.PTT_ToolPort_textBox.BackColor = System.Drawing.Color.White;
            this.PTT_ToolPort_textBox.Enabled = false;
            this.PTT_ToolPort_textBox.Font = new System.Drawing.Font("Courier New", 9F);
            this.PTT_ToolPort_textBox.Location = new System.Drawing.Point(116, 78);
            this.PTT_ToolPort_textBox.MaxLength = 5;
            this.PTT_ToolPort_textBox.Name = "PTT_ToolPort_textBox";
            this.PTT_ToolPort_textBox.ReadOnly = true;
            this.PTT_ToolPort_textBox.Size = new System.Drawing.Size(45, 21);
            this.PTT_ToolPort_textBox.TabIndex = 145;
            // 
            // PTT_Guide_label
            // 
            this.PTT_Guide_label.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PTT_Guide_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_Guide_label.Location = new System.Drawing.Point(256, 73);
            this.PTT_Guide_label.Name = "PTT_Guide_label";
            this.PTT_Guide_label.Size = new System.Drawing.Size(75, 17);
            this.PTT_Guide_label.TabIndex = 102;
            this.PTT_Guide_label.Text = "设定引导";
            // 
            // PTT_ToolPort_label
            // 
            this.PTT_ToolPort_label.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PTT_ToolPort_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_ToolPort_label.Location = new System.Drawing.Point(6, 80);
            this.PTT_ToolPort_label.Name = "PTT_ToolPort_label";
            this.PTT_ToolPort_label.Size = new System.Drawing.Size(105, 17);
            this.PTT_ToolPort_label.TabIndex = 143;
            this.PTT_ToolPort_label.Text = "工具 Port ：";
            // 
            // PTT_NickName_textBox
            // 
            this.PTT_NickName_textBox.BackColor = System.Drawing.Color.Aquamarine;
            this.PTT_NickName_textBox.Enabled = false;
            this.PTT_NickName_textBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.PTT_NickName_textBox.ForeColor = System.Drawing.Color.Black;
            this.PTT_NickName_textBox.Location = new System.Drawing.Point(821, 38);
            this.PTT_NickName_textBox.Name = "PTT_NickName_textBox";
            this.PTT_NickName_textBox.Size = new System.Drawing.Size(107, 21);
            this.PTT_NickName_textBox.TabIndex = 67;
            // 
            // PTT_ToolIP_label
            // 
            this.PTT_ToolIP_label.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PTT_ToolIP_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_ToolIP_label.Location = new System.Drawing.Point(6, 59);
            this.PTT_ToolIP_label.Name = "PTT_ToolIP_label";
            this.PTT_ToolIP_label.Size = new System.Drawing.Size(105, 17);
            this.PTT_ToolIP_label.TabIndex = 141;
            this.PTT_ToolIP_label.Text = "工具 IP ：";
            // 
            // PTT_Log_checkBox
            // 
            this.PTT_Log_checkBox.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.PTT_Log_checkBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_Log_checkBox.Location = new System.Drawing.Point(753, 70);
            this.PTT_Log_checkBox.Name = "PTT_Log_checkBox";
            this.PTT_Log_checkBox.Size = new System.Drawing.Size(53, 21);
            this.PTT_Log_checkBox.TabIndex = 74;
            this.PTT_Log_checkBox.Text = "Log";
            this.PTT_Log_checkBox.UseVisualStyleBackColor = true;
            // 
            // PTT_ToolIP_textBox
            // 
            this.PTT_ToolIP_textBox.BackColor = System.Drawing.Color.White;
            this.PTT_ToolIP_textBox.Enabled = false;
            this.PTT_ToolIP_textBox.Font = new System.Drawing.Font("Courier New", 9F);
            this.PTT_ToolIP_textBox.Location = new System.Drawing.Point(116, 56);
            this.PTT_ToolIP_textBox.MaxLength = 16;
            this.PTT_ToolIP_textBox.Name = "PTT_ToolIP_textBox";
            this.PTT_ToolIP_textBox.ReadOnly = true;
            this.PTT_ToolIP_textBox.Size = new System.Drawing.Size(115, 21);
            this.PTT_ToolIP_textBox.TabIndex = 146;
            // 
            // PTT_Identity_textBox
            // 
            this.PTT_Identity_textBox.BackColor = System.Drawing.Color.Aquamarine;
            this.PTT_Identity_textBox.Enabled = false;
            this.PTT_Identity_textBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.PTT_Identity_textBox.ForeColor = System.Drawing.Color.Black;
            this.PTT_Identity_textBox.Location = new System.Drawing.Point(821, 13);
            this.PTT_Identity_textBox.Name = "PTT_Identity_textBox";
            this.PTT_Identity_textBox.Size = new System.Drawing.Size(107, 21);
            this.PTT_Identity_textBox.TabIndex = 65;
            // 
            // PTT_ToolName_textBox
            // 
            this.PTT_ToolName_textBox.BackColor = System.Drawing.Color.White;
            this.PTT_ToolName_textBox.Enabled = false;
            this.PTT_ToolName_textBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.PTT_ToolName_textBox.Location = new System.Drawing.Point(157, 34);
            this.PTT_ToolName_textBox.MaxLength = 8;
            this.PTT_ToolName_textBox.Name = "PTT_ToolName_textBox";
            this.PTT_ToolName_textBox.ReadOnly = true;
            this.PTT_ToolName_textBox.Size = new System.Drawing.Size(74, 21);
            this.PTT_ToolName_textBox.TabIndex = 144;
            // 
            // PTT_NickName_label
            // 
            this.PTT_NickName_label.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.PTT_NickName_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_NickName_label.Location = new System.Drawing.Point(774, 43);
            this.PTT_NickName_label.Name = "PTT_NickName_label";
            this.PTT_NickName_label.Size = new System.Drawing.Size(41, 15);
            this.PTT_NickName_label.TabIndex = 66;
            this.PTT_NickName_label.Text = "昵称";
            // 
            // PTT_ToolID_textBox
            // 
            this.PTT_ToolID_textBox.BackColor = System.Drawing.Color.White;
            this.PTT_ToolID_textBox.Enabled = false;
            this.PTT_ToolID_textBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.PTT_ToolID_textBox.Location = new System.Drawing.Point(116, 34);
            this.PTT_ToolID_textBox.Name = "PTT_ToolID_textBox";
            this.PTT_ToolID_textBox.ReadOnly = true;
            this.PTT_ToolID_textBox.Size = new System.Drawing.Size(40, 21);
            this.PTT_ToolID_textBox.TabIndex = 142;
            // 
            // PTT_Identity_label
            // 
            this.PTT_Identity_label.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.PTT_Identity_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_Identity_label.Location = new System.Drawing.Point(774, 18);
            this.PTT_Identity_label.Name = "PTT_Identity_label";
            this.PTT_Identity_label.Size = new System.Drawing.Size(48, 15);
            this.PTT_Identity_label.TabIndex = 18;
            this.PTT_Identity_label.Text = "身分";
            // 
            // PTT_ToolID_label
            // 
            this.PTT_ToolID_label.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PTT_ToolID_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_ToolID_label.Location = new System.Drawing.Point(5, 37);
            this.PTT_ToolID_label.Name = "PTT_ToolID_label";
            this.PTT_ToolID_label.Size = new System.Drawing.Size(105, 17);
            this.PTT_ToolID_label.TabIndex = 138;
            this.PTT_ToolID_label.Text = "工具 / 名稱：";
            // 
            // PTT_Load_buttonX
            // 
            this.PTT_Load_buttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Load_buttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.PTT_Load_buttonX.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.PTT_Load_buttonX.Location = new System.Drawing.Point(385, 38);
            this.PTT_Load_buttonX.Margin = new System.Windows.Forms.Padding(0);
            this.PTT_Load_buttonX.Name = "PTT_Load_buttonX";
            this.PTT_Load_buttonX.Size = new System.Drawing.Size(61, 23);
            this.PTT_Load_buttonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Load_buttonX.TabIndex = 15;
            this.PTT_Load_buttonX.Text = "讀取";
            this.PTT_Load_buttonX.Visible = false;
            this.PTT_Load_buttonX.Click += new System.EventHandler(this.PTT_Load_buttonX_Click);
            // 
            // PTT_JobID_label
            // 
            this.PTT_JobID_label.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.PTT_JobID_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PTT_JobID_label.Location = new System.Drawing.Point(5, 14);
            this.PTT_JobID_label.Name = "PTT_JobID_label";
            this.PTT_JobID_label.Size = new System.Drawing.Size(105, 17);
            this.PTT_JobID_label.TabIndex = 137;
            this.PTT_JobID_label.Text = "工作 / 程序：";
            // 
            // PTT_JobID_textBox
            // 
            this.PTT_JobID_textBox.BackColor = System.Drawing.Color.White;
            this.PTT_JobID_textBox.Enabled = false;
            this.PTT_JobID_textBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.PTT_JobID_textBox.Location = new System.Drawing.Point(116, 12);
            this.PTT_JobID_textBox.Name = "PTT_JobID_textBox";
            this.PTT_JobID_textBox.ReadOnly = true;
            this.PTT_JobID_textBox.Size = new System.Drawing.Size(40, 21);
            this.PTT_JobID_textBox.TabIndex = 139;
            // 
            // PTT_Lock_buttonX
            // 
            this.PTT_Lock_buttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Lock_buttonX.BackColor = System.Drawing.Color.Transparent;
            this.PTT_Lock_buttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.PTT_Lock_buttonX.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.PTT_Lock_buttonX.Location = new System.Drawing.Point(879, 66);
            this.PTT_Lock_buttonX.Name = "PTT_Lock_buttonX";
            this.PTT_Lock_buttonX.Size = new System.Drawing.Size(49, 34);
            this.PTT_Lock_buttonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Lock_buttonX.Symbol = "\uF007";
            this.PTT_Lock_buttonX.SymbolColor = System.Drawing.Color.Green;
            this.PTT_Lock_buttonX.TabIndex = 64;
            this.PTT_Lock_buttonX.Click += new System.EventHandler(this.PTT_Lock_buttonX_Click);
            // 
            // PTT_SeqID_textBox
            // 
            this.PTT_SeqID_textBox.BackColor = System.Drawing.Color.White;
            this.PTT_SeqID_textBox.Enabled = false;
            this.PTT_SeqID_textBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.PTT_SeqID_textBox.Location = new System.Drawing.Point(157, 12);
            this.PTT_SeqID_textBox.Name = "PTT_SeqID_textBox";
            this.PTT_SeqID_textBox.ReadOnly = true;
            this.PTT_SeqID_textBox.Size = new System.Drawing.Size(40, 21);
            this.PTT_SeqID_textBox.TabIndex = 140;
            // 
            // PTT_Guide_buttonX6
            // 
            this.PTT_Guide_buttonX6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Guide_buttonX6.BackColor = System.Drawing.Color.LightGray;
            this.PTT_Guide_buttonX6.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.PTT_Guide_buttonX6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PTT_Guide_buttonX6.Location = new System.Drawing.Point(602, 70);
            this.PTT_Guide_buttonX6.Name = "PTT_Guide_buttonX6";
            this.PTT_Guide_buttonX6.Size = new System.Drawing.Size(50, 22);
            this.PTT_Guide_buttonX6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Guide_buttonX6.TabIndex = 63;
            this.PTT_Guide_buttonX6.Text = "6";
            this.PTT_Guide_buttonX6.Visible = false;
            // 
            // PTT_Guide_buttonX3
            // 
            this.PTT_Guide_buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Guide_buttonX3.BackColor = System.Drawing.Color.LightGray;
            this.PTT_Guide_buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.PTT_Guide_buttonX3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PTT_Guide_buttonX3.Location = new System.Drawing.Point(443, 70);
            this.PTT_Guide_buttonX3.Name = "PTT_Guide_buttonX3";
            this.PTT_Guide_buttonX3.Size = new System.Drawing.Size(50, 22);
            this.PTT_Guide_buttonX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Guide_buttonX3.TabIndex = 60;
            this.PTT_Guide_buttonX3.Text = "3";
            this.PTT_Guide_buttonX3.Click += new System.EventHandler(this.PTT_Guide_AllbuttonX_Click);
            // 
            // PTT_Guide_buttonX5
            // 
            this.PTT_Guide_buttonX5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Guide_buttonX5.BackColor = System.Drawing.Color.LightGray;
            this.PTT_Guide_buttonX5.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.PTT_Guide_buttonX5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PTT_Guide_buttonX5.Location = new System.Drawing.Point(549, 70);
            this.PTT_Guide_buttonX5.Name = "PTT_Guide_buttonX5";
            this.PTT_Guide_buttonX5.Size = new System.Drawing.Size(50, 22);
            this.PTT_Guide_buttonX5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Guide_buttonX5.TabIndex = 62;
            this.PTT_Guide_buttonX5.Text = "5";
            this.PTT_Guide_buttonX5.Visible = false;
            // 
            // PTT_Guide_buttonX2
            // 
            this.PTT_Guide_buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Guide_buttonX2.BackColor = System.Drawing.Color.LightGray;
            this.PTT_Guide_buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.PTT_Guide_buttonX2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PTT_Guide_buttonX2.Location = new System.Drawing.Point(390, 70);
            this.PTT_Guide_buttonX2.Name = "PTT_Guide_buttonX2";
            this.PTT_Guide_buttonX2.Size = new System.Drawing.Size(50, 22);
            this.PTT_Guide_buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Guide_buttonX2.TabIndex = 59;
            this.PTT_Guide_buttonX2.Text = "2";
            this.PTT_Guide_buttonX2.Click += new System.EventHandler(this.PTT_Guide_AllbuttonX_Click);
            // 
            // PTT_Guide_buttonX4
            // 
            this.PTT_Guide_buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Guide_buttonX4.BackColor = System.Drawing.Color.LightGray;
            this.PTT_Guide_buttonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.PTT_Guide_buttonX4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PTT_Guide_buttonX4.Location = new System.Drawing.Point(496, 70);
            this.PTT_Guide_buttonX4.Name = "PTT_Guide_buttonX4";
            this.PTT_Guide_buttonX4.Size = new System.Drawing.Size(50, 22);
            this.PTT_Guide_buttonX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Guide_buttonX4.TabIndex = 61;
            this.PTT_Guide_buttonX4.Text = "4";
            this.PTT_Guide_buttonX4.Visible = false;
            this.PTT_Guide_buttonX4.Click += new System.EventHandler(this.PTT_Guide_AllbuttonX_Click);
            // 
            // PTT_Guide_buttonX1
            // 
            this.PTT_Guide_buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Guide_buttonX1.BackColor = System.Drawing.Color.LightGray;
            this.PTT_Guide_buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.PTT_Guide_buttonX1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PTT_Guide_buttonX1.Location = new System.Drawing.Point(337, 70);
            this.PTT_Guide_buttonX1.Name = "PTT_Guide_buttonX1";
            this.PTT_Guide_buttonX1.Size = new System.Drawing.Size(50, 22);
            this.PTT_Guide_buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Guide_buttonX1.TabIndex = 58;
            this.PTT_Guide_buttonX1.Text = "1";
            this.PTT_Guide_buttonX1.Click += new System.EventHandler(this.PTT_Guide_AllbuttonX_Click);
            // 
            // PTT_CSVToConf_buttonX
            // 
            this.PTT_CSVToConf_buttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_CSVToConf_buttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.PTT_CSVToConf_buttonX.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.PTT_CSVToConf_buttonX.Location = new System.Drawing.Point(662, 38);
            this.PTT_CSVToConf_buttonX.Name = "PTT_CSVToConf_buttonX";
            this.PTT_CSVToConf_buttonX.Size = new System.Drawing.Size(106, 23);
            this.PTT_CSVToConf_buttonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_CSVToConf_buttonX.TabIndex = 56;
            this.PTT_CSVToConf_buttonX.Text = "汇入设定档";
            this.PTT_CSVToConf_buttonX.Tooltip = "Import CSV configuration profile";
            this.PTT_CSVToConf_buttonX.Click += new System.EventHandler(this.PTT_CSVToConf_buttonX_Click);
            // 
            // PTT_ConfToCSV_buttonX
            // 
            this.PTT_ConfToCSV_buttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_ConfToCSV_buttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.PTT_ConfToCSV_buttonX.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.PTT_ConfToCSV_buttonX.Location = new System.Drawing.Point(662, 12);
            this.PTT_ConfToCSV_buttonX.Name = "PTT_ConfToCSV_buttonX";
            this.PTT_ConfToCSV_buttonX.Size = new System.Drawing.Size(106, 23);
            this.PTT_ConfToCSV_buttonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_ConfToCSV_buttonX.TabIndex = 55;
            this.PTT_ConfToCSV_buttonX.Text = "汇出设定档";
            this.PTT_ConfToCSV_buttonX.Tooltip = "Export settings CSV profile";
            this.PTT_ConfToCSV_buttonX.Click += new System.EventHandler(this.PTT_ConfToCSV_buttonX_Click);
            // 
            // PTT_Quit_buttonX
            // 
            this.PTT_Quit_buttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Quit_buttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.PTT_Quit_buttonX.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.PTT_Quit_buttonX.Location = new System.Drawing.Point(574, 12);
            this.PTT_Quit_buttonX.Margin = new System.Windows.Forms.Padding(0);
            this.PTT_Quit_buttonX.Name = "PTT_Quit_buttonX";
            this.PTT_Quit_buttonX.Size = new System.Drawing.Size(85, 49);
            this.PTT_Quit_buttonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Quit_buttonX.TabIndex = 17;
            this.PTT_Quit_buttonX.Text = "离开设定";
            this.PTT_Quit_buttonX.Click += new System.EventHandler(this.PTT_Quit_buttonX_Click);
            // 
            // PTT_Clear_buttonX
            // 
            this.PTT_Clear_buttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Clear_buttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.PTT_Clear_buttonX.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.PTT_Clear_buttonX.Location = new System.Drawing.Point(259, 12);
            this.PTT_Clear_buttonX.Margin = new System.Windows.Forms.Padding(0);
            this.PTT_Clear_buttonX.Name = "PTT_Clear_buttonX";
            this.PTT_Clear_buttonX.Size = new System.Drawing.Size(61, 23);
            this.PTT_Clear_buttonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Clear_buttonX.TabIndex = 10;
            this.PTT_Clear_buttonX.Text = "清除";
            this.PTT_Clear_buttonX.Click += new System.EventHandler(this.PTT_Clear_buttonX_Click);
            // 
            // PTT_ResetController_buttonX
            // 
            this.PTT_ResetController_buttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_ResetController_buttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.PTT_ResetController_buttonX.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.PTT_ResetController_buttonX.Location = new System.Drawing.Point(511, 12);
            this.PTT_ResetController_buttonX.Margin = new System.Windows.Forms.Padding(0);
            this.PTT_ResetController_buttonX.Name = "PTT_ResetController_buttonX";
            this.PTT_ResetController_buttonX.Size = new System.Drawing.Size(61, 23);
            this.PTT_ResetController_buttonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_ResetController_buttonX.TabIndex = 16;
            this.PTT_ResetController_buttonX.Text = "重置(控)";
            this.PTT_ResetController_buttonX.Click += new System.EventHandler(this.PTT_ResetController_buttonX_Click);
            // 
            // PTT_Write_buttonX
            // 
            this.PTT_Write_buttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Write_buttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.PTT_Write_buttonX.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.PTT_Write_buttonX.Location = new System.Drawing.Point(448, 38);
            this.PTT_Write_buttonX.Margin = new System.Windows.Forms.Padding(0);
            this.PTT_Write_buttonX.Name = "PTT_Write_buttonX";
            this.PTT_Write_buttonX.Size = new System.Drawing.Size(61, 23);
            this.PTT_Write_buttonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Write_buttonX.TabIndex = 1;
            this.PTT_Write_buttonX.Text = "寫入";
            this.PTT_Write_buttonX.Visible = false;
            this.PTT_Write_buttonX.Click += new System.EventHandler(this.PTT_Write_buttonX_Click);
            // 
            // PTT_Enable_buttonX
            // 
            this.PTT_Enable_buttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Enable_buttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.PTT_Enable_buttonX.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.PTT_Enable_buttonX.Location = new System.Drawing.Point(448, 12);
            this.PTT_Enable_buttonX.Margin = new System.Windows.Forms.Padding(0);
            this.PTT_Enable_buttonX.Name = "PTT_Enable_buttonX";
            this.PTT_Enable_buttonX.Size = new System.Drawing.Size(61, 23);
            this.PTT_Enable_buttonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Enable_buttonX.TabIndex = 16;
            this.PTT_Enable_buttonX.Text = "允许";
            this.PTT_Enable_buttonX.Click += new System.EventHandler(this.PTT_Enable_buttonX_Click);
            // 
            // PTT_Confirm_buttonX
            // 
            this.PTT_Confirm_buttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Confirm_buttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.PTT_Confirm_buttonX.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.PTT_Confirm_buttonX.Location = new System.Drawing.Point(322, 12);
            this.PTT_Confirm_buttonX.Margin = new System.Windows.Forms.Padding(0);
            this.PTT_Confirm_buttonX.Name = "PTT_Confirm_buttonX";
            this.PTT_Confirm_buttonX.Size = new System.Drawing.Size(61, 23);
            this.PTT_Confirm_buttonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Confirm_buttonX.TabIndex = 8;
            this.PTT_Confirm_buttonX.Text = "确认";
            this.PTT_Confirm_buttonX.Click += new System.EventHandler(this.PTT_Confirm_buttonX_Click);
            // 
            // PTT_Copy_buttonX
            // 
            this.PTT_Copy_buttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Copy_buttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.PTT_Copy_buttonX.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.PTT_Copy_buttonX.Location = new System.Drawing.Point(322, 38);
            this.PTT_Copy_buttonX.Margin = new System.Windows.Forms.Padding(0);
            this.PTT_Copy_buttonX.Name = "PTT_Copy_buttonX";
            this.PTT_Copy_buttonX.Size = new System.Drawing.Size(61, 23);
            this.PTT_Copy_buttonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Copy_buttonX.TabIndex = 11;
            this.PTT_Copy_buttonX.Text = "複製";
            this.PTT_Copy_buttonX.Visible = false;
            // 
            // PTT_Edit_buttonX
            // 
            this.PTT_Edit_buttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Edit_buttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.PTT_Edit_buttonX.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.PTT_Edit_buttonX.Location = new System.Drawing.Point(259, 38);
            this.PTT_Edit_buttonX.Margin = new System.Windows.Forms.Padding(0);
            this.PTT_Edit_buttonX.Name = "PTT_Edit_buttonX";
            this.PTT_Edit_buttonX.Size = new System.Drawing.Size(61, 23);
            this.PTT_Edit_buttonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Edit_buttonX.TabIndex = 13;
            this.PTT_Edit_buttonX.Text = "設定";
            this.PTT_Edit_buttonX.Click += new System.EventHandler(this.PTT_Edit_buttonX_Click);
            // 
            // PTT_Disable_buttonX
            // 
            this.PTT_Disable_buttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.PTT_Disable_buttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.PTT_Disable_buttonX.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.PTT_Disable_buttonX.Location = new System.Drawing.Point(385, 12);
            this.PTT_Disable_buttonX.Margin = new System.Windows.Forms.Padding(0);
            this.PTT_Disable_buttonX.Name = "PTT_Disable_buttonX";
            this.PTT_Disable_buttonX.Size = new System.Drawing.Size(61, 23);
            this.PTT_Disable_buttonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PTT_Disable_buttonX.TabIndex = 12;
            this.PTT_Disable_buttonX.Text = "禁止";
            this.PTT_Disable_buttonX.Click += new System.EventHandler(this.PTT_Disable_buttonX_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Location = new System.Drawing.Point(197, 20);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // Comm_DN_DataRead_tabPage
            // 
            this.Comm_DN_DataRead_tabPage.Controls.Add(this.dataGridView2);
            this.Comm_DN_DataRead_tabPage.Location = new System.Drawing.Point(4, 24);
            this.Comm_DN_DataRead_tabPage.Name = "Comm_DN_DataRead_tabPage";
            this.Comm_DN_DataRead_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Comm_DN_DataRead_tabPage.Size = new System.Drawing.Size(965, 99);
            this.Comm_DN_DataRead_tabPage.TabIndex = 2;
            this.Comm_DN_DataRead_tabPage.Text = "读取数据";
            this.Comm_DN_DataRead_tabPage.UseVisualStyleBackColor = true;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.Location = new System.Drawing.Point(3, 3);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView2.RowHeadersWidth = 51;
            this.dataGridView2.RowTemplate.Height = 24;
            this.dataGridView2.Size = new System.Drawing.Size(959, 93);
            this.dataGridView2.TabIndex = 2;
            this.dataGridView2.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.DataGridView2_SortCompare);
            // 
            // Comm_DN_ChartRead_tabPage
            // 
            this.Comm_DN_ChartRead_tabPage.Controls.Add(this.Chart2);
            this.Comm_DN_ChartRead_tabPage.Location = new System.Drawing.Point(4, 24);
            this.Comm_DN_ChartRead_tabPage.Name = "Comm_DN_ChartRead_tabPage";
            this.Comm_DN_ChartRead_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Comm_DN_ChartRead_tabPage.Size = new System.Drawing.Size(965, 99);
            this.Comm_DN_ChartRead_tabPage.TabIndex = 3;
            this.Comm_DN_ChartRead_tabPage.Text = "读取图表";
            this.Comm_DN_ChartRead_tabPage.UseVisualStyleBackColor = true;
            // 
            // Chart2
            // 
            chartXy2.AxisX.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy2.AxisX.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy2.AxisX.Title.Name = null;
            chartXy2.AxisY.AxisAlignment = DevComponents.DotNetBar.Charts.AxisAlignment.Far;
            chartXy2.AxisY.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy2.AxisY.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy2.AxisY.Title.Name = null;
            chartXy2.ChartCrosshair.CrosshairLabelMode = DevComponents.DotNetBar.Charts.CrosshairLabelMode.Common;
            background14.Color1 = System.Drawing.Color.White;
            chartXy2.ChartCrosshair.CrosshairVisualStyle.Background = background14;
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
            seriesPoint6.ValueY = new object[] {
        ((object)(1D))};
            seriesPoint7.ValueX = 1D;
            seriesPoint7.ValueY = new object[] {
        ((object)(2D))};
            seriesPoint8.ValueX = 2D;
            seriesPoint8.ValueY = new object[] {
        ((object)(3D))};
            seriesPoint9.ValueX = 3D;
            seriesPoint9.ValueY = new object[] {
        ((object)(4D))};
            seriesPoint10.ValueX = 4D;
            seriesPoint10.ValueY = new object[] {
        ((object)(5D))};
            chartSeries2.SeriesPoints.Add(seriesPoint6);
            chartSeries2.SeriesPoints.Add(seriesPoint7);
            chartSeries2.SeriesPoints.Add(seriesPoint8);
            chartSeries2.SeriesPoints.Add(seriesPoint9);
            chartSeries2.SeriesPoints.Add(seriesPoint10);
            chartSeries2.SeriesType = DevComponents.DotNetBar.Charts.SeriesType.Line;
            chartXy2.ChartSeries.Add(chartSeries2);
            background15.Color1 = System.Drawing.Color.Yellow;
            chartXy2.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Background = background15;
            chartXy2.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Size = new System.Drawing.Size(15, 15);
            chartXy2.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Type = DevComponents.DotNetBar.Charts.PointMarkerType.Ellipse;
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
            chartXy2.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.TopLeft;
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
            chartXy2.Legend.Direction = DevComponents.DotNetBar.Charts.Direction.LeftToRight;
            chartXy2.Legend.MaxHorizontalPct = 75D;
            chartXy2.Legend.Placement = DevComponents.DotNetBar.Charts.Placement.Inside;
            chartXy2.Legend.Visible = true;
            chartXy2.Name = "ChartXy1";
            chartTitle2.ChartTitleVisualStyle.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.MiddleCenter;
            chartTitle2.ChartTitleVisualStyle.Font = new System.Drawing.Font("Georgia", 16F);
            padding10.Bottom = 8;
            padding10.Left = 8;
            padding10.Right = 8;
            padding10.Top = 8;
            chartTitle2.ChartTitleVisualStyle.Padding = padding10;
            chartTitle2.ChartTitleVisualStyle.TextColor = System.Drawing.Color.Navy;
            chartTitle2.Name = "ChartTitle";
            chartTitle2.Text = "读取数据图表";
            chartTitle2.XyAlignment = DevComponents.DotNetBar.Charts.XyAlignment.Top;
            chartXy2.Titles.Add(chartTitle2);
            this.Chart2.ChartPanel.ChartContainers.Add(chartXy2);
            this.Chart2.ChartPanel.Legend.Visible = false;
            this.Chart2.ChartPanel.Name = "PrimaryPanel";
            background19.Color1 = System.Drawing.Color.AliceBlue;
            this.Chart2.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ArrowBackground = background19;
            background20.Color1 = System.Drawing.Color.AliceBlue;
            this.Chart2.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ThumbBackground = background20;
            background21.Color1 = System.Drawing.Color.White;
            this.Chart2.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background21;
            background22.Color1 = System.Drawing.Color.White;
            this.Chart2.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background22;
            background23.Color1 = System.Drawing.Color.AliceBlue;
            this.Chart2.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ArrowBackground = background23;
            background24.Color1 = System.Drawing.Color.AliceBlue;
            this.Chart2.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ThumbBackground = background24;
            background25.Color1 = System.Drawing.Color.White;
            this.Chart2.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background25;
            background26.Color1 = System.Drawing.Color.White;
            this.Chart2.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background26;
            this.Chart2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Chart2.LicenseKey = "<DOTNETBAR-LICENSE-KEY>";
            this.Chart2.Location = new System.Drawing.Point(3, 3);
            this.Chart2.Name = "Chart2";
            this.Chart2.Size = new System.Drawing.Size(959, 93);
            this.Chart2.TabIndex = 1;
            this.Chart2.Text = "chartControl1";
            // 
            // Comm_DN_tabControl
            // 
            this.Comm_DN_tabControl.Controls.Add(this.Comm_DN_Data_tabPage);
            this.Comm_DN_tabControl.Controls.Add(this.Comm_DN_Chart_tabPage);
            this.Comm_DN_tabControl.Controls.Add(this.Comm_DN_DataRead_tabPage);
            this.Comm_DN_tabControl.Controls.Add(this.Comm_DN_ChartRead_tabPage);
            this.Comm_DN_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Comm_DN_tabControl.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Comm_DN_tabControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Comm_DN_tabControl.Location = new System.Drawing.Point(0, 569);
            this.Comm_DN_tabControl.Name = "Comm_DN_tabControl";
            this.Comm_DN_tabControl.SelectedIndex = 0;
            this.Comm_DN_tabControl.Size = new System.Drawing.Size(973, 127);
            this.Comm_DN_tabControl.TabIndex = 98;
            // 
            // Comm_DN_Data_tabPage
            // 
            this.Comm_DN_Data_tabPage.Controls.Add(this.dataGridView1);
            this.Comm_DN_Data_tabPage.Location = new System.Drawing.Point(4, 24);
            this.Comm_DN_Data_tabPage.Name = "Comm_DN_Data_tabPage";
            this.Comm_DN_Data_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Comm_DN_Data_tabPage.Size = new System.Drawing.Size(965, 99);
            this.Comm_DN_Data_tabPage.TabIndex = 0;
            this.Comm_DN_Data_tabPage.Text = "拧紧数据";
            this.Comm_DN_Data_tabPage.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(959, 93);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.DataGridView1_SortCompare);
            // 
            // Comm_DN_Chart_tabPage
            // 
            this.Comm_DN_Chart_tabPage.Controls.Add(this.Chart1);
            this.Comm_DN_Chart_tabPage.Location = new System.Drawing.Point(4, 24);
            this.Comm_DN_Chart_tabPage.Name = "Comm_DN_Chart_tabPage";
            this.Comm_DN_Chart_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Comm_DN_Chart_tabPage.Size = new System.Drawing.Size(965, 99);
            this.Comm_DN_Chart_tabPage.TabIndex = 1;
            this.Comm_DN_Chart_tabPage.Text = "擰緊圖表";
            this.Comm_DN_Chart_tabPage.UseVisualStyleBackColor = true;
            // 
            // Chart1
            // 
            chartXy1.AxisX.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy1.AxisX.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy1.AxisX.Title.Name = null;
            chartXy1.AxisY.AxisAlignment = DevComponents.DotNetBar.Charts.AxisAlignment.Far;
            chartXy1.AxisY.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy1.AxisY.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy1.AxisY.Title.Name = null;
            chartXy1.ChartCrosshair.CrosshairLabelMode = DevComponents.DotNetBar.Charts.CrosshairLabelMode.Common;
            background1.Color1 = System.Drawing.Color.White;
            chartXy1.ChartCrosshair.CrosshairVisualStyle.Background = background1;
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
            seriesPoint1.ValueY = new object[] {
        ((object)(1D))};
            seriesPoint2.ValueX = 1D;
            seriesPoint2.ValueY = new object[] {
        ((object)(2D))};
            seriesPoint3.ValueX = 2D;
            seriesPoint3.ValueY = new object[] {
        ((object)(3D))};
            seriesPoint4.ValueX = 3D;
            seriesPoint4.ValueY = new object[] {
        ((object)(4D))};
            seriesPoint5.ValueX = 4D;
            seriesPoint5.ValueY = new object[] {
        ((object)(5D))};
            chartSeries1.SeriesPoints.Add(seriesPoint1);
            chartSeries1.SeriesPoints.Add(seriesPoint2);
            chartSeries1.SeriesPoints.Add(seriesPoint3);
            chartSeries1.SeriesPoints.Add(seriesPoint4);
            chartSeries1.SeriesPoints.Add(seriesPoint5);
            chartSeries1.SeriesType = DevComponents.DotNetBar.Charts.SeriesType.Line;
            chartXy1.ChartSeries.Add(chartSeries1);
            background2.Color1 = System.Drawing.Color.Yellow;
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Background = background2;
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Size = new System.Drawing.Size(15, 15);
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Type = DevComponents.DotNetBar.Charts.PointMarkerType.Ellipse;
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
            chartXy1.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.TopLeft;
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
            chartXy1.Legend.Direction = DevComponents.DotNetBar.Charts.Direction.LeftToRight;
            chartXy1.Legend.MaxHorizontalPct = 75D;
            chartXy1.Legend.Placement = DevComponents.DotNetBar.Charts.Placement.Inside;
            chartXy1.Legend.Visible = true;
            chartXy1.Name = "ChartXy1";
            chartTitle1.ChartTitleVisualStyle.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.MiddleCenter;
            chartTitle1.ChartTitleVisualStyle.Font = new System.Drawing.Font("Georgia", 16F);
            padding5.Bottom = 8;
            padding5.Left = 8;
            padding5.Right = 8;
            padding5.Top = 8;
            chartTitle1.ChartTitleVisualStyle.Padding = padding5;
            chartTitle1.ChartTitleVisualStyle.TextColor = System.Drawing.Color.Navy;
            chartTitle1.Name = "ChartTitle";
            chartTitle1.Text = "拧紧数据圖表";
            chartTitle1.XyAlignment = DevComponents.DotNetBar.Charts.XyAlignment.Top;
            chartXy1.Titles.Add(chartTitle1);
            this.Chart1.ChartPanel.ChartContainers.Add(chartXy1);
            this.Chart1.ChartPanel.Legend.Visible = false;
            this.Chart1.ChartPanel.Name = "PrimaryPanel";
            background6.Color1 = System.Drawing.Color.AliceBlue;
            this.Chart1.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ArrowBackground = background6;
            background7.Color1 = System.Drawing.Color.AliceBlue;
            this.Chart1.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ThumbBackground = background7;
            background8.Color1 = System.Drawing.Color.White;
            this.Chart1.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background8;
            background9.Color1 = System.Drawing.Color.White;
            this.Chart1.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background9;
            background10.Color1 = System.Drawing.Color.AliceBlue;
            this.Chart1.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ArrowBackground = background10;
            background11.Color1 = System.Drawing.Color.AliceBlue;
            this.Chart1.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ThumbBackground = background11;
            background12.Color1 = System.Drawing.Color.White;
            this.Chart1.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background12;
            background13.Color1 = System.Drawing.Color.White;
            this.Chart1.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background13;
            this.Chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Chart1.LicenseKey = "<DOTNETBAR-LICENSE-KEY>";
            this.Chart1.Location = new System.Drawing.Point(3, 3);
            this.Chart1.Name = "Chart1";
            this.Chart1.Size = new System.Drawing.Size(959, 93);
            this.Chart1.TabIndex = 0;
            this.Chart1.Text = "chartControl1";
            // 
            // PTT_UI_CN
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Comm_DN_tabControl);
            this.Controls.Add(this.Para_expandableSplitter);
            this.Controls.Add(this.PTT_superTabControl);
            this.Controls.Add(this.Para_TopCommand_Bar_expandablePanel);
            this.Name = "PTT_UI_CN";
            this.Size = new System.Drawing.Size(973, 696);
            this.Load += new System.EventHandler(this.PTT_UI_CN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PTT_superTabControl)).EndInit();
            this.PTT_superTabControl.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.Para_superTabControlPanel1.ResumeLayout(false);
            this.PTT_Cofig_panel2.ResumeLayout(false);
            this.PTT_ExtSel_groupBox.ResumeLayout(false);
            this.PTT_ToolSel_groupBox.ResumeLayout(false);
            this.PTT_Controller_groupBox.ResumeLayout(false);
            this.PTT_Barcode_groupBox.ResumeLayout(false);
            this.PTT_Set_groupBox.ResumeLayout(false);
            this.PTT_Set_groupBox.PerformLayout();
            this.PTT_JobName_groupBox.ResumeLayout(false);
            this.PTT_Cofig_panel1.ResumeLayout(false);
            this.PTT_Info_GroupBox.ResumeLayout(false);
            this.PTT_Info_GroupBox.PerformLayout();
            this.PTT_UnSel_groupBox.ResumeLayout(false);
            this.Para_superTabControlPanel2.ResumeLayout(false);
            this.RDL_panel8.ResumeLayout(false);
            this.RDL_groupBox.ResumeLayout(false);
            this.Para_superTabControlPanel3.ResumeLayout(false);
            this.Para_TopCommand_Bar_expandablePanel.ResumeLayout(false);
            this.Para_groupBox.ResumeLayout(false);
            this.Para_groupBox.PerformLayout();
            this.Comm_DN_DataRead_tabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.Comm_DN_ChartRead_tabPage.ResumeLayout(false);
            this.Comm_DN_tabControl.ResumeLayout(false);
            this.Comm_DN_Data_tabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.Comm_DN_Chart_tabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
