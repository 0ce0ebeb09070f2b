/*
 * Event handlers for a WinForms page that edits job selection and manages three checked lists of
 * connections. The handlers mostly write values and request flags into the shared
 * define.ptt_ValueStruct, or ask the MainController singleton to move, rename, check or send to
 * list items. The controller keeps each list's check state as a dictionary keyed from 1, so every
 * handler adds 1 to the zero-based list index before reading or writing it. Sending looks up each
 * checked item's socket by its name and passes it to TCP_Server.
 */
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.Comm;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

//PTT MAIN Page
namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI_CN : UserControl
    {
        #region Job
        private void PTT_Job_Set_comboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            // Changes made while IsUpdateCommandBarFlag is false are ignored, so neither the job
            // ID nor the name text box is touched.
            if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag) { return; }
            define.ptt_ValueStruct.PTT_Job_Stru.JobID = PTT_Set_comboBox1.Text;
            // Convert.ToInt32 accepts leading zeros, so "003" selects JobNameList[3]. Text that is
            // not a number throws here.
            int idx = Convert.ToInt32(PTT_Set_comboBox1.Text);
            PTT_Set_textBox1.Text = define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList[idx];
        }
        private void PTT_Job_button_Click(object sender, EventArgs e)
        {
            // Leading zeros are stripped, and PadLeft(1, '0') restores a single zero when nothing
            // remains: "007" becomes "7" and "000" becomes "0".
            define.ptt_ValueStruct.PTT_Job_Stru.JobID = PTT_Set_comboBox1.Text.TrimStart('0').PadLeft(1, '0');
            // The job ID is stored before ReadFlag and SetJobSeqType are raised, so whatever reads
            // these flags sees the new ID.
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.SetJobSeqType = 1;
        }

        private void PTT_JobName_button1_Click(object sender, EventArgs e)
        {
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
        }
        #endregion

        #region Check Info. List Item

        private void PTT_Controller_button_Click(object sender, EventArgs e)
        {
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
        }

        private void PTT_Barcode_button_Click(object sender, EventArgs e)
        {
            define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
        }

        private void PTT_KeyPressLimit(object sender, KeyPressEventArgs e)
        {
            // Allows backspace, '|', and the ASCII range from space to 'z' except '_' and ','. '|'
            // is listed separately because it lies above 'z'. '{', '}', '~' and all non-ASCII
            // characters are rejected.
            if (e.KeyChar == (char)8 || e.KeyChar == '|' || (e.KeyChar >= ' ' && e.KeyChar <= 'z' && e.KeyChar != '_' && e.KeyChar != ','))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        #region General Function
        private void PTT_UI_CN_Load(object sender, EventArgs e)
        {
            this.CancelFocus();
        }

        private void PTT_Prog_comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void DataGridView1_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Both grids share one comparison routine, so their sort order stays consistent.
            this.DataGridViewSort(e);
        }

        private void DataGridView2_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            this.DataGridViewSort(e);
        }

        private void PTT_superTabControl_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            int selTabIndex = this.PTT_superTabControl.SelectedTabIndex;
        }
        #endregion

        #region Comm. Connect List

        private void L0_TurnClient_button_Click(object sender, EventArgs e)
        {
            if (CListBox0.Items.Count == 0)
            {
                return;
            }
            int CType = 0;
            int listType = 1;
            // Iterating from the end means removing an item does not shift the indices of items
            // not yet visited.
            for (int i = CListBox0.Items.Count - 1; i >= 0; i--)
            {
                if (CListBox0.GetItemChecked(i))
                {
                    string ItemName = CListBox0.Items[i].ToString();
                    // List type 1 is passed with the connection list's CType 0. The item leaves
                    // the box only when the controller reports success, so failed items stay
                    // checked in place.
                    if( MainController.Instance().PTT_CheckTurnItemListProcess(CType, ItemName, listType))
                        CListBox0.Items.Remove(CListBox0.Items[i]);
                }
            }
        }

        private void L0_TurnTool_button_Click(object sender, EventArgs e)
        {
            if (CListBox0.Items.Count == 0)
            {
                return;
            }
            int CType = 0;
            int listType = 2;
            // Same as the handler above but with list type 2.
            for (int i = CListBox0.Items.Count - 1; i >= 0; i--)
            {
                if (CListBox0.GetItemChecked(i))
                {
                    string ItemName = CListBox0.Items[i].ToString();
                    if (MainController.Instance().PTT_CheckTurnItemListProcess(CType, ItemName, listType))
                        CListBox0.Items.Remove(CListBox0.Items[i]);
                }
            }
        }

        private void L0_SelectAll_button_Click(object sender, EventArgs e)
        {
            //Read All Check Item -> Store into Dictionary
            Dictionary<int, bool> Dic_CheckAll = new Dictionary<int, bool>();
            // Despite the button's name, each item's state is inverted rather than all set to
            // checked. For example, [checked, unchecked] becomes [unchecked, checked] and is sent
            // as {1:false, 2:true}.
            for (int i = 0; i < CListBox0.Items.Count; i++)
            {
                var isChecked = CListBox0.GetItemChecked(i);
                if (isChecked)
                {
                    CListBox0.SetItemChecked(i, false);
                    Dic_CheckAll[i + 1] = false;
                }
                else
                {
                    CListBox0.SetItemChecked(i, true);
                    Dic_CheckAll[i + 1] = true;
                }
            }
            MainController.Instance().PTT_SetCheckList(0, Dic_CheckAll);
        }
        private void L0_Remove_button_Click(object sender, EventArgs e)
        {
            DeleteAllList(0, CListBox0, true);
        }
        #endregion

        #region Robot List

        private void CheckedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            //get CheckedListBox1 items
            int CType = 1;
            // Keeps at most one item checked. The controller's current dictionary is fetched and
            // keys 1 through Count are cleared before the new state is applied.
            Dictionary<int, bool> Dic = new Dictionary<int, bool>();
            MainController.Instance().PTT_GetCheckList(CType, ref Dic);
            for (int i = 1; i <= Dic.Count; i++)
            {
                Dic[i] = false;
            }

            // CurrentValue is the state before the click. Unchecking a checked item therefore
            // stores an all-false list and leaves no item selected.
            if (e.CurrentValue == CheckState.Checked)
            {
                MainController.Instance().PTT_SetCheckList(CType, Dic);
                return;
            }
            // Clears every other item's mark so the clicked item ends up as the only checked one.
            for (int i = 0; i < ((CheckedListBox)(sender)).Items.Count; i++)
            {
                ((CheckedListBox)(sender)).SetItemChecked(i, false);
            }

            // NewValue is forced to Checked. Clicking the third item (Index 2) stores Dic[3] =
            // true.
            e.NewValue = CheckState.Checked;
            int index = e.Index + 1;
            Dic[index] = Convert.ToBoolean(e.NewValue);
            MainController.Instance().PTT_SetCheckList(CType, Dic);
        }

        private void CheckedListBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (CListBox1.Items.Count == 0)
            {
                return;
            }

            // A right-click over an item opens the rename dialog for it.
            if (e.Button == MouseButtons.Right)
            {
                Point p = e.Location;
                // IndexFromPoint returns -1 when the click misses every item. That clears the
                // selection and skips the dialog.
                int index = CListBox1.IndexFromPoint(p);
                CListBox1.SelectedIndex = index;
                if (index >= 0)
                {
                    int ListType = 1;
                    string oldName = CListBox1.Items[index].ToString();
                    int languageType = define.conn_valueStruct.CommConnectStru.LanguageType;
                    // The language type is passed before FormInitial so the dialog can be
                    // initialised in it. List type 1, the index, the old name and this control are
                    // then handed over, and ShowDialog blocks until the dialog closes.
                    PTT_Rename_Form.Instance().GetLanguageType(languageType);
                    PTT_Rename_Form.Instance().FormInitial(ListType, index, oldName, this);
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
            string data = "Test";
            // Sends the fixed text "Test" to every checked robot item.
            SendAllToItemList(data, 1, CListBox1);
            return;
        }
        #endregion

        #region Auxillary List

        private void L2_Remove_button_Click(object sender, EventArgs e)
        {
            DeleteAllList(2, CListBox2, true);
            // The tool info display is reset after removal.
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
                Point p = e.Location;
                int index = CListBox2.IndexFromPoint(p);
                CListBox2.SelectedIndex = index;
                if (index >= 0)
                {
                    // Same rename flow as the robot list, with list type 2.
                    int ListType = 2;
                    string oldName = CListBox2.Items[index].ToString();
                    int languageType = define.conn_valueStruct.CommConnectStru.LanguageType;
                    PTT_Rename_Form.Instance().GetLanguageType(languageType);
                    PTT_Rename_Form.Instance().FormInitial(ListType, index, oldName, this);
                    PTT_Rename_Form.Instance().ShowDialog();
                }
            }
        }

        /// <summary>
        /// Follows the same single-check rule as the robot list's handler, and also refreshes the
        /// tool info display.
        /// </summary>
        private void CheckedListBox2_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            //get CheckedListBox Items
            int CType = 2;
            Dictionary<int, bool> Dic = new Dictionary<int, bool>();
            MainController.Instance().PTT_GetCheckList(CType, ref Dic);
            for (int i = 1; i <= Dic.Count; i++)
            {
                Dic[i] = false;
            }

            if (e.CurrentValue == CheckState.Checked)
            {
                // Unchecking the only checked item clears the tool info display and stores an
                // all-false list.
                InitDisplay_ToolInfo();
                MainController.Instance().PTT_SetCheckList(CType, Dic);
                return;
            }
            for (int i = 0; i < ((CheckedListBox)(sender)).Items.Count; i++)
            {
                ((CheckedListBox)(sender)).SetItemChecked(i, false);
            }

            e.NewValue = CheckState.Checked;
            int index = e.Index + 1;
            Dic[index] = Convert.ToBoolean(e.NewValue);
            MainController.Instance().PTT_SetCheckList(CType, Dic);
            // Shows the newly checked item's info using the same 1-based index stored in the
            // dictionary.
            Display_ToolInfo(CType, index);
        }

        private void L2_Send_button_Click(object sender, EventArgs e)
        {
            string data = "Test";
            SendAllToItemList(data, 2, CListBox2);
            return;
        }
        #endregion

        private void SendAllToItemList( string data , int listType , CheckedListBox cListBox)
        {
            // An empty payload sends nothing and leaves SendPersonType unchanged.
            if (data == "")
            {
                return;
            }
            // SendPersonType is set once for the whole batch, before any send.
            SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CMDStru.SendPersonType = listType;
            for (int i = cListBox.Items.Count - 1; i >= 0; i--)
            {
                if (cListBox.GetItemChecked(i))
                {
                    string tmpName = cListBox.Items[i].ToString();
                    // Each checked item's name is mapped to its controller index, and a fresh
                    // socket dictionary is fetched for every item. An index that is missing from
                    // that dictionary throws KeyNotFoundException.
                    int index = MainController.Instance().PTT_ItemNameFindListIndex(listType, tmpName);
                    Dictionary<int, System.Net.Sockets.Socket> Dic = new Dictionary<int, System.Net.Sockets.Socket>();
                    MainController.Instance().PTT_GetSocketList(listType, ref Dic);
                    TCP_Server.Instance().Send(Dic[index], data, false);
                }
            }
        }
        private void PTT_LogDisplay_button_Click(object sender, EventArgs e)
        {
            // LogForm must be non-null here. When it is not visible, a new form is created with an
            // empty log and shown modelessly. When it is visible, the existing window is brought
            // to the front instead.
            if (!this.LogForm.Visible)
            {
                this.LogForm = new LogDisplay_Form();
                this.LogForm.Text = "Log";
                this.LogForm.Recv_RichTextBox.Clear();
                this.LogForm.Show();
            }
            else
            {
                this.LogForm.BringToFront();
            }
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization. The base call always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
