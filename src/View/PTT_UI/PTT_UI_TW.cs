/*
 * Drives the PTT page of the main form: it switches command-bar controls on and off, refreshes the
 * displayed job, device and tool data from the shared define.ptt_ValueStruct state, and exports
 * the data grid to CSV files. PTT_RefreshUI is the periodic entry point. It first goes through
 * CheckIsResetRunning, which either advances a pending controller reset or checks the command
 * timeout, and it returns early while a reset is running. Flags in PTT_CtrlProc_Stru (IsLoad,
 * IsSave, IsReadFishishFlag, IsUpdateCommandBarFlag) decide when the command bar is re-enabled,
 * and the refresh clears them again. CSV export either asks for a file once, or appends the newest
 * grid row to a daily or hourly file whose name and timing are kept in PTT_DataLog_Stru.
 */
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.Dedicated;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI_TW : UserControl
    {
        /// <summary>
        /// Click handler that hides the caret of the text box that raised the event, so the box
        /// shows no blinking cursor; a sender that is not a TextBox makes the cast yield null.
        /// </summary>
        private void CancelFoucs_Click(object sender, EventArgs e)
        {
            _ = HideCaret((sender as TextBox).Handle);
        }
        /// <summary>
        /// Puts the command bar into its locked start state: every action button plus the identity
        /// and nickname fields are disabled, and only their contents are loaded from shared state;
        /// switch buttons and group boxes are left as they are.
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

            // Log checkbox visibility and check state come from PTT_CMDStru, so the page starts
            // with whatever the shared command state says.
            PTT_Log_checkBox.Visible = define.ptt_ValueStruct.PTT_CMDStru.LogVisible;
            PTT_Log_checkBox.Checked = define.ptt_ValueStruct.PTT_CMDStru.LogCheck;
            PTT_Identity_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.Identity;
            PTT_NickName_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.NickName;
        }
        /// <summary>
        /// Turns one of two control sets on or off, chosen by IsClickToolCotrolBtn; the refresh
        /// path clears that flag right after calling this with true.
        /// </summary>
        private void SetCommandBarButton(bool isEnable)
        {
            // Tool-control mode touches only the five tool action buttons and returns early, so
            // group boxes and guide buttons keep their current state.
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
                PTT_Lock_buttonX.Enabled = isEnable;
                PTT_CtrlAll_switchButton.Enabled = isEnable;
                PTT_Set_switchButton.Enabled = isEnable;
                PTT_JobName_switchButton.Enabled = isEnable;
                PTT_Controller_switchButton.Enabled = isEnable;
                PTT_Barcode_switchButton.Enabled = isEnable;
            }
            // Group boxes and the first three guide buttons follow isEnable directly in the
            // non-tool path.
            PTT_Set_groupBox.Enabled = isEnable;
            PTT_JobName_groupBox.Enabled = isEnable;
            PTT_Controller_groupBox.Enabled = isEnable;
            PTT_Barcode_groupBox.Enabled = isEnable;
            PTT_Guide_buttonX1.Enabled = isEnable;
            PTT_Guide_buttonX2.Enabled = isEnable;
            PTT_Guide_buttonX3.Enabled = isEnable;
            // The fourth guide button is enabled only when isEnable is true and the device type
            // string is "4"; any other type keeps it disabled.
            PTT_Guide_buttonX4.Enabled = isEnable && SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_DI_Stru.DeviceType == "4";

            // A group box whose switch is on gets isEnable again; the value matches what was just
            // assigned above, so the net state equals isEnable.
            if (PTT_Set_switchButton.Value) PTT_Set_groupBox.Enabled = isEnable;
            if (PTT_JobName_switchButton.Value) PTT_JobName_groupBox.Enabled = isEnable;
            if (PTT_Controller_switchButton.Value) PTT_Controller_groupBox.Enabled = isEnable;
            if (PTT_Barcode_switchButton.Value) PTT_Barcode_groupBox.Enabled = isEnable;
        }
        public void GuideButtonUpdate(int buttonNum)
        {
        }
        /// <summary>
        /// Runs on each refresh while a reset is running: the reset succeeds once enough replies
        /// have been counted, and fails only after the wait time has passed without them.
        /// </summary>
        private void ResetProcess()
        {
            // Elapsed time is checked first but only used when the reply count is still short, so
            // reaching the count wins even after the timeout.
            bool timeover = CheckArrayTime(ResetWaitSec);

            // Example: with ResetWaitReqCount 3, the third counted reply finishes the reset on the
            // next refresh, whatever the elapsed time.
            if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetReqCount >= ResetWaitReqCount)
            {
                ResetControllerFinish();
            }
            else
            {
                // Below the count and before the timeout nothing happens, and the next refresh
                // checks again.
                if (timeover)
                {
                    ResetControllerFail();
                }
            }
        }
        /// <summary>
        /// Returns whether at least needSec whole seconds have passed since ResetStartTime,
        /// measured with DateTime.Now ticks.
        /// </summary>
        private bool CheckArrayTime(int needSec)
        {
            var t = new TimeSpan(DateTime.Now.Ticks - define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetStartTime.Ticks);
            // Convert.ToInt32 rounds to the nearest integer with ties to even, so 2.6 s becomes 3
            // and passes a 3 s limit, while 2.5 s becomes 2 and does not.
            return Convert.ToInt32(t.TotalSeconds) >= needSec;
        }
        /// <summary>
        /// Clears the reset type and reply counter and asks the main controller to start commands
        /// again; IsResetRunning is not changed here.
        /// </summary>
        private void ResetControllerFinish()
        {
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetType = 0;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetReqCount = 0;
            MainController.Instance().CMDStart();
        }
        /// <summary>
        /// Ends a timed-out reset by clearing all reset state, shows an error box, and after OK
        /// moves the side navigation to the connect page and closes both links.
        /// </summary>
        private void ResetControllerFail()
        {
            // IsResetRunning is cleared before the modal message box, so refreshes that run while
            // the box is open no longer enter ResetProcess.
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsResetRunning = false;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetType = 0;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetReqCount = 0;

            string message = "通訊異常!";
            string title = "通訊";
            DialogResult dr = MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            if (dr == DialogResult.OK)
            {
                //Redirect to connect page.
                SmartTools_Form.Instance().sideNav1.SelectedItem = SmartTools_Form.Instance().Connect_sideNavItem;
                // Both the COM-port and the Ethernet close buttons are clicked, so whichever link
                // is open gets closed without checking the connection type.
                SmartTools_Form.Instance().Conn_Comport_Close_button.PerformClick();
                SmartTools_Form.Instance().Conn_Ethernet_Close_button.PerformClick();
            }
        }
        /// <summary>
        /// Shows the padded job and sequence IDs in the command bar text boxes.
        /// </summary>
        private void Display_CommandBar(string job, string seq)
        {
            PTT_JobID_textBox.Text = job;
            PTT_SeqID_textBox.Text = seq;
        }
        private void Display_FastenInfo(string job, string seq)
        {
            Fasten_Tool_01_Info(1);
            Fasten_Tool_02_Info(2);
            Fasten_Tool_03_Info(3);
            Fasten_Tool_04_Info(4);
            Fasten_Tool_05_Info(5);
        }
        private void Fasten_Tool_01_Info(int idx)
        {
        }
        private void Fasten_Tool_02_Info(int idx)
        {
        }
        private void Fasten_Tool_03_Info(int idx)
        {
        }
        private void Fasten_Tool_04_Info(int idx)
        {
        }
        private void Fasten_Tool_05_Info(int idx)
        {
        }
        /// <summary>
        /// The job combo box is written only while the Set switch is disabled, so it does not
        /// overwrite a value the user is editing.
        /// </summary>
        private void Display_JobSetting(string job)
        {
            if (!PTT_Set_switchButton.Enabled)
            {
                // Job "00" is shown as "01"; any other job string is shown unchanged.
                PTT_Set_comboBox1.Text = (job == "00") ? "01" : job;
            }
        }
        /// <summary>
        /// Fills the device info boxes with the current local time, product type, IP and port from
        /// the connect page, and the connection counts for three client groups.
        /// </summary>
        private void Display_DeviceInfo()
        {
            // The time is built from separate DateTime.Now fields, each formatted with a fixed
            // digit count, for example year 4 digits and hour 2 digits as yyyy/MM/dd HH:mm:ss; it
            // is also saved to DeviceTime.
            PTT_DI_textBox1.Text = define.ptt_ValueStruct.PTT_DI_Stru.DeviceTime = $"{Convert.ToDouble(DateTime.Now.Year):0000}" + "/" + $"{Convert.ToDouble(DateTime.Now.Month):00}" + "/" + $"{Convert.ToDouble(DateTime.Now.Day):00}" + " " +
                                                                                    $"{Convert.ToDouble(DateTime.Now.Hour):00}" + ":" + $"{Convert.ToDouble(DateTime.Now.Minute):00}" + ":" + $"{Convert.ToDouble(DateTime.Now.Second):00}";
            PTT_DI_textBox4.Text = SmartTools_Form.Instance().Conn_ProductType_label.Text;
            PTT_DI_textBox2.Text = SmartTools_Form.Instance().Conn_IP_textBox1.Text;
            PTT_DI_textBox3.Text = SmartTools_Form.Instance().Conn_Port_textBox.Text;
            // Connected counts are shown for the unknown, client and tool socket groups.
            PTT_DI_textBox5.Text = define.ptt_ValueStruct.PTT_CMDStru.UnknownStruct.ConnectedCount.ToString();
            PTT_DI_textBox76.Text = define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.ConnectedCount.ToString();
            PTT_DI_textBox6.Text = define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ConnectedCount.ToString();
        }
        /// <summary>
        /// Shows details for the tool at 1-based position toolID in CListBox2; zero or negative IDs
        /// leave every box as it is.
        /// </summary>
        private void Display_ToolInfo(int listType, int toolID)
        {
            if (toolID > 0)
            {
                // The list item's text is turned into an index into ToolsStruct, so the socket and
                // name lists must keep the same order as PTT_ItemNameFindListIndex uses.
                int num = MainController.Instance().PTT_ItemNameFindListIndex(listType, CListBox2.Items[toolID - 1].ToString());
                // RemoteEndPoint text has the form host:port, so element 0 of the split is the
                // address and element 1 is the port shown below.
                string[] formatIP = define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.SocketList[num].RemoteEndPoint.ToString().Split(':');

                PTT_ToolID_textBox.Text = toolID.ToString();
                PTT_ToolName_textBox.Text = define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ItemNameList[num];
                PTT_ToolIP_textBox.Text = formatIP[0];
                PTT_ToolPort_textBox.Text = formatIP[1];

                PTT_DI_textBox4.Text = SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_DI_Stru.DeviceType == "4" ? "EVVIVO-PTT" : "EVVIVO-PTT";

                // Underscores are removed from the serial number before display; a null serial
                // leaves the previous text in place.
                if (define.ptt_ValueStruct.PTT_DI_Stru.ToolSN != null) PTT_TI_textBox2.Text = define.ptt_ValueStruct.PTT_DI_Stru.ToolSN.Replace("_", string.Empty);
                PTT_TI_textBox3.Text = define.ptt_ValueStruct.PTT_DI_Stru.ToolHiRPM;
                PTT_TI_textBox4.Text = define.ptt_ValueStruct.PTT_DI_Stru.ToolLoRPM;
                PTT_TI_textBox5.Text = define.ptt_ValueStruct.PTT_DI_Stru.ToolHiTorque;
                PTT_TI_textBox6.Text = define.ptt_ValueStruct.PTT_DI_Stru.ToolLoTorque;

                // An empty status string leaves both the status box and the confirm button
                // unchanged.
                if (define.ptt_ValueStruct.PTT_DI_Stru.NsAsStatus != "")
                {
                    PTT_TI_textBox7.Text = define.ptt_ValueStruct.PTT_DI_Stru.NsAsStatus;
                    // Status "無" turns the box lime and leaves the confirm button as it is; any
                    // other status turns it red.
                    PTT_TI_textBox7.BackColor = (PTT_TI_textBox7.Text == "無") ? Color.Lime : Color.Red;
                    if (PTT_TI_textBox7.Text != "無")
                    {
                        // Only the codes NS, AS, Er, C4 and C5 enable the confirm button; any
                        // other non-"無" status disables it.
                        if (PTT_TI_textBox7.Text == "NS" || PTT_TI_textBox7.Text == "AS" || PTT_TI_textBox7.Text == "Er" || PTT_TI_textBox7.Text == "C4" || PTT_TI_textBox7.Text == "C5")
                        {
                            PTT_Confirm_buttonX.Enabled = true;
                        }
                        else
                        {
                            PTT_Confirm_buttonX.Enabled = false;
                        }
                    }
                }
            }
        }
        private void Display_JobName()
        {
        }
        private void Display_JobSeqStep(string jobStr)
        {
            PTT_Set_comboBox1.Text = jobStr;
        }
        /// <summary>
        /// Closes the progress indicator and hides the authority manager window before an error
        /// dialog is shown.
        /// </summary>
        private void CloseAllForm()
        {
            MainController.Instance().PTT_IsOpenCircularProgress(false);
            Auth_Manager_Form.Instance().Hide();
        }
        /// <summary>
        /// Times out a pending command: once checkSec seconds (3 by default) have passed since
        /// SendCmdStartTime, it shows an error and closes the active link.
        /// </summary>
        private void CommunicationCheck(bool isCheck, int checkSec = 3)
        {
            if (!isCheck)
            {
                return;
            }
            // The elapsed time is rounded to whole seconds just as in CheckArrayTime, so 2.5 s
            // counts as 2 and 2.6 s as 3.
            var t = new TimeSpan(DateTime.Now.Ticks - define.ptt_ValueStruct.PTT_CtrlProc_Stru.SendCmdStartTime.Ticks);
            if (Convert.ToInt32(t.TotalSeconds) >= checkSec)
            {
                // The check is switched off before the modal dialog, so refreshes during or after
                // it do not raise the error again.
                SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SendCmdCheckEnable = false;
                CloseAllForm();
                string message = "通訊異常!";
                string title = "通訊";
                DialogResult dr = MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (dr == DialogResult.OK)
                {
                    //Redirect to connect page and close com or ethernet.
                    SmartTools_Form.Instance().sideNav1.SelectedItem = SmartTools_Form.Instance().Connect_sideNavItem;
                    // The connection type text decides which close routine runs; a type other than
                    // "RS232" or "Ethernet" closes nothing.
                    string SelectStr = SmartTools_Form.Instance().Conn_Connection_Type_comboBox.SelectedItem as string;

                    switch (SelectStr)
                    {
                        case "RS232":
                            {
                                SmartTools_Form.Instance().CloseComportProcess();
                                break;
                            }
                        case "Ethernet":
                            {
                                SmartTools_Form.Instance().CloseEthernetProcess();
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Periodic page refresh: after the reset and timeout check, it shows command-bar data,
        /// device info and job settings, and handles the load, save and read-finished transitions.
        /// </summary>
        public void PTT_RefreshUI()
        {
            // While a reset is running nothing else is refreshed, so the display stays frozen
            // until ResetProcess finishes or fails.
            if (CheckIsResetRunning())
                return;
            // IDs are left-padded with zeros to two characters, for example "5" becomes "05" while
            // "12" stays "12".
            string strJob = (define.ptt_ValueStruct.CommBarStru.JobID == "00") ? "00" : define.ptt_ValueStruct.CommBarStru.JobID.PadLeft(2, '0');
            string strStep = (define.ptt_ValueStruct.CommBarStru.SeqID == "00") ? "00" : define.ptt_ValueStruct.CommBarStru.SeqID.PadLeft(2, '0');

            // CommandBar
            Display_CommandBar(strJob, strStep);

            // Status -> Fasten
            Display_FastenInfo(strJob, strStep);

            // Settings
            Display_JobSetting(strJob);

            // Other information
            Display_DeviceInfo();

            // JobName LIST
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag || define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad || define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave)
            {
                // JobSeqStep
                Display_JobSeqStep(PTT_Set_comboBox1.Text);

                // The job name and sequence step are refreshed only before the first command-bar
                // update, or during a load or save.
                Display_JobName();

                // Once the first read has finished, the command bar is made ready a single time;
                // setting IsUpdateCommandBarFlag stops this branch from running again.
                if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsReadFishishFlag && !define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag)
                {
                    CommandBarButtonReady();
                    define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag = true;
                }
                #region Load & Save
                // When a load or save finishes, the CSV import and export flags are cleared, the
                // command bar and authority view are restored, and the load, save and tool-click
                // flags are reset.
                if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad || define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave)
                {
                    // Each flag is cleared only if it is set, which ends any CSV import or export
                    // that was marked during the load or save.
                    if (define.ptt_ValueStruct.PTT_CMDStru.IsExportCSVConfigFlag) define.ptt_ValueStruct.PTT_CMDStru.IsExportCSVConfigFlag = false;
                    if (define.ptt_ValueStruct.PTT_CMDStru.IsImportCSVConfigFlag) define.ptt_ValueStruct.PTT_CMDStru.IsImportCSVConfigFlag = false;
                    // IsClickToolCotrolBtn is still set at this point, so SetCommandBarButton
                    // picks the same control set that was disabled when the action started.
                    SetCommandBarButton(true);
                    AuthorityUpdate();
                    // Clearing these flags afterwards makes the next refresh skip this block until
                    // another load or save sets them.
                    define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = false;
                    define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad = false;
                    define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave = false;
                }
                #endregion
            }
        }
        /// <summary>
        /// Returns true and advances the reset while one is running; otherwise it runs the command
        /// timeout check when it is enabled and returns false.
        /// </summary>
        private bool CheckIsResetRunning()
        {
            if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsResetRunning)
            {
                ResetProcess();
                return true;
            }
            else
            {
                // SendCmdCheckEnable is read from define, while CommunicationCheck clears it
                // through SmartToolsrDefine.ST_Define.
                bool enable = define.ptt_ValueStruct.PTT_CtrlProc_Stru.SendCmdCheckEnable;
                CommunicationCheck(enable);
                return false;
            }
        }

        private void PTT_Save()
        {
            bool CMDSave = PTT_Set_switchButton.Value;
            bool JOBSave = PTT_JobName_switchButton.Value;
            bool CTLSave = PTT_Controller_switchButton.Value;
        }
        /// <summary>
        /// Stores the lock state and recolors the lock button; only the locked state changes the
        /// guide buttons and tabs.
        /// </summary>
        public void SetLockStatus(bool lockStatus)
        {
            define.ptt_ValueStruct.CommBarStru.LockStatus = lockStatus;
            // Unlocking only turns the symbol green and leaves tabs and guide buttons as they
            // were.
            if (define.ptt_ValueStruct.CommBarStru.LockStatus == false)
            {
                PTT_Lock_buttonX.SymbolColor = System.Drawing.Color.Green;
            }
            else if (define.ptt_ValueStruct.CommBarStru.LockStatus == true)
            {
                PTT_Lock_buttonX.SymbolColor = System.Drawing.Color.Red;
                PTT_Guide_buttonX1.Enabled = false;
                PTT_Guide_buttonX2.Enabled = false;
                PTT_Guide_buttonX3.Enabled = false;
                PTT_Guide_buttonX4.Enabled = false;
                // Under a lock, the identity "OPERATOR" loses both tabs, while any other identity
                // keeps them, gets the guide buttons back and is moved to the first tab.
                if (PTT_Identity_textBox.Text == "OPERATOR")
                {
                    PTT_superTabItem1.Enabled = false;
                    PTT_Common_superTabItem1.Enabled = false;
                }
                else
                {
                    PTT_superTabItem1.Enabled = true;
                    PTT_Common_superTabItem1.Enabled = true;
                    PTT_Guide_buttonX1.Enabled = true;
                    PTT_Guide_buttonX2.Enabled = true;
                    PTT_Guide_buttonX3.Enabled = true;
                    PTT_Guide_buttonX4.Enabled = true;

                    // The tab is assigned only when it differs, which avoids setting the current
                    // selection again.
                    if (PTT_superTabControl.SelectedTab != PTT_superTabItem1)
                    {
                        PTT_superTabControl.SelectedTab = PTT_superTabItem1;
                    }
                }
            }
        }

        /// <summary>
        /// Auto-export happens only when both the title and the real-time checkboxes are checked,
        /// and it goes through the append path rather than a dialog.
        /// </summary>
        public void CheckAutoSaveToCSV()
        {
            if (DL_Title_checkBox.Checked && DL_RealTime_checkBox.Checked)
            {
                DataGridViewExportToCSV_SaveFileDialog(this.dataGridView1, false);
            }
        }

        /// <summary>
        /// Sends a manual save to the dialog-based full export, and any other call to the
        /// append-only auto save.
        /// </summary>
        public void DataGridViewExportToCSV_SaveFileDialog(DataGridView dataGridView1, bool isPressSave)
        {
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
        /// Asks the user for a file and writes a header line plus one line for each grid row, each
        /// cell followed by a comma, in UTF-8.
        /// </summary>
        private void InstandSave(DataGridView dataGridView1)
        {
            // An empty grid shows a warning and opens no dialog.
            if (dataGridView1.Rows.Count > 0)
            {
                //first we will create the object of a savefiledialog in which you will the file name.
                SaveFileDialog sfd = new SaveFileDialog
                {
                    Filter = "CSV (*.csv)|*.csv",
                    FileName = this.PTT_DI_textBox4.Text + "_Instant_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv"
                };
                bool fileError = false;
                // Cancelling the dialog writes nothing and shows no message.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // An existing file is deleted first; an IOException stops the export and shows
                    // a disk write message with the exception text.
                    if (File.Exists(sfd.FileName))
                    {
                        try
                        {
                            File.Delete(sfd.FileName);
                        }
                        catch (IOException ex)
                        {
                            fileError = true;
                            _ = MessageBox.Show("無法將數據寫入磁盤." + ex.Message, "資訊");
                        }
                    }
                    if (!fileError)
                    {
                        try
                        {
                            int columnCount = dataGridView1.Columns.Count;
                            string strHeader = "";
                            // One slot for the header plus one per row, so for 3 rows the array
                            // has 4 lines.
                            string[] strLine = new string[dataGridView1.Rows.Count + 1];
                            for (int j = 0; j < columnCount; j++)
                            {
                                strHeader = strHeader + dataGridView1.Columns[j].HeaderText.ToString() + ",";
                            }

                            strLine[0] += strHeader;
                            for (int k = 1; k - 1 < dataGridView1.Rows.Count; k++)
                            {
                                for (int i = 0; i < columnCount; i++)
                                {
                                    // A null cell Value throws here, and the catch below reports
                                    // it, so no file is written in that case.
                                    strLine[k] = strLine[k] + dataGridView1.Rows[k - 1].Cells[i].Value.ToString() + ",";
                                }
                            }

                            // WriteAllLines replaces the whole file, so the deletion above only
                            // matters for the error report.
                            File.WriteAllLines(sfd.FileName, strLine, Encoding.UTF8);
                            _ = MessageBox.Show("數據匯出成功!", "資訊");
                        }
                        catch (Exception ex)
                        {
                            _ = MessageBox.Show("錯誤 :" + ex.Message);
                        }
                    }
                }
            }
            else
            {
                _ = MessageBox.Show("沒有可匯出的數據!", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Appends one header line made of the column header texts of this control's own grid, each
        /// followed by a comma, then CRLF, to the file named in sfd.
        /// </summary>
        private void AddFastenFirstLine(SaveFileDialog sfd)
        {
            int columnCount = this.dataGridView1.Columns.Count;
            string strHeader = "";
            for (int i = 0; i < columnCount; i++)
            {
                strHeader = strHeader + this.dataGridView1.Columns[i].HeaderText.ToString() + ",";
            }

            File.AppendAllText(sfd.FileName, strHeader + "\r\n", Encoding.UTF8);
        }

        /// <summary>
        /// Appends the newest grid row to a daily or hourly CSV file under the working directory,
        /// adding a header whenever a new file is started; the SaveFileDialog only carries the file
        /// name and is never shown.
        /// </summary>
        private void AutoSaveFasten(DataGridView dataGridView1)
        {
            // Nothing is written when the grid is empty or no receive time has been recorded yet.
            if (dataGridView1.Rows.Count > 0)
            {
                //Check the file directory is exist.

                if (define.ptt_ValueStruct.PTT_DataLog_Stru.ReceivedTime == null)
                {
                    return;
                }

                // ShutoffPath is appended to the current working directory as it is, so it must
                // begin with a path separator.
                string shutoffDir = Directory.GetCurrentDirectory() + ShutoffPath;
                var dt = Convert.ToDateTime(define.ptt_ValueStruct.PTT_DataLog_Stru.ReceivedTime);
                int typeSel = define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveUnit;
                // Unit 0 names one file per day from ReceivedTime; any other value names one file
                // per hour.
                string typeStr = typeSel == 0 ? "yyyyMMdd" : "yyyyMMdd_HH";

                //Save Dialog
                SaveFileDialog sfd = new SaveFileDialog
                {
                    Filter = "CSV (*.csv)|*.csv",
                    FileName = shutoffDir + "\\" + this.PTT_DI_textBox4.Text + "_TW_" + dt.ToString(typeStr) + ".csv"
                };
                // The target folder is created if it does not exist yet, before any append can
                // run.
                if (!file.IsFolderExist(shutoffDir))
                {
                    file.CreateFolder(shutoffDir);
                }

                // A changed file name is recorded first, and the row is then written in the same
                // call.
                if (define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName != sfd.FileName)
                {
                    define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName = sfd.FileName;
                }
                {
                    // The first auto save of the session records the file name and creation time,
                    // and adds a header only if the file does not exist yet.
                    if (!define.ptt_ValueStruct.PTT_DataLog_Stru.IsFirstAutoSave)
                    {
                        //1st enter
                        define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName = sfd.FileName;
                        define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime = dt;
                        define.ptt_ValueStruct.PTT_DataLog_Stru.IsFirstAutoSave = true;
                        if (!File.Exists(define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName))
                        {
                            AddFastenFirstLine(sfd);
                        }
                    }
                    else
                    {
                        // A recorded file that no longer exists is started again with a new header
                        // in the branch below.
                        if (File.Exists(define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName))
                        {
                            // If the row count has not changed since the last successful write,
                            // there is no new row, so nothing is appended.
                            if (define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveDataGridViewCount == dataGridView1.Rows.Count)
                            {
                                return;
                            }

                            // A file held open elsewhere is skipped for this call; the row count
                            // is not updated, so a later call tries again.
                            if (file.FileIsOpen(define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName))
                            {
                                Console.WriteLine("File is open!");
                                return;
                            }

                            // Rollover compares the calendar fields of now with LastCreateFileTime
                            // one by one, not the time between them.
                            bool chkEnterFlag = false;
                            int chkDay = DateTime.Now.Day - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Day;
                            int chkMonth = DateTime.Now.Month - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Month;
                            int chkHour = DateTime.Now.Hour - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Hour;
                            int chkYear = DateTime.Now.Year - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Year;
                            if (typeSel == 0)
                            {
                                // Daily mode: day fields 5 and 6 give chkDay 1, so a new file with
                                // a header is started.
                                chkEnterFlag = chkYear >= 1 || chkMonth >= 1 || chkDay >= 1;
                            }
                            else if (typeSel == 1)
                            {
                                // Hourly mode also rolls over on the hour field, for example hours
                                // 9 and 10 give chkHour 1; unit values other than 0 or 1 never
                                // roll over here.
                                chkEnterFlag = chkYear >= 1 || chkMonth >= 1 || chkDay >= 1 || chkHour >= 1;
                            }

                            if (chkEnterFlag)
                            {
                                //Createa new file
                                define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName = sfd.FileName;
                                define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime = dt;
                                // The row count at rollover is stored as LastAutoSaveBinningNum.
                                define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveBinningNum = define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveDataGridViewCount;
                                AddFastenFirstLine(sfd);
                            }
                            else
                            {
                                //Update current file
                                sfd.FileName = define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName;
                            }
                        }
                        else
                        {
                            //Createa new file
                            define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName = sfd.FileName;
                            // The creation time is taken from ReceivedTime, not from the clock,
                            // and the missing file gets its header first.
                            define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime = dt;
                            AddFastenFirstLine(sfd);
                        }
                    }
                }

                #region save csv
                try
                {
                    // Lines are built for every row, but only the slot of the last row is written
                    // below.
                    string[] strLine = new string[dataGridView1.Rows.Count + 1];
                    int columnCount = dataGridView1.Columns.Count;

                    #region output header
                    if (columnCount == 0x00)
                    {
                        string strHeader = "";
                        for (int j = 0; j < columnCount; j++)
                        {
                            strHeader = strHeader + dataGridView1.Columns[j].HeaderText.ToString() + ",";
                        }

                        strLine[0] += strHeader;
                    }
                    #endregion

                    #region output content
                    int bnAdd = 0;
                    for (int k = 1; k - 1 + bnAdd < dataGridView1.Rows.Count; k++)
                    {
                        for (int i = 0; i < columnCount; i++)
                        {
                            strLine[k] = strLine[k] + dataGridView1.Rows[k - 1 + bnAdd].Cells[i].Value.ToString() + ",";
                        }
                    }
                    #endregion


                    // Only strLine[Rows.Count] is appended, for example with 3 rows the line built
                    // from Rows[2], followed by CRLF.
                    File.AppendAllText(sfd.FileName, strLine[dataGridView1.Rows.Count] + "\r\n", Encoding.UTF8);
                    define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = dt;
                    // The row count is saved only after a successful append, and the
                    // unchanged-count check above uses it.
                    define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveDataGridViewCount = dataGridView1.Rows.Count;
                    Console.WriteLine("########## Auto save cover file! ##########");
                }
                catch (Exception)
                {
                    // Any error while building or appending is dropped without a message, and the
                    // saved count stays as it was.
                    return;
                }
                #endregion
            }
        }
    }
}
