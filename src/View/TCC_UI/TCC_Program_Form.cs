/*
 * Shows and edits the tightening sequences of one job in a grid, with texts in English,
 * traditional Chinese or simplified Chinese. A caller sets the language through GetLanguageType
 * and passes the job number, authority level and sequence dictionary through LoadingInit.
 * DataGridViewInit builds the columns and LoadData fills them from that dictionary. Saving reads
 * every row back, checks it with AllDataCheck, writes accepted rows into the shared ST_Define
 * sequence list and asks MainController to send them; reading empties the grid and asks
 * MainController for the list again. FormInitial disables the buttons when an operation starts,
 * and only StatusDisplay enables them again. Grid column positions, Column_Name values, tooltip
 * indices and the save error codes all line up, so they must change together.
 */
using Form_MAIN.Src.Controller;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using LanguageType = Form_MAIN.Src.Controller.LanguageType;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Form_MAIN.Src.View.TCC_UI
{
    public class TCC_Program_Form : Form
    {
        //宣告本身Class為Singleton類型,避免重複建構
        //利用private static特性,只能透過Instance方式使用,SingleTon實作
        private static TCC_Program_Form _singleton = null;
        /// <summary>
        /// Selected UI language as a LanguageType value, set through GetLanguageType.
        /// GetToolTipText, PasteClipboard, DisplayErrorMessage and the save-failure status read the
        /// language from ST_Define instead.
        /// </summary>
        public int My_Language = 0;
        /// <summary>
        /// Starts at Administrator and is replaced in LoadingInit; ButtonOpenOrClose enables Save
        /// only while it equals Administrator.
        /// </summary>
        public int My_AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.Administrator;
        /// <summary>
        /// Job number shown in the title and used as the thousands part of every sequence key, so
        /// job 3 owns keys from 3000 upward; see LoadData and WriteDataToJobList.
        /// </summary>
        public int My_JobID = 0;
        public UserControl My_Product_UI = new UserControl();
        /// <summary>
        /// Sequences of the current job, keyed by JobID * 1000 + seq * 10.
        /// </summary>
        public Dictionary<int, TCC_Seq_Struct> My_SeqList = new Dictionary<int, TCC_Seq_Struct>();
        /// <summary>
        /// Highest sequence number LoadData will show: keys whose offset divided by 10 exceeds 15
        /// are skipped.
        /// </summary>
        private readonly int My_SeqMaxCount = 15;
        /// <summary>
        /// Row buffer rebuilt for each row in LoadData. Slot 2 stays null because that position is
        /// the Edit button column, which shows the column text instead of a cell value.
        /// </summary>
        public string[] DataGridValueInfo;
        /// <summary>
        /// Row and column remembered from the last click or save, so StatusDisplay and
        /// Save_button_Click can put the selection back after the grid is rebuilt.
        /// </summary>
        public int My_RowIndex = 0;
        public int My_ColIndex = 0;
        /// <summary>
        /// English headers keyed by Column_Name value. The chosen header also becomes the column's
        /// Name, so it is the key for Columns[...] lookups and for the column test in
        /// DataGridViewSort. DisplayErrorMessage indexes this table with the error code from
        /// AllDataCheck.
        /// </summary>
        public Dictionary<int, string> DataGridViewName = new Dictionary<int, string>()
        {
            { (int)Column_Name.seq_id, "seq. id" },
            { (int)Column_Name.seq_name , "seq. name" },
            { (int)Column_Name.TighteningRepeat, "Tightening Repeat" },
            { (int)Column_Name.JointType, "Joint Type" },
            { (int)Column_Name.TorqueUnit , "Torque Unit" },
            { (int)Column_Name.NGStop , "NG Stop" },
            { (int)Column_Name.OKALLStop , "OKALL Stop" },
            { (int)Column_Name.OKAlarmTime , "OK Time" },
            { (int)Column_Name.OKALLAlarmTime , "OKALL Alarm Time" },
            { (int)Column_Name.KValue , "K Value" },
            { (int)Column_Name.TorqueOffset , "Offset" }
        };
        /// <summary>
        /// Traditional Chinese headers with the same keys as DataGridViewName. A key missing here
        /// would make GetDataGridViewName throw KeyNotFoundException.
        /// </summary>
        public Dictionary<int, string> DataGridViewNameTW = new Dictionary<int, string>()
        {
            { (int)Column_Name.seq_id, "工序編號" },
            { (int)Column_Name.seq_name , "工序名稱" },
            { (int)Column_Name.TighteningRepeat, "鎖付顆數" },
            { (int)Column_Name.JointType, "結合類型" },
            { (int)Column_Name.TorqueUnit , "扭力單位" },
            { (int)Column_Name.NGStop , "NG停止" },
            { (int)Column_Name.OKALLStop , "OKALL停止" },
            { (int)Column_Name.OKAlarmTime , "OK one信號持續時間" },
            { (int)Column_Name.OKALLAlarmTime , "OKALL信號持續時間" },
            { (int)Column_Name.KValue , "K值" },
            { (int)Column_Name.TorqueOffset , "扭力補償" }
        };
        /// <summary>
        /// Simplified Chinese headers, keyed the same way as the other two tables.
        /// </summary>
        public Dictionary<int, string> DataGridViewNameCN = new Dictionary<int, string>()
        {
            { (int)Column_Name.seq_id, "工序编号" },
            { (int)Column_Name.seq_name , "工序名称" },
            { (int)Column_Name.TighteningRepeat, "锁付颗数" },
            { (int)Column_Name.JointType, "结合类型" },
            { (int)Column_Name.TorqueUnit , "扭力单位" },
            { (int)Column_Name.NGStop , "NG停止" },
            { (int)Column_Name.OKALLStop , "OKALL停止" },
            { (int)Column_Name.OKAlarmTime , "OK one信号持续时间" },
            { (int)Column_Name.OKALLAlarmTime , "OKALL信号持续时间" },
            { (int)Column_Name.KValue , "K值" },
            { (int)Column_Name.TorqueOffset , "扭力补偿" }
        };

        private System.ComponentModel.IContainer components = null;
        private Panel panel4;
        /// <summary>
        /// Grid holding one row per sequence; it is internal, so other classes in the assembly can
        /// reach it.
        /// </summary>
        internal DataGridView dataGridView1;
        private Panel panel1;
        private Panel panel2;
        private CheckBox Show_CheckBox1;
        private Label Status_label;
        private Label Opetation_label;
        private Button Modify_button;
        private Button Read_button;
        private Label CountValue_label;
        private Label CountText_label;
        internal Label Title_label;

        /// <summary>
        /// Logical field numbers 1 to 11. DataGridViewInit puts the Edit button column at grid
        /// index 2, so seq_id and seq_name sit at value - 1 (indices 0 and 1), while
        /// TighteningRepeat through TorqueOffset sit exactly at their value (indices 3 to 11).
        /// AllDataCheck also returns these values as error codes.
        /// </summary>
        private enum Column_Name : int
        {
            seq_id = 1,
            seq_name = 2,
            TighteningRepeat = 3,
            JointType = 4,
            TorqueUnit = 5,
            NGStop = 6,
            OKALLStop = 7,
            OKAlarmTime = 8,
            OKALLAlarmTime = 9,
            KValue = 10,
            TorqueOffset = 11,
        }

        //Construction
        public TCC_Program_Form()
        {
            // InitializeComponent must run first, because the later property settings and every
            // other method expect the designer controls to exist.
            InitializeComponent();

            //這樣寫,是為了要讓子視窗可以相對父視窗為主,開啟於視窗的中間
            StartPosition = FormStartPosition.CenterParent;
            // KeyPreview lets TCC_Seq_Form_KeyPress see Escape and Ctrl+V even while the grid has
            // focus.
            KeyPreview = true;
        }

        //取得SingleTon實體,讓Program.cs可以透過靜態成員,進行初始化實體
        public static TCC_Program_Form Instance()
        {
            // The first call builds the form and every later call returns that same instance, so
            // fields such as My_JobID and My_RowIndex keep their values between showings.
            if (_singleton == null)
            {
                _singleton = new TCC_Program_Form();
            }
            return _singleton;
        }

        /// <summary>
        /// Despite its name, this stores the language and relabels the fixed controls. Grid headers
        /// keep the old language until DataGridViewInit runs again.
        /// </summary>
        public void GetLanguageType(int languageType)
        {
            My_Language = languageType;
            UiTextInit();
        }

        /// <summary>
        /// Sets the texts of the fixed controls for My_Language; unknown language values fall into
        /// the English branch through the shared default label.
        /// </summary>
        private void UiTextInit()
        {
            switch (My_Language)
            {
                case (int)LanguageType.English:
                default:
                    Title_label.Text = "Seq.：";
                    Modify_button.Text = "Save";
                    Read_button.Text = "Read";
                    CountText_label.Text = "Count：";
                    Opetation_label.Text = "Last operation：";
                    Show_CheckBox1.Text = "Show only running";
                    break;
                case (int)LanguageType.TW_Chinese:
                    Title_label.Text = "工序：";
                    Modify_button.Text = "儲存";
                    Read_button.Text = "讀取";
                    CountText_label.Text = "數量：";
                    Opetation_label.Text = "最後操作：";
                    Show_CheckBox1.Text = "僅顯示運行";
                    break;
                case (int)LanguageType.CN_Chinese:
                    Title_label.Text = "工序：";
                    Modify_button.Text = "储存";
                    Read_button.Text = "读取";
                    CountText_label.Text = "数量：";
                    Opetation_label.Text = "最后操作：";
                    Show_CheckBox1.Text = "僅顯示运行";
                    break;
            }
        }

        public void FormInitial(bool isRead = true)
        {
            // From here the buttons stay disabled until StatusDisplay runs, so a second Save or
            // Read cannot start while one is pending.
            ButtonOpenOrClose(false);
            // With isRead the columns are rebuilt, which empties the grid. Save passes false so
            // the user's edited rows stay in place for WriteDataToJobList.
            if (isRead)
            {
                DataGridViewInit();
            }

            switch (My_Language)
            {
                case (int)LanguageType.English:
                default:
                    Status_label.Text = "Loading...";
                    break;
                case (int)LanguageType.TW_Chinese:
                    Status_label.Text = "加載中...";
                    break;
                case (int)LanguageType.CN_Chinese:
                    Status_label.Text = "加载中...";
                    break;
            }
            Status_label.ForeColor = Color.Black;
        }

        /// <summary>
        /// Takes the data for one job. formColor paints the form, while the grid background is
        /// always MediumSeaGreen. A call with isThirdPacket false only stores the values; a call
        /// with true, or RefreshDisplay, fills the grid.
        /// </summary>
        public void LoadingInit(Color formColor, UserControl product_ui, int AuthorityLevel, int jobID, Dictionary<int, TCC_Seq_Struct> seqList, bool isThirdPacket)
        {
            BackColor = formColor;
            this.dataGridView1.BackgroundColor = Color.MediumSeaGreen;
            My_Product_UI = product_ui;
            My_AuthorityLevel = AuthorityLevel;
            My_JobID = jobID;

            switch (My_Language)
            {
                case (int)LanguageType.English:
                default:
                    Text = "Sequence Setting(JobID: " + My_JobID.ToString() + ")";
                    break;
                case (int)LanguageType.TW_Chinese:
                    Text = "工序設置(工作編號: " + My_JobID.ToString() + ")";
                    break;
                case (int)LanguageType.CN_Chinese:
                    Text = "工序设置(工作编号: " + My_JobID.ToString() + ")";
                    break;
            }

            // Only the reference is kept, so later changes to the caller's dictionary show up on
            // the next RefreshDisplay.
            My_SeqList = seqList;

            //若是取得第三包資料,則進行屬性顯示
            if (isThirdPacket == true)
            {
                RefreshDisplay();
            }
        }

        /// <summary>
        /// Rebuilds the columns, which empties the rows, before LoadData appends. The count shown
        /// is the number of rows left after the running-only filter, not the size of My_SeqList.
        /// </summary>
        public void RefreshDisplay()
        {
            DataGridViewInit();
            LoadData();
            CountValue_label.Text = dataGridView1.Rows.Count.ToString();
        }

        /// <summary>
        /// Returns the header for a Column_Name value in My_Language; unknown languages get
        /// English.
        /// </summary>
        private string GetDataGridViewName(int ColumnNum)
        {
            switch (My_Language)
            {
                case (int)LanguageType.English:
                default:
                    // All eleven Column_Name values are present in each of the three tables, so
                    // enum values never miss here.
                    return DataGridViewName[ColumnNum];
                case (int)LanguageType.TW_Chinese:
                    return DataGridViewNameTW[ColumnNum];
                case (int)LanguageType.CN_Chinese:
                    return DataGridViewNameCN[ColumnNum];
            }
        }

        public void DataGridViewInit()
        {
            // With no columns the grid can hold no rows, so this call is a full reset before
            // LoadData appends rows.
            dataGridView1.Columns.Clear();
            dataGridView1.AllowUserToAddRows = false;

            //--------------------------------
            // Column 工序編號
            //--------------------------------
            dataGridView1.ColumnCount = 0;
            // itemNum tracks the index of the column just added; it starts at -1 so the first
            // pre-increment names index 0.
            int itemNum = -1;

            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++itemNum].Name = GetDataGridViewName((int)Column_Name.seq_id);
            // Sequence ids come from the key scheme and are not editable. The lookup by Name works
            // because the name was set on the previous line.
            dataGridView1.Columns[GetDataGridViewName((int)Column_Name.seq_id)].ReadOnly = true;

            //--------------------------------
            // Column 工序名稱
            //--------------------------------
            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++itemNum].Name = GetDataGridViewName((int)Column_Name.seq_name);

            //--------------------------------
            // Button 工序編輯
            //--------------------------------
            DataGridViewButtonColumn buttonColumn = new DataGridViewButtonColumn();
            // The Edit button column is appended by Columns.Add at index 2. CellClick recognises
            // it by the name btn1, not by its header text, which differs per language.
            switch (My_Language)
            {
                case (int)LanguageType.English:
                default:
                    buttonColumn.HeaderText = "Step. Edit";
                    buttonColumn.Text = "Edit";
                    break;
                case (int)LanguageType.TW_Chinese:
                    buttonColumn.HeaderText = "步驟編輯";
                    buttonColumn.Text = "編輯";
                    break;
                case (int)LanguageType.CN_Chinese:
                    buttonColumn.HeaderText = "步骤编辑";
                    buttonColumn.Text = "编辑";
                    break;
            }
            buttonColumn.Name = "btn1";
            // Every button shows the column Text, so rows need no value of their own in this
            // column.
            buttonColumn.UseColumnTextForButtonValue = true;
            dataGridView1.Columns.Add(buttonColumn);

            //--------------------------------
            // Column 鎖付顆數
            //--------------------------------
            itemNum++;
            // The itemNum++ just before this accounts for the button column at index 2, so the
            // next pre-increment names index 3. Raising ColumnCount appends a text column at the
            // end.
            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++itemNum].Name = GetDataGridViewName((int)Column_Name.TighteningRepeat);

            //--------------------------------
            // Column 結合類型
            //--------------------------------
            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++itemNum].Name = GetDataGridViewName((int)Column_Name.JointType);
            // Joint type is hidden but still present: LoadData and WriteDataToJobList carry its
            // value, and PasteClipboard steps over it.
            dataGridView1.Columns[itemNum].Visible = false;

            //--------------------------------
            // Column 扭力單位
            //--------------------------------
            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++itemNum].Name = GetDataGridViewName((int)Column_Name.TorqueUnit);

            //--------------------------------
            // Column NG停止
            //--------------------------------
            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++itemNum].Name = GetDataGridViewName((int)Column_Name.NGStop);

            //--------------------------------
            // Column OKALL停止
            //--------------------------------
            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++itemNum].Name = GetDataGridViewName((int)Column_Name.OKALLStop);

            //--------------------------------
            // Column OK one信號持續時間
            //--------------------------------
            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++itemNum].Name = GetDataGridViewName((int)Column_Name.OKAlarmTime);

            //--------------------------------
            // Column OKALL信號持續時間
            //--------------------------------
            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++itemNum].Name = GetDataGridViewName((int)Column_Name.OKALLAlarmTime);

            //--------------------------------
            // Column K值
            //--------------------------------
            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++itemNum].Name = GetDataGridViewName((int)Column_Name.KValue);

            //--------------------------------
            // Column 扭力補償
            //--------------------------------
            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++itemNum].Name = GetDataGridViewName((int)Column_Name.TorqueOffset);
        }

        //依照授權層級,調整按鈕是否開啟
        private void ButtonOpenOrClose(bool isEnable)
        {
            // Save needs both the enable flag and Administrator authority; Read needs only the
            // flag.
            Modify_button.Enabled = isEnable && (My_AuthorityLevel == (int)SmartToolsrDefine.AuthorityLevel.Administrator);
            Read_button.Enabled = isEnable;
        }

        private void LoadData()
        {
            // Sequence keys are JobID * 1000 + seq * 10. For job 3, key 3020 gives offset 20 (seq
            // 2) and is shown. Key 3000 (offset 0), keys of job 2 (negative offsets) and key 3160
            // (160 / 10 = 16 > 15) are skipped.
            int firstSeqID = My_JobID * 1000;
            int count = 0;
            if (My_SeqList.Count > 0)
            {
                foreach (int dic_key in My_SeqList.Keys)
                {
                    int eachSeqID = dic_key - firstSeqID;
                    if ((eachSeqID > 0) && ((eachSeqID / 10) <= My_SeqMaxCount))
                    {
                        // When the running-only box is ticked, sequences whose TighteningRepeat is
                        // the string "0" are left out.
                        if (Show_CheckBox1.Checked != true || My_SeqList[dic_key].TighteningRepeat != "0")
                        {
                            // A fresh array for each row. The slot order must match the column
                            // order built by DataGridViewInit.
                            DataGridValueInfo = new string[20];
                            int itemNum = -1;
                            DataGridValueInfo[++itemNum] = My_SeqList[dic_key].SeqID;
                            DataGridValueInfo[++itemNum] = My_SeqList[dic_key].SeqName;
                            itemNum++;    //略過編輯按鈕欄位
                            DataGridValueInfo[++itemNum] = My_SeqList[dic_key].TighteningRepeat;
                            DataGridValueInfo[++itemNum] = My_SeqList[dic_key].JointType;
                            DataGridValueInfo[++itemNum] = My_SeqList[dic_key].TorqueUnit;
                            DataGridValueInfo[++itemNum] = My_SeqList[dic_key].NGStop;
                            DataGridValueInfo[++itemNum] = My_SeqList[dic_key].OKALLStop;
                            DataGridValueInfo[++itemNum] = My_SeqList[dic_key].OKAlarmTime;
                            DataGridValueInfo[++itemNum] = My_SeqList[dic_key].OKALLAlarmTime;
                            DataGridValueInfo[++itemNum] = My_SeqList[dic_key].KValue;
                            DataGridValueInfo[++itemNum] = My_SeqList[dic_key].TorqueOffset;
                            // Rows are appended in the dictionary's enumeration order; this method
                            // does not clear existing rows, so DataGridViewInit must run before
                            // it.
                            dataGridView1.Rows.Add(DataGridValueInfo);
                            count++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads every grid row back into TCC_Seq_Struct values and stores each checked row in the
        /// shared ST_Define sequence list. Returns 0 on success, -1 when any cell is null, 99 when
        /// a value cannot be converted, or the Column_Name value of the first field that fails
        /// AllDataCheck. These are the codes DisplayErrorMessage understands.
        /// </summary>
        private int WriteDataToJobList()
        {
            // An empty grid skips the loop but still sets JobIDWrite and returns 0.
            if ((dataGridView1.Rows.Count > 0) && (dataGridView1.Columns.Count > 0))
            {
                if (IsDataGridViewRowsNull())
                {
                    return -1;
                }

                int Count = dataGridView1.Rows.Count;
                for (int i = 0; i < Count; i++)
                {
                    TCC_Seq_Struct eachSeq = new TCC_Seq_Struct();
                    // The key is rebuilt from the seq id cell: job 3 with seq id 2 gives 3000 + 20
                    // = 3020, the same key LoadData accepts for that row.
                    int SeqID = Convert.ToInt32(dataGridView1.Rows[i].Cells[(int)Column_Name.seq_id - 1].Value);
                    int jobSeqID = My_JobID * 1000 + SeqID * 10;
                    int ItemNum = -1;
                    // Cells are read by position, so this order must match the columns built in
                    // DataGridViewInit and the slots filled in LoadData.
                    eachSeq.SeqID = dataGridView1.Rows[i].Cells[++ItemNum].Value.ToString();
                    eachSeq.SeqName = dataGridView1.Rows[i].Cells[++ItemNum].Value.ToString();
                    ItemNum++;    //忽略編輯按鈕的Null
                    eachSeq.TighteningRepeat = dataGridView1.Rows[i].Cells[++ItemNum].Value.ToString();
                    eachSeq.JointType = dataGridView1.Rows[i].Cells[++ItemNum].Value.ToString();
                    eachSeq.TorqueUnit = dataGridView1.Rows[i].Cells[++ItemNum].Value.ToString();
                    eachSeq.NGStop = dataGridView1.Rows[i].Cells[++ItemNum].Value.ToString();
                    eachSeq.OKALLStop = dataGridView1.Rows[i].Cells[++ItemNum].Value.ToString();
                    // Alarm times are rewritten with one decimal through "#0.0", so "2" becomes
                    // "2.0" and ".5" becomes "0.5". Text that is not a number ends the save with
                    // 99.
                    try
                    {
                        eachSeq.OKAlarmTime = Convert.ToDouble(dataGridView1.Rows[i].Cells[++ItemNum].Value.ToString()).ToString("#0.0");
                        eachSeq.OKALLAlarmTime = Convert.ToDouble(dataGridView1.Rows[i].Cells[++ItemNum].Value.ToString()).ToString("#0.0");
                    }
                    catch
                    {
                        return 99;
                    }
                    // SeqDisplay has no grid column and is written as "0" for every row.
                    eachSeq.SeqDisplay = "0";
                    eachSeq.KValue = dataGridView1.Rows[i].Cells[++ItemNum].Value.ToString();
                    eachSeq.TorqueOffset = dataGridView1.Rows[i].Cells[++ItemNum].Value.ToString();

                    // Rows are stored one at a time, so when a later row fails, the rows before it
                    // are already in the shared list.
                    int result = AllDataCheck(eachSeq);
                    if (result == 0)
                    {
                        ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqList[jobSeqID] = eachSeq;
                    }
                    else
                    {
                        return result;
                    }
                } 
            }
            // Reached only when every row passed, because any failure returns earlier.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobIDWrite = My_JobID.ToString();
            return 0;
        }

        /// <summary>
        /// Checks every cell of every row, across all ColumnCount columns including the hidden and
        /// button columns, and returns true at the first null Value.
        /// </summary>
        private bool IsDataGridViewRowsNull()
        {
            int colCount = dataGridView1.ColumnCount;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                for (int i = 0; i < colCount; i++)
                {
                    if (row.Cells[i].Value == null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Parses every field first, so any non-numeric text reaches the catch and returns 99
        /// before any range test. The range checks then run in column order, and the first failure
        /// returns its Column_Name value; 0 means every field is in range.
        /// </summary>
        private int AllDataCheck(TCC_Seq_Struct seqList)
        {
            try
            {
                // Name length is counted in bytes of Encoding.Default, not in characters, and must
                // be 1 to 6.
                int seqName_Num = Encoding.Default.GetByteCount(seqList.SeqName);
                int TighteningRepeat = Convert.ToInt32(seqList.TighteningRepeat);
                int JointType = Convert.ToInt32(seqList.JointType);
                int TorqueUnit = Convert.ToInt32(seqList.TorqueUnit);
                int NGStop = Convert.ToInt32(seqList.NGStop);
                int OKALLStop = Convert.ToInt32(seqList.OKALLStop);
                double OKAlarmTime = Convert.ToDouble(seqList.OKAlarmTime);
                double OKALLAlarmTime = Convert.ToDouble(seqList.OKALLAlarmTime);
                double KValue = Convert.ToDouble(seqList.KValue);
                double TorqueOffset = Convert.ToDouble(seqList.TorqueOffset);

                // The pattern matches only non-empty text with no character in U+4E00 to U+9FFF,
                // so a name containing any such ideograph is rejected. An empty name also fails
                // here, and the byte count rejects it as well.
                bool hasChinese = !(System.Text.RegularExpressions.Regex.IsMatch(seqList.SeqName, @"^[^\u4E00-\u9FFF]+$"));

                //SeqName 1-6碼
                if (((seqName_Num > 6) || (seqName_Num < 1)) || (hasChinese == true))
                {
                    return (int)Column_Name.seq_name;
                }

                //鎖付顆數 0-99
                if ((TighteningRepeat > 99) || (TighteningRepeat < 0))
                {
                    // A repeat count of 0 is allowed; it is the value the running-only filter
                    // hides.
                    return (int)Column_Name.TighteningRepeat;
                }

                //結合類型: 0, 2
                if ((JointType > 2) || (JointType < 0) || (JointType == 1))
                {
                    // Only 0 and 2 are accepted; 1 is rejected explicitly.
                    return (int)Column_Name.JointType;
                }

                // 扭力單位: 0:kgf.cm, 1: N.m, 2:Lbf.in, 3:kgf.m
                if ((TorqueUnit > 3) || (TorqueUnit < 0))
                {
                    return (int)Column_Name.TorqueUnit;
                }

                // NG停止: 0-9, 0 = 關閉
                if ((NGStop > 9) || (NGStop < 0))
                {
                    return (int)Column_Name.NGStop;
                }

                // OKALL停止: 0:OFF 1:ON
                if ((OKALLStop > 1) || (OKALLStop < 0))
                {
                    return (int)Column_Name.OKALLStop;
                }

                // OK one信號持續時間: 0.0-9.9 sec
                if ((OKAlarmTime > 9.9) || (OKAlarmTime < 0.0))
                {
                    // The times were already formatted to one decimal, so 9.94 becomes 9.9 and
                    // passes, while 9.96 becomes 10.0 and fails.
                    return (int)Column_Name.OKAlarmTime;
                }

                // OKALL信號持續時間: 0.0-9.9 sec
                if ((OKALLAlarmTime > 9.9) || (OKALLAlarmTime < 0.0))
                {
                    return (int)Column_Name.OKALLAlarmTime;
                }

                // K值範圍: 400 ~ 3000 *0.1 rad/sec^2 *N.m
                if ((KValue > 3000) || (KValue < 400))
                {
                    // Bounds are inclusive: 400 and 3000 pass, 399.9 does not.
                    return (int)Column_Name.KValue;
                }

                // 扭力補償: +-250
                if ((!((seqList.TorqueOffset.Contains("+")) || (seqList.TorqueOffset.Contains("-")))) || (TorqueOffset > 250) || (TorqueOffset < -250))
                {
                    // The offset text must contain a '+' or '-' and stay within ±250. "+10" and
                    // "-250" pass; "10" fails for the missing sign and "+251" for the range.
                    return (int)Column_Name.TorqueOffset;
                }

                return 0;
            }
            catch
            {
                // Any exception while parsing or matching maps to the generic code 99.
                return 99;
            }
        }

        /// <summary>
        /// 將ClipBoard內容貼到表格上
        /// </summary>
        /// <param name="dataGridView"></param>
        private void PasteClipboard(DataGridView dataGridView)
        {
            string[] lines;
            int row, col;
            int tableRowCount, selectRowCount, addRowCount;
            try
            {
                if (!Clipboard.ContainsText())
                    return;
                // Trailing CR/LF is trimmed so the final line break does not produce an empty row.
                // Splitting on '\n' leaves a '\r' at the end of each CRLF line, which is removed
                // later for each value.
                lines = Clipboard.GetText().TrimEnd('\r', '\n').Split('\n');
                // With no current cell, CurrentCell is null; the resulting exception is caught
                // below and shown as a paste error.
                row = dataGridView.CurrentCell.RowIndex;
                col = dataGridView.CurrentCell.ColumnIndex;

                tableRowCount = dataGridView.Rows.Count;  //資料表行數
                selectRowCount = lines.Length;
                // This is the number of rows needed past the end of the table. With 5 rows,
                // current row 3 and 4 pasted lines, 4 - (5 - 3) = 2 rows are added. Trailing line
                // breaks are trimmed first, so they add no empty line.
                addRowCount = Math.Max(0, selectRowCount - (tableRowCount - row));

                // Paste never writes column 0, so added rows get no seq id, and saving them ends
                // with code -1 from the null check.
                if (addRowCount > 0)  //剩下空間不夠放
                    dataGridView.Rows.Add(addRowCount);

                foreach (var line in lines)
                {
                    string[] vals = line.Split('\t');

                    int temp = col;
                    foreach (var val in vals)
                    {
                        // Hidden columns (the joint type) are stepped over, so pasted values fill
                        // only visible columns, in order.
                        while ((temp < dataGridView.Columns.Count) && (dataGridView.Columns[temp].Visible == false))
                        {
                            temp++;
                        }
                        // Values beyond the last column are dropped for that line.
                        if (temp >= dataGridView.Columns.Count)  //超過欄位邊界
                            break;
                        DataGridViewCell cell = dataGridView[temp, row];
                        // Column 0, the read-only seq id, is never overwritten, but it still uses
                        // up one pasted field: pasting "a\tb" at column 0 puts "b" into the name
                        // column. The Edit button column is visible, so a value landing at index 2
                        // is written into that cell.
                        if (temp > 0)
                        {
                            string temp_str = val.Replace("\r", ""); //\n是分行，\r是蓋過去
                            cell.Value = temp_str;
                        }
                        temp++;
                    }
                    // Each clipboard line moves down one grid row and starts again at the same
                    // column.
                    row++;
                }
            }catch(Exception)
            {
                Console.WriteLine("### Drop the exception ###");
                // This message uses the language in ST_Define, not My_Language.
                int languageType = ST_Define.conn_valueStruct.CommConnectStru.LanguageType;
                string message;
                string messageCaption;
                switch (languageType)
                {
                    case (int)LanguageType.English:
                    default:
                        message = "Paste the value or the length is abnormal!";
                        messageCaption = "Paste exception";
                        break;
                    case (int)LanguageType.TW_Chinese:
                        message = "貼上數值或貼上長度異常!";
                        messageCaption = "貼上異常";
                        break;
                    case (int)LanguageType.CN_Chinese:
                        message = "贴上数值或贴上长度异常!";
                        messageCaption = "贴上异常";
                        break;
                }
                MessageBox.Show(message, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Called when an operation finishes. It shows the result text, re-enables the buttons and
        /// restores the remembered selection. It expects My_RowIndex and My_ColIndex to still lie
        /// inside the grid.
        /// </summary>
        public void StatusDisplay(string msg, Color color)
        {
            Status_label.Text = msg;
            Status_label.ForeColor = color;
            ButtonOpenOrClose(true);
            // The page type goes back to SetJob here; Save and Read set it to SetSeq.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SetJobSeqType = (int)SetJobPageType.SetJob;
            if (dataGridView1.Rows.Count > 0)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[My_RowIndex].Cells[My_ColIndex];
                dataGridView1.CurrentRow.Selected = true;
            }
        }

        /// <summary>
        /// Turns a WriteDataToJobList code into a message: -1 for a null cell, 1 to 98 for a field
        /// name looked up by that value, 99 for a conversion failure, and anything else for a
        /// generic failure.
        /// </summary>
        private void DisplayErrorMessage(int errorNum)
        {
            string message;

            if(errorNum == -1)
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case (int)LanguageType.English:
                    default:
                        message = "The field does not allow null values!";
                        break;
                    case (int)LanguageType.TW_Chinese:
                        message = "欄位不能有空值!";
                        break;
                    case (int)LanguageType.CN_Chinese:
                        message = "栏位不能有空值!";
                        break;
                }
            }
            else if((errorNum > 0) && (errorNum < 99))
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case (int)LanguageType.English:
                    default:
                        // errorNum is a Column_Name value, so it indexes the header tables
                        // directly; code 10, for example, names the K value field.
                        message = "Field '" + DataGridViewName[errorNum] + "' value is not a valid value!";
                        break;
                    case (int)LanguageType.TW_Chinese:
                        message = "欄位 '" + DataGridViewNameTW[errorNum] + "' 值不是有效值!";
                        break;
                    case (int)LanguageType.CN_Chinese:
                        message = "栏位 '" + DataGridViewNameCN[errorNum] + "' 值不是有效值!";
                        break;
                }
            }
            else if(errorNum == 99)
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case (int)LanguageType.English:
                    default:
                        message = "Field handling exception!";
                        break;
                    case (int)LanguageType.TW_Chinese:
                        message = "貼上數值或貼上長度異常!";
                        break;
                    case (int)LanguageType.CN_Chinese:
                        message = "贴上数值或贴上长度异常!";
                        break;
                }
            }
            else
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case (int)LanguageType.English:
                    default:
                        message = "Other Fail!";
                        break;
                    case (int)LanguageType.TW_Chinese:
                        message = "其它異常!";
                        break;
                    case (int)LanguageType.CN_Chinese:
                        message = "其他异常!";
                        break;
                }
            }

            string messageCaption;
            // The caption is the same for every code.
            switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case (int)LanguageType.English:
                default:
                    messageCaption = "Save failed";
                    break;
                case (int)LanguageType.TW_Chinese:
                    messageCaption = "儲存異常";
                    break;
                case (int)LanguageType.CN_Chinese:
                    messageCaption = "储存异常";
                    break;
            }


            MessageBox.Show(message, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Tooltip text for a grid column index. Seq id and name use value - 1 (0 and 1), and the
        /// other fields use their value, matching the grid positions. Indices with no case, such as
        /// the button column at 2, return an empty string.
        /// </summary>
        private string GetToolTipText(int idx)
        {
            String str = String.Empty;
            switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case (int)LanguageType.English:
                default:
                    switch (idx)
                    {
                        case (int)Column_Name.seq_id - 1:
                            str = "[Read Only]";
                            break;
                        case (int)Column_Name.seq_name - 1:
                            str = "Range:[1-6 char]";
                            break;
                        case (int)Column_Name.TighteningRepeat:
                            str = "Range:[0-99]";
                            break;
                        case (int)Column_Name.JointType:
                            str = "Range:[0:soft 2:Hard]";
                            break;
                        case (int)Column_Name.TorqueUnit:
                            str = "Range:[0:kgf.cm 1:N.m 2:Lbf.in 3:kgf.m]";
                            break;
                        case (int)Column_Name.NGStop:
                            str = "Range:[0-9, 0 = OFF]";
                            break;
                        case (int)Column_Name.OKALLStop:
                            str = "Range:[0:OFF 1:ON]";
                            break;
                        case (int)Column_Name.OKAlarmTime:
                            str = "Range:[0.0-9.9 sec]";
                            break;
                        case (int)Column_Name.OKALLAlarmTime:
                            str = "Range:[0.0-9.9 sec]";
                            break;
                        case (int)Column_Name.KValue:
                            str = "Range:[0400-3000]";
                            break;
                        case (int)Column_Name.TorqueOffset:
                            str = "Range:[±250]";
                            break;
                    }
                    break;
                case (int)LanguageType.TW_Chinese:
                    switch (idx)
                    {
                        case (int)Column_Name.seq_id - 1:
                            str = "[唯讀]";
                            break;
                        case (int)Column_Name.seq_name - 1:
                            str = "範圍:[1-6 字元]";
                            break;
                        case (int)Column_Name.TighteningRepeat:
                            str = "範圍:[0-99]";
                            break;
                        case (int)Column_Name.JointType:
                            str = "範圍:[0:軟 2:硬]";
                            break;
                        case (int)Column_Name.TorqueUnit:
                            str = "範圍:[0:公斤/釐米 1:牛頓/米 2:磅/英吋 3:公斤/米]";
                            break;
                        case (int)Column_Name.NGStop:
                            str = "範圍:[0-9, 0 = 關閉]";
                            break;
                        case (int)Column_Name.OKALLStop:
                            str = "範圍:[0:關閉 1:開啟]";
                            break;
                        case (int)Column_Name.OKAlarmTime:
                            str = "範圍:[0.0-9.9 秒]";
                            break;
                        case (int)Column_Name.OKALLAlarmTime:
                            str = "範圍:[0.0-9.9 秒]";
                            break;
                        case (int)Column_Name.KValue:
                            str = "範圍:[0400-3000]";
                            break;
                        case (int)Column_Name.TorqueOffset:
                            str = "範圍:[±250]";
                            break;
                    }
                    break;
                case (int)LanguageType.CN_Chinese:
                    switch (idx)
                    {
                        case (int)Column_Name.seq_id - 1:
                            str = "[唯读]";
                            break;
                        case (int)Column_Name.seq_name - 1:
                            str = "范围:[1-6 字符]";
                            break;
                        case (int)Column_Name.TighteningRepeat:
                            str = "范围:[0-99]";
                            break;
                        case (int)Column_Name.JointType:
                            str = "范围:[0:软 2:硬]";
                            break;
                        case (int)Column_Name.TorqueUnit:
                            str = "范围:[0:公斤/厘米 1:牛顿/米 2:磅/英吋 3:公斤/米]";
                            break;
                        case (int)Column_Name.NGStop:
                            str = "范围:[0-9, 0 = 关闭]";
                            break;
                        case (int)Column_Name.OKALLStop:
                            str = "范围:[0:关闭 1:开启]";
                            break;
                        case (int)Column_Name.OKAlarmTime:
                            str = "范围:[0.0-9.9 秒]";
                            break;
                        case (int)Column_Name.OKALLAlarmTime:
                            str = "范围:[0.0-9.9 秒]";
                            break;
                        case (int)Column_Name.KValue:
                            str = "范围:[0400-3000]";
                            break;
                        case (int)Column_Name.TorqueOffset:
                            str = "范围:[±250]";
                            break;
                    }
                    break;
            }
            return str;
        }

        /// <summary>
        /// Compares the numeric columns as doubles and returns -1, 0 or 1 from their difference.
        /// Name, K value and offset use culture-aware string comparison, so "1000" orders before
        /// "400" in those columns. Setting Handled replaces the grid's own comparison.
        /// </summary>
        private void DataGridViewSort(DataGridViewSortCompareEventArgs e)
        {
            // Columns are identified by their header Name in the current language, which works
            // because DataGridViewInit named them through GetDataGridViewName.
            if ((e.Column.Name == GetDataGridViewName((int)Column_Name.seq_id)) ||(e.Column.Name == GetDataGridViewName((int)Column_Name.TighteningRepeat)) ||
                 (e.Column.Name == GetDataGridViewName((int)Column_Name.JointType)) ||(e.Column.Name == GetDataGridViewName((int)Column_Name.TorqueUnit)) ||
                 (e.Column.Name == GetDataGridViewName((int)Column_Name.NGStop)) ||(e.Column.Name == GetDataGridViewName((int)Column_Name.OKALLStop)) ||
                 (e.Column.Name == GetDataGridViewName((int)Column_Name.OKAlarmTime)) ||(e.Column.Name == GetDataGridViewName((int)Column_Name.OKALLAlarmTime)))
            {
                e.SortResult = Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) > 0? 1 : ((Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) < 0)? -1 : 0);
            }
            else
            {
                e.SortResult = String.Compare(Convert.ToString(e.CellValue1), Convert.ToString(e.CellValue2));
            }
            e.Handled = true;
        }

        /// <summary>
        /// Save: remembers the row, disables the buttons without clearing the grid, then validates
        /// and stores every row.
        /// </summary>
        private void Save_button_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            My_RowIndex = dataGridView1.CurrentRow.Index;
            FormInitial(false);
            int result = WriteDataToJobList();
            // On failure the grid is rebuilt from My_SeqList, which discards the user's unsaved
            // edits. StatusDisplay then reports the failure in red and re-enables the buttons.
            if (result != 0)
            {
                DisplayErrorMessage(result);
                DataGridViewInit();
                LoadData();
                string Status_message;
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case (int)LanguageType.English:
                    default:
                        Status_message = "Save failed";
                        break;
                    case (int)LanguageType.TW_Chinese:
                        Status_message = "儲存異常";
                        break;
                    case (int)LanguageType.CN_Chinese:
                        Status_message = "储存异常";
                        break;
                }
                
                Color Status_color = Color.Red;
                StatusDisplay(Status_message, Status_color);
                return;
            }
            // On success the page type becomes SetSeq, and start 1 and count 5 are written to the
            // shared control structure before MainController is asked to send. The buttons stay
            // disabled until a later StatusDisplay call.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SetJobSeqType = (int)SetJobPageType.SetSeq;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqStart = "1";
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqCount = "5";
            MainController.Instance().TCC_Send_Write_SeqCalibration();
            // Puts the selection back on the remembered cell.
            if (dataGridView1.Rows.Count > 0)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[My_RowIndex].Cells[My_ColIndex];
                dataGridView1.CurrentRow.Selected = true;
            }
        }

        /// <summary>
        /// Read: FormInitial(true) rebuilds the columns and so empties the grid, which stays empty
        /// until RefreshDisplay runs again. The request itself goes through MainController.
        /// </summary>
        private void Read_button_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            My_RowIndex = dataGridView1.CurrentRow.Index;
            FormInitial(true);
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SetJobSeqType = (int)SetJobPageType.SetSeq;
            MainController.Instance().TCC_Send_Read_JobSeqList();
        }

        private void DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks carry index -1 and are ignored, as are clicks on an empty grid.
            if ((dataGridView1.Rows.Count > 0) && (e.ColumnIndex >= 0) && (e.RowIndex >= 0))
            {
                //將點擊的Row,於表格中選取
                My_RowIndex = e.RowIndex;
                My_ColIndex = e.ColumnIndex;

                DataGridViewColumn col = dataGridView1.Columns[e.ColumnIndex];

                //判斷編輯工序細分值
                if (col is DataGridViewButtonColumn && col.Name == "btn1")
                {
                    //取得Seq.Id，顯示於Step Value視窗
                    if (dataGridView1.Rows[e.RowIndex].Cells[(int)Column_Name.seq_id - 1].Value == null)
                    {
                        return;
                    }
                    // The seq id comes from grid index 0 and the torque unit from index 5, which
                    // equals Column_Name.TorqueUnit because of the button offset. Both go into the
                    // shared step structure before the step list is requested.
                    string seq_id = dataGridView1.Rows[e.RowIndex].Cells[(int)Column_Name.seq_id - 1].Value.ToString();
                    ST_Define.tcc_ValueStruct.TCC_Seq_Stru.SeqID = seq_id.ToString();
                    ST_Define.tcc_ValueStruct.TCC_Seq_Stru.TorqueUnit = dataGridView1.Rows[e.RowIndex].Cells[(int)Column_Name.TorqueUnit].Value.ToString();
                    TCC_Step_Form.Instance().GetLanguageType(My_Language);
                    MainController.Instance().TCC_Send_Read_StepList();
                    // ShowDialog blocks until the step window closes. Afterwards the selection
                    // moves one column left of the button, onto the name column.
                    TCC_Step_Form.Instance().ShowDialog();
                    dataGridView1.CurrentCell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex - 1];
                    dataGridView1.CurrentRow.Selected = true;
                }
            }
        }

        private void TCC_Seq_Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 0x1B is Escape and closes the form; 0x16 is the character Ctrl+V produces, and it
            // triggers PasteClipboard.
            if (e.KeyChar == 0x1B)
            {
                this.Close();
            }
            else if (e.KeyChar == 0x16)
            {
                PasteClipboard(dataGridView1);
            }
        }

        private void DataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Sets a cell's tooltip when the mouse enters it. Each case passes the grid index
            // itself (0, 1, then 3 to 11); the button column has no case and gets no tooltip.
            if ((dataGridView1.Rows.Count > 0) && (e.ColumnIndex >= 0) && (e.RowIndex >= 0))
            {
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                switch (e.ColumnIndex)
                {
                    case (int)Column_Name.seq_id - 1:           //Column工序編號
                        cell.ToolTipText = GetToolTipText(0);
                        break;
                    case (int)Column_Name.seq_name - 1:         //Column工序名稱
                        cell.ToolTipText = GetToolTipText(1);
                        break;
                    case (int)Column_Name.TighteningRepeat:     //Column鎖付顆數
                        cell.ToolTipText = GetToolTipText(3);
                        break;
                    case (int)Column_Name.JointType:            //Column結合類型
                        cell.ToolTipText = GetToolTipText(4);
                        break;
                    case (int)Column_Name.TorqueUnit:           //Column扭力單位
                        cell.ToolTipText = GetToolTipText(5);
                        break;
                    case (int)Column_Name.NGStop:               //ColumnNG停止
                        cell.ToolTipText = GetToolTipText(6);
                        break;
                    case (int)Column_Name.OKALLStop:            //ColumnOKALL停止
                        cell.ToolTipText = GetToolTipText(7);
                        break;
                    case (int)Column_Name.OKAlarmTime:          //ColumnOKone信號持續時間
                        cell.ToolTipText = GetToolTipText(8);
                        break;
                    case (int)Column_Name.OKALLAlarmTime:       //ColumnOKALL信號持續時間
                        cell.ToolTipText = GetToolTipText(9);
                        break;
                    case (int)Column_Name.KValue:               //ColumnK值
                        cell.ToolTipText = GetToolTipText(10);
                        break;
                    case (int)Column_Name.TorqueOffset:         //Column扭力補償
                        cell.ToolTipText = GetToolTipText(11);
                        break;
                }
            }
        }

        private void Show_CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilding on every change of the box applies or removes the running-only filter and
            // updates the count.
            RefreshDisplay();
        }

        private void TCC_Seq_Form_Load(object sender, EventArgs e)
        {
            // When the form loads, the remembered position is reset and the first cell is selected
            // if there are rows.
            My_RowIndex = 0;
            My_ColIndex = 0;
            if (dataGridView1.Rows.Count > 0)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[My_RowIndex].Cells[My_ColIndex];
                dataGridView1.CurrentRow.Selected = true;
            }
        }

        private void DataGridView1_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            DataGridViewSort(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 62-pixel top panel holds the buttons, labels and filter box, and the
        /// grid fills the rest. The grid lets users neither add nor delete rows and enters edit
        /// mode only with F2. The grid, button, checkbox and form events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            this.panel4 = new Panel();
            this.dataGridView1 = new DataGridView();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.Show_CheckBox1 = new CheckBox();
            this.Status_label = new Label();
            this.Opetation_label = new Label();
            this.Modify_button = new Button();
            this.Read_button = new Button();
            this.CountValue_label = new Label();
            this.CountText_label = new Label();
            this.Title_label = new Label();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            //
            // panel4
            //
            this.panel4.BorderStyle = BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.dataGridView1);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(0, 62);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(1008, 449);
            this.panel4.TabIndex = 2;
            //
            // dataGridView1
            //
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            alternatingCellStyle.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            alternatingCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnF2;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            rowsCellStyle.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.RowsDefaultCellStyle = rowsCellStyle;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new Size(1004, 445);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.DataGridView1_CellClick);
            this.dataGridView1.CellMouseEnter += new DataGridViewCellEventHandler(this.DataGridView1_CellMouseEnter);
            this.dataGridView1.SortCompare += new DataGridViewSortCompareEventHandler(this.DataGridView1_SortCompare);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1008, 511);
            this.panel1.TabIndex = 3;
            //
            // panel2
            //
            this.panel2.Controls.Add(this.Show_CheckBox1);
            this.panel2.Controls.Add(this.Status_label);
            this.panel2.Controls.Add(this.Opetation_label);
            this.panel2.Controls.Add(this.Modify_button);
            this.panel2.Controls.Add(this.Read_button);
            this.panel2.Controls.Add(this.CountValue_label);
            this.panel2.Controls.Add(this.CountText_label);
            this.panel2.Controls.Add(this.Title_label);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1008, 62);
            this.panel2.TabIndex = 1;
            //
            // Show_CheckBox1
            //
            this.Show_CheckBox1.Font = new Font("Times New Roman", 12F);
            this.Show_CheckBox1.Location = new Point(7, 31);
            this.Show_CheckBox1.Name = "Show_CheckBox1";
            this.Show_CheckBox1.Size = new Size(139, 23);
            this.Show_CheckBox1.TabIndex = 156;
            this.Show_CheckBox1.Text = "Show only running";
            this.Show_CheckBox1.UseVisualStyleBackColor = true;
            this.Show_CheckBox1.CheckedChanged += new EventHandler(this.Show_CheckBox1_CheckedChanged);
            //
            // Status_label
            //
            this.Status_label.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Status_label.Location = new Point(295, 30);
            this.Status_label.Name = "Status_label";
            this.Status_label.Size = new Size(144, 24);
            this.Status_label.TabIndex = 153;
            this.Status_label.Text = "Not yet started";
            this.Status_label.TextAlign = ContentAlignment.MiddleLeft;
            //
            // Opetation_label
            //
            this.Opetation_label.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Opetation_label.Location = new Point(295, 7);
            this.Opetation_label.Name = "Opetation_label";
            this.Opetation_label.Size = new Size(123, 23);
            this.Opetation_label.TabIndex = 152;
            this.Opetation_label.Text = "Last operation：";
            this.Opetation_label.TextAlign = ContentAlignment.MiddleLeft;
            //
            // Modify_button
            //
            this.Modify_button.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Modify_button.Location = new Point(61, 3);
            this.Modify_button.Name = "Modify_button";
            this.Modify_button.Size = new Size(62, 27);
            this.Modify_button.TabIndex = 148;
            this.Modify_button.Text = "Save";
            this.Modify_button.UseVisualStyleBackColor = true;
            this.Modify_button.Click += new EventHandler(this.Save_button_Click);
            //
            // Read_button
            //
            this.Read_button.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Read_button.Location = new Point(123, 3);
            this.Read_button.Name = "Read_button";
            this.Read_button.Size = new Size(62, 27);
            this.Read_button.TabIndex = 147;
            this.Read_button.Text = "Read";
            this.Read_button.UseVisualStyleBackColor = true;
            this.Read_button.Click += new EventHandler(this.Read_button_Click);
            //
            // CountValue_label
            //
            this.CountValue_label.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CountValue_label.Location = new Point(260, 3);
            this.CountValue_label.Name = "CountValue_label";
            this.CountValue_label.Size = new Size(29, 26);
            this.CountValue_label.TabIndex = 146;
            this.CountValue_label.Text = "0";
            this.CountValue_label.TextAlign = ContentAlignment.MiddleLeft;
            //
            // CountText_label
            //
            this.CountText_label.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CountText_label.Location = new Point(191, 5);
            this.CountText_label.Name = "CountText_label";
            this.CountText_label.Size = new Size(63, 23);
            this.CountText_label.TabIndex = 145;
            this.CountText_label.Text = "Count：";
            this.CountText_label.TextAlign = ContentAlignment.MiddleLeft;
            //
            // Title_label
            //
            this.Title_label.BackColor = Color.Transparent;
            this.Title_label.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Title_label.ImeMode = ImeMode.NoControl;
            this.Title_label.Location = new Point(3, 2);
            this.Title_label.Name = "Title_label";
            this.Title_label.Size = new Size(58, 29);
            this.Title_label.TabIndex = 3;
            this.Title_label.Text = "Seq：";
            this.Title_label.TextAlign = ContentAlignment.MiddleCenter;
            //
            // TCC_Program_Form
            //
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1008, 511);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Times New Roman", 9.75F);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TCC_Program_Form";
            this.Text = "Program Setting";
            this.Load += new EventHandler(this.TCC_Seq_Form_Load);
            this.KeyPress += new KeyPressEventHandler(this.TCC_Seq_Form_KeyPress);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
