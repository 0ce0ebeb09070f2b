/*
 * Resets the shared PTM state at startup, gates log writes and splits barcode strings into fields.
 * It also steps through the block-by-block save, read, read-all and write-all sequences, and
 * writes default settings to INI files and reads them back. Almost all data lives in the static
 * ST_Define structures (ptm_ValueStruct, conn_valueStruct), so the methods talk to each other
 * through flags and fields rather than return values. A caller starts a sequence by setting
 * SaveFlag or ReadFlag to a step index; each later call sends one block command and moves the flag
 * forward. Once the flag passes BK_MAX, the call sets IsSave or IsLoad and clears the flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using System.Windows.Forms;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.Comm;

namespace Form_MAIN.Src.Controller
{
    partial class Controller_PTM
    {
        #region UI initial

        /// <summary>
        /// IniSetup instance used for every INI read and write in this class.
        /// </summary>
        private readonly IniSetup ini = new IniSetup();

        /// <summary>
        /// Created in SetForm and handed to ConfToCSV when the read-all sequence finishes.
        /// </summary>
        public SaveFileDialog ExportImportSfd;
        /// <summary>
        /// Last valid step index for SaveFlag and ReadFlag, equal to the number of names in the
        /// BlockID enum. Steps run from 1 to BK_MAX, and a flag greater than BK_MAX marks the
        /// sequence as done.
        /// </summary>
        public int BK_MAX = Enum.GetNames(typeof(BlockID)).Count();

        /// <summary>
        /// Maps a step index to the block number put into the command: step 1 sends block 8, and
        /// steps 2 to 8 send blocks 1 to 7. Any step whose key is missing here throws
        /// KeyNotFoundException when it is looked up.
        /// </summary>
        public Dictionary<int, int> BK_RW_dict = new Dictionary<int, int>()
        {
            {1,8},{2,1},{3,2},{4,3},{5,4},{6,5},{7,6},{8,7}
        };

        /// <summary>
        /// SetForm clears the process flags and creates the dialog; FastenDataInit then zeroes the
        /// counters and the grid list.
        /// </summary>
        public Controller_PTM()
        {
            SetForm();
            FastenDataInit();
        }

        public void SetForm()
        {
            #region check flag           
            // Every sequence and status flag goes back to idle, so no load, save, reread or grid
            // update looks in progress.
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsMustAddDataGrid = false;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag = false;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsReadFishishFlag = false;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsAllReread = false;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsLoad = false;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsSave = false;

            // SaveFlag and ReadFlag at 0 make all four process-control methods return without
            // doing anything until a caller sets them.
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag = 0;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ReadFlag = 0;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsResetRunning = false;
            // The reset timer baseline is the moment of construction; ResetType and ResetReqCount
            // also start at 0.
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ResetStartTime = DateTime.Now;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ResetType = 0;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ResetReqCount = 0;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.AllowExportImportCount = 0;

            // The connection state starts as disconnected, with no pending connection requests.
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsConnected = false;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ConnectedReqCount = 0;
            ST_Define.ptm_ValueStruct.PTM_DC_Stru.IsSyncGroupToTools = false;


            // No barcode is current after initialization.
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.Barcode = "";

            // Each call to SetForm replaces the dialog instance that ReadAllProcessControl later
            // passes to ConfToCSV.
            ExportImportSfd = new SaveFileDialog();
            #endregion
        }

        //其他初始化
        private void FastenDataInit()
        {
            // Barcode selection, outgoing instruction number and received count all start at 0.
            ST_Define.ptm_ValueStruct.PTM_CMDStru.CurrSelBarcodeNum = 0;
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 0;
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.RecvivedNo = 0;

            // The OK, NG and all-OK result counters and the auto-save state start from zero.
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.NG_Count = 0;
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.OK_Count = 0;
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.OKALL_Count = 0;
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.IsFirstAutoSave = false;
            // A new empty list replaces any earlier grid row data instead of clearing the old list
            // in place.
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.DataGridValueInfoList = new List<string[]>();
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.LastAutoSaveBinningNum = 0;
        }
        #endregion

        /// <summary>
        /// Opens or closes the progress dialog, which doesn't block the caller. Exceptions are
        /// swallowed, so a failed open or close is silent. Either way, AllowExportImportCount is
        /// reset to 0.
        /// </summary>
        public void IsOpenCircularProgress(bool isOpen)
        {
            try
            {
                ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.AllowExportImportCount = 0;
                if (isOpen)
                {
                    ProgressBarDialog_Form.Open();
                }
                else
                {
                    ProgressBarDialog_Form.CloseShown();
                }
            }
            catch { }
            finally { GC.Collect(2, GCCollectionMode.Optimized); }
        }

        #region Log

        /// <summary>
        /// Turns the INI language code into LanguageType: "EN" gives 0, "TW" gives 1, "CN" gives 2.
        /// The match is case-sensitive, so "tw", an empty string or null all fall back to 0.
        /// </summary>
        private int LanguageStringTurnType(string str)
        {
            switch (str)
            {
                case "EN": return 0;
                case "TW": return 1;
                case "CN": return 2;
                default: return 0;
            }
        }

        /// <summary>
        /// Inverse of LanguageStringTurnType for 0 to 2; any other value, for example 5, becomes
        /// "EN".
        /// </summary>
        private string LanguageTypeTurnString(int type)
        {
            switch (type)
            {
                case 0: return "EN";
                case 1: return "TW";
                case 2: return "CN";
                default: return "EN";
            }
        }

        private string HighLevelLogPath;
        /// <summary>
        /// Picks the log checkbox on the UI panel for the current LanguageType and returns without
        /// writing if it is unchecked. A LanguageType outside 0 to 2 matches no case, so the text
        /// is written. logFileName is passed on by ref, so whatever commFunc assigns to it reaches
        /// the caller.
        /// </summary>
        public void WriteLogToFile(ref string logFileName, string text)
        {
            switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case 0: { if (!SmartTools_Form.Instance().PTM_UI.PTM_Log_checkBox.Checked) { return; } break; }
                case 1: { if (!SmartTools_Form.Instance().PTM_UI_TW.PTM_Log_checkBox.Checked) { return; } break; }
                case 2: { if (!SmartTools_Form.Instance().PTM_UI_CN.PTM_Log_checkBox.Checked) { return; } break; }
            }
            commFunc.WriteLogToFile(ref logFileName, text, "PTM_");
        }

        /// <summary>
        /// Static pass-through with no checkbox check, so it writes whatever the UI state is.
        /// </summary>
        public static void HighLevelWriteLogToFile(ref string logFileName, string text, string title)
        {
            commFunc.HighLevelWriteLogToFile(ref logFileName, text, title);
        }
        #endregion

        #region Dictionary
        /// <summary>
        /// Joins the values under keys dictName+i, for i from addIdx up to dictStr.Count, each with
        /// a leading comma. It then stores the 4-character, zero-padded result of
        /// commFunc.CheckSumFunc under dictName plus setIdx padded to two digits. Example: keys P1
        /// to P3 with values a, b, c, addIdx 1 and setIdx 4 give sum ",a,b,c", stored at "P04". A
        /// missing key in the range throws KeyNotFoundException.
        /// </summary>
        public void SetDictionaryCheckSum(string dictName, int addIdx, int setIdx, ref Dictionary<string, string> dictStr)
        {
            string sum = "";

            for (int i = addIdx; i <= dictStr.Count; i++)
            {
                sum += ",";
                sum += dictStr[dictName + Convert.ToString(i)];
            }
            // Only the target index is padded, so the summed keys read "P1" while the checksum
            // goes to "P04"; setIdx 12 stays "12".
            string temp = dictName + Convert.ToString(setIdx).PadLeft(2, '0');
            dictStr[temp] = commFunc.CheckSumFunc(sum).PadLeft(4, '0');
        }

        /// <summary>
        /// Builds name, a comma, an apostrophe and then value; ("Tool","3") gives "Tool,'3", and
        /// the default value gives "Tool,'".
        /// </summary>
        public string SetCombinationField(string name, string value = "")
        {
            string result = Convert.ToString(name) + ",\'" + value;
            return result;
        }
        #endregion

        #region Set barcode data
        /********************Set barcode data********************/
        public void SetBarcodeData()
        {
            // Reads BarcodeList[i] for i from 1 through its Count, so the entries must sit at
            // indices 1 to Count.
            int listcnt = ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList.Count;
            for (int i = 1; i <= listcnt; i++)
            {
                string strBarcode = ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList[i];
                Console.WriteLine("### group:{0}:{1}", i, strBarcode);
                // Fixed layout: characters 0 to 2 are SEQ, 3 to 4 the program, 5 to 6 the tool, 7
                // to 10 four hex mask digits, and 11 onward the text. A barcode shorter than 11
                // characters throws ArgumentOutOfRangeException.
                ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeTextData[i] = strBarcode.Substring(11);
                ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeSEQ[i] = strBarcode.Substring(0, 3);
                ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeProgram[i] = strBarcode.Substring(3, 2);
                ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeTool[i] = strBarcode.Substring(5, 2);

                string strMask = strBarcode.Substring(7, 4);
                // Padding to 16 characters gives one mask character for each of the 16 text
                // positions.
                strMask = commFunc.HexToIntToBinary(strMask).PadLeft(16, '0');

                char[] barcodeHex = strMask.ToCharArray();
                // Text shorter than 16 characters is filled with '_'. The loop runs over the text
                // length, so the mask string needs at least that many characters.
                char[] barcodeTxt = ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeTextData[i].PadRight(16, '_').ToCharArray();

                for (int j = 0; j < barcodeTxt.Length; j++)
                {
                    // A '0' mask character hides the position with '*', and any other keeps the
                    // text. Example: mask 1111000000000000 with text ABCD gives ABCD************.
                    barcodeTxt[j] = barcodeHex[j] == '0' ? '*' : barcodeTxt[j];
                }

                ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeMaskData[i] = new string(barcodeTxt);
            }
        }
        #endregion

        #region 指令發送流程控制

        /// <summary>
        /// Step function for the save sequence. Starting at SaveFlag, it skips steps whose
        /// SwitchButtonList entry is false and sends PTM_SendCMD203 for the first enabled step's
        /// block. It then stores the following step. Each call sends at most one block, so the
        /// whole sequence needs one call per enabled block plus one to finish.
        /// </summary>
        public void SaveProcessControl()
        {
            if (ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag > 0)
            {
                #region
                // A flag past BK_MAX means the last enabled block was sent on an earlier call, so
                // only the completion flags are set here.
                if (ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag > BK_MAX)
                {
                    ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsSave = true;
                    ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag = 0;
                    return;
                }

                int cnt = ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag;
                Dictionary<int, bool> switchList = ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList;
                // i and cnt move together; a break leaves cnt on the enabled step.
                // SwitchButtonList needs keys from the start step through BK_MAX.
                for (int i = cnt; i <= BK_MAX; i++)
                {
                    if (switchList[i])
                    {
                        break;
                    }
                    else
                    {
                        // The final step is disabled too, so the sequence ends here without
                        // sending anything.
                        if (cnt == BK_MAX)
                        {
                            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsSave = true;
                            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag = 0;
                            return;
                        }
                        cnt += 1;
                    }
                }

                // Example with BK_MAX 8: SaveFlag 2, steps 2 and 3 off, step 4 on → cnt becomes 4,
                // block BK_RW_dict[4] = 3 is sent, and SaveFlag becomes 5.
                PTM_SendCMD203(BK_RW_dict[cnt], 0);
                // Storing cnt+1 makes the next call resume after the block just sent instead of
                // sending it again.
                ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag = cnt + 1;

                #endregion
            }
        }

        /// <summary>
        /// Read counterpart of SaveProcessControl: same skipping and step rules, driven by
        /// ReadFlag; it sends PTM_SendCMD204 and finishes by setting IsLoad.
        /// </summary>
        public void ReadProcessControl()
        {
            if (ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ReadFlag > 0)
            {
                #region
                if (ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ReadFlag > BK_MAX)
                {
                    ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsLoad = true;
                    ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ReadFlag = 0;
                    return;
                }
                ;
                int cnt = ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ReadFlag;
                Dictionary<int, bool> switchList = ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList;
                for (int i = cnt; i <= BK_MAX; i++)
                {
                    if (switchList[i])
                    {
                        break;
                    }
                    else
                    {
                        if (cnt == BK_MAX)
                        {
                            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsLoad = true;
                            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ReadFlag = 0;
                            return;
                        }
                        cnt += 1;
                    }
                }

                // The second argument 0 is passed the same way as in the save path.
                PTM_SendCMD204(BK_RW_dict[cnt], 0);
                ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ReadFlag = cnt + 1;
                #endregion
            }
        }

        /// <summary>
        /// Works like ReadProcessControl but sends PTM_SendCMD204_ReadAll. Both finishing paths
        /// call ConfToCSV after clearing ReadFlag, so the export runs once, at the end of the
        /// sequence.
        /// </summary>
        public void ReadAllProcessControl()
        {
            if (ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ReadFlag > 0)
            {
                #region
                if (ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ReadFlag > BK_MAX)
                {
                    ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsLoad = true;
                    ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ReadFlag = 0;
                    Console.WriteLine("> End");
                    // The export uses the dialog created in SetForm.
                    ConfToCSV(ExportImportSfd);
                    return;
                }
                ;
                int cnt = ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ReadFlag;
                Dictionary<int, bool> switchList = ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList;
                for (int i = cnt; i <= BK_MAX; i++)
                {
                    if (switchList[i])
                    {
                        break;
                    }
                    else
                    {
                        if (cnt == BK_MAX)
                        {
                            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsLoad = true;
                            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ReadFlag = 0;
                            Console.WriteLine("= End");
                            // Same export as the normal finish, reached when the trailing steps
                            // are all disabled.
                            ConfToCSV(ExportImportSfd);
                            return;
                        }
                        cnt += 1;
                    }
                }

                // Block numbers come from BK_RW_dict, so the first step reads block 8.
                PTM_SendCMD204_ReadAll(BK_RW_dict[cnt], 0);
                Console.WriteLine(" @@@@@@@@@@@@@@@@@@@@@@@@@@ Send BK:{0}", BK_RW_dict[cnt]);

                ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ReadFlag = cnt + 1;
                #endregion
            }
        }

        /// <summary>
        /// Write-all counterpart of SaveProcessControl, using PTM_SendCMD203_WriteAll. When it
        /// finishes, it also closes the progress dialog and shows a success message in the current
        /// language.
        /// </summary>
        public void WriteAllProcessControl()
        {
            if (ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag > 0)
            {
                #region
                if (ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag > BK_MAX)
                {
                    ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsSave = true;
                    ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag = 0;
                    IsOpenCircularProgress(false);

                    string uiText = string.Empty;
                    string uiCaption = string.Empty;

                    // A LanguageType outside 0 to 2 matches no case and leaves text and caption
                    // empty.
                    switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                    {
                        case 0:
                            uiText = "Import profile successfully!";
                            uiCaption = "Import";
                            break;
                        case 1:
                            uiText = "匯入設定檔成功!";
                            uiCaption = "匯入";
                            break;
                        case 2:
                            uiText = "汇入设定档成功!";
                            uiCaption = "汇入";
                            break;

                    }

                    // MessageBox.Show is modal and returns only after the user presses OK.
                    MessageBox.Show(uiText, uiCaption, MessageBoxButtons.OK);

                    return;
                }

                int cnt = ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag;
                Dictionary<int, bool> switchList = ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList;
                for (int i = cnt; i <= BK_MAX; i++)
                {
                    if (switchList[i])
                    {
                        break;
                    }
                    else
                    {
                        // Unlike the other three methods, the all-disabled tail does not finish
                        // inline. It sets SaveFlag past BK_MAX and calls itself once, so the
                        // completion branch above closes the dialog and shows the message.
                        if (cnt == BK_MAX)
                        {
                            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag = BK_MAX + 1;
                            WriteAllProcessControl();
                            return;
                        }
                        cnt += 1;
                    }
                }

                // Sends the enabled step's block; SaveFlag is advanced right after.
                PTM_SendCMD203_WriteAll(BK_RW_dict[cnt], 0);
                Console.WriteLine(" @@@@@@@@@@@@@@@@@@@@@@@@@@ Send Write BK:{0}", BK_RW_dict[cnt]);
                ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag = cnt + 1;

                #endregion
            }
        }

        #endregion

        #region Set default value

        /// <summary>
        /// For each setting, the default is first put into the ST_Define field and then written to
        /// the named INI section and key. IniWriteValue gets the value followed by a second
        /// argument equal to the same default. The last key of each section (Logo, StopBits, Port)
        /// is written with "\r\n" appended, while the field keeps the plain value.
        /// </summary>
        public void WriteDefaultCommonComfig(string currPath, string fileName)
        {
            #region [SerialPort]          
            ST_Define.conn_valueStruct.CommConnectStru.ConnectType = "RS232";
            // ReadCommConnectConfigINI reads this same "CommnetType" key, so the spelling must
            // stay the same in both places for the value to round-trip.
            ini.IniWriteValue("Common", "CommnetType", currPath, fileName, ST_Define.conn_valueStruct.CommConnectStru.ConnectType,
                "RS232");

            // Field value 1 and INI text "TW" agree with LanguageStringTurnType and
            // LanguageTypeTurnString.
            ST_Define.conn_valueStruct.CommConnectStru.LanguageType = 1;
            ini.IniWriteValue("Common", "Language", currPath, fileName, "TW", "TW");


            ST_Define.conn_valueStruct.CommConnectStru.Logo = "Elredex";
            ini.IniWriteValue("Common", "Logo", currPath, fileName,
                ST_Define.conn_valueStruct.CommConnectStru.Logo + "\r\n", "Elredex\r\n");

            // Serial settings are kept as strings and read back as strings by
            // ReadCommConnectConfigINI.
            ST_Define.conn_valueStruct.SerialStru.PortName = "COM4";
            ST_Define.conn_valueStruct.SerialStru.BaudRate = "115200";
            ST_Define.conn_valueStruct.SerialStru.Parity = "None";
            ST_Define.conn_valueStruct.SerialStru.DataBits = "8";
            ST_Define.conn_valueStruct.SerialStru.StopBits = "Two";

            ini.IniWriteValue("SerialPort", "PortName", currPath, fileName, ST_Define.conn_valueStruct.SerialStru.PortName,
                "COM4");
            ini.IniWriteValue("SerialPort", "BaudRate", currPath, fileName, ST_Define.conn_valueStruct.SerialStru.BaudRate,
                "115200");
            ini.IniWriteValue("SerialPort", "Parity", currPath, fileName, ST_Define.conn_valueStruct.SerialStru.Parity,
                "None");
            ini.IniWriteValue("SerialPort", "DataBits", currPath, fileName, ST_Define.conn_valueStruct.SerialStru.DataBits,
                "8");
            ini.IniWriteValue("SerialPort", "StopBits", currPath, fileName,
                ST_Define.conn_valueStruct.SerialStru.StopBits + "\r\n", "Two\r\n");
            #endregion

            #region [Ethernet]
            // The Ethernet address and port are also stored as plain strings.
            ST_Define.conn_valueStruct.EhternetStru.IP = "192.168.0.7";
            ST_Define.conn_valueStruct.EhternetStru.Port = "23";
            ini.IniWriteValue("Ethernet", "IP", currPath, fileName, ST_Define.conn_valueStruct.EhternetStru.IP, "192.168.0.7");
            ini.IniWriteValue("Ethernet", "Port", currPath, fileName, ST_Define.conn_valueStruct.EhternetStru.Port + "\r\n",
                "23\r\n");
            #endregion
        }

        /// <summary>
        /// Writes the default authority section: one admin account and five user accounts, each set
        /// in ST_Define first and then written to the INI. Password values are stored exactly as
        /// the literal strings shown, with no transformation here. The current Identity and
        /// NickName start as the admin entries.
        /// </summary>
        public void WriteDefaultCommonAuthorityComfig(string currPath, string fileName)
        {
            #region [AuthorityManagement]

            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminAccount = "admin";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminPassword = "cpC3kwO6kPDarm3diIz2gi==";
            ini.IniWriteValue("AuthorityManagement", "AdminAccount", currPath, fileName,
                ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminAccount, "admin");
            ini.IniWriteValue("AuthorityManagement", "AdminPassword", currPath, fileName,
                ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminPassword, "cpC3kwO6kPDarm3diIz2gi==");

            // The five user accounts share one password string.
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1Account = "user1";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1Password = "UCpdPxEfg9E=";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2Account = "user2";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2Password = "UCpdPxEfg9E=";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3Account = "user3";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3Password = "UCpdPxEfg9E=";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4Account = "user4";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4Password = "UCpdPxEfg9E=";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5Account = "user5";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5Password = "UCpdPxEfg9E=";

            ini.IniWriteValue("AuthorityManagement", "User1Account", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1Account,
                "user1");
            ini.IniWriteValue("AuthorityManagement", "User1Password", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1Password,
                "UCpdPxEfg9E=");
            ini.IniWriteValue("AuthorityManagement", "User2Account", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2Account,
                "user2");
            ini.IniWriteValue("AuthorityManagement", "User2Password", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2Password,
                "UCpdPxEfg9E=");
            ini.IniWriteValue("AuthorityManagement", "User3Account", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3Account,
                "user3");
            ini.IniWriteValue("AuthorityManagement", "User3Password", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3Password,
                "UCpdPxEfg9E=");
            ini.IniWriteValue("AuthorityManagement", "User4Account", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4Account,
                "user4");
            ini.IniWriteValue("AuthorityManagement", "User4Password", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4Password,
                "UCpdPxEfg9E=");
            ini.IniWriteValue("AuthorityManagement", "User5Account", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5Account,
                "user5");
            ini.IniWriteValue("AuthorityManagement", "User5Password", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5Password,
                "UCpdPxEfg9E=");

            // Only the admin entry gets "ADMIN"; all five users get "GENERAL".
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.Identity = "ADMIN";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminIdentity = "ADMIN";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1Identity = "GENERAL";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2Identity = "GENERAL";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3Identity = "GENERAL";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4Identity = "GENERAL";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5Identity = "GENERAL";

            ini.IniWriteValue("AuthorityManagement", "Identity", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.Identity,
                "ADMIN");
            ini.IniWriteValue("AuthorityManagement", "AdminIdentity", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminIdentity,
                "ADMIN");
            ini.IniWriteValue("AuthorityManagement", "User1Identity", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1Identity,
                "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User2Identity", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2Identity,
                "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User3Identity", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3Identity,
                "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User4Identity", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4Identity,
                "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User5Identity", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5Identity,
                "GENERAL");

            // The current nickname starts as the admin one; users are named User1 to User5.
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.NickName = "ADMIN";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminNickName = "ADMIN";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1NickName = "User1";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2NickName = "User2";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3NickName = "User3";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4NickName = "User4";
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5NickName = "User5";

            ini.IniWriteValue("AuthorityManagement", "NickName", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.NickName,
                "ADMIN");
            ini.IniWriteValue("AuthorityManagement", "AdminNickName", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminNickName,
                "admin");
            ini.IniWriteValue("AuthorityManagement", "User1NickName", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1NickName,
                "User1");
            ini.IniWriteValue("AuthorityManagement", "User2NickName", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2NickName,
                "User2");
            ini.IniWriteValue("AuthorityManagement", "User3NickName", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3NickName,
                "User3");
            ini.IniWriteValue("AuthorityManagement", "User4NickName", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4NickName,
                "User4");
            ini.IniWriteValue("AuthorityManagement", "User5NickName", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5NickName,
                "User5");

            // The current admin account starts as the default admin account.
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.CurrAdminAccount = "admin";
            ini.IniWriteValue("AuthorityManagement", "CurrAdminAccount", currPath, fileName,
                ST_Define.ptm_ValueStruct.PTM_Aut_Stru.CurrAdminAccount, "admin");
            #endregion
        }
        #endregion

        #region Get & Set Config
        /// <summary>
        /// Loads the language setting and then the connection settings into ST_Define from the same
        /// INI file.
        /// </summary>
        public void ReadSetConfig(string currPath, string fileName)
        {
            ReadCommLanguageConfigINI(currPath, fileName);
            ReadCommConnectConfigINI(currPath, fileName);

        }

        /// <summary>
        /// Loads only the authority settings.
        /// </summary>
        public void ReadSetAuthorityConfig(string currPath, string fileName)
        {
            ReadCommAuthorityConfigINI(currPath, fileName);
        }

        /// <summary>
        /// A missing or unknown language code ends up as LanguageType 0 through
        /// LanguageStringTurnType.
        /// </summary>
        public void ReadCommLanguageConfigINI(string currPath, string fileName)
        {
            string Language = ini.IniReadValue("Common", "Language", currPath, fileName);
            ST_Define.conn_valueStruct.CommConnectStru.LanguageType = LanguageStringTurnType(Language);
        }

        /// <summary>
        /// The written language comes from the conn_valueStruct argument, not from ST_Define.
        /// </summary>
        public void WriteCommLanguageConfigToINI(string currPath, string fileName, ConnectValueStruct conn_valueStruct)
        {
            string language = LanguageTypeTurnString(conn_valueStruct.CommConnectStru.LanguageType);
            ini.IniWriteValue("Common", "Language", currPath, fileName, language, "EN");
        }

        /// <summary>
        /// Copies each INI value into ST_Define as raw text, with no parsing or range check.
        /// </summary>
        public void ReadCommConnectConfigINI(string currPath, string fileName)
        {
            #region [SerialPort]
            ST_Define.conn_valueStruct.SerialStru.PortName = ini.IniReadValue("SerialPort", "PortName", currPath, fileName);
            ST_Define.conn_valueStruct.SerialStru.BaudRate = ini.IniReadValue("SerialPort", "BaudRate", currPath, fileName);
            ST_Define.conn_valueStruct.SerialStru.Parity = ini.IniReadValue("SerialPort", "Parity", currPath, fileName);
            ST_Define.conn_valueStruct.SerialStru.DataBits = ini.IniReadValue("SerialPort", "DataBits", currPath, fileName);
            ST_Define.conn_valueStruct.SerialStru.StopBits = ini.IniReadValue("SerialPort", "StopBits", currPath, fileName);
            #endregion

            #region [Common]
            ST_Define.conn_valueStruct.CommConnectStru.ConnectType = ini.IniReadValue("Common", "CommnetType", currPath, fileName);
            #endregion

            #region [Ethernet]
            ST_Define.conn_valueStruct.EhternetStru.IP = ini.IniReadValue("Ethernet", "IP", currPath, fileName);
            ST_Define.conn_valueStruct.EhternetStru.Port = ini.IniReadValue("Ethernet", "Port", currPath, fileName);
            #endregion

            #region [Log]
            // A flag is true only when the INI text is exactly "true"; "True", "1" or a missing
            // key all give false.
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LogVisible = ini.IniReadValue("Log", "Visible", currPath, fileName) == "true" ? true : false;
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LogCheck = ini.IniReadValue("Log", "Checked", currPath, fileName) == "true" ? true : false;
            #endregion

        }

        #endregion


    }
}
