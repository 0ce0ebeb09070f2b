/*
 * Shows the TCP server's peers in three checked lists (list types 0, 1 and 2: unknown, client and
 * tool peers). From these lists the user can move unknown peers to the tool list, remove peers or
 * send test text, and can open one window per tool slot 1 to 5. Slot data lives in the controller
 * and the shared ST_Define struct, and each list shows a peer as its "ip:port" text, which is also
 * the key used to find its slot index again. Checking a tool rebuilds the grid from the checked
 * slots, and a grid button opens or raises that slot's window. Incoming frames reach RecvHexData
 * and are either stored as a tool name or passed to the slot's page, while PTT_RefreshUI refreshes
 * opened pages and then clears shared run flags.
 */
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static System.IO.Path;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_FastenUI_SelTools : UserControl
    {
        /// <summary>
        /// Same object as SmartToolsrDefine.ST_Define, which other methods here use directly; its
        /// ptt_ValueStruct fields (tool names, sockets, log times, run flags) are read and written
        /// in place.
        /// </summary>
        private readonly SmartToolsrDefine define = SmartToolsrDefine.ST_Define;
        /// <summary>
        /// Used only to turn the hex text of a received tool name into characters.
        /// </summary>
        private readonly CommFunction commFunc = new CommFunction();

        /// <summary>
        /// Header texts keyed 1 to 3, matching the values of Column_Name.str01 to str03; each
        /// header is also the column's Name, so lookups by name must use the table of the current
        /// language.
        /// </summary>
        public Dictionary<int, string> DataGridViewName = new Dictionary<int, string>
        {
            { 1, "Tool No." },
            { 2, "Tool Name" },
            { 3, "IP:Port" }
        };
        /// <summary>
        /// Same keys as DataGridViewName, picked when My_Language is 1.
        /// </summary>
        public Dictionary<int, string> DataGridViewNameTW = new Dictionary<int, string>
        {
            { 1, "工具編號" },
            { 2, "工具名稱" },
            { 3, "IP:Port" }
        };
        /// <summary>
        /// Same keys as DataGridViewName, picked when My_Language is 2.
        /// </summary>
        public Dictionary<int, string> DataGridViewNameCN = new Dictionary<int, string>
        {
            { 1, "工具编号" },
            { 2, "工具名称" },
            { 3, "IP:Port" }
        };
        /// <summary>
        /// Numbered from 1 so each value casts straight to a key of the header tables, which hold
        /// entries for the first three only.
        /// </summary>
        private enum Column_Name
        {
            str01 = 1,
            str02,
            str03,
            str04,
            str05,
            str06,
            str07,
            str08,
            str09
        }

        public PTT_FastenUI_SelTools()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets My_Language first because GetDataGridViewName and DataGridViewBtn read it, then
        /// copies the server IP and port from the main form, applies the language texts, hooks the
        /// caret hiding and finally builds the grid columns.
        /// </summary>
        public void LoadInit(int language)
        {
            My_Language = language;
            Conn_IP_textBox1.Text = SmartTools_Form.Instance().Conn_IP_textBox1.Text;
            Conn_Port_textBox.Text = SmartTools_Form.Instance().Conn_Port_textBox.Text;
            PTT_UI_Common.Instance().SelToolsUiTextInit(My_Language, this);
            CancelFocus();
            DataGridViewInit();
        }
        /// <summary>
        /// Each call adds the handler to both address boxes once more; LoadInit calls it.
        /// </summary>
        private void CancelFocus()
        {
            Conn_IP_textBox1.GotFocus += CancelFoucs_Click;
            Conn_Port_textBox.GotFocus += CancelFoucs_Click;
        }

        /// <summary>
        /// Win32 call that hides the text caret of the window with the given handle; the address
        /// boxes are read-only, so hiding it on focus leaves no blinking cursor in them.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool HideCaret(IntPtr hWnd);

        /// <summary>
        /// The sender must be a TextBox, or the cast throws.
        /// </summary>
        private void CancelFoucs_Click(object sender, EventArgs e) => HideCaret(((TextBox)sender).Handle);

        /// <summary>
        /// Called after every add or remove so that the three count boxes follow list boxes 0, 1
        /// and 2.
        /// </summary>
        public void CommItemCountRefresh()
        {
            PTT_UnknownCount_textBox.Text = CListBox0.Items.Count.ToString();
            PTT_ClientCount_textBox.Text = CListBox1.Items.Count.ToString();
            PTT_ToolCount_textBox.Text = CListBox2.Items.Count.ToString();
        }
        /// <summary>
        /// listType 0, 1 or 2 picks the unknown, client or tool list box; any other value adds
        /// nothing but still refreshes the counts.
        /// </summary>
        public void CommCheckedListboxItemAdd(int listType, string remoteEndPoint)
        {
            switch (listType)
            {
                case 0: CListBox0.Items.Add(remoteEndPoint); break;
                case 1: CListBox1.Items.Add(remoteEndPoint); break;
                case 2: CListBox2.Items.Add(remoteEndPoint); break;
            }

            CommItemCountRefresh();
        }
        /// <summary>
        /// Removes the first item equal to remoteEndPoint; if none matches, the list stays as it is
        /// and the counts are still refreshed.
        /// </summary>
        public void CommCheckedListboxItemRemove(int listType, string remoteEndPoint)
        {
            switch (listType)
            {
                case 0: CListBox0.Items.Remove(remoteEndPoint); break;
                case 1: CListBox1.Items.Remove(remoteEndPoint); break;
                case 2: CListBox2.Items.Remove(remoteEndPoint); break;
            }

            CommItemCountRefresh();
        }
        /// <summary>
        /// Switches the main form's side navigation to the communication item and copies the server
        /// address into this control's boxes.
        /// </summary>
        public void ConnectedSetting()
        {
            SmartTools_Form.Instance().sideNav1.SelectedItem = SmartTools_Form.Instance().Comm_sideNavItem;
            // The server's address as opened; the tool pages show it.
            Conn_IP_textBox1.Text = SmartTools_Form.Instance().Conn_IP_textBox1.Text;
            Conn_Port_textBox.Text = SmartTools_Form.Instance().Conn_Port_textBox.Text;
            // One timestamp is reused, so the build-time picker and both auto-save timers hold
            // exactly the same moment and the data log and graph log count from it together.
            DateTime now = DateTime.Now;
            DL_DateTimePicker1.Value = now;
            define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = now;
            define.ptt_ValueStruct.PTT_GraphLog_Stru.LastAutoSaveWriteTime = now;
        }

        /// <summary>
        /// 0 picks the first table, 1 the TW table and 2 the CN table; any other language falls
        /// back to the first. A ColumnNum missing from the table throws KeyNotFoundException.
        /// </summary>
        private string GetDataGridViewName(int ColumnNum)
        {
            switch (My_Language)
            {
                case 0: return DataGridViewName[ColumnNum];
                case 1: return DataGridViewNameTW[ColumnNum];
                case 2: return DataGridViewNameCN[ColumnNum];
            }

            return DataGridViewName[ColumnNum];
        }
        /// <summary>
        /// Fills header and caption for languages 0 to 2 only; for any other value they stay unset.
        /// The Name "btn1" is what DataGridView1_CellClick checks, and UseColumnTextForButtonValue
        /// shows the caption in every row.
        /// </summary>
        private void DataGridViewBtn(ref DataGridViewButtonColumn btn)
        {
            switch (My_Language)
            {
                case 0:
                    btn.HeaderText = "Tool Setup";
                    btn.Text = "Setup";
                    break;
                case 1:
                    btn.HeaderText = "工具設置";
                    btn.Text = "設置";
                    break;
                case 2:
                    btn.HeaderText = "工具设置";
                    btn.Text = "设置";
                    break;
            }

            btn.Name = "btn1";
            btn.UseColumnTextForButtonValue = true;
        }
        /// <summary>
        /// Rebuilds the columns in a fixed order: 0 Tool No., 1 Tool Name, 2 Setup button, 3
        /// IP:Port. q tracks the index of the last column added. DataGridView1_CellClick reads
        /// cells 1 and 3 and LoadData leaves index 2 empty, so changing this order breaks both.
        /// </summary>
        public void DataGridViewInit()
        {
            dataGridView1.Columns.Clear();
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.ColumnCount = 0;
            int q = -1;

            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++q].Name = GetDataGridViewName((int)Column_Name.str01);
            // The column is found by its Name, which is the localized header set on the line
            // above.
            dataGridView1.Columns[GetDataGridViewName((int)Column_Name.str01)].ReadOnly = true;

            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++q].Name = GetDataGridViewName((int)Column_Name.str02);
            dataGridView1.Columns[GetDataGridViewName((int)Column_Name.str02)].ReadOnly = true;

            // ColumnCount only adds text-box columns, so the button column is built and added on
            // its own; q is then moved by hand to stay in step with the column index.
            DataGridViewButtonColumn btn1 = new DataGridViewButtonColumn();
            DataGridViewBtn(ref btn1);
            dataGridView1.Columns.Add(btn1);
            q++;

            dataGridView1.ColumnCount += 1;
            dataGridView1.Columns[++q].Name = GetDataGridViewName((int)Column_Name.str03);
            dataGridView1.Columns[GetDataGridViewName((int)Column_Name.str03)].ReadOnly = true;
        }
        /// <summary>
        /// Clears the grid and adds one row per checked slot. Slots are read as keys 1 to
        /// checkList.Count, so all three dictionaries must hold every key in that range and each
        /// checked slot needs a socket. Example: with slots 1 to 5 where only 2 and 4 are checked,
        /// two rows are added, numbered 2 and 4.
        /// </summary>
        private void LoadData(Dictionary<int, bool> checkList, Dictionary<int, string> nameList, Dictionary<int, Socket> sockList)
        {
            dataGridView1.Rows.Clear();

            for (int i = 1; i <= checkList.Count; i++)
            {
                if (checkList[i] == true)
                {
                    // Row values by column: 0 slot number, 1 name, 2 left null for the button
                    // column, 3 the socket's remote end point as "ip:port", the same text the list
                    // boxes show and lookups use.
                    string[] data = new string[20];
                    int q = -1;
                    data[++q] = i.ToString();
                    data[++q] = nameList[i];
                    q++;
                    data[++q] = sockList[i].RemoteEndPoint.ToString();
                    DataGridValueInfo = data;
                    dataGridView1.Rows.Add(DataGridValueInfo);
                }
            }
        }

        public void SetPageCommandBarInit()
        {
            PTT_UI_UC01?.SetPageCommandBarInit();
            PTT_UI_UC02?.SetPageCommandBarInit();
            PTT_UI_UC03?.SetPageCommandBarInit();
            PTT_UI_UC04?.SetPageCommandBarInit();
            PTT_UI_UC05?.SetPageCommandBarInit();
        }
        public void SetDataPageTotalFieldInit()
        {
            PTT_UI_UC01?.SetDataPageTotalFieldInit();
            PTT_UI_UC02?.SetDataPageTotalFieldInit();
            PTT_UI_UC03?.SetDataPageTotalFieldInit();
            PTT_UI_UC04?.SetDataPageTotalFieldInit();
            PTT_UI_UC05?.SetDataPageTotalFieldInit();
        }

        /// <summary>
        /// Frames arrive split into hex byte strings. When the fourth field is "0A", fields 4 to 9
        /// are joined, turned into text and stored as the name of slot toolNo, and nothing else
        /// happens. Any other frame goes to the page of slot 1 to 5; a slot outside that range, or
        /// a page not yet opened, drops it. The list needs at least 4 fields, and 10 in the name
        /// case.
        /// </summary>
        public void RecvHexData(int toolNo, Socket socket, string[] list)
        {
            if (list[3] == "0A")
            {
                string itemName = string.Empty;
                string name = list[4] + list[5] + list[6] + list[7] + list[8] + list[9];
                // Convert.ToChar(0x00) is the NUL character; padding NULs are removed, so six byte
                // fields whose last two are "00" give a four-character name.
                itemName = commFunc.HexStr2ASCII(name).Replace(Convert.ToChar(0x00).ToString(), "");

                SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ItemNameList[toolNo] = itemName;
                return;
            }

            switch (toolNo)
            {
                case 1: PTT_UI_UC01?.RecvHexData(toolNo, socket, list); break;
                case 2: PTT_UI_UC02?.RecvHexData(toolNo, socket, list); break;
                case 3: PTT_UI_UC03?.RecvHexData(toolNo, socket, list); break;
                case 4: PTT_UI_UC04?.RecvHexData(toolNo, socket, list); break;
                case 5: PTT_UI_UC05?.RecvHexData(toolNo, socket, list); break;
            }
        }

        /// <summary>
        /// Reads the tool socket list, which must hold keys 1 to 5, and refreshes each page whose
        /// slot has a socket and which has been opened. The shared flags are cleared only after all
        /// pages have refreshed, so each page sees the reset, load or save state in this pass.
        /// </summary>
        public void PTT_RefreshUI()
        {
            Dictionary<int, Socket> toolsList = new Dictionary<int, Socket>();
            MainController.Instance().PTT_GetSocketList((int)PTT_CommandProtocol.LIST_TYPE.TOOLS_LIST, ref toolsList);

            int idx = 0;
            bool tool01Enable = toolsList[++idx] != null && PTT_UI_UC01 != null;
            bool tool02Enable = toolsList[++idx] != null && PTT_UI_UC02 != null;
            bool tool03Enable = toolsList[++idx] != null && PTT_UI_UC03 != null;
            bool tool04Enable = toolsList[++idx] != null && PTT_UI_UC04 != null;
            bool tool05Enable = toolsList[++idx] != null && PTT_UI_UC05 != null;

            if (tool01Enable) { PTT_UI_UC01.PTT_RefreshUI(); }
            if (tool02Enable) { PTT_UI_UC02.PTT_RefreshUI(); }
            if (tool03Enable) { PTT_UI_UC03.PTT_RefreshUI(); }
            if (tool04Enable) { PTT_UI_UC04.PTT_RefreshUI(); }
            if (tool05Enable) { PTT_UI_UC05.PTT_RefreshUI(); }

            // A reset answer or the end of a profile export or import was for every page; the
            // pages have taken it above.
            if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsResetRunning || define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad || define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave)
            {
                define.ptt_ValueStruct.PTT_CMDStru.IsExportCSVConfigFlag = false;
                define.ptt_ValueStruct.PTT_CMDStru.IsImportCSVConfigFlag = false;
                define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = false;
                define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsResetRunning = false;
                define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad = false;
                define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave = false;
            }
        }

        /// <summary>
        /// Values of the last row LoadData added to the grid.
        /// </summary>
        public string[] DataGridValueInfo;
        /// <summary>
        /// Per slot 1 to 5: the first request creates the window and its page, and later requests
        /// bring the existing window to the front. The title is "name / ip:port". The page is
        /// placed in the window's panel before SetForm, SetPageCommandBarInit, ConnectedSetting and
        /// Load_Parameter run, and the window is shown last. A toolNo outside 1 to 5, such as -1
        /// from a failed lookup, does nothing.
        /// </summary>
        private void OpenToolsDisPlay(int toolNo, string toolName, string ipAndPort)
        {
            string formatName = $"{toolName} / {ipAndPort}";
            switch (toolNo)
            {
                case 1:
                    if (PTT_UI_C01 is null)
                    {
                        PTT_UI_C01 = new PTT_UIHandler_Form
                        {
                            Text = formatName
                        };
                        PTT_UI_UC01 = new PTT_UI_MAIN() { Dock = DockStyle.Fill };

                        PTT_UI_C01.panel1.Controls.Clear();
                        PTT_UI_C01.panel1.Controls.Add(PTT_UI_UC01);
                        PTT_UI_UC01.SetForm();
                        PTT_UI_UC01.SetPageCommandBarInit();
                        PTT_UI_UC01.ConnectedSetting(toolNo, toolName, ipAndPort);
                        PTT_UI_C01.Load_Parameter(toolNo, toolName, ipAndPort);
                        PTT_UI_C01.Show();
                    }
                    else
                        PTT_UI_C01.BringToFront();
                    break;
                case 2:
                    if (PTT_UI_C02 is null)
                    {
                        PTT_UI_C02 = new PTT_UIHandler_Form
                        {
                            Text = formatName
                        };
                        PTT_UI_UC02 = new PTT_UI_MAIN() { Dock = DockStyle.Fill };

                        PTT_UI_C02.panel1.Controls.Clear();
                        PTT_UI_C02.panel1.Controls.Add(PTT_UI_UC02);
                        PTT_UI_UC02.SetForm();
                        PTT_UI_UC02.SetPageCommandBarInit();
                        PTT_UI_UC02.ConnectedSetting(toolNo, toolName, ipAndPort);
                        PTT_UI_C02.Load_Parameter(toolNo, toolName, ipAndPort);
                        PTT_UI_C02.Show();
                    }
                    else
                        PTT_UI_C02.BringToFront();
                    break;
                case 3:
                    if (PTT_UI_C03 is null)
                    {
                        PTT_UI_C03 = new PTT_UIHandler_Form
                        {
                            Text = formatName
                        };
                        PTT_UI_UC03 = new PTT_UI_MAIN() { Dock = DockStyle.Fill };

                        PTT_UI_C03.panel1.Controls.Clear();
                        PTT_UI_C03.panel1.Controls.Add(PTT_UI_UC03);
                        PTT_UI_UC03.SetForm();
                        PTT_UI_UC03.SetPageCommandBarInit();
                        PTT_UI_UC03.ConnectedSetting(toolNo, toolName, ipAndPort);
                        PTT_UI_C03.Load_Parameter(toolNo, toolName, ipAndPort);
                        PTT_UI_C03.Show();
                    }
                    else
                        PTT_UI_C03.BringToFront();
                    break;
                case 4:
                    if (PTT_UI_C04 is null)
                    {
                        PTT_UI_C04 = new PTT_UIHandler_Form
                        {
                            Text = formatName
                        };
                        PTT_UI_UC04 = new PTT_UI_MAIN() { Dock = DockStyle.Fill };

                        PTT_UI_C04.panel1.Controls.Clear();
                        PTT_UI_C04.panel1.Controls.Add(PTT_UI_UC04);
                        PTT_UI_UC04.SetForm();
                        PTT_UI_UC04.SetPageCommandBarInit();
                        PTT_UI_UC04.ConnectedSetting(toolNo, toolName, ipAndPort);
                        PTT_UI_C04.Load_Parameter(toolNo, toolName, ipAndPort);
                        PTT_UI_C04.Show();
                    }
                    else
                        PTT_UI_C04.BringToFront();
                    break;
                case 5:
                    if (PTT_UI_C05 is null)
                    {
                        PTT_UI_C05 = new PTT_UIHandler_Form
                        {
                            Text = formatName
                        };
                        PTT_UI_UC05 = new PTT_UI_MAIN() { Dock = DockStyle.Fill };

                        PTT_UI_C05.panel1.Controls.Clear();
                        PTT_UI_C05.panel1.Controls.Add(PTT_UI_UC05);
                        PTT_UI_UC05.SetForm();
                        PTT_UI_UC05.SetPageCommandBarInit();
                        PTT_UI_UC05.ConnectedSetting(toolNo, toolName, ipAndPort);
                        PTT_UI_C05.Load_Parameter(toolNo, toolName, ipAndPort);
                        PTT_UI_C05.Show();
                    }
                    else
                        PTT_UI_C05.BringToFront();
                    break;
            }
        }
        /// <summary>
        /// Removes items from cListBox together with their controller slots. With isCheckTick only
        /// checked items go, and each also loses its grid row matched by "ip:port"; without it
        /// every item is removed. An empty list returns at once.
        /// </summary>
        public void DeleteAllList(int listType, CheckedListBox cListBox, bool isCheckTick)
        {
            if (cListBox.Items.Count == 0) return;
            if (isCheckTick)
            {
                for (int i = 0; i < cListBox.Items.Count; i++)
                {
                    if (cListBox.GetItemChecked(i))
                    {
                        // The slot is found from the item's "ip:port" text while the item is still
                        // in the list.
                        int idx = MainController.Instance().PTT_ItemIpFindListIndex(listType, cListBox.Items[i].ToString());
                        MainController.Instance().PTT_IdxRemoveDict(listType, idx, true);
                        ItemIpDataGridViewRemove(cListBox.Items[i].ToString());
                        cListBox.Items.Remove(cListBox.Items[i]);
                        // Removal shifts the next item into index i, so stepping back keeps it
                        // from being skipped.
                        i--;
                    }
                }
            }
            else
            {
                Dictionary<int, Socket> sockList = new Dictionary<int, Socket>();
                MainController.Instance().PTT_GetSocketList(listType, ref sockList);

                // i-- followed by i++ leaves i at 0, so each pass removes the current first item
                // and its slot until the list is empty.
                for (int i = 0; i < cListBox.Items.Count; i--, i++)
                {
                    int idx = MainController.Instance().PTT_ItemIpFindListIndex(listType, cListBox.Items[i].ToString());
                    MainController.Instance().PTT_IdxRemoveDict(listType, idx, true);
                    cListBox.Items.Remove(cListBox.Items[i]);
                }
                cListBox.Items.Clear();
            }
        }

        /// <summary>
        /// Drops grid rows whose Tool Name cell equals toolName; the cell is reached by its
        /// localized column name, so My_Language must be the language the grid was built with.
        /// </summary>
        public void ItemNameDataGridViewRemove(string toolName)
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells[GetDataGridViewName((int)Column_Name.str02)].Value.ToString() == toolName)
                {
                    DataGridViewRow row = dataGridView1.Rows[i];
                    dataGridView1.Rows.Remove(row);
                }
            }

            dataGridView1.Refresh();
        }
        /// <summary>
        /// Same as ItemNameDataGridViewRemove, but compares the IP:Port cell with the "ip:port"
        /// text.
        /// </summary>
        public void ItemIpDataGridViewRemove(string ip)
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells[GetDataGridViewName((int)Column_Name.str03)].Value.ToString() == ip)
                {
                    DataGridViewRow row = dataGridView1.Rows[i];
                    dataGridView1.Rows.Remove(row);
                }
            }

            dataGridView1.Refresh();
        }
        /// <summary>
        /// Looks for a socket in the list whose remote end point text equals ip. Keys are read as 1
        /// to Count, the first match ends the search, and an empty list gives false. Each
        /// comparison is written to the console.
        /// </summary>
        public bool IsSocketExist(int listType, string ip)
        {
            bool isExist = false;

            Dictionary<int, Socket> unknownList = new Dictionary<int, Socket>();
            MainController.Instance().PTT_GetSocketList(listType, ref unknownList);

            for (int i = 0; i < unknownList.Count; i++)
            {
                isExist = unknownList[i + 1].RemoteEndPoint.ToString() == ip;
                Console.WriteLine($"ip:{unknownList[i + 1].RemoteEndPoint} idx:{i} isExist:{isExist}");

                if (isExist) break;
            }
            return isExist;
        }
        /// <summary>
        /// Finds the slot of ip in the unknown list; -1 means not found and nothing changes. The
        /// list box item is removed by the name stored for that slot, then the controller drops the
        /// slot.
        /// </summary>
        public void UnknownCheckedListItemRemove(string ip)
        {
            int listType = (int)PTT_CommandProtocol.LIST_TYPE.UNKNOWN_LIST;
            int itemIndex = MainController.Instance().PTT_ItemIpFindListIndex(listType, ip);
            if (itemIndex != -1)
            {
                string remoteEndPoint = SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CMDStru.UnknownStruct.ItemNameList[itemIndex];
                CommCheckedListboxItemRemove(listType, remoteEndPoint);
                MainController.Instance().PTT_IdxRemoveDict(listType, itemIndex, true);
            }
        }
        /// <summary>
        /// Moves each checked unknown peer to the tool list through the controller, and only a peer
        /// whose move succeeded leaves the unknown list box. Afterwards the fixed hex command is
        /// sent to every tool socket, both the peers just moved and those already there.
        /// </summary>
        private void L0_TurnTool_button_Click(object sender, EventArgs e)
        {
            if (CListBox0.Items.Count == 0) return;
            int unknownList = (int)PTT_CommandProtocol.LIST_TYPE.UNKNOWN_LIST;
            int toolsList = (int)PTT_CommandProtocol.LIST_TYPE.TOOLS_LIST;

            for (int i = 0; i < CListBox0.Items.Count; i++)
            {
                if (CListBox0.GetItemChecked(i))
                {
                    string remoteEndPont = CListBox0.Items[i].ToString();
                    bool procSuccessful = MainController.Instance().PTT_CheckTurnItemListProcess(unknownList, remoteEndPont, toolsList);
                    if (procSuccessful)
                    {
                        CommCheckedListboxItemRemove(unknownList, remoteEndPont);
                        // The removal shifts the next item down to index i, so stepping back keeps
                        // it from being skipped; a failed move leaves the item checked where it
                        // is.
                        i--;
                    }
                }
            }

            Dictionary<int, Socket> toolsSocketList = new Dictionary<int, Socket>();
            MainController.Instance().PTT_GetSocketList(toolsList, ref toolsSocketList);
            if (toolsSocketList != null)
            {
                // Sends the same fixed command to each tool. Empty slots, whose socket is null,
                // are skipped.
                foreach (Socket toolSocket in toolsSocketList.Values)
                {
                    if (toolSocket == null) continue;
                    string hexArr = "3B 2C 02 10 12";
                    TCP_Server.Instance().SendData(toolSocket, hexArr, false);
                }
            }
        }
        /// <summary>
        /// Toggles all: if any item is unchecked, every item gets checked, otherwise all are
        /// unchecked. Example: 3 items with 1 unchecked become 3 checked; a second press unchecks
        /// all three. An empty list changes nothing.
        /// </summary>
        private void L0_SelectAll_button_Click(object sender, EventArgs e)
        {
            bool isSelAll = false;
            for (int i = 0; i < CListBox0.Items.Count; i++)
            {
                if (CListBox0.GetItemCheckState(i) == CheckState.Unchecked)
                {
                    isSelAll = true;
                    break;
                }
            }

            for (int i = 0; i < CListBox0.Items.Count; i++)
            {
                CListBox0.SetItemChecked(i, isSelAll);
            }
        }
        /// <summary>
        /// Removes only the checked unknown peers, along with their controller slots and grid rows.
        /// </summary>
        private void L0_Remove_button_Click(object sender, EventArgs e)
        {
            int listType = (int)PTT_CommandProtocol.LIST_TYPE.UNKNOWN_LIST;
            DeleteAllList(listType, CListBox0, true);
        }

        /// <summary>
        /// Same toggle as L0_SelectAll_button_Click for the tool list; each changed item raises
        /// CListBox2_ItemCheck, which rebuilds the grid.
        /// </summary>
        private void L2_SelectAll_button_Click(object sender, EventArgs e)
        {
            bool isSelAll = false;
            for (int i = 0; i < CListBox2.Items.Count; i++)
            {
                if (CListBox2.GetItemCheckState(i) == CheckState.Unchecked)
                {
                    isSelAll = true;
                    break;
                }
            }

            for (int i = 0; i < CListBox2.Items.Count; i++)
            {
                CListBox2.SetItemChecked(i, isSelAll);
            }
        }

        /// <summary>
        /// -1 means ip is not in the tool list, and nothing changes.
        /// </summary>
        public void ToolsCheckedListItemRemove(string ip)
        {
            int listType = (int)PTT_CommandProtocol.LIST_TYPE.TOOLS_LIST;
            int itemIndex = MainController.Instance().PTT_ItemIpFindListIndex(listType, ip);
            if (itemIndex != -1)
            {
                // Frees the tool slot in place: the socket becomes null, the slot is unchecked,
                // the name is blanked, and the connected count drops by one. The list shows
                // "ip:port" (the name list holds the tool's name once it has sent one).
                CommCheckedListboxItemRemove(listType, ip);
                SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ConnectedCount--;
                SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.SocketList[itemIndex] = null;
                SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.CheckList[itemIndex] = false;
                SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ItemNameList[itemIndex] = string.Empty;
            }
        }
        /// <summary>
        /// ItemCheck is raised before the box takes the new state, so the slot is set from
        /// e.NewValue. The controller's check list is copied, changed at that slot and written
        /// back, then the grid is rebuilt from all checked slots. A peer not found in the tool list
        /// changes nothing.
        /// </summary>
        private void CListBox2_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int listType = (int)PTT_CommandProtocol.LIST_TYPE.TOOLS_LIST;
            string remoteEndPoint = CListBox2.Items[e.Index].ToString();

            int itemIndex = MainController.Instance().PTT_ItemIpFindListIndex(listType, remoteEndPoint);
            if (itemIndex != -1)
            {
                Dictionary<int, bool> checkList = new Dictionary<int, bool>();
                MainController.Instance().PTT_GetCheckList(listType, ref checkList);
                bool v = e.NewValue == CheckState.Checked;
                checkList[itemIndex] = v;

                MainController.Instance().PTT_SetCheckList(listType, checkList);
                Dictionary<int, Socket> sockList = new Dictionary<int, Socket>();
                MainController.Instance().PTT_GetSocketList(listType, ref sockList);
                Dictionary<int, string> nameList = new Dictionary<int, string>();
                MainController.Instance().PTT_GetItemNameList(listType, ref nameList);
                LoadData(checkList, nameList, sockList);
            }
        }
        /// <summary>
        /// Resets the command bars and total fields of every opened page before the checked tools
        /// are removed.
        /// </summary>
        private void L2_Remove_button_Click(object sender, EventArgs e)
        {
            SetPageCommandBarInit();
            SetDataPageTotalFieldInit();
            int listType = (int)PTT_CommandProtocol.LIST_TYPE.TOOLS_LIST;
            DeleteAllList(listType, CListBox2, true);
        }

        /// <summary>
        /// Bound to CellContentClick, so it runs only for clicks on a cell's content, and header
        /// clicks (index -1) are ignored. On the Setup button the row's name (cell 1) and "ip:port"
        /// (cell 3) give the slot number through the controller, and that slot's window is opened
        /// or raised. For any button column the row is then selected by moving the current cell to
        /// its name.
        /// </summary>
        private void DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Rows.Count > 0 && e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                DataGridViewColumn column = dataGridView1.Columns[e.ColumnIndex];
                if (column is DataGridViewButtonColumn)
                {
                    if (column.Name == "btn1")
                    {
                        string toolName = dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString();
                        string toolIpPort = dataGridView1.Rows[e.RowIndex].Cells[3].Value.ToString();
                        int listType = (int)PTT_CommandProtocol.LIST_TYPE.TOOLS_LIST;
                        int toolNo = MainController.Instance().PTT_ItemIpFindListIndex(listType, toolIpPort);
                        OpenToolsDisPlay(toolNo, toolName, toolIpPort);
                        Console.WriteLine($"DataGridView1_CellClick");
                        Console.WriteLine($"ToolNo:{toolNo} ToolName:{toolName} toolIpPort:{toolIpPort}");
                    }

                    dataGridView1.CurrentCell = dataGridView1.Rows[e.RowIndex].Cells[1];
                    dataGridView1.CurrentRow.Selected = true;
                }
            }
        }

        /// <summary>
        /// Removes line a_line and, unless it is the last line, the line break after it; the - 1 +
        /// 1 cancels out. Example: text "ab\ncd" with a_line 0 gives start 0, length 2 and next
        /// start 3, so 2 + (3 - 2) = 3 characters are removed and "cd" remains. Setting Text raises
        /// TextChanged again.
        /// </summary>
        private void DeleteLine(int a_line)
        {
            int li_pos1, li_pos2;
            li_pos1 = Server_Recv_RichTextBox.GetFirstCharIndexFromLine(a_line);
            li_pos2 = Server_Recv_RichTextBox.Lines[a_line].Length;
            if (a_line < (Server_Recv_RichTextBox.Lines.Length - 1))    // 若不為最後一行要加上換行字元的長度
                li_pos2 += Server_Recv_RichTextBox.GetFirstCharIndexFromLine(a_line + 1) - (li_pos1 + li_pos2 - 1 + 1);
            // GetFirstCharIndexFromLine: 上一行第一個字的第一個字元idx
            // GetFirstCharIndexFromLine(a_line + 1) - (li_pos1 + li_pos2 - 1 + 1)
            // 下一行第一個字的第一個字元idx減掉上一行換行前                得到上行的換行字元
            // 下一行第一個字的第一個字元idx減掉(文字開始位置idx + 文字陣列長度 - 語文結尾位置idx + 換行符號)       得到上行的換行字元長度   
            Server_Recv_RichTextBox.Text = Server_Recv_RichTextBox.Text.Remove(li_pos1, li_pos2);   // 刪除文字

        }
        private void Server_Recv_Clear_button_Click(object sender, EventArgs e)
        {
            Server_Recv_RichTextBox.Clear();
        }
        /// <summary>
        /// Keeps the box under 100 lines: at 100 or more the first line is dropped, and because
        /// DeleteLine sets Text this handler runs again until the count is below 100. With
        /// Scroll_checkBox ticked the caret moves to the end and the view follows it. An optimized
        /// full garbage collection is then requested on every change.
        /// </summary>
        private void Server_Recv_RichTextBox_TextChanged(object sender, EventArgs e)
        {
            if (Server_Recv_RichTextBox.Lines.Length >= 100)   // 行數大於等於100時
                DeleteLine(0);

            if (Scroll_checkBox.Checked == true)
            {
                Server_Recv_RichTextBox.SelectionStart = Server_Recv_RichTextBox.TextLength;    // TextLength:目前文字的長度
                Server_Recv_RichTextBox.ScrollToCaret();                                        // 捲動到focus圖示的地方
            }
            GC.Collect(2, GCCollectionMode.Optimized);
        }
        /// <summary>
        /// Text containing both "{" and "}" is sent as ASCII, otherwise text containing "3B 2C" is
        /// sent as hex; any other text, or an empty box, sends nothing. It goes to the checked
        /// unknown peers when Test_checkBox1 is ticked and to the checked tools when Test_checkBox2
        /// is ticked.
        /// </summary>
        private void SendTest_button_Click(object sender, EventArgs e)
        {
            if (Server_Send_RichTextBox.Text == "") return;

            string sendData = Server_Send_RichTextBox.Text;
            bool isASCII;
            if (sendData.Contains("{") && sendData.Contains("}"))    // Ascii碼
                isASCII = true;
            else if (sendData.Contains("3B 2C"))
                isASCII = false;
            else
                return;

            if (Test_checkBox1.Checked) SendAllToUnknownList(sendData, isASCII);
            if (Test_checkBox2.Checked) SendAllToToolsList(sendData, isASCII);
        }
        /// <summary>
        /// Sends data to each checked unknown peer, walking from the last item to the first; each
        /// item's "ip:port" text is turned back into a slot index to pick the socket.
        /// </summary>
        private void SendAllToUnknownList(string data, bool isAscii = false)
        {
            if (CListBox0.Items.Count == 0) return;
            int listType = (int)PTT_CommandProtocol.LIST_TYPE.UNKNOWN_LIST;
            Dictionary<int, Socket> unknownSocketList = new Dictionary<int, Socket>();
            MainController.Instance().PTT_GetSocketList(listType, ref unknownSocketList);

            for (int i = CListBox0.Items.Count - 1; i >= 0; i--)
            {
                if (CListBox0.GetItemChecked(i))
                {
                    int idx = MainController.Instance().PTT_ItemIpFindListIndex(listType, CListBox0.Items[i].ToString());
                    TCP_Server.Instance().Send(unknownSocketList[idx], data, isAscii);
                }
            }
        }

        /// <summary>
        /// Same as SendAllToUnknownList, for the checked peers of the tool list.
        /// </summary>
        private void SendAllToToolsList(string data, bool isAscii = false)
        {
            if (CListBox2.Items.Count == 0) return;
            int listType = (int)PTT_CommandProtocol.LIST_TYPE.TOOLS_LIST;
            Dictionary<int, Socket> toolsSocketList = new Dictionary<int, Socket>();
            MainController.Instance().PTT_GetSocketList(listType, ref toolsSocketList);

            for (int i = CListBox2.Items.Count - 1; i >= 0; i--)
            {
                if (CListBox2.GetItemChecked(i))
                {
                    int idx = MainController.Instance().PTT_ItemIpFindListIndex(listType, CListBox2.Items[i].ToString());
                    TCP_Server.Instance().Send(toolsSocketList[idx], data, isAscii);
                }
            }
        }


        /// <summary>
        /// Releases the designer components before the base control disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 元件宣告
        /// <summary>
        /// Window and page per tool slot: C01 and UC01 serve slot 1, and so on up to 5. They stay
        /// null until OpenToolsDisPlay first opens that slot, so the methods here test for null
        /// before using them.
        /// </summary>
        public PTT_UIHandler_Form PTT_UI_C01;
        public PTT_UIHandler_Form PTT_UI_C02;
        public PTT_UIHandler_Form PTT_UI_C03;
        public PTT_UIHandler_Form PTT_UI_C04;
        public PTT_UIHandler_Form PTT_UI_C05;
        public PTT_UI_MAIN PTT_UI_UC01;
        public PTT_UI_MAIN PTT_UI_UC02;
        public PTT_UI_MAIN PTT_UI_UC03;
        public PTT_UI_MAIN PTT_UI_UC04;
        public PTT_UI_MAIN PTT_UI_UC05;

        /// <summary>
        /// 0, 1 or 2; picks the grid header and button texts. Set by LoadInit.
        /// </summary>
        public int My_Language;
        internal Panel PTT_Cofig_panel1;       // 左邊功能選擇頁面
        internal Panel panel1;


        private GroupBox PTT_UnSel_groupBox;
        internal Label L0_Title_label;
        internal CheckedListBox CListBox0;
        internal Label L0_label1;
        internal TextBox PTT_UnknownCount_textBox;
        private GroupBox PTT_ExtSel_groupBox;
        internal Label L1_label1;
        internal Label L1_Title_label;
        internal TextBox PTT_ClientCount_textBox;
        internal CheckedListBox CListBox1;
        private GroupBox PTT_ToolSel_groupBox;   //工具選擇與控制
        internal Label L2_Title_label;
        internal CheckedListBox CListBox2;
        internal Label L2_label1;
        internal TextBox PTT_ToolCount_textBox;
        internal TextBox Conn_Port_textBox;
        internal TextBox Conn_IP_textBox1;
        private DataGridView dataGridView1;
        internal DateTimePicker DL_DateTimePicker1;
        internal Label Conn_IP_label;
        internal Label Conn_Port_label;
        internal Label Conn_BulidTime_label;
        internal Button L0_Send_button;
        internal Button L0_SelectAll_button;
        internal Button L0_TurnClient_button;
        internal Button L0_Remove_button;
        internal Button L0_TurnTool_button;
        internal Button L2_SelectAll_button;
        internal Button L2_Remove_button;
        internal Button L2_Send_button;
        internal Button L1_Send_button;
        internal Button L1_Remove_button;
        private RichTextBox Server_Send_RichTextBox;   // 中央下方(Server傳送訊息)
        internal RichTextBox Server_Recv_RichTextBox;   // 中央下方(Server接收訊息)
        private Panel panel3;
        private Button Server_Recv_Clear_button;
        private CheckBox Scroll_checkBox;
        private Button SendTest_button;
        private CheckBox Test_checkBox1;
        private CheckBox Test_checkBox2;
        internal CheckBox Test_Recv_checkBox;
        #endregion
        #region VS產生的程式碼          
        private IContainer components = null;

        /// <summary>
        /// The left panel, docked left, holds the server address, build time and three list groups,
        /// with the client group hidden; the grid and the send and receive test panel sit to its
        /// right. The event hooks set here are the select-all, remove and turn-to-tool buttons,
        /// CListBox2.ItemCheck, the grid's CellContentClick, the receive box's TextChanged, and the
        /// clear and send-test buttons.
        /// </summary>
        private void InitializeComponent()
        {
            PTT_Cofig_panel1 = new Panel();
            Conn_BulidTime_label = new Label();
            DL_DateTimePicker1 = new DateTimePicker();
            Conn_Port_textBox = new TextBox();
            PTT_UnSel_groupBox = new GroupBox();
            L0_Send_button = new Button();
            L0_Title_label = new Label();
            L0_SelectAll_button = new Button();
            L0_TurnClient_button = new Button();
            CListBox0 = new CheckedListBox();
            L0_Remove_button = new Button();
            L0_TurnTool_button = new Button();
            L0_label1 = new Label();
            PTT_UnknownCount_textBox = new TextBox();
            PTT_ExtSel_groupBox = new GroupBox();
            L1_label1 = new Label();
            L1_Title_label = new Label();
            PTT_ClientCount_textBox = new TextBox();
            L1_Send_button = new Button();
            CListBox1 = new CheckedListBox();
            L1_Remove_button = new Button();
            Conn_IP_label = new Label();
            Conn_Port_label = new Label();
            PTT_ToolSel_groupBox = new GroupBox();
            L2_SelectAll_button = new Button();
            L2_Title_label = new Label();
            CListBox2 = new CheckedListBox();
            L2_Remove_button = new Button();
            L2_label1 = new Label();
            L2_Send_button = new Button();
            PTT_ToolCount_textBox = new TextBox();
            Conn_IP_textBox1 = new TextBox();
            dataGridView1 = new DataGridView();
            Server_Send_RichTextBox = new RichTextBox();
            Server_Recv_RichTextBox = new RichTextBox();
            panel3 = new Panel();
            Server_Recv_Clear_button = new Button();
            Scroll_checkBox = new CheckBox();
            panel1 = new Panel();
            Test_Recv_checkBox = new CheckBox();
            Test_checkBox2 = new CheckBox();
            Test_checkBox1 = new CheckBox();
            SendTest_button = new Button();
            PTT_Cofig_panel1.SuspendLayout();
            PTT_UnSel_groupBox.SuspendLayout();
            PTT_ExtSel_groupBox.SuspendLayout();
            PTT_ToolSel_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            panel3.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // PTT_Cofig_panel1
            // 
            PTT_Cofig_panel1.Controls.Add(Conn_BulidTime_label);
            PTT_Cofig_panel1.Controls.Add(DL_DateTimePicker1);
            PTT_Cofig_panel1.Controls.Add(Conn_Port_textBox);
            PTT_Cofig_panel1.Controls.Add(PTT_UnSel_groupBox);
            PTT_Cofig_panel1.Controls.Add(PTT_ExtSel_groupBox);
            PTT_Cofig_panel1.Controls.Add(Conn_IP_label);
            PTT_Cofig_panel1.Controls.Add(Conn_Port_label);
            PTT_Cofig_panel1.Controls.Add(PTT_ToolSel_groupBox);
            PTT_Cofig_panel1.Controls.Add(Conn_IP_textBox1);
            PTT_Cofig_panel1.Dock = DockStyle.Left;
            PTT_Cofig_panel1.ForeColor = SystemColors.ControlText;
            PTT_Cofig_panel1.Location = new Point(0, 0);
            PTT_Cofig_panel1.Name = "PTT_Cofig_panel1";
            PTT_Cofig_panel1.Size = new Size(275, 696);
            PTT_Cofig_panel1.TabIndex = 79;
            // 
            // Conn_BulidTime_label
            // 
            Conn_BulidTime_label.Font = new Font("Times New Roman", 12F);
            Conn_BulidTime_label.ImeMode = ImeMode.NoControl;
            Conn_BulidTime_label.Location = new Point(3, 53);
            Conn_BulidTime_label.Name = "Conn_BulidTime_label";
            Conn_BulidTime_label.Size = new Size(97, 21);
            Conn_BulidTime_label.TabIndex = 151;
            Conn_BulidTime_label.Text = "Build Time：";
            // 
            // DL_DateTimePicker1
            // 
            DL_DateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm";
            DL_DateTimePicker1.Enabled = false;
            DL_DateTimePicker1.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            DL_DateTimePicker1.Format = DateTimePickerFormat.Custom;
            DL_DateTimePicker1.Location = new Point(106, 51);
            DL_DateTimePicker1.Name = "DL_DateTimePicker1";
            DL_DateTimePicker1.Size = new Size(131, 21);
            DL_DateTimePicker1.TabIndex = 113;
            // 
            // Conn_Port_textBox
            // 
            Conn_Port_textBox.Font = new Font("Courier New", 9F);
            Conn_Port_textBox.Location = new Point(106, 29);
            Conn_Port_textBox.MaxLength = 5;
            Conn_Port_textBox.Name = "Conn_Port_textBox";
            Conn_Port_textBox.ReadOnly = true;
            Conn_Port_textBox.Size = new Size(41, 21);
            Conn_Port_textBox.TabIndex = 151;
            Conn_Port_textBox.Text = "23";
            // 
            // PTT_UnSel_groupBox
            // 
            PTT_UnSel_groupBox.Controls.Add(L0_Send_button);
            PTT_UnSel_groupBox.Controls.Add(L0_Title_label);
            PTT_UnSel_groupBox.Controls.Add(L0_SelectAll_button);
            PTT_UnSel_groupBox.Controls.Add(L0_TurnClient_button);
            PTT_UnSel_groupBox.Controls.Add(CListBox0);
            PTT_UnSel_groupBox.Controls.Add(L0_Remove_button);
            PTT_UnSel_groupBox.Controls.Add(L0_TurnTool_button);
            PTT_UnSel_groupBox.Controls.Add(L0_label1);
            PTT_UnSel_groupBox.Controls.Add(PTT_UnknownCount_textBox);
            PTT_UnSel_groupBox.Location = new Point(10, 90);
            PTT_UnSel_groupBox.Name = "PTT_UnSel_groupBox";
            PTT_UnSel_groupBox.Size = new Size(247, 122);
            PTT_UnSel_groupBox.TabIndex = 147;
            PTT_UnSel_groupBox.TabStop = false;
            // 
            // L0_Send_button
            // 
            L0_Send_button.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            L0_Send_button.Location = new Point(45, 30);
            L0_Send_button.Name = "L0_Send_button";
            L0_Send_button.Size = new Size(45, 23);
            L0_Send_button.TabIndex = 104;
            L0_Send_button.Text = "發送";
            L0_Send_button.UseVisualStyleBackColor = true;
            // 
            // L0_Title_label
            // 
            L0_Title_label.BackColor = Color.Transparent;
            L0_Title_label.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Underline);
            L0_Title_label.ImeMode = ImeMode.NoControl;
            L0_Title_label.Location = new Point(1, 11);
            L0_Title_label.Name = "L0_Title_label";
            L0_Title_label.Size = new Size(95, 19);
            L0_Title_label.TabIndex = 104;
            L0_Title_label.Text = "未知選擇：";
            // 
            // L0_SelectAll_button
            // 
            L0_SelectAll_button.Font = new Font("Times New Roman", 9F);
            L0_SelectAll_button.Location = new Point(1, 53);
            L0_SelectAll_button.Name = "L0_SelectAll_button";
            L0_SelectAll_button.Size = new Size(45, 23);
            L0_SelectAll_button.TabIndex = 102;
            L0_SelectAll_button.Text = "全選";
            L0_SelectAll_button.UseVisualStyleBackColor = true;
            L0_SelectAll_button.Click += L0_SelectAll_button_Click;
            // 
            // L0_TurnClient_button
            // 
            L0_TurnClient_button.Location = new Point(1, 76);
            L0_TurnClient_button.Name = "L0_TurnClient_button";
            L0_TurnClient_button.Size = new Size(45, 23);
            L0_TurnClient_button.TabIndex = 103;
            L0_TurnClient_button.Text = "外機";
            L0_TurnClient_button.UseVisualStyleBackColor = true;
            L0_TurnClient_button.Visible = false;
            // 
            // CListBox0
            // 
            CListBox0.CheckOnClick = true;
            CListBox0.FormattingEnabled = true;
            CListBox0.Location = new Point(96, 11);
            CListBox0.Name = "CListBox0";
            CListBox0.Size = new Size(149, 72);
            CListBox0.TabIndex = 102;
            // 
            // L0_Remove_button
            // 
            L0_Remove_button.Font = new Font("Times New Roman", 9F);
            L0_Remove_button.Location = new Point(45, 53);
            L0_Remove_button.Name = "L0_Remove_button";
            L0_Remove_button.Size = new Size(45, 23);
            L0_Remove_button.TabIndex = 103;
            L0_Remove_button.Text = "移除";
            L0_Remove_button.UseVisualStyleBackColor = true;
            L0_Remove_button.Click += L0_Remove_button_Click;
            // 
            // L0_TurnTool_button
            // 
            L0_TurnTool_button.Location = new Point(1, 30);
            L0_TurnTool_button.Name = "L0_TurnTool_button";
            L0_TurnTool_button.Size = new Size(45, 23);
            L0_TurnTool_button.TabIndex = 102;
            L0_TurnTool_button.Text = "工具";
            L0_TurnTool_button.UseVisualStyleBackColor = true;
            L0_TurnTool_button.Click += L0_TurnTool_button_Click;
            // 
            // L0_label1
            // 
            L0_label1.Font = new Font("Times New Roman", 10F);
            L0_label1.ImeMode = ImeMode.NoControl;
            L0_label1.Location = new Point(99, 89);
            L0_label1.Margin = new Padding(3, 3, 3, 4);
            L0_label1.Name = "L0_label1";
            L0_label1.Padding = new Padding(0, 0, 0, 5);
            L0_label1.Size = new Size(98, 20);
            L0_label1.TabIndex = 103;
            L0_label1.Text = "未知連線數：";
            L0_label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PTT_UnknownCount_textBox
            // 
            PTT_UnknownCount_textBox.Font = new Font("Courier New", 9F);
            PTT_UnknownCount_textBox.Location = new Point(206, 87);
            PTT_UnknownCount_textBox.Name = "PTT_UnknownCount_textBox";
            PTT_UnknownCount_textBox.ReadOnly = true;
            PTT_UnknownCount_textBox.Size = new Size(39, 21);
            PTT_UnknownCount_textBox.TabIndex = 104;
            // 
            // PTT_ExtSel_groupBox
            // 
            PTT_ExtSel_groupBox.Controls.Add(L1_label1);
            PTT_ExtSel_groupBox.Controls.Add(L1_Title_label);
            PTT_ExtSel_groupBox.Controls.Add(PTT_ClientCount_textBox);
            PTT_ExtSel_groupBox.Controls.Add(L1_Send_button);
            PTT_ExtSel_groupBox.Controls.Add(CListBox1);
            PTT_ExtSel_groupBox.Controls.Add(L1_Remove_button);
            PTT_ExtSel_groupBox.Location = new Point(10, 334);
            PTT_ExtSel_groupBox.Name = "PTT_ExtSel_groupBox";
            PTT_ExtSel_groupBox.Size = new Size(247, 122);
            PTT_ExtSel_groupBox.TabIndex = 0;
            PTT_ExtSel_groupBox.TabStop = false;
            PTT_ExtSel_groupBox.Visible = false;
            // 
            // L1_label1
            // 
            L1_label1.Font = new Font("Times New Roman", 10F);
            L1_label1.ImeMode = ImeMode.NoControl;
            L1_label1.Location = new Point(99, 89);
            L1_label1.Margin = new Padding(3, 3, 3, 4);
            L1_label1.Name = "L1_label1";
            L1_label1.Padding = new Padding(0, 0, 0, 5);
            L1_label1.Size = new Size(98, 20);
            L1_label1.TabIndex = 138;
            L1_label1.Text = "外機連線數：";
            L1_label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // L1_Title_label
            // 
            L1_Title_label.BackColor = Color.Transparent;
            L1_Title_label.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Underline);
            L1_Title_label.ImeMode = ImeMode.NoControl;
            L1_Title_label.Location = new Point(1, 11);
            L1_Title_label.Name = "L1_Title_label";
            L1_Title_label.Size = new Size(95, 19);
            L1_Title_label.TabIndex = 104;
            L1_Title_label.Text = "外機選擇：";
            // 
            // PTT_ClientCount_textBox
            // 
            PTT_ClientCount_textBox.Font = new Font("Courier New", 9F);
            PTT_ClientCount_textBox.Location = new Point(206, 87);
            PTT_ClientCount_textBox.Name = "PTT_ClientCount_textBox";
            PTT_ClientCount_textBox.ReadOnly = true;
            PTT_ClientCount_textBox.Size = new Size(39, 21);
            PTT_ClientCount_textBox.TabIndex = 143;
            // 
            // L1_Send_button
            // 
            L1_Send_button.Font = new Font("Times New Roman", 9F);
            L1_Send_button.Location = new Point(45, 32);
            L1_Send_button.Name = "L1_Send_button";
            L1_Send_button.Size = new Size(45, 23);
            L1_Send_button.TabIndex = 102;
            L1_Send_button.Text = "發送";
            L1_Send_button.UseVisualStyleBackColor = true;
            // 
            // CListBox1
            // 
            CListBox1.CheckOnClick = true;
            CListBox1.FormattingEnabled = true;
            CListBox1.Location = new Point(99, 11);
            CListBox1.Name = "CListBox1";
            CListBox1.Size = new Size(146, 72);
            CListBox1.TabIndex = 103;
            // 
            // L1_Remove_button
            // 
            L1_Remove_button.Font = new Font("Times New Roman", 9F);
            L1_Remove_button.Location = new Point(45, 55);
            L1_Remove_button.Name = "L1_Remove_button";
            L1_Remove_button.Size = new Size(45, 23);
            L1_Remove_button.TabIndex = 104;
            L1_Remove_button.Text = "移除";
            L1_Remove_button.UseVisualStyleBackColor = true;
            // 
            // Conn_IP_label
            // 
            Conn_IP_label.Font = new Font("Times New Roman", 12F);
            Conn_IP_label.ImeMode = ImeMode.NoControl;
            Conn_IP_label.Location = new Point(3, 9);
            Conn_IP_label.Name = "Conn_IP_label";
            Conn_IP_label.Size = new Size(87, 20);
            Conn_IP_label.TabIndex = 149;
            Conn_IP_label.Text = "Server IP：";
            // 
            // Conn_Port_label
            // 
            Conn_Port_label.Font = new Font("Times New Roman", 12F);
            Conn_Port_label.ImeMode = ImeMode.NoControl;
            Conn_Port_label.Location = new Point(3, 30);
            Conn_Port_label.Name = "Conn_Port_label";
            Conn_Port_label.Size = new Size(97, 21);
            Conn_Port_label.TabIndex = 150;
            Conn_Port_label.Text = "Server Port：";
            // 
            // PTT_ToolSel_groupBox
            // 
            PTT_ToolSel_groupBox.Controls.Add(L2_SelectAll_button);
            PTT_ToolSel_groupBox.Controls.Add(L2_Title_label);
            PTT_ToolSel_groupBox.Controls.Add(CListBox2);
            PTT_ToolSel_groupBox.Controls.Add(L2_Remove_button);
            PTT_ToolSel_groupBox.Controls.Add(L2_label1);
            PTT_ToolSel_groupBox.Controls.Add(L2_Send_button);
            PTT_ToolSel_groupBox.Controls.Add(PTT_ToolCount_textBox);
            PTT_ToolSel_groupBox.Location = new Point(10, 212);
            PTT_ToolSel_groupBox.Name = "PTT_ToolSel_groupBox";
            PTT_ToolSel_groupBox.Size = new Size(247, 122);
            PTT_ToolSel_groupBox.TabIndex = 146;
            PTT_ToolSel_groupBox.TabStop = false;
            // 
            // L2_SelectAll_button
            // 
            L2_SelectAll_button.Font = new Font("Times New Roman", 9F);
            L2_SelectAll_button.Location = new Point(1, 54);
            L2_SelectAll_button.Name = "L2_SelectAll_button";
            L2_SelectAll_button.Size = new Size(45, 23);
            L2_SelectAll_button.TabIndex = 106;
            L2_SelectAll_button.Text = "全選";
            L2_SelectAll_button.UseVisualStyleBackColor = true;
            L2_SelectAll_button.Click += L2_SelectAll_button_Click;
            // 
            // L2_Title_label
            // 
            L2_Title_label.BackColor = Color.Transparent;
            L2_Title_label.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Underline);
            L2_Title_label.ImeMode = ImeMode.NoControl;
            L2_Title_label.Location = new Point(1, 11);
            L2_Title_label.Name = "L2_Title_label";
            L2_Title_label.Size = new Size(95, 19);
            L2_Title_label.TabIndex = 103;
            L2_Title_label.Text = "工具選擇：";
            // 
            // CListBox2
            // 
            CListBox2.CheckOnClick = true;
            CListBox2.FormattingEnabled = true;
            CListBox2.Location = new Point(96, 11);
            CListBox2.Name = "CListBox2";
            CListBox2.Size = new Size(149, 72);
            CListBox2.TabIndex = 104;
            CListBox2.ItemCheck += CListBox2_ItemCheck;
            // 
            // L2_Remove_button
            // 
            L2_Remove_button.Font = new Font("Times New Roman", 9F);
            L2_Remove_button.Location = new Point(45, 54);
            L2_Remove_button.Name = "L2_Remove_button";
            L2_Remove_button.Size = new Size(45, 23);
            L2_Remove_button.TabIndex = 105;
            L2_Remove_button.Text = "移除";
            L2_Remove_button.UseVisualStyleBackColor = true;
            L2_Remove_button.Click += L2_Remove_button_Click;
            // 
            // L2_label1
            // 
            L2_label1.Font = new Font("Times New Roman", 10F);
            L2_label1.ImeMode = ImeMode.NoControl;
            L2_label1.Location = new Point(99, 89);
            L2_label1.Margin = new Padding(3, 3, 3, 4);
            L2_label1.Name = "L2_label1";
            L2_label1.Padding = new Padding(0, 0, 0, 5);
            L2_label1.Size = new Size(98, 20);
            L2_label1.TabIndex = 140;
            L2_label1.Text = "工具連線數：";
            L2_label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // L2_Send_button
            // 
            L2_Send_button.Font = new Font("Times New Roman", 9F);
            L2_Send_button.Location = new Point(45, 31);
            L2_Send_button.Name = "L2_Send_button";
            L2_Send_button.Size = new Size(45, 23);
            L2_Send_button.TabIndex = 103;
            L2_Send_button.Text = "發送";
            L2_Send_button.UseVisualStyleBackColor = true;
            // 
            // PTT_ToolCount_textBox
            // 
            PTT_ToolCount_textBox.Font = new Font("Courier New", 9F);
            PTT_ToolCount_textBox.Location = new Point(206, 87);
            PTT_ToolCount_textBox.Name = "PTT_ToolCount_textBox";
            PTT_ToolCount_textBox.ReadOnly = true;
            PTT_ToolCount_textBox.Size = new Size(39, 21);
            PTT_ToolCount_textBox.TabIndex = 144;
            // 
            // Conn_IP_textBox1
            // 
            Conn_IP_textBox1.Font = new Font("Courier New", 9F);
            Conn_IP_textBox1.Location = new Point(106, 7);
            Conn_IP_textBox1.MaxLength = 16;
            Conn_IP_textBox1.Name = "Conn_IP_textBox1";
            Conn_IP_textBox1.ReadOnly = true;
            Conn_IP_textBox1.Size = new Size(142, 21);
            Conn_IP_textBox1.TabIndex = 148;
            Conn_IP_textBox1.Text = "192.168.0.120";
            // 
            // dataGridView1
            // 
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.EditMode = DataGridViewEditMode.EditOnF2;
            dataGridView1.Location = new Point(291, 7);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowTemplate.Height = 24;
            dataGridView1.Size = new Size(444, 235);
            dataGridView1.TabIndex = 93;
            dataGridView1.CellContentClick += DataGridView1_CellClick;
            // 
            // Server_Send_RichTextBox
            // 
            Server_Send_RichTextBox.Font = new Font("新細明體", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Server_Send_RichTextBox.Location = new Point(81, 22);
            Server_Send_RichTextBox.Name = "Server_Send_RichTextBox";
            Server_Send_RichTextBox.Size = new Size(361, 28);
            Server_Send_RichTextBox.TabIndex = 105;
            Server_Send_RichTextBox.Text = "";
            // 
            // Server_Recv_RichTextBox
            // 
            Server_Recv_RichTextBox.Location = new Point(4, 85);
            Server_Recv_RichTextBox.MaxLength = 100;
            Server_Recv_RichTextBox.Name = "Server_Recv_RichTextBox";
            Server_Recv_RichTextBox.Size = new Size(437, 178);
            Server_Recv_RichTextBox.TabIndex = 107;
            Server_Recv_RichTextBox.Text = "";
            Server_Recv_RichTextBox.TextChanged += Server_Recv_RichTextBox_TextChanged;
            // 
            // panel3
            // 
            panel3.Controls.Add(Server_Recv_Clear_button);
            panel3.Controls.Add(Scroll_checkBox);
            panel3.Location = new Point(2, 53);
            panel3.Name = "panel3";
            panel3.Size = new Size(439, 29);
            panel3.TabIndex = 108;
            // 
            // Server_Recv_Clear_button
            // 
            Server_Recv_Clear_button.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold);
            Server_Recv_Clear_button.Location = new Point(2, 3);
            Server_Recv_Clear_button.Name = "Server_Recv_Clear_button";
            Server_Recv_Clear_button.Size = new Size(70, 25);
            Server_Recv_Clear_button.TabIndex = 83;
            Server_Recv_Clear_button.Text = "清除";
            Server_Recv_Clear_button.UseVisualStyleBackColor = true;
            Server_Recv_Clear_button.Click += Server_Recv_Clear_button_Click;
            // 
            // Scroll_checkBox
            // 
            Scroll_checkBox.Location = new Point(79, 5);
            Scroll_checkBox.Name = "Scroll_checkBox";
            Scroll_checkBox.Size = new Size(80, 21);
            Scroll_checkBox.TabIndex = 84;
            Scroll_checkBox.Text = "捲到最後";
            Scroll_checkBox.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(Test_Recv_checkBox);
            panel1.Controls.Add(Test_checkBox2);
            panel1.Controls.Add(Test_checkBox1);
            panel1.Controls.Add(SendTest_button);
            panel1.Controls.Add(Server_Recv_RichTextBox);
            panel1.Controls.Add(panel3);
            panel1.Controls.Add(Server_Send_RichTextBox);
            panel1.Location = new Point(291, 247);
            panel1.Name = "panel1";
            panel1.Size = new Size(444, 267);
            panel1.TabIndex = 109;
            // 
            // Test_Recv_checkBox
            // 
            Test_Recv_checkBox.AutoSize = true;
            Test_Recv_checkBox.Checked = true;
            Test_Recv_checkBox.CheckState = CheckState.Checked;
            Test_Recv_checkBox.Location = new Point(133, 3);
            Test_Recv_checkBox.Name = "Test_Recv_checkBox";
            Test_Recv_checkBox.Size = new Size(48, 16);
            Test_Recv_checkBox.TabIndex = 111;
            Test_Recv_checkBox.Text = "Recv";
            Test_Recv_checkBox.UseVisualStyleBackColor = true;
            // 
            // Test_checkBox2
            // 
            Test_checkBox2.AutoSize = true;
            Test_checkBox2.Checked = true;
            Test_checkBox2.CheckState = CheckState.Checked;
            Test_checkBox2.Location = new Point(80, 3);
            Test_checkBox2.Name = "Test_checkBox2";
            Test_checkBox2.Size = new Size(46, 16);
            Test_checkBox2.TabIndex = 110;
            Test_checkBox2.Text = "Tool";
            Test_checkBox2.UseVisualStyleBackColor = true;
            // 
            // Test_checkBox1
            // 
            Test_checkBox1.AutoSize = true;
            Test_checkBox1.Location = new Point(4, 3);
            Test_checkBox1.Name = "Test_checkBox1";
            Test_checkBox1.Size = new Size(70, 16);
            Test_checkBox1.TabIndex = 109;
            Test_checkBox1.Text = "Unknown";
            Test_checkBox1.UseVisualStyleBackColor = true;
            // 
            // SendTest_button
            // 
            SendTest_button.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            SendTest_button.Location = new Point(4, 22);
            SendTest_button.Name = "SendTest_button";
            SendTest_button.Size = new Size(71, 28);
            SendTest_button.TabIndex = 106;
            SendTest_button.Text = "發送測試";
            SendTest_button.UseVisualStyleBackColor = true;
            SendTest_button.Click += SendTest_button_Click;
            // 
            // PTT_FastenUI_SelTools
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            Controls.Add(panel1);
            Controls.Add(dataGridView1);
            Controls.Add(PTT_Cofig_panel1);
            Name = "PTT_FastenUI_SelTools";
            Size = new Size(1028, 696);
            PTT_Cofig_panel1.ResumeLayout(false);
            PTT_Cofig_panel1.PerformLayout();
            PTT_UnSel_groupBox.ResumeLayout(false);
            PTT_UnSel_groupBox.PerformLayout();
            PTT_ExtSel_groupBox.ResumeLayout(false);
            PTT_ExtSel_groupBox.PerformLayout();
            PTT_ToolSel_groupBox.ResumeLayout(false);
            PTT_ToolSel_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            panel3.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
