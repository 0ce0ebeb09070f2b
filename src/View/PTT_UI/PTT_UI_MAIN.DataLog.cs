/*
 * Drives the data-log side of the PTT user control. It sets lock and identity state on the command
 * bar and appends grid rows and tightening curves to day or hour CSV files, either through a save
 * dialog or automatically. It loads saved CSV files back into dataGridView2 or the curve view,
 * plots grid columns on Chart1 and Chart2, and enables command-bar controls. The auto-save path
 * runs row file first, then curve file. It shares state through define.ptt_ValueStruct,
 * LastAutoSaveDataGridViewCount and ReceivedTime. The grid column names set by DataGridViewInit
 * are the keys that the chart and import code look up.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;
using Form_MAIN.Src.Controller;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.PTT_UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI_MAIN : UserControl
    {
        /// <summary>
        /// Stores the flag in the shared command-bar struct, then recolours the lock button: green
        /// for false, red for true. Only the true path touches other controls. It first disables
        /// the four guide buttons. For any identity text other than OPERATOR it then enables the
        /// tabs and guide buttons again and brings the first tab forward. The net result is that
        /// only an OPERATOR is left with the tabs and guide buttons off.
        /// </summary>
        public void SetLockStatus(bool lockStatus)
        {
            define.ptt_ValueStruct.CommBarStru.LockStatus = lockStatus;

            if (!define.ptt_ValueStruct.CommBarStru.LockStatus)
            {
                this.PTT_Lock_buttonX.SymbolColor = Color.Green;
            }
            else if (define.ptt_ValueStruct.CommBarStru.LockStatus)
            {
                this.PTT_Lock_buttonX.SymbolColor = Color.Red;
                this.PTT_Guide_buttonX1.Enabled = false;
                this.PTT_Guide_buttonX2.Enabled = false;
                this.PTT_Guide_buttonX3.Enabled = false;
                this.PTT_Guide_buttonX4.Enabled = false;

                // Exact, case-sensitive match on the identity box, which SetIdentityDisplay and
                // SetPageCommandBarInit fill from PTT_Aut_Stru.Identity.
                if (this.PTT_Identity_textBox.Text == "OPERATOR")
                {
                    this.PTT_superTabItem1.Enabled = false;
                    this.PTT_Common_superTabItem1.Enabled = false;
                }
                else
                {
                    this.PTT_superTabItem1.Enabled = true;
                    this.PTT_Common_superTabItem1.Enabled = true;
                    this.PTT_Guide_buttonX1.Enabled = true;
                    this.PTT_Guide_buttonX2.Enabled = true;
                    this.PTT_Guide_buttonX3.Enabled = true;
                    this.PTT_Guide_buttonX4.Enabled = true;

                    // The tab is set only when it differs, so an already selected first tab is not
                    // assigned again.
                    if (this.PTT_superTabControl.SelectedTab != PTT_superTabItem1)
                    {
                        this.PTT_superTabControl.SelectedTab = PTT_superTabItem1;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the identity and nickname the authority form set, and writes them to the
        /// authority INI.
        /// </summary>
        public void SetIdentityDisplay()
        {
            this.PTT_Identity_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.Identity;
            this.PTT_NickName_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.NickName;
            MainController.Instance().WriteCommAuthorityConfigINI();
        }

        public void CheckAutoSaveToCSV()
        {
            // Auto-save runs only while both check boxes are ticked: the newest row, then its curve.
            if (DL_Title_checkBox.Checked == true && DL_RealTime_checkBox.Checked == true)
            {
                // false routes to AutoSaveFasten, so no dialog appears and the row goes to the
                // dated file under ShutoffPath.
                DataGridViewExportToCSV_SaveFileDialog(dataGridView1, false);
                // The curve for the same result is appended after the row, from the point list
                // held on the control.
                AutoSaveGraph(this.MultiPointList);
            }
        }

        /// <summary>
        /// save csv file
        /// </summary>
        public void DataGridViewExportToCSV_SaveFileDialog(DataGridView dataGridView1, Boolean isPressSave)
        {
            // true means the user pressed save and gets a file dialog with the whole grid. false
            // is the automatic path, which appends only rows not yet written.
            if (isPressSave)
            {
                InstandSave(dataGridView1);
            }
            else
            {
                AutoSaveFasten(dataGridView1);
            }
        }

        /// <summary>
        /// 當按下按鈕時，儲存檔案
        /// </summary>
        private void InstandSave(DataGridView dataGridView1)
        {
            // An empty grid opens no dialog and only shows warning message 4.
            if (dataGridView1.Rows.Count > 0)
            {
                SaveFileDialog sfd = new SaveFileDialog();

                sfd.Filter = @"CSV (*.csv)|*.csv";
                // The suggested name is the textBox4 text, then "_Instant_", then a
                // yyyyMMdd_HHmmss stamp of the moment the dialog opens.
                sfd.FileName = PTT_DI_textBox4.Text + "_Instant_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + @".csv";
                bool fileError = false;

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // An existing file at the chosen path is deleted before writing. An
                    // IOException from the delete shows message 1 with the exception text and ends
                    // the method without writing.
                    if (File.Exists(sfd.FileName))
                    {
                        try
                        {
                            File.Delete(sfd.FileName);
                        }
                        catch (IOException ex)
                        {
                            fileError = true;
                            string msgContext = string.Empty, msgCaption = string.Empty;
                            PTT_UI_Common.Instance().MessageBoxMsg(My_Language, 1, ref msgContext, ref msgCaption);
                            MessageBox.Show(msgContext + ex.Message, msgCaption);
                        }
                    }

                    if (fileError)
                    {
                        return;
                    }

                    try
                    {
                        // Slot 0 gets the header line; slot i gets grid row i-1. Every field, the
                        // last included, is followed by a comma. Headers A,B and one row 1,2 give
                        // the lines "A,B," and "1,2,".
                        int columnCount = dataGridView1.Columns.Count;
                        string columnNames = "";
                        string[] outputCsv = new string[dataGridView1.Rows.Count + 1];
                        for (int i = 0; i < columnCount; ++i)
                        {
                            columnNames += dataGridView1.Columns[i].HeaderText.ToString() + ",";
                        }
                        outputCsv[0] += columnNames;

                        for (int i = 1; i - 1 < dataGridView1.Rows.Count; ++i)
                        {
                            for (int j = 0; j < columnCount; ++j)
                            {
                                // A cell whose Value is null throws here. The catch below then
                                // shows message 3, and no file is written because WriteAllLines
                                // has not run yet.
                                outputCsv[i] += dataGridView1.Rows[i - 1].Cells[j].Value.ToString() + ",";
                            }
                        }

                        // The whole file is written in one call, replacing nothing since the old
                        // file was deleted above.
                        File.WriteAllLines(sfd.FileName, outputCsv, Encoding.UTF8);

                        // Message 2 follows a successful write.
                        string msgContext = string.Empty, msgCaption = string.Empty;
                        int msgIndex = 2;
                        PTT_UI_Common.Instance().MessageBoxMsg(My_Language, msgIndex, ref msgContext, ref msgCaption);
                        MessageBox.Show(msgContext, msgCaption);

                    }
                    catch (Exception ex)
                    {
                        string msgContext = string.Empty, msgCaption = string.Empty;
                        int msgIndex = 3;
                        PTT_UI_Common.Instance().MessageBoxMsg(My_Language, msgIndex, ref msgContext, ref msgCaption);
                        MessageBox.Show(msgContext + ex.Message);
                    }
                }
            }
            else
            {
                string msgContext = string.Empty, msgCaption = string.Empty;
                int msgIndex = 4;
                PTT_UI_Common.Instance().MessageBoxMsg(My_Language, msgIndex, ref msgContext, ref msgCaption);
                MessageBox.Show(msgContext, msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reads the control's own dataGridView1 field, not a parameter. It appends one header
        /// line, every name followed by a comma, then CRLF, and creates the file if it is missing.
        /// The dialog is only a holder for the path and is never shown.
        /// </summary>
        private void AddFastenFirstLine(SaveFileDialog sfd)
        {
            int columnCount = dataGridView1.Columns.Count;
            string columnNames = "";
            for (int i = 0; i < columnCount; ++i)
            {
                columnNames += dataGridView1.Columns[i].HeaderText.ToString() + ",";
            }

            File.AppendAllText(sfd.FileName, columnNames + "\r\n", Encoding.UTF8);
        }

        /// <summary>
        /// 當按起子拴住自動產生檔案
        /// </summary>
        private void AutoSaveFasten(DataGridView dataGridView1)
        {
            // An empty grid writes nothing and changes no state.
            if (dataGridView1.Rows.Count > 0)
            {
                // ReceivedTime supplies the time stamp in the file name and the stored creation
                // time, so without it nothing is saved.
                if (ReceivedTime == null)
                {
                    return;
                }

                string filePath = Directory.GetCurrentDirectory() + ShutoffPath;
                DateTime parsedValue = Convert.ToDateTime(ReceivedTime);
                // Index 0 selects one file per day; any other index gives the hour stamp in the
                // name.
                int unitIndex = DL_DateTimeUnit_comboBox.SelectedIndex;

                string language = PTT_UI_Common.Instance().LanguageTypeTurnString(My_Language);
                // Day files are stamped yyyyMMdd, hour files yyyyMMdd_HH, both built from the
                // received time rather than the clock.
                string timeStampFormat = (unitIndex == 0) ? "yyyyMMdd" : "yyyyMMdd_HH";
                // The dialog is never shown; it only carries the candidate path: folder, then
                // textBox4 text, language string and stamp joined by underscores.
                SaveFileDialog sfd = new SaveFileDialog
                {
                    Filter = @"CSV (*.csv)|*.csv",
                    FileName = filePath + "\\" + PTT_DI_textBox4.Text + "_" + language + "_" + parsedValue.ToString(timeStampFormat) + @".csv"
                };

                if (!file.IsFolderExist(filePath))
                {
                    file.CreateFolder(filePath);
                }

                // By default only the newest row is written: slot Rows.Count of outputCsv holds
                // grid row Rows.Count-1.
                int firstNewRow = dataGridView1.Rows.Count;
                // The file the row goes to: the first of the session, the remembered one, or a
                // new one at the day or hour roll-over.
                {
                    // The flag stays false until this branch sets it. The first call only
                    // remembers the candidate name and the received time. A header is added only
                    // when that file does not exist yet, so a file for the same day or hour is
                    // continued without a second header.
                    if (!define.ptt_ValueStruct.PTT_DataLog_Stru.IsFirstAutoSave)  //第一次自動存檔時
                    {
                        define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName = sfd.FileName;
                        define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime = parsedValue;
                        define.ptt_ValueStruct.PTT_DataLog_Stru.IsFirstAutoSave = true;

                        if (!File.Exists(define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName))
                        {
                            AddFastenFirstLine(sfd);
                        }
                    }
                    else
                    {
                        // The remembered file still exists, so either it is continued or a new
                        // file is started at roll-over.
                        if (File.Exists(define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName))
                        {
                            // No rows were added since the last successful write, so there is
                            // nothing to append.
                            if (this.LastAutoSaveDataGridViewCount == dataGridView1.Rows.Count)
                            {
                                return;
                            }

                            // While another process holds the file, nothing is written and the
                            // saved count is left as it was. The next call then picks up every row
                            // that came in meanwhile.
                            if (file.FileIsOpen(define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName))
                            {
                                Console.WriteLine("File is open!");
                                return;
                            }
                            // Rows that came while the file was held open are written with the
                            // newest one.
                            if (this.LastAutoSaveDataGridViewCount < dataGridView1.Rows.Count)
                            {
                                // With 3 rows already written and 5 in the grid, firstNewRow
                                // becomes 4. The loop below writes slots 4 and 5, which are grid
                                // rows 3 and 4.
                                firstNewRow = this.LastAutoSaveDataGridViewCount + 1;
                            }

                            bool autoSaveCondition = false;
                            // Each span compares a single calendar field of DateTime.Now with the
                            // stored creation time. From hour 9 to hour 10 on the same day,
                            // HourSpan is 1, which starts a new hour file. On a month change
                            // daySpan can be negative, but monthSpan is 1, so a day file rolls
                            // over too.
                            int daySpan = DateTime.Now.Day - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Day;
                            int monthSpan = DateTime.Now.Month - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Month;
                            int HourSpan = DateTime.Now.Hour - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Hour;
                            int YearSpan = DateTime.Now.Year - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Year;

                            // An index other than 0 or 1 leaves the condition false, so rows keep
                            // going to the remembered file.
                            if (unitIndex == 0)
                            {
                                autoSaveCondition = ((YearSpan >= 1) || (monthSpan >= 1) || (daySpan >= 1));
                            }
                            else if (unitIndex == 1)
                            {
                                autoSaveCondition = ((YearSpan >= 1) || (monthSpan >= 1) || (daySpan >= 1) || (HourSpan >= 1));
                            }

                            if (autoSaveCondition)
                            {
                                // At roll-over the new name becomes the remembered one.
                                // LastAutoSaveBinningNum keeps the row count that had been written
                                // before the switch. The new file gets its own header.
                                define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName = sfd.FileName;
                                define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime = parsedValue;
                                define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveBinningNum = this.LastAutoSaveDataGridViewCount;

                                AddFastenFirstLine(sfd);
                            }
                            else
                            {
                                // No roll-over, so the row is appended to the remembered file, not
                                // to the freshly stamped name.
                                sfd.FileName = define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName;
                            }
                        }
                        else
                        {
                            // The remembered file is gone, so writing restarts at the current
                            // candidate name with a new header.
                            define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName = sfd.FileName;
                            define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime = parsedValue;

                            AddFastenFirstLine(sfd);
                        }
                    }
                }

                try
                {
                    // outputCsv has Rows.Count+1 slots. Slot 0 is not used by the append loop,
                    // which starts at firstNewRow of at least 1.
                    string[] outputCsv = new string[dataGridView1.Rows.Count + 1];
                    int columnCount = dataGridView1.Columns.Count;
                    int dataRowIndex = 0;

                    if (columnCount == 0)
                    {
                        string columnNames = "";
                        for (int i = 0; i < columnCount; ++i)
                        {
                            columnNames += dataGridView1.Columns[i].HeaderText.ToString() + ",";
                        }
                        outputCsv[0] += columnNames;
                    }

                    // dataRowIndex stays 0, so slot i is filled from grid row i-1 for every row.
                    // Each field is followed by a comma, as in the header.
                    for (int i = 1; i - 1 + dataRowIndex < dataGridView1.Rows.Count; ++i)
                    {
                        for (int j = 0; j < columnCount; ++j)
                        {
                            outputCsv[i] += dataGridView1.Rows[i - 1 + dataRowIndex].Cells[j].Value.ToString() + ",";
                        }
                    }

                    // The grid rows not yet written are appended, up to the newest one. With 5
                    // rows outputCsv has 6 slots, and slot 5 holds row index 4.
                    StringBuilder newRows = new StringBuilder();
                    for (int row = firstNewRow; row <= dataGridView1.Rows.Count; row++)
                    {
                        newRows.Append(outputCsv[row] + "\r\n");
                    }
                    // All new rows go out in one append, so each call opens the file once.
                    File.AppendAllText(sfd.FileName, newRows.ToString(), Encoding.UTF8);

                    // The written-row count is updated only after the append succeeds. If the
                    // append throws, the empty catch keeps the old count, and the same rows are
                    // tried again on the next call.
                    define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = parsedValue;
                    this.LastAutoSaveDataGridViewCount = dataGridView1.Rows.Count;
                    Console.WriteLine("########## Auto save cover file! ##########");
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 開啟同時，如果啟子開關為開啟，則另外自動儲存圖形檔
        /// </summary>
        /// <param name="GraphDataList">紀錄圖形資訊</param>
        public void AutoSaveGraph(Dictionary<int, PTT_GraphData_Struct> GraphDataList)
        {
            #region 紀錄轉緊圖形資訊
            // An empty point list writes nothing.
            if (GraphDataList.Count > 0)
            {
                // As for the row file, the received time supplies the name stamp and the stored
                // creation time.
                if (ReceivedTime == null)
                {
                    return;
                }

                string filePath = Directory.GetCurrentDirectory() + GraphPath;
                DateTime parsedValue = Convert.ToDateTime(ReceivedTime);
                int unitIndex = DL_DateTimeUnit_comboBox.SelectedIndex;

                //Create file(Ex.年/月/日 繪圖csv)
                string timeStampFormat = (unitIndex == 0) ? "yyyyMMdd" : "yyyyMMdd_HH";
                // The name contains "_Graph_", which is the text
                // CSVImportToDataGraph_ReadFileDialog requires in a path before it will load it.
                SaveFileDialog sfd = new SaveFileDialog
                {
                    Filter = @"CSV (*.csv)|*.csv",
                    FileName = filePath + "\\" + PTT_DI_textBox4.Text + @"_Graph_" + parsedValue.ToString(timeStampFormat) + @".csv"
                };

                if (!file.IsFolderExist(filePath))
                {
                    file.CreateFolder(filePath);
                }

                // The first call only remembers the name and time; graph files get no header line.
                if (!define.ptt_ValueStruct.PTT_GraphLog_Stru.IsFirstAutoSave)
                {
                    define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveFileName = sfd.FileName;
                    define.ptt_ValueStruct.PTT_GraphLog_Stru.LastCreateFileTime = parsedValue;
                    define.ptt_ValueStruct.PTT_GraphLog_Stru.IsFirstAutoSave = true;
                }
                else
                {
                    // The rest mirrors AutoSaveFasten: skip on an unchanged row count or an open
                    // file, and switch files at the day or hour change.
                    if (File.Exists(define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveFileName))
                    {
                        // The stored graph count is compared with dataGridView1's row count, so a
                        // curve is written only when the row grid has changed since that count was
                        // stored.
                        if (define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveDataGridViewCount == dataGridView1.Rows.Count)
                        {
                            return;
                        }

                        if (file.FileIsOpen(define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveFileName))
                        {
                            Console.WriteLine("File is open!");
                            return;
                        }

                        bool autoSaveCondition = false;
                        int daySpan = DateTime.Now.Day - define.ptt_ValueStruct.PTT_GraphLog_Stru.LastCreateFileTime.Day;
                        int monthSpan = DateTime.Now.Month - define.ptt_ValueStruct.PTT_GraphLog_Stru.LastCreateFileTime.Month;
                        int HourSpan = DateTime.Now.Hour - define.ptt_ValueStruct.PTT_GraphLog_Stru.LastCreateFileTime.Hour;
                        int YearSpan = DateTime.Now.Year - define.ptt_ValueStruct.PTT_GraphLog_Stru.LastCreateFileTime.Year;

                        if (unitIndex == 0)
                        {
                            autoSaveCondition = ((YearSpan >= 1) || (monthSpan >= 1) || (daySpan >= 1));
                        }
                        else if (unitIndex == 1)
                        {
                            autoSaveCondition = ((YearSpan >= 1) || (monthSpan >= 1) || (daySpan >= 1) || (HourSpan >= 1));
                        }

                        if (autoSaveCondition)
                        {
                            define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveFileName = sfd.FileName;
                            define.ptt_ValueStruct.PTT_GraphLog_Stru.LastCreateFileTime = parsedValue;
                            // At roll-over the previous count is kept in LastAutoSaveBinningNum of
                            // the graph struct.
                            define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveBinningNum = define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveDataGridViewCount;
                        }
                        else
                        {
                            sfd.FileName = define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveFileName;
                        }
                    }
                    else
                    {
                        // The remembered graph file no longer exists, so the current candidate
                        // name becomes the target.
                        define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveFileName = sfd.FileName;
                        define.ptt_ValueStruct.PTT_GraphLog_Stru.LastCreateFileTime = parsedValue;
                    }
                }

                try
                {
                    // Indices 1 to 4 of GraphNameArray are read and outputCsv is sized from it, so
                    // it needs at least five entries. With fewer, the catch swallows the exception
                    // and nothing is written.
                    int columnCount = GraphNameArray.Length;
                    string[] outputCsv = new string[GraphNameArray.Length];
                    string nowReceivedTime = ReceivedTime;
                    #region Set Columns name

                    if (columnCount == 0)
                    {
                        string columnNames = "";
                        for (int i = 0; i < columnCount; ++i)
                        {
                            columnNames += GraphNameArray[i] + ",";
                        }
                    }

                    #endregion

                    #region Set Row data

                    // Each curve takes four lines: point labels, time, torque and angle. Each line
                    // starts with the apostrophe-prefixed GraphNo of entry 1, the received time
                    // and that line's name from GraphNameArray.
                    outputCsv[1] = "" + "'" + GraphDataList[1].GraphNo + "," + nowReceivedTime + "," + GraphNameArray[1] + ",";
                    outputCsv[2] = "" + "'" + GraphDataList[1].GraphNo + "," + nowReceivedTime + "," + GraphNameArray[2] + ",";
                    outputCsv[3] = "" + "'" + GraphDataList[1].GraphNo + "," + nowReceivedTime + "," + GraphNameArray[3] + ",";
                    outputCsv[4] = "" + "'" + GraphDataList[1].GraphNo + "," + nowReceivedTime + "," + GraphNameArray[4] + ",";

                    int binningNum = GraphDataList.Count;
                    for (int i = 1; i <= binningNum; ++i)
                    {
                        string commaChar = (i == binningNum) ? "" : ",";

                        outputCsv[1] += string.Format("'{0}/{1}{2}", GraphDataList[i].PointNo, binningNum, commaChar);
                        outputCsv[2] += GraphDataList[i].Time + commaChar;
                        outputCsv[3] += GraphDataList[i].Torque + commaChar;
                        outputCsv[4] += GraphDataList[i].Angle + commaChar;
                    }
                    #endregion

                    // The four lines are appended in order, so a curve in the file is always a
                    // block of label, time, torque and angle lines.
                    File.AppendAllText(sfd.FileName, outputCsv[1] + "\r\n", Encoding.UTF8);
                    File.AppendAllText(sfd.FileName, outputCsv[2] + "\r\n", Encoding.UTF8);
                    File.AppendAllText(sfd.FileName, outputCsv[3] + "\r\n", Encoding.UTF8);
                    File.AppendAllText(sfd.FileName, outputCsv[4] + "\r\n", Encoding.UTF8);

                    define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = parsedValue;
                    define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveDataGridViewCount = dataGridView1.Rows.Count;
                    Console.WriteLine("########## Auto save graph cover file! ##########");
                }
                catch (Exception)
                {
                }
            }
            #endregion
        }

        /// <summary>
        ///  Reset datagridview 1 and 2
        /// </summary>
        public void DataGridViewInit()
        {
            // Both grids are emptied of columns before DataGridViewName rebuilds them from the
            // current language list.
            dataGridView1.Columns.Clear();

            // Without the user-add row, Rows.Count counts only data rows. The save slot arithmetic
            // and the plot loops rely on this, because a blank new-row would add a row whose cell
            // values are null.
            dataGridView1.AllowUserToAddRows = false;

            dataGridView1.ColumnCount = 0;

            dataGridView2.Columns.Clear();
            dataGridView2.AllowUserToAddRows = false;
            dataGridView2.ColumnCount = 0;

            // The column names given here are the keys used by Cells[type] in SetChart1, SetChart2
            // and SetChart1Increase.
            DataGridViewName();
        }


        /// <summary>
        /// 載入Datagridview的csv檔，並一併可以生成折線圖
        /// </summary>
        public bool CSVImportToDataGridView_ReadFileDialog(string filePath)
        {
            try
            {
                DataTable dt = new DataTable();
                using (StreamReader sr = new StreamReader(filePath))
                {
                    // Column names for the current language. Key 1 is used to check the file
                    // header, and column names are the lookup keys for plotting afterwards.
                    Dictionary<int, string> colName = PTT_UI_Common.Instance().GetDateGridViewNameList(My_Language);

                    string[] varstr;
                    // An empty file gives an empty first line, which splits into one field and so
                    // fails the header check below.
                    string varstr1 = sr.ReadLine() ?? "";
                    varstr = varstr1.Split(',');
                    foreach (string st in varstr)
                    {
                        // Only the second header field is checked, against column name 1 of the
                        // current language. A file saved while another language was active, or a
                        // header without a second field, is rejected with message 5. The check
                        // repeats for each field but gives the same result each time.
                        if (varstr.Length < 2 || varstr[1] != colName[1])
                        {
                            string msgContext = string.Empty;
                            string msgCaption = string.Empty;

                            int msgIndex = 5;
                            PTT_UI_Common.Instance().MessageBoxMsg(My_Language, msgIndex, ref msgContext, ref msgCaption);
                            MessageBox.Show(msgContext, msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }
                        // The DataTable collects the header fields as columns but receives no
                        // rows.
                        dt.Columns.Add(st.Trim());
                    }
                    // Peek returns -1 at end of stream, so the loop stops after the last line.
                    // Empty lines are passed over.
                    while (sr.Peek() >= 0)
                    {
                        varstr1 = sr.ReadLine();
                        if (varstr1 != "")
                        {
                            varstr = varstr1.Split(',');
                            double num;
                            // Only lines whose first field parses as a number are added, so header
                            // or text lines are skipped. Rows go to dataGridView2, not to dt. The
                            // empty field after a line's last comma is no cell (Mono's grid throws
                            // on more values than columns).
                            if (double.TryParse(varstr[0].ToString(), out num)) dataGridView2.Rows.Add(varstr.Take(dataGridView2.ColumnCount).ToArray());
                        }
                    }

                    // The chart is refreshed only while the chart-type box is enabled. The
                    // selected item's text is used as the column name to plot.
                    if (TS_Load_comboBox.Enabled)
                    {
                        string selChartType = PTT_UI_Common.Instance().GetSelChartTypeText(My_Language, TS_Load_comboBox.SelectedIndex);
                        this.SetChart2(selChartType);
                    }

                    return true;
                }
            }
            catch (IOException ex)
            {
                string msgContext = string.Empty, msgCaption = string.Empty;
                int msgIndex = 6;
                PTT_UI_Common.Instance().MessageBoxMsg(My_Language, msgIndex, ref msgContext, ref msgCaption);
                MessageBox.Show(msgContext + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 載入折線圖的csv檔
        /// </summary>
        public bool CSVImportToDataGraph_ReadFileDialog(string filePath)
        {
            try
            {
                #region Input Graph Data
                // The check is on the path text only and is case-sensitive; file contents are not
                // looked at before loading.
                if (!filePath.Contains("Graph"))
                {
                    string msgContext = string.Empty, msgCaption = string.Empty;
                    int msgIndex = 7;
                    PTT_UI_Common.Instance().MessageBoxMsg(My_Language, msgIndex, ref msgContext, ref msgCaption);
                    MessageBox.Show(msgContext, msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

                List<string> graphListStr = new List<string>();

                string line;
                // Every non-empty line is kept, trimmed, in file order.
                StreamReader sr = new StreamReader(filePath);
                while ((line = sr.ReadLine()) != null)
                {
                    if (line != "")
                    {
                        graphListStr.Add(line.Trim());
                    }
                }
                sr.Close();

                // The curve view is reset before the lines are handed to the controller for
                // reloading.
                My_Curve_patn01.ReadFile_CurveInit();
                MainController.Instance().PTT_ReloadCurveData(graphListStr.Count, graphListStr, 2, this);
                #endregion

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Redraws series 0 of Chart1 from column type, with the last point taken from value rather
        /// than the grid. With isAdd and 3 rows, x=1..3 come from the grid and x=4 is value.
        /// Without isAdd, value replaces the last row's number.
        /// </summary>
        public void SetChart1Increase(string type, string value, bool isAdd)
        {
            #region Show Data
            int RowCount = this.dataGridView1.Rows.Count;
            if (isAdd)
            {
                RowCount += 1;
            }
            ChartSeries chartSeriesXy = ((ChartXy)Chart1.ChartPanel.ChartContainers[0]).ChartSeries[0];
            #region graph setting

            chartSeriesXy.Name = type;
            chartSeriesXy.SeriesPoints.Clear();

            #endregion

            if (RowCount > 0)
            {
                for (int i = 0; i < RowCount; ++i)
                {
                    double chartSeriesYValue = Convert.ToDouble((RowCount == (i + 1)) ? value : this.dataGridView1.Rows[i].Cells[type].Value);
                    SeriesPoint seriesPoint = new SeriesPoint((i + 1), chartSeriesYValue);
                    chartSeriesXy.SeriesPoints.Add(seriesPoint);
                    seriesPoint.Dispose();
                }
            }
            #endregion
        }
        /// <summary>
        /// 以checkbox，依照type(checked)所對應Datagridview的欄位來畫折線圖
        /// </summary>
        public void SetChart1(string type)
        {
            // Clears series 0 of the first chart container and plots column type of dataGridView1,
            // one point per row.
            int RowCount = this.dataGridView1.Rows.Count;
            ChartXy chartLocal = ((ChartXy)Chart1.ChartPanel.ChartContainers[0]);
            
            chartLocal.ChartLineDisplayMode = ChartLineDisplayMode.DisplayLine | ChartLineDisplayMode.DisplayStraightLine;
            ChartSeries chartSeriesXy = chartLocal.ChartSeries[0];
            chartSeriesXy.SeriesPoints.Clear();

            #region graph setting

            chartSeriesXy.Name = type;

            #endregion

            if (RowCount > 0)
            {
                for (int i = 0; i < RowCount; ++i)
                {
                    double chartSeriesYValue;
                    // Empty or non-numeric cells are skipped, but x stays the row number, so gaps
                    // remain. Values "1.5", "", "2" give points (1,1.5) and (3,2).
                    if (double.TryParse(dataGridView1.Rows[i].Cells[type].Value?.ToString(), out chartSeriesYValue))
                    {
                        SeriesPoint seriesPoint = new SeriesPoint((i + 1), chartSeriesYValue);
                        chartSeriesXy.SeriesPoints.Add(seriesPoint);
                        seriesPoint.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Same as SetChart1, but it reads dataGridView2 and draws on Chart2, which is the chart
        /// CSV imports refresh.
        /// </summary>
        public void SetChart2(string type)
        {
            int RowCount = this.dataGridView2.Rows.Count;
            ChartXy chartLocal = ((ChartXy)Chart2.ChartPanel.ChartContainers[0]);
            
            chartLocal.ChartLineDisplayMode = ChartLineDisplayMode.DisplayLine | ChartLineDisplayMode.DisplayStraightLine;
            ChartSeries chartSeriesXy = chartLocal.ChartSeries[0];
            chartSeriesXy.SeriesPoints.Clear();

            chartSeriesXy.Name = type;

            if (RowCount > 0)
            {
                for (int i = 0; i < RowCount; ++i)
                {
                    double chartSeriesYValue;
                    if (double.TryParse(dataGridView2.Rows[i].Cells[type].Value?.ToString(), out chartSeriesYValue))
                    {
                        SeriesPoint seriesPoint = new SeriesPoint((i + 1), chartSeriesYValue);
                        chartSeriesXy.SeriesPoints.Add(seriesPoint);
                        seriesPoint.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 關閉啟子開關歸零量
        /// </summary>
        public void ShutoffDataClear()
        {
            // With the written-row count at 0, the next AutoSaveFasten sets firstNewRow to 1 and
            // appends every grid row from row 0, as long as the remembered file exists.
            define.ptt_ValueStruct.PTT_DataLog_Stru.RecvivedNo = 0;
            this.LastAutoSaveDataGridViewCount = 0;
            define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveBinningNum = 0;
        }

        /// <summary>
        /// Both grids get one text column per dictionary entry. The entries are read by keys 0 to
        /// Count-1, so the list must use those keys.
        /// </summary>
        private void DataGridViewName()
        {
            Dictionary<int, string> colName = PTT_UI_Common.Instance().GetDateGridViewNameList(My_Language);
            dataGridView1.ColumnCount = colName.Count;
            dataGridView2.ColumnCount = colName.Count;

            for (int i = 0; i < colName.Count; i++)
            {
                dataGridView1.Columns[i].Visible = true;
                dataGridView1.Columns[i].Name = colName[i];

                dataGridView2.Columns[i].Visible = true;
                dataGridView2.Columns[i].Name = colName[i];
            }
        }

        


        /// <summary>
        /// 防止textbox游標出現，當textbox 使用者控制項 獲得焦點時呼叫此函式
        /// </summary>
        /// <param name="sender"></param>
        private void CancelFoucs_Click(object sender, EventArgs e)
        {
            // HideCaret is given the sender's handle. A sender that is not a TextBox becomes null,
            // the Handle access throws, and the empty catch drops it.
            try
            {
                TextBox textBox = sender as TextBox;
                HideCaret(textBox.Handle);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disables every command-bar button and the identity fields. It sets the log check box
        /// from PTT_CMDStru and fills identity and nickname from the shared authority struct, which
        /// SetLockStatus later reads through the identity box.
        /// </summary>
        public void SetPageCommandBarInit()
        {
            this.PTT_Clear_buttonX.Enabled = false;
            this.PTT_Confirm_buttonX.Enabled = false;
            this.PTT_Disable_buttonX.Enabled = false;
            this.PTT_Enable_buttonX.Enabled = false;
            this.PTT_ResetController_buttonX.Enabled = false;
            this.PTT_Edit_buttonX.Enabled = false;
            this.PTT_Copy_buttonX.Enabled = false;
            this.PTT_Load_buttonX.Enabled = false;
            this.PTT_Write_buttonX.Enabled = false;

            this.PTT_Quit_buttonX.Enabled = false;
            this.PTT_ConfToCSV_buttonX.Enabled = false;
            this.PTT_CSVToConf_buttonX.Enabled = false;

            this.PTT_Identity_label.Enabled = false;
            this.PTT_Identity_textBox.Enabled = false;

            this.PTT_NickName_label.Enabled = false;
            this.PTT_NickName_textBox.Enabled = false;
            this.PTT_Lock_buttonX.Enabled = false;

            this.PTT_Log_checkBox.Visible = define.ptt_ValueStruct.PTT_CMDStru.LogVisible;
            this.PTT_Log_checkBox.Checked = define.ptt_ValueStruct.PTT_CMDStru.LogCheck;

            this.PTT_Identity_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.Identity;
            this.PTT_NickName_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.NickName;
        }

        /// <summary>
        /// The shared flag picks which set of controls gets isEnable: the tool-control buttons, or
        /// the file, lock, switch, group-box and guide controls. Controls of the other set are left
        /// as they are.
        /// </summary>
        private void SetCommandBarButton(bool isEnable)
        {

            if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn)
            {
                this.PTT_Clear_buttonX.Enabled = isEnable;
                this.PTT_Disable_buttonX.Enabled = isEnable;
                this.PTT_Enable_buttonX.Enabled = isEnable;
                this.PTT_ResetController_buttonX.Enabled = isEnable;
                this.PTT_Edit_buttonX.Enabled = isEnable;
            }
            else
            {
                this.PTT_Quit_buttonX.Enabled = isEnable;
                this.PTT_ConfToCSV_buttonX.Enabled = isEnable;
                this.PTT_CSVToConf_buttonX.Enabled = isEnable;
                this.PTT_Lock_buttonX.Enabled = isEnable;

                this.PTT_CtrlAll_switchButton.Enabled = isEnable;
                this.PTT_Set_switchButton.Enabled = isEnable;
                this.PTT_JobName_switchButton.Enabled = isEnable;
                this.PTT_Tool_switchButton.Enabled = isEnable;
                this.PTT_Barcode_switchButton.Enabled = isEnable;

                this.PTT_Set_groupBox.Enabled = isEnable;
                this.PTT_JobName_groupBox.Enabled = isEnable;
                this.PTT_Tool_groupBox.Enabled = isEnable;
                this.PTT_Barcode_groupBox.Enabled = isEnable;

                this.PTT_Guide_buttonX1.Enabled = isEnable;
                this.PTT_Guide_buttonX2.Enabled = isEnable;
                this.PTT_Guide_buttonX3.Enabled = isEnable;
                this.PTT_Guide_buttonX4.Enabled = isEnable;

                // The group boxes were already set to isEnable above, so these checks leave their
                // state the same.
                if (this.PTT_Set_switchButton.Value)
                {
                    this.PTT_Set_groupBox.Enabled = isEnable;
                }

                if (this.PTT_JobName_switchButton.Value)
                {
                    this.PTT_JobName_groupBox.Enabled = isEnable;
                }

                if (this.PTT_Tool_switchButton.Value)
                {
                    this.PTT_Tool_groupBox.Enabled = isEnable;
                }

                if (this.PTT_Barcode_switchButton.Value)
                {
                    this.PTT_Barcode_groupBox.Enabled = isEnable;
                }

            }
        }

        /// <summary>
        /// Turns on the one switch that matches buttonNum and turns the others off: 1 is Set, 2 is
        /// Tool, 3 is JobName, 4 is Barcode. Any other number turns all four off.
        /// </summary>
        public void GuideButtonUpdate(int buttonNum)
        {
            this.PTT_Set_switchButton.Value = (buttonNum == 1 ? true : false);
            this.PTT_Tool_switchButton.Value = (buttonNum == 2 ? true : false);
            this.PTT_JobName_switchButton.Value = (buttonNum == 3 ? true : false);
            this.PTT_Barcode_switchButton.Value = (buttonNum == 4 ? true : false);
        }
    }

}
