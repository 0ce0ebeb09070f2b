/*
 * Builds the ST_Define.ptt_ValueStruct connection and process tables, writes default connection
 * and account settings to INI files, reads settings back, and steps block-by-block read and write
 * transfers. The constructor fills three groups of connection slots, then the block-switch table
 * and the empty job, sequence, step, name and curve tables. The four process-control methods each
 * move a 1-based flag (SaveFlag or ReadFlag) through the ticked blocks. Each call sends at most
 * one command, and once no ticked block is left the method clears the flag and sets IsSave or
 * IsLoad. A flag of 0 leaves them idle, so every further call after a start moves the transfer one
 * block on. Logging and the progress dialog are thin wrappers over commFunc and
 * ProgressBarDialog_Form.
 */
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View;
using Form_MAIN.Src.View.Comm;
using Form_MAIN.Src.View.PTT_UI;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Form_MAIN.Src.Controller
{
    partial class Controller_PTT
    {
        /// <summary>
        /// Single IniSetup used by every INI read and write below. Each call passes the folder and
        /// the file name, so this one instance serves any config file.
        /// </summary>
        private readonly IniSetup ini = new IniSetup();
        /// <summary>
        /// Slot counts for the three connection groups. Field initializers run before the
        /// constructor body, so the Create...ConnectCount loops see these values. Changing them
        /// after construction does not resize the tables already built.
        /// </summary>
        public int UnknownMaxCount = 5;
        public int ClientMaxCount = 5;
        public int ToolsMaxCount = 5;
        
        /// <summary>
        /// Number of blocks, taken from the count of BlockID names. Block numbers run from 1 to
        /// BK_MAX and index SwitchButtonList, BK_Read_dict and BK_Write_dict.
        /// </summary>
        public int BK_MAX = Enum.GetNames(typeof(BlockID)).Count();
        /// <summary>
        /// Maps a block number to the command number sent to read it; for example, block 2 is read
        /// with 131. The read methods look up the block they stop on, so every block that can be
        /// ticked needs a key here, and the keys shown are 1 to 4.
        /// </summary>
        public Dictionary<int, int> BK_Read_dict = new Dictionary<int, int>()
        {
            { 1,129 },
            { 2,131 },
            { 3,108 },
            { 4,151 }
        };
        /// <summary>
        /// Maps a block number to its write command number. Block 4 uses 151 for both read and
        /// write, while blocks 1 to 3 use different read and write numbers (block 1 reads with 129
        /// and writes with 127).
        /// </summary>
        public Dictionary<int, int> BK_Write_dict = new Dictionary<int, int>()
        {
            { 1,127 },
            { 2,130 },
            { 3,103 },
            { 4,151 }
        };
        /// <summary>
        /// Maps a command number to its send name. It holds every number used in BK_Read_dict and
        /// BK_Write_dict, plus 100, 104, 116, 126 and 128.
        /// </summary>
        public Dictionary<int, string> Send_CMD_Dict = new Dictionary<int, string>()
        {
            { 100, "CMD100" },
            { 108, "CMD108" },
            { 116, "CMD116" },
            { 128, "CMD128" },
            { 129, "CMD129" },
            { 131, "CMD131" },
            { 103, "CMD103" },
            { 104, "CMD104" },
            { 126, "CMD126" },
            { 127, "CMD127" },
            { 130, "CMD130" },
            { 151, "CMD151" },
        };
        /// <summary>
        /// Maps a command number to its answer name. It covers the same numbers as Send_CMD_Dict
        /// except 100.
        /// </summary>
        public Dictionary<int, string> Recv_ANS_Dict = new Dictionary<int, string>()
        {
            { 108, "ANS108" },
            { 116, "ANS116" },
            { 128, "ANS128" },
            { 129, "ANS129" },
            { 131, "ANS131" },
            { 103, "ANS103" },
            { 104, "ANS104" },
            { 126, "ANS126" },
            { 127, "ANS127" },
            { 130, "ANS130" },
            { 151, "ANS151" },
        };
        /// <summary>
        /// Every construction replaces the slot and process tables in ST_Define with fresh ones and
        /// sets the connected counts to zero. A second Controller_PTT therefore discards whatever
        /// the first one's tables held.
        /// </summary>
        public Controller_PTT()
        {
            CreateUnknownConnectCount();
            CreateClientConnectCount();
            CreateToolsConnectCount();
            // Runs last and reads BK_MAX, which the field initializer has already set.
            CreateProcessLists();
        }
        /// <summary>
        /// Jobs 1..20 (CMD130 and ANS131 carry 20 names), 15 sequences per job (three packets of
        /// five, starting at 1, 6 and 11). Commands go to the ticked tools. The tables the reads,
        /// the profile import and the curves fill are created here.
        /// </summary>
        private void CreateProcessLists()
        {
            ST_Define.ptt_ValueStruct.PTT_CMDStru.JobMaxCount = 20;
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SeqMaxCount = 15;
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendPersonType = (int)ListType.Tools;
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList = new Dictionary<int, bool>();
            for (int iBK = 1; iBK <= BK_MAX; iBK++)
            {
                // Every block starts unticked. A save or read scan started before any tick is set
                // finds no ticked block and finishes without sending anything.
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[iBK] = false;
            }
            // New, empty dictionaries are assigned rather than old ones cleared, so code still
            // holding a reference to an earlier table keeps its old contents.
            ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobList = new Dictionary<int, PTT_Job_Struct>();
            ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList = new Dictionary<int, PTT_Seq_Struct>();
            ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList = new Dictionary<int, PTT_Step_Struct>();
            ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList = new Dictionary<int, string>();
            // Keyed by a long, and each entry holds its own int-keyed table of
            // PTT_GraphData_Struct.
            ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFileCurveDataList = new Dictionary<long, Dictionary<int, PTT_GraphData_Struct>>();
        }
        /// <summary>
        /// Resets the unknown group to zero connected. Slots 1 to UnknownMaxCount each get no
        /// socket, no tick and an empty name. The slots are 1-based, so there is no key 0.
        /// </summary>
        private void CreateUnknownConnectCount()
        {
            ST_Define.ptt_ValueStruct.PTT_CMDStru.UnknownStruct.ConnectedCount = 0;
            ST_Define.ptt_ValueStruct.PTT_CMDStru.UnknownStruct.SocketList = new Dictionary<int, System.Net.Sockets.Socket>();
            ST_Define.ptt_ValueStruct.PTT_CMDStru.UnknownStruct.CheckList = new Dictionary<int, bool>();
            ST_Define.ptt_ValueStruct.PTT_CMDStru.UnknownStruct.ItemNameList = new Dictionary<int, string>();
            for (int iCount = 1; iCount <= UnknownMaxCount; iCount++)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.UnknownStruct.SocketList[iCount] = null;
                ST_Define.ptt_ValueStruct.PTT_CMDStru.UnknownStruct.CheckList[iCount] = false;
                ST_Define.ptt_ValueStruct.PTT_CMDStru.UnknownStruct.ItemNameList[iCount] = string.Empty;
            }
        }
        /// <summary>
        /// Same layout as the unknown group, sized by ClientMaxCount.
        /// </summary>
        private void CreateClientConnectCount()
        {
            ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.ConnectedCount = 0;
            ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.SocketList = new Dictionary<int, System.Net.Sockets.Socket>();
            ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.CheckList = new Dictionary<int, bool>();
            ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.ItemNameList = new Dictionary<int, string>();
            for (int iCount = 1; iCount <= ClientMaxCount; iCount++)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.SocketList[iCount] = null;
                ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.CheckList[iCount] = false;
                ST_Define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.ItemNameList[iCount] = string.Empty;
            }
        }
        /// <summary>
        /// Same layout again, sized by ToolsMaxCount. SendPersonType, which CreateProcessLists sets
        /// to Tools, points commands at this group.
        /// </summary>
        private void CreateToolsConnectCount()
        {
            ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ConnectedCount = 0;
            ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.SocketList = new Dictionary<int, System.Net.Sockets.Socket>();
            ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.CheckList = new Dictionary<int, bool>();
            ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ItemNameList = new Dictionary<int, string>();
            for (int iCount = 1; iCount <= ToolsMaxCount; iCount++)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.SocketList[iCount] = null;
                ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.CheckList[iCount] = false;
                ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ItemNameList[iCount] = string.Empty;
            }
        }
        /// <summary>
        /// true shows the progress dialog, which doesn't block the caller; false closes it.
        /// Exceptions from either branch are swallowed.
        /// </summary>
        public void IsOpenCircularProgress(bool isOpen)
        {
            try
            {
                if (isOpen == true)
                {
                    ProgressBarDialog_Form.Open();
                }
                else
                {
                    ProgressBarDialog_Form.CloseShown();
                }
            }
            catch
            {

            }
            finally
            {
                // Runs after either branch, even when an exception was swallowed. Optimized mode
                // lets the runtime decide whether a generation-2 collection is worthwhile now, so
                // it may not collect at all.
                GC.Collect(2, GCCollectionMode.Optimized);
            }
        }
        public void WriteLogToFile(ref string logFileName, string text)
        {
            switch(ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case (int)util.language.en_US:
                    {
                        break;
                    }
                case (int)util.language.zh_TW:
                    {
                        break;
                    }
                case (int)util.language.zh_CN:
                    {
                        break;
                    }
            }
            // Delegates to commFunc with the PTT_ prefix. logFileName is passed by ref, so
            // commFunc can hand a changed file name back to the caller.
            commFunc.WriteLogToFile(ref logFileName, text, "PTT_");
        }
        public void ShowRealTimeLog(string text)
        {
            // Control.Invoke runs the delegate on the main form's UI thread and blocks until it
            // finishes. A call from a worker or socket thread therefore waits on the UI thread.
            SmartTools_Form.Instance().Invoke(new EventHandler((s, e) =>
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case (int)util.language.en_US:
                        {
                            break;
                        }
                    case (int)util.language.zh_TW:
                        {
                            break;
                        }
                    case (int)util.language.zh_CN:
                        {
                            break;
                        }
                }
            }));
        }
        /// <summary>
        /// Static, so code without a Controller_PTT can log. The caller's title is passed through
        /// in place of the fixed PTT_ prefix.
        /// </summary>
        public static void HighLevelWriteLogToFile(ref string logFileName, string text, string title)
        {
            commFunc.HighLevelWriteLogToFile(ref logFileName, text, title);
        }
        /// <summary>
        /// Joins the values stored under the keys dictName+i, each preceded by a comma, and stores
        /// their checksum under dictName plus setIdx padded to two digits. Example: with only A1,
        /// A2 and A3 in the dictionary, addIdx 1 and setIdx 4, str becomes ",v1,v2,v3" and the
        /// checksum is stored under A04.
        /// </summary>
        public void SetDictionaryCheckSum(string dictName, int addIdx, int setIdx, ref Dictionary<string, string> dictStr)
        {
            string str = "";
            // The upper bound is the entry count of the whole dictionary, not the number of keys
            // under dictName. Every key from dictName+addIdx through dictName+Count must exist, or
            // the lookup throws KeyNotFoundException. Keys read here are unpadded (A5), while the
            // key written below is padded (A05).
            for (int i = addIdx; i <= dictStr.Count; i++)
            {
                str += ",";
                str += dictStr[dictName + (Convert.ToString(i))];
            }

            string temp_Key = dictName + (Convert.ToString(setIdx)).PadLeft(2, '0');
            // PadLeft only widens: a 2-character checksum becomes 00 followed by those characters,
            // and one of 4 or more characters stays unchanged. An existing entry under the key is
            // overwritten, and a new one raises dictStr.Count for later calls.
            dictStr[temp_Key] = commFunc.CheckSumFunc(str).PadLeft(4, '0');
        }
        /// <summary>
        /// Joins a name and a value with a comma and an apostrophe. For example, ("Job", "3") gives
        /// Job,'3, and the default value gives Job,'.
        /// </summary>
        public string SetCombinationField(string name, string value = "")
        {
            return (name + ",'" + value);
        }
        /// <summary>
        /// Sends the write command for the next ticked block on each call. SaveFlag holds the
        /// 1-based block to scan from, and 0 means idle, in which case the call does nothing.
        /// </summary>
        public void SaveProcessControl()
        {
            if (ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag > 0)
            {
                // The previous call already sent the last ticked block, so the save is done:
                // IsSave marks it and SaveFlag returns to idle.
                if (ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag > BK_MAX)
                {
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave = true;
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 0;
                    return;
                }

                int buffer_BK_Flag = ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag;
                // This is the live dictionary, not a copy, so ticks changed between calls affect
                // the rest of the run.
                Dictionary<int, bool> switchButtonRefreshStateList = ST_Define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList;

                // iBK and buffer_BK_Flag advance together, so the loop stops on the first ticked
                // block at or after SaveFlag. If block BK_MAX is reached unticked, the save ends
                // inside the loop. Example with BK_MAX 4 and only blocks 2 and 4 ticked: a
                // SaveFlag of 1 sends 130 and sets 3. The next call sends 151 and sets 5, and the
                // call after that takes the past-the-end branch.
                for (int iBK = buffer_BK_Flag; iBK <= BK_MAX; iBK++)
                {
                    if (switchButtonRefreshStateList[iBK] == true)
                        break;
                    if (buffer_BK_Flag == BK_MAX)
                    {
                        ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave = true;
                        ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 0;
                        return;
                    }

                    buffer_BK_Flag++;
                }

                // After the loop, buffer_BK_Flag is a ticked block between SaveFlag and BK_MAX,
                // and that block needs a key in BK_Write_dict.
                int BKIndex = BK_Write_dict[buffer_BK_Flag];
                PTT_SendWriteCMD(BKIndex, 0);

                Console.WriteLine(" @@@@@@@@@@@@@@@@@@@@@@@@@@ Send Write BK:{0}", BK_Write_dict[buffer_BK_Flag]);
                // The next call starts scanning one past the block just sent.
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = (buffer_BK_Flag + 1);
            }
        }
        /// <summary>
        /// Same stepping on SaveFlag as SaveProcessControl, but it sends through
        /// PTT_SendWriteCMD_WrireAll. When the scan runs out of ticked blocks, it also closes the
        /// progress dialog and reports a successful profile import.
        /// </summary>
        public void WrtieAllProcessControl()
        {
            if (ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag > 0)
            {
                // A flag past BK_MAX ends the run by setting IsSave and clearing SaveFlag,
                // returning before the dialog and message code below.
                if (ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag > BK_MAX)
                {
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave = true;
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 0;
                    return;
                }

                int buffer_BK_Flag = ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag;
                Dictionary<int, bool> switchButtonRefreshStateList = ST_Define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList;

                for (int iBK = buffer_BK_Flag; iBK <= BK_MAX; iBK++)
                {
                    if (switchButtonRefreshStateList[iBK] == true)
                        break;
                    if (buffer_BK_Flag == BK_MAX)
                    {
                        // Reached when the scan arrives at block BK_MAX and finds it unticked. The
                        // run ends, the progress dialog is closed, and the user is told the import
                        // succeeded.
                        ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave = true;
                        ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 0;
                        IsOpenCircularProgress(false);

                        string messageContext = string.Empty;
                        string messageCaption = string.Empty;
                        // Picks the message for the current language. For any other LanguageType
                        // both strings stay empty, and the box appears with no text.
                        switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                        {
                            case (int)util.language.en_US:
                                {
                                    messageContext = "Import profile successfully!";
                                    messageCaption = "Import";
                                    break;
                                }
                            case (int)util.language.zh_TW:
                                {
                                    messageContext = "匯入設定檔成功!";
                                    messageCaption = "匯入";
                                    break;
                                }
                            case (int)util.language.zh_CN:
                                {
                                    messageContext = "汇入设定档成功!";
                                    messageCaption = "汇入";
                                    break;
                                }
                        }
                        // MessageBox.Show blocks this call until the user presses OK.
                        System.Windows.Forms.MessageBox.Show(messageContext, messageCaption, System.Windows.Forms.MessageBoxButtons.OK);
                        return;
                    }

                    buffer_BK_Flag++;
                }

                int BKIndex = BK_Write_dict[buffer_BK_Flag];
                // Uses the write-all sender instead of PTT_SendWriteCMD, but keeps the same block
                // lookup and flag advance as SaveProcessControl.
                PTT_SendWriteCMD_WrireAll(BKIndex, 0);

                Console.WriteLine(" @@@@@@@@@@@@@@@@@@@@@@@@@@ Send Write BK:{0}", BK_Write_dict[buffer_BK_Flag]);
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = (buffer_BK_Flag + 1);
            }
        }
        /// <summary>
        /// Read counterpart of SaveProcessControl. ReadFlag holds the 1-based block to scan from,
        /// BK_Read_dict supplies the command, and IsLoad is set once no ticked block remains.
        /// </summary>
        public void ReadProcessControl()
        {
            if (ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag > 0)
            {
                if (ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag > BK_MAX)
                {
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad = true;
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 0;
                    return;
                }

                int buffer_BK_Flag = ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag;
                Dictionary<int, bool> switchButtonRefreshStateList = ST_Define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList;

                // Stops on the first ticked block at or after ReadFlag. An unticked block BK_MAX
                // ends the read inside the loop with IsLoad set.
                for (int iBK = buffer_BK_Flag; iBK <= BK_MAX; iBK++)
                {
                    if (switchButtonRefreshStateList[iBK] == true)
                        break;
                    if (buffer_BK_Flag == BK_MAX)
                    {
                        ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad = true;
                        ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 0;
                        return;
                    }

                    buffer_BK_Flag++;
                }

                int BKIndex = BK_Read_dict[buffer_BK_Flag];
                // Sent through PTT_SendReadCMD_ReadAll, the same sender ReadAllProcessControl
                // uses, so the two differ only in what happens when the run ends.
                PTT_SendReadCMD_ReadAll(BKIndex, 0);

                Console.WriteLine(" @@@@@@@@@@@@@@@@@@@@@@@@@@ Send BK:{0}", BK_Read_dict[buffer_BK_Flag]);
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = (buffer_BK_Flag + 1);
            }
        }
        /// <summary>
        /// Same stepping as ReadProcessControl, but both finishing paths call ConfToCSV with the
        /// given dialog. The dialog therefore matters only on the call that ends the run, after the
        /// flag is cleared.
        /// </summary>
        public void ReadAllProcessControl(SaveFileDialog ExportImportSfd)
        {
            if (ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag > 0)
            {
                if (ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag > BK_MAX)
                {
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad = true;
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 0;
                    Console.WriteLine("> End");
                    // Runs after IsLoad is set and ReadFlag is cleared. The > and = markers in the
                    // console text tell this past-the-end path apart from the end-of-scan path
                    // below.
                    ConfToCSV(ExportImportSfd);
                    return;
                }

                int buffer_BK_Flag = ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag;
                Dictionary<int, bool> switchButtonRefreshStateList = ST_Define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList;

                for (int iBK = buffer_BK_Flag; iBK <= BK_MAX; iBK++)
                {
                    if (switchButtonRefreshStateList[iBK] == true)
                        break;
                    if (buffer_BK_Flag == BK_MAX)
                    {
                        ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad = true;
                        ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 0;
                        Console.WriteLine("= End");
                        ConfToCSV(ExportImportSfd);
                        return;
                    }

                    buffer_BK_Flag++;
                }
                
                // The stopping block needs a key in BK_Read_dict, whose keys shown are 1 to 4.
                int BKIndex = BK_Read_dict[buffer_BK_Flag];      
                PTT_SendReadCMD_ReadAll(BKIndex, 0);

                Console.WriteLine(" @@@@@@@@@@@@@@@@@@@@@@@@@@ Send BK:{0}", BK_Read_dict[buffer_BK_Flag]);
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = (buffer_BK_Flag + 1);
            }
        }
        /// <summary>
        /// Resets the connection settings in memory to their defaults and writes each one to the
        /// INI file under Common, SerialPort and Ethernet. The in-memory value is assigned first,
        /// and that field is then passed as the value to write.
        /// </summary>
        public void WriteDefaultCommonComfig(string currPath, string fileName)
        {
            #region ***** Common *****
            //Default: "RS232"
            ST_Define.conn_valueStruct.CommConnectStru.ConnectType = "RS232";
            // The key is written as CommnetType, so any reader of it must use that exact spelling.
            ini.IniWriteValue("Common", "CommnetType", currPath, fileName, ST_Define.conn_valueStruct.CommConnectStru.ConnectType, "RS232");

            //Default: "TW"
            ST_Define.conn_valueStruct.CommConnectStru.LanguageType = (int)util.language.zh_TW;
            // In memory the language becomes zh_TW, while the file gets the string TW.
            // ReadCommLanguageConfigINI turns that string back into a number through
            // LanguageStringTurnType.
            ini.IniWriteValue("Common", "Language", currPath, fileName, "TW", "TW");

            //Default: "Elredex"
            ST_Define.conn_valueStruct.CommConnectStru.Logo = "Elredex";
            ini.IniWriteValue("Common", "Logo", currPath, fileName, ST_Define.conn_valueStruct.CommConnectStru.Logo + "\r\n", "Elredex\r\n");
            #endregion

            #region ***** SerialPort *****
            #region Defalut= {PortNumber:"COM4", BaudRate:"115200", Parity:"None", DataBits:"8", StopBits:"Two"}
            ST_Define.conn_valueStruct.SerialStru.PortName = "COM4";
            ST_Define.conn_valueStruct.SerialStru.BaudRate = "115200";
            ST_Define.conn_valueStruct.SerialStru.Parity = "None";
            ST_Define.conn_valueStruct.SerialStru.DataBits = "8";
            ST_Define.conn_valueStruct.SerialStru.StopBits = "Two";

            ini.IniWriteValue("SerialPort", "PortName",     currPath, fileName, ST_Define.conn_valueStruct.SerialStru.PortName,     "COM4");
            ini.IniWriteValue("SerialPort", "BaudRate",     currPath, fileName, ST_Define.conn_valueStruct.SerialStru.BaudRate,     "115200");
            ini.IniWriteValue("SerialPort", "Parity",       currPath, fileName, ST_Define.conn_valueStruct.SerialStru.Parity,       "None");
            ini.IniWriteValue("SerialPort", "DataBits",     currPath, fileName, ST_Define.conn_valueStruct.SerialStru.DataBits,     "8");
            // Only the last key of each section (Logo, StopBits and Port) has \r\n appended to the
            // value it writes.
            ini.IniWriteValue("SerialPort", "StopBits",     currPath, fileName, ST_Define.conn_valueStruct.SerialStru.StopBits + "\r\n", "Two\r\n");
            #endregion
            #endregion
            #region ***** Ethernet *****
            #region Defalut= {IP   :"192.168.0.184", Port   :"1884"}
            // The IP defaults to the first address GetHostIPAddress returns. An empty list makes
            // ipList[0] throw ArgumentOutOfRangeException before any Ethernet key is written; the
            // Common and SerialPort keys have already been written by then.
            List<String> ipList = TCP_Server.Instance().GetHostIPAddress();
            ST_Define.conn_valueStruct.EhternetStru.IP = ipList[0];
            ST_Define.conn_valueStruct.EhternetStru.Port = "1884";

            ini.IniWriteValue("Ethernet", "IP", currPath, fileName, ST_Define.conn_valueStruct.EhternetStru.IP, "192.168.0.184");
            ini.IniWriteValue("Ethernet", "Port", currPath, fileName, (ST_Define.conn_valueStruct.EhternetStru.Port + "\r\n"), "23\r\n");
            #endregion
            #endregion
        }
        /// <summary>
        /// Resets the admin account and five user accounts in memory to default account names,
        /// password strings, identities and nicknames. Each group of values is written to the
        /// AuthorityManagement section right after it is assigned.
        /// </summary>
        public void WriteDefaultCommonAuthorityComfig(string currPath, string fileName)
        {
            #region ***** AuthorityManagement *****
            #region Defalut= {
            //              AdminAccount    :"admin", AdminPassword     = "cpC3kwO6kPDarm3diIz2gi==",
            //              User1Account    :"user1", User1Password     = "UCpdPxEfg9E=",
            //              User2Account    :"user2", User2Password     = "UCpdPxEfg9E=",
            //              User3Account    :"user3", User3Password     = "UCpdPxEfg9E=",
            //              User4Account    :"user4", User4Password     = "UCpdPxEfg9E=",
            //              User5Account    :"user5", User5Password     = "UCpdPxEfg9E=", }
            //adminAccount
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.AdminAccount      = "admin";
            //adminPassword
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.AdminPassword     = "cpC3kwO6kPDarm3diIz2gi==";

            // The admin pair is written before the user fields are even assigned, so an exception
            // partway through leaves a file holding only the keys written so far.
            ini.IniWriteValue("AuthorityManagement", "AdminAccount", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.AdminAccount, "admin");
            ini.IniWriteValue("AuthorityManagement", "AdminPassword", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.AdminPassword, "cpC3kwO6kPDarm3diIz2gi==");

            //user1Account
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User1Account      = "user1";
            //user1Password
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User1Password     = "UCpdPxEfg9E=";
            //User2Account
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User2Account      = "user2";
            //User2Password
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User2Password     = "UCpdPxEfg9E=";
            //User3Account
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User3Account      = "user3";
            //User3Password
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User3Password     = "UCpdPxEfg9E=";
            //User4Account
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User4Account      = "user4";
            //User4Password
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User4Password     = "UCpdPxEfg9E=";
            //User5Account
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User5Account      = "user5";
            //User5Password
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User5Password     = "UCpdPxEfg9E=";

            ini.IniWriteValue("AuthorityManagement", "User1Account", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User1Account, "user1");
            ini.IniWriteValue("AuthorityManagement", "User1Password", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User1Password, "UCpdPxEfg9E=");

            ini.IniWriteValue("AuthorityManagement", "User2Account", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User2Account, "user2");
            ini.IniWriteValue("AuthorityManagement", "User2Password", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User2Password, "UCpdPxEfg9E=");

            ini.IniWriteValue("AuthorityManagement", "User3Account", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User3Account, "user3");
            ini.IniWriteValue("AuthorityManagement", "User3Password", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User3Password, "UCpdPxEfg9E=");

            ini.IniWriteValue("AuthorityManagement", "User4Account", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User4Account, "user4");
            ini.IniWriteValue("AuthorityManagement", "User4Password", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User4Password, "UCpdPxEfg9E=");

            ini.IniWriteValue("AuthorityManagement", "User5Account", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User5Account, "user5");
            ini.IniWriteValue("AuthorityManagement", "User5Password", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User5Password, "UCpdPxEfg9E=");
            #endregion

            #region Defalut= {
            //              Identity        :"ADMIN",   AdminIdentity   :"ADMIN",   User1Identity   :"GENERAL", User2Identity   :"GENERAL", User3Identity   :"GENERAL", User4Identity   :"GENERAL", User5Identity :"GENERAL",}
            //Identity
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.Identity          = "ADMIN";
            // Identity starts equal to AdminIdentity as ADMIN, while all five users start as
            // GENERAL.
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.AdminIdentity     = "ADMIN";
            //user1Identity
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User1Identity     = "GENERAL";
            //user2Identity
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User2Identity     = "GENERAL";
            //user3Identity
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User3Identity     = "GENERAL";
            //user4Identity
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User4Identity     = "GENERAL";
            //user5Identity
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User5Identity     = "GENERAL";

            ini.IniWriteValue("AuthorityManagement", "Identity", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.Identity, "ADMIN");
            ini.IniWriteValue("AuthorityManagement", "AdminIdentity", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.AdminIdentity, "ADMIN");

            ini.IniWriteValue("AuthorityManagement", "User1Identity", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User1Identity, "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User2Identity", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User2Identity, "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User3Identity", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User3Identity, "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User4Identity", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User4Identity, "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User5Identity", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User5Identity, "GENERAL");
            #endregion

            #region Defalut= {
            //              NickName        :"ADMIN",   AdminNickName   :"ADMIN",   User1NickName   :"User1",  User2NickName   :"User2",  User3NickName   :"User3",  User4NickName   :"User4",  User5NickName   :"User5", }
            //nickName
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.NickName          = "ADMIN";
            //adminName
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.AdminNickName     = "ADMIN";
            //user1Name
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User1NickName     = "User1";
            //user2Name
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User2NickName     = "User2";
            //user3Name
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User3NickName     = "User3";
            //user4Namme
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User4NickName     = "User4";
            //user5Name
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User5NickName     = "User5";

            // NickName and AdminNickName are both set to ADMIN in memory before they are written.
            ini.IniWriteValue("AuthorityManagement", "NickName", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.NickName, "ADMIN");
            ini.IniWriteValue("AuthorityManagement", "AdminNickName", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.AdminNickName, "admin");

            ini.IniWriteValue("AuthorityManagement", "User1NickName", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User1NickName, "User1");
            ini.IniWriteValue("AuthorityManagement", "User2NickName", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User2NickName, "User2");
            ini.IniWriteValue("AuthorityManagement", "User3NickName", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User3NickName, "User3");
            ini.IniWriteValue("AuthorityManagement", "User4NickName", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User4NickName, "User4");
            ini.IniWriteValue("AuthorityManagement", "User5NickName", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User5NickName, "User5");
            #endregion

            #region Default = { CurrAdminAccount = "admin" }
            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.CurrAdminAccount  = "admin";

            // CurrAdminAccount starts as the same name as AdminAccount.
            ini.IniWriteValue("AuthorityManagement", "CurrAdminAccount", currPath, fileName, ST_Define.ptt_ValueStruct.PTT_Aut_Stru.CurrAdminAccount, "admin");
            #endregion
            #endregion
        }
        public void ReadSetConfig(string currPath, string fileName)
        {
            // Loads the language first and then the connection settings, both from the same folder
            // and file.
            ReadCommLanguageConfigINI(currPath, fileName);
            ReadCommConnectConfigINI(currPath, fileName);
        }
        public void ReadSetAuthorityConfig(string currPath, string fileName)
        {
            // Authority settings are loaded apart from ReadSetConfig, so the caller can point them
            // at a different file.
            ReadCommAuthorityConfigINI(currPath, fileName);
        }
        public void ReadCommLanguageConfigINI(string currPath, string fileName)
        {
            string languageString = ini.IniReadValue("Common", "Language", currPath, fileName);
            // The stored string (TW in the defaults) becomes a language number through
            // LanguageStringTurnType.
            ST_Define.conn_valueStruct.CommConnectStru.LanguageType = PTT_UI_Common.Instance().LanguageStringTurnType(languageString);
        }
        public void WriteCommLanguageConfigToINI(string currPath, string fileName, ConnectValueStruct conn_valueStruct)
        {
            // The combo box index is used directly as the language number, so the combo's item
            // order must match the util.language values.
            conn_valueStruct.CommConnectStru.LanguageType = SmartTools_Form.Instance().Setting_language_combox.SelectedIndex;
            string languageString = PTT_UI_Common.Instance().LanguageTypeTurnString(conn_valueStruct.CommConnectStru.LanguageType);
            // Stored back as a string in the Common section under Language, which is the key
            // ReadCommLanguageConfigINI reads.
            ini.IniWriteValue("Common", "Language", currPath, fileName, languageString, "EN");
        }
    }
}
