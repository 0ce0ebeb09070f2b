/*
 * Handles the tool page's command bar, data-log options and real-time curves. ConnectedSetting
 * readies the page for a connected tool, and the Edit, Quit and Lock handlers move the page into
 * and out of setting mode, setting the authority level that decides which switches are enabled.
 * Curve points arrive through RecvHexData and PTT_Recv_CurveData, which build up MultiPointList
 * and plot each point. EndOfCurve then stores the finished curve in CurveDataList under its graph
 * number and adds a result row to dataGridView1. Clicking that row's first cell finds the curve
 * again by graph number and toggles its series on the curve page.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;
using DevComponents.DotNetBar.Controls;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.Comm;
using Form_MAIN.Src.View.Dedicated;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using Form_MAIN.Src.Controller;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI_MAIN : UserControl
    {
        /// <summary>
        /// Takes "host:port" text: the part before the first colon becomes ToolIP and the next part
        /// becomes ToolPort. IsUpdateCommandBarFlag is set here, so the time-binning handlers do
        /// nothing until a tool has connected.
        /// </summary>
        public void ConnectedSetting(int toolNo, string toolName, string ipAndPort)
        {
            this.SetSubPageNumber();
            this.CommandBarButtonReady();
            this.GraphNumber = string.Empty;
            this.IsUpdateCommandBarFlag = true;
            this.ToolID = toolNo;
            this.ToolName = toolName;
            this.My_IpAndPart = ipAndPort;
            string[] set = ipAndPort.Split(':');
            this.ToolIP = set[0];
            this.ToolPort = set[1];
            // With time binning on, both the data-log and the graph-log auto-save clocks restart
            // at the connection time, so the first bin is counted from now.
            if (this.DL_Time_Binning_checkBox.Checked)
            {
                DateTime now = DateTime.Now;
                define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = now;
                define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveWriteTime = now;
                Console.WriteLine("Contected DateTime:{0}", now);
            }
            // Called last, so every field above is already set when the controller starts sending
            // commands.
            MainController.Instance().CMDStart();
        }

        private void CommandBarButtonReady()
        {
            this.PTT_ResetController_buttonX.Enabled = true;
            this.PTT_Edit_buttonX.Enabled = true;
            this.PTT_Clear_buttonX.Enabled = true;
            this.PTT_Disable_buttonX.Enabled = true;
            this.PTT_Enable_buttonX.Enabled = true;
        }

        /// <summary>
        /// isConnect is fixed at false here, so this always shows the disconnected link and status
        /// texts on a red background. It also disables every guide button, switch and group box
        /// until a tool reports otherwise.
        /// </summary>
        public void SetDataPageTotalFieldInit()
        {
            bool isConnect = false;
            this.PTT_TI_textBox8.Text = PTT_UI_Common.Instance().GetToolLink(isConnect, this.My_Language);
            this.PTT_TI_textBox8.BackColor = ((isConnect) ? System.Drawing.Color.Lime : System.Drawing.Color.Red);
            this.PTT_TI_textBox9.Text = PTT_UI_Common.Instance().GetToolStatus(isConnect, this.My_Language);
            this.PTT_TI_textBox9.BackColor = ((isConnect) ? System.Drawing.Color.Lime : System.Drawing.Color.Red);
            this.PTT_Guide_buttonX1.Enabled = false;
            this.PTT_Guide_buttonX2.Enabled = false;
            this.PTT_Guide_buttonX3.Enabled = false;
            this.PTT_Guide_buttonX4.Enabled = false;
            this.PTT_CtrlAll_switchButton.Enabled = false;
            this.PTT_Set_switchButton.Enabled = false;
            this.PTT_Tool_switchButton.Enabled = false;
            this.PTT_JobName_switchButton.Enabled = false;
            this.PTT_Barcode_switchButton.Enabled = false;
            this.PTT_Set_groupBox.Enabled = false;
            this.PTT_Tool_groupBox.Enabled = false;
            this.PTT_JobName_groupBox.Enabled = false;
            this.PTT_Barcode_groupBox.Enabled = false;
            // The data-log options are reset only while that tab item is shown. Title, real-time
            // and time binning are all checked and the date-time unit goes to index 1.
            if (this.PTT_Common_superTabItem1.Visible)
            {
                this.RDL_groupBox.Enabled = false;
                this.DL_Title_checkBox.Checked = true;
                this.DL_RealTime_checkBox.Checked = true;
                this.DL_Time_Binning_checkBox.Checked = true;
                this.DL_DateTimeUnit_comboBox.SelectedIndex = 1;
                // Maps the stored trend setting text to its combo index: the three known texts
                // give 0, 1 and 2, and any other text, including empty, gives 0.
                string fastenText = define.ptt_ValueStruct.DataLogStru.FastenTrendSetting;
                switch (fastenText)
                {
                    case "時間":
                        this.TS_Fasten_comboBox.SelectedIndex = 0;
                        break;
                    case "扭力":
                        this.TS_Fasten_comboBox.SelectedIndex = 1;
                        break;
                    case "角度":
                        this.TS_Fasten_comboBox.SelectedIndex = 2;
                        break;
                    default:
                        this.TS_Fasten_comboBox.SelectedIndex = 0;
                        break;
                }
                // Same mapping as the fastening trend above, applied to the load trend combo.
                string loadText = define.ptt_ValueStruct.DataLogStru.LoadTrendSetting;
                switch (loadText)
                {
                    case "時間":
                        this.TS_Load_comboBox.SelectedIndex = 0;
                        break;
                    case "扭力":
                        this.TS_Load_comboBox.SelectedIndex = 1;
                        break;
                    case "角度":
                        this.TS_Load_comboBox.SelectedIndex = 2;
                        break;
                    default:
                        this.TS_Load_comboBox.SelectedIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Does nothing while Edit is disabled, so a second call while already in setting mode has
        /// no effect.
        /// </summary>
        public void ClickEditButton()
        {
            if (!this.PTT_Edit_buttonX.Enabled)
                return;

            this.PTT_Lock_buttonX.Enabled = true;

            MainController.Instance().GoToSettingMode();

            // Edit must be disabled before AuthorityUpdate runs, because AuthorityUpdate returns
            // at once while Edit is enabled. Setting the buttons in a different order would skip
            // the identity check.
            this.PTT_Edit_buttonX.Enabled = false;
            this.PTT_Clear_buttonX.Enabled = false;
            this.PTT_Confirm_buttonX.Enabled = false;
            this.PTT_Disable_buttonX.Enabled = false;
            this.PTT_Enable_buttonX.Enabled = false;
            this.PTT_ResetController_buttonX.Enabled = false;
            this.AuthorityUpdate();
            this.PTT_Quit_buttonX.Enabled = true;
            this.PTT_Quit_buttonX.Focus();
            this.PTT_ConfToCSV_buttonX.Enabled = true;
            this.PTT_CSVToConf_buttonX.Enabled = true;
            // This runs after AuthorityUpdate, so the switches follow the identity level that
            // was found.
            this.SwitchButtonChance(ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.AuthorityLevel != (int)SmartToolsrDefine.AuthorityLevel.Guest);
            this.SendCmdCheckEnable = false;
        }

        /// <summary>
        /// Reverses ClickEditButton. It restores the normal command bar, disables the Load, Write
        /// and CSV buttons and turns every switch off, whatever the authority level is.
        /// </summary>
        public void ClickQuitButton()
        {
            this.PTT_Lock_buttonX.Enabled = false;
            this.PTT_Quit_buttonX.Enabled = false;
            this.PTT_Edit_buttonX.Enabled = true;
            this.PTT_Edit_buttonX.Focus();
            this.PTT_Clear_buttonX.Enabled = true;
            this.PTT_Disable_buttonX.Enabled = true;
            this.PTT_Enable_buttonX.Enabled = true;
            this.PTT_ResetController_buttonX.Enabled = true;
            this.PTT_Load_buttonX.Enabled = false;
            this.PTT_Write_buttonX.Enabled = false;
            this.PTT_Quit_buttonX.Enabled = false;
            this.PTT_ConfToCSV_buttonX.Enabled = false;
            this.PTT_CSVToConf_buttonX.Enabled = false;
            this.SwitchButtonChance(false);
        }

        /// <summary>
        /// Acts only in setting mode, which is when Edit is disabled. The identity text must match
        /// "ADMIN" or "GENERAL" exactly, case included. Any other text, empty included, gives Guest
        /// level with the switches off.
        /// </summary>
        public void AuthorityUpdate()
        {
            if (this.PTT_Edit_buttonX.Enabled)
                return;

            if (this.PTT_Identity_textBox.Text == "ADMIN")
            {
                this.SwitchButtonChance(true);
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.Administrator;
            }
            else if (this.PTT_Identity_textBox.Text == "GENERAL")
            {
                this.SwitchButtonChance(true);
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.General;
            }
            else
            {
                this.SwitchButtonChance(false);
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.Guest;
            }
        }

        /// <summary>
        /// Attaches CancelFoucs_Click to the GotFocus event of the display boxes and the info
        /// group. Each call adds one more subscription, so it should run only once per control.
        /// </summary>
        private void CancelFocus()
        {
            this.PTT_DI_textBox1.GotFocus += new EventHandler(this.CancelFoucs_Click);
            this.PTT_DI_textBox2.GotFocus += new EventHandler(this.CancelFoucs_Click);
            this.PTT_DI_textBox3.GotFocus += new EventHandler(this.CancelFoucs_Click);
            this.PTT_DI_textBox4.GotFocus += new EventHandler(this.CancelFoucs_Click);
            this.PTT_TI_textBox3.GotFocus += new EventHandler(this.CancelFoucs_Click);
            this.PTT_TI_textBox4.GotFocus += new EventHandler(this.CancelFoucs_Click);
            this.PTT_TI_textBox5.GotFocus += new EventHandler(this.CancelFoucs_Click);
            this.PTT_TI_textBox6.GotFocus += new EventHandler(this.CancelFoucs_Click);
            this.PTT_Info_GroupBox.GotFocus += new EventHandler(this.CancelFoucs_Click);
        }

        /// <summary>
        /// Columns in the listed names compare as numbers and all others as text. For example, "9"
        /// against "10" gives -1 here, where a text compare would put "10" first. A null cell
        /// converts to 0.
        /// </summary>
        private void DataGridViewSort(DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Name == "接收編號"
                || e.Column.Name == "總鎖附次數"
                || e.Column.Name == "扭力"
                || e.Column.Name == "角度"
                || e.Column.Name == "圈數"
                || e.Column.Name == "正數(0) / 倒數(1)"
                || e.Column.Name == "NG計數"
                || e.Column.Name == "OK計數"
                || e.Column.Name == "OKALL計數")
            {
                // Converts both cells and maps the sign of their difference to 1, -1 or 0. Equal
                // values give 0.
                e.SortResult = Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) > 0 ? 1 : (Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) < 0 ? -1 : 0);
            }
            else
            {
                e.SortResult = String.Compare(Convert.ToString(e.CellValue1), Convert.ToString(e.CellValue2));
            }

            // Without Handled set, the grid ignores SortResult and uses its own comparison.
            e.Handled = true;
        }

        /// <summary>
        /// Paints every real-time row white again, which removes the SkyBlue marks set by
        /// DataGridView1_CellContentClick. Update then repaints the control straight away.
        /// </summary>
        public void RealData_DataGridViewColorInit()
        {
            int rowCnt = this.dataGridView1.Rows.Count;
            if (rowCnt > 0)
            {
                for (int i = 0; i < rowCnt; i++)
                {
                    this.dataGridView1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }
            }
            this.Update();
        }

        /// <summary>
        /// Same reset as RealData_DataGridViewColorInit, applied to the read-file grid.
        /// </summary>
        public void ReadFile_DataGridViewColorInit()
        {
            int rowCnt = this.dataGridView2.Rows.Count;
            if (rowCnt > 0)
            {
                for (int i = 0; i < rowCnt; i++)
                {
                    this.dataGridView2.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }
            }
            this.Update();
        }

        /// <summary>
        /// Always brings up the curve tab first. Page 1 keeps the inner tab if it is item 1 or 2
        /// and otherwise selects item 1. Page 3 does the same with items 3 and 4. Any other page
        /// number only switches the outer tab.
        /// </summary>
        private void JumpToCurvePage(int pageNo)
        {
            if (this.PTT_superTabControl.SelectedTab != PTT_Common_superTabItem3)
            {
                this.PTT_superTabControl.SelectedTab = PTT_Common_superTabItem3;
            }
            if (pageNo == 1)
            {
                if (My_Curve_patn01.SuperTabControl1.SelectedTab != My_Curve_patn01.SuperTabItem1
                    && My_Curve_patn01.SuperTabControl1.SelectedTab != My_Curve_patn01.SuperTabItem2)
                {
                    My_Curve_patn01.SuperTabControl1.SelectedTab = My_Curve_patn01.SuperTabItem1;
                    return;
                }
            }
            else if (pageNo == 3)
            {
                if (My_Curve_patn01.SuperTabControl1.SelectedTab != My_Curve_patn01.SuperTabItem3
                && My_Curve_patn01.SuperTabControl1.SelectedTab != My_Curve_patn01.SuperTabItem4)
                {
                    My_Curve_patn01.SuperTabControl1.SelectedTab = My_Curve_patn01.SuperTabItem3;
                    return;
                }
            }
        }

        /// <summary>
        /// Only command code "09" in list[3] is handled, and frames with any other code are
        /// ignored. The socket is used only for the log line.
        /// </summary>
        public void RecvHexData(int toolNo, Socket socket, string[] list)
        {
            System.Console.WriteLine(string.Format("(MAIN)RecvHexData toolNo:{0} ip:{1}", toolNo, socket.RemoteEndPoint));

            if (list[3] == "09")
            {
                // The first point after a finished curve starts a new one. It resets the point
                // counter to 0, starts a new point dictionary, clears both charts and stamps a
                // 14-digit graph number, down to the second, that EndOfCurve later parses as a
                // long.
                if (!this.My_IsDataGraphRunning)
                {
                    this.My_IsDataGraphRunning = true;
                    this.My_PointNo = 0;
                    this.MultiPointList = new System.Collections.Generic.Dictionary<int, PTT_GraphData_Struct>();
                    this.MultiPointList.Clear();
                    ChartXy ch1 = (ChartXy)this.My_Curve_patn01.ChartControl1.ChartPanel.ChartContainers[0];
                    ChartXy ch2 = (ChartXy)this.My_Curve_patn01.ChartControl2.ChartPanel.ChartContainers[0];
                    this.My_Curve_patn01.RealData_ClearAllGraph(ch1, ch2);
                    this.My_Curve_patn01.RealData_GraphSelInit();
                    this.GraphNumber = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                }
                this.PTT_Recv_CurveData(list);
                // The arrival time of the last point is what the end-of-curve timeout is measured
                // from.
                this.My_LastPointTime = DateTime.Now;
                return;
            }
        }

        /// <summary>
        /// A curve is over once no point has come for half a second (PTT_RefreshUI checks). It is
        /// kept under its graph number for the grid's first column, gets its result row (graph
        /// number, receive number and time, tool, and time, torque and angle of its peak torque),
        /// the trend chart is redrawn, and row and curve are auto-saved.
        /// </summary>
        private void EndOfCurve()
        {
            this.My_IsDataGraphRunning = false;
            // A curve in which no point parsed is dropped, and no row or save is made for it.
            if (this.My_PointNo == 0)
            {
                return;
            }
            this.CurveDataList[Convert.ToInt64(this.GraphNumber)] = this.MultiPointList;
            // Points are numbered from 1 because My_PointNo is incremented before each store, so
            // key 1 always exists here. The strict ">" keeps the earliest point when several share
            // the peak torque.
            PTT_GraphData_Struct peak = this.MultiPointList[1];
            foreach (PTT_GraphData_Struct point in this.MultiPointList.Values)
            {
                if (Convert.ToDouble(point.Torque) > Convert.ToDouble(peak.Torque))
                {
                    peak = point;
                }
            }
            this.ReceivedTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            // The row has one cell per grid column, and all cells start empty. Columns 3 and 6
            // stay blank.
            string[] row = new string[this.dataGridView1.ColumnCount];
            for (int i = 0; i < row.Length; i++)
            {
                row[i] = string.Empty;
            }
            row[0] = this.GraphNumber;
            // Pre-increment, so the first curve gets receive number 1.
            row[1] = (++this.RecvivedNo).ToString();
            row[2] = this.ReceivedTime;
            row[4] = this.ToolName;
            row[5] = peak.Time;
            row[7] = peak.Torque;
            row[8] = peak.Angle;
            this.dataGridView1.Rows.Add(row);
            // Redraws the trend chart with the type chosen in the fastening trend combo, so it
            // includes the new row.
            this.SetChart1(PTT_UI_Common.Instance().GetSelChartTypeText(My_Language, this.TS_Fasten_comboBox.SelectedIndex));
            this.CheckAutoSaveToCSV();
        }

        public void PTT_Recv_ToolName()
        {
        }

        /// <summary>
        /// Fields are pairs of hex strings read from index 5 onward. Indices 5 and 6 hold time, 7
        /// and 8 torque, and 9 and 10 angle. For example, "01" and "F4" join to "01F4", which is
        /// 500, and time is divided by 1000, so it becomes 0.5.
        /// </summary>
        public void PTT_Recv_CurveData(string[] list)
        {
            try
            {
                if (list.Length < 14)
                {
                    System.Console.WriteLine("指令[9]即時曲線圖資料，長度錯誤!");
                    return;
                }
                // Starts at 4 because every read below pre-increments the index.
                int count = 4;
                string st = list[++count];
                int pointNo = System.Convert.ToInt32(st + list[++count], 16);
                string time = pointNo.ToString();
                double tempTime = System.Convert.ToDouble(time) / 1000.0;
                time = tempTime.ToString();
                st = list[++count];
                pointNo = System.Convert.ToInt32(st + list[++count], 16);
                string torque = pointNo.ToString();
                st = list[++count];
                pointNo = System.Convert.ToInt32(st + list[++count], 16);
                string angle = pointNo.ToString();
                // The counter moves only after all three values parsed. A frame that throws
                // earlier is swallowed by the catch and leaves no gap in point numbers.
                this.My_PointNo++;
                System.Console.WriteLine(string.Format("pointNo:{0} Time:{1} Torque:{2} Angle:{3}", this.My_PointNo, time, torque, angle));
                PTT_GraphData_Struct curveData = new PTT_GraphData_Struct
                {
                    GraphNo = this.GraphNumber,
                    PointNo = this.My_PointNo,
                    Time = time,
                    Torque = torque,
                    Angle = angle
                };
                // Stored before drawing, so EndOfCurve finds every plotted point in
                // MultiPointList.
                this.MultiPointList[this.My_PointNo] = curveData;
                ChartXy chart1 = (ChartXy)this.My_Curve_patn01.ChartControl1.ChartPanel.ChartContainers[0];
                ChartXy chart2 = (ChartXy)this.My_Curve_patn01.ChartControl2.ChartPanel.ChartContainers[0];
                this.DrawOnePointInfo(chart1, chart2, curveData, 0);
            }
            catch
            {
                // Skip ...
            }
        }

        /// <summary>
        /// 繪製曲線圖點資訊
        /// </summary>
        public void DrawOnePointInfo(ChartXy chartXy1, ChartXy chartXy2, PTT_GraphData_Struct oncePointInfo, int seriesNo = 0)
        {
            // A chart with no series gets one line series named after the graph number. Only index
            // 0 is created this way, so seriesNo must name a series that already exists.
            if (chartXy1.ChartSeries.Count == 0)
            {
                chartXy1.ChartSeries.Add(new ChartSeries(oncePointInfo.GraphNo, SeriesType.Line));
            }
            if (chartXy2.ChartSeries.Count == 0)
            {
                chartXy2.ChartSeries.Add(new ChartSeries(oncePointInfo.GraphNo, SeriesType.Line));
            }
            string sergraphno = oncePointInfo.GraphNo;
            // Time is the x value on both charts. Torque is plotted on the first chart and angle
            // on the second.
            double xAxle = Convert.ToDouble(oncePointInfo.Time);
            double valAxle1 = Convert.ToDouble(oncePointInfo.Torque);
            double valAxle2 = Convert.ToDouble(oncePointInfo.Angle);

            ChartSeries sery1 = chartXy1.ChartSeries[seriesNo];
            sery1.Name = sergraphno;
            this.My_Curve_patn01.AddXY(sery1, xAxle, valAxle1);


            ChartSeries sery2 = chartXy2.ChartSeries[seriesNo];
            sery2.Name = sergraphno;
            this.My_Curve_patn01.AddXY(sery2, xAxle, valAxle2);
        }

        /// <summary>
        /// Finds this tool's socket by looking up its own ip:port text in the controller's list.
        /// The index found must be a key in conDic.
        /// </summary>
        public void SendHexData(int listType, string data)
        {
            Dictionary<int, Socket> conDic = new Dictionary<int, Socket>();
            MainController.Instance().PTT_GetSocketList(listType, ref conDic);
            string key = this.My_IpAndPart;
            int id = MainController.Instance().PTT_ItemIpFindListIndex(listType, key);
            TCP_Server.Instance().SendData(conDic[id], data, false);
        }

        private void PTT_Edit_buttonX_Click(object sender, EventArgs e)
        {
            this.ClickEditButton();
        }

        private void PTT_Disable_buttonX_Click(object sender, EventArgs e)
        {
            MainController.Instance().CommandBarToolControl((int)ComandBarTool_Conrtol.Disable);
        }

        private void PTT_Enable_buttonX_Click(object sender, EventArgs e)
        {
            MainController.Instance().CommandBarToolControl((int)ComandBarTool_Conrtol.Enable);
        }

        private void PTT_Clear_buttonX_Click(object sender, EventArgs e)
        {
            MainController.Instance().CommandBarToolControl((int)ComandBarTool_Conrtol.Clear);
        }

        private void PTT_Confirm_buttonX_Click(object sender, EventArgs e)
        {
            MainController.Instance().CommandBarToolControl((int)ComandBarTool_Conrtol.Confirm);
        }

        /// <summary>
        /// The guard makes a call while the button is disabled do nothing. Button2 ("No") is the
        /// default, so pressing Enter in the dialog does not reset the controller.
        /// </summary>
        private void PTT_ResetController_buttonX_Click(object sender, EventArgs e)
        {
            if (!this.PTT_ResetController_buttonX.Enabled)
            {
                return;
            }
            string text = string.Empty;
            string caption = string.Empty;
            int errorNo = 8;
            PTT_UI_Common.Instance().MessageBoxMsg(My_Language, errorNo, ref text, ref caption);
            if (MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                MainController.Instance().ResetOnlyController();
            }
        }

        private void PTT_Quit_buttonX_Click(object sender, EventArgs e)
        {
            this.ClickQuitButton();
        }

        private void PTT_ConfToCSV_buttonX_Click(object sender, EventArgs e)
        {
            // The suggested file name is the text of PTT_DI_textBox4 followed by "_Profile_.csv".
            string csvName = this.PTT_DI_textBox4.Text + "_Profile_.csv";
            SaveFileDialog sfd = new SaveFileDialog
            {
                Filter = "CSV (*.csv)|*.csv",
                FileName = csvName
            };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string text3 = string.Empty;
                string caption3 = string.Empty;
                int errorNo3 = 10;
                PTT_UI_Common.Instance().MessageBoxMsg(My_Language, errorNo3, ref text3, ref caption3);
                bool isConfirmed = MessageBox.Show(text3, caption3, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                // An existing file is removed once the export is confirmed. If it is locked,
                // message 9 is shown with the reason and the export is abandoned.
                if (isConfirmed && System.IO.File.Exists(sfd.FileName))
                {
                    try
                    {
                        System.IO.File.Delete(sfd.FileName);
                    }
                    catch (System.IO.IOException ex)
                    {
                        string text2 = string.Empty;
                        string caption2 = string.Empty;
                        int errorNo2 = 9;
                        PTT_UI_Common.Instance().MessageBoxMsg(My_Language, errorNo2, ref text2, ref caption2);
                        MessageBox.Show(text2 + ex.Message, caption2);
                        return;
                    }
                }

                // The command bar is disabled and the shared export flags, tool ID and switch list
                // entries 1 to 4 are all set before ExportProcess is called. A declined
                // confirmation leaves all of them untouched.
                if (isConfirmed)
                {
                    this.SetCommandBarButton(false);
                    define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
                    define.ptt_ValueStruct.PTT_CMDStru.IsExportCSVConfigFlag = true;
                    define.ptt_ValueStruct.PTT_CMDStru.ProfileToolID = this.ToolID;
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[1] = true;
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[2] = true;
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[3] = true;
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[4] = false;
                    MainController.Instance().ExportProcess(sfd);
                }
            }
        }

        /// <summary>
        /// An unlocked bar gets locked at once. A locked bar opens the identity dialog, which is
        /// loaded with this control's values before it is shown.
        /// </summary>
        private void PTT_Lock_buttonX_Click(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.CommBarStru.LockStatus)
            {
                this.SetLockStatus(true);
            }
            else if (define.ptt_ValueStruct.CommBarStru.LockStatus)
            {
                Auth_Manager_Form.Instance().PTT_Read_IdentityValue(this, My_Language, define.ptt_ValueStruct);
                Auth_Manager_Form.Instance().ShowDialog();
            }
        }

        private void PTT_CSVToConf_buttonX_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog
            {
                Filter = "CSV (*.csv)|*.csv"
            };
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The command bar is disabled and ProfileToolID is set before CSVToConf is given
                // the file.
                this.SetCommandBarButton(false);
                define.ptt_ValueStruct.PTT_CMDStru.ProfileToolID = this.ToolID;
                MainController.Instance().CSVToConf(ofd.FileName);
            }
        }

        /// <summary>
        /// Shows tab 0, and does nothing if that tab is already selected. The next three buttons do
        /// the same for tabs 1, 2 and 3.
        /// </summary>
        private void RDL_button1_Click(object sender, EventArgs e)
        {
            if (this.Comm_DN_tabControl.SelectedIndex == 0)
            {
                return;
            }
            this.Comm_DN_tabControl.SelectedIndex = 0;
        }

        private void RDL_button2_Click(object sender, EventArgs e)
        {
            if (this.Comm_DN_tabControl.SelectedIndex == 1)
            {
                return;
            }
            this.Comm_DN_tabControl.SelectedIndex = 1;
        }

        /// <summary>
        /// Clears the real-time grid and the trend's first series, then renames that series after
        /// the selected fastening type. After that it clears the shut-off data and the real-time
        /// curves. Chart1 must already hold at least one series.
        /// </summary>
        private void RDL_button3_Click(object sender, EventArgs e)
        {
            this.dataGridView1.Rows.Clear();
            ChartXy chart = (ChartXy)this.Chart1.ChartPanel.ChartContainers[0];
            ChartSeries series = chart.ChartSeries[0];
            series.SeriesPoints.Clear();
            string selChartTypeText = PTT_UI_Common.Instance().GetSelChartTypeText(My_Language, this.TS_Fasten_comboBox.SelectedIndex);
            series.Name = selChartTypeText;
            this.ShutoffDataClear();
            this.My_Curve_patn01.RealData_CurveInit();
        }

        private void ReadDL_button1_Click(object sender, EventArgs e)
        {
            if (this.Comm_DN_tabControl.SelectedIndex == 2)
            {
                return;
            }
            this.Comm_DN_tabControl.SelectedIndex = 2;
        }

        private void ReadDL_button2_Click(object sender, EventArgs e)
        {
            if (this.Comm_DN_tabControl.SelectedIndex == 3)
            {
                return;
            }
            this.Comm_DN_tabControl.SelectedIndex = 3;
        }

        /// <summary>
        /// Read-file counterpart of RDL_button3. It clears dataGridView2, Chart2's first series and
        /// the read-file curves.
        /// </summary>
        private void ReadDL_button3_Click(object sender, EventArgs e)
        {
            this.dataGridView2.Rows.Clear();
            ChartXy chart = (ChartXy)this.Chart2.ChartPanel.ChartContainers[0];
            ChartSeries series = chart.ChartSeries[0];
            series.SeriesPoints.Clear();
            this.My_Curve_patn01.ReadFile_CurveInit();
        }

        private void HDL_buttonX1_Click(object sender, EventArgs e)
        {
            this.DataGridViewExportToCSV_SaveFileDialog(this.dataGridView1, true);
        }

        private void HDL_buttonX2_Click(object sender, EventArgs e)
        {
            // Read before any dialog opens, so the checkbox state at the moment of the click
            // decides whether a curve file is offered.
            bool curveCheck = this.CurveCheck_checkBox.Checked;
            OpenFileDialog ofd = new OpenFileDialog
            {
                Filter = "CSV (*.csv)|*.csv"
            };
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The grid is emptied and its blank new-row line is turned off before the import,
                // so only rows from the file remain.
                this.dataGridView2.Rows.Clear();
                this.dataGridView2.AllowUserToAddRows = false;
                string fileName = ofd.FileName;
                // Message 11 confirms the data import. Message 12 asks whether to load a curve
                // file, and message 13 confirms that load. A failed data import shows no message
                // and offers no curve file.
                if (this.CSVImportToDataGridView_ReadFileDialog(fileName))
                {
                    string text = string.Empty;
                    string caption = string.Empty;
                    int errorNo = 11;
                    PTT_UI_Common.Instance().MessageBoxMsg(My_Language, errorNo, ref text, ref caption);
                    MessageBox.Show(text, caption);
                    if (curveCheck)
                    {
                        string text2 = string.Empty;
                        string caption2 = string.Empty;
                        int errorNo2 = 12;
                        PTT_UI_Common.Instance().MessageBoxMsg(My_Language, errorNo2, ref text2, ref caption2);
                        if (MessageBox.Show(text2, caption2, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            OpenFileDialog ofd2 = new OpenFileDialog
                            {
                                Filter = "Graph CSV (*.csv)|*.csv"
                            };
                            if (ofd2.ShowDialog() == DialogResult.OK)
                            {
                                string fileName2 = ofd2.FileName;
                                if (this.CSVImportToDataGraph_ReadFileDialog(fileName2))
                                {
                                    string text3 = string.Empty;
                                    string caption3 = string.Empty;
                                    int errorNo3 = 13;
                                    PTT_UI_Common.Instance().MessageBoxMsg(My_Language, errorNo3, ref text3, ref caption3);
                                    MessageBox.Show(text3, caption3);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void TS_Fasten_comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            string selChartTypeText = PTT_UI_Common.Instance().GetSelChartTypeText(My_Language, this.TS_Fasten_comboBox.SelectedIndex);
            this.SetChart1(selChartTypeText);
        }

        private void TS_Load_comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            string selChartTypeText = PTT_UI_Common.Instance().GetSelChartTypeText(My_Language, this.TS_Load_comboBox.SelectedIndex);
            this.SetChart2(selChartTypeText);
        }

        /// <summary>
        /// Ignored while the title box is disabled. The date-time unit combo is enabled only when
        /// both title and time binning are checked.
        /// </summary>
        private void DL_Title_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.DL_Title_checkBox.Enabled)
            {
                return;
            }
            this.DL_RealTime_checkBox.Enabled = this.DL_Title_checkBox.Checked;
            this.DL_Time_Binning_checkBox.Enabled = this.DL_Title_checkBox.Checked;
            this.DL_DateTimeUnit_comboBox.Enabled = (this.DL_Title_checkBox.Checked && this.DL_Time_Binning_checkBox.Checked);
        }

        /// <summary>
        /// Ignored before the first ConnectedSetting and while the box is disabled. Checking it
        /// resets only the data-log auto-save clock, setting it to the picker's value.
        /// </summary>
        private void DL_Time_Binning_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.IsUpdateCommandBarFlag)
            {
                return;
            }
            if (!this.DL_Time_Binning_checkBox.Enabled)
            {
                return;
            }
            this.DL_DateTimeUnit_comboBox.Enabled = this.DL_Time_Binning_checkBox.Checked;
            if (this.DL_Time_Binning_checkBox.Checked)
            {
                define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = this.DL_DateTimePicker1.Value;
                Console.WriteLine("DateTime:{0}", this.DL_DateTimePicker1.Value);
            }
        }

        private void DL_DateTimeUnit_comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.IsUpdateCommandBarFlag)
            {
                return;
            }
            // Only product type 2 restarts the data-log auto-save clock when the unit changes.
            if (this.DL_Time_Binning_checkBox.Checked)
            {
                if (MainController.Instance().GetCurrProductType() == 2)
                    define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = this.DL_DateTimePicker1.Value;
            }
        }

        private void DataGridView1_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            this.DataGridViewSort(e);
        }

        private void DataGridView2_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            this.DataGridViewSort(e);
        }

        private void LogDisplay_button_Click(object sender, EventArgs e)
        {
            // A form that is not visible is replaced with a new, cleared instance rather than
            // shown again. A visible form is only brought to the front.
            if (!this.LogForm.Visible)
            {
                this.LogForm = new Form_MAIN.Src.View.Comm.LogDisplay_Form();
                this.LogForm.Text = "Log";
                this.LogForm.Recv_RichTextBox.Clear();
                this.LogForm.Show();
                return;
            }
            this.LogForm.BringToFront();
        }

        private void DataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to the first (graph number) column. The header row, whose index is -1,
            // is excluded.
            if (this.dataGridView1.Columns[e.ColumnIndex].Name == this.dataGridView1.Columns[0].Name && e.RowIndex >= 0)
            {
                System.Console.WriteLine("Name:" + this.dataGridView1.Columns[e.ColumnIndex].Name);
                System.Console.WriteLine(string.Format("Value:{0}", this.dataGridView1.Rows[e.RowIndex].Cells[0].Value));
                long graphNo = System.Convert.ToInt64(this.dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString());

                foreach (var item in this.CurveDataList)
                {
                    if (graphNo == item.Key)
                    {
                        this.JumpToCurvePage(1);

                        Color chooseColor = Color.SkyBlue;
                        Color nowColor = this.dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                        // Toggles the row between White and SkyBlue. A first click on a white row
                        // gives SkyBlue and true, so the series is shown. A second click gives
                        // White and false.
                        nowColor = (nowColor == chooseColor ? Color.White : chooseColor);
                        this.dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = nowColor;
                        bool colorEnable = (nowColor == chooseColor ? true : false);
                        MainController.Instance().PTT_SetupSeries(graphNo, colorEnable, 1, this);
                    }
                }
            }
        }
    }
}
