/*
 * Backs a WinForms user control that resets its grids, charts, switch buttons and command-bar
 * buttons to known states, and keeps job, logging and trend settings in the object held in define.
 * ConnectedSetting runs the connect sequence: it resets the sub-page state, switches the main
 * form's side navigation to the Comm item, stamps the auto-save start time when time binning is
 * checked, and then calls MainController's CMDStart. IsCloseFastenFile finds the newest matching
 * CSV in the Fasten Data folder under the startup path. It stops with a message while that file is
 * reported open; otherwise it reloads the file's rows into dataGridView1 and restores job,
 * sequence, program and screw counts from its last line. DataGridViewInit gives both grids the
 * same 18 columns, and that column order is the CSV field order read back later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;
using DevComponents.DotNetBar.Controls;
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.View.Comm;
using Form_MAIN.Src.Model;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI : UserControl
    {
        private System.ComponentModel.IContainer components;
        internal ExpandablePanel Para_TopCommand_Bar_expandablePanel;
        internal System.Windows.Forms.CheckBox PTT_Log_checkBox;
        internal System.Windows.Forms.TextBox PTT_NickName_textBox;
        internal System.Windows.Forms.TextBox PTT_Identity_textBox;
        internal System.Windows.Forms.Label PTT_NickName_label;
        internal System.Windows.Forms.Label PTT_Identity_label;
        internal ButtonX PTT_Load_buttonX;
        internal ButtonX PTT_Lock_buttonX;
        internal ButtonX PTT_Guide_buttonX6;
        internal ButtonX PTT_Guide_buttonX3;
        internal ButtonX PTT_Guide_buttonX5;
        internal ButtonX PTT_Guide_buttonX2;
        internal ButtonX PTT_Guide_buttonX4;
        internal ButtonX PTT_Guide_buttonX1;
        internal ButtonX PTT_CSVToConf_buttonX;
        internal ButtonX PTT_ConfToCSV_buttonX;
        internal ButtonX PTT_Quit_buttonX;
        internal ButtonX PTT_Clear_buttonX;
        internal ButtonX PTT_ResetController_buttonX;
        internal ButtonX PTT_Write_buttonX;
        internal ButtonX PTT_Confirm_buttonX;
        internal ButtonX PTT_Copy_buttonX;
        internal ButtonX PTT_Edit_buttonX;
        internal ButtonX PTT_Disable_buttonX;
        internal ButtonX PTT_Enable_buttonX;
        internal SuperTabControl PTT_superTabControl;
        internal SuperTabControlPanel superTabControlPanel3;
        private System.Windows.Forms.Panel Para_superTabControlPanel1;
        internal SuperTabItem PTT_superTabItem1;
        internal SuperTabControlPanel Para_superTabControlPanel3;
        internal SuperTabItem PTT_Common_superTabItem2;
        internal SuperTabControlPanel Para_superTabControlPanel2;
        internal System.Windows.Forms.Panel panel8;
        internal System.Windows.Forms.GroupBox RDL_groupBox;
        internal System.Windows.Forms.ComboBox DL_DateTimeUnit_comboBox;
        private System.Windows.Forms.Label DL_IntervalTime_label;
        internal System.Windows.Forms.CheckBox DL_Time_Binning_checkBox;
        internal System.Windows.Forms.CheckBox DL_RealTime_checkBox;
        internal System.Windows.Forms.DateTimePicker DL_DateTimePicker1;
        internal System.Windows.Forms.Button ReadDL_button3;
        internal System.Windows.Forms.Button RDL_button1;
        internal System.Windows.Forms.Label ReadDL_Title_label;
        internal System.Windows.Forms.Button RDL_button2;
        internal System.Windows.Forms.Button ReadDL_button2;
        internal System.Windows.Forms.Label RDL_Title_label;
        internal System.Windows.Forms.Button RDL_button3;
        internal ButtonX HDL_buttonX1;
        internal System.Windows.Forms.Label HDL_Title_label;
        internal System.Windows.Forms.Button ReadDL_button1;
        internal System.Windows.Forms.CheckBox DL_Title_checkBox;
        internal ButtonX HDL_buttonX2;
        internal System.Windows.Forms.ComboBox TS_Fasten_comboBox;
        internal System.Windows.Forms.Label TS_Title_label;
        internal SuperTabItem PTT_Common_superTabItem1;
        internal System.Windows.Forms.TabControl Comm_DN_tabControl;
        internal System.Windows.Forms.TabPage Comm_DN_Data_tabPage;
        internal System.Windows.Forms.DataGridView dataGridView1;
        internal System.Windows.Forms.TabPage Comm_DN_Chart_tabPage;
        internal DevComponents.DotNetBar.Charts.ChartControl Chart1;
        private System.Windows.Forms.TabPage Comm_DN_DataRead_tabPage;
        internal System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.TabPage Comm_DN_ChartRead_tabPage;
        internal DevComponents.DotNetBar.Charts.ChartControl Chart2;
        internal ExpandableSplitter Para_expandableSplitter;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private SuperTabControlPanel superTabControlPanel2;
        internal System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel PTT_Cofig_panel3;
        internal SwitchButton PTT_Set_switchButton;
        internal System.Windows.Forms.GroupBox PTT_Set_groupBox;
        internal System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Panel PTT_Cofig_panel2;
        internal SwitchButton PTT_JobName_switchButton;
        internal System.Windows.Forms.GroupBox PTT_JobName_groupBox;
        private System.Windows.Forms.Button PTT_JobName_button;
        internal System.Windows.Forms.Label PTT_JobName_Title_label;
        internal System.Windows.Forms.Panel PTT_Cofig_panel1;
        internal System.Windows.Forms.GroupBox PTT_Controller_groupBox;
        internal System.Windows.Forms.Label PTT_Controller_Title_label;
        internal SwitchButton PTT_Controller_switchButton;
        internal System.Windows.Forms.GroupBox PTT_Info_GroupBox;
        internal System.Windows.Forms.Label PTT_DI_label1;
        internal System.Windows.Forms.Label PTT_DI_Title_label;
        internal System.Windows.Forms.TextBox PTT_DI_textBox1;
        internal SwitchButton PTT_CtrlAll_switchButton;
        internal System.Windows.Forms.GroupBox Para_groupBox;
        private System.Windows.Forms.Label TS_Load_label;
        internal System.Windows.Forms.ComboBox TS_Load_comboBox;
        private System.Windows.Forms.Label TS_Fasten_label;
        private System.Windows.Forms.Panel Display_panel;
        internal System.Windows.Forms.Label PTT_TI_Title_label;
        internal System.Windows.Forms.Label PTT_Set_Title_label;
        private System.Windows.Forms.Button PTT_Set_button;
        internal System.Windows.Forms.ComboBox PTT_Set_comboBox1;
        private System.Windows.Forms.Label PTT_Set_label1;
        private System.Windows.Forms.TextBox PTT_Set_textBox1;
        internal System.Windows.Forms.GroupBox PTT_Barcode_groupBox;
        private System.Windows.Forms.Button PTT_Barcode_button;
        internal System.Windows.Forms.Label PTT_Barcode_Title_label;
        internal SwitchButton PTT_Barcode_switchButton;
        private System.Windows.Forms.Button PTT_Controller_button;
        internal System.Windows.Forms.Label label36;
        internal System.Windows.Forms.TextBox PTT_ToolPort_textBox;
        internal System.Windows.Forms.Label PTT_ToolPort_label;
        internal System.Windows.Forms.Label PTT_ToolIP_label;
        internal System.Windows.Forms.TextBox PTT_ToolIP_textBox;
        internal System.Windows.Forms.TextBox PTT_ToolName_textBox;
        internal System.Windows.Forms.TextBox PTT_ToolID_textBox;
        internal System.Windows.Forms.Label PTT_ToolID_label;
        internal System.Windows.Forms.Label PTT_JobID_label;
        internal System.Windows.Forms.TextBox PTT_JobID_textBox;
        internal System.Windows.Forms.TextBox PTT_SeqID_textBox;
        internal System.Windows.Forms.Label PTT_DI_label7;
        internal System.Windows.Forms.TextBox PTT_DI_textBox7;
        internal System.Windows.Forms.TextBox PTT_DI_textBox5;
        internal System.Windows.Forms.Label PTT_DI_label5;
        internal System.Windows.Forms.TextBox PTT_DI_textBox4;
        internal System.Windows.Forms.Label PTT_DI_label6;
        internal System.Windows.Forms.TextBox PTT_DI_textBox6;
        internal System.Windows.Forms.TextBox PTT_DI_textBox3;
        internal System.Windows.Forms.Label PTT_DI_label3;
        internal System.Windows.Forms.TextBox PTT_DI_textBox2;
        internal System.Windows.Forms.Label PTT_DI_label2;
        internal System.Windows.Forms.Label PTT_TI_label7;
        internal System.Windows.Forms.TextBox PTT_TI_textBox7;
        internal System.Windows.Forms.TextBox PTT_TI_textBox6;
        internal System.Windows.Forms.TextBox PTT_TI_textBox5;
        internal System.Windows.Forms.TextBox PTT_TI_textBox3;
        internal System.Windows.Forms.Label PTT_TI_label3;
        internal System.Windows.Forms.Label PTT_TI_label5;
        internal System.Windows.Forms.TextBox PTT_TI_textBox2;
        internal System.Windows.Forms.Label PTT_TI_label2;
        internal System.Windows.Forms.TextBox PTT_TI_textBox4;
        private System.Windows.Forms.GroupBox PTT_UnSel_groupBox;
        internal System.Windows.Forms.Label L0_Title_label;
        private System.Windows.Forms.Button L0_SelectAll_button;
        private System.Windows.Forms.Button L0_TurnClient_button;
        internal System.Windows.Forms.CheckedListBox CListBox0;
        private System.Windows.Forms.Button L0_Remove_button;
        private System.Windows.Forms.Button L0_TurnTool_button;
        private System.Windows.Forms.GroupBox PTT_ExtSel_groupBox;
        internal System.Windows.Forms.Label L1_Title_label;
        private System.Windows.Forms.Button L1_Send_button;
        internal System.Windows.Forms.CheckedListBox CListBox1;
        private System.Windows.Forms.Button L1_Remove_button;
        private System.Windows.Forms.GroupBox PTT_ToolSel_groupBox;
        internal System.Windows.Forms.Label L2_Title_label;
        internal System.Windows.Forms.CheckedListBox CListBox2;
        private System.Windows.Forms.Button L2_Remove_button;
        private System.Windows.Forms.Button L2_Send_button;
        private System.Windows.Forms.Button L2_SelectAll_button;
        private System.Windows.Forms.Button TCC_LogDisplay_button;

        /// <summary>
        /// Holds the SmartToolsrDefine.ST_Define object taken when the control is created; every
        /// job, flag, trend and logging value this class sets or reads goes through it.
        /// </summary>
        SmartToolsrDefine define = SmartToolsrDefine.ST_Define;
        /// <summary>
        /// Helper whose IsFolderExist and FileIsOpen results decide whether the Fasten Data folder
        /// is searched and whether the newest file is loaded.
        /// </summary>
        FileManagement file = new FileManagement();
        readonly int ResetWaitSec = 30;
        readonly int ResetWaitReqCount = 1;
        /// <summary>
        /// Starts with a backslash so that appending it to Application.StartupPath yields a
        /// subfolder of the startup folder, e.g. C:\App plus \Fasten Data gives C:\App\Fasten Data.
        /// </summary>
        readonly string ShutoffPath = @"\Fasten Data";

        /// <summary>
        /// 隱藏文字游標
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool HideCaret(IntPtr hWnd);

        /// <summary>
        /// 將狀態代碼轉換為顯示文字
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private string GetNsAsStatus(string type)
        {
            // A null type also reaches default, since a string switch sends null there; any other
            // string does too, such as "6", lowercase "a" or a two-character code, so each returns
            // "NONE". Only exact uppercase single characters listed below map to other text, e.g.
            // "B" gives "ESC" and "H" gives "C5".
            switch (type)
            {
                case "0":
                    return "NONE";
                case "1":
                    return "NS";
                case "2":
                    return "AS";
                case "3":
                    return "E3";
                case "4":
                    return "E4";
                case "5":
                    return "E5";
                case "7":
                    return "E7";
                case "8":
                    return "E8";
                case "9":
                    return "E9";
                case "A":
                    return "EPC";
                case "B":
                    return "ESC";
                case "C":
                    return "ES";
                case "D":
                    return "Er";
                case "E":
                    return "C1";
                case "F":
                    return "C2";
                case "G":
                    return "C4";
                case "H":
                    return "C5";
                default:
                    return "NONE";
            }
        }

        /// <summary>
        /// 初始化DataGridView的資料
        /// </summary>
        public void DataGridViewInit()
        {
            // Columns are cleared and ColumnCount zeroed on both grids first, so repeated calls
            // rebuild the layout instead of adding to it; AllowUserToAddRows false removes the
            // empty new-row line at the bottom.
            dataGridView1.Columns.Clear();
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.ColumnCount = 0;
            dataGridView2.Columns.Clear();
            dataGridView2.AllowUserToAddRows = false;
            dataGridView2.ColumnCount = 0;

            // i starts at -1 so the pre-increment makes the first key 0; the keys then run 0 to 17
            // and line up with the column index j used in the loop below.
            int i = -1;
            Dictionary<int, string> myColumns = new Dictionary<int, string>()
                {
                    {++i, "Recv. No"},
                    {++i, "Recv. Time"},
                    {++i, "Device Count"},
                    {++i, "Tool SN"},
                    {++i, "Time"},
                    {++i, "Torque Unit"},
                    {++i, "Torque"},
                    {++i, "Angle"},
                    {++i, "Thread"},
                    {++i, "Tightening Status"},
                    {++i, "Count/Prog. Count"},
                    {++i, "Inc(0) / Dec(1)"},
                    {++i, "NG Count"},
                    {++i, "OK Count"},
                    {++i, "OKALL Count"},
                    {++i, "Job"},
                    {++i, "Job Name"},
                    {++i, "Prog."},
                };

            // Setting ColumnCount creates 18 unnamed columns that the loop names by index.
            // Rows.Add later fills cells by position, so CSV field 10 lands in "Count/Prog. Count"
            // and fields 15 to 17 land in "Job", "Job Name" and "Prog.", the same positions that
            // LastFileFastenDataToDataGridView reads back.
            dataGridView1.ColumnCount = myColumns.Count;
            dataGridView2.ColumnCount = myColumns.Count;
            for (int j = 0; j < myColumns.Count; j++)
            {
                dataGridView1.Columns[j].Visible = true;
                dataGridView1.Columns[j].Name = myColumns[j];
                dataGridView2.Columns[j].Visible = true;
                dataGridView2.Columns[j].Name = myColumns[j];
            }
        }

        public LogDisplay_Form LogForm = new LogDisplay_Form();
        /// <summary>
        /// Keys run 1 to 8; reading any other key through the indexer throws KeyNotFoundException,
        /// so callers must stay in that range or use TryGetValue.
        /// </summary>
        public Dictionary<int, Color> My_GuideColor = new Dictionary<int, Color>
            {
                {1, Color.LightSalmon},
                {2, Color.Khaki},
                {3, Color.LightPink},
                {4, Color.LightBlue},
                {5, Color.Aquamarine},
                {6, Color.MediumPurple},
                {7, Color.LightGreen},
                {8, Color.LightBlue},
            };
        public PTT_UI()
        {
            // Only the designed controls are built here; Display_panel contents and the job name
            // list are filled by SetForm through FastenUiInit, not by the constructor.
            InitializeComponent();
        }

        public void SetForm()
        {
            FastenUiInit();
        }

        /// <summary>
        /// 讀取Fasten Data資料夾中最後的鎖附資料檔並顯示
        /// </summary>
        private void GetLastFileFastenData()
        {
            // A missing folder ends the method with nothing loaded, so the grid keeps whatever
            // rows it already had.
            string myShutOffPath = System.Windows.Forms.Application.StartupPath + ShutoffPath;
            if (!file.IsFolderExist(myShutOffPath))
                return;
            
            // Returns null when no file in the folder matches the product type, "EN" and the .csv
            // extension, which sends control to the else branch below.
            FileTimeInfo lastFile = GetLatestFileTimeInfo(myShutOffPath, ".csv");

            if (lastFile != null) 
            {
                // A file is loaded only when FileIsOpen reports it as not open and it has more
                // than one non-empty line; a header-only file counts 1 and leaves the grid
                // untouched.
                Console.WriteLine("最後鎖附檔名：{0} 建立時間：{1}", lastFile.FileName, lastFile.FileCreateTime);

                //檢查檔案是否正在開啟中
                if (file.FileIsOpen(lastFile.FileName))
                    return;

                //檢查檔案內容超過一行
                if (LastFileReadLine(lastFile) > 1)
                    LastFileFastenDataToDataGridView(lastFile.FileName);

            }
            else
            {
                Console.WriteLine("資料夾中沒有指定副檔名的檔案!");
            }
        }

        /// <summary>
        /// 指定檔案內容置顯示資料表
        /// </summary>
        /// <param name="filePath"></param>
        public void LastFileFastenDataToDataGridView(string filePath)
        {        
            // Rows are cleared but the columns set by DataGridViewInit stay, so the CSV fields
            // must come in that column order for the cells to line up.
            dataGridView1.Rows.Clear();
            dataGridView1.AllowUserToAddRows = false;
            
            // An IOException while reading ends the load quietly and keeps the rows already added;
            // other exceptions are not caught here and go to the caller.
            try
            {
                DataTable myDt = new DataTable();
                using (StreamReader reader = new StreamReader(filePath))
                {
                    // The first line is taken as the header, and each trimmed name becomes a
                    // column of myDt; it is not added to the grid.
                    string line = reader.ReadLine();
                    var firstLines = line.Split(',');
                    foreach (var firstLine in firstLines)
                        myDt.Columns.Add(firstLine.Trim());

                    // lines starts as the header fields so it is never null. After the loop it
                    // holds the fields of the last non-empty line, whether or not that line passed
                    // the numeric check.
                    string[] lines = firstLines;
                    while (reader.Peek() >= 0)
                    {
                        line = reader.ReadLine();
                        // Empty lines are skipped. A line whose first field ("Recv. No") does not
                        // parse as a number, such as a repeated header, is split but not shown.
                        if (line != "") 
                        {
                            lines = line.Split(',');
                            double lineInt;
                            if (double.TryParse(lines[0].ToString(), out lineInt))
                                dataGridView1.Rows.Add(lines);
                        }
                    }

                    // Fields 15, 16 and 17 match the "Job", "Job Name" and "Prog." columns and
                    // restore JobID, SeqID and ProgID in CommBarStru from the last line.
                    define.ptt_ValueStruct.CommBarStru.JobID = lines[15];
                    define.ptt_ValueStruct.CommBarStru.SeqID = lines[16];
                    define.ptt_ValueStruct.CommBarStru.ProgID = lines[17];

                    // Field 10 such as "003/010" splits into "003" and "010". TrimStart removes
                    // leading zeros to give "3" and "10", and PadLeft(1,'0') puts back a single
                    // "0" when a part was all zeros ("000" becomes "" and then "0").
                    var Map = lines[10].Split('/');
                    define.ptt_ValueStruct.PTT_DataLog_Stru.CurrScrewCount = Map[0].TrimStart(Convert.ToChar("0")).PadLeft(1,'0');
                    define.ptt_ValueStruct.PTT_DataLog_Stru.TotalScrew = Map[1].TrimStart(Convert.ToChar("0")).PadLeft(1,'0');

                    //資料Grid處理將目前的顯示資料位置准確顯示於Grid底部
                    dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows.Count - 1;
                    // After scrolling the last row to the top of the view, column 1 ("Recv. Time")
                    // of that row becomes the current cell so the last received record is current
                    // and selected.
                    dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1];
                    dataGridView1.CurrentRow.Selected = true;

                    // Both trend settings are forced to "Time" just before the two switches, so
                    // each switch takes its "Time" case and calls SetChart1("Time") and
                    // SetChart2("Time").
                    define.ptt_ValueStruct.DataLogStru.FastenTrendSetting = "Time";
                    define.ptt_ValueStruct.DataLogStru.LoadTrendSetting = "Time";

                    // ReceivedTime is cleared after a reload from file, so it no longer holds a
                    // time from before the reload.
                    define.ptt_ValueStruct.PTT_DataLog_Stru.ReceivedTime = null;

                    switch (define.ptt_ValueStruct.DataLogStru.FastenTrendSetting)
                    {
                        case "Time":
                        case "Torque":
                        case "Angle":
                            SetChart1(define.ptt_ValueStruct.DataLogStru.FastenTrendSetting);
                            break;
                        default:
                            SetChart1("Time");
                            break;
                    }
                    switch (define.ptt_ValueStruct.DataLogStru.LoadTrendSetting)
                    {
                        case "Time":
                        case "Torque":
                        case "Angle":
                            SetChart2(define.ptt_ValueStruct.DataLogStru.LoadTrendSetting);
                            break;
                        default:
                            SetChart2("Time");
                            break;
                    }
                }
            }
            catch (IOException)
            {

            }
        }

        /// <summary>
        /// 取得資料夾裡的指定副檔名檔名
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="ext"></param>
        /// <returns></returns>
        private FileTimeInfo GetLatestFileTimeInfo(string dir, string ext)
        {
            // DirectoryInfo 操作使用屬性Extension取得副檔名
            DirectoryInfo _DirectoryInfo = new DirectoryInfo(dir);
            var list = new List<FileTimeInfo>();

            //取得目前產品型號
            var productType = MainController.Instance().GetTextByProductType(MainController.ProductType.ProductType_PTT);

            // Only files directly in dir are checked. A name qualifies when it contains the
            // product type text and "EN" (both case-sensitive) and its extension equals ext
            // ignoring case, so "X_EN.CSV" matches ".csv".
            foreach (FileInfo _FileInfo in _DirectoryInfo.GetFiles())
            {
                if (_FileInfo.Name.Contains(productType) && _FileInfo.Name.Contains("EN") && _FileInfo.Extension.ToUpper() == ext.ToUpper())
                {
                    list.Add(new FileTimeInfo { FileName = _FileInfo.FullName, FileCreateTime = _FileInfo.CreationTime });
                }
            }
            //取得最後一個創建的時間
            var _FileTimeInfo = list.OrderBy(x => x.FileCreateTime).LastOrDefault();
            // OrderBy sorts by creation time ascending, so LastOrDefault gives the newest file, or
            // null when the list is empty; with equal creation times the later one in GetFiles
            // order wins.
            return _FileTimeInfo;
        }

        /// <summary>
        /// 讀取最後寫入的檔案行數
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        private int LastFileReadLine(FileTimeInfo file)
        {
            // Counts lines that are not exactly empty. The check runs before Trim, so a line of
            // spaces still counts as a line.
            string line;
            List<string> outputLines = new List<string>();
            // The reader is closed explicitly after the loop rather than through a using block.
            StreamReader mySR = new StreamReader(file.FileName);
            while ((line = mySR.ReadLine()) != null)
            {
                if (line != "")
                    outputLines.Add(line.Trim());
            }
            mySR.Close();
            return outputLines.Count;
        }

        /// <summary>
        /// Clears the points of the first series in the first container of each chart; the cast to
        /// ChartXy throws InvalidCastException if that container is another chart type.
        /// </summary>
        private void ChartInit()
        {
            ((ChartXy)Chart1.ChartPanel.ChartContainers[0]).ChartSeries[0].SeriesPoints.Clear();
            ((ChartXy)Chart2.ChartPanel.ChartContainers[0]).ChartSeries[0].SeriesPoints.Clear();
        }

        private void FastenUiInit()
        {
            // Display_panel contents are replaced, not appended to, by the control returned from
            // PTT_FastenUI_SelTools.Instance().
            Display_panel.Controls.Clear();
            Display_panel.Controls.Add(PTT_FastenUI_SelTools.Instance());

            // JobNameList becomes a new dictionary with keys 1 to 30, each set to an empty string,
            // so earlier names are dropped and key 0 is absent.
            int count = 30;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList = new Dictionary<int, string>();
            for (int i = 1; i <= count; i++)
            {
                define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList[i] = "";
            }
        }

        public void SetSubPageNumber()
        {
            // Read and save flags go back to 0 and send-command checking is turned off before any
            // control state is restored, so a new connection does not continue an earlier read or
            // save.
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 0;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 0;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SendCmdCheckEnable = false;

            //chart
            define.ptt_ValueStruct.PTT_DataLog_Stru.DeiviceCount = "";

            // Re-enables guide buttons 1 to 3 after SetDataPageTotalFieldInit disabled them; guide
            // button 4 stays disabled.
            SetLockStatus(true);
            PTT_Guide_buttonX1.Enabled = true;
            PTT_Guide_buttonX2.Enabled = true;
            PTT_Guide_buttonX3.Enabled = true;

            PTT_Identity_label.Enabled = true;
            PTT_NickName_label.Enabled = true;
            SwitchButtonChance(false);
            // Runs last so the configuration page resets and then the input/output page resets
            // after the flags and buttons above.
            SettingPageInit();
        }

        private void SettingPageInit()
        {
            ConfigurationPageInit();
            InputOutputPageInit();
        }

        private void ConfigurationPageInit()
        {
            // Set before the Job Set combo box below copies JobID, so the combo box shows "00";
            // changing this order would show the previous job.
            define.ptt_ValueStruct.CommBarStru.JobID = "00";
            define.ptt_ValueStruct.CommBarStru.SeqID = "00";
            define.ptt_ValueStruct.CommBarStru.ProgID = "00";
            define.ptt_ValueStruct.CommBarStru.ToolID = "";

            //顯示連線的Tool IP
            PTT_TI_textBox7.Text = "NONE";
            PTT_TI_textBox7.BackColor = Color.Red;

            //初始化Job Set  組態 區
            PTT_Set_comboBox1.Text = define.ptt_ValueStruct.CommBarStru.JobID;
            // A new empty dictionary drops every switch-button entry kept from a previous session.
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList = new Dictionary<int, bool>();
        }

        private void InputOutputPageInit()
        {
            //Real time Log read page         
            RDL_button1.Enabled = true;
            // Re-enables the real-time read buttons and RDL_groupBox, which
            // SetDataPageTotalFieldInit disables when the common tab is visible.
            RDL_button2.Enabled = true;
            RDL_button3.Enabled = true;

            ReadDL_button1.Enabled = true;
            ReadDL_button2.Enabled = true;
            ReadDL_button3.Enabled = true;

            HDL_buttonX1.Enabled = true;
            HDL_buttonX2.Enabled = true;

            RDL_groupBox.Enabled = true;

            //自動存檔時間選項開關
            DL_DateTimeUnit_comboBox.Enabled = DL_Time_Binning_checkBox.Checked;

            // The unit combo box is enabled only while time binning is checked, and the stored
            // SelectedIndex is -1 when no unit is selected.
            define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveUnit = DL_DateTimeUnit_comboBox.SelectedIndex;
        }

        /// <summary>
        /// 設定判斷檔案是否關閉
        /// </summary>
        public bool IsCloseFastenFile()
        {
            // Returns true when the folder is missing or holds no matching file, so a missing log
            // never blocks the caller.
            string myShutOffPath = System.Windows.Forms.Application.StartupPath + ShutoffPath;
            if (!file.IsFolderExist(myShutOffPath))
                return true;

            FileTimeInfo lastFile = GetLatestFileTimeInfo(myShutOffPath, ".csv");
            if (lastFile != null)
            {
                //檢查檔案是否還未關閉
                if (file.FileIsOpen(lastFile.FileName))
                {
                    string message = "Some files are being used, please confirm whether all files have been closed. (Reconnecting will remind you again)";
                    string caption = "Loading error";

                    // false is returned only when the message box result is OK; any other result
                    // falls through to the final return true.
                    if (MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                    {
                        return false;
                    }
                }
                else
                {
                    //抓上一次有檔案結束的檔名顯示在DataGridView
                    GetLastFileFastenData();
                }
                    
            }
            // Also reached after GetLastFileFastenData has reloaded a closed file into the grid.
            return true;
        }

        /// <summary>
        /// 連線初始化設定項目
        /// </summary>
        public void ConnectedSetting()
        {
            // Order matters: state and pages are reset first, then the side navigation moves to
            // Comm, then the auto-save time is stamped, and CMDStart runs last so commands begin
            // only after the reset.
            SetSubPageNumber();
            SmartTools_Form.Instance().sideNav1.SelectedItem = SmartTools_Form.Instance().Comm_sideNavItem;
            if (DL_Time_Binning_checkBox.Checked)
            {
                // One DateTime.Now value is kept so the stored LastAutoSaveWriteTime and the
                // logged time are the same instant; nothing is stored when binning is unchecked.
                var nowDateTime = DateTime.Now;
                define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = nowDateTime;
                Console.WriteLine("Contected DateTime:{0}", nowDateTime);
            }
            MainController.Instance().CMDStart();
        }

        /// <summary>
        /// Setting區of Set按鈕
        /// </summary>
        private void CommandBarButtonReady()
        {
            // Enables five command-bar buttons; Confirm, Copy, Load, Write, Quit and the CSV
            // conversion buttons keep their current state.
            PTT_ResetController_buttonX.Enabled = true;
            PTT_Edit_buttonX.Enabled = true;
            PTT_Clear_buttonX.Enabled = true;
            PTT_Disable_buttonX.Enabled = true;
            PTT_Enable_buttonX.Enabled = true;
        }

        /// <summary>
        /// Controller Setting 開關介面
        /// </summary>
        public void SetDataPageTotalFieldInit()
        {
            // Marks the tool IP as NONE in red and disables guide buttons 1 to 4, every switch
            // button and every setting group box; SetSubPageNumber later re-enables guide buttons
            // 1 to 3.
            PTT_TI_textBox7.Text = "NONE";
            PTT_TI_textBox7.BackColor = Color.Red;

            PTT_Guide_buttonX1.Enabled = false;
            PTT_Guide_buttonX2.Enabled = false;
            PTT_Guide_buttonX3.Enabled = false;
            PTT_Guide_buttonX4.Enabled = false;
            PTT_CtrlAll_switchButton.Enabled = false;
            PTT_Set_switchButton.Enabled = false;
            PTT_JobName_switchButton.Enabled = false;
            PTT_Controller_switchButton.Enabled = false;
            PTT_Barcode_switchButton.Enabled = false;

            PTT_Set_groupBox.Enabled = false;
            PTT_JobName_groupBox.Enabled = false;
            PTT_Controller_groupBox.Enabled = false;
            PTT_Barcode_groupBox.Enabled = false;

            //Real time Log read page
            if (PTT_Common_superTabItem1.Visible)
            {
                //按鈕區鎖定
                RDL_groupBox.Enabled = false;

                //checkBox自動開啟
                DL_Title_checkBox.Checked = true;
                // All three logging checkboxes are forced on and the second date-time unit entry
                // is selected, without regard to the user's earlier choices.
                DL_RealTime_checkBox.Checked = true;
                DL_Time_Binning_checkBox.Checked = true;
                DL_DateTimeUnit_comboBox.SelectedIndex = 1;

                // Maps each trend setting to a combo index (Time 0, Torque 1, Angle 2). Any other
                // value, including null, falls to default and selects index 0.
                switch (define.ptt_ValueStruct.DataLogStru.FastenTrendSetting)
                {
                    case "Time":
                        TS_Fasten_comboBox.SelectedIndex = 0;
                        break;
                    case "Torque":
                        TS_Fasten_comboBox.SelectedIndex = 1;
                        break;
                    case "Angle":
                        TS_Fasten_comboBox.SelectedIndex = 2;
                        break;
                    default:
                        TS_Fasten_comboBox.SelectedIndex = 0;
                        break;
                }

                switch (define.ptt_ValueStruct.DataLogStru.LoadTrendSetting)
                {
                    case "Time":
                        TS_Load_comboBox.SelectedIndex = 0;
                        break;
                    case "Torque":
                        TS_Load_comboBox.SelectedIndex = 1;
                        break;
                    case "Angle":
                        TS_Load_comboBox.SelectedIndex = 2;
                        break;
                    default:
                        TS_Load_comboBox.SelectedIndex = 0;
                        break;
                }
            }
        }

        private void CancelFoucs_Click(object sender, EventArgs e)
        {
            // The as cast gives null when sender is not a TextBox, and reading Handle then throws
            // NullReferenceException, so this handler fits only TextBox events.
            HideCaret((sender as System.Windows.Forms.TextBox).Handle);
        }

        public void SetPageCommandBarInit()
        {
            // Disables all twelve command-bar buttons, the identity and nickname fields and the
            // lock button, so nothing on the bar is usable until it is enabled again.
            PTT_Clear_buttonX.Enabled = false;
            PTT_Confirm_buttonX.Enabled = false;
            PTT_Disable_buttonX.Enabled = false;
            PTT_Enable_buttonX.Enabled = false;
            PTT_ResetController_buttonX.Enabled = false;
            PTT_Edit_buttonX.Enabled = false;
            PTT_Copy_buttonX.Enabled = false;
            PTT_Load_buttonX.Enabled = false;
            PTT_Write_buttonX.Enabled = false;
            PTT_Quit_buttonX.Enabled = false;
            PTT_ConfToCSV_buttonX.Enabled = false;
            PTT_CSVToConf_buttonX.Enabled = false;

            PTT_Identity_label.Enabled = false;
            PTT_Identity_textBox.Enabled = false;
            PTT_NickName_label.Enabled = false;
            PTT_NickName_textBox.Enabled = false;
            PTT_Lock_buttonX.Enabled = false;

            // Log checkbox visibility and checked state come from PTT_CMDStru, and the identity
            // and nickname text from PTT_Aut_Stru, so the bar shows stored values while staying
            // disabled.
            PTT_Log_checkBox.Visible = define.ptt_ValueStruct.PTT_CMDStru.LogVisible;
            PTT_Log_checkBox.Checked = define.ptt_ValueStruct.PTT_CMDStru.LogCheck;

            PTT_Identity_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.Identity;
            PTT_NickName_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.NickName;
        }
        
    }
}
