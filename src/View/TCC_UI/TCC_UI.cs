/*
 * Builds and runs the TCC product page in code. The constructor lays out the controls, then sets
 * their texts in the language held in My_Language, with L picking English, Traditional or
 * Simplified Chinese. SmartTools_Form and MainController drive the page through its public
 * members: SetForm when it comes on screen, ConnectedSetting after a link opens, and TCC_RefreshUI
 * on a timer. TCC_RefreshUI reads flags and lists left in ST_Define.tcc_ValueStruct and clears
 * each flag before acting on it. Button handlers pass work to MainController and the TCC dialog
 * forms, and Sent checks the instruction number to tell whether a frame actually went out. The
 * lock button, the identity text and AuthorityLevel decide whether import is allowed.
 */
using DevComponents.DotNetBar;
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.View.Comm;
using Form_MAIN.Src.View.Dedicated;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Src.View.TCC_UI
{
    /// <summary>
    /// The TCC product page: connection list, command bar, data tab and curve tab. Built in
    /// code. TCC_UI_TW and TCC_UI_CN are this page in Traditional and Simplified Chinese.
    /// The constructor builds controls only: it must not touch SmartTools_Form.Instance() or
    /// MainController, because SmartTools_Form creates the pages in its field initialisers.
    /// </summary>
    public partial class TCC_UI : UserControl
    {
        /// <summary>The page whose SetForm ran last (the one on screen).</summary>
        public static TCC_UI ActivePage { get; private set; }

        /// <summary>0 English, 1 Traditional Chinese, 2 Simplified Chinese.</summary>
        public int My_Language { get; }

        #region controls
        /// <summary>
        /// Lists controllers as "ip:port"; the ItemCheck handler stores each tick in
        /// UnknownStruct.CheckList under the matching key.
        /// </summary>
        public CheckedListBox TCC_Conn_checkedListBox;
        private GroupBox connGroupBox;

        private FlowLayoutPanel commandBar;
        private Label jobLabel, seqLabel, stepLabel, toolLabel, deviceLabel, identityLabel;
        public ComboBox TCC_Job_comboBox;
        public ComboBox TCC_Seq_comboBox;
        public TextBox TCC_Step_textBox;
        public TextBox TCC_Tool_textBox;
        public TextBox TCC_Identity_textBox;
        public TextBox TCC_NickName_textBox;
        public Button TCC_GoJobSeq_button;
        public Button TCC_Lock_button;
        public CheckBox TCC_Log_checkBox;
        public Button TCC_LogDisplay_button;
        public Button TCC_Controller_button;
        public Button TCC_Job_button;
        /// <summary>
        /// The four tool-control buttons send CommandBarToolControl functions 1 to 4, in array
        /// order.
        /// </summary>
        public Button[] TCC_ToolControl_buttons = new Button[4];
        public Button TCC_ExportCSV_button;
        public Button TCC_ImportCSV_button;

        public SuperTabControl TCC_superTabControl;
        public SuperTabItem TCC_superTabItem1;
        public SuperTabItem TCC_superTabItem2;
        private SuperTabControlPanel dataTabPanel;
        private SuperTabControlPanel curveTabPanel;

        public DataGridView dataGridView1;
        private FlowLayoutPanel totalsPanel;
        public Label TCC_OK_label, TCC_NG_label, TCC_OKALL_label;
        public CheckBox TCC_AutoSaveCSV_checkBox;
        public CheckBox TCC_AutoSaveGraph_checkBox;
        private Button clearData_button;

        private Panel curveHostPanel;
        private Panel readFilePanel;
        public CheckedListBox TCC_ReadFile_checkedListBox;
        private Button openGraphFile_button;

        /// <summary>
        /// Created when first opened, and created again after it is closed or disposed.
        /// </summary>
        private LogDisplay_Form logForm;
        /// <summary>Last SetCommandBarButton state (Enabled reads false while a dialog is modal).</summary>
        private bool commandBarEnabled;
        /// <summary>
        /// Set while code changes the read-file ticks, so the ItemCheck handler ignores those
        /// changes.
        /// </summary>
        private bool suppressReadFileCheck;
        /// <summary>
        /// Set while code adds ticks to the connection list, so CheckList is not written back from
        /// its own values.
        /// </summary>
        private bool suppressConnCheck;
        #endregion

        /// <summary>
        /// The public constructor always builds the English page.
        /// </summary>
        public TCC_UI() : this(0)
        {
        }

        /// <summary>
        /// BuildUi must run before UiTextInit, because UiTextInit sets the texts of the controls
        /// BuildUi creates.
        /// </summary>
        protected TCC_UI(int language)
        {
            My_Language = language;
            BuildUi();
            UiTextInit();
        }

        /// <summary>
        /// Any value other than 1 or 2 falls back to English.
        /// </summary>
        private string L(string en, string tw, string cn)
        {
            switch (My_Language)
            {
                case 1: return tw;
                case 2: return cn;
                default: return en;
            }
        }

        #region build
        private static Button NewButton(EventHandler click)
        {
            Button b = new Button { AutoSize = true, Margin = new Padding(3, 3, 3, 3) };
            b.Click += click;
            return b;
        }

        private static Label NewLabel()
        {
            return new Label { AutoSize = true, Margin = new Padding(6, 8, 0, 0) };
        }

        private void BuildUi()
        {
            SuspendLayout();
            BackColor = Color.FromArgb(0xEE, 0xF3, 0xFA);
            Size = new Size(1000, 600);

            // Connection list (left)
            connGroupBox = new GroupBox { Dock = DockStyle.Left, Width = 190 };
            // Turning off IntegralHeight lets the list fill its docked area exactly instead of
            // snapping to whole items.
            TCC_Conn_checkedListBox = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            TCC_Conn_checkedListBox.ItemCheck += TCC_Conn_checkedListBox_ItemCheck;
            connGroupBox.Controls.Add(TCC_Conn_checkedListBox);

            // Command bar (top)
            commandBar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true, Padding = new Padding(2) };
            jobLabel = NewLabel();
            TCC_Job_comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            seqLabel = NewLabel();
            TCC_Seq_comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 50 };
            // The items run from "1" to SeqMaxCount, so index i - 1 is sequence i, which
            // SelectedSeq and UpdateCommandBar depend on.
            for (int i = 1; i <= Controller_TCC.SeqMaxCount; i++)
                TCC_Seq_comboBox.Items.Add(i.ToString());
            TCC_GoJobSeq_button = NewButton(TCC_GoJobSeq_button_Click);
            stepLabel = NewLabel();
            TCC_Step_textBox = new TextBox { ReadOnly = true, Width = 50 };
            toolLabel = NewLabel();
            TCC_Tool_textBox = new TextBox { ReadOnly = true, Width = 110 };
            TCC_Lock_button = NewButton(TCC_Lock_button_Click);
            identityLabel = NewLabel();
            TCC_Identity_textBox = new TextBox { ReadOnly = true, Width = 70 };
            TCC_NickName_textBox = new TextBox { ReadOnly = true, Width = 70 };
            TCC_Log_checkBox = new CheckBox { AutoSize = true, Margin = new Padding(6, 6, 0, 0) };
            TCC_LogDisplay_button = NewButton(TCC_LogDisplay_button_Click);
            TCC_Controller_button = NewButton(TCC_Controller_button_Click);
            TCC_Job_button = NewButton(TCC_Job_button_Click);
            for (int i = 0; i < TCC_ToolControl_buttons.Length; i++)
            {
                // Each button gets its own copy of the number; a lambda that captured i directly
                // would see the loop's final value on every button.
                int functionNum = i + 1;
                TCC_ToolControl_buttons[i] = NewButton((s, e) => MainController.Instance().CommandBarToolControl(functionNum));
            }
            TCC_ExportCSV_button = NewButton(TCC_ExportCSV_button_Click);
            TCC_ImportCSV_button = NewButton(TCC_ImportCSV_button_Click);
            deviceLabel = NewLabel();

            // The order of this array is the left-to-right order of the flow layout.
            commandBar.Controls.AddRange(new Control[]
            {
                jobLabel, TCC_Job_comboBox, seqLabel, TCC_Seq_comboBox, TCC_GoJobSeq_button,
                stepLabel, TCC_Step_textBox, toolLabel, TCC_Tool_textBox,
                TCC_Controller_button, TCC_Job_button,
                TCC_ToolControl_buttons[0], TCC_ToolControl_buttons[1], TCC_ToolControl_buttons[2], TCC_ToolControl_buttons[3],
                TCC_ExportCSV_button, TCC_ImportCSV_button,
                TCC_Lock_button, identityLabel, TCC_Identity_textBox, TCC_NickName_textBox,
                TCC_Log_checkBox, TCC_LogDisplay_button, deviceLabel
            });

            // Data tab
            dataGridView1 = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = Color.White
            };
            dataGridView1.CellClick += DataGridView1_CellClick;
            // The columns are built here, before any row is added by TCC_RefreshUI.
            DataGridViewInit();

            totalsPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, WrapContents = true };
            TCC_OK_label = NewLabel();
            TCC_NG_label = NewLabel();
            TCC_OKALL_label = NewLabel();
            TCC_OK_label.ForeColor = Color.Green;
            TCC_NG_label.ForeColor = Color.Red;
            TCC_OKALL_label.ForeColor = Color.Blue;
            TCC_AutoSaveCSV_checkBox = new CheckBox { AutoSize = true, Margin = new Padding(12, 6, 0, 0) };
            TCC_AutoSaveGraph_checkBox = new CheckBox { AutoSize = true, Margin = new Padding(6, 6, 0, 0) };
            clearData_button = NewButton(ClearData_button_Click);
            totalsPanel.Controls.AddRange(new Control[] { TCC_OK_label, TCC_NG_label, TCC_OKALL_label, TCC_AutoSaveCSV_checkBox, TCC_AutoSaveGraph_checkBox, clearData_button });

            dataTabPanel = new SuperTabControlPanel { Dock = DockStyle.Fill, Name = "TCC_dataTabPanel" };
            dataTabPanel.Controls.Add(dataGridView1);
            dataTabPanel.Controls.Add(totalsPanel);
            // WinForms docks controls from the back of the z-order to the front. Bringing the Fill
            // grid to the front makes it dock last, so the bottom totals panel keeps its space.
            dataGridView1.BringToFront();

            // Curve tab: the shared curve control is put in curveHostPanel by SetForm.
            curveHostPanel = new Panel { Dock = DockStyle.Fill };
            readFilePanel = new Panel { Dock = DockStyle.Right, Width = 170 };
            TCC_ReadFile_checkedListBox = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            TCC_ReadFile_checkedListBox.ItemCheck += TCC_ReadFile_checkedListBox_ItemCheck;
            openGraphFile_button = new Button { Dock = DockStyle.Top, Height = 28 };
            openGraphFile_button.Click += OpenGraphFile_button_Click;
            readFilePanel.Controls.Add(TCC_ReadFile_checkedListBox);
            readFilePanel.Controls.Add(openGraphFile_button);
            // Same rule: the list fills whatever space the top-docked open button leaves.
            TCC_ReadFile_checkedListBox.BringToFront();

            curveTabPanel = new SuperTabControlPanel { Dock = DockStyle.Fill, Name = "TCC_curveTabPanel" };
            curveTabPanel.Controls.Add(curveHostPanel);
            curveTabPanel.Controls.Add(readFilePanel);
            // The curve host docks last and fills what the right-hand read-file panel leaves.
            curveHostPanel.BringToFront();

            TCC_superTabItem1 = new SuperTabItem { Name = "TCC_superTabItem1", GlobalItem = false, AttachedControl = dataTabPanel };
            TCC_superTabItem2 = new SuperTabItem { Name = "TCC_superTabItem2", GlobalItem = false, AttachedControl = curveTabPanel };
            dataTabPanel.TabItem = TCC_superTabItem1;
            curveTabPanel.TabItem = TCC_superTabItem2;

            TCC_superTabControl = new SuperTabControl { Dock = DockStyle.Fill, Name = "TCC_superTabControl" };
            TCC_superTabControl.Controls.Add(dataTabPanel);
            TCC_superTabControl.Controls.Add(curveTabPanel);
            TCC_superTabControl.Tabs.AddRange(new BaseItem[] { TCC_superTabItem1, TCC_superTabItem2 });
            TCC_superTabControl.SelectedTabIndex = 0;

            Controls.Add(TCC_superTabControl);
            Controls.Add(commandBar);
            Controls.Add(connGroupBox);
            // The tab control docks after the left list and the top bar, so it fills the remaining
            // centre.
            TCC_superTabControl.BringToFront();

            // Buttons that need a link start disabled until ConnectedSetting enables them.
            SetCommandBarButton(false);
            ResumeLayout(true);
        }

        private void UiTextInit()
        {
            connGroupBox.Text = L("Controllers", "控制器連線", "控制器连线");
            jobLabel.Text = L("Job:", "工作:", "工作:");
            seqLabel.Text = L("Seq:", "工序:", "工序:");
            TCC_GoJobSeq_button.Text = L("Go", "切換", "切换");
            stepLabel.Text = L("Step:", "步驟:", "步骤:");
            toolLabel.Text = L("Tool:", "工具:", "工具:");
            identityLabel.Text = L("Identity:", "身份:", "身份:");
            TCC_Log_checkBox.Text = L("Log", "紀錄", "记录");
            TCC_LogDisplay_button.Text = L("Log window", "紀錄視窗", "记录视窗");
            TCC_Controller_button.Text = L("Controller", "控制器設置", "控制器设置");
            TCC_Job_button.Text = L("Job", "工作設置", "工作设置");
            TCC_ToolControl_buttons[0].Text = L("Tightening data", "鎖附數據", "锁附数据");
            TCC_ToolControl_buttons[1].Text = L("Offline data", "離線數據", "离线数据");
            TCC_ToolControl_buttons[2].Text = L("Connect data", "連線數據", "连线数据");
            TCC_ToolControl_buttons[3].Text = L("Force connect", "強制連線", "强制连线");
            TCC_ExportCSV_button.Text = L("Export CSV", "匯出CSV", "汇出CSV");
            TCC_ImportCSV_button.Text = L("Import CSV", "匯入CSV", "汇入CSV");
            TCC_AutoSaveCSV_checkBox.Text = L("Auto save CSV", "自動儲存CSV", "自动储存CSV");
            TCC_AutoSaveGraph_checkBox.Text = L("Auto save graph", "自動儲存曲線", "自动储存曲线");
            clearData_button.Text = L("Clear", "清除", "清除");
            openGraphFile_button.Text = L("Open graph file", "開啟曲線檔", "开启曲线档");
            TCC_superTabItem1.Text = L("Data", "數據", "数据");
            TCC_superTabItem2.Text = L("Curve", "曲線", "曲线");
            // These three texts depend on shared state, not only on the language, so their own
            // methods draw them.
            UpdateLockButtonText();
            UpdateTotals();
            UpdateDeviceLabel();
        }

        /// <summary>
        /// Each row is one grid column, and the second index is the language: 0 English, 1
        /// Traditional, 2 Simplified. Row 9, "Screw count", is the column that CheckAutoSaveToCSV
        /// prefixes with '.
        /// </summary>
        private static readonly string[,] ColumnNames =
        {
            { "No.", "序號", "序号" },
            { "Time", "時間", "时间" },
            { "Job", "工作", "工作" },
            { "Seq", "工序", "工序" },
            { "Torque", "扭力", "扭力" },
            { "Unit", "單位", "单位" },
            { "Angle", "角度", "角度" },
            { "Fasten time", "鎖附時間", "锁附时间" },
            { "Status", "狀態", "状态" },
            { "Screw count", "螺絲數", "螺丝数" },
            { "Tool SN", "工具序號", "工具序号" },
        };

        public void DataGridViewInit()
        {
            dataGridView1.Columns.Clear();
            // The language is clamped to 0..2 so that any value still picks a header column.
            int lang = Math.Max(0, Math.Min(2, My_Language));
            for (int i = 0; i < ColumnNames.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn
                {
                    Name = "col" + i,
                    HeaderText = ColumnNames[i, lang],
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                    Width = i == 1 ? 150 : 80
                };
                dataGridView1.Columns.Add(column);
            }
        }
        #endregion

        #region members used by SmartTools_Form / MainController
        /// <summary>Command bar back to its unconnected state.</summary>
        public void SetPageCommandBarInit()
        {
            // The shared command-bar values are cleared along with the boxes, so the next
            // UpdateCommandBar does not show stale data.
            ST_Define.tcc_ValueStruct.CommBarStru.JobID = string.Empty;
            ST_Define.tcc_ValueStruct.CommBarStru.SeqID = string.Empty;
            ST_Define.tcc_ValueStruct.CommBarStru.Step = string.Empty;
            ST_Define.tcc_ValueStruct.CommBarStru.ToolID = string.Empty;
            TCC_Step_textBox.Text = string.Empty;
            TCC_Tool_textBox.Text = string.Empty;
            FillJobComboBox();
            // The first sequence is selected only when nothing is selected yet; a user's choice is
            // kept.
            if (TCC_Seq_comboBox.Items.Count > 0 && TCC_Seq_comboBox.SelectedIndex < 0)
                TCC_Seq_comboBox.SelectedIndex = 0;
            SetCommandBarButton(false);
        }

        /// <summary>OK / NG / OKALL totals back to zero.</summary>
        public void SetDataPageTotalFieldInit()
        {
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.OK_Count = 0;
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.NG_Count = 0;
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.OKALL_Count = 0;
            UpdateTotals();
        }

        /// <summary>
        /// Called when the page is put on screen: hosts the shared curve control, resets the
        /// controller's flags and shows the stored settings.
        /// </summary>
        public void SetForm()
        {
            // Set first, so code reached from here finds this page as the active one.
            ActivePage = this;
            TCC_CurveUI_Pattem01 curve = TCC_CurveUI_Pattem01.Instance();
            // There is one shared curve control. It is moved only when another parent holds it,
            // and is detached from that parent before being added here.
            if (curve.Parent != curveHostPanel)
            {
                curve.Parent?.Controls.Remove(curve);
                curve.Dock = DockStyle.Fill;
                curveHostPanel.Controls.Add(curve);
            }
            // Passes this page and its language to the curve control for its texts and callbacks.
            curve.GraphPageInit(this, My_Language);

            UpdateTotals();
            UpdateDeviceLabel();
            FillJobComboBox();
            // The log tick box and log button are shown only when LogVisible is set.
            TCC_Log_checkBox.Visible = ST_Define.tcc_ValueStruct.TCC_CMDStru.LogVisible;
            TCC_LogDisplay_button.Visible = ST_Define.tcc_ValueStruct.TCC_CMDStru.LogVisible;
            TCC_Log_checkBox.Checked = ST_Define.tcc_ValueStruct.TCC_CMDStru.LogCheck;
            ShowIdentity();
            SetLockStatus(ST_Define.tcc_ValueStruct.CommBarStru.LockStatus);
            RefreshConnList();
            // The controller is told last, after the page shows the stored state.
            MainController.Instance().TCC_SetForm();
        }

        /// <summary>After a link opened: show this page and start the start-up read.</summary>
        public void ConnectedSetting()
        {
            // Switches the main side navigation to the communication item so this page is shown.
            SmartTools_Form.Instance().sideNav1.SelectedItem = SmartTools_Form.Instance().Comm_sideNavItem;
            SetCommandBarButton(true);
            // The start-up read begins only after the buttons are enabled.
            MainController.Instance().CMDStart();
        }

        /// <summary>A controller socket closed: drop it from the lists.</summary>
        public void UnknownCheckedListItemRemove(string remoteEndPoint)
        {
            Dictionary<int, string> names = ST_Define.tcc_ValueStruct.TCC_CMDStru.UnknownStruct.ItemNameList;
            if (names != null)
            {
                // A copy is iterated so the loop is not disturbed if TCC_IdxRemoveDict changes
                // ItemNameList.
                foreach (KeyValuePair<int, string> item in new List<KeyValuePair<int, string>>(names))
                {
                    if (item.Value == remoteEndPoint)
                        MainController.Instance().TCC_IdxRemoveDict(0, item.Key, false);
                }
            }
            // The name is removed from the visible list even when no registered entry matched it.
            int index = TCC_Conn_checkedListBox.Items.IndexOf(remoteEndPoint);
            if (index >= 0)
                TCC_Conn_checkedListBox.Items.RemoveAt(index);
        }

        /// <summary>Lists a registered controller "ip:port".</summary>
        public void CommCheckedListboxItemAdd(string itemName, bool isChecked)
        {
            // A name already listed is ignored, and its existing tick is kept.
            if (TCC_Conn_checkedListBox.Items.Contains(itemName))
                return;
            // Suppressed so this programmatic tick is not written back to CheckList by the
            // ItemCheck handler.
            suppressConnCheck = true;
            int index = TCC_Conn_checkedListBox.Items.Add(itemName);
            TCC_Conn_checkedListBox.SetItemChecked(index, isChecked);
            suppressConnCheck = false;
        }

        /// <summary>Closes and forgets every socket of the list (0 = controllers).</summary>
        public void DeleteAllList(int listType)
        {
            Dictionary<int, System.Net.Sockets.Socket> sockets = new Dictionary<int, System.Net.Sockets.Socket>();
            // The controller fills the dictionary passed by ref; a null result skips the removals.
            MainController.Instance().TCC_GetSocketList(listType, ref sockets);
            if (sockets != null)
            {
                // Keys are copied because each removal with true may change the socket list.
                foreach (int key in new List<int>(sockets.Keys))
                    MainController.Instance().TCC_IdxRemoveDict(listType, key, true);
            }
            // Only list 0, the controllers, is shown on this page.
            if (listType == 0)
                TCC_Conn_checkedListBox.Items.Clear();
        }

        private void RefreshConnList()
        {
            // Rebuilt from UnknownStruct each time; entries with an empty name are skipped.
            TCC_Conn_checkedListBox.Items.Clear();
            TCC_Connect_Struct unknown = ST_Define.tcc_ValueStruct.TCC_CMDStru.UnknownStruct;
            if (unknown.ItemNameList == null)
                return;
            foreach (KeyValuePair<int, string> item in unknown.ItemNameList)
            {
                if (item.Value != string.Empty)
                    CommCheckedListboxItemAdd(item.Value, unknown.CheckList[item.Key]);
            }
        }

        /// <summary>
        /// 40 ms refresh: answer watchdog, new data rows, a newly completed curve and the command bar.
        /// </summary>
        public void TCC_RefreshUI()
        {
            // The answer watchdog runs first on every tick; the ?. skips it when there is no
            // current controller.
            Controller_TCC.Current?.CheckCommandTimeout();

            if (ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsMustAddDataGrid)
            {
                // The flag is cleared before the work, so a flag raised again meanwhile is handled
                // on the next tick.
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsMustAddDataGrid = false;
                List<string[]> rows = ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.DataGridValueInfoList;
                if (rows != null && rows.Count > 0)
                {
                    // A copy of the pending rows is added, then the shared list is emptied so the
                    // same rows are not added twice.
                    foreach (string[] row in rows.ToArray())
                        dataGridView1.Rows.Add(row);
                    rows.Clear();
                    // Scrolls to the last row so the newest result stays visible.
                    if (dataGridView1.Rows.Count > 0)
                        dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows.Count - 1;
                }
                // Totals are refreshed whenever the flag was set, even if no rows came with it.
                UpdateTotals();
            }

            if (ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsMustAddDataGraph)
            {
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsMustAddDataGraph = false;
                ShowNewestCurve();
            }

            if (ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsUpdateCommandBarFlag)
            {
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsUpdateCommandBarFlag = false;
                UpdateCommandBar();
            }
        }

        /// <summary>true when no fasten-data file of this page is held open elsewhere.</summary>
        public bool IsCloseFastenFile()
        {
            return CheckFileClosed(ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.LastAutoSaveFileName);
        }

        /// <summary>true when no graph file of this page is held open elsewhere.</summary>
        public bool IsCloseGraphFile()
        {
            return CheckFileClosed(ST_Define.tcc_ValueStruct.TCC_GraphLog_Stru.LastAutoSaveFileName);
        }
        #endregion

        #region command bar
        /// <summary>Enables the buttons that need a connection (and, for import, authority 0).</summary>
        public void SetCommandBarButton(bool isEnable)
        {
            commandBarEnabled = isEnable;
            TCC_GoJobSeq_button.Enabled = isEnable;
            TCC_Controller_button.Enabled = isEnable;
            TCC_Job_button.Enabled = isEnable;
            foreach (Button b in TCC_ToolControl_buttons)
                b.Enabled = isEnable;
            TCC_ExportCSV_button.Enabled = isEnable;
            // Import needs both a connection and the Administrator authority; every other listed
            // button needs only the connection.
            TCC_ImportCSV_button.Enabled = isEnable && ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.AuthorityLevel == (int)SmartToolsrDefine.AuthorityLevel.Administrator;
        }

        private void FillJobComboBox()
        {
            // The current index is kept, so after the job names are rebuilt the same job stays
            // selected; an index outside the list falls back to 0.
            int selected = TCC_Job_comboBox.SelectedIndex;
            Dictionary<int, string> names = ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobNameList;
            TCC_Job_comboBox.Items.Clear();
            // Item i - 1 is job i followed by its name, for example "3 " plus the name, or just "3
            // " when no name is known.
            for (int i = 1; i <= Controller_TCC.JobMaxCount; i++)
            {
                string name = null;
                names?.TryGetValue(i, out name);
                TCC_Job_comboBox.Items.Add(i + " " + (name ?? string.Empty));
            }
            TCC_Job_comboBox.SelectedIndex = selected >= 0 && selected < TCC_Job_comboBox.Items.Count ? selected : 0;
        }

        /// <summary>
        /// Index plus one gives the job or sequence number; with nothing selected, 1 is used.
        /// </summary>
        private int SelectedJob => TCC_Job_comboBox.SelectedIndex < 0 ? 1 : TCC_Job_comboBox.SelectedIndex + 1;
        private int SelectedSeq => TCC_Seq_comboBox.SelectedIndex < 0 ? 1 : TCC_Seq_comboBox.SelectedIndex + 1;

        private void UpdateCommandBar()
        {
            FillJobComboBox();
            int job;
            // The controller's JobID is applied only when it parses and lies within the list;
            // otherwise the selection is left as it is.
            if (int.TryParse(ST_Define.tcc_ValueStruct.CommBarStru.JobID, out job) && job >= 1 && job <= TCC_Job_comboBox.Items.Count)
                TCC_Job_comboBox.SelectedIndex = job - 1;
            int seq;
            if (int.TryParse(ST_Define.tcc_ValueStruct.CommBarStru.SeqID, out seq) && seq >= 1 && seq <= TCC_Seq_comboBox.Items.Count)
                TCC_Seq_comboBox.SelectedIndex = seq - 1;
            string screw = ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.ScrewCountArray;
            // The step box shows ScrewCountArray, the same "cur/total" value kept in the grid's
            // screw count column.
            TCC_Step_textBox.Text = screw ?? string.Empty;
            TCC_Tool_textBox.Text = ST_Define.tcc_ValueStruct.TCC_DI_Stru.ToolSN ?? string.Empty;
            UpdateDeviceLabel();
        }

        private void UpdateDeviceLabel()
        {
            string type = ST_Define.tcc_ValueStruct.TCC_DC_Stru.DeiviceType;
            string sn = ST_Define.tcc_ValueStruct.TCC_DI_Stru.DeviceSN;
            string ver = ST_Define.tcc_ValueStruct.TCC_DI_Stru.DeviceVer;
            // The label stays empty until the device type is known; a missing serial or version
            // shows as blank.
            deviceLabel.Text = string.IsNullOrEmpty(type) ? string.Empty
                : L("Device", "控制器", "控制器") + ": " + type + " " + (sn ?? string.Empty) + " " + (ver ?? string.Empty);
        }

        private void UpdateTotals()
        {
            TCC_OK_label.Text = "OK: " + ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.OK_Count;
            TCC_NG_label.Text = "NG: " + ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.NG_Count;
            TCC_OKALL_label.Text = "OKALL: " + ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.OKALL_Count;
        }

        /// <summary>
        /// Runs a send and reports whether a command actually went out (the instruction number
        /// moves on every frame sent).
        /// </summary>
        private static bool Sent(Action send)
        {
            // For example, if the number is 17 before and still 17 after (no frame sent, such as
            // with no link), this returns false.
            int before = ST_Define.tcc_ValueStruct.TCC_CMDStru.SendInstructionNo;
            send();
            return ST_Define.tcc_ValueStruct.TCC_CMDStru.SendInstructionNo != before;
        }

        private string NotConnectedText => L("Not connected", "未連線", "未连线");

        private void TCC_GoJobSeq_button_Click(object sender, EventArgs e)
        {
            MainController.Instance().TCC_GoToJobSeq(SelectedJob.ToString(), SelectedSeq.ToString());
        }

        private void TCC_Controller_button_Click(object sender, EventArgs e)
        {
            TCC_Controller_Form form = TCC_Controller_Form.Instance();
            form.FormInitial(BackColor, this, My_Language, ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.AuthorityLevel,
                ST_Define.tcc_ValueStruct.TCC_DC_Stru.DeiviceType ?? string.Empty);
            // The stored controller list is loaded only when a device ID is known. Any exception
            // from loading is ignored so the dialog still opens.
            if (!string.IsNullOrEmpty(ST_Define.tcc_ValueStruct.TCC_DC_Stru.DeiviceID))
            {
                try
                {
                    form.ReadConrollerList(ST_Define.tcc_ValueStruct.TCC_DC_Stru);
                }
                catch
                {
                }
            }
            form.ButtonOpenOrClose(false);
            // When no read frame went out, the dialog shows "Not connected" in red but still
            // opens.
            if (!Sent(() => MainController.Instance().TCC_Send_Read_Controller()))
                form.StatusDisplay(NotConnectedText, Color.Red);
            form.ShowDialog();
        }

        private void TCC_Job_button_Click(object sender, EventArgs e)
        {
            int job = SelectedJob;
            // The same job number is stored in all three fields. SetJobSeqType stays at
            // SetJobContext while the dialog is open and goes back to 0 after it closes.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobSel = job.ToString();
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobIDLoad = job.ToString();
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobIDWrite = job.ToString();
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SetJobSeqType = Controller_TCC.SetJobContext;

            Dictionary<int, TCC_Job_Struct> jobs = ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobList;
            // Cached jobs are keyed as job × 1000, so job 3 is looked up as 3000; without a cache
            // entry the form is initialised for loading.
            bool cached = jobs.ContainsKey(job * 1000);
            TCC_Job_Form form = TCC_Job_Form.Instance();
            form.GetLanguageType(My_Language);
            form.LoadingInit(BackColor, this, ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.AuthorityLevel, job, jobs, cached);
            form.FormInitial(!cached);
            if (!Sent(() => MainController.Instance().TCC_Send_Read_JobSeqList()))
                form.StatusDisplay(NotConnectedText, Color.Red);
            form.ShowDialog();
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SetJobSeqType = 0;
            // Job names may have changed in the dialog, so the combo box is rebuilt.
            FillJobComboBox();
        }

        private void TCC_ExportCSV_button_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog
            {
                Filter = "CSV (*.csv)|*.csv",
                FileName = "TCC_Profile_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv"
            };
            if (sfd.ShowDialog() != DialogResult.OK)
                return;
            // The command bar is disabled before the export starts.
            SetCommandBarButton(false);
            MainController.Instance().ExportProcess(sfd);
        }

        private void TCC_ImportCSV_button_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog { Filter = "CSV (*.csv)|*.csv", FilterIndex = 1 };
            if (ofd.ShowDialog() != DialogResult.OK)
                return;
            // Import writes the whole profile, so it asks for a Yes before anything is sent.
            if (MessageBox.Show(L("Write the whole profile to the controller?", "是否將設定檔全部寫入控制器?", "是否将设定档全部写入控制器?"),
                    L("Import", "匯入", "汇入"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            SetCommandBarButton(false);
            MainController.Instance().CSVToConf(ofd.FileName);
        }

        private void TCC_Conn_checkedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (suppressConnCheck)
                return;
            // The name is mapped back to its key by value; the first matching entry is updated.
            string name = TCC_Conn_checkedListBox.Items[e.Index].ToString();
            TCC_Connect_Struct unknown = ST_Define.tcc_ValueStruct.TCC_CMDStru.UnknownStruct;
            if (unknown.ItemNameList == null)
                return;
            foreach (KeyValuePair<int, string> item in unknown.ItemNameList)
            {
                if (item.Value == name)
                {
                    // NewValue is used because ItemCheck fires before the tick changes.
                    unknown.CheckList[item.Key] = e.NewValue == CheckState.Checked;
                    break;
                }
            }
        }
        #endregion

        #region log
        private void TCC_LogDisplay_button_Click(object sender, EventArgs e)
        {
            // A new window is made when there is none, or when the old one is disposed or hidden;
            // otherwise the open one is brought to the front.
            if (logForm == null || logForm.IsDisposed || !logForm.Visible)
            {
                logForm = new LogDisplay_Form { Text = "TCC Log" };
                logForm.Show();
                return;
            }
            logForm.BringToFront();
        }

        /// <summary>Adds the text to the log window if it is open.</summary>
        public void AppendRealTimeLog(string text)
        {
            if (logForm == null || logForm.IsDisposed || !logForm.Visible)
                return;
            // Once the text passes 200000 characters the window is emptied, so the log cannot grow
            // without limit.
            if (logForm.Recv_RichTextBox.TextLength > 200000)
                logForm.Recv_RichTextBox.Clear();
            // A line break is added unless the text already ends with "\n".
            logForm.Recv_RichTextBox.AppendText(text.EndsWith("\n") ? text : text + "\r\n");
        }
        #endregion

        #region authority
        private void TCC_Lock_button_Click(object sender, EventArgs e)
        {
            // When unlocked, a click locks at once; when locked, the identity dialog opens
            // instead.
            if (!ST_Define.tcc_ValueStruct.CommBarStru.LockStatus)
            {
                SetLockStatus(true);
                return;
            }
            Auth_Manager_Form.Instance().TCC_Read_IdentityValue(this, My_Language, ST_Define.tcc_ValueStruct);
            Auth_Manager_Form.Instance().ShowDialog();
        }

        /// <summary>Locks (true) or unlocks the page; the authority comes from AuthorityUpdate.</summary>
        public void SetLockStatus(bool lockStatus)
        {
            ST_Define.tcc_ValueStruct.CommBarStru.LockStatus = lockStatus;
            UpdateLockButtonText();
        }

        private void UpdateLockButtonText()
        {
            TCC_Lock_button.Text = ST_Define.tcc_ValueStruct.CommBarStru.LockStatus
                ? L("Unlock", "解鎖", "解锁")
                : L("Lock", "鎖定", "锁定");
        }

        /// <summary>
        /// Authority from the identity shown on the page: ADMIN 0 (may save and import), GENERAL 1,
        /// anything else 2.
        /// </summary>
        public void AuthorityUpdate()
        {
            // The identity text is matched exactly and case-sensitively; an empty box falls to
            // Guest.
            switch (TCC_Identity_textBox.Text)
            {
                case "ADMIN":
                    ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.Administrator;
                    break;
                case "GENERAL":
                    ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.General;
                    break;
                default:
                    ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.Guest;
                    break;
            }
            // Reapplying the last stored state updates the import button for the new authority
            // without enabling buttons that were off.
            SetCommandBarButton(commandBarEnabled);
        }

        private void ShowIdentity()
        {
            TCC_Identity_textBox.Text = ST_Define.tcc_ValueStruct.TCC_Aut_Stru.Identity ?? string.Empty;
            TCC_NickName_textBox.Text = ST_Define.tcc_ValueStruct.TCC_Aut_Stru.NickName ?? string.Empty;
        }

        /// <summary>Shows the current identity and saves it to the password INI.</summary>
        public void SetIdentityDisplay()
        {
            // Order matters: the identity is shown first, because AuthorityUpdate reads it from
            // the text box, and only then is it written to the INI.
            ShowIdentity();
            AuthorityUpdate();
            MainController.Instance().WriteCommAuthorityConfigINI();
        }
        #endregion
    }
}
