/*
 * Drives a user control that shows tightening results and toggles its command bar and settings
 * controls, keeping shared state in the SmartToolsrDefine.ST_Define singleton's ptt_ValueStruct.
 * On connection, ConnectedSetting resets flags, IDs and input/output controls through
 * SetSubPageNumber, moves the side navigation to the communication item, and only then starts the
 * command loop. Separately, IsCloseFastenFile looks for the newest matching CSV in a folder under
 * the startup directory. If that file is not held open, it loads the file into dataGridView1 and
 * restores job, sequence, program and screw-count values from its last line. DataGridViewInit must
 * run before rows are loaded, because rows are added positionally into the 18 columns it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;
using DevComponents.DotNetBar.Controls;
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.Comm;
using FileTimeInfo = Form_MAIN.Src.View.PTT_UI.PTT_UI.FileTimeInfo;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI_CN : UserControl
    {
        #region ------Controls------
        /// <summary>
        /// Container for disposable designer components; the controls below are the fields that
        /// every method in this class reads or writes.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Expandable panel that hosts the top command bar, which holds the buttons toggled by
        /// SetPageCommandBarInit, CommandBarButtonReady and SetCommandBarButton.
        /// </summary>
        internal DevComponents.DotNetBar.ExpandablePanel Para_TopCommand_Bar_expandablePanel;
        internal System.Windows.Forms.CheckBox PTT_Log_checkBox;
        internal System.Windows.Forms.TextBox PTT_NickName_textBox;
        internal System.Windows.Forms.TextBox PTT_Identity_textBox;
        internal System.Windows.Forms.Label PTT_NickName_label;
        internal System.Windows.Forms.Label PTT_Identity_label;
        internal DevComponents.DotNetBar.ButtonX PTT_Load_buttonX;
        internal DevComponents.DotNetBar.ButtonX PTT_Lock_buttonX;
        internal DevComponents.DotNetBar.ButtonX PTT_Guide_buttonX6;
        internal DevComponents.DotNetBar.ButtonX PTT_Guide_buttonX3;
        internal DevComponents.DotNetBar.ButtonX PTT_Guide_buttonX5;
        internal DevComponents.DotNetBar.ButtonX PTT_Guide_buttonX2;
        internal DevComponents.DotNetBar.ButtonX PTT_Guide_buttonX4;
        internal DevComponents.DotNetBar.ButtonX PTT_Guide_buttonX1;
        internal DevComponents.DotNetBar.ButtonX PTT_CSVToConf_buttonX;
        internal DevComponents.DotNetBar.ButtonX PTT_ConfToCSV_buttonX;
        internal DevComponents.DotNetBar.ButtonX PTT_Quit_buttonX;
        internal DevComponents.DotNetBar.ButtonX PTT_Clear_buttonX;
        internal DevComponents.DotNetBar.ButtonX PTT_ResetController_buttonX;
        internal DevComponents.DotNetBar.ButtonX PTT_Write_buttonX;
        internal DevComponents.DotNetBar.ButtonX PTT_Confirm_buttonX;
        internal DevComponents.DotNetBar.ButtonX PTT_Copy_buttonX;
        internal DevComponents.DotNetBar.ButtonX PTT_Edit_buttonX;
        internal DevComponents.DotNetBar.ButtonX PTT_Disable_buttonX;
        internal DevComponents.DotNetBar.ButtonX PTT_Enable_buttonX;
        /// <summary>
        /// Tab control holding the settings and common data-log pages; PTT_Common_superTabItem1's
        /// visibility decides whether SetDataPageTotalFieldInit also resets the data-log controls.
        /// </summary>
        internal DevComponents.DotNetBar.SuperTabControl PTT_superTabControl;
        internal DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private System.Windows.Forms.Panel Para_superTabControlPanel1;
        internal DevComponents.DotNetBar.SuperTabItem PTT_superTabItem1;
        internal DevComponents.DotNetBar.SuperTabControlPanel Para_superTabControlPanel3;
        internal DevComponents.DotNetBar.SuperTabItem PTT_Common_superTabItem2;
        internal DevComponents.DotNetBar.SuperTabControlPanel Para_superTabControlPanel2;
        internal System.Windows.Forms.Panel RDL_panel8;
        internal System.Windows.Forms.GroupBox RDL_groupBox;
        /// <summary>
        /// Time unit for binned auto-save; it is enabled only while DL_Time_Binning_checkBox is
        /// checked, and its SelectedIndex is copied into LastAutoSaveUnit.
        /// </summary>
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
        internal DevComponents.DotNetBar.ButtonX HDL_buttonX1;
        internal System.Windows.Forms.Label HDL_Title_label;
        internal System.Windows.Forms.Button ReadDL_button1;
        internal System.Windows.Forms.CheckBox DL_Title_checkBox;
        internal DevComponents.DotNetBar.ButtonX HDL_buttonX2;
        /// <summary>
        /// Trend axis choice for the fasten chart; index 0, 1 and 2 match the settings 时间, 扭力 and
        /// 角度 in SetDataPageTotalFieldInit.
        /// </summary>
        internal System.Windows.Forms.ComboBox TS_Fasten_comboBox;
        internal System.Windows.Forms.Label TS_Title_label;
        internal DevComponents.DotNetBar.SuperTabItem PTT_Common_superTabItem1;
        internal System.Windows.Forms.TabControl Comm_DN_tabControl;
        internal System.Windows.Forms.TabPage Comm_DN_Data_tabPage;
        /// <summary>
        /// Grid for received tightening data; LastFileFastenDataToDataGridView fills it from the
        /// newest CSV, one row per numeric-leading line.
        /// </summary>
        internal System.Windows.Forms.DataGridView dataGridView1;
        internal System.Windows.Forms.TabPage Comm_DN_Chart_tabPage;
        internal DevComponents.DotNetBar.Charts.ChartControl Chart1;
        private System.Windows.Forms.TabPage Comm_DN_DataRead_tabPage;
        /// <summary>
        /// Second data grid; DataGridViewInit gives it the same 18 columns as dataGridView1.
        /// </summary>
        internal System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.TabPage Comm_DN_ChartRead_tabPage;
        internal DevComponents.DotNetBar.Charts.ChartControl Chart2;
        internal DevComponents.DotNetBar.ExpandableSplitter Para_expandableSplitter;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private System.Windows.Forms.Panel PTT_Cofig_panel3;
        internal DevComponents.DotNetBar.Controls.SwitchButton PTT_Set_switchButton;
        internal System.Windows.Forms.GroupBox PTT_Set_groupBox;
        internal System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Panel PTT_Cofig_panel2;
        internal DevComponents.DotNetBar.Controls.SwitchButton PTT_JobName_switchButton;
        internal System.Windows.Forms.GroupBox PTT_JobName_groupBox;
        private System.Windows.Forms.Button PTT_JobName_button;
        internal System.Windows.Forms.Label PTT_JobName_Title_label;
        internal System.Windows.Forms.Panel PTT_Cofig_panel1;
        internal System.Windows.Forms.GroupBox PTT_Controller_groupBox;
        internal System.Windows.Forms.Label PTT_Tool_Title_label;
        internal DevComponents.DotNetBar.Controls.SwitchButton PTT_Controller_switchButton;
        internal System.Windows.Forms.GroupBox PTT_Info_GroupBox;
        internal DevComponents.DotNetBar.Controls.SwitchButton PTT_CtrlAll_switchButton;
        internal System.Windows.Forms.GroupBox Para_groupBox;
        private System.Windows.Forms.Label TS_Load_label;
        /// <summary>
        /// Trend axis choice for the load chart, using the same 0/1/2 index mapping as
        /// TS_Fasten_comboBox.
        /// </summary>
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
        internal DevComponents.DotNetBar.Controls.SwitchButton PTT_Barcode_switchButton;
        private System.Windows.Forms.Button PTT_Tool_button;
        internal System.Windows.Forms.Label PTT_Guide_label;
        private System.Windows.Forms.GroupBox PTT_UnSel_groupBox;
        internal System.Windows.Forms.Label L0_label;
        private System.Windows.Forms.Button L0_SelectAll_button;
        private System.Windows.Forms.Button L0_TurnClient_button;
        internal System.Windows.Forms.CheckedListBox CListBox0;
        private System.Windows.Forms.Button L0_Remove_button;
        private System.Windows.Forms.Button L0_TurnTool_button;
        internal System.Windows.Forms.Label PTT_DI_label7;
        internal System.Windows.Forms.Label PTT_DI_Title_label;
        internal System.Windows.Forms.TextBox PTT_DI_textBox7;
        internal System.Windows.Forms.TextBox PTT_DI_textBox1;
        internal System.Windows.Forms.TextBox PTT_DI_textBox5;
        internal System.Windows.Forms.Label PTT_DI_label1;
        internal System.Windows.Forms.Label PTT_DI_label5;
        internal System.Windows.Forms.TextBox PTT_DI_textBox4;
        internal System.Windows.Forms.Label PTT_DI_label6;
        internal System.Windows.Forms.TextBox PTT_DI_textBox6;
        internal System.Windows.Forms.TextBox PTT_DI_textBox3;
        internal System.Windows.Forms.Label PTT_DI_label3;
        internal System.Windows.Forms.TextBox PTT_DI_textBox2;
        internal System.Windows.Forms.Label PTT_DI_label2;
        internal System.Windows.Forms.Label PTT_TI_label7;
        /// <summary>
        /// Shows "无" on a red background after ConfigurationPageInit or SetDataPageTotalFieldInit
        /// resets it.
        /// </summary>
        internal System.Windows.Forms.TextBox PTT_TI_textBox7;
        internal System.Windows.Forms.TextBox PTT_TI_textBox6;
        internal System.Windows.Forms.TextBox PTT_TI_textBox5;
        internal System.Windows.Forms.TextBox PTT_TI_textBox3;
        internal System.Windows.Forms.Label PTT_TI_label3;
        internal System.Windows.Forms.Label PTT_TI_label5;
        internal System.Windows.Forms.TextBox PTT_TI_textBox2;
        internal System.Windows.Forms.Label PTT_TI_label2;
        internal System.Windows.Forms.TextBox PTT_TI_textBox4;
        private System.Windows.Forms.GroupBox PTT_ExtSel_groupBox;
        internal System.Windows.Forms.Label L2_label;
        private System.Windows.Forms.Button L1_Send_button;
        internal System.Windows.Forms.CheckedListBox CListBox1;
        private System.Windows.Forms.Button L1_Remove_button;
        private System.Windows.Forms.GroupBox PTT_ToolSel_groupBox;
        internal System.Windows.Forms.Label L1_label;
        internal System.Windows.Forms.CheckedListBox CListBox2;
        private System.Windows.Forms.Button L2_Remove_button;
        private System.Windows.Forms.Button L2_Send_button;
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
        private System.Windows.Forms.Button L2_SelectAll_button;
        private System.Windows.Forms.Button TCC_LogDisplay_button;
        #endregion

        #region ------隱藏系統Caret------
        /// <summary>
        /// Win32 import used by CancelFoucs_Click to hide the text caret of a given window handle;
        /// it returns true when the call succeeds.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool HideCaret(IntPtr hWnd);
        #endregion

        #region  ------Variable Initialization------
        /// <summary>
        /// Log window created together with the control, so one instance exists for the control's
        /// whole lifetime.
        /// </summary>
        public LogDisplay_Form LogForm = new LogDisplay_Form();
        /// <summary>
        /// Shared definition singleton; all status values read or set here go through its
        /// ptt_ValueStruct, so other parts of the program see the same values.
        /// </summary>
        private readonly SmartToolsrDefine define = SmartToolsrDefine.ST_Define;
        /// <summary>
        /// Helper used to test folder existence and whether a file is currently open before the CSV
        /// is read.
        /// </summary>
        private readonly FileManagement file = new FileManagement();
        /// <summary>
        /// Wait time in seconds, fixed at 30.
        /// </summary>
        private readonly int ResetWaitSec = 30; //30秒
        /// <summary>
        /// Request count paired with ResetWaitSec, fixed at 1.
        /// </summary>
        private readonly int ResetWaitReqCount = 1;
        /// <summary>
        /// Relative folder appended to Application.StartupPath; the leading backslash is required
        /// because StartupPath has no trailing separator, giving "&lt;startup&gt;\Fasten Data".
        /// </summary>
        private readonly string ShutoffPath = "\\Fasten Data";
        /// <summary>
        /// Colour per guide number 1 through 8; keys 4 and 8 both map to LightBlue.
        /// </summary>
        public Dictionary<int, Color> My_GuideColor = new Dictionary<int, Color>{
            {1, Color.LightSalmon}, {2, Color.Khaki},
            {3, Color.LightPink}, {4, Color.LightBlue},
            {5, Color.Aquamarine}, {6, Color.MediumPurple},
            {7, Color.LightGreen}, {8, Color.LightBlue }};
        #endregion

        /// <summary>
        /// InitializeComponent must run before anything else, since every control field above stays
        /// null until it has created them.
        /// </summary>
        public PTT_UI_CN()
        {
            InitializeComponent();
        }

        public void SetForm()
        {
        }

        #region ConvertEno
        /// <summary>
        /// Maps a one-character status code to its display label by exact, case-sensitive match.
        /// "0", any code not listed (such as "6" or a lowercase "a") and null all fall through and
        /// return the default "無". For example "A" returns "EPC" and "1" returns "NS".
        /// </summary>
        private string GetNsAsStatus(string type)
        {
            // Default label; only the matched cases below replace it.
            var result = "無";
            switch (type)
            {
                case "0":
                    break;
                case "1":
                    result = "NS";
                    break;
                case "2":
                    result = "AS";
                    break;
                case "3":
                    result = "E3";
                    break;
                case "4":
                    result = "E4";
                    break;
                case "5":
                    result = "E5";
                    break;
                case "7":
                    result = "E7";
                    break;
                case "8":
                    result = "E8";
                    break;
                case "9":
                    result = "E9";
                    break;
                case "A":
                    result = "EPC";
                    break;
                case "B":
                    result = "ESC";
                    break;
                case "C":
                    result = "ES";
                    break;
                case "D":
                    result = "Er";
                    break;
                case "E":
                    result = "C1";
                    break;
                case "F":
                    result = "C2";
                    break;
                case "G":
                    result = "C4";
                    break;
                case "H":
                    result = "C5";
                    break;
            }
            return result;
        }
        #endregion

        #region ------DataGridView屬性設定------
        /// <summary>
        /// Rebuilds both grids with the same 18 named columns and turns off the empty new-row line,
        /// so rows can only come from code.
        /// </summary>
        public void DataGridViewInit()
        {
            // Clearing and zeroing ColumnCount first makes sure the later ColumnCount assignment
            // creates fresh columns instead of adding to old ones.
            dataGridView1.Columns.Clear();
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.ColumnCount = 0;
            dataGridView2.Columns.Clear();
            dataGridView2.AllowUserToAddRows = false;
            dataGridView2.ColumnCount = 0;
            // Starting at -1 with pre-increment gives the keys 0 to 17 in listing order, so each
            // key equals the column index used in the loop below.
            var i = -1;
            var My_dataGridViewHeadText = new Dictionary<int, string>
            {
                {++i, "Recv. No"          },
                {++i, "Recv. Time"        },
                {++i, "Device Count"      },
                {++i, "Tool SN"           },
                {++i, "Time"              },
                {++i, "Torque Unit"       },
                {++i, "Torque"            },
                {++i, "Angle"             },
                {++i, "Thread"            },
                {++i, "Tightening Status" },
                {++i, "Count/Prog. Count" },
                {++i, "Inc(0) / Dec(1)"   },
                {++i, "NG Count"          },
                {++i, "OK Count"          },
                {++i, "OKALL Count"       },
                {++i, "Job"               },
                {++i, "Job Name"          },
                {++i, "Prog."             }
            };
            // Setting ColumnCount to 18 creates that many default text columns, and the loop then
            // names each one by index.
            dataGridView1.ColumnCount = My_dataGridViewHeadText.Count;
            dataGridView2.ColumnCount = My_dataGridViewHeadText.Count;
            for (var Icol = 0; Icol < My_dataGridViewHeadText.Count; Icol++)
            {
                dataGridView1.Columns[Icol].Visible = true;
                dataGridView1.Columns[Icol].Name = My_dataGridViewHeadText[Icol];
                dataGridView2.Columns[Icol].Visible = true;
                dataGridView2.Columns[Icol].Name = My_dataGridViewHeadText[Icol];
            }
        }
        #endregion

        #region ------Function : 取得最新檔案及內容------
        /// <summary>
        /// 取得目錄下最新檔案
        /// </summary>
        private void GetLastFileFastenData()
        {
            // Folder path built from the startup directory plus ShutoffPath.
            var filePath = Application.StartupPath + ShutoffPath;
            // A missing folder means no data to load, so the method returns quietly.
            if (!file.IsFolderExist(filePath))

                return;
            // Picks the newest CSV whose name matches the product text and "CN"; null when no file
            // qualifies.
            var FileInfo = GetLatestFileTimeInfo( filePath, ".csv");
            if (FileInfo == null)
            {
                Console.WriteLine("資料夾中沒有指定副檔名的檔案!");
                return;
            }
            Console.WriteLine("最後鎖附檔名：{0} 建立時間：{1}", FileInfo.FileName, FileInfo.FileCreateTime);
            // A file still open elsewhere is skipped so the read does not collide with the writer.
            if (file.FileIsOpen(FileInfo.FileName)) return;
            // A count of 1 or less means the file has at most a header line and no data, so
            // nothing is loaded.
            if (LastFileReadLine(FileInfo) <= 1)
                return;
            // 載入最後一個寫入的鎖附檔案
            LastFileFastenDataToDataGridView(FileInfo.FileName);
        }

        /// <summary>
        /// 將最後檔案資料讀取並放到dataGridView
        /// </summary>
        /// <param name="filePath"></param>
        public void LastFileFastenDataToDataGridView(string filePath)
        {
            // Existing rows are removed first, so the grid shows only the newest file's data and
            // is not appended to.
            dataGridView1.Rows.Clear();
            dataGridView1.AllowUserToAddRows = false;
            try
            {
                // The header's trimmed fields become DataTable column names; data rows go straight
                // into the grid, not into this table.
                var dt = new System.Data.DataTable();
                using (var sr = new System.IO.StreamReader(filePath))
                {
                    // The first line is taken as the header row.
                    var line = sr.ReadLine();
                    var value = line.Split(',');
                    foreach (var dc in value)
                        dt.Columns.Add(dc.Trim());
                    while (sr.Peek() >= 0)
                    {
                        line = sr.ReadLine();
                        // Blank lines are skipped; lines holding only spaces are not blank here
                        // and go on to the numeric check.
                        if (line == "") continue;
                        value = line.Split(',');
                        // Only lines whose first field parses as a number are data rows. Repeated
                        // headers or text lines are skipped, yet value still holds their fields.
                        if (!double.TryParse(value[0].ToString(), out var checkValue)) continue;
                        // The split fields fill cells left to right, so field order must match the
                        // 18 columns set by DataGridViewInit.
                        dataGridView1.Rows.Add(value);
                    }
                    // After the loop, value holds the fields of the last non-blank line read,
                    // which must have at least 18 fields; fields 15 to 17 restore job, sequence
                    // and program IDs.
                    define.ptt_ValueStruct.CommBarStru.JobID = value[15];
                    define.ptt_ValueStruct.CommBarStru.SeqID = value[16];
                    define.ptt_ValueStruct.CommBarStru.ProgID = value[17];
                    // Column 10 has the form "current/total"; for example "003/010" splits into
                    // "003" and "010".
                    var intstr = value[10].Split('/');
                    // TrimStart drops leading zeros and PadLeft(1) restores a single "0" for an
                    // all-zero value. For example "003" becomes "3" and "000" becomes "0".
                    define.ptt_ValueStruct.PTT_DataLog_Stru.CurrScrewCount = intstr[0].TrimStart('0').PadLeft(1, '0');
                    define.ptt_ValueStruct.PTT_DataLog_Stru.TotalScrew = intstr[1].TrimStart('0').PadLeft(1, '0');
                    // Scrolls to and selects the last row at the Recv. Time cell, so the newest
                    // record is visible and current.
                    dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows.Count - 1;
                    dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1];
                    dataGridView1.CurrentRow.Selected = true;
                    // Both trend settings are set to 时间 here, so each switch below takes its first
                    // case and draws the time-based chart.
                    define.ptt_ValueStruct.DataLogStru.FastenTrendSetting = "时间";
                    define.ptt_ValueStruct.DataLogStru.LoadTrendSetting = "时间";
                    // Received time is cleared after loading the old file's data.
                    define.ptt_ValueStruct.PTT_DataLog_Stru.ReceivedTime = null;
                    switch (define.ptt_ValueStruct.DataLogStru.FastenTrendSetting)
                    {
                        case "时间":
                        case "扭力":
                        case "角度":
                            SetChart1(define.ptt_ValueStruct.DataLogStru.FastenTrendSetting);
                            break;

                        default:
                            SetChart1("时间");
                            break;
                    }
                    switch (define.ptt_ValueStruct.DataLogStru.LoadTrendSetting)
                    {
                        case "时间":
                        case "扭力":
                        case "角度":
                            SetChart2(define.ptt_ValueStruct.DataLogStru.LoadTrendSetting);
                            break;

                        default:
                            SetChart2("时间");
                            break;
                    }
                }
            }
            catch (System.IO.IOException)
            {
                // ignored
            }
        }

        /// <summary>
        /// 取得指定目錄下指定副檔名，並依建立時間排序的檔案清單
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="ext"></param>
        /// <returns></returns>
        private FileTimeInfo GetLatestFileTimeInfo(string dir, string ext)
        {
            // Scans only the top level of the directory.
            var dirInfo = new System.IO.DirectoryInfo(dir);
            var lstFileTimeInfo = new List<FileTimeInfo>();
            foreach (var file in dirInfo.GetFiles())
            {
                // The product-type text is fetched again for each file and must appear in the file
                // name.
                var textByProductType = MainController.Instance().GetTextByProductType(MainController.ProductType.ProductType_PTT);
                // A file qualifies only when its name contains both the product text and "CN" and
                // its extension equals ext, ignoring case; ".CSV" matches ".csv".
                if (file.Name.Contains(textByProductType) && file.Name.Contains("CN") && 0 == string.Compare(file.Extension, ext, StringComparison.OrdinalIgnoreCase))
                    lstFileTimeInfo.Add(new FileTimeInfo { FileName = file.FullName, FileCreateTime = file.CreationTime });
            }
            // OrderBy is stable, so LastOrDefault returns the newest creation time, or the later
            // of tied files in GetFiles order, or null for an empty list.
            return lstFileTimeInfo.OrderBy(x => x.FileCreateTime).LastOrDefault();
        }

        /// <summary>
        /// 讀取檔案儲存至字串陣列，並回傳資料筆數
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        private int LastFileReadLine(FileTimeInfo file)
        {
            // Counts the lines that are not empty, each stored trimmed; the caller uses the count
            // to tell a header-only file from one with data.
            List<string> lstdData = new List<string>();
            string line;
            var reader = new System.IO.StreamReader(file.FileName);
            while ((line = reader.ReadLine()) != null)
            {
                // Only truly empty lines are skipped; a whitespace-only line is trimmed to "" and
                // still counted.
                if (line == "") continue;
                lstdData.Add(line.Trim());
            }
            // The reader is closed before returning so the file is not left locked for the later
            // full read.
            reader.Close();
            return lstdData.Count;
        }
        #endregion

        #region ------SubPage initialization------
        /// <summary>
        /// Resets the read and save flags, turns off the send-command check and clears the device
        /// count, then sets lock status and switch states before resetting the settings and
        /// input/output pages.
        /// </summary>
        public void SetSubPageNumber()
        {
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 0;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 0;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SendCmdCheckEnable = false;
            define.ptt_ValueStruct.PTT_DataLog_Stru.DeiviceCount = "";

            SetLockStatus(true);
            // Only guide buttons 1 to 3 are re-enabled here; button 4 is left as it is.
            PTT_Guide_buttonX1.Enabled = true;
            PTT_Guide_buttonX2.Enabled = true;
            PTT_Guide_buttonX3.Enabled = true;
            PTT_Identity_label.Enabled = true;
            PTT_NickName_label.Enabled = true;
            SwitchButtonChance(false);
            SettingPageInit();
        }

        /// <summary>
        /// Resets the configuration page first and the input/output page second.
        /// </summary>
        private void SettingPageInit()
        {
            ConfigurationPageInit();
            InputOutputPageInit();
        }
        #region ------ConfigurationPage------
        /// <summary>
        /// Job, sequence and program IDs go back to "00" and the tool ID is cleared, so values from
        /// an earlier connection are not shown.
        /// </summary>
        private void ConfigurationPageInit()
        {
            define.ptt_ValueStruct.CommBarStru.JobID = "00";
            define.ptt_ValueStruct.CommBarStru.SeqID = "00";
            define.ptt_ValueStruct.CommBarStru.ProgID = "00";
            define.ptt_ValueStruct.CommBarStru.ToolID = "";
            PTT_TI_textBox7.Text = "无";
            PTT_TI_textBox7.BackColor = Color.Red;
            // The job combo box shows the just-reset JobID, i.e. "00".
            PTT_Set_comboBox1.Text = define.ptt_ValueStruct.CommBarStru.JobID;
            // A new empty dictionary replaces the switch-button list, dropping all earlier
            // entries.
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList = new Dictionary<int, bool>();
        }
        #endregion

        #region ------Input/OutputPage------
        /// <summary>
        /// Re-enables all data-log read and history buttons and the group box.
        /// </summary>
        private void InputOutputPageInit()
        {
            RDL_button1.Enabled = true;
            RDL_button2.Enabled = true;
            RDL_button3.Enabled = true;
            ReadDL_button1.Enabled = true;
            ReadDL_button2.Enabled = true;
            ReadDL_button3.Enabled = true;
            HDL_buttonX1.Enabled = true;
            HDL_buttonX2.Enabled = true;
            RDL_groupBox.Enabled = true;
            // The unit combo box is usable only while time binning is checked.
            DL_DateTimeUnit_comboBox.Enabled = DL_Time_Binning_checkBox.Checked;
            // Records the current unit index; a ComboBox with nothing selected reports -1.
            define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveUnit = DL_DateTimeUnit_comboBox.SelectedIndex;
        }
        #endregion
        #endregion

        /// <summary>
        /// Returns false only when the newest fasten CSV is open and the error box is acknowledged.
        /// Otherwise it returns true, loading that file's data when it was not open. A missing
        /// folder or no matching file also returns true without loading.
        /// </summary>
        public bool IsCloseFastenFile()
        {
            // Same folder and file lookup as GetLastFileFastenData, done here first so an open
            // file is reported to the user.
            var filePath = Application.StartupPath + ShutoffPath;
            if (!file.IsFolderExist(filePath))

                return true;
            var FileInfo = GetLatestFileTimeInfo(filePath, ".csv");
            if (FileInfo != null)
            {
                if (file.FileIsOpen(FileInfo.FileName))
                {
                    var message = "有档案正在被使用中，请确认是否已关闭全部档案.(重新连线会再次提醒)";
                    var caption = "载入错误";
                    var result = MessageBox.Show(message, caption,
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (result == DialogResult.OK)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                // Runs the lookup again and fills the grid; it is reached only when the file was
                // not open at the check above.
                GetLastFileFastenData(); // 取得鎖附檔案內容放入數據表格
            }
            return true;
        }

        /// <summary>
        /// Order matters: state and pages are reset and the communication view is selected before
        /// CMDStart, so the command loop starts from cleared flags.
        /// </summary>
        public void ConnectedSetting()
        {
            SetSubPageNumber();
            SmartTools_Form.Instance().sideNav1.SelectedItem = SmartTools_Form.Instance().Comm_sideNavItem;
            // With time binning on, the connection moment becomes the starting point for auto-save
            // intervals.
            if (DL_Time_Binning_checkBox.Checked)
            {
                var dt = DateTime.Now;
                define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = dt;
                Console.WriteLine("Contected DateTime:{0}", dt);
            }
            MainController.Instance().CMDStart();
        }

        #region ------RightCommandBar------
        /// <summary>
        /// Enables the five tool-control buttons, the same set that SetCommandBarButton toggles
        /// when a tool-control button was clicked.
        /// </summary>
        private void CommandBarButtonReady()
        {
            PTT_ResetController_buttonX.Enabled = true;
            PTT_Edit_buttonX.Enabled = true;
            PTT_Clear_buttonX.Enabled = true;
            PTT_Disable_buttonX.Enabled = true;
            PTT_Enable_buttonX.Enabled = true;
        }
        #endregion

        #region ------SetDataPageTotalFieldInit------
        /// <summary>
        /// Puts the data page in a waiting state: tool info shows "无" in red, and the guide
        /// buttons, switch buttons and their group boxes are disabled.
        /// </summary>
        public void SetDataPageTotalFieldInit()
        {
            PTT_TI_textBox7.Text = "无";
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
            // Data-log controls are reset only while the common tab is visible: logging options
            // are forced on and the time unit goes to index 1.
            if (PTT_Common_superTabItem1.Visible)
            {
                RDL_groupBox.Enabled = false;
                DL_Title_checkBox.Checked = true;
                DL_RealTime_checkBox.Checked = true;
                DL_Time_Binning_checkBox.Checked = true;
                DL_DateTimeUnit_comboBox.SelectedIndex = 1;
                // Maps the stored trend setting to a combo index: 时间→0, 扭力→1, 角度→2, and anything
                // else, including null, → 0.
                switch (define.ptt_ValueStruct.DataLogStru.FastenTrendSetting)
                {
                    case "时间":
                        TS_Fasten_comboBox.SelectedIndex = 0;
                        break;

                    case "扭力":
                        TS_Fasten_comboBox.SelectedIndex = 1;
                        break;

                    case "角度":
                        TS_Fasten_comboBox.SelectedIndex = 2;
                        break;

                    default:
                        TS_Fasten_comboBox.SelectedIndex = 0;
                        break;
                }
                // Same mapping as above, applied to the load trend combo box.
                switch (define.ptt_ValueStruct.DataLogStru.LoadTrendSetting)
                {
                    case "时间":
                        TS_Load_comboBox.SelectedIndex = 0;
                        break;

                    case "扭力":
                        TS_Load_comboBox.SelectedIndex = 1;
                        break;

                    case "角度":
                        TS_Load_comboBox.SelectedIndex = 2;
                        break;

                    default:
                        TS_Load_comboBox.SelectedIndex = 0;
                        break;
                }
            }
        }
        #endregion

        #region ------SLOT------
        /// <summary>
        /// Hides the caret of the clicked text box so it shows no text cursor; sender is expected
        /// to be a TextBox.
        /// </summary>
        private void CancelFoucs_Click(object sender, EventArgs e)
        {
            HideCaret((sender as System.Windows.Forms.TextBox).Handle);
        }
        #endregion

        #region ------SetPageCommandBarInit------
        /// <summary>
        /// Disables every command bar button and the identity fields, then fills log and identity
        /// values from the shared structure, so they are shown but cannot be edited.
        /// </summary>
        public void SetPageCommandBarInit()
        {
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
            // Log check box visibility and checked state come from the shared command structure.
            PTT_Log_checkBox.Visible = define.ptt_ValueStruct.PTT_CMDStru.LogVisible;
            PTT_Log_checkBox.Checked = define.ptt_ValueStruct.PTT_CMDStru.LogCheck;
            PTT_Identity_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.Identity;
            PTT_NickName_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.NickName;
        }
        #endregion

        /// <summary>
        /// With the tool-control flag set, only the five tool-control buttons change and the method
        /// returns early. Otherwise it sets the quit and CSV buttons, then the lock button, switch
        /// buttons, group boxes and guide buttons to isEnable.
        /// </summary>
        private void SetCommandBarButton(bool isEnable)
        {
            if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn)
            {
                PTT_Clear_buttonX.Enabled = isEnable;
                PTT_Disable_buttonX.Enabled = isEnable;
                PTT_Enable_buttonX.Enabled = isEnable;
                PTT_ResetController_buttonX.Enabled = isEnable;
                PTT_Edit_buttonX.Enabled = isEnable;
                return;
            }
            else
            {
                PTT_Quit_buttonX.Enabled = isEnable;
                PTT_ConfToCSV_buttonX.Enabled = isEnable;
                PTT_CSVToConf_buttonX.Enabled = isEnable;
            }
            // Reached only when the tool-control flag is off.
            PTT_Lock_buttonX.Enabled = isEnable;
            PTT_CtrlAll_switchButton.Enabled = isEnable;
            PTT_Set_switchButton.Enabled = isEnable;
            PTT_JobName_switchButton.Enabled = isEnable;
            PTT_Controller_switchButton.Enabled = isEnable;
            PTT_Barcode_switchButton.Enabled = isEnable;
           
            PTT_Set_groupBox.Enabled = isEnable;
            PTT_JobName_groupBox.Enabled = isEnable;
            PTT_Controller_groupBox.Enabled = isEnable;
            PTT_Barcode_groupBox.Enabled = isEnable;

            PTT_Guide_buttonX1.Enabled = isEnable;
            PTT_Guide_buttonX2.Enabled = isEnable;
            PTT_Guide_buttonX3.Enabled = isEnable;
            // Guide button 4 is enabled only when isEnable is true and the device type is "4";
            // with any other type it is disabled.
            PTT_Guide_buttonX4.Enabled = isEnable && SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_DI_Stru.DeviceType == "4";
            // Each group box is set again to isEnable only while its switch is on.
            if (PTT_Set_switchButton.Value) PTT_Set_groupBox.Enabled = isEnable;
            if (PTT_JobName_switchButton.Value) PTT_JobName_groupBox.Enabled = isEnable;
            if (PTT_Controller_switchButton.Value) PTT_Controller_groupBox.Enabled = isEnable;
            if (PTT_Barcode_switchButton.Value) PTT_Barcode_groupBox.Enabled = isEnable;
        }
    }
}
