/*
 * Runs the settings side of the PTT panel: an Edit/Quit cycle opens and closes the editing
 * controls according to the identity shown, and section switches set which groups and guide
 * buttons are active and coloured. Most handlers do not act directly. They set flags in the shared
 * define/ST_Define ptt_ValueStruct (SaveFlag, ReadFlag, SwitchButtonList, IsExportCSVConfigFlag),
 * lock the command bar with SetCommandBarButton(false), and then hand the work to the
 * MainController singleton. Other helpers keep the three device CheckedListBoxes in step with the
 * socket lists held by MainController, reset grid row colours, and run the CSV export and import
 * dialogs. The order of calls matters: SetIdentityDisplay fills the identity box that
 * AuthorityUpdate reads, and AuthorityUpdate only acts after ClickEditButton has disabled the Edit
 * button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Form_MAIN.Src.Controller;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using Form_MAIN.Src.View.Dedicated;
using Form_MAIN.Src.View.PTT_UI;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI : UserControl
    {
        #region Global I/O function

        /// <summary>
        /// 設置頁的按鈕、群組使能/非使能
        /// </summary>
        /// <param name="isOpen">使能/非使能</param>
        public void SwitchButtonChance(bool isOpen)
        {
            // The five switches follow isOpen directly, so in edit mode a user can still turn a
            // section on or off even while its group is disabled.
            PTT_CtrlAll_switchButton.Enabled = isOpen;
            PTT_Set_switchButton.Enabled = isOpen;
            PTT_JobName_switchButton.Enabled = isOpen;
            PTT_Controller_switchButton.Enabled = isOpen;
            PTT_Barcode_switchButton.Enabled = isOpen;
            // A group is enabled only when editing is open and its own switch is on. For example,
            // with isOpen true and the Barcode switch off, the barcode group stays disabled while
            // its switch remains clickable.
            PTT_Set_groupBox.Enabled = isOpen && PTT_Set_switchButton.Value;
            PTT_JobName_groupBox.Enabled = isOpen && PTT_JobName_switchButton.Value;
            PTT_Controller_groupBox.Enabled = isOpen && PTT_Controller_switchButton.Value;
            PTT_Barcode_groupBox.Enabled = isOpen && PTT_Barcode_switchButton.Value;
            PTT_Guide_buttonX1.Enabled = isOpen;
            PTT_Guide_buttonX2.Enabled = isOpen;
            PTT_Guide_buttonX3.Enabled = isOpen;
            PTT_Guide_buttonX4.Enabled = isOpen;
        }

        /// <summary>
        /// 設置/訪客身份顯示
        /// </summary>
        public void SetIdentityDisplay()
        {
            // AuthorityUpdate reads the identity from this text box, so this method must run
            // before AuthorityUpdate for a new identity to take effect. The values are then saved
            // through WriteCommAuthorityConfigINI.
            PTT_Identity_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.Identity;
            PTT_NickName_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.NickName;
            MainController.Instance().WriteCommAuthorityConfigINI();
        }

        /// <summary>
        /// 將JobName 的Dictionary寫入變數區
        /// </summary>
        /// <param name="dict"></param>
        public void Write_JobNameList(Dictionary<int, string> dict)
        {
            // Stores the caller's dictionary reference rather than a copy, so later changes the
            // caller makes to dict are seen here. SaveFlag 1 then marks a write as pending, and
            // the command bar is locked.
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList = dict;
            //啟動寫入確認
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 1;
            SetCommandBarButton(false);
        }

        /// <summary>
        /// 入門者開放按鈕
        /// </summary>
        public void ClickEditButton()
        {
            // The Edit button is disabled while edit mode is active, so a repeated call from
            // elsewhere returns here without redoing the setup.
            if (!PTT_Edit_buttonX.Enabled) return;

            //解除 "Quit" 按鈕鎖定
            PTT_Lock_buttonX.Enabled = true;

            //預防意外操作
            MainController.Instance().GoToSettingMode();
            // Edit must be disabled before AuthorityUpdate runs below, because AuthorityUpdate
            // returns at once while Edit is enabled. Swapping this order would leave the authority
            // level unchanged.
            PTT_Edit_buttonX.Enabled = false;
            //先鎖定下列功能
            PTT_Clear_buttonX.Enabled = false;
            PTT_Confirm_buttonX.Enabled = false;
            PTT_Disable_buttonX.Enabled = false;
            PTT_Enable_buttonX.Enabled = false;
            PTT_ResetController_buttonX.Enabled = false;

            //從地端取得目前管理者身份
            this.AuthorityUpdate();

            // Once authority is known, Quit and both CSV buttons open. SwitchButtonChance is then
            // applied again, so any level other than Guest opens the section switches. Finally,
            // the send-status check is turned off.
            PTT_Quit_buttonX.Enabled = true;
            PTT_ConfToCSV_buttonX.Enabled = true;
            PTT_CSVToConf_buttonX.Enabled = true;

            //啟動設置頁按鈕
            SwitchButtonChance(ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.AuthorityLevel != (int)SmartToolsrDefine.AuthorityLevel.Guest);

            //解除發送狀態檢查
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SendCmdCheckEnable = false;
        }

        /// <summary>
        /// 離開按鈕按下事件
        /// </summary>
        public void ClickQuitButton()
        {
            //鎖定 "Quit" 按鈕
            PTT_Lock_buttonX.Enabled = false;
            // Reverses ClickEditButton: edit-scene buttons come back, Load/Write/CSV are disabled
            // and all settings switches close. Because Edit becomes enabled again, AuthorityUpdate
            // does nothing until Edit is pressed again.
            PTT_Quit_buttonX.Enabled = false;

            //作業場景按鈕鎖定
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
            
            SwitchButtonChance(false);
        }

        /// <summary>
        /// 設置權限管理
        /// </summary>
        public void AuthorityUpdate()
        {
            // Acts only in edit mode, which is signalled by the Edit button being disabled.
            if (PTT_Edit_buttonX.Enabled == true) return;
            //取得目前身份的個人ID
            string identity = PTT_Identity_textBox.Text;
            //若身份為管理者，則全部功能開放。
            if (identity == "ADMIN")
            {
                // The match is exact and case-sensitive, so "admin" falls through to Guest. The
                // Administrator branch returns early, and the General branch reaches the end
                // anyway, so both finish in the same way.
                SwitchButtonChance(true);
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.Administrator;
                return;
            }
            //若身份為一般，則全部功能開放。(不區分廠商、個人)
            else if (identity == "GENERAL")
            {
                SwitchButtonChance(true);
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.General;
            }
            //若身份為訪客，則不開放任何設置功能。（程式初始化時）
            else
            {
                // Any other text, including an empty box, gives Guest level with every settings
                // switch and group disabled.
                SwitchButtonChance(false);
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.Guest;
            }
        }

        /// <summary>
        /// Attaches CancelFoucs_Click to GotFocus on the tool-info, DI and TI boxes and the info
        /// group box. Each call adds another subscription, so calling it twice runs the handler
        /// twice per focus.
        /// </summary>
        private void CancelFocus()
        {
            PTT_JobID_textBox.GotFocus += new EventHandler(CancelFoucs_Click);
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
            PTT_Info_GroupBox.GotFocus += new EventHandler(CancelFoucs_Click);


        }
        /// <summary>
        /// Sort comparer for a grid. Listed columns compare as numbers and the rest as text.
        /// Setting e.Handled stops the grid from applying its own comparison on top.
        /// </summary>
        private void DataGridViewSort(DataGridViewSortCompareEventArgs e)
        {
            #region 依欄位名稱排序
            //欄位裡含有數字的部分
            if (e.Column.Name == "Recv. No"
                        || e.Column.Name == "Device Count"
                        || e.Column.Name == "Torque"
                        || e.Column.Name == "Angle"
                        || e.Column.Name == "Thread"
                        || e.Column.Name == "Inc(0) / Dec(1)"
                        || e.Column.Name == "NG Count"
                        || e.Column.Name == "OK Count"
                        || e.Column.Name == "OKALL Count")
            {
                e.SortResult = Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) > 0 ? 1 :
                               Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) < 0 ? -1 : 0;
            }
            //純文字的部分
            else
            {
                // string.Compare uses the current culture, and a null cell sorts before any
                // string.
                e.SortResult = string.Compare(Convert.ToString(e.CellValue1), Convert.ToString(e.CellValue2));
            }
            ////操做符"?"，當?前的布林值為真時，取?與:中間的值，為否則取:之後的值。
            e.Handled = true;
            #endregion
        }

        #region -- 作業場景 --

        public void UpdateJobNameList()
        {
        }

        /// <summary>
        /// Only writes the sequence ID to the console; no control changes.
        /// </summary>
        public void UpdateJobSeqList(int seqID)
        {
            Console.WriteLine($"seqID:{seqID}");
        }

        public void JobSeqWriteSuccess(bool isSuccuess)
        {
            Console.WriteLine($"isSuccuess:{isSuccuess}");
        }

        public void JobSeqReadSuccess(bool isSuccuess)
        {
            Console.WriteLine($"isSuccuess:{isSuccuess}");
        }

        /// <summary>
        /// Only writes the job ID, sequence ID and last-packet flag to the console.
        /// </summary>
        public void UpdateStepList(int jobID, int seqID, bool isLastPacket)
        {
            Console.WriteLine($"jobID:{jobID} seqID:{seqID} isLastPacket:{isLastPacket}");
        }

        public void StepWriteSuccess(bool isSuccuess)
        {
            Console.WriteLine($"isSuccuess:{isSuccuess}");
        }

        public void StepReadSuccess(bool isSuccuess)
        {

        }

        public void JobNameWriteSuccess(bool isSuccuess)
        {

        }

        public void JobNameReadSuccess(bool isSuccuess)
        {

        }

        public void Send_Write_Controller()
        {
        }

        public void Send_Read_Controller()
        {

        }

        public void ReadConrollerList()
        {

        }

        public void ConrollerWriteSuccess(bool isSuccuess)
        {

        }

        public void ConrollerReadSuccess(bool isSuccuess)
        {
            Console.WriteLine($"isSuccuess:{isSuccuess}");
        }
        #endregion

        #region -- 通訊協定 --
        #region -- 清單 --

        /// <summary>
        /// 依據Type塞入List Item
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="remoteEndPoint"></param>
        public void CommCheckedListboxItemAdd(int listType, string remoteEndPoint)
        {
            // 0, 1 and 2 select CListBox0 (Unknown), CListBox1 (Client) and CListBox2 (Tools), the
            // same pairing used by the remove helpers below. Any other value adds nothing.
            switch (listType)
            {
                case 0:
                    CListBox0.Items.Add(remoteEndPoint);
                    break;
                case 1:
                    CListBox1.Items.Add(remoteEndPoint);
                    break;
                case 2:
                    CListBox2.Items.Add(remoteEndPoint);
                    break;
            }
        }

        /// <summary>
        /// 依據Type移除List Item
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="remoteEndPoint"></param>
        public void CommCheckedListboxItemRemove(int listType, string remoteEndPoint)
        {
            // Uses the same numbering as CommCheckedListboxItemAdd; any other listType removes
            // nothing.
            switch (listType)
            {
                case 0:
                    CListBox0.Items.Remove(remoteEndPoint);
                    break;
                case 1:
                    CListBox1.Items.Remove(remoteEndPoint);
                    break;
                case 2:
                    CListBox2.Items.Remove(remoteEndPoint);
                    break;
            }
        }

        /// <summary>
        /// 清除顏色
        /// </summary>
        public void RealData_DataGridViewColorInit()
        {
            // Every row of dataGridView1 goes back to a white background. Update then repaints at
            // once, so the reset shows before any long work that follows.
            int count = dataGridView1.Rows.Count;

            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }

            this.Update();
        }

        /// <summary>
        /// 清除顏色
        /// </summary>
        public void ReadFile_DataGridViewColorInit()
        {
            // Same reset as RealData_DataGridViewColorInit, applied to dataGridView2.
            int count = dataGridView2.Rows.Count;

            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    dataGridView2.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }

            this.Update();
        }

        /// <summary>
        /// 清除已勾選設備清單中原有清單內項目（位址為0）
        /// </summary>
        /// <param name="ip"></param>
        public void UnknownCheckedListItemRemove(string ip)
        {
            // The loop reads keys i+1, so the socket dictionary must be keyed 1..Count; a missing
            // key throws KeyNotFoundException. The match uses RemoteEndPoint.ToString(), which for
            // an IP endpoint is "address:port", so ip must include the port.
            Dictionary<int, Socket> tempSocketList = new Dictionary<int, Socket>();
            MainController.Instance().PTT_GetSocketList((int)SmartToolsrDefine.Device_Type.Unknown, ref tempSocketList);

            for (int i = 0; i < tempSocketList.Count; i++)
            {
                if (tempSocketList[i + 1] != null && tempSocketList[i + 1].RemoteEndPoint.ToString() == ip)
                {
                    // The display name is read with the same key as the socket, removed from
                    // CListBox0, and the rest of the cleanup is left to PTT_IdxRemoveDict.
                    string tempStr = ST_Define.ptt_ValueStruct.PTT_CMDStru.UnknownStruct.ItemNameList[i + 1];

                    CListBox0.Items.Remove(tempStr);

                    //Unknown index remove
                    MainController.Instance().PTT_IdxRemoveDict((int)SmartToolsrDefine.Device_Type.Unknown, i + 1, true);
                }
            }
        }

        /// <summary>
        /// 清除已勾選設備清單中原有清單內項目（位址為1）
        /// </summary>
        /// <param name="ip"></param>
        public void ClientCheckedListItemRemove(string ip)
        {
            // Unlike the Unknown case, the client bookkeeping is cleared here directly. Each match
            // decrements ConnectedCount, nulls the socket, unchecks the slot and empties its name,
            // so two sockets with the same endpoint decrement the count twice.
            Dictionary<int, Socket> tempSocketList = new Dictionary<int, Socket>();
            MainController.Instance().PTT_GetSocketList((int)SmartToolsrDefine.Device_Type.Client, ref tempSocketList);

            for (int i = 0; i < tempSocketList.Count; i++)
            {
                if (tempSocketList[i + 1] != null && tempSocketList[i + 1].RemoteEndPoint.ToString() == ip)
                {
                    string tempStr = ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.ItemNameList[i + 1];

                    CListBox1.Items.Remove(tempStr);

                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.ConnectedCount--;
                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.SocketList[i + 1] = null;
                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.CheckList[i + 1] = false;
                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.ItemNameList[i + 1] = string.Empty;
                }
            }
        }

        /// <summary>
        /// 清除已勾選設備清單中原有清單內項目（位址為2）
        /// </summary>
        /// <param name="ip"></param>
        public void ToolsCheckedListItemRemove(string ip)
        {
            // Same steps as ClientCheckedListItemRemove, applied to ToolsStruct and CListBox2,
            // with the same 1..Count key rule.
            Dictionary<int, Socket> tempSocketList = new Dictionary<int, Socket>();
            MainController.Instance().PTT_GetSocketList((int)SmartToolsrDefine.Device_Type.Tools, ref tempSocketList);

            for (int i = 0; i < tempSocketList.Count; i++)
            {
                if (tempSocketList[i + 1] != null && tempSocketList[i + 1].RemoteEndPoint.ToString() == ip)
                {
                    string tempStr = ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ItemNameList[i + 1];

                    CListBox2.Items.Remove(tempStr);

                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ConnectedCount--;
                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.SocketList[i + 1] = null;
                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.CheckList[i + 1] = false;
                    ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ItemNameList[i + 1] = string.Empty;
                }
            }
        }

        /// <summary>
        /// 清空指定清單之所有項目。
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="cListBox"></param>
        /// <param name="isCheckTick"></param>
        public void DeleteAllList(int listType, CheckedListBox cListBox, bool isCheckTick)
        {
            // An empty list returns with no MainController calls.
            if (cListBox.Items.Count == 0) return;

            if (isCheckTick == true)
            {
                // Walking from the end means removing an item does not shift the indexes still to
                // be visited. For example, removing index 2 of 4 leaves indexes 0 and 1 where they
                // were.
                for (int i = cListBox.Items.Count - 1; i >= 0; i--)
                {
                    if (cListBox.GetItemChecked(i) == true)
                    {
                        //PTT_CLB_Idx<tpye> Dictionary中的 int 是清單項目的位址值 所以需要進行反查
                        int indexNumber = MainController.Instance().PTT_ItemNameFindListIndex(listType, cListBox.Items[i].ToString());
                        // Items[i] is read for the reverse lookup while it is still in the list.
                        // The dictionary entry is removed first and the list item after.
                        MainController.Instance().PTT_IdxRemoveDict(listType, indexNumber, true);
                        cListBox.Items.Remove(cListBox.Items[i]);
                    }
                }
            }
            else
            {
                //取得位址
                Dictionary<int, Socket> tempSocketList = new Dictionary<int, Socket>();
                MainController.Instance().PTT_GetSocketList(listType, ref tempSocketList);

                // Without the checked filter, every item is removed the same way, and Clear then
                // empties anything left in the list.
                for (int i = cListBox.Items.Count - 1; i >= 0; i--)
                {
                    //PTT_CLB_Idx<tpye> Dictionary中的 int 是清單項目的位址值 所以需要進行反查
                    int indexNumber = MainController.Instance().PTT_ItemNameFindListIndex(listType, cListBox.Items[i].ToString());
                    MainController.Instance().PTT_IdxRemoveDict(listType, indexNumber, true);
                    cListBox.Items.Remove(cListBox.Items[i]);
                }
                cListBox.Items.Clear();
            }
        }
        #endregion
        #endregion
        #endregion

        private void InitDisplay_ToolInfo()
        {
            // Blanks the tool ID, name, IP and port boxes, plus TI boxes 2 to 7.
            PTT_ToolID_textBox.Text = "";   //工具ID
            PTT_ToolName_textBox.Text = "";  //工具名稱
            PTT_ToolIP_textBox.Text = "";  //工具IP
            PTT_ToolPort_textBox.Text = "";  //工具Port

            PTT_TI_textBox2.Text = "";
            PTT_TI_textBox3.Text = "";
            PTT_TI_textBox4.Text = "";
            PTT_TI_textBox5.Text = "";
            PTT_TI_textBox6.Text = "";
            PTT_TI_textBox7.Text = "";
        }
        private void PTT_Edit_buttonX_Click(object sender, EventArgs e)
        {
            ClickEditButton();
        }

        private void PTT_Load_buttonX_Click(object sender, EventArgs e)
        {
            // Ignores clicks while the button is disabled. It then sets ReadFlag, locks the
            // command bar and clears section flags 1 to 4 so no earlier read selection stays
            // armed, before ReadProcessControl starts the read.
            if (!PTT_Load_buttonX.Enabled) return;
            //確定取代
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
            SetCommandBarButton(false);

            //若讀取過程中，跳出畫面，則該功能的讀取過程作廢。
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[1] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[2] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[3] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[4] = false;
            //開始讀取匯出檔案
            MainController.Instance().ReadProcessControl();
        }

        private void PTT_Write_buttonX_Click(object sender, EventArgs e)
        {
            // Same guard and flag clearing as Load, but it sets SaveFlag instead. It calls
            // PTT_Save and then returns MainController to setting mode.
            if (!PTT_Write_buttonX.Enabled) return;
            //啟動寫入確認
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 1;
            SetCommandBarButton(false);

            //若讀取過程中，跳出畫面，則該功能的讀取過程作廢。
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[1] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[2] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[3] = false;
            define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[4] = false;
            PTT_Save();

            MainController.Instance().GoToSettingMode();
        }

        private void PTT_Clear_buttonX_Click(object sender, EventArgs e)
        {
            // Clear, Confirm, Disable and Enable follow one pattern. Each is guarded by
            // IsUpdateCommandBarFlag rather than by the button's Enabled state, marks a
            // tool-control click and a pending save, locks the bar, and passes its own
            // Edit_Control_Type (Reset here) to CommandBarToolControl.
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) return;

            define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = true;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 1;
            SetCommandBarButton(false);
            MainController.Instance().CommandBarToolControl((int)SmartToolsrDefine.Edit_Control_Type.Reset);
        }

        private void PTT_Confirm_buttonX_Click(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) return;

            define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = true;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 1;
            SetCommandBarButton(false);
            // Same steps as Clear, with ConfirmAll passed to CommandBarToolControl.
            MainController.Instance().CommandBarToolControl((int)SmartToolsrDefine.Edit_Control_Type.ConfirmAll);
        }

        private void PTT_Disable_buttonX_Click(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) return;

            define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = true;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 1;
            SetCommandBarButton(false);
            // Same steps as Clear, with Disable passed to CommandBarToolControl.
            MainController.Instance().CommandBarToolControl((int)SmartToolsrDefine.Edit_Control_Type.Disable);
        }

        private void PTT_Enable_buttonX_Click(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) return;

            define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = true;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 1;
            SetCommandBarButton(false);
            // Same steps as Clear, with Enable passed to CommandBarToolControl.
            MainController.Instance().CommandBarToolControl((int)SmartToolsrDefine.Edit_Control_Type.Enable);
        }

        private void PTT_ResetController_buttonX_Click(object sender, EventArgs e)
        {
            // The dialog's default is Button2 (No), so pressing Enter declines.
            // ResetOnlyController is called only on Yes.
            if (!PTT_ResetController_buttonX.Enabled) return;

            if (System.Windows.Forms.MessageBox.Show("Whether the controller restores the original factory setting?",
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
            // The suggested name is built from the text in PTT_DI_textBox2, so "A01" gives
            // "A01_Profile_.csv".
            string preFileName = $"{PTT_DI_textBox2.Text}_Profile_.csv";
            SaveFileDialog q = new SaveFileDialog
            {
                Filter = "CSV (*.csv)|*.csv",
                FileName = preFileName
            };
            if (q.ShowDialog() == DialogResult.OK)
            {
                // Confirmation is asked after a path is chosen. Answering No leaves both the file
                // and the flags untouched.
                bool isConfirmed = System.Windows.Forms.MessageBox.Show("The export time will depend on the set number of Job and Sequence, whether to execute the import?\n" +
                        "(Try not to do anything during the process to avoid import failure)",
                        "Import",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes;
                //如果檔案存在，先強制刪掉。
                if (isConfirmed && System.IO.File.Exists(q.FileName))
                {
                    try
                    {
                        // An existing file is deleted before export starts. On IOException the
                        // message plus the exception text is shown, and the method returns before
                        // any flag is set.
                        System.IO.File.Delete(q.FileName);
                    }
                    catch (System.IO.IOException ex)
                    {
                        //Error.錯誤訊息
                        string strMsg = "Cannot write data to disk.";
                        //Error.錯誤訊息標題
                        string strTitle = "Write failed";
                        System.Windows.Forms.MessageBox.Show(strMsg + ex.Message, strTitle);
                        return;
                    }
                }

                if (isConfirmed)
                {
                    // The command bar is locked and the read and export flags are set. Sections 1
                    // to 3 are armed (Job, Sequence, Step, per the comment) and 4 is not, before
                    // ExportProcess receives the dialog to get the target path.
                    this.SetCommandBarButton(false);
                    define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
                    define.ptt_ValueStruct.PTT_CMDStru.IsExportCSVConfigFlag = true;
                    //導出檔案一定會用到Job、Sequence、Step的讀取
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[1] = true;
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[2] = true;
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[3] = true;
                    define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[4] = false;
                    //開始讀取匯出檔案
                    MainController.Instance().ExportProcess(q);
                }
            }
        }
        private void PTT_CtrlAll_switchButton_ValueChanged(object sender, EventArgs e)
        {
            // The master switch is handled only while IsUpdateCommandBarFlag allows updates.
            // Barcode turns on only when the master switch is on and DeviceType is "4". For
            // example, master on with DeviceType "2" enables groups 1 to 3 but leaves the barcode
            // group disabled and guide button 4 grey.
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) return;

            //開啟:true 關閉:false
            bool ctrlAllEnable = PTT_CtrlAll_switchButton.Value;
            //Barcode是否使用
            bool barcodeEnable = (PTT_CtrlAll_switchButton.Value) && (ST_Define.ptt_ValueStruct.PTT_DI_Stru.DeviceType == "4");

            //按鍵背景顏色變更
            PTT_Guide_buttonX1.BackColor = (ctrlAllEnable == true) ? My_GuideColor[(int)SmartToolsrDefine.Switch_Function_Control_Select.Job_Control] : Color.LightGray;
            PTT_Guide_buttonX2.BackColor = (ctrlAllEnable == true) ? My_GuideColor[(int)SmartToolsrDefine.Switch_Function_Control_Select.Controller_Control] : Color.LightGray;
            PTT_Guide_buttonX3.BackColor = (ctrlAllEnable == true) ? My_GuideColor[(int)SmartToolsrDefine.Switch_Function_Control_Select.Inline_Linking] : Color.LightGray;
            PTT_Guide_buttonX4.BackColor = (barcodeEnable == true) ? My_GuideColor[(int)SmartToolsrDefine.Switch_Function_Control_Select.Barcode_Gun] : Color.LightGray;
            //使能勾勾
            PTT_Set_groupBox.Enabled = ctrlAllEnable;
            // Both group enablement and the child switch values are forced to match the master, so
            // turning the master switch overrides each section's own choice.
            PTT_JobName_groupBox.Enabled = ctrlAllEnable;
            PTT_Controller_groupBox.Enabled = ctrlAllEnable;
            PTT_Barcode_groupBox.Enabled = barcodeEnable;
            //開關物件勾勾
            PTT_Set_switchButton.Value = ctrlAllEnable;
            PTT_JobName_switchButton.Value = ctrlAllEnable;
            PTT_Controller_switchButton.Value = ctrlAllEnable;
            PTT_Barcode_switchButton.Value = barcodeEnable;
            //介面更新
            this.Update();
        }

        private void PTT_JobSeq_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) return;

            // The group's Enabled state follows its switch. The group background takes the
            // Job_Control guide colour or Transparent, and guide button 1 takes the same colour or
            // LightGray.
            PTT_Set_groupBox.Enabled = PTT_Set_switchButton.Value;
            PTT_Set_groupBox.BackColor = (PTT_Set_groupBox.Enabled == true) ? My_GuideColor[(int)SmartToolsrDefine.Switch_Function_Control_Select.Job_Control] : Color.Transparent;
            PTT_Guide_buttonX1.BackColor = (PTT_Set_switchButton.Value == true) ? My_GuideColor[(int)SmartToolsrDefine.Switch_Function_Control_Select.Job_Control] : Color.LightGray;
        }

        private void PTT_JobName_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) return;

            // The JobName switch drives its group and guide button 2 with the Controller_Control
            // colour.
            PTT_JobName_groupBox.Enabled = PTT_JobName_switchButton.Value;
            PTT_JobName_groupBox.BackColor = PTT_JobName_groupBox.Enabled == true ? My_GuideColor[(int)SmartToolsrDefine.Switch_Function_Control_Select.Controller_Control] : Color.Transparent;
            PTT_Guide_buttonX2.BackColor = (PTT_JobName_switchButton.Value == true) ? My_GuideColor[(int)SmartToolsrDefine.Switch_Function_Control_Select.Controller_Control] : Color.LightGray;
        }

        private void PTT_Controller_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) return;

            // The Controller switch drives its group and guide button 3 with the Inline_Linking
            // colour.
            PTT_Controller_groupBox.Enabled = PTT_Controller_switchButton.Value;
            PTT_Controller_groupBox.BackColor = PTT_Controller_groupBox.Enabled == true ? My_GuideColor[(int)SmartToolsrDefine.Switch_Function_Control_Select.Inline_Linking] : Color.Transparent;
            PTT_Guide_buttonX3.BackColor = (PTT_Controller_switchButton.Value == true) ? My_GuideColor[(int)SmartToolsrDefine.Switch_Function_Control_Select.Inline_Linking] : Color.LightGray;
        }

        private void PTT_Barcode_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) return;

            // The Barcode switch drives its group and guide button 4 with the Barcode_Gun colour.
            // Unlike the master handler, there is no DeviceType check here.
            PTT_Barcode_groupBox.Enabled = PTT_Barcode_switchButton.Value;
            PTT_Barcode_groupBox.BackColor = PTT_Barcode_groupBox.Enabled == true ? My_GuideColor[(int)SmartToolsrDefine.Switch_Function_Control_Select.Barcode_Gun] : Color.Transparent;
            PTT_Guide_buttonX4.BackColor = (PTT_Barcode_switchButton.Value == true) ? My_GuideColor[(int)SmartToolsrDefine.Switch_Function_Control_Select.Barcode_Gun] : Color.LightGray;
        }

        private void PTT_Guide_AllbuttonX_Click(object sender, EventArgs e)
        {
            // Number must equal the count of controls named PTT_Guide_buttonX1..N. Find(...)[0]
            // throws IndexOutOfRangeException if any of them is missing.
            int Number = 4; //頁籤按鈕有幾個
            //關閉全局設定
            PTT_CtrlAll_switchButton.Value = false;

            //以迴圈模式關閉所有按鈕群組背景色。
            for (int i = 1; i <= Number; i++)
            {
                string controlName = "PTT_Guide_buttonX" + i.ToString();
                //按下的群組按鈕
                if (this.Controls.Find(controlName, true)[0].Name == ((ButtonX)sender).Name)
                {
                    // tempFlag is true when the pressed button already shows its guide colour.
                    // That case gives ID 0; otherwise the ID is the button number. For example,
                    // pressing a grey button 2 calls GuideButtonUpdate(2), while pressing it again
                    // when coloured calls GuideButtonUpdate(0).
                    bool tempFlag = (this.Controls.Find(controlName, true)[0].BackColor == My_GuideColor[i]);

                    //Button背景色
                    this.Controls.Find(controlName, true)[0].BackColor = (tempFlag == true) ? My_GuideColor[i] : Color.LightGray;
                    //群組Enable設定
                    int guideButtonID;
                    guideButtonID = (tempFlag == false) ? i : 0;

                    GuideButtonUpdate(guideButtonID);
                    // Switches to the first tab only for a nonzero ID between Job_Control and
                    // Number, and only if that tab is not already selected.
                    if (guideButtonID > 0 && (guideButtonID >= (int)SmartToolsrDefine.Switch_Function_Control_Select.Job_Control) &&
                        guideButtonID <= Number && PTT_superTabControl.SelectedTab != PTT_superTabItem1)
                    {
                        PTT_superTabControl.SelectedTab = PTT_superTabItem1;
                    }
                }
                else
                {
                    // Every guide button other than the pressed one is set back to grey.
                    this.Controls.Find(controlName, true)[0].BackColor = Color.LightGray;
                }
            }
        }

        private void PTT_Lock_buttonX_Click(object sender, EventArgs e)
        {
            // When unlocked, one click locks. When locked, the identity dialog opens instead, and
            // ShowDialog blocks until it closes.
            if (!define.ptt_ValueStruct.CommBarStru.LockStatus)
            {
                SetLockStatus(true);
            }
            else if (define.ptt_ValueStruct.CommBarStru.LockStatus)
            {
                // The dialog is given this control, the language type and the shared value struct
                // before it is shown.
                Auth_Manager_Form.Instance().PTT_Read_IdentityValue(this, define.conn_valueStruct.CommConnectStru.LanguageType, define.ptt_ValueStruct);
                Auth_Manager_Form.Instance().ShowDialog();
            }
        }

        private void PTT_CSVToConf_buttonX_Click(object sender, EventArgs e)
        {
            // PTT_msg_open_dialog_01 = "輸入欲開啟的CSV檔案"
            OpenFileDialog q = new OpenFileDialog
            {
                Filter = "CSV (*.csv)|*.csv",
                Title = "Choose the CSV file to open",
                FilterIndex = 1
            };

            // Cancelling the file dialog or answering No changes nothing. On Yes, the command bar
            // is locked and CSVToConf receives the chosen path.
            if (q.ShowDialog() == DialogResult.OK)
            {
                if (System.Windows.Forms.MessageBox.Show("The import time will depend on the set number of Job and Sequence, whether to execute the import?\n" +
                        "(Try not to do anything during the process to avoid import failure)",
                        "Import",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string filename = q.FileName;
                    SetCommandBarButton(false);
                    MainController.Instance().CSVToConf(filename);
                }
            }
        }

        private void RDL_button1_Click(object sender, EventArgs e)
        {
            // If the Realtime tab is already selected, the method returns; otherwise it selects
            // that tab.
            if (Comm_DN_tabControl.SelectedIndex == (int)SmartToolsrDefine.CommType.Realtime)
                return;

            Comm_DN_tabControl.SelectedIndex = (int)SmartToolsrDefine.CommType.Realtime;
        }

        private void RDL_button2_Click(object sender, EventArgs e)
        {
            // If the ReadFile tab is already selected, the method returns; otherwise it selects
            // that tab.
            if (Comm_DN_tabControl.SelectedIndex == (int)SmartToolsrDefine.CommType.ReadFile)
                return;

            Comm_DN_tabControl.SelectedIndex = (int)SmartToolsrDefine.CommType.ReadFile;
        }
    }
}
