/*
 * Shows and edits the tightening steps of one job and sequence in a grid, with up to
 * My_StepMaxCount steps allowed. LoadingInit receives the step dictionary, whose keys are built as
 * jobID*1000 + seqID*10 + step number, and RefreshDisplay turns it into localized columns and
 * formatted rows. Save and insert go through SendStepListToController: every grid row is checked
 * by AllDataCheck and written into the shared ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepList
 * before MainController is asked to send it. Delete rewrites that shared list itself. FormInitial
 * disables the buttons while a request runs, and StatusDisplay enables them again and restores the
 * selected cell.
 */
using Form_MAIN.Src.Controller;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Form_MAIN.Src.View.TCC_UI {
    public partial class TCC_Step_Form : Form {
        /// <summary>
        /// Holds the one form that Instance() hands out, so every caller works on the same grid and
        /// fields.
        /// </summary>
        private static TCC_Step_Form _singleton;
        public UserControl My_Product_UI = new UserControl();
        /// <summary>
        /// Chooses the language for headers, button text, the window title and some of the
        /// messages. Other messages read LanguageType from the shared connection settings instead.
        /// </summary>
        public int My_Language;
        /// <summary>
        /// Compared with AuthorityLevel.Administrator in ButtonOpenOrClose to decide whether the
        /// buttons that write to the controller are enabled.
        /// </summary>
        public int My_AuthorityLevel;
        /// <summary>
        /// Together with My_SeqID, gives the base key jobID*1000 + seqID*10 that every step key in
        /// this form is built on.
        /// </summary>
        public int My_JobID;
        public int My_SeqID;
        /// <summary>
        /// Torque unit code of the current sequence, set in LoadingInit. DefaultValue uses it to
        /// pick the torque values for a newly inserted row.
        /// </summary>
        public int My_TorqueType;
        /// <summary>
        /// Reused buffer holding one row's 16 cell strings, in column order, just before they are
        /// added to the grid by LoadData or InsertData.
        /// </summary>
        public string[] DataGridValueInfo;
        /// <summary>
        /// Remembered grid position that StatusDisplay and SendStepListToController select again
        /// after the grid is refilled. The load handler sets both to 0.
        /// </summary>
        public int My_RowIndex, My_ColIndex;
        /// <summary>
        /// Byte count that is only read here, shown in the parameter_Exceed_MAX_Num message.
        /// </summary>
        public int My_DataLen = 0;

        /// <summary>
        /// Steps shown by LoadData, keyed by jobID*1000 + seqID*10 + step number. LoadingInit
        /// replaces the whole dictionary.
        /// </summary>
        public Dictionary<int, TCC_Step_Struct> My_StepList = new Dictionary<int, TCC_Step_Struct>();
        /// <summary>
        /// Column numbers start at 1, so 0 stays free to mean "no error" in AllDataCheck. The same
        /// numbers are the keys of the three header dictionaries and the error codes that name a
        /// column.
        /// </summary>
        private enum Column_Name {
            step_id = 1,
            target_option,
            rpm,
            target_angle,
            target_torque,
            direction,
            delay_time,
            high_angle,
            low_angle,
            high_torque,
            low_torque,
            optimization_enable,
            threshold_enable,
            threshold_torque,
            downshift_torque,
            downshift_rpm,
            
        };

        /// <summary>
        /// English column headers keyed by Column_Name. GetDataGridViewName also uses them for an
        /// unknown language.
        /// </summary>
        public Dictionary<int, string> DataGridViewName = new Dictionary<int, string>() {
                                                                                                {1,  "step id"},
                                                                                                {2,  "target option"},
                                                                                                {3,  "rpm"},
                                                                                                {4,  "target angle"},
                                                                                                {5,  "target torque"},
                                                                                                {6,  "direction"},
                                                                                                {7,  "delay time"},
                                                                                                {8,  "high angle"},
                                                                                                {9,  "low angle"},
                                                                                                {10, "high torque"},
                                                                                                {11, "low torque"},
                                                                                                {12, "optimization enable"},
                                                                                                {13, "threshold enable"},
                                                                                                {14, "threshold torque"},
                                                                                                {15, "downshift torque"},
                                                                                                {16, "downshift rpm"},
        };

        /// <summary>
        /// Caps the step count: LoadData shows only step numbers 1 to 4, and ButtonOpenOrClose
        /// disables insert once the grid has 4 rows.
        /// </summary>
        private readonly int My_StepMaxCount = 4;
        /// <summary>
        /// Column headers for the Taiwan language setting, with the same keys 1 to 16 as the
        /// English table.
        /// </summary>
        public Dictionary<int, string> DataGridViewNameTW = new Dictionary<int, string>() {
                                                                                                {1,  "步驟編號"},
                                                                                                {2,  "目標選項"},
                                                                                                {3,  "轉速"},
                                                                                                {4,  "目標角度"},
                                                                                                {5,  "目標扭力"},
                                                                                                {6,  "方向"},
                                                                                                {7,  "目標延遲時間"},
                                                                                                {8,  "最高角度"},
                                                                                                {9,  "最小角度"},
                                                                                                {10, "最大扭力"},
                                                                                                {11, "最小扭力"},
                                                                                                {12, "扭力轉速最佳化"},
                                                                                                {13, "門檻點功能"},
                                                                                                {14, "門檻扭力點"},
                                                                                                {15, "降速點扭力"},
                                                                                                {16, "降速點轉速"},               
        };

        /// <summary>
        /// Column headers for the China language setting, with the same keys 1 to 16 as the English
        /// table.
        /// </summary>
        public Dictionary<int, string> DataGridViewNameCN = new Dictionary<int, string>() {
                                                                                                {1,  "步骤编号"},
                                                                                                {2,  "目标选项"},
                                                                                                {3,  "转速"},
                                                                                                {4,  "目标角度"},
                                                                                                {5,  "目标扭力"},
                                                                                                {6,  "方向"},
                                                                                                {7,  "目标延迟时间"},
                                                                                                {8,  "最大角度"},
                                                                                                {9,  "最小角度"},
                                                                                                {10, "最大扭力"},
                                                                                                {11, "最小扭力"},
                                                                                                {12, "扭力转速最佳化"},
                                                                                                {13, "门槛点功能"},
                                                                                                {14, "门槛扭力点"},
                                                                                                {15, "降速点扭力"},
                                                                                                {16, "降速点转速"},              
        };

        public TCC_Step_Form() {
            InitializeComponent();
            // Centers the form over its owner when it is shown with one.
            StartPosition = FormStartPosition.CenterParent;
            // Lets the form see key presses before the focused grid does, so
            // TCC_Step_Form_KeyPress can catch Escape and Ctrl+V while a cell is selected.
            KeyPreview = true;
        }

        /// <summary>
        /// Creates the form on the first call and returns that same object on every later call.
        /// </summary>
        public static TCC_Step_Form Instance() {
            if (_singleton == null) {
                _singleton = new TCC_Step_Form();
            }
            return _singleton;
        }

        public void GetLanguageType(int languageType) {
            // Only the fixed labels and buttons are retitled here. Grid headers keep the old
            // language until DataGridViewInit runs again.
            My_Language = languageType;
            UiTextInit();
        }

        private void UiTextInit() {
            // The default case shares the English branch, so an unknown language code shows
            // English text.
            switch (My_Language) {
                case (int)SmartToolsrDefine.LanguageType.English:
                default:
                    Title_label.Text        = "Step：";
                    Modify_button.Text      = "Save";
                    Read_button.Text        = "Read";
                    CountText_label.Text    = "Count：";
                    Opetation_label.Text    = "Last operation：";
                    break;

                case (int)SmartToolsrDefine.LanguageType.Taiwan:
                    Title_label.Text        = "步驟：";
                    Modify_button.Text      = "儲存";
                    Read_button.Text        = "讀取";
                    CountText_label.Text    = "數量：";
                    Opetation_label.Text    = "最後操作：";
                    break;

                case (int)SmartToolsrDefine.LanguageType.China:
                    Title_label.Text        = "步骤：";
                    Modify_button.Text      = "储存";
                    Read_button.Text        = "读取";
                    CountText_label.Text    = "数量：";
                    Opetation_label.Text    = "最后操作：";
                    break;
            }
        }

        /// <summary>
        /// Converts the numeric torque unit code into a display name in the form's language. The
        /// result goes into the window title in LoadingInit.
        /// </summary>
        private string TorqueUnitDisplay(string torqueUnit) {
            string myTorqueUnit_Display = string.Empty;

            // Convert.ToInt32 throws if the unit string holds no integer, and this method does not
            // catch it.
            int torque_type = Convert.ToInt32(torqueUnit);

            switch (My_Language) {
                case (int)SmartToolsrDefine.LanguageType.English:
                    switch(torque_type) {
                        case (int)SmartToolsrDefine.TorqueType.kgf_cm:
                            myTorqueUnit_Display = "kgf.cm";
                            break;

                        case (int)SmartToolsrDefine.TorqueType.N_M:
                            myTorqueUnit_Display = "N.m";
                            break;

                        case (int)SmartToolsrDefine.TorqueType.LBf_In:
                            myTorqueUnit_Display = "Lbf.in";
                            break;

                        case (int)SmartToolsrDefine.TorqueType.kgf_M:
                            myTorqueUnit_Display = "kgf.m";
                            break;
                    }
                    break;

                case (int)SmartToolsrDefine.LanguageType.Taiwan:
                    switch (torque_type) {
                        case (int)SmartToolsrDefine.TorqueType.kgf_cm:
                            myTorqueUnit_Display = "公斤/公分";
                            break;

                        case (int)SmartToolsrDefine.TorqueType.N_M:
                            myTorqueUnit_Display = "牛頓/公尺";
                            break;

                        case (int)SmartToolsrDefine.TorqueType.LBf_In:
                            myTorqueUnit_Display = "磅/英吋";
                            break;

                        case (int)SmartToolsrDefine.TorqueType.kgf_M:
                            myTorqueUnit_Display = "公斤/公尺";
                            break;
                    }
                    break;

                case (int)SmartToolsrDefine.LanguageType.China:
                    switch (torque_type) {
                        case (int)SmartToolsrDefine.TorqueType.kgf_cm:
                            myTorqueUnit_Display = "公斤/公分";
                            break;

                        case (int)SmartToolsrDefine.TorqueType.N_M:
                            myTorqueUnit_Display = "牛顿/公尺";
                            break;

                        case (int)SmartToolsrDefine.TorqueType.LBf_In:
                            myTorqueUnit_Display = "磅/英吋";
                            break;

                        case (int)SmartToolsrDefine.TorqueType.kgf_M:
                            myTorqueUnit_Display = "公斤/公尺";
                            break;
                    }
                    break;
            }

            // Stays empty when the language or the unit code matches no case, so the title then
            // shows "(  )" with nothing between the brackets.
            return myTorqueUnit_Display;
        }

        //表單初始化
        public void FormInitial(bool isRead = true) {
            // Called at the start of every button action: the buttons stay disabled until
            // StatusDisplay runs.
            ButtonOpenOrClose(false);
            // A read rebuilds the columns, which also drops every row. Save, insert and delete
            // pass false so that the edited rows stay in the grid.
            if (isRead == true) DataGridViewInit();
            switch(My_Language) {
                case (int)SmartToolsrDefine.LanguageType.English:
                default:
                    Status_label.Text = "Loading...";
                    break;

                case (int)SmartToolsrDefine.LanguageType.Taiwan:
                    Status_label.Text = "加載中...";
                    break;

                case (int)SmartToolsrDefine.LanguageType.China:
                    Status_label.Text = "加载中...";
                    break;
            }
            Status_label.ForeColor = System.Drawing.Color.Black;
        }

        //畫面初始化
        public void LoadingInit(System.Drawing.Color formColor, UserControl product_ui, int language, int AuthorityLevel, int jobID, int seqID, Dictionary<int, TCC_Step_Struct> stepList, bool isLastPacket) {
            // Stores the job, sequence, language and steps. It rebuilds the grid only on the last
            // packet, so earlier packets just update the fields and the title.
            this.BackColor = formColor;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.MediumSeaGreen;
            this.My_Product_UI = product_ui;
            this.My_Language = language;
            this.My_AuthorityLevel = AuthorityLevel;
            this.My_JobID = jobID;
            this.My_SeqID = seqID;
            string myTorqueUnit_Display = string.Empty;
            // The unit comes from the shared sequence data rather than from a parameter.
            myTorqueUnit_Display = TorqueUnitDisplay(ST_Define.tcc_ValueStruct.TCC_Seq_Stru.TorqueUnit);
            // Converted again on its own so that DefaultValue can switch on the number later.
            My_TorqueType = Convert.ToInt32(ST_Define.tcc_ValueStruct.TCC_Seq_Stru.TorqueUnit);
            switch (My_Language) {
                case (int)SmartToolsrDefine.LanguageType.English:
                default:
                    // For example, job 2 and sequence 3 in N.m give "Step Setting(JobID: 2 /
                    // SequenceID: 3) ( N.m )".
                    this.Text = @"Step Setting(JobID: " + My_JobID.ToString() + " / SequenceID: " + My_SeqID.ToString() + ") ( " + myTorqueUnit_Display + " )";
                    break;

                case (int)SmartToolsrDefine.LanguageType.Taiwan:
                    this.Text = @"步驟設置(工作編號: " + My_JobID.ToString() + " / 工序編號: " + My_SeqID.ToString() + ") ( " + myTorqueUnit_Display + " )";
                    break;

                case (int)SmartToolsrDefine.LanguageType.China:
                    this.Text = @"步骤设置(工作编号: " + My_JobID.ToString() + " / 工序编号: " + My_SeqID.ToString() + ") ( " + myTorqueUnit_Display + " )";
                    break;
            }
            // The dictionary is stored by reference. LoadData reads it each time the grid is
            // rebuilt, including after a failed save.
            My_StepList = stepList;
            // When this is false, the grid keeps whatever it showed before.
            if (isLastPacket) {
                RefreshDisplay();
            }
        }

        /// <summary>
        /// Rebuilds the columns (which empties the grid), refills the rows from My_StepList and
        /// shows the resulting row count.
        /// </summary>
        public void RefreshDisplay() {
            this.DataGridViewInit();
            this.LoadData();
            this.CountValue_label.Text = this.dataGridView1.Rows.Count.ToString();
        }

        /// <summary>
        /// Returns the header text for a Column_Name number in the current language. Columns are
        /// both titled and looked up by this text.
        /// </summary>
        private string GetDataGridViewName(int ColumnNum) {
            switch (My_Language) {
                case (int)SmartToolsrDefine.LanguageType.English:
                    return DataGridViewName[ColumnNum];

                case (int)SmartToolsrDefine.LanguageType.Taiwan:
                    return DataGridViewNameTW[ColumnNum];

                case (int)SmartToolsrDefine.LanguageType.China:
                    return DataGridViewNameCN[ColumnNum];
            }
            // Reached only for a language code matching no case, and falls back to the English
            // header.
            return DataGridViewName[ColumnNum];
        }

        /// <summary>
        /// Creates the 16 columns in Column_Name order, so grid column index i holds Column_Name
        /// value i + 1. Other methods read cells by that position.
        /// </summary>
        public void DataGridViewInit() {
            int iCnt = -1;
            // Removing all columns also removes all rows, which is what lets RefreshDisplay and
            // FormInitial start from an empty grid.
            this.dataGridView1.Columns.Clear();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnCount = 0;
            // Each column is added by raising ColumnCount by one, and it is then named through the
            // pre-incremented index, 0 first.
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.step_id);
            // Step numbers are assigned by insert and delete, so the user cannot edit that column.
            this.dataGridView1.Columns[GetDataGridViewName((int)Column_Name.step_id)].ReadOnly = true;
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.target_option);
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.rpm);
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.target_angle);
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.target_torque);
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.direction);
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.delay_time);
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.high_angle);
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.low_angle);
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.high_torque);
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.low_torque);
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.optimization_enable);
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.threshold_enable);
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.threshold_torque);
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.downshift_torque);
            this.dataGridView1.ColumnCount += 1;
            this.dataGridView1.Columns[++iCnt].Name = GetDataGridViewName((int)Column_Name.downshift_rpm);     
        }
        
        //控制按鈕
        private void ButtonOpenOrClose(bool isEnable) {
            // Save needs both the enabled state and the Administrator level.
            this.Modify_button.Enabled = ((isEnable == true) && (My_AuthorityLevel == (int)SmartToolsrDefine.AuthorityLevel.Administrator)) ? true : false;
            // Read needs no authority level, only the enabled state.
            this.Read_button.Enabled = isEnable;
            // Insert and delete write to the controller too, so they need level 0 as well. Insert
            // is allowed only while fewer than My_StepMaxCount rows exist.
            this.INS_button.Enabled = isEnable && (My_AuthorityLevel == (int)SmartToolsrDefine.AuthorityLevel.Administrator) && dataGridView1.Rows.Count < My_StepMaxCount;
            // Delete is allowed only while more than one row exists, so the table never becomes
            // empty.
            this.DEL_button.Enabled = isEnable && (My_AuthorityLevel == (int)SmartToolsrDefine.AuthorityLevel.Administrator) && dataGridView1.Rows.Count > 1;
        }

        //加載資料
        private void LoadData() {
            // For example, job 2 and sequence 3 give a base of 2030, so their steps 1 to 4 sit at
            // keys 2031 to 2034.
            int baseSeqdata = My_JobID * 1000 + My_SeqID * 10;
            // An empty dictionary leaves the grid with no rows.
            if (My_StepList.Count > 0) {
                // Rows are added in the order the dictionary returns its keys, not sorted by key.
                foreach (int stepInfo in My_StepList.Keys) {
                    // A key from another job or sequence gives an index outside 1 to 4: for
                    // example, key 2041 (sequence 4) against base 2030 gives 11.
                    int index = stepInfo - baseSeqdata;
                    // Skips keys whose index falls outside 1 to 4. In the row built below, rpm
                    // loses its leading zeros ("0100" becomes "100", "0000" becomes "0"), torques
                    // are shown as at least three integer digits with four decimals (5.5 becomes
                    // "005.5000"), and delay time with one decimal. With threshold enable "0", the
                    // last three cells are shown as zero whatever is stored.
                    if (index > 0 && index <= My_StepMaxCount) {

                        //配置資料到陣列中以便寫入 DataGridView
                        DataGridValueInfo = new string[] {
                                                            My_StepList[stepInfo].StepID,
                                                            My_StepList[stepInfo].TargetOption,
                                                            My_StepList[stepInfo].Rpm.TrimStart('0').PadLeft(1, '0'),
                                                            My_StepList[stepInfo].TargetAngle,
                                                            Convert.ToDouble(My_StepList[stepInfo].TargetTorque).ToString("#000.0000"),
                                                            My_StepList[stepInfo].Direction,
                                                            Convert.ToDouble(My_StepList[stepInfo].DelayTime).ToString("#0.0"),
                                                            My_StepList[stepInfo].HighAngle,
                                                            My_StepList[stepInfo].LowAngle,
                                                            Convert.ToDouble(My_StepList[stepInfo].HighTorque).ToString("#000.0000"),
                                                            Convert.ToDouble(My_StepList[stepInfo].LowTorque).ToString("#000.0000"),
                                                            My_StepList[stepInfo].Optimization,
                                                            My_StepList[stepInfo].ThresholdEnable,
                                                            (My_StepList[stepInfo].ThresholdEnable == "0") ? Convert.ToDouble(0).ToString("#000.0000") : Convert.ToDouble(My_StepList[stepInfo].ThresholdTorque).ToString("#000.0000"),
                                                            (My_StepList[stepInfo].ThresholdEnable == "0") ? Convert.ToDouble(0).ToString("#000.0000") : Convert.ToDouble(My_StepList[stepInfo].DownshiftTorque).ToString("#000.0000"),
                                                            (My_StepList[stepInfo].ThresholdEnable == "0") ? "0": My_StepList[stepInfo].DownshiftRpm.TrimStart('0').PadLeft(1, '0')
                        };

                        //將資料寫入 DataGridView
                        this.dataGridView1.Rows.Add(DataGridValueInfo);

                        // ArrayStepCount has the form "step/total", for example "2/3".
                        string[] stepCount = My_StepList[stepInfo].ArrayStepCount.Split('/');
                        int iCnt = Convert.ToInt32(stepCount[0]); //step id
                        int iMax = Convert.ToInt32(stepCount[1]); //step count
                        // Stops once the step whose number equals the total has been added, so
                        // later keys in the enumeration are not shown.
                        if (iCnt == iMax) break;
                    }
                }
            }
        }

        //寫資料(全部步驟)
        private int WriteDataToStepList() {
            // With no rows or no columns, nothing is checked and only StepCount is set, to "0".
            if (this.dataGridView1.Rows.Count > 0 && this.dataGridView1.Columns.Count > 0) {

                // Any empty cell stops the save with -1 before a single step is written.
                if (IsDataGridViewRowsNull()) {
                    return -1;
                }

                // Each row is checked and stored in turn. Rows before a failing row are already
                // stored in the shared list when the error is returned.
                int maxCount = this.dataGridView1.Rows.Count;

                for (int i = 0; i < maxCount; i++) {
                    TCC_Step_Struct stepList = default(TCC_Step_Struct);

                    // The key comes from the step number cell, not from the row position. For
                    // example, row "3" of job 2, sequence 3 goes to key 2033.
                    int stepID = Convert.ToInt32(this.dataGridView1.Rows[i].Cells[0].Value);

                    int dictionary_Num = My_JobID * 1000 + My_SeqID * 10 + stepID;

                    int iCnt = -1;
                    stepList.StepID = this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString(); //step id
                    // Step names are not edited in this grid, so a fixed placeholder is stored.
                    stepList.StepName = "******";
                    // Every step carries the current row count as its total. For example, with 3
                    // rows the second step gets ArrayStepCount "2/3", which LoadData uses to know
                    // where to stop.
                    stepList.TotalStepID = this.dataGridView1.Rows.Count.ToString();
                    stepList.ArrayStepCount = stepList.StepID + "/" + stepList.TotalStepID;
                    stepList.TargetOption = this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.Rpm = this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.TargetAngle = this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.TargetTorque = Convert.ToDouble(this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString()).ToString("#000.0000");
                    stepList.Direction = this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.DelayTime = Convert.ToDouble(this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString()).ToString("#0.0");
                    stepList.HighAngle = this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.LowAngle = this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.HighTorque = Convert.ToDouble(this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString()).ToString("#000.0000");
                    stepList.LowTorque = Convert.ToDouble(this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString()).ToString("#000.0000");
                    stepList.Optimization = this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.ThresholdEnable = this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.ThresholdTorque = Convert.ToDouble(this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString()).ToString("#000.0000");
                    stepList.DownshiftTorque = Convert.ToDouble(this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString()).ToString("#000.0000");
                    stepList.DownshiftRpm = this.dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();

                    // Returns 0, a Column_Name number, or a DataError code for the first rule the
                    // step breaks.
                    int dataError = AllDataCheck(stepList);


                    // Only a step that passes every check is stored under its key.
                    if (dataError == 0) {
                        ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepList[dictionary_Num] = stepList; //step id
                    }
                    else {
                        // In this one case the step is still stored, with its three threshold
                        // fields set to "0", before the error is returned. The warning then asks
                        // the user to save again.
                        if (dataError == (int)DataError.threshold_Disabled_but_Other_Value_Is_Not_Zero && (stepList.ThresholdEnable == "0")) {

                            stepList.ThresholdTorque = "0";
                            stepList.DownshiftTorque = "0";
                            stepList.DownshiftRpm = "0";

                            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepList[dictionary_Num] = stepList;
                        }
                        // Returns at the first failing row, so StepCount below is not updated.
                        return dataError;
                    }
                }
            }

            // Reached after every row passed, or when the grid has no rows or no columns.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepCount = this.dataGridView1.Rows.Count.ToString();
            return 0;
        }

        //是否有資料為Null
        private bool IsDataGridViewRowsNull() {
            // Checks every cell of every row and stops at the first null value. A cell that holds
            // an empty string does not count as null.
            int column_Count = this.dataGridView1.ColumnCount;
            foreach (DataGridViewRow row in this.dataGridView1.Rows) {
                for (int i = 0; i < column_Count; i++) {
                    if (row.Cells[i].Value == null) { return true; }
                }
            }
            return false;
        }

        //檢查資料是否為空，或是數值超過上限
        private int AllDataCheck(TCC_Step_Struct stepList)
        {
            // Any cell that does not parse (for example "12.5" in an integer field, or letters)
            // throws inside this try and gives value_exception_Length_exception.
            try
            {
                // Every field is parsed first, so a parse error is found before any range rule is
                // checked.
                int step_id = Convert.ToInt32(stepList.StepID);
                int target_opt = Convert.ToInt32(stepList.TargetOption);
                int rpm = Convert.ToInt32(stepList.Rpm);
                int target_angle = Convert.ToInt32(stepList.TargetAngle);
                double target_torque = Convert.ToDouble(stepList.TargetTorque);
                int direction = Convert.ToInt32(stepList.Direction);
                double delay_Time = Convert.ToDouble(stepList.DelayTime);
                int high_angle = Convert.ToInt32(stepList.HighAngle);
                int low_angle = Convert.ToInt32(stepList.LowAngle);
                double high_torque = Convert.ToDouble(stepList.HighTorque);
                double low_torque = Convert.ToDouble(stepList.LowTorque);
                int optimization = Convert.ToInt32(stepList.Optimization);
                int threshold_enable = Convert.ToInt32(stepList.ThresholdEnable);
                double threshold_torque = Convert.ToDouble(stepList.ThresholdTorque);
                double downshift_torque = Convert.ToDouble(stepList.DownshiftTorque);
                int downshift_rpm = Convert.ToInt32(stepList.DownshiftRpm);
                // The step count is taken from the grid, not from the stored TotalStepID.
                int step_count = this.dataGridView1.Rows.Count;

                // Target option must be 1, 2 or 3, which the tooltip names as angle, torque and
                // delay time.
                if (target_opt > 3 || target_opt < 1) {
                    return (int)Column_Name.target_option;
                }

                // Step 1 with threshold off accepts 50 to 2000 rpm. Every other case needs 100 to
                // 2000. For example, rpm 60 passes on step 1 with threshold 0 but fails on step 2.
                if ((step_id == 1 && threshold_enable == 0 && (rpm > 2000 || rpm < 50)) ||
                    (step_id == 1 && threshold_enable == 1 && (rpm > 2000 || rpm < 100)) ||
                    (step_id != 1 && (rpm > 2000 || rpm < 100))) {
                    return (int)Column_Name.rpm;
                }

                // Whatever the option, the target angle must lie between low angle and high angle.
                // For example, low 10, high 500 and target 600 fail here, before the angle limits
                // themselves are checked.
                if ((target_opt == 1 && target_angle > 9999) || target_angle < 0 || target_angle > high_angle || target_angle < low_angle) {
                    return (int)Column_Name.target_angle;
                }

                // The target torque must lie in 0 to 999.9999 and between low torque and high
                // torque.
                if (target_torque > 999.9999 || target_torque < 0 || target_torque > high_torque || target_torque < low_torque) {
                    return (int)Column_Name.target_torque;
                }

                if (direction > 1 || direction < 0) {
                    return (int)Column_Name.direction;
                }

                // Delay time is in seconds with one decimal, from 0.0 to 9.9.
                if (delay_Time > 9.9 || delay_Time < 0) {
                    return (int)Column_Name.delay_time;
                }

                if (high_angle > 9999 || high_angle < 0) {
                    return (int)Column_Name.high_angle;
                }

                // Besides its own range, low angle may not exceed high angle.
                if (low_angle > 9999 || low_angle < 0 || low_angle > high_angle) {
                    return (int)Column_Name.low_angle;
                }

                if (high_torque > 999.9999 || high_torque < 0) {
                    return (int)Column_Name.high_torque;
                }

                // Besides its own range, low torque may not exceed high torque.
                if (low_torque > 999.9999 || low_torque < 0 || low_torque > high_torque) {
                    return (int)Column_Name.low_torque;
                }

                if (optimization > 1 || optimization < 0) {
                    return (int)Column_Name.optimization_enable;
                }

                if (threshold_enable > 1 || threshold_enable < 0) {
                    return (int)Column_Name.threshold_enable;
                }

                // The threshold function is allowed only in a sequence with a single step. A
                // second row with threshold 1 fails here.
                if (step_count > 1 && threshold_enable == 1) {
                    return (int)DataError.step_More_Than_One;
                }

                // With threshold off, the three threshold fields must all be zero. This is checked
                // before their ranges, and WriteDataToStepList handles this code on its own.
                if (threshold_enable == 0 && (threshold_torque != 0 || downshift_torque != 0 || downshift_rpm != 0)) {
                    return (int)DataError.threshold_Disabled_but_Other_Value_Is_Not_Zero;
                }

                // These ranges are checked whether threshold is on or off, but with threshold off
                // both values must already be zero by the rule above.
                if (threshold_torque > 999.9999 || threshold_torque < 0) {
                    return (int)Column_Name.threshold_torque;
                }

                if (downshift_torque > 999.9999 || downshift_torque < 0) {
                    return (int)Column_Name.downshift_torque;
                }

                // With threshold on, downshift rpm must be 100 to 5000. Zero passes only with
                // threshold off, which matches the tooltip "0 or 100-5000".
                if (threshold_enable == 1 && (downshift_rpm == 0 || downshift_rpm > 5000 || downshift_rpm < 100)) {
                    return (int)Column_Name.downshift_rpm;
                }

                // Zero means the step passed every rule.
                return 0;
            }
            catch
            {
                // Also reached when a string field is null, since parsing it then fails or throws.
                return (int)DataError.value_exception_Length_exception;
            }

        }

        //貼上格式化
        private void PasteClipboard(DataGridView dataGridView) {
            // Clipboard text is split into rows on '\n' and into cells on '\t', which is how
            // spreadsheet copies arrive. Trailing line breaks are trimmed first, so they add no
            // empty row. Pasting starts at the current cell.
            string[] clipboardRows = Clipboard.GetText().TrimEnd('\r', '\n').Split('\n');
            // Pasting starts at the selected cell and moves right along columns and down along
            // rows.
            int rowIndex = dataGridView.CurrentCell.RowIndex;            //獲得目前索引的列
            int columnIndex = dataGridView.CurrentCell.ColumnIndex;      //獲得目前索引的欄
            int rowsCount = dataGridView.Rows.Count;
            try {
                // For example, with 3 rows, the selected row index 2 and 2 clipboard lines, one
                // row remains, so one empty row is added. The added rows start with empty cells,
                // which a later save reports as null values.
                if (clipboardRows.Length > rowsCount - rowIndex) {
                    int val_int = clipboardRows.Length - (rowsCount - rowIndex);
                    dataGridView.Rows.Add(val_int); //動態加行
                }
                foreach (string s in clipboardRows)//根據行列，分割被複值的每個欄位。
                {
                    // Splits each line into cells on tab characters.
                    string[] clipboardCells = s.Split('\t');
                    for (int i = 0; i < clipboardCells.Length; i++) {
                        // A line wider than the remaining columns reaches an index past the last
                        // column. That throws, and the catch below shows the paste error. Cells
                        // already written stay written.
                        DataGridViewCell cell = dataGridView[columnIndex + i, rowIndex];
                        // The test is on the start column, not on each target column: a paste that
                        // starts in the step number column writes nothing at all.
                        if (columnIndex > 0) {
                            // Removes the carriage return that Windows line endings leave at the
                            // end of each line after splitting on '\n'.
                            string val = (clipboardCells[i].Replace("\r", ""));
                            cell.Value = val;
                        }
                    }
                    // Each clipboard line goes to the next row down, starting in the same column.
                    rowIndex++;
                }
            }
            catch {
                // Writes a marker to the console before showing the message box.
                System.Console.WriteLine("### Drop the exception ###");
                // Takes the language from the shared connection settings rather than from
                // My_Language.
                int languageType = ST_Define.conn_valueStruct.CommConnectStru.LanguageType;
                string messageError = string.Empty;
                string messageErrorName = string.Empty;
                switch (languageType) {
                    case (int)SmartToolsrDefine.LanguageType.English:
                    default:
                        messageError = "Paste the value or the length is abnormal!";
                        messageErrorName = "Paste exception";
                        break;

                    case (int)SmartToolsrDefine.LanguageType.Taiwan:
                        messageError = "貼上數值或貼上長度異常!";
                        messageErrorName = "貼上異常";
                        break;

                    case (int)SmartToolsrDefine.LanguageType.China:
                        messageError = "贴上数值或贴上长度异常!";
                        messageErrorName = "贴上异常";
                        break;
                }
                MessageBox.Show(messageError, messageErrorName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        //顯示動作結果
        public void StatusDisplay(string msg, System.Drawing.Color color) {
            // Ends an operation: it shows the result text in the given color and enables the
            // buttons again, now based on the current row count.
            Status_label.Text       = msg;
            Status_label.ForeColor  = color;
            ButtonOpenOrClose(true);

            if (dataGridView1.Rows.Count > 0) {
                // The grid may now hold fewer rows than the remembered index: after a delete, or
                // when a failed save or a read refills it from a shorter list. The index then
                // moves to the last row. For example, deleting row index 2 of 3 gives index 1.
                My_RowIndex = My_RowIndex >= dataGridView1.Rows.Count ? dataGridView1.Rows.Count - 1 : My_RowIndex;
                // Restores the remembered column together with the clamped row.
                dataGridView1.CurrentCell       = dataGridView1.Rows[My_RowIndex].Cells[My_ColIndex];
                dataGridView1.CurrentRow.Selected = true;
            }
        }

        //錯誤代碼
        private void DisplayErrorMessage(int errorNum) {

            // The title and most messages use the shared connection language. The DataError cases
            // from parameter_Exceed_MAX_Num on switch on My_Language instead, and an unknown value
            // there gives the China text.
            int languageType = ST_Define.conn_valueStruct.CommConnectStru.LanguageType;

            string message = string.Empty;
            string title   = string.Empty;

            // define title
            switch (languageType) {
                case (int)SmartToolsrDefine.LanguageType.English:
                default:
                    title = "Save failed";
                    break;

                case (int)SmartToolsrDefine.LanguageType.Taiwan:
                    title = "儲存異常";
                    break;

                case (int)SmartToolsrDefine.LanguageType.China:
                    title = "储存异常";
                    break;
            }

            switch (errorNum) {
                // -1 is what WriteDataToStepList returns when a cell is empty.
                case -1:
                    switch (languageType) {
                        case (int)SmartToolsrDefine.LanguageType.English:
                        default:
                            message = "The field does not allow null values!";
                            break;

                        case (int)SmartToolsrDefine.LanguageType.Taiwan:
                            message = "欄位不能有空值!";
                            break;

                        case (int)SmartToolsrDefine.LanguageType.China:
                            message = "栏位不能有空值!";
                            break;
                    }
                    break;

                //各欄錯誤回傳
                case (int)Column_Name.step_id:
                // Every Column_Name code names the failing column in the message through the
                // matching header table.
                case (int)Column_Name.target_option:
                case (int)Column_Name.rpm:
                case (int)Column_Name.target_angle:
                case (int)Column_Name.target_torque:
                case (int)Column_Name.direction:
                case (int)Column_Name.delay_time:
                case (int)Column_Name.high_angle:
                case (int)Column_Name.low_angle:
                case (int)Column_Name.high_torque:
                case (int)Column_Name.low_torque:
                case (int)Column_Name.optimization_enable:                
                case (int)Column_Name.threshold_enable:
                case (int)Column_Name.threshold_torque:
                case (int)Column_Name.downshift_torque:
                case (int)Column_Name.downshift_rpm:
                    switch (languageType) {
                        case (int)SmartToolsrDefine.LanguageType.English:
                        default:
                            // For example, code 3 gives "Field 'rpm' value is not a valid value!".
                            message = "Field '" + DataGridViewName[errorNum] + "' value is not a valid value!";
                            break;

                        case (int)SmartToolsrDefine.LanguageType.Taiwan:
                            message = "欄位 '" + DataGridViewNameTW[errorNum] + "' 值不是有效值!";
                            break;

                        case (int)SmartToolsrDefine.LanguageType.China:
                            message = "栏位 '" + DataGridViewNameCN[errorNum] + "' 值不是有效值!";
                            break;
                    }
                    break;
                // Parse failures from AllDataCheck, and non-numeric torque or delay cells caught
                // by SendStepListToController or the delete handler, arrive here.
                case (int)DataError.value_exception_Length_exception:
                    switch (languageType) {
                        case (int)SmartToolsrDefine.LanguageType.English:
                        default:
                            message = "Field handling exception!";
                            break;

                        case (int)SmartToolsrDefine.LanguageType.Taiwan:
                            message = "貼上數值或貼上長度異常!";
                            break;

                        case (int)SmartToolsrDefine.LanguageType.China:
                            message = "贴上数值或贴上长度异常!";
                            break;
                    }
                    break;

                // The message includes My_DataLen.
                case (int)DataError.parameter_Exceed_MAX_Num:
                    switch (My_Language) {
                        case (int)SmartToolsrDefine.LanguageType.English:
                            message = string.Format("The current command length is {0} Byte, exceeded 200 bytes!", My_DataLen);
                            break;

                        case (int)SmartToolsrDefine.LanguageType.Taiwan:
                            message = string.Format("當前命令長度為 {0} Byte, 已超過 200 bytes!", My_DataLen);
                            break;

                        case (int)SmartToolsrDefine.LanguageType.China:
                        default:
                            message = string.Format("当前命令长度为 {0} Byte, 已超过 200 bytes!", My_DataLen);
                            break;
                    }
                   break;

                // Sent when the threshold function is on while the grid holds more than one step.
                case (int)DataError.step_More_Than_One:
                    switch (My_Language) {
                        case (int)SmartToolsrDefine.LanguageType.English:
                            message = "Only one step is allowed when the threshold point function is enabled!";
                            break;

                        case (int)SmartToolsrDefine.LanguageType.Taiwan:
                            message = "門檻點功能開啟時只允許一個步驟!";
                            break;

                        case (int)SmartToolsrDefine.LanguageType.China:
                        default:
                            message = "门槛点功能开启时只允许一个步骤!";
                            break;
                    }
                    break;

                // This case shows a warning and returns early, so the error box at the end is not
                // shown for it.
                case (int)DataError.threshold_Disabled_but_Other_Value_Is_Not_Zero:
                    switch (My_Language) {
                        case (int)SmartToolsrDefine.LanguageType.English:
                            message = "When the threshold enable is set to 0 (off), the values of threshold torque, downshift torque, and downshift rpm will be cleared to 0, and you can save it again!";
                            break;

                        case (int)SmartToolsrDefine.LanguageType.Taiwan:
                            message = "門檻點功能設0(關閉)時，門檻扭力點、降速點扭力、降速點轉速的數值會清成0，再次儲存即可!";
                            break;

                        case (int)SmartToolsrDefine.LanguageType.China:
                        default:
                            message = "门槛点功能设0(关闭)时，门槛扭力点、降速点扭力、降速点转速的数值会清成0，再次储存即可!";
                            break;
                    }
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;

                // Any other code gets a general failure message.
                default:
                    switch (languageType) {
                        case (int)SmartToolsrDefine.LanguageType.English:
                        default:
                            message = "Other Fail!";
                            break;

                        case (int)SmartToolsrDefine.LanguageType.Taiwan:
                            message = "其它異常!";
                            break;

                        case (int)SmartToolsrDefine.LanguageType.China:
                            message = "其他异常!";
                            break;
                    }
                    break;
            }
            // Shows one error box for every case except the threshold warning.
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        
        //提示文字
        private string GetToolTipText(int idx)
        {
            // Returns the range hint for a tooltip index in the shared connection language. An
            // index matching no case returns an empty string.
            string ttt = string.Empty;

            // Uses the connection language, as DisplayErrorMessage does, rather than My_Language.
            int languageType = ST_Define.conn_valueStruct.CommConnectStru.LanguageType;

            switch (languageType) {
                case (int)SmartToolsrDefine.LanguageType.English:
                default:
                    switch (idx) {
                        // Index 0 is the step number column, which is read only.
                        case 0:
                            ttt = "[Read Only]";
                            break;

                        case 1:
                            ttt = "Range:[1-6 char]";
                            break;

                        case 2:
                            ttt = "Range:[1:Angle 2:Torque 3:Delay Time]";
                            break;

                        // These limits match the rpm rule in AllDataCheck: 50 to 2000 only for
                        // step 1 with threshold off.
                        case 3:
                            ttt = "Range:[Step1 and threshold enable = 0 :50-2000, other 100-2000]";
                            break;

                        case 4:
                            ttt = "Range:[0-9999]";
                            break;

                        case 5:
                            ttt = "Range:[000.0000-999.9999]";
                            break;

                        case 6:
                            ttt = "Range:[0:CCW 1:CW]";
                            break;

                        case 7:
                            ttt = "Range:[0.0-9.9 sec]";
                            break;

                        case 8:
                            ttt = "Range:[0-9999]";
                            break;

                        case 9:
                            ttt = "Range:[0-9999]";
                            break;

                        case 10:
                            ttt = "Range:[000.0000-999.9999]";
                            break;

                        case 11:
                            ttt = "Range:[000.0000-999.9999]";
                            break;

                        case 12:
                            ttt = "Range:[0:Disable 1:Enable]";
                            break;

                        case 13:
                            ttt = "Range:[0:Disable 1:Enable]";
                            break;

                        case 14:
                            ttt = "Range:[000.0000-999.9999]";
                            break;

                        case 15:
                            ttt = "Range:[000.0000-999.9999]";
                            break;

                        case 16:
                            ttt = "Range:[0 or 100-5000]";
                            break;
                    }
                    break;

                case (int)SmartToolsrDefine.LanguageType.Taiwan:      
                    switch (idx) {
                        case 0:
                            ttt = "[唯讀]";
                            break;

                        case 1:
                            ttt = "範圍:[1-6 字元]";
                            break;

                        case 2:
                            ttt = "範圍:[1:角度 2:扭力 3:延遲時間]";
                            break;

                        case 3:
                            ttt = "範圍:[Step1 and 門檻點功能 = 0 :50-2000, other 100-2000]";
                            break;

                        case 4:
                            ttt = "範圍:[0-9999]";
                            break;

                        case 5:
                            ttt = "範圍:[000.0000-999.9999]";
                            break;

                        case 6:
                            ttt = "範圍:[0:逆時針 1:順時針]";
                            break;

                        case 7:
                            ttt = "範圍:[0.0-9.9 秒]";
                            break;

                        case 8:
                            ttt = "範圍:[0-9999]";
                            break;

                        case 9:
                            ttt = "範圍:[0-9999]";
                            break;

                        case 10:
                            ttt = "範圍:[000.0000-999.9999]";
                            break;

                        case 11:
                            ttt = "範圍:[000.0000-999.9999]";
                            break;

                        case 12:
                            ttt = "範圍:[0:關閉 1:開啟]";
                            break;

                        case 13:
                            ttt = "範圍:[0:關閉 1:開啟]";
                            break;

                        case 14:
                            ttt = "範圍:[000.0000-999.9999]";
                            break;

                        case 15:
                            ttt = "範圍:[000.0000-999.9999]";
                            break;

                        case 16:
                            ttt = "範圍:[0 或 100-5000]";
                            break;
                    }
                    break;

                case (int)SmartToolsrDefine.LanguageType.China:
                    switch (idx) {
                        case 0:           
                            ttt = "[唯读]";
                            break;

                        case 1:
                            ttt = "范围:[1-6 字符]";
                            break;

                        case 2:
                            ttt = "范围:[1:角度 2:扭力 3:延迟时间]";
                            break;

                        case 3:
                            ttt = "范围:[:[Step1 and 门槛点功能 = 0 :50-2000, other 100-2000]]";
                            break;

                        case 4:
                            ttt = "范围:[0-9999]";
                            break;

                        case 5:
                            ttt = "范围:[000.0000-999.9999]";
                            break;
                        
                        case 6:
                            ttt = "范围:[0:逆时针 1:顺时针]";
                            break;

                        case 7:
                            ttt = "范围:[0.0-9.9 秒]";
                            break;

                        case 8:
                            ttt = "范围:[0-9999]";
                            break;

                        case 9:
                            ttt = "范围:[0-9999]";
                            break;

                        case 10:
                            ttt = "范围:[000.0000-999.9999]";
                            break;

                        case 11:
                            ttt = "范围:[000.0000-999.9999]";
                            break;

                        case 12:
                            ttt = "范围:[0:关闭 1:开启]";
                            break;

                        case 13:
                            ttt = "范围:[0:关闭 1:开启]";
                            break;

                        case 14:
                            ttt = "范围:[000.0000-999.9999]";
                            break;

                        case 15:
                            ttt = "范围:[000.0000-999.9999]";
                            break;

                        case 16:
                            ttt = "范围:[0 或 100-5000]";
                            break;
                    }
                    break;
            }

            return ttt;
        }

        //扭力預設值
        private void DefaultValue(ref string targetTorque, ref string hiTorque, ref string loTorque)
        {
            // Gives the torque values for a new row in the current unit. Every unit except N.m,
            // and any unknown code, uses the same values as kgf.cm.
            switch (My_TorqueType) {
                case (int)SmartToolsrDefine.TorqueType.kgf_cm:
                default:
                    targetTorque    = "000.0100";
                    hiTorque        = "550.0000";
                    loTorque        = "000.0000";
                    break;
                // N.m uses its own target and high torque: 1.0 and 55.0 instead of 0.01 and 550.0.
                case (int)SmartToolsrDefine.TorqueType.N_M:
                    targetTorque    = "001.0000";
                    hiTorque        = "055.0000";
                    loTorque        = "000.0000";
                    break;
                case (int)SmartToolsrDefine.TorqueType.LBf_In:
                    targetTorque    = "000.0100";
                    hiTorque        = "550.0000";
                    loTorque        = "000.0000";
                    break;
                case (int)SmartToolsrDefine.TorqueType.kgf_M:
                    targetTorque    = "000.0100";
                    hiTorque        = "550.0000";
                    loTorque        = "000.0000";
                    break;
            }
        }

        //插入資料
        private void InsertData() {
            // The new step takes the next number after the existing rows. For example, with 2 rows
            // the new step is "3".
            int rowCnt = dataGridView1.Rows.Count + 1;
            string targetTorque = string.Empty;
            string hiTorque = string.Empty;
            string loTorque = string.Empty;

            DefaultValue(ref targetTorque, ref hiTorque, ref loTorque);

            // The defaults are also written into the shared TCC_Step_Stru before being copied into
            // the grid row.
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.StepID = rowCnt.ToString(); //step id
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.TargetOption = "2";
            // 100 rpm is the lowest value AllDataCheck accepts for any step. With threshold off,
            // the zero threshold fields and the angle and torque defaults here pass each of its
            // other rules too.
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.Rpm = "100"; //min rpm
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.TargetAngle = "100";
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.TargetTorque = targetTorque;
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.Direction = "1";
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.DelayTime = "0.0";
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.HighAngle = "9999";
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.LowAngle = "0";
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.HighTorque = hiTorque;
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.LowTorque = loTorque;
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.Optimization = "1";
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.ThresholdEnable = "0";
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.ThresholdTorque = "000.0000";
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.DownshiftTorque = "000.0000";
            ST_Define.tcc_ValueStruct.TCC_Step_Stru.DownshiftRpm = "0";

            // Cell order must match the column order created by DataGridViewInit.
            DataGridValueInfo = new string[] {
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.StepID,
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.TargetOption,
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.Rpm,
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.TargetAngle,
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.TargetTorque,
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.Direction,
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.DelayTime,
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.HighAngle,
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.LowAngle,
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.HighTorque,
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.LowTorque,
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.Optimization,
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.ThresholdEnable,
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.ThresholdTorque,
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.DownshiftTorque,
                ST_Define.tcc_ValueStruct.TCC_Step_Stru.DownshiftRpm
            };
            // The row exists only in the grid until SendStepListToController validates and stores
            // it.
            this.dataGridView1.Rows.Add(DataGridValueInfo);
        }

        //刪除資料
        private void DeleteData() {
            // The row count is taken before the delete. The loop below uses it to find the key
            // that must go.
            int maxCount = this.dataGridView1.Rows.Count;
            // The current row is the one deleted.
            int currentRowIndex = dataGridView1.CurrentRow.Index;
            DeleteRow(currentRowIndex);

            // Renumbers the rows after the deleted one so the step numbers stay 1..n. For example,
            // deleting the first of 3 rows leaves "2" and "3", which become "1" and "2".
            for (int i = currentRowIndex; i < dataGridView1.Rows.Count; i++) {
                dataGridView1.Rows[i].Cells[0].Value = (i + 1).ToString();
            }

            // When rows remain, the selection moves to the same index, or to the previous row if
            // the last row was deleted.
            if (maxCount - 1 > 0) {
                int target = currentRowIndex == maxCount - 1 ? currentRowIndex - 1 : currentRowIndex;
                dataGridView1.CurrentCell = dataGridView1.Rows[target].Cells[0];
                dataGridView1.CurrentRow.Selected = true;
            }

            this.CountValue_label.Text = dataGridView1.Rows.Count.ToString();
            // Redraws the form before the shared list is rewritten.
            this.Refresh();

            // Runs over the old count. For example, job 2, sequence 3 with 3 rows rewrites keys
            // 2031 and 2032 from the remaining rows and removes 2033.
            for (int i = 0; i < maxCount; i++) {
                int stepID = i + 1;
                int dictionary_Num = My_JobID * 1000 + My_SeqID * 10 + stepID;
                // Each remaining row is stored under its new step number, with the reduced total
                // in TotalStepID and ArrayStepCount.
                if (i < maxCount - 1) {
                    TCC_Step_Struct stepList = default(TCC_Step_Struct);
                    int iCnt = -1;
                    stepList.StepID = dataGridView1.Rows[i].Cells[++iCnt].Value.ToString(); //step id
                    stepList.StepName = "******";
                    stepList.TotalStepID = dataGridView1.Rows.Count.ToString();
                    stepList.ArrayStepCount = stepList.StepID + "/" + stepList.TotalStepID;
                    stepList.TargetOption = dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.Rpm = dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.TargetAngle = dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.TargetTorque = Convert.ToDouble(dataGridView1.Rows[i].Cells[++iCnt].Value.ToString()).ToString("#000.0000");
                    stepList.Direction = dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.DelayTime = Convert.ToDouble(dataGridView1.Rows[i].Cells[++iCnt].Value.ToString()).ToString("#0.0");
                    stepList.HighAngle = dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.LowAngle = dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.HighTorque = Convert.ToDouble(dataGridView1.Rows[i].Cells[++iCnt].Value.ToString()).ToString("#000.0000");
                    stepList.LowTorque = Convert.ToDouble(dataGridView1.Rows[i].Cells[++iCnt].Value.ToString()).ToString("#000.0000");
                    stepList.Optimization = dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.ThresholdEnable = dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();
                    stepList.ThresholdTorque = Convert.ToDouble(dataGridView1.Rows[i].Cells[++iCnt].Value.ToString()).ToString("#000.0000");
                    stepList.DownshiftTorque = Convert.ToDouble(dataGridView1.Rows[i].Cells[++iCnt].Value.ToString()).ToString("#000.0000");
                    stepList.DownshiftRpm = dataGridView1.Rows[i].Cells[++iCnt].Value.ToString();

                    ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepList[dictionary_Num] = stepList;
                }
                else {
                    // The old count's highest key is removed, so the shared list holds exactly the
                    // remaining steps.
                    ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepList.Remove(dictionary_Num);
                }
            }
            // StepCount follows the grid after a delete. No range check runs here; only a cell that
            // is no number stops the loop above, and the caller then reads the steps back.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepCount = dataGridView1.Rows.Count.ToString();
        }

        //刪除一行資料
        private void DeleteRow(int rowNum) {
            // Removes the row at the given index from the grid only. DeleteData updates the shared
            // list.
            DataGridViewRow removeRow = dataGridView1.Rows[rowNum];
            dataGridView1.Rows.Remove(removeRow);
        }

        //送 StepList 到控制器並做異常檢查
        private void SendStepListToController() {
            // Validates and stores the grid, then either sends the list or reports the error and
            // shows the last loaded steps again.
            int dataError;
            try {
                // WriteDataToStepList throws for a torque or delay time cell that is not a number.
                dataError = WriteDataToStepList();
            }
            catch {
                // A torque or delay time cell that isn't a number.
                dataError = (int)DataError.value_exception_Length_exception;
            }
            // On any error, edits in the grid are replaced by the contents of My_StepList,
            // including a row added by insert.
            if (dataError != 0) {
                DisplayErrorMessage(dataError);
                // Rebuilds from My_StepList, so the grid shows the last steps that LoadingInit
                // received.
                this.DataGridViewInit();
                this.LoadData();
                string stausMessageName = string.Empty;

                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType) {
                    case (int)SmartToolsrDefine.LanguageType.English:
                    default:
                        stausMessageName = "Save failed";
                        break;

                    case (int)SmartToolsrDefine.LanguageType.Taiwan:
                        stausMessageName = "儲存異常";
                        break;

                    case (int)SmartToolsrDefine.LanguageType.China:
                        stausMessageName = "储存异常";
                        break;
                }

                System.Drawing.Color stausMessageColor = System.Drawing.Color.Red;
                // Also enables the buttons again and restores the selected cell.
                StatusDisplay(stausMessageName, stausMessageColor);
            }
            else {
                // The buttons stay disabled after sending. StatusDisplay is what enables them
                // again.
                MainController.Instance().TCC_Send_Write_StepList();
                if (dataGridView1.Rows.Count > 0) {
                    // A remembered row past the end moves back by one before it is selected.
                    My_RowIndex = My_RowIndex >= dataGridView1.Rows.Count ? My_RowIndex - 1 : My_RowIndex;
                    dataGridView1.CurrentCell = dataGridView1.Rows[My_RowIndex].Cells[My_ColIndex];
                    dataGridView1.CurrentRow.Selected = true;
                }
            }
        }
        
        //DataGridView 排序
        private void DataGridViewSort(DataGridViewSortCompareEventArgs e) {
            // Every column that DataGridViewInit creates is named in this list, so each of them is
            // sorted by numeric value. The lookup uses the current language, so the names must
            // match the headers built in that same language.
            if ((e.Column.Name == GetDataGridViewName((int)Column_Name.step_id)) ||
                (e.Column.Name == GetDataGridViewName((int)Column_Name.target_option)) ||
                (e.Column.Name == GetDataGridViewName((int)Column_Name.rpm)) ||
                (e.Column.Name == GetDataGridViewName((int)Column_Name.target_angle)) ||
                (e.Column.Name == GetDataGridViewName((int)Column_Name.target_torque)) ||
                (e.Column.Name == GetDataGridViewName((int)Column_Name.direction)) ||
                (e.Column.Name == GetDataGridViewName((int)Column_Name.delay_time)) ||
                (e.Column.Name == GetDataGridViewName((int)Column_Name.high_angle)) ||
                (e.Column.Name == GetDataGridViewName((int)Column_Name.low_angle)) ||
                (e.Column.Name == GetDataGridViewName((int)Column_Name.high_torque)) ||
                (e.Column.Name == GetDataGridViewName((int)Column_Name.low_torque)) ||
                (e.Column.Name == GetDataGridViewName((int)Column_Name.optimization_enable)) ||
                (e.Column.Name == GetDataGridViewName((int)Column_Name.threshold_enable)) ||
                (e.Column.Name == GetDataGridViewName((int)Column_Name.threshold_torque)) ||
                (e.Column.Name == GetDataGridViewName((int)Column_Name.downshift_torque)) ||
                (e.Column.Name == GetDataGridViewName((int)Column_Name.downshift_rpm))) {

                e.SortResult = Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) > 0 ? 1 :
                               Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) < 0 ? -1 : 0;
            }
            else {
                // Only a column whose name matches none of the headers above is compared as text.
                e.SortResult = string.Compare(Convert.ToString(e.CellValue1), Convert.ToString(e.CellValue2));
            }
            // Tells the grid to use this result instead of its own comparison.
            e.Handled = true;
        }

        // Control event
        private void Modify_button_Click(object sender, EventArgs e) {
            // Remembers the selected row so it can be selected again after the save.
            My_RowIndex = dataGridView1.CurrentRow.Index;
            // Disables the buttons and shows the loading text while keeping the edited rows.
            this.FormInitial(false);
            this.SendStepListToController();
        }

        private void Read_button_Click(object sender, EventArgs e) {
            // A grid without rows has no current row, so the index falls back to 0.
            My_RowIndex = dataGridView1.CurrentRow?.Index ?? 0;
            // Empties the grid and disables the buttons before the read request goes out.
            this.FormInitial();
            // The reply is handled outside this form. Until StatusDisplay runs, the buttons stay
            // disabled.
            MainController.Instance().TCC_Send_Read_StepList();
        }

        private void INS_button_Click(object sender, EventArgs e) {
            // A sequence without steps has no current row.
            My_RowIndex = dataGridView1.CurrentRow?.Index ?? 0;
            // Keeps the existing rows so the new row is added after them.
            this.FormInitial(false);
            // Appends a row with default values, which SendStepListToController then validates
            // together with every other row.
            this.InsertData();
            this.CountValue_label.Text = dataGridView1.Rows.Count.ToString();
            // If validation fails, the grid is refilled from My_StepList, so the new row
            // disappears again.
            this.SendStepListToController();
        }

        private void DEL_button_Click(object sender, EventArgs e) {
            // The delete removes this row, and DeleteData reads it again as the current row.
            My_RowIndex = dataGridView1.CurrentRow.Index;
            // Keeps the rows in the grid, since DeleteData works on them.
            this.FormInitial(false);
            try {
                this.DeleteData();
            }
            catch {
                // A torque or delay time cell that isn't a number. Nothing is sent, and the steps
                // are read back from the controller, which also restores the entries that
                // DeleteData had already rewritten.
                DisplayErrorMessage((int)DataError.value_exception_Length_exception);
                this.FormInitial();
                MainController.Instance().TCC_Send_Read_StepList();
                return;
            }
            // The list rewritten by DeleteData is sent without going through AllDataCheck.
            MainController.Instance().TCC_Send_Write_StepList();
        }

        private void TCC_Step_Form_KeyPress(object sender, KeyPressEventArgs e) {
            // Character code 27 is Escape, which closes the form.
            if (e.KeyChar == 27) {
                Close();
            }

            // Character code 22 is Ctrl+V, which pastes the clipboard into the grid from the
            // selected cell.
            if (e.KeyChar == 22) {
                PasteClipboard(dataGridView1);
            }
        }

        private void DataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e) {
            // Header cells have a negative row or column index and get no tooltip.
            if (dataGridView1.Rows.Count > 0 && e.ColumnIndex >= 0 && e.RowIndex >= 0) {
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Column c from 1 on uses tooltip index c + 1, which equals that column's
                // Column_Name value. Column 0 uses index 0, the read-only hint.
                switch (e.ColumnIndex) {
                    case 0: cell.ToolTipText = GetToolTipText(0); break;
                    case 1: cell.ToolTipText = GetToolTipText(2); break;
                    case 2: cell.ToolTipText = GetToolTipText(3); break;
                    case 3: cell.ToolTipText = GetToolTipText(4); break;
                    case 4: cell.ToolTipText = GetToolTipText(5); break;
                    case 5: cell.ToolTipText = GetToolTipText(6); break;
                    case 6: cell.ToolTipText = GetToolTipText(7); break;
                    case 7: cell.ToolTipText = GetToolTipText(8); break;
                    case 8: cell.ToolTipText = GetToolTipText(9); break;
                    case 9: cell.ToolTipText = GetToolTipText(10); break;
                    case 10: cell.ToolTipText = GetToolTipText(11); break;
                    case 11: cell.ToolTipText = GetToolTipText(12); break;
                    case 12: cell.ToolTipText = GetToolTipText(13); break;
                    case 13: cell.ToolTipText = GetToolTipText(14); break;
                    case 14: cell.ToolTipText = GetToolTipText(15); break;
                    case 15: cell.ToolTipText = GetToolTipText(16); break;
                }
            }
        }

        private void TCC_Step_Form_Load(object sender, EventArgs e) {
            // Creates the columns in the current language as soon as the form loads, before any
            // data arrives.
            DataGridViewInit();
            My_RowIndex = 0;
            My_ColIndex = 0;

            if (dataGridView1.Rows.Count > 0) {
                dataGridView1.CurrentCell = dataGridView1.Rows[My_RowIndex].Cells[My_ColIndex];
                dataGridView1.CurrentRow.Selected = true;
            }

            this.Refresh();
        }

        private void DataGridView1_SortCompare(object sender, DataGridViewSortCompareEventArgs e) {
            // Hands every sort comparison to DataGridViewSort, which sets Handled itself.
            DataGridViewSort(e);
        }
    }
}
