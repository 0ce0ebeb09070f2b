/*
 * Event handlers for the PTT user control. They turn clicks, switch changes and list checks into
 * writes on the shared define.ptt_ValueStruct state and calls on the MainController singleton,
 * which does the real work. Most handlers first check PTT_CtrlProc_Stru.IsUpdateCommandBarFlag and
 * do nothing while it is false. The four section switches (job sequence, job name, controller,
 * barcode) are paired with guide buttons 1 to 4 and with My_GuideColor entries of the same number.
 * Three checked list boxes are tied to list types 0, 1 and 2; their check lists use keys one
 * higher than the list box index.
 */
using Form_MAIN.Src.View.Comm;
using Form_MAIN.Src.View.Dedicated;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.Model;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI_TW : UserControl
    {
        /// <summary>
        /// Starts the tool-control run. The click flag and SaveFlag = 1 are written before
        /// CommandBarToolControl(START) is called, so that call already sees them.
        /// </summary>
        private void PTT_Enable_buttonX_Click(object sender, EventArgs e)
        {
            // While the command bar is not accepting updates, the click is ignored and no flag is
            // touched.
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag)
            {
                return;
            }

            define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = true;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 1;
            SetCommandBarButton(false);
            MainController.Instance().CommandBarToolControl((int)COMMANDBAR_OP.START);
        }

        private void PTT_ResetController_buttonX_Click(object sender, EventArgs e)
        {
            // A disabled reset button does nothing, even if this handler is raised.
            if (!PTT_ResetController_buttonX.Enabled)
            {
                return;
            }

            // Button2 (No) is the default answer, so pressing Enter declines the factory reset.
            // Only an explicit Yes reaches ResetOnlyController.
            if (MessageBox.Show("Whether the controller restores the original factory setting?",
                                "Controller reset",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                MainController.Instance().ResetOnlyController();
            }
        }

        private void PTT_Quit_buttonX_Click(object sender, EventArgs e)
        {
            ClickQuitButton();
        }
        
        private void PTT_ConfToCSV_buttonX_Click(object sender, EventArgs e)
        {
            // The suggested file name is the text of PTT_DI_textBox4 plus a fixed suffix. For
            // example, "ABC" gives "ABC_Profile_.csv".
            string FileName = PTT_DI_textBox4.Text + "_Profile_.csv";
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "CSV (*.csv)|*.csv",
                FileName = FileName
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The prompt asks the user to confirm before exporting. Answering No leaves any
                // existing file at the chosen path untouched.
                bool isConfirmed = MessageBox.Show("匯出時間長短會依設定工作工序數量而定，是否執行匯出?\n(過程中盡可能不要進行任何操作，以免匯出失敗)",
                    "匯出",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes;
                // An existing file is deleted once the export is confirmed. Only IOException is
                // caught, and it aborts the export with a message.
                if (isConfirmed && File.Exists(saveFileDialog.FileName))
                {
                    try
                    {
                        File.Delete(saveFileDialog.FileName);
                    }
                    catch (IOException ex)
                    {
                        string msg = "Cannot write data to disk.";
                        string caption = "Write failed";
                        MessageBox.Show(msg + ex.Message, caption);

                        return;
                    }
                }

                // The export flags are set only after any old file has been deleted. The job
                // sequence, controller and barcode sections are switched on, job name is switched
                // off, and ExportProcess then gets the dialog itself rather than only its path.
                if (isConfirmed)
                {
                    SetCommandBarButton(false);
                    define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
                    define.ptt_ValueStruct.PTT_CMDStru.IsExportCSVConfigFlag = true;
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)SWITCH_BUTTON.SET_JOB_SEQ_TYPE] = true;
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)SWITCH_BUTTON.SET_CONTROLLER_TYPE] = true;
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)SWITCH_BUTTON.SET_BARCODE_TYPE] = true;
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)SWITCH_BUTTON.SET_JOB_NAME_TYPE] = false;
                    MainController.Instance().ExportProcess(saveFileDialog);
                }
            }
        }
        
        #region CMD Set Controller Switch
        /// <summary>
        /// Master switch for all four sections. On turns on the job sequence, job name and
        /// controller sections. The barcode section also needs DeviceType "4". Off greys all four
        /// guide buttons and disables all four groups.
        /// </summary>
        private void PTT_CtrlAll_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag)
            {
                return;
            }

            bool IsSetOn = PTT_CtrlAll_switchButton.Value;
            // Example: switch on with DeviceType "2" gives guides 1 to 3 coloured, guide 4
            // LightGray, the barcode group disabled and the barcode switch set to false.
            bool IsBarOn = (PTT_CtrlAll_switchButton.Value && SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_DI_Stru.DeviceType == "4");

            PTT_Guide_buttonX1.BackColor = IsSetOn ? My_GuideColor[1] : Color.LightGray;
            PTT_Guide_buttonX2.BackColor = IsSetOn ? My_GuideColor[2] : Color.LightGray;
            PTT_Guide_buttonX3.BackColor = IsSetOn ? My_GuideColor[3] : Color.LightGray;
            PTT_Guide_buttonX4.BackColor = IsBarOn ? My_GuideColor[4] : Color.LightGray;

            PTT_Set_groupBox.Enabled = IsSetOn;
            PTT_JobName_groupBox.Enabled = IsSetOn;
            PTT_Controller_groupBox.Enabled = IsSetOn;
            PTT_Barcode_groupBox.Enabled = IsBarOn;

            // The master switch copies its state into the four section switches. If these
            // assignments raise the per-section handlers below, those handlers also tint each
            // group box.
            PTT_Set_switchButton.Value = IsSetOn;
            PTT_JobName_switchButton.Value = IsSetOn;
            PTT_Controller_switchButton.Value = IsSetOn;
            PTT_Barcode_switchButton.Value = IsBarOn;
            // Control.Update redraws the invalidated areas at once instead of waiting for the next
            // paint message.
            Update();
        }

        private void PTT_JobSeq_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag)
            {
                return;
            }

            // The job-sequence group follows its switch. When enabled, the group and guide button
            // 1 take My_GuideColor[1]. When disabled, the group becomes Transparent and the guide
            // becomes LightGray.
            PTT_Set_groupBox.Enabled = PTT_Set_switchButton.Value;
            PTT_Set_groupBox.BackColor = PTT_Set_groupBox.Enabled ? My_GuideColor[1] : Color.Transparent;
            PTT_Guide_buttonX1.BackColor = PTT_Set_switchButton.Value ? My_GuideColor[1] : Color.LightGray;
        }

        private void PTT_JobName_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag)
            {
                return;
            }

            // Same pattern as the job-sequence switch, using colour index 2 and guide button 2.
            PTT_JobName_groupBox.Enabled = PTT_JobName_switchButton.Value;
            PTT_JobName_groupBox.BackColor = PTT_JobName_groupBox.Enabled ? My_GuideColor[2] : Color.Transparent;
            PTT_Guide_buttonX2.BackColor = PTT_JobName_switchButton.Value ? My_GuideColor[2] : Color.LightGray;
        }

        private void PTT_Controller_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag)
            {
                return;
            }

            // Same pattern, using colour index 3 and guide button 3.
            PTT_Controller_groupBox.Enabled = PTT_Controller_switchButton.Value;
            PTT_Controller_groupBox.BackColor = PTT_Controller_groupBox.Enabled ? My_GuideColor[3] : Color.Transparent;
            PTT_Guide_buttonX3.BackColor = PTT_Controller_switchButton.Value ? My_GuideColor[3] : Color.LightGray;
        }

        private void PTT_Barcode_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag)
            {
                return;
            }

            // Same pattern, using colour index 4 and guide button 4.
            PTT_Barcode_groupBox.Enabled = PTT_Barcode_switchButton.Value;
            PTT_Barcode_groupBox.BackColor = PTT_Barcode_groupBox.Enabled ? My_GuideColor[4] : Color.Transparent;
            PTT_Guide_buttonX4.BackColor = PTT_Barcode_switchButton.Value ? My_GuideColor[4] : Color.LightGray;
        }


        #endregion

        /// <summary>
        /// Shared click handler for guide buttons 1 to 4. It clears the master switch, then finds
        /// each guide button by name and compares it with the sender.
        /// </summary>
        private void PTT_Guide_AllbuttonX_Click(object sender, EventArgs e)
        {
            // The master switch is turned off first, so choosing one guide no longer leaves every
            // section marked as on.
            PTT_CtrlAll_switchButton.Value = false;

            string Guide_btName;
            int type;
            int guideTest = 4;

            for (int i = 1; i <= guideTest; i++)
            {
                Guide_btName = "PTT_Guide_buttonX" + i.ToString();

                if (this.Controls.Find(Guide_btName, true)[0].Name == ((ButtonX)sender).Name)
                {
                    // A button that already shows its guide colour keeps it and gives type 0. A
                    // button in any other colour is painted LightGray and gives its own number.
                    // Example: clicking guide 2 while it is LightGray gives GuideButtonUpdate(2)
                    // and switches to the first tab; clicking it while it shows My_GuideColor[2]
                    // gives GuideButtonUpdate(0).
                    bool IsClickColor = this.Controls.Find(Guide_btName, true)[0].BackColor == My_GuideColor[i] ? true : false;
                    this.Controls.Find(Guide_btName, true)[0].BackColor = IsClickColor ? My_GuideColor[i] : Color.LightGray;
                    type = !IsClickColor ? i : 0;
                    GuideButtonUpdate(type);

                    if ((type > 0) && (type >= 1 && type <= guideTest) && (PTT_superTabControl.SelectedTab != PTT_superTabItem1))
                    {
                        PTT_superTabControl.SelectedTab = PTT_superTabItem1;
                    }

                }
                else
                {
                    // Every guide button other than the one clicked is reset to LightGray.
                    this.Controls.Find(Guide_btName, true)[0].BackColor = Color.LightGray;
                }

            }
        }

        private void PTT_Lock_buttonX_Click(object sender, EventArgs e)
        {
            // When unlocked, a click locks right away. When locked, unlocking goes through the
            // modal identity dialog, which is first loaded with this control, the current language
            // type and the shared value structure.
            if (!define.ptt_ValueStruct.CommBarStru.LockStatus)
            {
                SetLockStatus(true);
            }
            else
            {
                if (define.ptt_ValueStruct.CommBarStru.LockStatus)
                {
                    Auth_Manager_Form.Instance().PTT_Read_IdentityValue(
                        this,
                        define.conn_valueStruct.CommConnectStru.LanguageType,
                        define.ptt_ValueStruct);
                    Auth_Manager_Form.Instance().ShowDialog();
                }
            }
        }

        /// <summary>
        /// Imports a CSV file into the configuration. The command bar buttons are set with false
        /// before CSVToConf receives the chosen path.
        /// </summary>
        private void PTT_CSVToConf_buttonX_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenDlg = new OpenFileDialog
            {
                Filter = "CSV (*.csv)|*.csv",
                Title = "Choose the CSV file to open",
                FilterIndex = 1,
            };


            if (OpenDlg.ShowDialog() == DialogResult.OK)
            {
                // The prompt asks the user to confirm before importing. Answering No leaves the
                // configuration as it was.
                if (MessageBox.Show("匯入時間長短會依設定工作工序數量而定，是否執行匯入?\n(過程中盡可能不要進行任何操作，以免匯入失敗)",
                    "匯入",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string FileName = OpenDlg.FileName;
                    SetCommandBarButton(false);
                    MainController.Instance().CSVToConf(FileName);
                }
            }
        }
        #region 資料表操作
        private void RDL_button1_Click(object sender, EventArgs e)
        {
            // Switches the download tab control to the tail page only when another page is
            // selected.
            if (Comm_DN_tabControl.SelectedIndex != (int)CommDnIndex.TAIL_INDEX)
            {
                Comm_DN_tabControl.SelectedIndex = (int)CommDnIndex.TAIL_INDEX;
            }
        }

        private void RDL_button2_Click(object sender, EventArgs e)
        {
            if (Comm_DN_tabControl.SelectedIndex != (int)CommDnIndex.TREAD_INDEX)
            {
                Comm_DN_tabControl.SelectedIndex = (int)CommDnIndex.TREAD_INDEX;
            }
        }

        /// <summary>
        /// Clears the first data grid and the first series of Chart1. The series is then renamed
        /// after the trend selected in TS_Fasten_comboBox, and ShutoffDataClear runs last.
        /// </summary>
        private void RDL_button3_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
            ChartSeries tmpSeries = ((ChartXy)Chart1.ChartPanel.ChartContainers[0]).ChartSeries[0];

            tmpSeries.SeriesPoints.Clear();
            // An index that matches none of the three trends, such as -1 with nothing selected,
            // leaves the series name unchanged.
            switch (TS_Fasten_comboBox.SelectedIndex)
            {
                case (int)DataLogTrend.TIME_TREND:
                    tmpSeries.Name = "Time";
                    break;

                case (int)DataLogTrend.TORQUE_TREND:
                    tmpSeries.Name = "Torque";
                    break;

                case (int)DataLogTrend.ANGLE_TREND:
                    tmpSeries.Name = "Angle";
                    break;
            }
            ShutoffDataClear();
        }

        private void ReadDL_button1_Click(object sender, EventArgs e)
        {
            if (Comm_DN_tabControl.SelectedIndex != (int)CommDnIndex.TAIL_HIST_JOB_INDEX)
            {
                Comm_DN_tabControl.SelectedIndex = (int)CommDnIndex.TAIL_HIST_JOB_INDEX;
            }
        }

        private void ReadDL_button2_Click(object sender, EventArgs e)
        {
            if (Comm_DN_tabControl.SelectedIndex != (int)CommDnIndex.TREAD_HIST_JOB_INDEX)
            {
                Comm_DN_tabControl.SelectedIndex = (int)CommDnIndex.TREAD_HIST_JOB_INDEX;
            }
        }

        /// <summary>
        /// Clears the second grid and Chart2's first series points. Unlike the first table, the
        /// series name is not reset here.
        /// </summary>
        private void ReadDL_button3_Click(object sender, EventArgs e)
        {
            dataGridView2.Rows.Clear();
            ((ChartXy)Chart2.ChartPanel.ChartContainers[0]).ChartSeries[0].SeriesPoints.Clear();
        }

        private void HDL_buttonX1_Click(object sender, EventArgs e)
        {
            // Exports the rows of dataGridView1 through a save dialog; the second argument passed
            // is true.
            DataGridViewExportToCSV_SaveFileDialog(dataGridView1, true);
        }

        private void HDL_buttonX2_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "CSV (*.csv)|*.csv"
            };

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Existing rows are cleared before the import. Turning off AllowUserToAddRows
                // removes the blank new-row placeholder, so imported rows are not followed by an
                // empty line.
                dataGridView2.Rows.Clear();
                dataGridView2.AllowUserToAddRows = false;
                string fileName = openFileDialog.FileName;
                CSVImportToDataGridView_ReadFileDialog(fileName);
            }
        }
        #endregion
        #region 趨勢圖
        private void TS_Fasten_comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // The combo text is stored in the shared data-log structure before the chart is set
            // up, so the chosen trend is kept even when no case below matches.
            define.ptt_ValueStruct.DataLogStru.FastenTrendSetting = TS_Fasten_comboBox.Text;

            // 0 時間,1,扭力,2角度
            switch (TS_Fasten_comboBox.SelectedIndex)
            {
                case (int)DataLogTrend.TIME_TREND:
                    SetChart1("時間");
                    break;

                case (int)DataLogTrend.TORQUE_TREND:
                    SetChart1("扭力");
                    break;

                case (int)DataLogTrend.ANGLE_TREND:
                    SetChart1("角度");
                    break;
            }
        }

        private void TS_Load_comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same as the fastening trend, but for Chart2, stored in LoadTrendSetting and with
            // English labels.
            define.ptt_ValueStruct.DataLogStru.LoadTrendSetting = TS_Load_comboBox.Text;

            switch (TS_Load_comboBox.SelectedIndex)
            {
                case (int)DataLogTrend.TIME_TREND:
                    SetChart2("Time");
                    break;

                case (int)DataLogTrend.TORQUE_TREND:
                    SetChart2("Torque");
                    break;

                case (int)DataLogTrend.ANGLE_TREND:
                    SetChart2("Angle");
                    break;
            }
        }

        private void DL_Title_checkBox_CheckedChanged(object sender, EventArgs e)
        {

            // Changes are ignored while the title box is disabled. The date-time unit combo is
            // enabled only when both the title and the time-binning boxes are checked. Example:
            // title checked with binning unchecked leaves the combo disabled.
            if (!DL_Title_checkBox.Enabled)
            {
                return;
            }
            DL_RealTime_checkBox.Enabled = DL_Title_checkBox.Checked;
            DL_Time_Binning_checkBox.Enabled = DL_Title_checkBox.Checked;
            DL_DateTimeUnit_comboBox.Enabled =  DL_Title_checkBox.Checked && DL_Time_Binning_checkBox.Checked;
        }

        private void DL_Time_Binning_checkBox_CheckedChanged(object sender, EventArgs e)
        {

            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag)
            {
                return;
            }

            if (!DL_Time_Binning_checkBox.Enabled)
            {
                return;
            }

            // The unit combo follows the binning box. Checking it also records the picker's
            // current time as the starting point of the last automatic save.
            DL_DateTimeUnit_comboBox.Enabled = DL_Time_Binning_checkBox.Checked;

            if (DL_Time_Binning_checkBox.Checked)
            {
                define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = DL_DateTimePicker1.Value;
                Console.WriteLine("DateTime:{0}", DL_DateTimePicker1.Value);
            }
        }

        private void DL_DateTimeUnit_comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag)
            {
                return;
            }

            // The save time and unit index are stored only while binning is on and the current
            // product type is PTT.
            if (DL_Time_Binning_checkBox.Checked && MainController.Instance().GetCurrProductType() == PRODUCT_TYPE.PTT)
            {
                define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = DL_DateTimePicker1.Value;
                define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveUnit = DL_DateTimeUnit_comboBox.SelectedIndex;
            }
        }
        #endregion
        #region 共用控制

        private void PTT_Job_Set_comboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag)
            {
                return;
            }

            // JobID keeps the raw combo text, leading zeros included, while the name lookup uses
            // its numeric value. For example, "007" looks up JobNameList[7].
            define.ptt_ValueStruct.PTT_Job_Stru.JobID = PTT_Set_comboBox1.Text;
            int index = Convert.ToInt32(PTT_Set_comboBox1.Text);
            PTT_Set_textBox1.Text = define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList[index];
        }

        private void PTT_Job_button_Click(object sender, EventArgs e)
        {
            // Leading zeros are trimmed and an empty result is padded back to "0". For example,
            // "007" becomes "7" and "000" becomes "0". ReadFlag and SetJobSeqType are then both
            // set to 1.
            define.ptt_ValueStruct.PTT_Job_Stru.JobID = PTT_Set_comboBox1.Text.TrimStart('0').PadLeft(1, '0');
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SetJobSeqType = 1;
        }

        private void PTT_JobName_button1_Click(object sender, EventArgs e)
        {
            // This button, and the controller and barcode buttons below, only set ReadFlag to 1.
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
        }

        private void PTT_Controller_button_Click(object sender, EventArgs e)
        {
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
        }

        private void PTT_Barcode_button_Click(object sender, EventArgs e)
        {
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
        }
        /// <summary>
        /// Key filter for text boxes. It lets through backspace, '|' and character codes 32 to 122
        /// except '_' and ','. '|' (124) lies above that range and is allowed on its own. Setting
        /// Handled to true drops the key. Examples: 'A' passes; '_', ',' and '{' (123) are dropped.
        /// </summary>
        private void PTT_KeyPressLimit(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\b' || e.KeyChar == '|' || (e.KeyChar >= 32 && e.KeyChar <= 122 && e.KeyChar != '_' && e.KeyChar != ','))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        private void PTT_UI_TW_Load(object sender, EventArgs e)
        {
            // Focus is cleared as soon as the control loads.
            CancelFocus();
        }
        private void PTT_Prog_comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void DataGridView1_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Both grids sort through the same DataGridViewSort routine, so their column ordering
            // rules match.
            DataGridViewSort(e);
        }

        private void DataGridView2_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            DataGridViewSort(e);
        }

        private void PTT_superTabControl_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            int index = PTT_superTabControl.SelectedTabIndex;
        }
        #region 暫時測試用的服務器
        private void L0_TurnClient_button_Click(object sender, EventArgs e)
        {
            // Sends each checked client in list 0 with type 0 and send type 1. An item is removed
            // only when PTT_CheckTurnItemListProcess returns true.
            if (CListBox0.Items.Count == 0)
            {
                return;
            }
            int type = 0;
            int sendType = 1;

            // The loop runs from the last item down, so removing item i does not shift the lower
            // indexes still to be visited.
            for (int i = CListBox0.Items.Count - 1; i >= 0; i--)
            {
                if (CListBox0.GetItemChecked(i))
                {
                    string name = CListBox0.Items[i].ToString();

                    if (MainController.Instance().PTT_CheckTurnItemListProcess(type, name, sendType))
                    {
                        CListBox0.Items.Remove(CListBox0.Items[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Same as the client button, but with send type 2.
        /// </summary>
        private void L0_TurnTool_button_Click(object sender, EventArgs e)
        {
            if (CListBox0.Items.Count == 0)
            {
                return;
            }
            int type = 0;
            int sendType = 2;

            for (int i = CListBox0.Items.Count - 1; i >= 0; i--)
            {
                if (CListBox0.GetItemChecked(i))
                {
                    string name = CListBox0.Items[i].ToString();

                    if (MainController.Instance().PTT_CheckTurnItemListProcess(type, name, sendType))
                    {
                        CListBox0.Items.Remove(CListBox0.Items[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Inverts each item's check state in list 0 rather than checking all of them, and passes
        /// the new states to the controller with 1-based keys. Example: [checked, unchecked]
        /// becomes [unchecked, checked], giving {1: false, 2: true}.
        /// </summary>
        private void L0_SelectAll_button_Click(object sender, EventArgs e)
        {
            int type = 0;
            Dictionary<int, bool> CheckList = new Dictionary<int, bool>();

            for (int i = 0; i < CListBox0.Items.Count; i++)
            {
                if (CListBox0.GetItemChecked(i))
                {
                    CListBox0.SetItemChecked(i, false);
                    CheckList[i + 1] = false;
                    continue;
                }
                CListBox0.SetItemChecked(i, true);
                CheckList[i + 1] = true;
            }
            MainController.Instance().PTT_SetCheckList(type, CheckList);
        }

        private void L0_Remove_button_Click(object sender, EventArgs e)
        {
            // Removes the entries of list 0 through DeleteAllList, with true as its third
            // argument.
            DeleteAllList(0, CListBox0, true);
        }

        private void L0_Send_button_Click(object sender, EventArgs e)
        {
            // Sends this fixed payload to every checked item in list 0.
            string data = "3B 2C";
            SendAllToItemList(data, 0, CListBox0);
        }

        /// <summary>
        /// Keeps at most one item of list 1 checked. The stored check list is cleared for keys 1 to
        /// Count.
        /// </summary>
        private void CheckedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int type = 1;
            Dictionary<int, bool> CheckList = new Dictionary<int, bool>();
            MainController.Instance().PTT_GetCheckList(type, ref CheckList);

            for (int i = 1; i <= CheckList.Count; i++)
            {
                CheckList[i] = false;
            }

            // Unchecking the current item stores the all-false list and stops there.
            if (e.CurrentValue == CheckState.Checked)
            {
                MainController.Instance().PTT_SetCheckList(type, CheckList);
                return;
            }

            // The other items are unchecked before the clicked one is forced to Checked. Any
            // handler calls raised by these SetItemChecked calls pass their own lists first; the
            // PTT_SetCheckList call below runs last, so its list, with one entry true, is the one
            // set last. Example: e.Index 2 sets key 3 to true.
            for (int i = 0; i < (sender as CheckedListBox).Items.Count; i++)
            {
                (sender as CheckedListBox).SetItemChecked(i, false);
            }
            e.NewValue = CheckState.Checked;
            int index = e.Index + 1;
            CheckList[index] = Convert.ToBoolean(e.NewValue);
            MainController.Instance().PTT_SetCheckList(type, CheckList);
        }

        private void CheckedListBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (CListBox1.Items.Count == 0)
            {
                return;
            }

            // On a right click, the item under the pointer is selected. IndexFromPoint gives -1
            // off any item, which clears the selection and opens no dialog.
            if (e.Button == MouseButtons.Right)
            {
                Point pt = e.Location;

                int currSlot = CListBox1.IndexFromPoint(pt);
                CListBox1.SelectedIndex = currSlot;

                if (currSlot >= 0)
                {
                    int type = 1;
                    string item = CListBox1.Items[currSlot].ToString();
                    int languageType = define.conn_valueStruct.CommConnectStru.LanguageType;
                    PTT_Rename_Form.Instance().GetLanguageType(languageType);
                    // The modal rename dialog receives the list type, the 0-based slot, the
                    // current name and this control.
                    PTT_Rename_Form.Instance().FormInitial(type, currSlot, item, this);
                    PTT_Rename_Form.Instance().ShowDialog();
                }
            }
        }

        private void L1_Remove_button_Click(object sender, EventArgs e)
        {
            DeleteAllList(1, CListBox1, true);
        }

        private void L1_Send_button_Click(object sender, EventArgs e)
        {
            string data = "3B 2C";
            SendAllToItemList(data, 1, CListBox1);
        }

        private void L2_Remove_button_Click(object sender, EventArgs e)
        {
            // After list 2 is cleared, the tool information display is reset.
            DeleteAllList(2, CListBox2, true);
            InitDisplay_ToolInfo();
        }

        private void CheckedListBox2_MouseDown(object sender, MouseEventArgs e)
        {
            if (CListBox2.Items.Count == 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                Point pt = e.Location;

                int currSlot = CListBox2.IndexFromPoint(pt);
                CListBox2.SelectedIndex = currSlot;

                if (currSlot >= 0)
                {
                    int type = 2;
                    string item = CListBox2.Items[currSlot].ToString();
                    int languageType = define.conn_valueStruct.CommConnectStru.LanguageType;
                    PTT_Rename_Form.Instance().GetLanguageType(languageType);
                    PTT_Rename_Form.Instance().FormInitial(type, currSlot, item, this);
                    PTT_Rename_Form.Instance().ShowDialog();
                }
            }
        }

        /// <summary>
        /// Works like the list 1 handler, but also updates the tool information. Unchecking resets
        /// it, and checking shows it for the 1-based index of the new item.
        /// </summary>
        private void CheckedListBox2_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int type = 2;
            Dictionary<int, bool> CheckList = new Dictionary<int, bool>();
            MainController.Instance().PTT_GetCheckList(type, ref CheckList);

            for (int i = 1; i <= CheckList.Count; i++)
            {
                CheckList[i] = false;
            }

            if (e.CurrentValue == CheckState.Checked)
            {
                InitDisplay_ToolInfo();
                MainController.Instance().PTT_SetCheckList(type, CheckList);
                return;
            }

            for (int i = 0; i < (sender as CheckedListBox).Items.Count; i++)
            {
                (sender as CheckedListBox).SetItemChecked(i, false);
            }

            e.NewValue = CheckState.Checked;
            int index = e.Index + 1;
            CheckList[index] = Convert.ToBoolean(e.NewValue);
            MainController.Instance().PTT_SetCheckList(type, CheckList);
            Display_ToolInfo(2, index);
        }

        private void L2_Send_button_Click(object sender, EventArgs e)
        {
            // List 2 uses a longer fixed payload than lists 0 and 1.
            string data = "3B 2C 02 10 12";
            SendAllToItemList(data, 2, CListBox2);
        }

        /// <summary>
        /// An empty payload sends nothing. Otherwise the list type is first stored as
        /// SendPersonType. Then each checked item's name is turned into a list index, which selects
        /// its socket in that list type's socket dictionary.
        /// </summary>
        private void SendAllToItemList(string data, int listType, CheckedListBox cListBox)
        {
            if(data == "")
            {
                return;
            }

            SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CMDStru.SendPersonType = listType;

            // Items are walked from last to first. The socket dictionary is fetched again for each
            // checked item before TCP_Server sends the payload.
            for (int i = cListBox.Items.Count - 1; i >= 0; i--)
            {
                if (cListBox.GetItemChecked(i))
                {
                    int index = MainController.Instance().PTT_ItemNameFindListIndex(listType, cListBox.Items[i].ToString());

                    Dictionary<int, Socket> itemSr = new Dictionary<int, Socket>();
                    MainController.Instance().PTT_GetSocketList(listType, ref itemSr);
                    TCP_Server.Instance().Send(itemSr[index], data, false);
                }
            }
        }

        private void PTT_LogDisplay_button_Click(object sender, EventArgs e)
        {
            // LogForm must already refer to a form, because its Visible property is read first. A
            // hidden log window is replaced by a new one with a cleared text box, while a visible
            // one is only brought to the front.
            if (!LogForm.Visible)
            {
                LogForm = new LogDisplay_Form
                {
                    Text = "Log"
                };
                LogForm.Recv_RichTextBox.Clear();
                LogForm.Show();
            }
            else
            {
                LogForm.BringToFront();
            }
        }

        private void SendTest_button_Click(object sender, EventArgs e)
        {
            // send to all client
            string data = Server_Send_RichTextBox.Text;
            // The same text goes to the checked items of all three lists. An empty text box sends
            // nothing, because each call returns on an empty payload.
            SendAllToItemList(data, 0, CListBox0);
            SendAllToItemList(data, 1, CListBox1);
            SendAllToItemList(data, 2, CListBox2);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer component container is disposed only on an explicit dispose. The base
            // class still runs in both cases, so the child controls are released.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
