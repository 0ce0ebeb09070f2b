/*
 * Event handlers and helpers for a user control that edits tool settings, manages connection lists
 * and shows a data log with grids and charts. Button handlers set step flags and switch lists in
 * the shared value structures (define.ptt_ValueStruct and ST_Define.ptt_ValueStruct), call
 * SetCommandBarButton(false), and then pass control to the MainController singleton, which runs
 * the read, save, export, import and tool-control processes. Many handlers return at once unless
 * PTT_CtrlProc_Stru.IsUpdateCommandBarFlag is set, so UI changes made while that flag is off do
 * not reach shared state. Connection lists tie displayed names to numbered socket slots that the
 * controller provides.
 */
using System;
using System.IO;
using System.Management;
using System.ComponentModel;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.View.Dedicated;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI_CN : UserControl
    {
        #region My Method

        #region my_method for QuitButtonClick
        /// <summary>
        /// Leaves edit mode. Edit and the tool-control buttons (Clear, Disable, Enable,
        /// ResetController) are enabled, and Lock, Quit, Load, Write and both CSV buttons are
        /// disabled. AuthorityUpdate depends on this: it does nothing while Edit is enabled.
        /// </summary>
        public void ClickQuitButton()
        {
            PTT_Lock_buttonX.Enabled = false;
            PTT_Quit_buttonX.Enabled = false;
            PTT_Edit_buttonX.Enabled = true;
            PTT_Clear_buttonX.Enabled = true;
            PTT_Disable_buttonX.Enabled = true;
            PTT_Enable_buttonX.Enabled = true;
            PTT_ResetController_buttonX.Enabled = true;
            PTT_Load_buttonX.Enabled = false;
            PTT_Write_buttonX.Enabled = false;
            PTT_Quit_buttonX.Enabled = false;
            PTT_ConfToCSV_buttonX.Enabled = false;
            PTT_CSVToConf_buttonX.Enabled = false;


            // The buttons are set first, then SwitchButtonChance(false) runs, so every call ends
            // with the switch buttons in their false state whatever the authority level is.
            SwitchButtonChance(false);
        }
        #endregion
        #region my_method for AuthorityUpdate
        /// <summary>
        /// [Authority Level 0: ADMIN 1: GENERAL 2: USER]
        /// </summary>
        public void AuthorityUpdate()
        {
            // Authority is applied only while the Edit button is disabled. ClickQuitButton enables
            // Edit, so after quitting, this method leaves the switches and the stored level
            // unchanged.
            if (PTT_Edit_buttonX.Enabled)
            {
                return;
            }
            // The identity text is compared exactly and with case. "ADMIN" and "GENERAL" turn the
            // switches on. Any other text, including lower-case variants and an empty box, falls
            // through to the Guest branch.
            if (PTT_Identity_textBox.Text == "ADMIN")
            {
                SwitchButtonChance(true);

                // The enum value is stored as an int in the shared control structure, so other
                // code reads the level from there and not from the text box.
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.Administrator;

            }else if (PTT_Identity_textBox.Text == "GENERAL")
            {
                SwitchButtonChance(true);

                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.General;

            }
            else
            {
                SwitchButtonChance(false);

                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.Guest;

            }
        }
        #endregion
        #region my_method for CancelFocus
        /// <summary>
        /// For canceling the focus behavior.
        /// </summary>
        private void CancelFocus()
        {
            //tabItem partial
            PTT_JobID_textBox.GotFocus += new EventHandler(CancelFoucs_Click); 
            // Each text box gets CancelFoucs_Click on GotFocus. Calling CancelFocus again adds
            // another subscription to each box, so the handler would then run once per call made.
            PTT_SeqID_textBox.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_ToolID_textBox.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_ToolName_textBox.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_ToolIP_textBox.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_ToolPort_textBox.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_DI_textBox1.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_DI_textBox2.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_DI_textBox3.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_DI_textBox4.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_DI_textBox5.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_DI_textBox6.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_DI_textBox7.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_TI_textBox2.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_TI_textBox3.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_TI_textBox4.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_TI_textBox5.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_TI_textBox6.GotFocus += new EventHandler(CancelFoucs_Click);
            PTT_TI_textBox7.GotFocus += new EventHandler(CancelFoucs_Click);

            // The info group box is hooked as well, so focus given to the box itself also goes to
            // the same handler.
            PTT_Info_GroupBox.GotFocus += new EventHandler(CancelFoucs_Click);
        }
        #endregion
        #region my_method for DataGridViewSort
        /// <summary>
        /// Custom DataGridView sorting rule.
        /// </summary>
        /// <param name="e"></param>
        private void DataGridViewSort(DataGridViewSortCompareEventArgs e)
        {
            // Only the columns named here are sorted as numbers. Every other column falls to the
            // string comparison below.
            if (e.Column.Name == "接收编号" || e.Column.Name == "总锁附次数" || e.Column.Name == "扭力" || e.Column.Name == "角度" || e.Column.Name == "圈数" || e.Column.Name == "正数(0) / 倒数(1)" || e.Column.Name == "NG计数" || e.Column.Name == "OK计数" || e.Column.Name == "OKALL计数")
            {

                e.SortResult = Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) > 0 ? 1 : Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) < 0 ? -1 : 0;
            }
            else
            {

                // Convert.ToString turns each cell into text, and String.Compare then uses the
                // current culture's ordering.
                e.SortResult = String.Compare(Convert.ToString(e.CellValue1), Convert.ToString(e.CellValue2));
            }
            // Setting Handled makes the grid use SortResult instead of its own default comparison.
            e.Handled = true;
        }
        #endregion
        #region my_method for SetHostClientInfo
        /// <summary>
        /// Adds a string item to the specified listbox by the type of communication device.
        /// [0: Server 1: Client 2: Tools]
        /// </summary>
        /// <param name="listType">>Device type [0: Server 1: Client 2: Tools]</param>
        /// <param name="remoteEndPoint">String item</param>
        public void CommCheckedListboxItemAdd(int listType, string remoteEndPoint)
        {
            // listType chooses the box: 0 → CListBox0, 1 → CListBox1, 2 → CListBox2. Any other
            // value is ignored without an error.
            switch (listType)
            {
                case 0:
                    // Items.Add does not check for duplicates, so adding the same endpoint twice
                    // shows it twice.
                    CListBox0.Items.Add(remoteEndPoint);
                    break;
                case 1:
                    CListBox1.Items.Add(remoteEndPoint);
                    break;
                case 2:
                    CListBox2.Items.Add(remoteEndPoint);
                    break;

                default:
                    break;
            }
        }
        #endregion
        #region my_method for RemoveHostClientInfo
        /// <summary>
        /// Removes a string item to the specified listbox by the type of communication device.
        /// [0: Server 1: Client 2: Tools]
        /// </summary>
        /// <param name="listType">Device type [0: Server 1: Client 2: Tools]</param>
        /// <param name="remoteEndPoint">String item</param>
        public void CommCheckedListboxItemRemove(int listType, string remoteEndPoint)
        {
            switch (listType)
            {
                case 0:
                    // Items.Remove takes out the first equal item only. If the text is not in the
                    // list, nothing changes.
                    CListBox0.Items.Remove(remoteEndPoint);
                    break;
                case 1:
                    CListBox1.Items.Remove(remoteEndPoint);
                    break;
                case 2:
                    CListBox2.Items.Remove(remoteEndPoint);
                    break;
                
                default:
                    break;
            }
        }
        #endregion
        #region my_method for RealData_DataGridViewColorInit
        /// <summary>
        /// Resets every row of the real-time grid to a white background, for example after rows
        /// were highlighted.
        /// </summary>
        public void RealData_DataGridViewColorInit()
        {
            // The row count is read once before the loop. The loop only recolours rows and does
            // not add or remove any.
            int rowCount = dataGridView1.Rows.Count;

            if (rowCount > 0)
            {
                for (int i = 0; i < rowCount; i++)
                {
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }

            // Update() makes the control repaint its invalidated areas at once instead of waiting
            // for the next paint message.
            Update();
        }
        #endregion
        #region my_method for ReadFile_DataGridViewColorInit
        /// <summary>
        /// Same as RealData_DataGridViewColorInit, but for dataGridView2, the grid loaded from a
        /// file.
        /// </summary>
        public void ReadFile_DataGridViewColorInit()
        {
            int rowCount = dataGridView2.Rows.Count;

            if (rowCount > 0)
            {
                for (int i = 0; i < rowCount; i++)
                {
                    dataGridView2.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
            // Update() repaints straight away so the white rows appear before this handler
            // returns.
            Update();
        }
        #endregion

        #region My_method for deleting unknown list
        /// <summary>
        /// Remove unknown_checkedList item
        /// </summary>
        /// <param name="ip">IP address</param>
        public void UnknownCheckedListItemRemove(string ip)
        {
            // A fresh dictionary is filled by the controller with the sockets of list type 0. Its
            // keys are slot numbers starting at 1.
            Dictionary<int, Socket> UnknownList = new Dictionary<int, Socket>();
            MainController.Instance().PTT_GetSocketList(0, ref UnknownList);

            // The loop reads keys 1 through Count, so it expects the slots to be numbered with no
            // gaps. A missing key makes the indexer throw KeyNotFoundException.
            for (int i = 0; i < UnknownList.Count; i++)
            {
                // Null slots are skipped before RemoteEndPoint is read. The match is on the full
                // RemoteEndPoint.ToString() text, which includes the port, so ip must be in that
                // same form.
                if (UnknownList[i + 1] != null && UnknownList[i + 1].RemoteEndPoint.ToString() == ip)
                {
                    // The display name for the slot comes from ItemNameList at the same index.
                    // That name, not the endpoint, is the item held in CListBox0.
                    string key = ST_Define.ptt_ValueStruct.PTT_CMDStru.UnknownStruct.ItemNameList[i + 1];
                    CListBox0.Items.Remove(key);
                    // For type 0, the slot is cleared by the controller. The client and tools
                    // versions below reset the structure's slot fields directly instead.
                    MainController.Instance().PTT_IdxRemoveDict(0, i + 1, true);
                }
            }

        }
        /// <summary>
        /// Remove client_checkedList item
        /// </summary>
        /// <param name="ip">IP address</param>
        public void ClientCheckedListItemRemove(string ip)
        {
            // Same lookup as UnknownCheckedListItemRemove, but for list type 1 (clients).
            Dictionary<int, Socket> ClientList = new Dictionary<int, Socket>();
            MainController.Instance().PTT_GetSocketList(1, ref ClientList);

            for (int i = 0; i < ClientList.Count; i++)
            {
                // Every slot whose endpoint text matches is handled. If several slots match, each
                // one is removed and ConnectedCount drops once per match.
                if (ClientList[i + 1] != null && ClientList[i + 1].RemoteEndPoint.ToString() == ip)
                {
                    string key = ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.ItemNameList[i + 1];
                    CListBox1.Items.Remove(key);

                    // The slot is freed by reversing its connection record: count down by one,
                    // socket null, check flag false, name empty. The same index is then free for a
                    // later connection.
                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.ConnectedCount--;
                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.SocketList[i + 1] = null;
                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.CheckList[i + 1] = false;
                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.ItemNameList[i + 1] = string.Empty;

                }
            }
        }
        /// <summary>
        /// Remove tools_checkedList item
        /// </summary>
        /// <param name="ip">IP address</param>
        public void ToolsCheckedListItemRemove(string ip)
        {
            // Tools version (list type 2), with the same matching and slot clean-up as the client
            // version.
            Dictionary<int, Socket> ToolsList = new Dictionary<int, Socket>();
            MainController.Instance().PTT_GetSocketList(2, ref ToolsList);

            for (int i = 0; i < ToolsList.Count; i++)
            {
                if (ToolsList[i + 1] != null && ToolsList[i + 1].RemoteEndPoint.ToString() == ip)
                {
                    string key = ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ItemNameList[i + 1];
                    CListBox2.Items.Remove(key);

                    // The counter and the slot arrays of ToolsStruct are updated together so the
                    // count matches the slots still in use.
                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ConnectedCount--;
                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.SocketList[i + 1] = null;
                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.CheckList[i + 1] = false;
                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ItemNameList[i + 1] = string.Empty;
                }
            }
        }
        /// <summary>
        /// Delete all items in the list
        /// </summary>
        /// <param name="listType">Device type [0: Server 1: Client 2: Tools]</param>
        /// <param name="cListBox">CheckItem list</param>
        /// <param name="isCheckTick">Check the non-null value force delete</param>
        public void DeleteAllList(int listType, CheckedListBox cListBox, bool isCheckTick)
        {
            // An empty list returns at once, before any controller call.
            if (cListBox.Items.Count == 0)
            {
                return;
            }

            // With isCheckTick true, only ticked items are removed and unticked ones stay.
            if (isCheckTick)
            {
                // The loop runs from the last index down to 0, so removing an item does not move
                // the items still to be visited.
                for (int i = cListBox.Items.Count - 1; i >= 0; i--)
                {
                    if (cListBox.GetItemChecked(i))
                    {
                        // The displayed name is turned back into its slot index by the controller
                        // before that slot is cleared. The box item is removed only after the slot
                        // has been cleared.
                        int idx = MainController.Instance().PTT_ItemNameFindListIndex(listType, cListBox.Items[i].ToString());

                        MainController.Instance().PTT_IdxRemoveDict(listType, idx, true);
                        cListBox.Items.Remove(cListBox.Items[i]);
                    }
                }
                // Returns here so the remove-all path below does not run in ticked mode.
                return;
            }

            Dictionary<int, Socket> SocketList = new Dictionary<int, Socket>();
            MainController.Instance().PTT_GetSocketList(listType, ref SocketList);

            // Remove-all path: every item, ticked or not, has its slot cleared through the
            // controller and is then taken out of the box, last item first.
            for (int i = cListBox.Items.Count - 1; i >= 0; i--)
            {
                int idx = MainController.Instance().PTT_ItemNameFindListIndex(listType, cListBox.Items[i].ToString());
                MainController.Instance().PTT_IdxRemoveDict(listType, idx, true);
                cListBox.Items.Remove(cListBox.Items[i]);
            }
            // Clear() runs after the loop and empties the box whether or not the loop removed
            // every item.
            cListBox.Items.Clear();
        }

        #endregion

        #region my_method for PTT CtrlAll Feature
        /// <summary>
        /// Blanks the tool ID, name, IP, port and the TI detail boxes 2 to 7.
        /// </summary>
        private void InitDisplay_ToolInfo()
        {
            //Tools partial
            PTT_ToolID_textBox.Text = "";
            // Only the Text values are reset. The boxes stay enabled, and their focus hooks from
            // CancelFocus stay in place.
            PTT_ToolName_textBox.Text = "";
            PTT_ToolIP_textBox.Text = "";
            PTT_ToolPort_textBox.Text = "";

            PTT_TI_textBox2.Text = "";
            PTT_TI_textBox3.Text = "";
            PTT_TI_textBox4.Text = "";
            PTT_TI_textBox5.Text = "";
            PTT_TI_textBox6.Text = "";
            PTT_TI_textBox7.Text = "";

        }
        #endregion
        #endregion
        #region Component Event

        /// <summary>
        /// Passes straight to ClickEditButton, the edit-mode counterpart of ClickQuitButton.
        /// </summary>
        private void PTT_Edit_buttonX_Click(object sender, EventArgs e)
        {
            ClickEditButton();
        }
        //PTT_Load_buttonX
        private void PTT_Load_buttonX_Click(object sender, EventArgs e)
        {
            // Does nothing while the Load button is disabled, including when the handler is called
            // from code.
            if (!PTT_Load_buttonX.Enabled) { return; }

            // ReadFlag is set to Step_1 before ReadProcessControl is called, so the read process
            // begins at that step.
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = (int)PTT_xCtrlProc.Stru.Read_Step.Step_1;
            SetCommandBarButton(false);

            // All four switch-button flags are cleared before reading. The CSV export handler
            // instead sets three of them to true.
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)PTT_CtrlProc.Stru.SwitchButton.CSV_Switch] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)PTT_CtrlProc.Stru.SwitchButton.Barcode_Device] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)PTT_CtrlProc.Stru.SwitchButton.Alarm_Test] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)PTT_CtrlProc.Stru.SwitchButton.Netcat_Report] = false;

            // The read process runs only after the flags and command-bar state above are set.
            MainController.Instance().ReadProcessControl();           
        }
        //PTT_Write_buttonX
        private void PTT_Write_buttonX_Click(object sender, EventArgs e)
        {
            // Same disabled-button guard as Load.
            if (!PTT_Write_buttonX.Enabled) { return; }

            // SaveFlag is set to Step_1 and the four switch flags are cleared, in the same way
            // Load prepares a read.
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = (int)PTT_xCtrlProc.Stru.Save_Step.Step_1;
            SetCommandBarButton(false);

            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)PTT_CtrlProc.Stru.SwitchButton.CSV_Switch] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)PTT_CtrlProc.Stru.SwitchButton.Barcode_Device] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)PTT_CtrlProc.Stru.SwitchButton.Alarm_Test] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)PTT_CtrlProc.Stru.SwitchButton.Netcat_Report] = false;

            // PTT_Save runs before GoToSettingMode, so the save is started before the controller
            // changes mode.
            PTT_Save();
            MainController.Instance().GoToSettingMode();
        }
        //PTT_Clear_buttonX
        private void PTT_Clear_buttonX_Click(object sender, EventArgs e)
        {
            // Clear, Confirm, Disable and Enable share one pattern. Nothing happens unless
            // IsUpdateCommandBarFlag is set. Otherwise the handler marks that a tool-control
            // button was clicked, sets SaveFlag to Step_1, calls SetCommandBarButton(false), and
            // passes the matching ToolController code to CommandBarToolControl.
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) { return; }

            define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = true;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = (int)PTT_xCtrlProc.Stru.Save_Step.Step_1;
            SetCommandBarButton(false);
            // The ToolController.Clear code tells the controller which action to send.
            MainController.Instance().CommandBarToolControl((int)PTT_CMDCtrl.Stru.ToolController.Clear);
        }
        //PTT_Confirm_buttonX
        private void PTT_Confirm_buttonX_Click(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) { return; }

            define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = true;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = (int)PTT_xCtrlProc.Stru.Save_Step.Step_1;
            SetCommandBarButton(false);
            // Differs from Clear only in the ToolController.Confirm code.
            MainController.Instance().CommandBarToolControl((int)PTT_CMDCtrl.Stru.ToolController.Confirm);
        }
        //PTT_Disable_buttonX
        private void PTT_Disable_buttonX_Click(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) { return; }

            define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = true;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = (int)PTT_xCtrlProc.Stru.Save_Step.Step_1;
            SetCommandBarButton(false);
            // Differs from Clear only in the ToolController.Disable code.
            MainController.Instance().CommandBarToolControl((int)PTT_CMDCtrl.Stru.ToolController.Disable);
        }
        //PTT_Enable_buttonX
        private void PTT_Enable_buttonX_Click(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) { return; }

            define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = true;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = (int)PTT_xCtrlProc.Stru.Save_Step.Step_1;
            SetCommandBarButton(false);
            // Differs from Clear only in the ToolController.Enable code.
            MainController.Instance().CommandBarToolControl((int)PTT_CMDCtrl.Stru.ToolController.Enable);
        }
        //PTT_ResetController_buttonX
        private void PTT_ResetController_buttonX_Click(object sender, System.EventArgs e)
        {
            // Same disabled-button guard as Load and Write.
            if (!PTT_ResetController_buttonX.Enabled) { return; }

            // MessageBoxDefaultButton.Button2 makes "No" the default, so pressing Enter does not
            // reset the controller. Only Yes calls ResetOnlyController.
            if (MessageBox.Show("Whether the controller restores the original factory setting?", "Controller reset", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                //Restore the controller to the original factory settings
                MainController.Instance().ResetOnlyController();
            }
        }
        //PTT_Quit_buttonX
        private void PTT_Quit_buttonX_Click(object sender, EventArgs e)
        {
            // Quit only changes local button states. It starts no controller process.
            ClickQuitButton();
        }
        //PTT_ConfToCSV_buttonX
        private void PTT_ConfToCSV_buttonX_Click(object sender, System.EventArgs e)
        {
            // The suggested export name is the DI text box 2 value plus "_Profile_.csv". For
            // example, "A1" gives "A1_Profile_.csv", and an empty box gives "_Profile_.csv".
            string fileName = PTT_DI_textBox2.Text + "_Profile_" + ".csv"; //To export file name

            SaveFileDialog save_FileDialog1 = new SaveFileDialog()
            {
                Filter = "CSV (*.csv)|*.csv",
                FileName = fileName
            };

            // Cancelling the save dialog ends the handler with nothing changed.
            if (save_FileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The user is asked to confirm, since the export time depends on the number of
                // configured job steps. Answering No skips both the file delete and the export.
                bool isConfirmed = MessageBox.Show("汇出时间长短会依设定工作工序数量而定，是否执行汇出?\n(过程中一般不要进行任何操作，会汇出失败）",
                    "汇出", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                // An existing file is deleted once the export is confirmed. If the delete raises
                // IOException, its message is shown and the export stops.
                if (isConfirmed && File.Exists(save_FileDialog1.FileName))
                {
                    try
                    {
                        File.Delete(save_FileDialog1.FileName);
                    }
                    catch (IOException cde)
                    {
                        string editTitle = "Cannot write data to disk."; //磁碟無法被寫入資料
                        string editMianText = "Write failed"; // 寫入失敗
                        // The first argument is the message body (title text plus the exception
                        // message) and the second is the caption.
                        MessageBox.Show(editTitle + cde.Message, editMianText);
                        return;
                    }
                }

                // Reached only when any existing file was deleted or no file existed. A failed
                // delete returned earlier.
                if (isConfirmed)
                {
                    SetCommandBarButton(false);
                    define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = (int)PTT_xCtrlProc.Stru.Read_Step.Step_1; //Switch to read mode

                    // IsExportCSVConfigFlag marks the read as an export. The read itself is
                    // started by ExportProcess.
                    define.ptt_ValueStruct.PTT_CMDStru.IsExportCSVConfigFlag = true;
                    // For export, the CSV, barcode and alarm switch flags are set true and the
                    // netcat flag false. Load and Write clear all four.
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)PTT_CtrlProc.Stru.SwitchButton.CSV_Switch] = true;
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)PTT_CtrlProc.Stru.SwitchButton.Barcode_Device] = true;
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)PTT_CtrlProc.Stru.SwitchButton.Alarm_Test] = true;
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[(int)PTT_CtrlProc.Stru.SwitchButton.Netcat_Report] = false;

                    //Export procedure!!!!!!
                    MainController.Instance().ExportProcess(save_FileDialog1);
                }
            }
        }
        //PTT_CSVToConf_buttonX
        private void PTT_CSVToConf_buttonX_Click(object sender, System.EventArgs e)
        {
            // Only .csv files are offered. FilterIndex 1 selects that single filter.
            OpenFileDialog opnDlg = new OpenFileDialog()
            {
                Filter = "CSV (*.csv)|*.csv",
                Title = "Choose the CSV file to open",
                FilterIndex = 1
            };

            // Cancelling the dialog leaves the configuration unchanged.
            if (opnDlg.ShowDialog() == DialogResult.OK)
            {
                // Import also needs a Yes confirmation. Unlike export, no flags are set here
                // before handing over.
                if (MessageBox.Show("汇入时间长短会依设定工作工序数量而定，是否执行汇入?\n(过程中一般不要进行任何操作，会汇入失败）",
                    "汇入", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Only the chosen path is passed on. Reading and applying the file happen in
                    // CSVToConf.
                    string fName = opnDlg.FileName;

                    //Import procedure!!!!!!
                    SetCommandBarButton(false);
                    // The command bar is switched off before CSVToConf runs.
                    MainController.Instance().CSVToConf(fName);
                }

            }
        }

        #endregion
        #region PTT CtrlAll Feature Event

        /// <summary>
        /// Master switch for the four settings sections. Ignored while IsUpdateCommandBarFlag is
        /// off.
        /// </summary>
        private void PTT_CtrlAll_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) { return; }

            // When on, sections 1 to 3 (Set, JobName, Controller) are enabled and get their guide
            // colours. When off, they go LightGray and disabled.
            bool freeCtrlFlag = PTT_CtrlAll_switchButton.Value;
            // The barcode section needs both the master switch and DeviceType equal to the string
            // "4". With any other device type it stays off even when the master switch is on.
            bool PTT1 = (PTT_CtrlAll_switchButton.Value) && (ST_Define.ptt_ValueStruct.PTT_DI_Stru.DeviceType == "4");

            // My_GuideColor is indexed 1 to 4 to match guide buttons 1 to 4. Index 0 is not used
            // here.
            PTT_Guide_buttonX1.BackColor = (freeCtrlFlag) ? My_GuideColor[1] : Color.LightGray;
            PTT_Guide_buttonX2.BackColor = (freeCtrlFlag) ? My_GuideColor[2] : Color.LightGray;
            PTT_Guide_buttonX3.BackColor = (freeCtrlFlag) ? My_GuideColor[3] : Color.LightGray;
            PTT_Guide_buttonX4.BackColor = (PTT1) ? My_GuideColor[4] : Color.LightGray;


            // Group boxes follow the same flags as their guide buttons: freeCtrlFlag for three and
            // PTT1 for barcode.
            PTT_Set_groupBox.Enabled = freeCtrlFlag;
            PTT_JobName_groupBox.Enabled = freeCtrlFlag;
            PTT_Controller_groupBox.Enabled = freeCtrlFlag;
            PTT_Barcode_groupBox.Enabled = PTT1;

            // For minimize PTT_UI
            PTT_Set_switchButton.Value = freeCtrlFlag;
            // The section switches are set to the same values, so each switch matches its group
            // box.
            PTT_JobName_switchButton.Value = freeCtrlFlag;
            PTT_Controller_switchButton.Value = freeCtrlFlag;
            PTT_Barcode_switchButton.Value = PTT1;

            // Update() repaints the changed colours and enabled states at once.
            Update();
        }
        /// <summary>
        /// Section switch for the Set group, guide index 1. The group is enabled with its guide
        /// background when on, and is disabled and transparent when off.
        /// </summary>
        private void PTT_JobSeq_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) { return; }

            // Enabled is set first because the next line reads Enabled, not the switch value, to
            // choose the background.
            PTT_Set_groupBox.Enabled = PTT_Set_switchButton.Value;
            PTT_Set_groupBox.BackColor = (PTT_Set_groupBox.Enabled) ? My_GuideColor[1] : Color.Transparent;
            PTT_Guide_buttonX1.BackColor = (PTT_Set_switchButton.Value) ? My_GuideColor[1] : Color.LightGray;
        }
        /// <summary>
        /// Same pattern for the JobName group, guide index 2.
        /// </summary>
        private void PTT_JobName_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) { return; }

            PTT_JobName_groupBox.Enabled = PTT_JobName_switchButton.Value;
            PTT_JobName_groupBox.BackColor = (PTT_JobName_groupBox.Enabled) ? My_GuideColor[2] : Color.Transparent;
            PTT_Guide_buttonX2.BackColor = (PTT_JobName_switchButton.Value) ? My_GuideColor[2] : Color.LightGray;
        }
        /// <summary>
        /// Same pattern for the Controller group, guide index 3.
        /// </summary>
        private void PTT_Controller_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) { return; }

            PTT_Controller_groupBox.Enabled = PTT_Controller_switchButton.Value;
            PTT_Controller_groupBox.BackColor = (PTT_Controller_groupBox.Enabled) ? My_GuideColor[3] : Color.Transparent;
            PTT_Guide_buttonX3.BackColor = (PTT_Controller_switchButton.Value) ? My_GuideColor[3] : Color.LightGray;
        }
        /// <summary>
        /// Same pattern for the Barcode group, guide index 4. Unlike the master switch, this one
        /// does not check DeviceType.
        /// </summary>
        private void PTT_Barcode_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) { return; }

            PTT_Barcode_groupBox.Enabled = PTT_Barcode_switchButton.Value;
            PTT_Barcode_groupBox.BackColor = (PTT_Barcode_groupBox.Enabled) ? My_GuideColor[4] : Color.Transparent;
            PTT_Guide_buttonX4.BackColor = (PTT_Barcode_switchButton.Value) ? My_GuideColor[4] : Color.LightGray;
        }
        #region my_guide_buttonX
        /// <summary>
        /// Shared click handler for guide buttons 1 to 4. It turns off the master switch first,
        /// then handles the clicked button and greys the rest.
        /// </summary>
        private void PTT_Guide_AllbuttonX_Click(object sender, EventArgs e)
        {
            // Undo PTT_CtrlAll
            PTT_CtrlAll_switchButton.Value = false;

            // Buttons are found by name, "PTT_Guide_buttonX" plus 1 to 4. Each one must exist,
            // because Find(...)[0] throws IndexOutOfRangeException when nothing is found.
            int myCounterLimit = 4; //dynamiic change

            for (int i = 1; i <= myCounterLimit; i++)
            {
                string tmp = "PTT_Guide_buttonX" + i.ToString();
                
                // The clicked button is identified by comparing its Name with each generated name.
                if (this.Controls.Find(tmp, true)[0].Name == ((ButtonX)sender).Name)
                {
                    // The clicked button counts as selected when its colour already equals its own
                    // guide colour.
                    bool myFGPosSelect = this.Controls.Find(tmp, true)[0].BackColor == My_GuideColor[i];
                    // A selected button keeps its guide colour and any other becomes LightGray.
                    // Any further colour change is left to GuideButtonUpdate.
                    this.Controls.Find(tmp, true)[0].BackColor = (myFGPosSelect) ? My_GuideColor[i] : Color.LightGray;

                    // Clicking an unselected button asks for page i. Clicking a selected one
                    // passes null_page. For example, clicking a grey button 2 calls
                    // GuideButtonUpdate(2), while clicking a coloured one calls it with null_page.
                    int myPosSelect = (!myFGPosSelect) ? i : (int)PTT_Detail_UI_Page.null_page;
                    GuideButtonUpdate(myPosSelect);

                    // For a real page within 1 to myCounterLimit, the first tab is brought forward
                    // if it is not already shown. null_page never changes the tab.
                    if (myPosSelect > (int)PTT_Detail_UI_Page.null_page && myPosSelect >= (int)PTT_Detail_UI_Page.Page_1 && myPosSelect <= myCounterLimit && PTT_superTabControl.SelectedTab != PTT_superTabItem1)
                    {
                        PTT_superTabControl.SelectedTab = PTT_superTabItem1;
                    }
                }
                else
                {
                    // Every button that was not clicked is set to LightGray, so at most one guide
                    // button keeps a colour.
                    this.Controls.Find(tmp, true)[0].BackColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// If the command bar is unlocked, this click locks it. If it is already locked, the click
        /// opens the permission dialog instead of unlocking.
        /// </summary>
        private void PTT_Lock_buttonX_Click(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.CommBarStru.LockStatus)
            {
                SetLockStatus(true);
            }
            else if (define.ptt_ValueStruct.CommBarStru.LockStatus) //Pop-up "Permission Manager" Form.
            {
                // The form is given this control, the language type and the value structure before
                // it is shown, so it opens with the current identity data.
                Auth_Manager_Form.Instance().PTT_Read_IdentityValue(this, define.conn_valueStruct.CommConnectStru.LanguageType, define.ptt_ValueStruct);
                // ShowDialog is modal, so this handler waits until the permission form is closed.
                Auth_Manager_Form.Instance().ShowDialog();
            }
        }
        #endregion
        #endregion

        #region Data Log
        /// <summary>
        /// Real time shutoff
        /// </summary>
        private void RDL_button1_Click(object sender, EventArgs e)
        {
            // Selects tab 0. Returns early if it is already shown so the selection change is not
            // raised again.
            if (Comm_DN_tabControl.SelectedIndex == 0) return;

            Comm_DN_tabControl.SelectedIndex = 0;
        }
        /// <summary>
        /// Read history shutoff
        /// </summary>
        private void RDL_button2_Click(object sender, EventArgs e)
        {
            // Selects tab 1, with the same early return.
            if (Comm_DN_tabControl.SelectedIndex == 1) return;

            Comm_DN_tabControl.SelectedIndex = 1;
        }
        /// <summary>
        /// Real time data clear
        /// </summary>
        private void RDL_button3_Click(object sender, EventArgs e)
        {
            // Clears the real-time grid and the first series of Chart1's first container, then
            // renames that series for the selected fasten-trend type.
            dataGridView1.Rows.Clear();
            ChartSeries chartSeries = ((ChartXy)Chart1.ChartPanel.ChartContainers[0]).ChartSeries[0];
            chartSeries.SeriesPoints.Clear();
            // An index that matches none of the cases leaves the series name unchanged.
            switch (TS_Fasten_comboBox.SelectedIndex)
            {
                case (int)PTT_DATA_LOG.TrendSettingType.Time:
                    chartSeries.Name = "Time";
                    break;
                case (int)PTT_DATA_LOG.TrendSettingType.Torque:
                    chartSeries.Name = "Torque";
                    break;
                case (int)PTT_DATA_LOG.TrendSettingType.Angle:
                    chartSeries.Name = "Angle";
                    break;
            }
            // ShutoffDataClear runs after the grid and chart are emptied.
            ShutoffDataClear();
        }
        /// <summary>
        /// Read File shutoff
        /// </summary>
        private void ReadDL_button1_Click(object sender, EventArgs e)
        {
            // Selects tab 2, with the same early return as the tab buttons above.
            if (Comm_DN_tabControl.SelectedIndex == 2) return;

            Comm_DN_tabControl.SelectedIndex = 2;
        }
        /// <summary>
        /// Real time shutoff
        /// </summary>
        private void ReadDL_button2_Click(object sender, EventArgs e)
        {
            // Selects tab 3, with the same early return.
            if (Comm_DN_tabControl.SelectedIndex == 3) return;

            Comm_DN_tabControl.SelectedIndex = 3;
        }
        /// <summary>
        /// Read file data clear
        /// </summary>
        private void ReadDL_button3_Click(object sender, EventArgs e)
        {
            // Clears the file grid and Chart2's first series. Unlike the real-time clear, it does
            // not rename the series or call ShutoffDataClear.
            dataGridView2.Rows.Clear();
            ((ChartXy)Chart2.ChartPanel.ChartContainers[0]).ChartSeries[0].SeriesPoints.Clear();
        }

        #region Export Event
        /// <summary>
        /// Export the real time data grid
        /// </summary>
        private void HDL_buttonX1_Click(object sender, EventArgs e)
        {
            // Exports the real-time grid through a save dialog, with the flag passed as true.
            DataGridViewExportToCSV_SaveFileDialog(dataGridView1, true);
        }

        #endregion
        #region Import Event
        /// <summary>
        /// Import the read file data grid and chart is display
        /// </summary>
        private void HDL_buttonX2_Click(object sender, EventArgs e)
        {
            // Only .csv files are offered. Cancelling keeps the grid's current rows.
            OpenFileDialog dialog = new OpenFileDialog()
            {
                Filter = "CSV (*.csv)|*.csv"
            };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Existing rows are cleared, and the blank new-row line is turned off, before the
                // file is read in. The import then fills an empty grid.
                dataGridView2.Rows.Clear();
                dataGridView2.AllowUserToAddRows = false;
                string fName = dialog.FileName;
                // Reading the file and filling the grid and chart happen in
                // CSVImportToDataGridView_ReadFileDialog.
                CSVImportToDataGridView_ReadFileDialog(fName);
            }
        }
        #endregion
        #region Trend Setting Event
        /// <summary>
        /// Set fasten trend to display
        /// </summary>
        private void TS_Fasten_comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // The combo text is stored in DataLogStru before the chart changes, so the setting is
            // kept even if the index matches no case.
            define.ptt_ValueStruct.DataLogStru.FastenTrendSetting = this.TS_Fasten_comboBox.Text;
            // Chart1 receives a Chinese axis label for each trend type. An index outside the three
            // cases leaves the chart unchanged.
            switch (TS_Fasten_comboBox.SelectedIndex)
            {
                case (int)PTT_DATA_LOG.TrendSettingType.Time:
                    SetChart1("时间"); //中文版权用
                    break;
                case (int)PTT_DATA_LOG.TrendSettingType.Torque:
                    SetChart1("扭力"); //中文版权用
                    break;
                case (int)PTT_DATA_LOG.TrendSettingType.Angle:
                    SetChart1("角度"); //中文版权用
                    break;
            }
        }
        /// <summary>
        /// Set Load trend to display
        /// </summary>
        private void TS_Load_comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same as the fasten-trend handler, but for Chart2 and with English labels.
            define.ptt_ValueStruct.DataLogStru.LoadTrendSetting = this.TS_Load_comboBox.Text;
            switch (TS_Load_comboBox.SelectedIndex)
            {
                case (int)PTT_DATA_LOG.TrendSettingType.Time:
                    SetChart2("Time");
                    break;
                case (int)PTT_DATA_LOG.TrendSettingType.Torque:
                    SetChart2("Torque");
                    break;
                case (int)PTT_DATA_LOG.TrendSettingType.Angle:
                    SetChart2("Angle");
                    break;
            }
        }
        #endregion
        #region Auto Save Event
        /// <summary>
        /// Ignored while the title checkbox is disabled. When enabled, it turns the real-time and
        /// time-binning options on and off with it.
        /// </summary>
        private void DL_Title_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!DL_Title_checkBox.Enabled) { return; }

            DL_RealTime_checkBox.Enabled = DL_Title_checkBox.Checked;
            DL_Time_Binning_checkBox.Enabled = DL_Title_checkBox.Checked;
            // The time-unit combo needs both the title box and time binning to be checked.
            DL_DateTimeUnit_comboBox.Enabled = DL_Title_checkBox.Checked && DL_Time_Binning_checkBox.Checked;
        }
        private void DL_Time_Binning_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Two guards: the command-bar update flag must be set, and the checkbox must be
            // enabled.
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) { return; }

            if (!DL_Time_Binning_checkBox.Enabled) { return; }

            // The unit combo follows this checkbox. The title checkbox also enables it, but only
            // when this one is checked.
            DL_DateTimeUnit_comboBox.Enabled = DL_Time_Binning_checkBox.Checked;
            if (DL_Time_Binning_checkBox.Checked == true)
            {
                // Turning binning on records the picker's time as the last auto-save write time.
                // Turning it off leaves the stored time unchanged.
                define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = DL_DateTimePicker1.Value;
                Console.WriteLine("DateTime:{0}", DL_DateTimePicker1.Value);
            }
        }
        private void DL_DateTimeUnit_comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) { return; }

            // The time and unit are stored only when time binning is checked and the current
            // product type is PTT2. For any other product, a change of unit is not saved here.
            if(DL_Time_Binning_checkBox.Checked == true && MainController.Instance().GetCurrProductType() == (int)PTT_PRODUCT.Product_Type.PTT2)
            {
                define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = DL_DateTimePicker1.Value;
                // LastAutoSaveUnit stores the combo's index, not its text, so it depends on the
                // order of the combo's items.
                define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveUnit = DL_DateTimeUnit_comboBox.SelectedIndex;
            }
        }
        #endregion

        #endregion
    }
}
