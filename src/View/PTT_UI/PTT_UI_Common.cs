/*
 * Supplies every piece of fixed on-screen text for the PTT views in three languages, selected by
 * an integer code where 0 gives English, 1 gives the traditional Chinese texts and 2 gives the
 * simplified Chinese texts. Callers reach it through Instance, which creates the object on first
 * use and returns that same object from then on, so its public tables and counters are shared by
 * all of them. Lookup methods return single strings or whole column-name tables, while the Init
 * methods write texts straight into the controls of a PTT_UI_MAIN or PTT_FastenUI_SelTools passed
 * in, and MessageBoxMsg fills a message and title through ref parameters. LanguageStringTurnType
 * and LanguageTypeTurnString convert between the integer code and the two-letter strings "EN",
 * "TW" and "CN".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Form_MAIN.Src.View.PTT_UI
{
    /// <summary>
    /// Keeps no per-window state: apart from the three count fields and the three name tables,
    /// every member works only on its arguments, so the same instance can serve any number of
    /// views.
    /// </summary>
    internal class PTT_UI_Common
    {
        /// <summary>
        /// Stays null until the first Instance call, and after that holds the object Instance hands
        /// out.
        /// </summary>
        private static PTT_UI_Common _singleton = null;

        /// <summary>
        /// Creates the object lazily on the first call and returns the cached one on every later
        /// call, so changes made through one caller, for example to NormalJobMaxCount, are seen by
        /// all others.
        /// </summary>
        public static PTT_UI_Common Instance()
        {
            if (null == _singleton)
            {
                _singleton = new PTT_UI_Common();
            }
            return _singleton;
        }

        /// <summary>
        /// The ordinal of each member equals the key of the same column in DateGridViewNameEN,
        /// DataGridViewNameTW and DataGridViewNameCN, so (int)Column_Name.Torque is 7 and looks up
        /// "Torque" or its translation. Adding, removing or reordering a member shifts those
        /// ordinals, and the three tables must be renumbered to match.
        /// </summary>
        public enum Column_Name
        {
            GraphNo,
            RecvNo,
            RecvTime,
            DeviceCount,
            ToolSN,
            Time,
            TorqueUnit,
            Torque,
            Angle,
            Thread,
            TighteningStatus,
            ScrewCount,
            IncDec,
            NG_Count,
            OK_Count,
            OKALL_Count,
            Job,
            JobName,
            Prog,
            Barcode
        };

        /// <summary>
        /// The three MessageBoxMsg language methods switch on (int) of these members, so the
        /// implicit values 0 to 13 are the contract with callers; IsCloseFastenFile is 0 and
        /// PTT_ResetController_buttonX_Click is 8. Inserting a member in the middle renumbers every
        /// later one, which changes the text a caller gets if it passes a raw integer instead of a
        /// cast member.
        /// </summary>
        public enum MessageBoxMsgNumber
        {
            IsCloseFastenFile,
            InstandSave_1,
            InstandSave_2,
            InstandSave_3,
            InstandSave_4,
            CSVImportToDataGridView_ReadFileDialog_1,
            CSVImportToDataGridView_ReadFileDialog_2,
            CSVImportToDataGraph_ReadFileDialog,
            PTT_ResetController_buttonX_Click,
            PTT_ConfToCSV_buttonX_Click_1,
            PTT_ConfToCSV_buttonX_Click_2,
            HDL_buttonX2_Click_1,
            HDL_buttonX2_Click_2,
            HDL_buttonX2_Click_3,
        }

        /// <summary>
        /// These three counts are public, writable and start at 6; because the instance is shared,
        /// a value written by any caller is the one every other caller reads.
        /// </summary>
        public int NormalJobMaxCount = 6;
        public int NormalSeqMaxCount = 6;
        public int NormalStepMaxCount = 6;
        /// <summary>
        /// Keys 0 to 19 follow the order of Column_Name, one entry per member, so a column index
        /// can be used directly as the key. Key 11 is shown as "Count/Prog. Count" and key 12 as
        /// "Inc(0) / Dec(1)", which differ from the member names ScrewCount and IncDec.
        /// </summary>
        public Dictionary<int, string> DateGridViewNameEN = new Dictionary<int, string> { { 0, "Graph No" }, { 1, "Recv. No"}, { 2, "Recv. Time"} , { 3, "Device Count"},
                                                                                          { 4, "Tool SN"} ,{ 5, "Time"} , { 6, "Torque Unit"} , { 7, "Torque"} ,{ 8, "Angle"},
                                                                                          { 9, "Thread"} , { 10, "Tightening Status"} , { 11, "Count/Prog. Count"} , { 12, "Inc(0) / Dec(1)"} ,
                                                                                          { 13, "NG Count"},{ 14, "OK Count"} ,{ 15, "OKALL Count"} , { 16, "Job"} , { 17, "Job Name"},{ 18, "Prog."} ,
                                                                                          { 19, "Barcode"}
                                                                                        };

        /// <summary>
        /// Holds the same twenty keys as the English table with traditional Chinese headers; a key
        /// added to one table has to be added to all three, or a lookup by that key fails in the
        /// other languages.
        /// </summary>
        public Dictionary<int, string> DataGridViewNameTW = new Dictionary<int, string> { { 0, "曲線編號" }, { 1, "接收編號"}, { 2, "接收時間"} , { 3, "總鎖附次數"},
                                                                                          { 4, "工具編號"} ,{ 5, "時間"} , { 6, "扭力單位"} , { 7, "扭力"} ,{ 8, "角度"},
                                                                                          { 9, "圈數"} , { 10, "擰緊狀態"} , { 11, "顆數/程序顆數"} , { 12, "正數(0) / 倒數(1)"} ,
                                                                                          { 13, "NG計數"},{ 14, "OK計數"} ,{ 15, "OKALL計數"} , { 16, "工作"} , { 17, "工作名稱"},{ 18, "程序"} ,
                                                                                          { 19, "條碼"}
                                                                                        };
        /// <summary>
        /// Simplified Chinese counterpart of the other two tables, with the same keys 0 to 19 in
        /// the same order.
        /// </summary>
        public Dictionary<int, string> DataGridViewNameCN = new Dictionary<int, string> { { 0, "曲线编号" }, { 1, "接收编号"}, { 2, "接收时间"} , { 3, "总锁附次数"},
                                                                                          { 4, "电批编号"} ,{ 5, "时间"} , { 6, "扭力单位"} , { 7, "扭力"} ,{ 8, "角度"},
                                                                                          { 9, "圈数"} , { 10, "拧紧状态"} , { 11, "颗数/程序颗数" } , { 12, "正数(0) / 倒数(1)"} ,
                                                                                          { 13, "NG计数"},{ 14, "OK计数"} ,{ 15, "OKALL计数"} , { 16, "工作"} , { 17, "工作名称"},{ 18, "程序"} ,
                                                                                          { 19, "条码"}
                                                                                        };

        /// <summary>
        /// Returns the table object held in the field itself, not a copy, so any entry a caller
        /// adds, removes or renames in the result changes the headers seen by every later caller
        /// for that language.
        /// </summary>
        public Dictionary<int, string> GetDateGridViewNameList(int language)
        {
            Dictionary<int, string> name_list;

            switch (language)
            {
                // Code 0 and every unrecognised code, such as -1 or 3, both take the English
                // table, so the method never returns null.
                case 0:
                default:
                    name_list = DateGridViewNameEN;
                    break;
                case 1:
                    name_list = DataGridViewNameTW;
                    break;
                case 2:
                    name_list = DataGridViewNameCN;
                    break;
            }

            return name_list;
        }

        /// <summary>
        /// Matching is exact and case sensitive: "TW" gives 1 and "CN" gives 2, while "tw", an
        /// empty string or null falls to the default and gives 0, the English code.
        /// </summary>
        public int LanguageStringTurnType(string str)
        {
            switch (str)
            {
                case "EN":
                default:
                    return 0;
                case "TW":
                    return 1;
                case "CN":
                    return 2;
            }
        }

        /// <summary>
        /// Inverse of LanguageStringTurnType for codes 0 to 2; any other code gives "EN", so
        /// converting 5 to a string and back yields 0, not 5.
        /// </summary>
        public string LanguageTypeTurnString(int type)
        {
            switch (type)
            {
                case 0:
                default:
                    return "EN";
                case 1:
                    return "TW";
                case 2:
                    return "CN";
            }
        }

        /// <summary>
        /// Picks the pair of texts by language and then the entry by isEnable; for example (false,
        /// 2) gives "断线" and (true, 7) falls back to the English "CONNECT".
        /// </summary>
        public string GetToolLink(bool isEnable, int language)
        {
            string str;
            switch (language)
            {
                case 0:
                default:
                    str = (isEnable == true) ? "CONNECT" : "DISCONNECT";
                    break;
                case 1:
                    str = (isEnable == true) ? "連線" : "斷線";
                    break;
                case 2:
                    str = (isEnable == true) ? "连线" : "断线";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Same selection as GetToolLink with the enable and disable wording; codes 1 and 2 share
        /// the same text for the disabled state.
        /// </summary>
        public string GetToolStatus(bool isEnable, int language)
        {
            string str;
            switch (language)
            {
                case 0:
                default:
                    str = (isEnable == true) ? "ENABLE" : "DISABLE";
                    break;
                case 1:
                    str = (isEnable == true) ? "啟用" : "停用";
                    break;
                case 2:
                    str = (isEnable == true) ? "启用" : "停用";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Works in two steps: the first switch only prepares the localized word used when the
        /// status code is not recognised, and the second switch maps the code to its label.
        /// </summary>
        public string GetNsAsStatus(string str, int language)
        {
            string none;
            switch (language)
            {
                case 0:
                default:
                    none = "NONE";
                    break;
                case 1:
                    none = "無";
                    break;
                case 2:
                    none = "无";
                    break;
            }

            // Only the fallback text depends on language; every recognised code returns the same
            // short label in all three languages, so ("A", 1) and ("A", 0) both give "EPC".
            switch (str)
            {
                // "0" shares the default branch, so "0", null, lowercase letters and any string
                // not listed below, "6" among them, all return the localized fallback word, for
                // example "NONE" for language 0 and "无" for language 2.
                case "0":
                default:
                    return none;
                case "1":
                    return "NS";
                case "2":
                    return "AS";
                case "3":
                    return "E3";
                case "4":
                    return "E4";
                case "5":
                    return "E5";
                case "7":
                    return "E7";
                case "8":
                    return "E8";
                case "9":
                    return "E9";
                case "A":
                    return "EPC";
                case "B":
                    return "ESC";
                case "C":
                    return "ES";
                case "D":
                    return "Er";
                case "E":
                    return "C1";
                case "F":
                    return "C2";
                case "G":
                    return "C4";
                case "H":
                    return "C5";
                case "I":
                    return "EOC";
                case "J":
                    return "BS";
                case "K":
                    return "Confirm";
            }
        }

        /// <summary>
        /// Language 0 and any unrecognised code return the English title.
        /// </summary>
        public string GetTighteningChartTitle(int language)
        {
            switch (language)
            {
                case 0:
                default:
                    return "Tightening Data Chart";
                case 1:
                    return "擰緊數據圖表";
                case 2:
                    return "拧紧数据图表";
            }
        }

        /// <summary>
        /// Follows the same fallback as GetTighteningChartTitle: codes other than 1 and 2 return
        /// the English title.
        /// </summary>
        public string GetLoadChartTitle(int language)
        {
            switch (language)
            {
                case 0:
                default:
                    return "Load Data Chart";
                case 1:
                    return "讀取數據圖表";
                case 2:
                    return "读取数据图表";
            }
        }

        /// <summary>
        /// SelectedIndex 0, 1 and 2 map to time, torque and angle, the same order OptionsInit uses
        /// for the items of TS_Fasten_comboBox and TS_Load_comboBox, so a selected index from
        /// either box can be passed in unchanged.
        /// </summary>
        public string GetSelChartTypeText(int language, int SelectedIndex)
        {
            // Starts empty so that an index outside 0 to 2, including -1, returns an empty string
            // rather than null.
            string str = string.Empty;

            switch (language)
            {
                case 0:
                    switch (SelectedIndex)
                    {
                        case 0:
                            str = "Time";
                            break;
                        case 1:
                            str = "Torque";
                            break;
                        case 2:
                            str = "Angle";
                            break;
                    }
                    break;
                // In this method the default label sits with case 1, so an unrecognised language
                // code returns the traditional Chinese words, for example (5, 1) gives "扭力".
                case 1:
                default:
                    switch (SelectedIndex)
                    {
                        case 0:
                            str = "時間";
                            break;
                        case 1:
                            str = "扭力";
                            break;
                        case 2:
                            str = "角度";
                            break;
                    }
                    break;
                case 2:
                    switch (SelectedIndex)
                    {
                        case 0:
                            str = "时间";
                            break;
                        case 1:
                            str = "扭力";
                            break;
                        case 2:
                            str = "角度";
                            break;
                    }
                    break;
            }

            return str;
        }

        /// <summary>
        /// Writes the captions of the connection labels and of the L0, L1 and L2 button groups on
        /// the tool-selection control passed in. The control must be non-null, and its labels and
        /// buttons must exist before the call.
        /// </summary>
        public void SelToolsUiTextInit(int language, PTT_FastenUI_SelTools selTools)
        {
            switch (language)
            {
                // Here the default branch does nothing, so a language code other than 0, 1 or 2
                // leaves every caption as it was.
                default:
                    break;
                case 0:
                    selTools.Conn_IP_label.Text = "Server IP";
                    selTools.Conn_Port_label.Text = "Server Port";
                    selTools.Conn_BulidTime_label.Text = "Bulid Time";
                    selTools.L0_Title_label.Text = "Unknown：";
                    selTools.L0_SelectAll_button.Text = "Sel.All";
                    selTools.L0_Remove_button.Text = "Remove";
                    selTools.L0_TurnTool_button.Text = "Tool";
                    selTools.L0_Send_button.Text = "Send";
                    selTools.L0_TurnClient_button.Text = "Client";
                    selTools.L2_Title_label.Text = "Tool：";
                    selTools.L2_SelectAll_button.Text = "Sel.All";
                    selTools.L2_Remove_button.Text = "Remove";
                    selTools.L2_Send_button.Text = "Send";
                    selTools.L1_Title_label.Text = "Client：";
                    selTools.L1_Remove_button.Text = "Remove";
                    selTools.L1_Send_button.Text = "Send";
                    break;
                case 1:
                    selTools.Conn_IP_label.Text = "伺服器 IP";
                    selTools.Conn_Port_label.Text = "伺服器 Port";
                    selTools.Conn_BulidTime_label.Text = "建立時間";
                    selTools.L0_Title_label.Text = "未知選擇：";
                    selTools.L0_SelectAll_button.Text = "全選";
                    selTools.L0_Remove_button.Text = "移除";
                    selTools.L0_TurnTool_button.Text = "工具";
                    selTools.L0_Send_button.Text = "發送";
                    selTools.L0_TurnClient_button.Text = "外機";
                    selTools.L2_Title_label.Text = "工具選擇：";
                    selTools.L2_SelectAll_button.Text = "全選";
                    selTools.L2_Remove_button.Text = "移除";
                    selTools.L2_Send_button.Text = "發送";
                    selTools.L1_Title_label.Text = "外機選擇：";
                    selTools.L1_Remove_button.Text = "移除";
                    selTools.L1_Send_button.Text = "發送";
                    break;
                case 2:
                    selTools.Conn_IP_label.Text = "伺服器 IP";
                    selTools.Conn_Port_label.Text = "伺服器 Port";
                    selTools.Conn_BulidTime_label.Text = "建立时间";
                    selTools.L0_Title_label.Text = "未知选择：";
                    selTools.L0_SelectAll_button.Text = "全选";
                    selTools.L0_Remove_button.Text = "移除";
                    selTools.L0_TurnTool_button.Text = "工具";
                    selTools.L0_Send_button.Text = "发送";
                    selTools.L0_TurnClient_button.Text = "外机";
                    selTools.L2_Title_label.Text = "工具选择：";
                    selTools.L2_SelectAll_button.Text = "全选";
                    selTools.L2_Remove_button.Text = "移除";
                    selTools.L2_Send_button.Text = "发送";
                    selTools.L1_Title_label.Text = "外机选择：";
                    selTools.L1_Remove_button.Text = "移除";
                    selTools.L1_Send_button.Text = "发送";
                    break;
            }
        }

        /// <summary>
        /// Dispatches to one of the three per-language methods; every unrecognised code takes the
        /// English texts, so every caption assigned by those methods is always given a value.
        /// </summary>
        public void MainUiTextInit(int language, PTT_UI_MAIN ui_UC)
        {
            switch (language)
            {
                case 0:
                default:
                    MainUiTextInitEN(ui_UC);
                    break;
                case 1:
                    MainUiTextInitTW(ui_UC);
                    break;
                case 2:
                    MainUiTextInitCN(ui_UC);
                    break;
            }
        }

        /// <summary>
        /// Sets the Text of labels, buttons, tab items and check boxes, and the OnText and OffText
        /// of switch buttons, on the main view. The TW and CN methods assign the same set of
        /// controls, so a control added here needs a line in both of them as well, or switching
        /// language leaves it showing English.
        /// </summary>
        public void MainUiTextInitEN(PTT_UI_MAIN ui_UC)
        {
            ui_UC.Para_TopCommand_Bar_expandablePanel.Text = "Command Bar";
            ui_UC.PTT_JobID_label.Text = "Job / Prog：";
            ui_UC.PTT_ToolID_label.Text = "Tool No：";
            ui_UC.PTT_ToolName_label.Text = "Tool Name：";
            ui_UC.PTT_Clear_buttonX.Text = "CLEAR";
            ui_UC.PTT_Confirm_buttonX.Text = "CONFIRM";
            ui_UC.PTT_Disable_buttonX.Text = "DISABLE";
            ui_UC.PTT_Enable_buttonX.Text = "ENABLE";
            ui_UC.PTT_ResetController_buttonX.Text = "RESET(C)";
            ui_UC.PTT_Edit_buttonX.Text = "EDIT";
            ui_UC.PTT_Copy_buttonX.Text = "COPY";
            ui_UC.PTT_Load_buttonX.Text = "LOAD";
            ui_UC.PTT_Write_buttonX.Text = "WRITE";
            ui_UC.PTT_Quit_buttonX.Text = "LEAVE SETTINGS";
            ui_UC.PTT_ConfToCSV_buttonX.Text = "EXPORT CONF";
            ui_UC.PTT_CSVToConf_buttonX.Text = "IMPORT CONF";
            ui_UC.PTT_Identity_label.Text = "Identity";
            ui_UC.PTT_NickName_label.Text = "NickName";
            ui_UC.PTT_Guide_label.Text = "Setup guide";

            ui_UC.PTT_superTabItem1.Text = "Configuration";
            ui_UC.PTT_Common_superTabItem1.Text = "Export && Import";
            ui_UC.PTT_Common_superTabItem2.Text = "Display Status";
            ui_UC.PTT_Common_superTabItem3.Text = "Graph";

            ui_UC.PTT_DI_Title_label.Text = "Server Info：";
            ui_UC.PTT_DI_label1.Text = "Server Time：";
            ui_UC.PTT_DI_label2.Text = "Server IP：";
            ui_UC.PTT_DI_label3.Text = "Server Port：";
            ui_UC.PTT_DI_label4.Text = "Product Type：";

            ui_UC.PTT_TI_Title_label.Text = "Tool Info：";
            ui_UC.PTT_TI_label1.Text = "Tool IP：";
            ui_UC.PTT_TI_label2.Text = "Tool Port：";
            ui_UC.PTT_TI_label3.Text = "Tool SN：";
            ui_UC.PTT_TI_label4.Text = "High / Low RPM：";
            ui_UC.PTT_TI_label6.Text = "High / Low Torque：";
            ui_UC.PTT_TI_label8.Text = "Tool Connection：";
            ui_UC.PTT_TI_label9.Text = "Tool Status：";
            ui_UC.PTT_TI_label10.Text = "NSAS Status：";

            ui_UC.PTT_Set_Title_label.Text = "Setup Job / Sequence / Step：";
            ui_UC.PTT_Set_label1.Text = "Job";
            ui_UC.PTT_Set_button.Text = "Setting";
            // Switch buttons take two captions, one per state, rather than a single Text, and each
            // of the four switch buttons is given both.
            ui_UC.PTT_Set_switchButton.OffText = "OFF";
            ui_UC.PTT_Set_switchButton.OnText = "ON";

            ui_UC.PTT_Tool_Title_label.Text = "Setup Tool：";
            ui_UC.PTT_Tool_button.Text = "Setting";
            ui_UC.PTT_Tool_switchButton.OffText = "OFF";
            ui_UC.PTT_Tool_switchButton.OnText = "ON";

            ui_UC.PTT_JobName_Title_label.Text = "Quick Setup Job Name：";
            ui_UC.PTT_JobName_button.Text = "Setting";
            ui_UC.PTT_JobName_switchButton.OffText = "OFF";
            ui_UC.PTT_JobName_switchButton.OnText = "ON";

            ui_UC.PTT_CtrlAll_switchButton.OffText = "OFF";
            ui_UC.PTT_CtrlAll_switchButton.OnText = "ON";

            ui_UC.Comm_DN_Data_tabPage.Text = "Tightening Data";
            ui_UC.Comm_DN_Chart_tabPage.Text = "Tightening Chart";
            ui_UC.Comm_DN_DataRead_tabPage.Text = "Read Data";
            ui_UC.Comm_DN_ChartRead_tabPage.Text = "Read Chart";

            ui_UC.RDL_Title_label.Text = "Tightening Data List：";
            ui_UC.RDL_button1.Text = "Data";
            ui_UC.RDL_button2.Text = "Chart";
            ui_UC.RDL_button3.Text = "Clear";

            ui_UC.ReadDL_Title_label.Text = "Read Data List：";
            ui_UC.ReadDL_button1.Text = "Data";
            ui_UC.ReadDL_button2.Text = "Chart";
            ui_UC.ReadDL_button3.Text = "Clear";

            ui_UC.HDL_Title_label.Text = "Historical Data List：：";
            ui_UC.CurveCheck_checkBox.Text = "Curve tip";
            ui_UC.HDL_buttonX1.Text = "EXPORT CSV";
            ui_UC.HDL_buttonX2.Text = "IMPORT CSV";

            ui_UC.DL_Title_checkBox.Text = "Data Log：";
            ui_UC.DL_RealTime_checkBox.Text = "Instant save";
            ui_UC.DL_Time_Binning_checkBox.Text = "Time binning";
            // The same check-box and label captions are rewritten by each language method, so
            // calling MainUiTextInit again after a language change fully replaces the previous
            // texts.
            ui_UC.DL_IntervalTime_label.Text = "Opening time / Packing time unit";

            ui_UC.TS_Title_label.Text = "Trend Setting：";
            ui_UC.TS_Fasten_label.Text = "Tightening：";
            ui_UC.TS_Load_label.Text = "Load：";
        }

        /// <summary>
        /// Traditional Chinese version of MainUiTextInitEN, assigning the same controls in the same
        /// order.
        /// </summary>
        public void MainUiTextInitTW(PTT_UI_MAIN ui_UC)
        {
            ui_UC.Para_TopCommand_Bar_expandablePanel.Text = "命令欄";
            ui_UC.PTT_JobID_label.Text = "工作 / 程序：";
            ui_UC.PTT_ToolID_label.Text = "工具編號：";
            ui_UC.PTT_ToolName_label.Text = "工具名稱：";
            ui_UC.PTT_Clear_buttonX.Text = "清除";
            ui_UC.PTT_Confirm_buttonX.Text = "確認";
            ui_UC.PTT_Disable_buttonX.Text = "禁止";
            ui_UC.PTT_Enable_buttonX.Text = "允許";
            ui_UC.PTT_ResetController_buttonX.Text = "重置(控)";
            ui_UC.PTT_Edit_buttonX.Text = "設定";
            ui_UC.PTT_Copy_buttonX.Text = "複製";
            ui_UC.PTT_Load_buttonX.Text = "讀取";
            ui_UC.PTT_Write_buttonX.Text = "寫入";
            ui_UC.PTT_Quit_buttonX.Text = "離開設定";
            ui_UC.PTT_ConfToCSV_buttonX.Text = "匯出設定檔";
            ui_UC.PTT_CSVToConf_buttonX.Text = "匯入設定檔";
            ui_UC.PTT_Identity_label.Text = "身分";
            ui_UC.PTT_NickName_label.Text = "暱稱";
            ui_UC.PTT_Guide_label.Text = "設定引導";

            ui_UC.PTT_superTabItem1.Text = "配置";
            ui_UC.PTT_Common_superTabItem1.Text = "匯出 && 匯入";
            ui_UC.PTT_Common_superTabItem2.Text = "顯示狀態";
            ui_UC.PTT_Common_superTabItem3.Text = "曲線圖";

            ui_UC.PTT_DI_Title_label.Text = "伺服器資訊：";
            ui_UC.PTT_DI_label1.Text = "伺服器時間：";
            ui_UC.PTT_DI_label2.Text = "伺服器 IP：";
            ui_UC.PTT_DI_label3.Text = "伺服器 Port：";
            ui_UC.PTT_DI_label4.Text = "產品類型：";

            ui_UC.PTT_TI_Title_label.Text = "工具資訊：";
            ui_UC.PTT_TI_label1.Text = "工具 IP：";
            ui_UC.PTT_TI_label2.Text = "工具 Port：";
            ui_UC.PTT_TI_label3.Text = "機器碼：";
            ui_UC.PTT_TI_label4.Text = "最高 / 最低 轉速：";
            ui_UC.PTT_TI_label6.Text = "最高 / 最低 扭力：";
            ui_UC.PTT_TI_label8.Text = "工具連接：";
            ui_UC.PTT_TI_label9.Text = "工具狀態：";
            ui_UC.PTT_TI_label10.Text = "NSAS 狀態：";

            ui_UC.PTT_Set_Title_label.Text = "設置工作 / 程序 / 步驟：";
            ui_UC.PTT_Set_label1.Text = "工作";
            ui_UC.PTT_Set_button.Text = "設置";
            ui_UC.PTT_Set_switchButton.OffText = "關";
            ui_UC.PTT_Set_switchButton.OnText = "開";

            ui_UC.PTT_Tool_Title_label.Text = "設置工具：";
            ui_UC.PTT_Tool_button.Text = "設置";
            ui_UC.PTT_Tool_switchButton.OffText = "關";
            ui_UC.PTT_Tool_switchButton.OnText = "開";

            ui_UC.PTT_JobName_Title_label.Text = "快速設置工作名稱：";
            ui_UC.PTT_JobName_button.Text = "設置";
            ui_UC.PTT_JobName_switchButton.OffText = "關";
            ui_UC.PTT_JobName_switchButton.OnText = "開";

            ui_UC.PTT_CtrlAll_switchButton.OffText = "關";
            ui_UC.PTT_CtrlAll_switchButton.OnText = "開";

            ui_UC.Comm_DN_Data_tabPage.Text = "擰緊數據";
            ui_UC.Comm_DN_Chart_tabPage.Text = "擰緊圖表";
            ui_UC.Comm_DN_DataRead_tabPage.Text = "讀取數據";
            ui_UC.Comm_DN_ChartRead_tabPage.Text = "讀取圖表";

            ui_UC.RDL_Title_label.Text = "擰緊數據列表：";
            ui_UC.RDL_button1.Text = "數據";
            ui_UC.RDL_button2.Text = "圖表";
            ui_UC.RDL_button3.Text = "清除";

            ui_UC.ReadDL_Title_label.Text = "讀取數據列表：";
            ui_UC.ReadDL_button1.Text = "數據";
            ui_UC.ReadDL_button2.Text = "圖表";
            ui_UC.ReadDL_button3.Text = "清除";

            ui_UC.HDL_Title_label.Text = "歷史數據列表：";
            ui_UC.CurveCheck_checkBox.Text = "曲線提示";
            ui_UC.HDL_buttonX1.Text = "匯出 CSV";
            ui_UC.HDL_buttonX2.Text = "匯入 CSV";

            ui_UC.DL_Title_checkBox.Text = "數據記錄：";
            ui_UC.DL_RealTime_checkBox.Text = "即時保存";
            ui_UC.DL_Time_Binning_checkBox.Text = "定時分檔";
            ui_UC.DL_IntervalTime_label.Text = "開啟時間 / 打包時間單位";

            ui_UC.TS_Title_label.Text = "趨勢設定：";
            ui_UC.TS_Fasten_label.Text = "擰緊：";
            ui_UC.TS_Load_label.Text = "讀取：";
        }

        /// <summary>
        /// Simplified Chinese version of MainUiTextInitEN, assigning the same controls in the same
        /// order.
        /// </summary>
        public void MainUiTextInitCN(PTT_UI_MAIN ui_UC)
        {
            ui_UC.Para_TopCommand_Bar_expandablePanel.Text = "命令栏";
            ui_UC.PTT_JobID_label.Text = "工作 / 程序：";
            ui_UC.PTT_ToolID_label.Text = "工具编号：";
            ui_UC.PTT_ToolName_label.Text = "工具名称：";
            ui_UC.PTT_Clear_buttonX.Text = "清除";
            ui_UC.PTT_Confirm_buttonX.Text = "确认";
            ui_UC.PTT_Disable_buttonX.Text = "禁止";
            ui_UC.PTT_Enable_buttonX.Text = "允许";
            ui_UC.PTT_ResetController_buttonX.Text = "重置(控)";
            ui_UC.PTT_Edit_buttonX.Text = "设定";
            ui_UC.PTT_Copy_buttonX.Text = "复制";
            ui_UC.PTT_Load_buttonX.Text = "读取";
            ui_UC.PTT_Write_buttonX.Text = "写入";
            ui_UC.PTT_Quit_buttonX.Text = "离开设定";
            ui_UC.PTT_ConfToCSV_buttonX.Text = "汇出设定档";
            ui_UC.PTT_CSVToConf_buttonX.Text = "汇入设定档";
            ui_UC.PTT_Identity_label.Text = "身分";
            ui_UC.PTT_NickName_label.Text = "昵称";
            ui_UC.PTT_Guide_label.Text = "设定引导";

            ui_UC.PTT_superTabItem1.Text = "配置";
            ui_UC.PTT_Common_superTabItem1.Text = "汇出 && 汇入";
            ui_UC.PTT_Common_superTabItem2.Text = "显示状态";
            ui_UC.PTT_Common_superTabItem3.Text = "曲线图";

            ui_UC.PTT_DI_Title_label.Text = "伺服器资讯：";
            ui_UC.PTT_DI_label1.Text = "伺服器时间：";
            ui_UC.PTT_DI_label2.Text = "伺服器 IP：";
            ui_UC.PTT_DI_label3.Text = "伺服器 Port：";
            ui_UC.PTT_DI_label4.Text = "产品类型：";

            ui_UC.PTT_TI_Title_label.Text = "工具资讯：";
            ui_UC.PTT_TI_label1.Text = "工具 IP：";
            ui_UC.PTT_TI_label2.Text = "工具 Port：";
            ui_UC.PTT_TI_label3.Text = "机器码：";
            ui_UC.PTT_TI_label4.Text = "最高 / 最低 转速：";
            ui_UC.PTT_TI_label6.Text = "最高 / 最低 扭力：";
            ui_UC.PTT_TI_label8.Text = "工具连接：";
            ui_UC.PTT_TI_label9.Text = "工具状态：";
            ui_UC.PTT_TI_label10.Text = "NSAS 状态：";

            ui_UC.PTT_Set_Title_label.Text = "设置工作 / 程序 / 步骤：";
            ui_UC.PTT_Set_label1.Text = "工作";
            ui_UC.PTT_Set_button.Text = "设置";
            ui_UC.PTT_Set_switchButton.OffText = "关";
            ui_UC.PTT_Set_switchButton.OnText = "开";

            ui_UC.PTT_Tool_Title_label.Text = "设置工具：";
            ui_UC.PTT_Tool_button.Text = "设置";
            ui_UC.PTT_Tool_switchButton.OffText = "关";
            ui_UC.PTT_Tool_switchButton.OnText = "开";

            ui_UC.PTT_JobName_Title_label.Text = "快速设置工作名称：";
            ui_UC.PTT_JobName_button.Text = "设置";
            ui_UC.PTT_JobName_switchButton.OffText = "关";
            ui_UC.PTT_JobName_switchButton.OnText = "开";

            ui_UC.PTT_CtrlAll_switchButton.OffText = "关";
            ui_UC.PTT_CtrlAll_switchButton.OnText = "开";

            ui_UC.Comm_DN_Data_tabPage.Text = "拧紧数据";
            ui_UC.Comm_DN_Chart_tabPage.Text = "拧紧图表";
            ui_UC.Comm_DN_DataRead_tabPage.Text = "读取数据";
            ui_UC.Comm_DN_ChartRead_tabPage.Text = "读取图表";

            ui_UC.RDL_Title_label.Text = "拧紧数据列表：";
            ui_UC.RDL_button1.Text = "数据";
            ui_UC.RDL_button2.Text = "图表";
            ui_UC.RDL_button3.Text = "清除";

            ui_UC.ReadDL_Title_label.Text = "读取数据列表：";
            ui_UC.ReadDL_button1.Text = "数据";
            ui_UC.ReadDL_button2.Text = "图表";
            ui_UC.ReadDL_button3.Text = "清除";

            ui_UC.HDL_Title_label.Text = "历史数据列表：";
            ui_UC.CurveCheck_checkBox.Text = "曲线提示";
            ui_UC.HDL_buttonX1.Text = "汇出 CSV";
            ui_UC.HDL_buttonX2.Text = "汇入 CSV";

            ui_UC.DL_Title_checkBox.Text = "数据记录：";
            ui_UC.DL_RealTime_checkBox.Text = "即时保存";
            ui_UC.DL_Time_Binning_checkBox.Text = "定时分档";
            ui_UC.DL_IntervalTime_label.Text = "开启时间 / 打包时间单位";

            ui_UC.TS_Title_label.Text = "趋势设定：";
            ui_UC.TS_Fasten_label.Text = "拧紧：";
            ui_UC.TS_Load_label.Text = "读取：";
        }

        /// <summary>
        /// Rebuilds the item lists of the date-unit and the two trend combo boxes for the chosen
        /// language; unrecognised codes fall back to English.
        /// </summary>
        public void OptionsInit(int language, PTT_UI_MAIN ui_UC)
        {
            // Clearing first is what lets this method be called again on a language change: the
            // per-language methods only append, so without these three lines each call would add
            // another full set of items.
            ui_UC.DL_DateTimeUnit_comboBox.Items.Clear();
            ui_UC.TS_Fasten_comboBox.Items.Clear();
            ui_UC.TS_Load_comboBox.Items.Clear();

            switch (language)
            {
                case 0:
                default:
                    OptionsInitEN(ui_UC);
                    break;
                case 1:
                    OptionsInitTW(ui_UC);
                    break;
                case 2:
                    OptionsInitCN(ui_UC);
                    break;
            }
        }

        /// <summary>
        /// Appends without clearing, so calling it directly instead of through OptionsInit on a box
        /// that already has items leaves duplicates.
        /// </summary>
        public void OptionsInitEN(PTT_UI_MAIN ui_UC)
        {
            // Item order is the same in every language, day at index 0 and hour at index 1, so a
            // selected index keeps its meaning across a language switch.
            ui_UC.DL_DateTimeUnit_comboBox.Items.AddRange(new object[] { "DAY", "HOUR" });
            // Index 0 is time, 1 torque and 2 angle in both trend boxes, matching the indexes
            // GetSelChartTypeText expects.
            ui_UC.TS_Fasten_comboBox.Items.AddRange(new object[] { "Time", "Torque", "Angle" });
            ui_UC.TS_Load_comboBox.Items.AddRange(new object[] { "Time", "Torque", "Angle" });
        }

        /// <summary>
        /// Adds the traditional Chinese items in the same order and count as OptionsInitEN.
        /// </summary>
        public void OptionsInitTW(PTT_UI_MAIN ui_UC)
        {
            ui_UC.DL_DateTimeUnit_comboBox.Items.AddRange(new object[] { "日", "時" });
            ui_UC.TS_Fasten_comboBox.Items.AddRange(new object[] { "時間", "扭力", "角度" });
            ui_UC.TS_Load_comboBox.Items.AddRange(new object[] { "時間", "扭力", "角度" });
        }

        /// <summary>
        /// Adds the simplified Chinese items in the same order and count as OptionsInitEN.
        /// </summary>
        public void OptionsInitCN(PTT_UI_MAIN ui_UC)
        {
            ui_UC.DL_DateTimeUnit_comboBox.Items.AddRange(new object[] { "日", "时" });
            ui_UC.TS_Fasten_comboBox.Items.AddRange(new object[] { "时间", "扭力", "角度" });
            ui_UC.TS_Load_comboBox.Items.AddRange(new object[] { "时间", "扭力", "角度" });
        }


        /// <summary>
        /// Unlike the other dispatchers this switch has no default branch: for a language code
        /// other than 0, 1 or 2 neither ref string is touched, so the caller keeps whatever values
        /// it passed in. For example, language 1 with funcNameNum 8 sets box_title to "控制器重置".
        /// </summary>
        public void MessageBoxMsg(int language, int funcNameNum, ref string box_msg, ref string box_title)
        {
            switch (language)
            {
                case 0:
                    MessageBoxMsgEN(funcNameNum, ref box_msg, ref box_title);
                    break;
                case 1:
                    MessageBoxMsgTW(funcNameNum, ref box_msg, ref box_title);
                    break;
                case 2:
                    MessageBoxMsgCN(funcNameNum, ref box_msg, ref box_title);
                    break;
            }
        }

        /// <summary>
        /// Every MessageBoxMsgNumber member, values 0 to 13, has a case here, and each case writes
        /// both strings. A funcNameNum outside that range matches no case and leaves box_msg and
        /// box_title unchanged.
        /// </summary>
        public void MessageBoxMsgEN(int funcNameNum, ref string box_msg, ref string box_title)
        {
            switch (funcNameNum)
            { 
                case (int)MessageBoxMsgNumber.IsCloseFastenFile:
                    box_msg = "Some files are being used, please confirm whether all files have been closed. (Reconnecting will remind you again)";
                    box_title = "Loading error";
                    break;
                case (int)MessageBoxMsgNumber.InstandSave_1:
                    box_msg = "It wasn't possible to write the data to the disk.";
                    box_title = "Info";
                    break;
                case (int)MessageBoxMsgNumber.InstandSave_2:
                    box_msg = "Data Exported Successfully!";
                    box_title = "Info";
                    break;
                // The title is set to an empty string, which overwrites any title the caller
                // passed in; the message ends with a colon and carries no further detail of its
                // own.
                case (int)MessageBoxMsgNumber.InstandSave_3:
                    box_msg = "Error :";
                    box_title = "";
                    break;
                case (int)MessageBoxMsgNumber.InstandSave_4:
                    box_msg = "No Record To Export!";
                    box_title = "Info";
                    break;
                case (int)MessageBoxMsgNumber.CSVImportToDataGridView_ReadFileDialog_1:
                    box_msg = "Please confirm whether it is importing a tightening data file!";
                    box_title = "Import exception";
                    break;
                // Also replaces the caller's title with an empty string.
                case (int)MessageBoxMsgNumber.CSVImportToDataGridView_ReadFileDialog_2:
                    box_msg = "It wasn't possible to read the data to the disk.";
                    box_title = "";
                    break;
                case (int)MessageBoxMsgNumber.CSVImportToDataGraph_ReadFileDialog:
                    box_msg = "Please confirm whether it is importing a curve data file!";
                    box_title = "Import exception";
                    break;
                case (int)MessageBoxMsgNumber.PTT_ResetController_buttonX_Click:
                    box_msg = "Whether the tool restores the original factory setting?";
                    box_title = "Tool reset";
                    break;
                case (int)MessageBoxMsgNumber.PTT_ConfToCSV_buttonX_Click_1:
                    box_msg = "Cannot write data to disk.";
                    box_title = "Write failed";
                    break;
                // The embedded newline puts the bracketed sentence on its own line when the text
                // is shown.
                case (int)MessageBoxMsgNumber.PTT_ConfToCSV_buttonX_Click_2:
                    box_msg = "The export time will depend on the set number of Job and Sequence, whether to execute the export?\n(Try not to do anything during the process to avoid export failure)";
                    box_title = "Export";
                    break;
                case (int)MessageBoxMsgNumber.HDL_buttonX2_Click_1:
                    box_msg = "Data Imported Successfully!";
                    box_title = "Info";
                    break;
                case (int)MessageBoxMsgNumber.HDL_buttonX2_Click_2:
                    box_msg = "Whether to import curve data?";
                    box_title = "Import Curve Data";
                    break;
                case (int)MessageBoxMsgNumber.HDL_buttonX2_Click_3:
                    box_msg = "Curve data imported successfully!";
                    box_title = "Info";
                    break;
            }
        }

        /// <summary>
        /// Covers the same fourteen member values as the English method and likewise leaves both
        /// strings unchanged for any other value.
        /// </summary>
        public void MessageBoxMsgTW(int funcNameNum, ref string box_msg, ref string box_title)
        {
            switch (funcNameNum)
            { 
                case (int)MessageBoxMsgNumber.IsCloseFastenFile:
                    box_msg = "有檔案正在被使用中，請確認是否已關閉全部檔案.(重新連線會再次提醒)";
                    box_title = "載入錯誤";
                    break;
                case (int)MessageBoxMsgNumber.InstandSave_1:
                    box_msg = "無法將數據寫入磁盤.";
                    box_title = "資訊";
                    break;
                case (int)MessageBoxMsgNumber.InstandSave_2:
                    box_msg = "數據匯出成功!";
                    box_title = "資訊";
                    break;
                case (int)MessageBoxMsgNumber.InstandSave_3:
                    box_msg = "錯誤 :";
                    box_title = "";
                    break;
                case (int)MessageBoxMsgNumber.InstandSave_4:
                    box_msg = "沒有可匯出的數據!";
                    box_title = "資訊";
                    break;
                case (int)MessageBoxMsgNumber.CSVImportToDataGridView_ReadFileDialog_1:
                    box_msg = "請確認是否為匯入擰緊數據檔案!";
                    box_title = "匯入異常";
                    break;
                case (int)MessageBoxMsgNumber.CSVImportToDataGridView_ReadFileDialog_2:
                    box_msg = "無法將數據讀取到磁盤.";
                    box_title = "";
                    break;
                case (int)MessageBoxMsgNumber.CSVImportToDataGraph_ReadFileDialog:
                    box_msg = "請確認是否為匯入曲線數據檔案!";
                    box_title = "匯入異常";
                    break;
                case (int)MessageBoxMsgNumber.PTT_ResetController_buttonX_Click:
                    box_msg = "控制器是否恢復原廠設定?";
                    box_title = "控制器重置";
                    break;
                case (int)MessageBoxMsgNumber.PTT_ConfToCSV_buttonX_Click_1:
                    box_msg = "無法將數據寫入磁盤.";
                    box_title = "寫入失敗";
                    break;
                // Contains the same embedded newline as the English text, so the bracketed part
                // also starts on a new line.
                case (int)MessageBoxMsgNumber.PTT_ConfToCSV_buttonX_Click_2:
                    box_msg = "匯出時間長短會依設定工作工序數量而定，是否執行匯出?\n(過程中盡可能不要進行任何操作，以免匯出失敗)";
                    box_title = "匯出";
                    break;
                case (int)MessageBoxMsgNumber.HDL_buttonX2_Click_1:
                    box_msg = "數據匯入成功!";
                    box_title = "資訊";
                    break;
                case (int)MessageBoxMsgNumber.HDL_buttonX2_Click_2:
                    box_msg = "是否匯入曲線資料?";
                    box_title = "匯入曲線資料";
                    break;
                case (int)MessageBoxMsgNumber.HDL_buttonX2_Click_3:
                    box_msg = "曲線數據匯入成功!";
                    box_title = "資訊";
                    break;
            }
        }

        /// <summary>
        /// Covers the same fourteen member values as the English method and likewise leaves both
        /// strings unchanged for any other value.
        /// </summary>
        public void MessageBoxMsgCN(int funcNameNum, ref string box_msg, ref string box_title)
        {
            switch (funcNameNum)
            {
                case (int)MessageBoxMsgNumber.IsCloseFastenFile:
                    box_msg = "有档案正在被使用中，请确认是否已关闭全部档案.(重新连线会再次提醒)";
                    box_title = "载入错误";
                    break;
                case (int)MessageBoxMsgNumber.InstandSave_1:
                    box_msg = "无法将数据写入磁盘.";
                    box_title = "信息";
                    break;
                case (int)MessageBoxMsgNumber.InstandSave_2:
                    box_msg = "数据汇出成功!";
                    box_title = "信息";
                    break;
                // As in the other two languages, the title becomes an empty string.
                case (int)MessageBoxMsgNumber.InstandSave_3:
                    box_msg = "错误 :";
                    box_title = "";
                    break;
                case (int)MessageBoxMsgNumber.InstandSave_4:
                    box_msg = "没有可汇出的数据!";
                    box_title = "信息";
                    break;
                case (int)MessageBoxMsgNumber.CSVImportToDataGridView_ReadFileDialog_1:
                    box_msg = "请确认是否为汇入拧紧数据档案!";
                    box_title = "汇入异常";
                    break;
                case (int)MessageBoxMsgNumber.CSVImportToDataGridView_ReadFileDialog_2:
                    box_msg = "无法将数据读取到磁盘.";
                    box_title = "";
                    break;
                case (int)MessageBoxMsgNumber.CSVImportToDataGraph_ReadFileDialog:
                    box_msg = "请确认是否为汇入曲线数据档案!";
                    box_title = "汇入异常";
                    break;
                case (int)MessageBoxMsgNumber.PTT_ResetController_buttonX_Click:
                    box_msg = "工具是否恢复原厂设定?";
                    box_title = "工具重置";
                    break;
                case (int)MessageBoxMsgNumber.PTT_ConfToCSV_buttonX_Click_1:
                    box_msg = "无法将数据写入磁盘.";
                    box_title = "写入失败";
                    break;
                case (int)MessageBoxMsgNumber.PTT_ConfToCSV_buttonX_Click_2:
                    box_msg = "汇出时间长短会依设定工作工序数量而定，是否执行汇出?\n(过程中尽可能不要进行任何操作，以免汇出失败)";
                    box_title = "汇出";
                    break;
                case (int)MessageBoxMsgNumber.HDL_buttonX2_Click_1:
                    box_msg = "数据汇入成功!";
                    box_title = "信息";
                    break;
                case (int)MessageBoxMsgNumber.HDL_buttonX2_Click_2:
                    box_msg = "是否汇入曲线资料?";
                    box_title = "汇入曲线资料";
                    break;
                case (int)MessageBoxMsgNumber.HDL_buttonX2_Click_3:
                    box_msg = "曲线数据汇入成功!";
                    box_title = "信息";
                    break;
            }
        }
    }
}
