/*
 * Builds the PTM page entirely in code and wires its controls to the shared PTM state and to click
 * handlers. The constructor stores the language, fills blockFields, then calls BuildPage, which
 * builds the two tabs and the command bar; every caption goes through T, so one body serves all
 * three languages. The log and group-sync check boxes write straight into the shared struct
 * reached by reference through V, and each block check box calls SetSwitch with its block number.
 * TrendPanel keeps a bounded list of values under a lock so any thread can add to it, and the UI
 * thread repaints it only when it is flagged dirty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Src.View.PTM_UI
{
    /// <summary>
    /// The PTM page: a command bar, a data tab (fastening display, totals, trend and the DATA200
    /// grid) and a settings tab (one grid per block). It is built in code. PTM_UI_TW and PTM_UI_CN
    /// are the same page in Traditional and Simplified Chinese.
    /// The constructors only build controls: the pages are created in SmartTools_Form's field
    /// initialisers, before its singleton exists, so nothing here may reach SmartTools_Form or
    /// MainController.
    /// </summary>
    public partial class PTM_UI : UserControl
    {
        /// <summary>0 English, 1 Traditional Chinese, 2 Simplified Chinese.</summary>
        protected readonly int Language;

        /// <summary>The shared PTM state, edited in place.</summary>
        private static ref PTM_ValueStruct V => ref ST_Define.ptm_ValueStruct;

        #region Controls
        public CheckBox PTM_Log_checkBox;
        public DevComponents.DotNetBar.ButtonX PTM_Edit_buttonX;
        public DevComponents.DotNetBar.SuperTabControl PTM_superTabControl;
        public DevComponents.DotNetBar.SuperTabItem PTM_superTabItem1;
        public DevComponents.DotNetBar.SuperTabItem PTM_superTabItem2;

        private TextBox job_textBox, seq_textBox, prog_textBox, tool_textBox, state_textBox, toolStatus_textBox;
        private TextBox identity_textBox, nickName_textBox;
        private Button quit_button, read_button, write_button, export_button, import_button, lock_button;
        private CheckBox allBlocks_checkBox;
        /// <summary>Indexed by block number 1..8.</summary>
        private readonly CheckBox[] block_checkBox = new CheckBox[9];

        private Panel fasten_panel;
        private Label ok_label, ng_label, okAll_label, ngPercent_label, csv_label;
        private ComboBox trend_comboBox;
        private CheckBox autoSave_checkBox;
        private TrendPanel trend_panel;
        private DataGridView data_dataGridView;

        private TabControl block_tabControl;
        /// <summary>Indexed by block number 1..8.</summary>
        private readonly DataGridView[] block_dataGridView = new DataGridView[9];
        /// <summary>
        /// Same 1..8 indexing as the other block arrays; index 0 is never set and stays null.
        /// </summary>
        private readonly Label[] blockStatus_label = new Label[9];
        private ComboBox reset_comboBox;
        private Button reset_button;
        private CheckBox syncTools_checkBox;
        private Button scanStart_button, scanStop_button, scanCopy_button, barcodeSeq_button;
        private ListBox scan_listBox;
        #endregion

        public PTM_UI() : this(0)
        {
        }

        protected PTM_UI(int language)
        {
            // Language has to be set before BuildPage runs, because every caption is picked by T
            // while the controls are built.
            Language = language;
            blockFields = BuildFields();
            BuildPage();
        }

        /// <summary>Picks the text of this page's language.</summary>
        protected string T(string en, string tw, string cn)
        {
            // Any value other than 1 or 2 falls to English, so an out-of-range language still
            // yields readable captions.
            switch (Language)
            {
                case 1: return tw;
                case 2: return cn;
                default: return en;
            }
        }

        #region Layout
        private void BuildPage()
        {
            SuspendLayout();
            Name = "PTM_UI";
            Size = new Size(1000, 650);

            PTM_superTabControl = new DevComponents.DotNetBar.SuperTabControl { Name = "PTM_superTabControl", Dock = DockStyle.Fill };
            var dataPanel = new DevComponents.DotNetBar.SuperTabControlPanel { Name = "PTM_superTabControlPanel1", Dock = DockStyle.Fill };
            var settingPanel = new DevComponents.DotNetBar.SuperTabControlPanel { Name = "PTM_superTabControlPanel2", Dock = DockStyle.Fill };
            PTM_superTabItem1 = new DevComponents.DotNetBar.SuperTabItem { Name = "PTM_superTabItem1", Text = T("Fasten Data", "鎖附數據", "锁附数据") };
            PTM_superTabItem2 = new DevComponents.DotNetBar.SuperTabItem { Name = "PTM_superTabItem2", Text = T("Settings", "設定", "设定") };
            PTM_superTabItem1.AttachedControl = dataPanel;
            PTM_superTabItem2.AttachedControl = settingPanel;
            dataPanel.TabItem = PTM_superTabItem1;
            settingPanel.TabItem = PTM_superTabItem2;
            BuildDataTab(dataPanel);
            BuildSettingTab(settingPanel);
            // Each panel is both attached to its tab item and added to the control's Controls; the
            // tab shows a panel only when both links exist.
            PTM_superTabControl.Controls.Add(dataPanel);
            PTM_superTabControl.Controls.Add(settingPanel);
            PTM_superTabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] { PTM_superTabItem1, PTM_superTabItem2 });
            PTM_superTabControl.SelectedTab = PTM_superTabItem1;

            // The fill-docked tab control is added before the top-docked command bar. WinForms
            // docks the last-added control first, so the bar takes its height at the top and the
            // tabs fill what is left.
            Controls.Add(PTM_superTabControl);
            Controls.Add(BuildCommandBar());
            ResumeLayout(true);
        }

        private static TextBox ReadOnlyBox(int width)
        {
            return new TextBox { ReadOnly = true, Width = width, TabStop = false };
        }

        private static Label Caption(string text)
        {
            return new Label { Text = text, AutoSize = true, Margin = new Padding(6, 7, 0, 0) };
        }

        private Button CommandButton(string name, string text, EventHandler click)
        {
            // Every button made here, including the reset, scan and barcode buttons, starts
            // disabled and stays inert until its Enabled flag is set.
            var button = new Button { Name = name, Text = text, AutoSize = true, Enabled = false };
            button.Click += click;
            return button;
        }

        private Control BuildCommandBar()
        {
            var bar = new FlowLayoutPanel
            {
                Name = "PTM_CommandBar_panel",
                Dock = DockStyle.Top,
                AutoSize = true,
                WrapContents = true,
                Padding = new Padding(2)
            };

            job_textBox = ReadOnlyBox(40);
            seq_textBox = ReadOnlyBox(40);
            prog_textBox = ReadOnlyBox(40);
            tool_textBox = ReadOnlyBox(40);
            state_textBox = ReadOnlyBox(150);
            toolStatus_textBox = ReadOnlyBox(110);
            identity_textBox = ReadOnlyBox(70);
            nickName_textBox = ReadOnlyBox(80);
            bar.Controls.AddRange(new Control[]
            {
                Caption(T("Job", "工作", "工作")), job_textBox,
                Caption(T("SEQ", "工序", "工序")), seq_textBox,
                Caption(T("Prog", "程序", "程序")), prog_textBox,
                Caption(T("Tool ID", "工具編號", "电批编号")), tool_textBox,
                Caption(T("Status", "狀態", "状态")), state_textBox, toolStatus_textBox,
                Caption(T("Identity", "身份", "身份")), identity_textBox,
                Caption(T("Nickname", "暱稱", "昵称")), nickName_textBox
            });

            PTM_Log_checkBox = new CheckBox { Name = "PTM_Log_checkBox", Text = T("Log", "紀錄", "纪录"), AutoSize = true, Margin = new Padding(8, 5, 0, 0) };
            // Each change of the box is copied into the shared command state at once; nothing else
            // is kept in the page.
            PTM_Log_checkBox.CheckedChanged += (s, e) => V.PTM_CMDStru.LogCheck = PTM_Log_checkBox.Checked;
            bar.Controls.Add(PTM_Log_checkBox);
            // The break ends the first row after the log box, so the edit and command buttons
            // always start a new row.
            bar.SetFlowBreak(PTM_Log_checkBox, true);

            PTM_Edit_buttonX = new DevComponents.DotNetBar.ButtonX { Name = "PTM_Edit_buttonX", Text = T("Edit", "編輯", "编辑"), AutoSize = true, Enabled = false };
            PTM_Edit_buttonX.Click += Edit_Click;
            quit_button = CommandButton("PTM_Quit_button", T("Quit", "離開", "离开"), Quit_Click);
            read_button = CommandButton("PTM_Read_button", T("Read", "讀取", "读取"), Read_Click);
            write_button = CommandButton("PTM_Write_button", T("Write", "寫入", "写入"), Write_Click);
            export_button = CommandButton("PTM_Export_button", T("Export", "匯出", "汇出"), Export_Click);
            import_button = CommandButton("PTM_Import_button", T("Import", "匯入", "汇入"), Import_Click);
            lock_button = CommandButton("PTM_Lock_button", T("Unlock", "解鎖", "解锁"), Lock_Click);
            bar.Controls.AddRange(new Control[] { PTM_Edit_buttonX, quit_button, read_button, write_button, export_button, import_button, lock_button });

            allBlocks_checkBox = new CheckBox { Name = "PTM_AllBlocks_checkBox", Text = T("All", "全部", "全部"), AutoSize = true, Margin = new Padding(12, 5, 0, 0) };
            allBlocks_checkBox.CheckedChanged += (s, e) =>
            {
                // Setting Checked raises CheckedChanged only on boxes whose value actually
                // changes, so SetSwitch runs just for the blocks that flip.
                for (int bk = 1; bk <= 8; bk++) block_checkBox[bk].Checked = allBlocks_checkBox.Checked;
            };
            bar.Controls.Add(allBlocks_checkBox);
            for (int bk = 1; bk <= 8; bk++)
            {
                // A for loop's variable is shared by every iteration, so without this copy each
                // handler would see bk after the loop ended (9) and index past the array.
                int block = bk;
                block_checkBox[bk] = new CheckBox { Name = "PTM_Block" + bk + "_checkBox", Text = BlockName(bk), AutoSize = true, Margin = new Padding(4, 5, 0, 0) };
                block_checkBox[bk].CheckedChanged += (s, e) => SetSwitch(block, block_checkBox[block].Checked);
                bar.Controls.Add(block_checkBox[bk]);
            }
            return bar;
        }

        private void BuildDataTab(Control page)
        {
            // The fastening display is drawn for 419 pixels of height; the splitter lets the grid
            // take more room.
            var split = new SplitContainer { Orientation = Orientation.Horizontal, Size = new Size(1000, 900), FixedPanel = FixedPanel.Panel1 };
            // The size is set first because SplitterDistance must fit inside the current height;
            // on the default 100-pixel height, 419 would be out of range. Docking is applied only
            // after that.
            split.SplitterDistance = 419;
            split.Dock = DockStyle.Fill;
            fasten_panel = new Panel { Name = "PTM_Fasten_panel", Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(fasten_panel);

            // In the lower panel the grid is added first, then the bottom-docked trend and the
            // top-docked totals, so the totals and trend keep their size and the grid takes the
            // space between them.
            var totals = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true, Padding = new Padding(2) };
            ok_label = TotalLabel();
            ng_label = TotalLabel();
            okAll_label = TotalLabel();
            ngPercent_label = TotalLabel();
            trend_comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 90 };
            // Index 0 is time and index 1 is thread count. No item is preselected, so
            // TrendSetting_Changed first runs when the user picks one.
            trend_comboBox.Items.AddRange(new object[] { TrendTimeText, T("Thread", "圈數", "圈数") });
            trend_comboBox.SelectedIndexChanged += TrendSetting_Changed;
            // Auto save starts checked.
            autoSave_checkBox = new CheckBox { Text = T("Auto save CSV", "自動存檔 CSV", "自动存档 CSV"), Checked = true, AutoSize = true, Margin = new Padding(12, 5, 0, 0) };
            csv_label = new Label { AutoSize = true, Margin = new Padding(6, 7, 0, 0) };
            totals.Controls.AddRange(new Control[]
            {
                Caption("OK"), ok_label, Caption("NG"), ng_label, Caption("OKALL"), okAll_label, Caption("NG%"), ngPercent_label,
                Caption(T("Trend", "趨勢", "趋势")), trend_comboBox, autoSave_checkBox, csv_label
            });

            trend_panel = new TrendPanel { Dock = DockStyle.Bottom, Height = 90 };

            data_dataGridView = new DataGridView
            {
                Name = "PTM_Data_dataGridView",
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells
            };
            foreach (string header in DataHeaders())
            {
                // Sorting is disabled so rows stay in the order they are added and each row's No.
                // and Time stay in sequence.
                data_dataGridView.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = header, SortMode = DataGridViewColumnSortMode.NotSortable });
            }

            split.Panel2.Controls.Add(data_dataGridView);
            split.Panel2.Controls.Add(trend_panel);
            split.Panel2.Controls.Add(totals);
            page.Controls.Add(split);
        }

        private static Label TotalLabel()
        {
            return new Label { Text = "0", AutoSize = false, Width = 60, BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter, Margin = new Padding(2, 3, 6, 0) };
        }

        private string TrendTimeText => T("Time", "時間", "时间");

        /// <summary>The 18 columns of a DATA200 row, in the order the controller fills them.</summary>
        private string[] DataHeaders()
        {
            return new[]
            {
                T("No.", "序號", "序号"), T("Time", "時間", "时间"), T("Count", "計數", "计数"), T("Tool ID", "工具編號", "电批编号"),
                T("Fasten Time", "鎖附時間", "锁附时间"), T("Thread", "鎖附圈數", "锁附圈数"), T("Status", "狀態", "状态"),
                T("Screws", "螺絲計數", "螺丝计数"), T("Inc/Dec", "增減", "增减"), "NG", "OK", "OKALL", "NG%",
                T("SEQ", "工序", "工序"), T("Program", "程序", "程序"), T("Program Name", "程序別名", "程序别名"),
                T("Force", "扭力", "扭力"), T("Barcode", "條碼", "条码")
            };
        }

        /// <summary>Block names, by block number 1..8.</summary>
        private string BlockName(int block)
        {
            switch (block)
            {
                case 1: return T("Controller", "控制器", "控制器");
                case 2: return T("Tool MAC", "工具 MAC", "电批 MAC");
                case 3: return T("SEQ", "工序", "工序");
                case 4: return T("Barcode", "條碼", "条码");
                case 5: return T("Ext Input", "外部輸入", "外部输入");
                case 6: return T("Ext Output", "外部輸出", "外部输出");
                case 7: return T("Program", "程序", "程序");
                default: return T("Program Name", "程序別名", "程序别名");
            }
        }

        private void BuildSettingTab(Control page)
        {
            block_tabControl = new TabControl { Name = "PTM_Block_tabControl", Dock = DockStyle.Fill };
            for (int bk = 1; bk <= 8; bk++)
            {
                var tab = new TabPage(BlockName(bk)) { Name = "PTM_Block" + bk + "_tabPage" };
                var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true, Padding = new Padding(2) };
                // Each block starts as not read; the label sits left of that block's tool
                // controls.
                blockStatus_label[bk] = new Label { Name = "PTM_Block" + bk + "_status_label", AutoSize = true, Margin = new Padding(4, 7, 12, 0), Text = T("Not read", "未讀取", "未读取") };
                top.Controls.Add(blockStatus_label[bk]);
                // Only blocks 1, 2 and 4 get extra controls; the other tabs have just the status
                // label above the grid.
                AddBlockTools(bk, top);

                var grid = new DataGridView
                {
                    Name = "PTM_Block" + bk + "_dataGridView",
                    Dock = DockStyle.Fill,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    RowHeadersVisible = false,
                    ReadOnly = true,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
                };
                // Fill weights 25, 35 and 40 split the width in proportion: an 800-pixel grid
                // gives 200, 280 and 320 pixels.
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = T("Item", "項目", "项目"), ReadOnly = true, FillWeight = 25, SortMode = DataGridViewColumnSortMode.NotSortable });
                // Item and Info carry their own ReadOnly flag and Value does not, so Value is the
                // only column that follows the grid's ReadOnly setting.
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = T("Value", "數值", "数值"), FillWeight = 35, SortMode = DataGridViewColumnSortMode.NotSortable });
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = T("Info", "資訊", "资讯"), ReadOnly = true, FillWeight = 40, SortMode = DataGridViewColumnSortMode.NotSortable });
                block_dataGridView[bk] = grid;

                tab.Controls.Add(grid);
                // As on the data tab, the fill grid is added before the top panel so the panel
                // docks first and the grid fills the rest.
                tab.Controls.Add(top);
                block_tabControl.TabPages.Add(tab);
            }
            page.Controls.Add(block_tabControl);
        }

        /// <summary>Block-specific buttons above a block's grid.</summary>
        private void AddBlockTools(int block, FlowLayoutPanel top)
        {
            switch (block)
            {
                case 1:
                    syncTools_checkBox = new CheckBox { Text = T("Sync group to tools", "群組同步到工具", "群组同步到电批"), AutoSize = true, Margin = new Padding(4, 5, 12, 0) };
                    // Like the log box, this writes straight into the shared device-settings state
                    // on every change.
                    syncTools_checkBox.CheckedChanged += (s, e) => V.PTM_DC_Stru.IsSyncGroupToTools = syncTools_checkBox.Checked;
                    reset_comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
                    reset_comboBox.Items.AddRange(new object[]
                    {
                        T("Reset controller", "重置控制器", "重置控制器"),
                        T("Reset Ethernet", "重置網路", "重置网路"),
                        T("Reset controller and Ethernet", "重置控制器與網路", "重置控制器与网路")
                    });
                    // Preselecting the first reset choice means the combo box always has a
                    // selection when Reset is clicked.
                    reset_comboBox.SelectedIndex = 0;
                    reset_button = CommandButton("PTM_Reset_button", T("Reset", "重置", "重置"), Reset_Click);
                    top.Controls.AddRange(new Control[] { syncTools_checkBox, reset_comboBox, reset_button });
                    break;
                case 2:
                    // Both scan buttons share ToolMacScan; the flag tells it whether to start or
                    // stop.
                    scanStart_button = CommandButton("PTM_ScanStart_button", T("Start scan", "開始配對", "开始配对"), (s, e) => ToolMacScan(true));
                    scanStop_button = CommandButton("PTM_ScanStop_button", T("Stop scan", "結束配對", "结束配对"), (s, e) => ToolMacScan(false));
                    scanCopy_button = CommandButton("PTM_ScanCopy_button", T("Use for selected tool", "填入選取的工具", "填入选取的电批"), ScanCopy_Click);
                    scan_listBox = new ListBox { Width = 260, Height = 60 };
                    top.Controls.AddRange(new Control[] { scanStart_button, scanStop_button, scan_listBox, scanCopy_button });
                    break;
                case 4:
                    barcodeSeq_button = CommandButton("PTM_BarcodeSeq_button", T("Read SEQ of selected barcode", "讀取選取條碼的工序", "读取选取条码的工序"), BarcodeSeq_Click);
                    top.Controls.Add(barcodeSeq_button);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// A small line chart of the last values passed to SetChart1Increase, drawn by the page's
        /// refresh on the UI thread.
        /// </summary>
        private sealed class TrendPanel : Panel
        {
            /// <summary>
            /// Caps the history: once a 101st value arrives, the oldest is dropped, so the chart
            /// shows at most the last 100.
            /// </summary>
            private const int MaxPoints = 100;
            private readonly object sync = new object();
            private readonly List<double> points = new List<double>();
            private string title = "";

            public bool Dirty { get; private set; }

            public TrendPanel()
            {
                DoubleBuffered = true;
                BackColor = Color.White;
                BorderStyle = BorderStyle.FixedSingle;
            }

            /// <summary>Safe from any thread.</summary>
            public void Add(string caption, double value)
            {
                lock (sync)
                {
                    // A null caption is stored as an empty string, so OnPaint always has text to
                    // draw.
                    title = caption ?? "";
                    points.Add(value);
                    if (points.Count > MaxPoints) points.RemoveAt(0);
                    Dirty = true;
                }
            }

            public void Clear()
            {
                lock (sync)
                {
                    points.Clear();
                    Dirty = true;
                }
            }

            public void RefreshIfDirty()
            {
                // Clearing the flag before Invalidate means values added after this point mark the
                // panel dirty again and get a later repaint.
                if (!Dirty) return;
                Dirty = false;
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                double[] values;
                string caption;
                lock (sync)
                {
                    // The values and title are copied under the lock, so Add can run on another
                    // thread while the chart draws from the copy.
                    values = points.ToArray();
                    caption = title;
                }
                Graphics g = e.Graphics;
                // The plot area leaves 40 pixels on the left for the min and max labels and 16 at
                // the top for the caption. Math.Max keeps width and height at least 1 when the
                // panel is very small.
                Rectangle area = new Rectangle(40, 16, Math.Max(1, ClientSize.Width - 50), Math.Max(1, ClientSize.Height - 26));
                g.DrawRectangle(Pens.Gray, area);
                TextRenderer.DrawText(g, caption, Font, new Point(4, 1), Color.Black);
                // With no values only the frame and caption are drawn.
                if (values.Length == 0) return;

                double min = values[0], max = values[0];
                foreach (double v in values)
                {
                    if (v < min) min = v;
                    if (v > max) max = v;
                }
                // A flat series would divide by zero below, so the range is widened by 1 each way;
                // for all values 5, min 4 and max 6 put the line at mid-height.
                if (max - min < 1e-9) { max += 1; min -= 1; }
                TextRenderer.DrawText(g, max.ToString("0.##"), Font, new Point(2, area.Top), Color.Gray);
                TextRenderer.DrawText(g, min.ToString("0.##"), Font, new Point(2, area.Bottom - Font.Height), Color.Gray);

                var pts = new PointF[values.Length];
                // The step is based on MaxPoints, not on the current count, so points fill from
                // the left. With an area 900 wide the step is 900/99, about 9.09, and only the
                // 100th point lands on the right edge. A single value gets step 0 and sits at the
                // left edge.
                float step = values.Length > 1 ? (float)area.Width / (MaxPoints - 1) : 0;
                for (int i = 0; i < values.Length; i++)
                {
                    float x = area.Left + i * step;
                    // Values are scaled to 0..area.Height and subtracted from the bottom, because
                    // screen y grows downward. With min 10, max 20 and height 64, a value of 15
                    // lands 32 pixels above the bottom.
                    float y = area.Bottom - (float)((values[i] - min) / (max - min) * area.Height);
                    pts[i] = new PointF(x, y);
                }
                // DrawLines needs at least two points, so a lone value is shown only by its dot.
                if (pts.Length > 1) g.DrawLines(Pens.RoyalBlue, pts);
                foreach (PointF p in pts) g.FillEllipse(Brushes.RoyalBlue, p.X - 2, p.Y - 2, 4, 4);
            }
        }
    }
}
