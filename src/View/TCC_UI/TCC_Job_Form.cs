/*
 * Shows and edits a single job's settings (id, name, reverse direction, force and rpm) as one row
 * in a grid, in English, traditional or simplified Chinese. A caller takes the shared instance,
 * sets the language with GetLanguageType, then calls LoadingInit, which fills the grid through
 * RefreshDisplay from a job dictionary keyed by JobID * 1000. Save checks the row, copies it into
 * the shared ST_Define control structure and asks MainController to write the job sequence list.
 * Read clears the grid and asks MainController to read it. Both leave the buttons disabled until
 * StatusDisplay re-enables them and resets SetJobSeqType to 0. The grid's button column opens
 * TCC_Program_Form as a modal dialog for sequence editing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Form_MAIN.Src.Controller;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using System.Text.RegularExpressions;

/////==============================
//[工作項目編輯操作介面資訊]
/////==============================
namespace Form_MAIN.Src.View.TCC_UI
{
    public partial class TCC_Job_Form : Form
    {
        //********************
        //[自定義表單建構子]
        //********************
        #region // init

        #region //SingleTon
        private static TCC_Job_Form _singleton;
        /// <summary>
        /// Creates the form on first call and returns that same object on every later call, so all
        /// callers share its fields and grid.
        /// </summary>
        public static TCC_Job_Form Instance()
        {
            if (_singleton == null)
            {
                _singleton = new TCC_Job_Form();
            }
            return _singleton;
        }
        #endregion //SingleTon

        public int My_Language;
        public int My_AuthorityLevel;   //Used to hold the current authority level status
        public UserControl My_Product_UI = new UserControl();
        public int My_JobID;
        /// <summary>
        /// Sent as SetJobSeqType by both Save and Read; StatusDisplay sets that shared field back
        /// to 0.
        /// </summary>
        private readonly int My_CurJobSeqType = 1;//工作循環模式設定
        /// <summary>
        /// Keyed by JobID * 1000; LoadData reads only the entry for My_JobID.
        /// </summary>
        public Dictionary<int, TCC_Job_Struct> My_JobList = new Dictionary<int, TCC_Job_Struct>();//工作參數設定項目
        public string[] DataGridValueInfo;

        /// <summary>
        /// Keys are Column_Name values, which also serve as the error codes returned by
        /// AllDataCheck, so DisplayErrorMessage can name the failing column from them.
        /// </summary>
        public Dictionary<int, string> DataGridViewName = new Dictionary<int, string>()
        {
            { (int) Column_Name.job_id, "job id" },
            { (int) Column_Name.job_name, "job name" },
            { (int) Column_Name.direction, "reverse direction" },
            { (int) Column_Name.force, "reverse force" },
            { (int) Column_Name.rpm, "reverse rpm(%)" },
        };
        public Dictionary<int, string> DataGridViewNameTW = new Dictionary<int, string>()
        {
            { (int) Column_Name.job_id, "工作編號" },
            { (int) Column_Name.job_name, "工作名稱"},
            { (int) Column_Name.direction, "拆螺絲方向" },
            { (int) Column_Name.force, "拆螺絲力道" },
            { (int) Column_Name.rpm, "拆螺絲轉速(%)" },
        };
        public Dictionary<int, string> DataGridViewNameCN = new Dictionary<int, string>()
        {
            { (int) Column_Name.job_id, "工作编号" },
            { (int) Column_Name.job_name, "工作名称" },
            { (int) Column_Name.direction, "拆螺丝方向" },
            { (int) Column_Name.force, "拆螺丝力道" },
            { (int) Column_Name.rpm, "拆螺丝转速(%)" },
        };
        #endregion //init

        //********************
        //[自定義表單載入函式]
        //********************
        #region // Function

        public TCC_Job_Form()
        {
            InitializeComponent();

            // KeyPreview lets the form see key presses before the focused control, so
            // TCC_Job_Form_KeyPress can close it on Esc even while the grid has focus.
            this.StartPosition = FormStartPosition.CenterParent;
            this.KeyPreview = true;
        }

        /// <summary>
        /// Call this before LoadingInit or FormInitial; both pick their texts from My_Language.
        /// </summary>
        public void GetLanguageType(int languageType)
        {
            My_Language = languageType;
        }

        private void UiTextInit()
        {
            // Any language value other than 1 or 2 falls through to English.
            switch (My_Language)
            {
                case 0:
                default:
                    Title_label.Text = "Job：";

                    Modify_button.Text = "Save";
                    Read_button.Text = "Read";
  
                    CountText_label.Text = "Count：";
                    Opetation_label.Text = "Last operation：";
                    Status_label.Text = "Not yet started";
                    break;
                case 1:
                    Title_label.Text = "工作：";

                    Modify_button.Text = "儲存";
                    Read_button.Text = "讀取";

                    CountText_label.Text = "數量：";
                    Opetation_label.Text = "最後操作：";
                    Status_label.Text = "尚未開始";
                    break;
                case 2:
                    Title_label.Text = "工作：";

                    Modify_button.Text = "储存";
                    Read_button.Text = "读取";

                    CountText_label.Text = "数量：";
                    Opetation_label.Text = "最后操作：";
                    Status_label.Text = "尚未开始";
                    break;
            }
        }

        /// <summary>
        /// Disables both buttons and shows the loading text. With isRead false the grid is not
        /// rebuilt, so the values typed by the user survive for WriteDataToJobList to read.
        /// </summary>
        public void FormInitial(bool isRead = true)
        {
            UiTextInit();
            ButtonOpenOrClose(false);
            if (isRead)
                DataGridViewInit();

            switch (My_Language)
            {
                case 0:
                default:
                    Status_label.Text = "Loading...";
                    break;
                case 1:
                    Status_label.Text = "加載中...";
                    break;
                case 2:
                    Status_label.Text = "加载中...";
                    break;
            }
            Status_label.ForeColor = Color.Black;
        }

        /// <summary>
        /// The window title is built from My_Language, so GetLanguageType must run first. The grid
        /// is only refilled when isThirdPacket is true; otherwise the list is stored for a later
        /// RefreshDisplay.
        /// </summary>
        public void LoadingInit(Color formColor, UserControl product_ui, int AuthorityLevel, int jobID, Dictionary<int, TCC_Job_Struct> jobList, bool isThirdPacket)
        {
            BackColor = formColor;
            dataGridView1.BackgroundColor = Color.MediumSeaGreen;
            My_Product_UI = product_ui;
            My_AuthorityLevel = AuthorityLevel;
            My_JobID = jobID;
            switch (My_Language)
            {
                case 0:
                default:
                    Text = "Job Setting(JobID: " + My_JobID.ToString() + ")";
                    break;
                case 1:
                    Text = "工作設置(工作編號: " + My_JobID.ToString() + ")";
                    break;
                case 2:
                    Text = "工作设置(工作编号: " + My_JobID.ToString() + ")";
                    break;
            }
            My_JobList = jobList;
            if (isThirdPacket)
                RefreshDisplay();
        }

        /// <summary>
        /// Rebuilds the columns before adding the row; after a load the count label shows 1, since
        /// LoadData adds one row.
        /// </summary>
        public void RefreshDisplay()
        {
            DataGridViewInit();
            LoadData();
            CountValue_label.Text = dataGridView1.Rows.Count.ToString();
        }

        /// <summary>
        /// Languages outside 0 to 2 use the English names; an unknown column number throws
        /// KeyNotFoundException from the dictionary.
        /// </summary>
        private string GetDataGridViewName(int ColumnNum)
        {
            switch (My_Language)
            {
                case 0:
                    return DataGridViewName[ColumnNum];
                case 1:
                    return DataGridViewNameTW[ColumnNum];
                case 2:
                    return DataGridViewNameCN[ColumnNum];
            }
            return DataGridViewName[ColumnNum];
        }

        /// <summary>
        /// Builds six columns whose grid indexes differ from Column_Name values: 0 job id (read
        /// only), 1 job name, 2 edit button, 3 direction, 4 force, 5 rpm. Clearing the columns
        /// first lets the method be called again without duplicating them.
        /// </summary>
        public void DataGridViewInit()
        {
            dataGridView1.Columns.Clear();
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.ColumnCount = 0;

            int i = -1;
            // Raising ColumnCount by one appends a plain text column, which is then named through
            // its index.
            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++i].Name = GetDataGridViewName((int)Column_Name.job_id);
            dataGridView1.Columns[GetDataGridViewName((int)Column_Name.job_id)].ReadOnly = true;

            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++i].Name = GetDataGridViewName((int)Column_Name.job_name);
            DataGridViewButtonColumn btn = new DataGridViewButtonColumn();
            switch (My_Language)
            {
                case 0:
                default:
                    btn.HeaderText = "Seq. Edit";
                    btn.Text = "Edit";
                    break;
                case 1:
                    btn.HeaderText = "工序編輯";
                    btn.Text = "編輯";
                    break;
                case 2:
                    btn.HeaderText = "工序编辑";
                    btn.Text = "编辑";
                    break;
            }
            btn.Name = "btn";
            btn.UseColumnTextForButtonValue = true;
            dataGridView1.Columns.Add(btn);
            // Columns.Add does not go through ++i, so the index is advanced here to keep i
            // pointing at the button column before the next three text columns.
            i += 1;

            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++i].Name = GetDataGridViewName((int)Column_Name.direction);

            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++i].Name = GetDataGridViewName((int)Column_Name.force);

            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++i].Name = GetDataGridViewName((int)Column_Name.rpm);
        }

        private void LoadData()
        {
            // The job dictionary stores each job under its id times 1000, so job 3 is read from
            // key 3000; a missing key throws KeyNotFoundException.
            int dict_key = My_JobID * 1000;
            string[] row = new string[20];
            int i = -1;
            row[++i] = My_JobList[dict_key].JobID;
            row[++i] = My_JobList[dict_key].JobName;
            // Leaves the button column's slot empty so Direction, Force and RPM line up with grid
            // indexes 3, 4 and 5.
            ++i;
            row[++i] = My_JobList[dict_key].Direction;
            row[++i] = My_JobList[dict_key].Force;
            row[++i] = My_JobList[dict_key].RPM;

            DataGridValueInfo = row;
            dataGridView1.Rows.Add(DataGridValueInfo);

            // Selects the job name cell so the user starts on the first editable value.
            if (dataGridView1.Rows.Count > 0)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[1];
                dataGridView1.CurrentRow.Selected = true;
            }
        }

        public void ButtonOpenOrClose(bool isEnable)
        {
            // Save is enabled only for the Administrator level; Read needs no authority check.
            Modify_button.Enabled = isEnable && My_AuthorityLevel == (int)SmartToolsrDefine.AuthorityLevel.Administrator;
            Read_button.Enabled = isEnable;
        }

        /// <summary>
        /// Returns 0 on success or when the grid has no rows or columns, -1 when any cell is null,
        /// or the AllDataCheck code otherwise. Only row 0 is read, and the cell indexes follow the
        /// column order of DataGridViewInit.
        /// </summary>
        private int WriteDataToJobList()
        {
            if (dataGridView1.Rows.Count > 0 && dataGridView1.Columns.Count > 0)
            {
                if (IsDataGridViewRowsNull())
                    return -1;

                int i = -1;
                int dict_key = My_JobID * 1000;
                TCC_Job_Struct columnItems = new TCC_Job_Struct
                {
                    JobID = dataGridView1.Rows[0].Cells[++i].Value.ToString(),//工作編號
                    JobName = dataGridView1.Rows[0].Cells[++i].Value.ToString()//工作名稱
                };
                // Steps over the button column at index 2.
                ++i;
                columnItems.Direction = dataGridView1.Rows[0].Cells[++i].Value.ToString();
                columnItems.Force = dataGridView1.Rows[0].Cells[++i].Value.ToString();
                columnItems.RPM = dataGridView1.Rows[0].Cells[++i].Value.ToString();

                int errorMsg = AllDataCheck(columnItems);
                if (errorMsg == 0)
                {
                    // The checked values go into the shared control structure's JobList, not into
                    // My_JobList, and only when every check passed.
                    ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobList[dict_key] = columnItems;
                }
                else
                    return errorMsg;

                // Records which job the following write request is for.
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobIDWrite = My_JobID.ToString();
            }
            return 0;
        }

        private bool IsDataGridViewRowsNull()
        {
            // Checks every cell of every row; a single null value makes the save fail with -1.
            int ColumnCount = dataGridView1.ColumnCount;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                for (int i = 0; i < ColumnCount; i++)
                {
                    if (row.Cells[i].Value == null)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns 0 when all values are valid, 2 to 5 for the first failing column in Column_Name
        /// numbering, or 99 when a conversion throws. All four values are parsed before any range
        /// test, so a non-numeric rpm gives 99 even when the name is also invalid.
        /// </summary>
        private int AllDataCheck(TCC_Job_Struct jobList)
        {
            try
            {
                // The limit of 6 is counted in bytes of Encoding.Default, so a character that
                // takes several bytes uses up more than one of the 6.
                int job_name_length = Encoding.Default.GetByteCount(jobList.JobName);
                int direction_value = Convert.ToInt32(jobList.Direction);
                int force_value = Convert.ToInt32(jobList.Force);
                int rpm_value = Convert.ToInt32(jobList.RPM);
                // The pattern matches when the name ends with one or more characters outside the
                // CJK ideograph range U+4E00 to U+9FFF. "AB" matches and passes; "A工" ends in an
                // ideograph, does not match, and is rejected with 2.
                bool CN_char = !Regex.IsMatch(jobList.JobName, @"[^\u4e00-\u9fff]+$");
                
                if (job_name_length > 6 || job_name_length < 1 || CN_char)
                    return 2;
                // Direction must be 0 or 1, matching the tooltip's CCW/CW choices.
                if (direction_value > 1 || direction_value < 0)
                    return 3;
                // Force and rpm share the range 0 to 10, where 0 means the reverse step is
                // stopped.
                if (force_value > 10 || force_value < 0)
                    return 4;
                if (rpm_value > 10 || rpm_value < 0)
                    return 5;
            }
            catch
            {
                return 99;
            }

            return 0;
        }

        /// <summary>
        /// Ends an operation: shows the message in the given colour, re-enables the buttons and
        /// clears SetJobSeqType.
        /// </summary>
        public void StatusDisplay(string msg, Color color)
        {
            Status_label.Text = msg;
            Status_label.ForeColor = color;
            ButtonOpenOrClose(true);
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SetJobSeqType = 0;
        }

        /// <summary>
        /// Message language follows the connection settings' LanguageType, not My_Language. Codes 1
        /// to 98 are looked up as Column_Name keys, so code 3 reports the "reverse direction"
        /// field.
        /// </summary>
        private void DisplayErrorMessage(int errorNum)
        {
            string ErrMsg;
            if (errorNum == -1)
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case 0:
                    default:
                        ErrMsg = "The field does not allow null values!";
                        break;
                    case 1:
                        ErrMsg = "欄位不能有空值!";
                        break;
                    case 2:
                        ErrMsg = "栏位不能有空值!";
                        break;
                }
            }
            else if (errorNum > 0 && errorNum < 99)
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case 0:
                    default:
                        ErrMsg = "Field '" + DataGridViewName[errorNum] + "' value is not a valid value!";
                        break;
                    case 1:
                        ErrMsg = "欄位 '" + DataGridViewNameTW[errorNum] + "' 值不是有效值!";
                        break;
                    case 2:
                        ErrMsg = "栏位 '" + DataGridViewNameCN[errorNum] + "' 值不是有效值!";
                        break;
                }
            }
            else if (errorNum == 99)
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case 0:
                    default:
                        ErrMsg = "Field handling exception!";
                        break;
                    case 1:
                        ErrMsg = "貼上數值或貼上長度異常!";
                        break;
                    case 2:
                        ErrMsg = "贴上数值或贴上长度异常!";
                        break;
                }
            }
            else
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case 0:
                    default:
                        ErrMsg = "Other Fail!";
                        break;
                    case 1:
                        ErrMsg = "其它異常!";
                        break;
                    case 2:
                        ErrMsg = "其他异常!";
                        break;
                }
            }
            switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case 0:
                default:
                    MessageBox.Show(ErrMsg, "Save failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 1:
                    MessageBox.Show(ErrMsg, "儲存異常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 2:
                    MessageBox.Show(ErrMsg, "储存异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }
        /// <summary>
        /// idx is the grid column index, not a Column_Name value; column 2, the button, has no case
        /// and gets an empty string.
        /// </summary>
        private string GetToolTipText(int idx)
        {
            string msg = String.Empty;
            switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                //Read only & possible value ranges
                case 0:
                default:
                    switch (idx)
                    {
                        case 0: msg = "[Read Only]"; break;
                        case 1: msg = "Range:[1-6 char]"; break;
                        case 3: msg = "Range:[0:CCW 1:CW]"; break;
                        case 4: msg = "Range:[0:Unscrew Stop 1-10:Power]"; break;
                        case 5: msg = "Range:[0:Unscrew Stop 1-10:10%-100%]"; break;
                    }
                    break;
                case 1:
                    switch (idx)
                    {
                        case 0: msg = "[唯讀]"; break;
                        case 1: msg = "範圍:[1-6 字元]"; break;
                        case 3: msg = "範圍:[0:逆時針 1:順時針]"; break;
                        case 4: msg = "範圍:[0:停用 1-10:力道]"; break;
                        case 5: msg = "範圍:[0:停用 1-10:10%-100%]"; break;
                    }
                    break;
                case 2:
                    switch (idx)
                    {
                        case 0: msg = "[唯读]"; break;
                        case 1: msg = "范围:[1-6 字符]"; break;
                        case 3: msg = "范围:[0:逆时针 1:顺时针]"; break;
                        case 4: msg = "范围:[0:停用 1-10:力道]"; break;
                        case 5: msg = "范围:[0:停用 1-10:10%-100%]"; break;
                    }
                    break;
            }
            return msg;
        }
        /// <summary>
        /// Starts at 1 so the values can double as non-zero error codes from AllDataCheck.
        /// </summary>
        private enum Column_Name { job_id = 1, job_name, direction, force, rpm };
        #endregion // Function

        //********************
        //[自定義表單事件處理]
        //********************
        #region // Event

        private void Modify_button_Click(object sender, EventArgs e)
        {
            // Passing false keeps the edited grid intact; rebuilding here would lose the values
            // before they are read.
            FormInitial(false);

            int nerrorMsg = WriteDataToJobList();
            if (nerrorMsg != 0)
            {
                // On failure the edits are discarded: the grid is rebuilt and reloaded from
                // My_JobList, and StatusDisplay re-enables the buttons.
                DisplayErrorMessage(nerrorMsg);
                DataGridViewInit();
                LoadData();
                string failMsg;
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case 0:
                    default:
                        failMsg = "Save failed";
                        break;
                    case 1:
                        failMsg = "儲存異常";
                        break;
                    case 2:
                        failMsg = "储存异常";
                        break;
                }
                StatusDisplay(failMsg, Color.Red);
                return;
            }
            // Request parameters must be set in the shared structure before the controller is
            // asked to send the write.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SetJobSeqType = My_CurJobSeqType;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqStart = "1";
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqCount = "5";
            MainController.Instance().TCC_Send_Write_JobSeqList();

            // Buttons stay disabled after a successful send until StatusDisplay is called.
            if (dataGridView1.Rows.Count > 0)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[1];
                dataGridView1.CurrentRow.Selected = true;
            }
        }

        private void Read_button_Click(object sender, EventArgs e)
        {
            // Rebuilding the grid clears its rows, so it stays empty until RefreshDisplay runs
            // again.
            FormInitial();

            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SetJobSeqType = My_CurJobSeqType;
            MainController.Instance().TCC_Send_Read_JobSeqList();
        }

        private void DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Rows.Count > 0)
            {
                // Negative indexes come from header clicks, which are ignored.
                if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0))//只能點選按鈕
                {
                    if (dataGridView1.Columns[e.ColumnIndex] is DataGridViewButtonColumn)//只有按鈕功能
                    {
                        TCC_Program_Form.Instance().GetLanguageType(My_Language);
                        // Opens the sequence editor with the shared structure's SeqList, not with
                        // data from this form's grid.
                        TCC_Program_Form.Instance().LoadingInit(this.BackColor, My_Product_UI, My_AuthorityLevel, My_JobID, ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqList, true);
                        // ShowDialog blocks until the editor closes, after which the first row's
                        // name cell is selected again.
                        TCC_Program_Form.Instance().ShowDialog();

                        if (dataGridView1.Rows.Count > 0)
                        {
                            dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[1];
                            dataGridView1.CurrentRow.Selected = true;
                        }
                    }
                }
            }
        }

        private void TCC_Job_Form_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void TCC_Job_Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)//Esc
            {
                this.Close();
            }
        }

        private void DataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report negative indexes and get no tooltip.
            if (dataGridView1.Rows.Count > 0 && e.ColumnIndex >= 0 && e.RowIndex >=0)
            {
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];//Mouse Point
                // Column 2, the edit button, is left without a tooltip.
                switch (e.ColumnIndex)
                {
                    case 0:
                        cell.ToolTipText = GetToolTipText(0);
                        break;
                    case 1:
                        cell.ToolTipText = GetToolTipText(1);
                        break;
                    case 3:
                        cell.ToolTipText = GetToolTipText(3);
                        break;
                    case 4:
                        cell.ToolTipText = GetToolTipText(4);
                        break;
                    case 5:
                        cell.ToolTipText = GetToolTipText(5);
                        break;
                }
            }
        }
        #endregion // Event
    }
}
