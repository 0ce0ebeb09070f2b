/*
 * Keeps a live tightening-data view and its files in step with shared state held in
 * define.ptt_ValueStruct (also reached as ST_Define.ptt_ValueStruct). AutoSaveGraph appends each
 * finished curve as four CSV rows to a daily or hourly file.
 * CSVImportToDataGridView_ReadFileDialog fills dataGridView2 from a saved file, and the SetChart
 * methods redraw a chart from one named grid column. ClickEditButton, ClickQuitButton,
 * AuthorityUpdate and SwitchButtonChance switch the buttons and group boxes between run and edit
 * mode. The remaining methods keep the three connection list boxes in line with the controller's
 * socket tables and forward command-bar clicks to MainController.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;
using DevComponents.DotNetBar.Controls;

using Form_MAIN.Src.Controller;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI_TW : UserControl
    {
        
        /// <summary>
        /// Appends one curve, given as points keyed 1..Count, to a CSV file whose name and rollover
        /// come from PTT_GraphLog_Stru. It writes only when dataGridView1 has gained rows since the
        /// last write. It skips the write while another program holds the file open.
        /// </summary>
        public void AutoSaveGraph(Dictionary<int, PTT_GraphData_Struct> GraphDataList)
        {
            // With no points there is nothing to write, and the row building below reads
            // GraphDataList[1], which would be missing.
            if (GraphDataList.Count <= 0)
                return;

            // ReceivedTime is the timestamp used for the file name, so a curve received before any
            // time has been recorded is not saved.
            if (define.ptt_ValueStruct.PTT_GraphLog_Stru.ReceivedTime == null)
                return;


            // GraphPath is appended directly, so it must start with a path separator to form a
            // subfolder of the working directory.
            string GraphFilePath = System.IO.Directory.GetCurrentDirectory() + GraphPath;
            DateTime datetime = Convert.ToDateTime(define.ptt_ValueStruct.PTT_GraphLog_Stru.ReceivedTime);
            int autoSaveUnit = define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveUnit;
            // Unit 0 gives one file per day, and any other value gives one per hour. For example,
            // a curve received at 14:05 in hourly mode gets a name ending "_Graph_<date>_14.csv",
            // and the part number from PTT_DI_textBox4 leads the name.
            string timeUnit = (autoSaveUnit == 0) ? "yyyyMMdd" : "yyyyMMdd_HH";

            // The dialog is never shown here; it only carries the candidate file name, which the
            // appends below write to.
            SaveFileDialog sfd = new SaveFileDialog
            {
                Filter = "CSV (*.csv)|*.csv",
                FileName = GraphFilePath + @"\" + PTT_DI_textBox4.Text + "_Graph_" + datetime.ToString(timeUnit) + ".csv"
            };


            // File.AppendAllText does not create folders, so the folder must exist before the
            // first append.
            if (!file.IsFolderExist(GraphFilePath))
            {
                file.CreateFolder(GraphFilePath);
            }

            // IsFirstAutoSave is false until the first call after start-up. That first call always
            // takes the freshly built name and writes to it.
            if (!define.ptt_ValueStruct.PTT_GraphLog_Stru.IsFirstAutoSave)
            {
                // 程式開啟後第一次儲存
                define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveFileName = sfd.FileName;
                define.ptt_ValueStruct.PTT_GraphLog_Stru.LastCreateFileTime = datetime;
                define.ptt_ValueStruct.PTT_GraphLog_Stru.IsFirstAutoSave = true;
            }
            else
            {
                // A missing previous file means it was deleted, or the name changed with the part
                // number. The else branch then starts over with the new name.
                if (System.IO.File.Exists(define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveFileName))
                {
                    // 檔案存在
                    // 裝箱數是否有改變，如有不變代表檔案內沒有新的資料，直接跳出
                    if (define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveDataGridViewCount == this.dataGridView1.Rows.Count)
                    {
                        // An unchanged row count means no new result has arrived since the last
                        // write, so the same curve is not appended twice.
                        return;
                    }

                    // 檢查檔案是否有其他程式正在開啟
                    if (file.FileIsOpen(define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveFileName))
                    {
                        // The curve is dropped here rather than queued, and the row count stays
                        // unchanged, so the next call retries with its own data.
                        System.Console.WriteLine("File is open!");
                        return;
                    }


                    bool isChangedFile = false;

                    // Each calendar field is subtracted on its own, against the current clock
                    // rather than the curve's time. For example, a file created on day 31 and
                    // checked on day 1 of the next month gives days -30 but month 1, which still
                    // forces a new file.
                    int overridedays = DateTime.Now.Day - define.ptt_ValueStruct.PTT_GraphLog_Stru.LastCreateFileTime.Day;
                    int overridemonth = DateTime.Now.Month - define.ptt_ValueStruct.PTT_GraphLog_Stru.LastCreateFileTime.Month;
                    int overridehour = DateTime.Now.Hour - define.ptt_ValueStruct.PTT_GraphLog_Stru.LastCreateFileTime.Hour;
                    int overrideyear = DateTime.Now.Year - define.ptt_ValueStruct.PTT_GraphLog_Stru.LastCreateFileTime.Year;

                    // Daily mode rolls over on a change of year, month or day. Hourly mode also
                    // rolls over on a change of hour, so a file created at 09:50 gets replaced by
                    // a new one at 10:00 the same day.
                    if (autoSaveUnit == 0)
                    {
                        // 大於等於一年，大於等於一個月，大於等於一天
                        if ((overrideyear >= 1) || (overridemonth >= 1) || (overridedays >= 1))
                        {
                            isChangedFile = true;
                        }
                    }
                    else if (autoSaveUnit == 1)
                    {
                        // 大於等於一年，大於等於一個月，大於等於一天，大於等於一小時
                        if ((overrideyear >= 1) || (overridemonth >= 1) || (overridedays >= 1) || (overridehour >= 1))
                        {
                            isChangedFile = true;
                        }
                    }

                    // On rollover the new name and creation time are adopted. The row count at the
                    // last write is kept as LastAutoSaveBinningNum, which marks where the new file
                    // starts.
                    if (isChangedFile)
                    {
                        // 上一個檔案
                        define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveFileName = sfd.FileName;
                        define.ptt_ValueStruct.PTT_GraphLog_Stru.LastCreateFileTime = datetime;
                        define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveBinningNum = define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveDataGridViewCount;
                    }
                    else
                    {
                        // Without rollover the curve is appended to the existing file, even if the
                        // freshly built name would differ.
                        sfd.FileName = define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveFileName;
                    }
                }
                else
                {
                    // 檔案不存在
                    // 表示有更換料號
                    define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveFileName = sfd.FileName;
                    // A new part number gives a new name, so the creation time is restarted from
                    // this curve.
                    define.ptt_ValueStruct.PTT_GraphLog_Stru.LastCreateFileTime = datetime;
                }
            }

            // Any exception while building or writing the rows is caught and ignored. The row
            // count below is then not updated, so the next call tries again.
            try
            {
                // Only slots 1 to 4 are used, so GraphNameArray must hold at least five entries,
                // with the row labels at indexes 1 to 4.
                string[] textArray = new string[GraphNameArray.Length];
                string graphDateTime;
                int count;

                // The time text comes from PTT_DataLog_Stru, not from the GraphLog time used for
                // the file name.
                graphDateTime = ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.ReceivedTime;
                // Every row starts with an apostrophe, the curve number from the first point, the
                // time and the row label. The per-point values are then added after it.
                textArray[1] = "\'" + GraphDataList[1].GraphNo + "," + graphDateTime + "," + GraphNameArray[1] + ",";
                textArray[2] = "\'" + GraphDataList[1].GraphNo + "," + graphDateTime + "," + GraphNameArray[2] + ",";
                textArray[3] = "\'" + GraphDataList[1].GraphNo + "," + graphDateTime + "," + GraphNameArray[3] + ",";
                textArray[4] = "\'" + GraphDataList[1].GraphNo + "," + graphDateTime + "," + GraphNameArray[4] + ",";

                // Points are read by keys 1..count, so the dictionary must be keyed contiguously
                // from 1, or the lookup throws and the catch below drops the write.
                count = GraphDataList.Count;
                for (int i = 1; i <= count; i++)
                {
                    // The last value gets no trailing comma. With 3 points, row 1 ends
                    // "'1/3,'2/3,'3/3" and row 2 ends "t1,t2,t3".
                    string spilt = (i == count) ? "" : ",";

                    // Row 1 labels each point as index over total. Rows 2 to 4 hold time, torque
                    // and angle in the same column order.
                    textArray[1] += string.Format("\'{0}/{1}{2}", GraphDataList[i].PointNo, count, spilt);
                    textArray[2] += GraphDataList[i].Time + spilt;
                    textArray[3] += GraphDataList[i].Torque + spilt;
                    textArray[4] += GraphDataList[i].Angle + spilt;
                }

                // Each AppendAllText opens, writes and closes the file, creating it when absent. A
                // failure midway can leave a curve with only some of its four rows.
                System.IO.File.AppendAllText(sfd.FileName, textArray[1] + "\r\n", Encoding.UTF8);
                System.IO.File.AppendAllText(sfd.FileName, textArray[2] + "\r\n", Encoding.UTF8);
                System.IO.File.AppendAllText(sfd.FileName, textArray[3] + "\r\n", Encoding.UTF8);
                System.IO.File.AppendAllText(sfd.FileName, textArray[4] + "\r\n", Encoding.UTF8);

                // The grid row count saved here is what the unchanged-count check above compares
                // against on the next call.
                define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = datetime;
                define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveDataGridViewCount = this.dataGridView1.Rows.Count;

                System.Console.WriteLine("########## Auto save graph cover file! ##########");


            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Loads a CSV saved by this tool into dataGridView2 and redraws Chart2 from it. Only
        /// IOException is caught, so other failures propagate to the caller.
        /// </summary>
        public void CSVImportToDataGridView_ReadFileDialog(string filePath)
        {
            try
            {
                DataTable dt = new DataTable();
                using (System.IO.StreamReader sr = new System.IO.StreamReader(filePath))
                {
                    // An empty file yields an empty header, which fails the first-column check and
                    // shows the error message.
                    string line = sr.ReadLine() ?? "";
                    string[] value = line.Split(',');
                    foreach (string dc in value)
                    {
                        // The file is accepted only if its first header cell is "接收編號". The check
                        // repeats for each header cell but always tests the first one, so it
                        // either fails at once or never. Returning inside the using block still
                        // closes the reader.
                        if (value[0] != "接收編號")
                        {
                            MessageBox.Show("請確認是否為匯入擰緊數據檔案!", "匯入異常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        dt.Columns.Add(dc.Trim());
                    }
                    // Blank lines are skipped. Lines whose first field is not a number, such as
                    // repeated headers or graph rows, are also skipped, and the rest are added to
                    // the grid as they are.
                    while (sr.Peek() >= 0)
                    {
                        line = sr.ReadLine();
                        if (line != "")
                        {
                            value = line.Split(',');

                            double temp;

                            if (!double.TryParse(value[0].ToString(), out temp))
                            {
                                continue;
                            }

                            dataGridView2.Rows.Add(value);
                        }
                    }
                    // The combo box index picks which column is charted: 0 is time, 1 torque, 2
                    // angle. Any other index leaves Chart2 as it was.
                    if (TS_Load_comboBox.Enabled)
                    {
                        switch (TS_Load_comboBox.SelectedIndex)
                        {
                            case 0:
                                SetChart2("時間");
                                break;
                            case 1:
                                SetChart2("扭力");
                                break;
                            case 2:
                                SetChart2("角度");
                                break;
                        }
                    }

                    MessageBox.Show("數據匯入成功!", "資訊");
                }
            }
            catch (System.IO.IOException err)
            {
                MessageBox.Show("無法將數據讀取到磁盤." + err.Message);
            }

        }
        /// <summary>
        /// Redraws Chart1 from column type of dataGridView1, forcing the last point to value. With
        /// 5 rows and isAdd true, points 1 to 5 come from the grid and point 6 is value. With isAdd
        /// false, point 5 takes value instead of row 5's cell.
        /// </summary>
        public void SetChart1Increase(string type, string value, bool isAdd)
        {
            // isAdd = True 長度多增加一個長度 以處理當下扭力達到Max

            int maxLen = dataGridView1.Rows.Count;

            // The extra slot lets a reading not yet added to the grid, such as a torque that just
            // reached its maximum, be shown as the final point.
            if (isAdd)
                maxLen += 1;

            ChartSeries series = ((ChartXy)Chart1.ChartPanel.ChartContainers[0]).ChartSeries[0];
            series.SeriesPoints.Clear();
            series.Name = type;

            if (maxLen > 0)
            {
                for (int j = 0; j < maxLen; j++)
                {
                    // Unlike SetChart1, cells are converted directly, so an empty or non-numeric
                    // cell throws instead of being skipped.
                    double point_y = Convert.ToDouble(((maxLen == j + 1) ? value : dataGridView1.Rows[j].Cells[type].Value));
                    SeriesPoint point = new SeriesPoint(j + 1, point_y);
                    series.SeriesPoints.Add(point);
                    point.Dispose();
                }
            }
        }
        /// <summary>
        /// Rebuilds Chart1's first series from the column named type. X is the 1-based row number,
        /// and the column must exist in dataGridView1.
        /// </summary>
        public void SetChart1(string type)
        {
            int maxLen = dataGridView1.Rows.Count;
            double temp;


            ChartSeries series = ((ChartXy)Chart1.ChartPanel.ChartContainers[0]).ChartSeries[0];
            series.SeriesPoints.Clear();
            series.Name = type;

            if (maxLen > 0)
            {
                for (int j = 0; j < maxLen; j++)
                {
                    // Empty or non-numeric cells are skipped, but X still follows the row index,
                    // so the chart shows a gap rather than shifting later points left.
                    if (double.TryParse(dataGridView1.Rows[j].Cells[type].Value?.ToString(), out temp))
                    {
                        double point_y = temp;
                        SeriesPoint point = new SeriesPoint(j + 1, point_y);
                        series.SeriesPoints.Add(point);
                        point.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Same as SetChart1 but for the imported data in dataGridView2 and Chart2. It is called
        /// after an import to show the column chosen in TS_Load_comboBox.
        /// </summary>
        public void SetChart2(string type)
        {
            int maxLen = dataGridView2.Rows.Count;
            double temp;

            ChartSeries series = ((ChartXy)Chart2.ChartPanel.ChartContainers[0]).ChartSeries[0];
            series.SeriesPoints.Clear();
            series.Name = type;

            if (maxLen > 0)
            {
                for (int j = 0; j < maxLen; j++)
                {
                    if (double.TryParse(dataGridView2.Rows[j].Cells[type].Value?.ToString(), out temp))
                    {
                        double point_y = temp;
                        SeriesPoint point = new SeriesPoint(j + 1, point_y);
                        series.SeriesPoints.Add(point);
                        point.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Zeroes the receive number and the auto-save counters in PTT_DataLog_Stru. The GraphLog
        /// counters used by AutoSaveGraph are left untouched.
        /// </summary>
        public void ShutoffDataClear()
        {
            define.ptt_ValueStruct.PTT_DataLog_Stru.RecvivedNo = 0;
            define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveDataGridViewCount = 0;
            define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveBinningNum = 0;
        }
        /// <summary>
        /// Enables or disables the edit-mode switches and guide buttons together.
        /// </summary>
        public void SwitchButtonChance(bool isOpen)
        {
            PTT_CtrlAll_switchButton.Enabled = isOpen;
            PTT_Set_switchButton.Enabled = isOpen;
            PTT_JobName_switchButton.Enabled = isOpen;
            PTT_Controller_switchButton.Enabled = isOpen;
            PTT_Barcode_switchButton.Enabled = isOpen;
            // A group box is enabled only when editing is allowed and its own switch is on.
            // Switches turned off keep their groups greyed out even in edit mode.
            PTT_Set_groupBox.Enabled = isOpen && (PTT_Set_switchButton.Value) ? true : false;
            PTT_JobName_groupBox.Enabled = isOpen && (PTT_JobName_switchButton.Value) ? true : false;
            PTT_Controller_groupBox.Enabled = isOpen && (PTT_Controller_switchButton.Value) ? true : false;
            PTT_Barcode_groupBox.Enabled = isOpen && (PTT_Barcode_switchButton.Value) ? true : false;
            PTT_Guide_buttonX1.Enabled = isOpen;
            PTT_Guide_buttonX2.Enabled = isOpen;
            PTT_Guide_buttonX3.Enabled = isOpen;
            PTT_Guide_buttonX4.Enabled = isOpen;
        }
        /// <summary>
        /// Shows the current identity and nickname, then has the controller persist the authority
        /// settings to its INI file.
        /// </summary>
        public void SetIdentityDisplay()
        {
            this.PTT_Identity_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.Identity;
            this.PTT_NickName_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.NickName;
            MainController.Instance().WriteCommAuthorityConfigINI();
        }
        /// <summary>
        /// Stores the given dictionary itself as the job name list and raises SaveFlag, then
        /// disables the command bar until the controller re-enables it.
        /// </summary>
        public void Write_JobNameList(Dictionary<int, string> dict)
        {
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList = dict;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 1;
            SetCommandBarButton(false);
        }
        /// <summary>
        /// Enters edit mode. Returning when Edit is already disabled makes a repeated call
        /// harmless.
        /// </summary>
        public void ClickEditButton()
        {
            if (!PTT_Edit_buttonX.Enabled)
            {
                return;
            }

            // Edit must be disabled before AuthorityUpdate runs below, because AuthorityUpdate
            // returns early while Edit is enabled.
            this.PTT_Lock_buttonX.Enabled = true;
            // 設定狀態
            MainController.Instance().GoToSettingMode();
            //設定軟體介面
            this.PTT_Edit_buttonX.Enabled = false;
            this.PTT_Clear_buttonX.Enabled = false;
            this.PTT_Confirm_buttonX.Enabled = false;
            this.PTT_Disable_buttonX.Enabled = false;
            this.PTT_Enable_buttonX.Enabled = false;
            this.PTT_ResetController_buttonX.Enabled = false;
            this.PTT_Quit_buttonX.Enabled = true;

            this.PTT_ConfToCSV_buttonX.Enabled = true;
            this.PTT_CSVToConf_buttonX.Enabled = true;
            // The switches are enabled first, and AuthorityUpdate then disables them again unless
            // the identity is ADMIN or GENERAL.
            SwitchButtonChance(true);
            AuthorityUpdate();
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SendCmdCheckEnable = false;
        }
        /// <summary>
        /// Leaves edit mode by restoring the run-mode buttons. Load, Write and the CSV conversion
        /// buttons are disabled, and every switch and group box is locked.
        /// </summary>
        public void ClickQuitButton()
        {
            this.PTT_Lock_buttonX.Enabled = false;
            this.PTT_Quit_buttonX.Enabled = false;
            this.PTT_Edit_buttonX.Enabled = true;
            this.PTT_Clear_buttonX.Enabled = true;
            this.PTT_Disable_buttonX.Enabled = true;
            this.PTT_Enable_buttonX.Enabled = true;
            this.PTT_ResetController_buttonX.Enabled = true;
            this.PTT_Load_buttonX.Enabled = false;
            this.PTT_Write_buttonX.Enabled = false;
            this.PTT_Quit_buttonX.Enabled = false;
            this.PTT_ConfToCSV_buttonX.Enabled = false;
            this.PTT_CSVToConf_buttonX.Enabled = false;
            SwitchButtonChance(false);
        }
        /// <summary>
        /// Applies the identity shown in PTT_Identity_textBox, and only in edit mode. The match is
        /// exact and case-sensitive, so any text other than "ADMIN" or "GENERAL" falls back to
        /// guest with the switches locked.
        /// </summary>
        public void AuthorityUpdate()
        {
            if (PTT_Edit_buttonX.Enabled)
            {
                return;
            }
            if (PTT_Identity_textBox.Text == "ADMIN")
            {
                this.SwitchButtonChance(true);
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.Administrator;
            }
            else if (PTT_Identity_textBox.Text == "GENERAL")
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
        /// Routes focus on these read-only displays to CancelFoucs_Click. Each call adds another
        /// subscription, so calling it twice runs the handler twice per focus.
        /// </summary>
        private void CancelFocus()
        {
            PTT_JobID_textBox.GotFocus += CancelFoucs_Click;
            PTT_SeqID_textBox.GotFocus += CancelFoucs_Click;
            PTT_ToolID_textBox.GotFocus += CancelFoucs_Click;
            PTT_ToolName_textBox.GotFocus += CancelFoucs_Click;
            PTT_ToolIP_textBox.GotFocus += CancelFoucs_Click;
            PTT_ToolPort_textBox.GotFocus += CancelFoucs_Click;
            PTT_DI_textBox1.GotFocus += CancelFoucs_Click;
            PTT_DI_textBox2.GotFocus += CancelFoucs_Click;
            PTT_DI_textBox3.GotFocus += CancelFoucs_Click;
            PTT_DI_textBox4.GotFocus += CancelFoucs_Click;
            PTT_DI_textBox5.GotFocus += CancelFoucs_Click;
            PTT_DI_textBox76.GotFocus += CancelFoucs_Click;
            PTT_DI_textBox6.GotFocus += CancelFoucs_Click;
            PTT_TI_textBox2.GotFocus += CancelFoucs_Click;
            PTT_TI_textBox3.GotFocus += CancelFoucs_Click;
            PTT_TI_textBox4.GotFocus += CancelFoucs_Click;
            PTT_TI_textBox5.GotFocus += CancelFoucs_Click;
            PTT_TI_textBox6.GotFocus += CancelFoucs_Click;
            PTT_TI_textBox7.GotFocus += CancelFoucs_Click;
            PTT_Info_GroupBox.GotFocus += CancelFoucs_Click;
        }
        /// <summary>
        /// Custom sort for the data grids. Counter and measurement columns are compared
        /// numerically, and all other columns as culture-aware strings.
        /// </summary>
        private void DataGridViewSort(DataGridViewSortCompareEventArgs e)
        {
            if ((e.Column.Name == "接收編號") ||
                (e.Column.Name == "總鎖附次數") ||
                (e.Column.Name == "扭力") || (e.Column.Name == "角度") ||
                (e.Column.Name == "圈數") ||
                (e.Column.Name == "正數(0) / 倒數(1)") || (e.Column.Name == "NG計數") || (e.Column.Name == "OK計數") || (e.Column.Name == "OKALL計數"))
            {
                e.SortResult = (Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) > 0 ? 1 :
                                       (Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) < 0 ? -1 : 0));
            }
            else
            {
                // Setting Handled tells the grid to use SortResult instead of its own comparison.
                e.SortResult = String.Compare(Convert.ToString(e.CellValue1), Convert.ToString(e.CellValue2));
            }
            e.Handled = true; //這個Handled屬性標識你是否處理了此事件  
        }
        /// <summary>
        /// Adds an endpoint to the list box for its connection type. Unknown types are ignored, and
        /// duplicates are not checked.
        /// </summary>
        public void CommCheckedListboxItemAdd(int listType, string remoteEndPoint)
        {
            switch (listType)
            {
                case SmartToolsrDefine.UNKNOWN_TYPE:
                    CListBox0.Items.Add(remoteEndPoint);
                    break;
                case SmartToolsrDefine.CLINET_TYPE:
                    CListBox1.Items.Add(remoteEndPoint);
                    break;
                case SmartToolsrDefine.TOOL_TYPE:
                    CListBox2.Items.Add(remoteEndPoint);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Removes an entry from the list box for its connection type. Removing an item that is not
        /// listed does nothing.
        /// </summary>
        public void CommCheckedListboxItemRemove(int listType, string remoteEndPoint)
        {
            switch (listType)
            {
                case SmartToolsrDefine.UNKNOWN_TYPE:
                    CListBox0.Items.Remove(remoteEndPoint);
                    break;
                case SmartToolsrDefine.CLINET_TYPE:
                    CListBox1.Items.Remove(remoteEndPoint);
                    break;
                case SmartToolsrDefine.TOOL_TYPE:
                    CListBox2.Items.Remove(remoteEndPoint);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Resets every row of the live grid to a white background. Update then repaints the
        /// control at once rather than waiting for the message loop.
        /// </summary>
        public void RealData_DataGridViewColorInit()
        {
            int maxLen = dataGridView1.Rows.Count;

            if (maxLen > 0)
            {
                for (int j = 0; j < maxLen; j++)
                {
                    this.dataGridView1.Rows[j].DefaultCellStyle.BackColor = Color.White;
                }
            }

            this.Update();
        }
        /// <summary>
        /// Same reset for the imported-data grid.
        /// </summary>
        public void ReadFile_DataGridViewColorInit()
        {
            int maxLen = dataGridView2.Rows.Count;

            if (maxLen > 0)
            {
                for (int j = 0; j < maxLen; j++)
                {
                    this.dataGridView2.Rows[j].DefaultCellStyle.BackColor = Color.White;
                }
            }

            this.Update();
        }
        /// <summary>
        /// Finds unknown-type sockets whose remote endpoint text, address and port, equals ip. Each
        /// match has its display name removed from CListBox0 and its slot removed through the
        /// controller.
        /// </summary>
        public void UnknownCheckedListItemRemove(string ip)
        {
            Dictionary<int, System.Net.Sockets.Socket> socketList = new Dictionary<int, System.Net.Sockets.Socket>();
            // 取得對應socket
            MainController.Instance().PTT_GetSocketList(SmartToolsrDefine.UNKNOWN_TYPE, ref socketList);
            // Socket keys are assumed to run 1..Count with no gaps, since key i + 1 is read
            // directly.
            for (int i = 0; i < socketList.Count; i++)
            {
                if (socketList[i + 1] != null)
                {
                    // RemoteEndPoint text includes the port, so ip must be given in the same
                    // address:port form to match.
                    if (socketList[i + 1].RemoteEndPoint.ToString() == ip)
                    {
                        string name = ST_Define.ptt_ValueStruct.PTT_CMDStru.UnknownStruct.ItemNameList[i + 1];
                        CListBox0.Items.Remove(name);
                        MainController.Instance().PTT_IdxRemoveDict(SmartToolsrDefine.UNKNOWN_TYPE, (i + 1), true);
                    }
                }
            }
        }
        /// <summary>
        /// Client-type version of the removal above. Instead of going through the controller, it
        /// clears the matching slot in ClientStruct directly.
        /// </summary>
        public void ClientCheckedListItemRemove(string ip)
        {
            Dictionary<int, System.Net.Sockets.Socket> socketList = new Dictionary<int, System.Net.Sockets.Socket>();
            // 取得對應socket
            MainController.Instance().PTT_GetSocketList(SmartToolsrDefine.CLINET_TYPE, ref socketList);
            for (int i = 0; i < socketList.Count; i++)
            {
                if (socketList[i + 1] != null)
                {
                    if (socketList[i + 1].RemoteEndPoint.ToString() == ip)
                    {
                        string name = ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.ItemNameList[i + 1];
                        CListBox1.Items.Remove(name);
                        // The count is decremented and the socket, check state and name slots are
                        // cleared, but the key stays in the tables, so later lookups by index
                        // still see the slot.
                        ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.ConnectedCount--;
                        ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.SocketList[i + 1] = null;
                        ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.CheckList[i + 1] = false;
                        ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.ItemNameList[i + 1] = string.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// Tool-type version of the removal above. It clears ToolsStruct slots in the same way as
        /// the client version.
        /// </summary>
        public void ToolsCheckedListItemRemove(string ip)
        {
            Dictionary<int, System.Net.Sockets.Socket> socketList = new Dictionary<int, System.Net.Sockets.Socket>();
            // 取得對應socket
            MainController.Instance().PTT_GetSocketList(SmartToolsrDefine.TOOL_TYPE, ref socketList);
            for (int i = 0; i < socketList.Count; i++)
            {
                if (socketList[i + 1] != null)
                {
                    if (socketList[i + 1].RemoteEndPoint.ToString() == ip)
                    {
                        string name = ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ItemNameList[i + 1];
                        CListBox2.Items.Remove(name);
                        ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ConnectedCount--;
                        ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.SocketList[i + 1] = null;
                        ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.CheckList[i + 1] = false;
                        ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ItemNameList[i + 1] = string.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// Removes list entries and their controller slots, either only the ticked ones or all of
        /// them. Each entry is matched to its slot by display name, so names must be unique within
        /// a list.
        /// </summary>
        public void DeleteAllList(int listType, CheckedListBox cListBox, bool isCheckTick)
        {
            if (cListBox.Items.Count == 0)
            {
                return;
            }
            if (isCheckTick)
            {
                // Walking from the end keeps the indexes of items not yet visited valid as items
                // are removed.
                for (int i = cListBox.Items.Count - 1; i >= 0; i--)
                {
                    if (cListBox.GetItemChecked(i))
                    {
                        int ListIdx = MainController.Instance().PTT_ItemNameFindListIndex(listType, cListBox.Items[i].ToString());
                        MainController.Instance().PTT_IdxRemoveDict(listType, ListIdx, true);
                        cListBox.Items.Remove(cListBox.Items[i]);
                    }
                }
            }
            else
            {
                Dictionary<int, System.Net.Sockets.Socket> socketList = new Dictionary<int, System.Net.Sockets.Socket>();
                // 取得對應socket
                MainController.Instance().PTT_GetSocketList(listType, ref socketList);
                for (int i = cListBox.Items.Count - 1; i >= 0; i--)
                {
                    int ListIdx = MainController.Instance().PTT_ItemNameFindListIndex(listType, cListBox.Items[i].ToString());
                    MainController.Instance().PTT_IdxRemoveDict(listType, ListIdx, true);
                    cListBox.Items.Remove(cListBox.Items[i]);
                }

                // Clearing after the loop makes sure the box ends empty even if an entry could not
                // be removed one by one.
                cListBox.Items.Clear();
            }
        }
        /// <summary>
        /// Blanks the tool identity and tool information fields.
        /// </summary>
        private void InitDisplay_ToolInfo()
        {
            this.PTT_ToolID_textBox.Text = "";
            this.PTT_ToolName_textBox.Text = "";
            this.PTT_ToolIP_textBox.Text = "";
            this.PTT_ToolPort_textBox.Text = "";

            this.PTT_TI_textBox2.Text = "";
            this.PTT_TI_textBox3.Text = "";
            this.PTT_TI_textBox4.Text = "";
            this.PTT_TI_textBox5.Text = "";
            this.PTT_TI_textBox6.Text = "";
            this.PTT_TI_textBox7.Text = "";
        }
        private void PTT_Edit_buttonX_Click(object sender, EventArgs e)
        {
            ClickEditButton();
        }
        /// <summary>
        /// Asks the controller to read the configuration from the tool. The switches are cleared
        /// and the command bar is disabled until the read finishes.
        /// </summary>
        private void PTT_Load_buttonX_Click(object sender, EventArgs e)
        {
            if (!PTT_Load_buttonX.Enabled)
            {
                return;
            }

            // ReadFlag marks a read as in progress for the controller's process control.
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
            SetCommandBarButton(false);
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[1] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[2] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[3] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[4] = false;
            MainController.Instance().ReadProcessControl();
        }
        /// <summary>
        /// Saves the edited configuration with PTT_Save, then re-enters setting mode through the
        /// controller.
        /// </summary>
        private void PTT_Write_buttonX_Click(object sender, EventArgs e)
        {
            if (!PTT_Write_buttonX.Enabled)
            {
                return;
            }

            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 1;

            SetCommandBarButton(false);
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[1] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[2] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[3] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[4] = false;
            PTT_Save();
            MainController.Instance().GoToSettingMode();
        }
        /// <summary>
        /// Clear, Confirm and Disable act only while IsUpdateCommandBarFlag is set. Each one
        /// disables the command bar and sends its own code to CommandBarToolControl: 1 here, 0 for
        /// Confirm and 3 for Disable.
        /// </summary>
        private void PTT_Clear_buttonX_Click(object sender, EventArgs e)
        {
            if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag)
            {
                define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = true;
                define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 1;
                SetCommandBarButton(false);
                MainController.Instance().CommandBarToolControl(1);
            }
        }
        private void PTT_Confirm_buttonX_Click(object sender, EventArgs e)
        {
            if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag)
            {
                define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = true;
                define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 1;
                SetCommandBarButton(false);
                MainController.Instance().CommandBarToolControl(0);
            }
        }
        private void PTT_Disable_buttonX_Click(object sender, EventArgs e)
        {
            if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag)
            {
                define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = true;
                define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 1;
                SetCommandBarButton(false);
                MainController.Instance().CommandBarToolControl(3);
            }
        }
    }
}
