/*
 * Handles one exchange with a tightening controller. Incoming ANS204 replies are parsed into the
 * shared ST_Define.ptm_ValueStruct state, and when IsUpdateCommandBarFlag is set, the panel for
 * the current language is refreshed on the form's UI thread. The CMD205 senders each build a
 * numbered dictionary from the instruction counter, the current clock and a three-digit
 * instruction code. They have SetDictionaryCheckSum fill it in, join it into a command string,
 * record it in LastCMD and send it. PTM_RecvANS205 routes the matching replies by break number.
 * Those handlers log and call CheckRecvANS, then some store versions, SD card text or MAC scan
 * slots, and one calls ResetControllerStart.
 */
using System;
using System.Collections.Generic;
using Form_MAIN.Src.Model;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using System.Windows.Forms;

namespace Form_MAIN.Src.Controller
{
    partial class Controller_PTM
    {
        /// <summary>
        /// One static instance, shared by every Controller_PTM, used only to join each command
        /// dictionary's values into the outgoing string.
        /// </summary>
        private static readonly CommFunction commFunc = new CommFunction();

        #region ANS 204
        #region 對外輸出 指示0 (BK6)
        /// <summary>
        /// Reads the external output reply. list[17] is the current group, list[18] to list[22] are
        /// groups 1 to 5, and the current group's value is then split into six two-character pin
        /// fields.
        /// </summary>
        private void RecvANS204_ExtOutput(string[] list)
        {
            Console.WriteLine("Recv ANS204(BK6) Length = {0}", list.Length);
            CheckRecvANS(list);

            ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputCurrGroup = list[17]; //當前輸出群組
            // OutputPinAllList is indexed from 1, so slot i takes list[17 + i]: group 1 gets
            // list[18] and group 5 gets list[22].
            for (int i = 1; i <= 5; i++)
            {
                ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinAllList[i] = list[17 + i]; // 取得指定輸出群組

            }
            // The group is the one in use, list[17] just received. Only slots 1 to 5 are filled by
            // this reply, so it has to be 1 to 5 to get a value from it.
            int groupNum = Convert.ToInt32(ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputCurrGroup);
            // Convert.ToInt32 throws FormatException if list[17] is not numeric text. A number
            // outside the list's bounds throws when it is used as the index.
            ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinValue = ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinAllList[groupNum]; // 取得指定輸出群組
            string outPutPinStr = ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinValue;
            Console.WriteLine("OutputPin:{0}", outPutPinStr);
            // Each pin is two characters at offset (i - 1) * 2: pin 1 is characters 0 to 1 and pin
            // 6 is characters 10 to 11. The group value therefore needs at least 12 characters, or
            // Substring throws ArgumentOutOfRangeException.
            for (int i = 1; i <= 6; ++i)
            {
                ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinSingChar[i] = outPutPinStr.Substring((i - 1) * 2, 2);
            }

            // The parsed values are already stored at this point. The flag only decides whether
            // the panel is told to redisplay them.
            if (!ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag) return;

            // Invoke runs the lambda on the form's UI thread and waits for it, so this receive
            // handler blocks until the panel has finished reading the new values.
            SmartTools_Form.Instance().Invoke(
                (EventHandler)((object e, EventArgs q) => {
                    // LanguageType 1 picks PTM_UI_TW, 2 picks PTM_UI_CN, and any other value falls
                    // back to PTM_UI. The same three-way choice is repeated in each ANS204
                    // handler.
                    switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                    {
                        case 1:
                            // ReadExtOutputList is called before ExtOutputReadSuccess(true), so
                            // the panel reloads the list before it is told the read succeeded.
                            SmartTools_Form.Instance().PTM_UI_TW.ReadExtOutputList();
                            SmartTools_Form.Instance().PTM_UI_TW.ExtOutputReadSuccess(true);
                            break;
                        case 2:
                            SmartTools_Form.Instance().PTM_UI_CN.ReadExtOutputList();
                            SmartTools_Form.Instance().PTM_UI_CN.ExtOutputReadSuccess(true);
                            break;
                        default:
                            SmartTools_Form.Instance().PTM_UI.ReadExtOutputList();
                            SmartTools_Form.Instance().PTM_UI.ExtOutputReadSuccess(true);
                            break;
                    }
                }));
        }
        #endregion

        #region 程序 指示0 (BK7)
        /// <summary>
        /// Parses one program record. list[15] is the program number, list[17] to list[23] and
        /// list[26] to list[27] are the fields, and list[24] and list[25] are skipped.
        /// </summary>
        private void RecvANS204_Program(string[] list)
        {
            Console.WriteLine("Recv ANS204(BK7) Length = {0}", list.Length);
            CheckRecvANS(list);

            // In export mode each reply is stored as a new PTM_Program under its number in
            // ProgramList, and the method returns early. The UI is not refreshed, so many programs
            // can be collected in a row.
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.IsExportCSVConfigFlag)
            {
                // This is used as the ProgramList key, so non-numeric text throws FormatException
                // before anything is stored.
                int programNumber = Convert.ToInt32(list[15]);


                var recoderTemp = new PTM_Program()
                {
                    ProgramName = list[17],    // 程序名稱
                    AlarmTime = list[18], //未夾警報時間           Byte[6~7]
                    ScrewCount = list[19], //螺釘顆數             Byte[8]
                    Force = list[20], //扭力                Byte[9~14]
                    Impacts = list[21], //衝擊次數Impacts   Byte[15]
                    Limit = list[22], //誤差範圍Limit         Byte[16]
                    IgnoreThread = list[23], //忽續力Ignore_threshold  Byte[17] 
                    RevThread = list[26], //反鎖力Rev_threshold       Byte[20]
                    Prefastening = list[27] //預鎖力Prefastening     Byte[21]
                    /*精度Precision         (Byte[18]
                     * Byte[20]~Byte[21] :保留 
                     *最初速度Initial_speed  (Byte[24]
                     * 細鎖速度Finish_speed   (Byte[25]
                     * 最後速度Final_speed    (Byte[26]
                    馬達極性Polarity        (Byte[27]
                    勁度係數Rigidity        (Byte[28]
                    單位UnitMode1         (Byte[29]
                    延遲時間Delay_time      (Byte[30] 另外 Byte[24]~Byte[25],Byte[27]~Byte[30]: 保留 
                    備註Comments            (Byte[31~132]*/
                };
                // A repeated program number replaces the earlier PTM_Program under that key.
                ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramList[programNumber] = recoderTemp;
                return;
            }
            else
            {
                // Outside export mode there is only one current program. Its number goes into both
                // Load and Write, and its fields overwrite PTM_Pro_Stru.
                ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Load = list[15];
                ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Write = list[15];

                ST_Define.ptm_ValueStruct.PTM_Pro_Stru.ProgramName = list[17];
                ST_Define.ptm_ValueStruct.PTM_Pro_Stru.AlarmTime = list[18];
                ST_Define.ptm_ValueStruct.PTM_Pro_Stru.ScrewCount = list[19];
                ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Force = list[20];
                ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Impacts = list[21];
                ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Limit = list[22];
                ST_Define.ptm_ValueStruct.PTM_Pro_Stru.IgnoreThread = list[23];
                ST_Define.ptm_ValueStruct.PTM_Pro_Stru.RevThread = list[26];
                ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Prefastening = list[27];
            }
            // Only the non-export path reaches this refresh, because the export branch has already
            // returned.
            if (!ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag)
                return;

            SmartTools_Form.Instance().Invoke(
                (EventHandler)((object e, EventArgs q) => {
                    switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                    {
                        case 1:
                            SmartTools_Form.Instance().PTM_UI_TW.ReadProgramList();
                            SmartTools_Form.Instance().PTM_UI_TW.ProgramReadSuccess(true);
                            break;
                        case 2:
                            SmartTools_Form.Instance().PTM_UI_CN.ReadProgramList();
                            SmartTools_Form.Instance().PTM_UI_CN.ProgramReadSuccess(true);
                            break;
                        default:
                            SmartTools_Form.Instance().PTM_UI.ReadProgramList();
                            SmartTools_Form.Instance().PTM_UI.ProgramReadSuccess(true);
                            break;
                    }
                }));
        }
        #endregion

        #region 程序名稱 指示0 (BK8)
        //程序名稱輪詢
        private void RecvANS204_ProgramName(string[] list)
        {
            // Fills ProgramNameList from a batch reply. list[15] is the first index, list[16] is
            // the count, and names start at list[17].
            Console.WriteLine("Recv ANS204(BK8) Length = {0}", list.Length);
            CheckRecvANS(list);

            // Both header fields are parsed as integers. Non-numeric text throws before any name
            // is stored.
            int start = Convert.ToInt32(list[15]);
            int amount = Convert.ToInt32(list[16]);
            // For example, start 5 and amount 3 copy list[17], list[18] and list[19] into slots 5,
            // 6 and 7. An amount of 0 or less copies nothing.
            for (int i = 0; i < amount; i++)
            {
                int index = start + i;
                // The loop stops at the first index IsIndexInRange rejects, or once the reply runs
                // out of fields. A short or out-of-range batch fills only what fits.
                if (!IsIndexInRange(ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramNameList, index) || 17 + i >= list.Length)
                    break;
                ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramNameList[index] = list[17 + i];
            }

            // This compares the raw header text, not the parsed numbers. The UI refresh runs only
            // when the start field is exactly "91" or the count field is exactly "09"; other
            // batches just update ProgramNameList.
            if (list[15] == "91" || list[16] == "09")
            {
                if (!ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag)
                    return;

                SmartTools_Form.Instance().Invoke(
                (EventHandler)((object e, EventArgs q) => {
                    switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                    {
                        case 1:
                            SmartTools_Form.Instance().PTM_UI_TW.ReadProgNameList();
                            SmartTools_Form.Instance().PTM_UI_TW.ProgNameReadSuccess(true);
                            break;
                        case 2:
                            SmartTools_Form.Instance().PTM_UI_CN.ReadProgNameList();
                            SmartTools_Form.Instance().PTM_UI_CN.ProgNameReadSuccess(true);
                            break;
                        default:
                            SmartTools_Form.Instance().PTM_UI.ReadProgNameList();
                            SmartTools_Form.Instance().PTM_UI.ProgNameReadSuccess(true);
                            break;
                    }
                }));
            }
        }
        #endregion
        #endregion

        #region 指令 BK205 - ANS205
        /// <summary>
        /// Maps a break number to one CMD205 sender. Numbers not listed here send nothing.
        /// </summary>
        public void PTM_SendCMD205(int bkNumber)
        {
            switch (bkNumber)
            {
                case 1: SendCMD205_ConnectMode(); break;
                case 4: SendCMD205_SettingMode(); break;
                case 11: SendCMD205_ToolMacScanStatus(true); break;
                case 12: SendCMD205_ToolMacScanStatus(false); break;
                // Break numbers 241, 242 and 243 all send instruction 024, with default type 1, 2
                // or 3 in str14.
                case 241:
                    SendCMD205_DefaultSetting(1);
                    // ResetType is set only after the command has been handed to SendData. Case
                    // 243 sends type 3 and leaves ResetType as it was.
                    ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ResetType = 1; //to reset volume
                    break;
                case 242:
                    SendCMD205_DefaultSetting(2);
                    ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ResetType = 2; //to reset audio strength
                    break;
                case 243: SendCMD205_DefaultSetting(3); break;
                case 30: SendCMD205_GetMCBCCB_Ver(); break;
                case 32: SendCMD205_GetController_Ver(); break;
                case 33: SendCMD205_Get_SDcardCapacity(); break;
                case 62: SendCMD205_SyncGroupToTools(); break;
            }
        }
        /// <summary>
        /// Sends instruction 001. Every CMD205 sender below uses this layout: str01 to str09 hold
        /// the command name, the clock and two sums; str10 is the checksum slot; str11 is the
        /// counter; str12 is 1; str13 is the instruction code.
        /// </summary>
        public void SendCMD205_ConnectMode()
        {
            // The counter is shared by every sender and runs from 1 to 255. At 255 the increment
            // gives 256, which wraps to 1, so a 0 is never sent after the wrap.
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo++;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1; //要大於零

            // The clock is read once, so all six time fields and both sums come from the same
            // instant.
            DateTime dt = DateTime.Now;
            Int32 nowYear = dt.Year;
            Int32 nowMonth = dt.Month;
            Int32 nowDay = dt.Day;
            Int32 nowHour = dt.Hour;
            Int32 nowMinute = dt.Minute;
            Int32 nowSecond = dt.Second;
            // CheckSumData1 adds year, month, day, hour, minute and second as plain integers.
            // CheckSumData2 is that sum plus a fixed 5438, and both go out as unpadded decimal
            // text in str08 and str09.
            Int32 CheckSumData1 = nowYear + nowMonth + nowDay + nowHour + nowMinute + nowSecond; //Control_CheckSumData1
            Int32 CheckSumData2 = CheckSumData1 + 5438; //Control_CheckSumData2

            // The year is formatted to four digits and the other fields to two, so a month of 7
            // becomes "07". The counter is padded to three digits, so 5 becomes "005".
            Dictionary<string, string> sendDataDict = new Dictionary<string, string>
            {
                {"str01", "CMD205"},
                {"str02", string.Format("{0:0000}", Convert.ToDouble(nowYear))},
                {"str03", string.Format("{0:00}", Convert.ToDouble(nowMonth))},
                {"str04", string.Format("{0:00}", Convert.ToDouble(nowDay))},
                {"str05", string.Format("{0:00}", Convert.ToDouble(nowHour))},
                {"str06", string.Format("{0:00}", Convert.ToDouble(nowMinute))},
                {"str07", string.Format("{0:00}", Convert.ToDouble(nowSecond))},
                {"str08", Convert.ToString(CheckSumData1)},
                {"str09", Convert.ToString(CheckSumData2)},
                {"str10", ""}, //checksum

                {"str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0')},
                {"str12", Convert.ToString(1)},
                {"str13", Convert.ToString(1).PadLeft(3, '0')}
            };
            // str10 starts empty. The dictionary is passed by ref with the prefix "str" and the
            // numbers 11 and 10 after every field is in place and before it is joined, so this
            // call must stay between building and joining.
            SetDictionaryCheckSum("str", 11, 10, ref sendDataDict);

            string cmd = commFunc.DictionaryValueToString(sendDataDict);
            Console.WriteLine("Send Ctrl CMD205({0}) = {1}", sendDataDict["str13"], cmd);
            // The exact string is stored in LastCMD before SendData is called.
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = cmd;

            SendData(cmd);
        }
        /// <summary>
        /// Same layout as SendCMD205_ConnectMode, with instruction code 004 in str13.
        /// </summary>
        public void SendCMD205_SettingMode()
        {
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo++;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1; //要大於零

            DateTime dt = DateTime.Now;
            Int32 nowYear = dt.Year;
            Int32 nowMonth = dt.Month;
            Int32 nowDay = dt.Day;
            Int32 nowHour = dt.Hour;
            Int32 nowMinute = dt.Minute;
            Int32 nowSecond = dt.Second;
            Int32 CheckSumData1 = nowYear + nowMonth + nowDay + nowHour + nowMinute + nowSecond; //Control_CheckSumData1
            Int32 CheckSumData2 = CheckSumData1 + 5438; //Control_CheckSumData2

            Dictionary<string, string> sendDataDict = new Dictionary<string, string>
            {
                {"str01", "CMD205"},
                {"str02", string.Format("{0:0000}", Convert.ToDouble(nowYear))},
                {"str03", string.Format("{0:00}", Convert.ToDouble(nowMonth))},
                {"str04", string.Format("{0:00}", Convert.ToDouble(nowDay))},
                {"str05", string.Format("{0:00}", Convert.ToDouble(nowHour))},
                {"str06", string.Format("{0:00}", Convert.ToDouble(nowMinute))},
                {"str07", string.Format("{0:00}", Convert.ToDouble(nowSecond))},
                {"str08", Convert.ToString(CheckSumData1)},
                {"str09", Convert.ToString(CheckSumData2)},
                {"str10", ""}, //checksum

                {"str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0')},
                {"str12", Convert.ToString(1)},
                {"str13", Convert.ToString(4).PadLeft(3, '0')}
            };
            SetDictionaryCheckSum("str", 11, 10, ref sendDataDict);

            string cmd = commFunc.DictionaryValueToString(sendDataDict);
            Console.WriteLine("Send Ctrl CMD205({0}) = {1}", sendDataDict["str13"], cmd);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = cmd;

            SendData(cmd);
        }
        /// <summary>
        /// One sender covers two instructions: true sends 011 and false sends 012, both padded to
        /// three digits.
        /// </summary>
        public void SendCMD205_ToolMacScanStatus(bool isScan)
        {
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo++;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1; //要大於零

            DateTime dt = DateTime.Now;
            Int32 nowYear = dt.Year;
            Int32 nowMonth = dt.Month;
            Int32 nowDay = dt.Day;
            Int32 nowHour = dt.Hour;
            Int32 nowMinute = dt.Minute;
            Int32 nowSecond = dt.Second;
            Int32 CheckSumData1 = nowYear + nowMonth + nowDay + nowHour + nowMinute + nowSecond; //Control_CheckSumData1
            Int32 CheckSumData2 = CheckSumData1 + 5438; //Control_CheckSumData2

            // The choice is made before the dictionary is built, because str13 is taken from ins.
            string ins = isScan ? Convert.ToString(11) : Convert.ToString(12);
            ins = ins.PadLeft(3, '0');

            Dictionary<string, string> sendDataDict = new Dictionary<string, string>
            {
                {"str01", "CMD205"},
                {"str02", string.Format("{0:0000}", Convert.ToDouble(nowYear))},
                {"str03", string.Format("{0:00}", Convert.ToDouble(nowMonth))},
                {"str04", string.Format("{0:00}", Convert.ToDouble(nowDay))},
                {"str05", string.Format("{0:00}", Convert.ToDouble(nowHour))},
                {"str06", string.Format("{0:00}", Convert.ToDouble(nowMinute))},
                {"str07", string.Format("{0:00}", Convert.ToDouble(nowSecond))},
                {"str08", Convert.ToString(CheckSumData1)},
                {"str09", Convert.ToString(CheckSumData2)},
                {"str10", ""}, //checksum

                {"str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0')},
                {"str12", Convert.ToString(1)},
                {"str13", ins}
            };
            SetDictionaryCheckSum("str", 11, 10, ref sendDataDict);

            string cmd = commFunc.DictionaryValueToString(sendDataDict);
            Console.WriteLine("Send Ctrl CMD205({0}) = {1}", sendDataDict["str13"], cmd);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = cmd;

            SendData(cmd);
        }
        /// <summary>
        /// Sends instruction 024 and adds one more field, str14, with defaultType as unpadded text,
        /// so 1 becomes "1".
        /// </summary>
        public void SendCMD205_DefaultSetting(int defaultType)
        {
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo++;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1; //要大於零

            DateTime dt = DateTime.Now;
            Int32 nowYear = dt.Year;
            Int32 nowMonth = dt.Month;
            Int32 nowDay = dt.Day;
            Int32 nowHour = dt.Hour;
            Int32 nowMinute = dt.Minute;
            Int32 nowSecond = dt.Second;
            Int32 CheckSumData1 = nowYear + nowMonth + nowDay + nowHour + nowMinute + nowSecond; //Control_CheckSumData1
            Int32 CheckSumData2 = CheckSumData1 + 5438; //Control_CheckSumData2

            Dictionary<string, string> sendDataDict = new Dictionary<string, string>
            {
                {"str01", "CMD205"},
                {"str02", string.Format("{0:0000}", Convert.ToDouble(nowYear))},
                {"str03", string.Format("{0:00}", Convert.ToDouble(nowMonth))},
                {"str04", string.Format("{0:00}", Convert.ToDouble(nowDay))},
                {"str05", string.Format("{0:00}", Convert.ToDouble(nowHour))},
                {"str06", string.Format("{0:00}", Convert.ToDouble(nowMinute))},
                {"str07", string.Format("{0:00}", Convert.ToDouble(nowSecond))},
                {"str08", Convert.ToString(CheckSumData1)},
                {"str09", Convert.ToString(CheckSumData2)},
                {"str10", ""}, //checksum

                {"str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0')},
                {"str12", Convert.ToString(1)},
                {"str13", Convert.ToString(24).PadLeft(3, '0')},
                {"str14", defaultType.ToString()}
            };
            SetDictionaryCheckSum("str", 11, 10, ref sendDataDict);

            string cmd = commFunc.DictionaryValueToString(sendDataDict);
            Console.WriteLine("Send Ctrl CMD205({0}) = {1}", sendDataDict["str13"], cmd);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = cmd;

            SendData(cmd);
        }
        /// <summary>
        /// Same layout as SendCMD205_ConnectMode, with instruction code 030. The reply is handled
        /// by RecvANS205_GetMCBCCB_Ver.
        /// </summary>
        public void SendCMD205_GetMCBCCB_Ver()
        {
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo++;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1; //要大於零

            DateTime dt = DateTime.Now;
            Int32 nowYear = dt.Year;
            Int32 nowMonth = dt.Month;
            Int32 nowDay = dt.Day;
            Int32 nowHour = dt.Hour;
            Int32 nowMinute = dt.Minute;
            Int32 nowSecond = dt.Second;
            Int32 CheckSumData1 = nowYear + nowMonth + nowDay + nowHour + nowMinute + nowSecond; //Control_CheckSumData1
            Int32 CheckSumData2 = CheckSumData1 + 5438; //Control_CheckSumData2

            Dictionary<string, string> sendDataDict = new Dictionary<string, string>
            {
                {"str01", "CMD205"},
                {"str02", string.Format("{0:0000}", Convert.ToDouble(nowYear))},
                {"str03", string.Format("{0:00}", Convert.ToDouble(nowMonth))},
                {"str04", string.Format("{0:00}", Convert.ToDouble(nowDay))},
                {"str05", string.Format("{0:00}", Convert.ToDouble(nowHour))},
                {"str06", string.Format("{0:00}", Convert.ToDouble(nowMinute))},
                {"str07", string.Format("{0:00}", Convert.ToDouble(nowSecond))},
                {"str08", Convert.ToString(CheckSumData1)},
                {"str09", Convert.ToString(CheckSumData2)},
                {"str10", ""}, //checksum

                {"str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0')},
                {"str12", Convert.ToString(1)},
                {"str13", Convert.ToString(30).PadLeft(3, '0')}
            };
            SetDictionaryCheckSum("str", 11, 10, ref sendDataDict);

            string cmd = commFunc.DictionaryValueToString(sendDataDict);
            Console.WriteLine("Send Ctrl CMD205({0}) = {1}", sendDataDict["str13"], cmd);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = cmd;

            SendData(cmd);
        }
        /// <summary>
        /// Same layout as SendCMD205_ConnectMode, with instruction code 032. The reply fills
        /// DeviceVer in RecvANS205_GetController_Ver.
        /// </summary>
        public void SendCMD205_GetController_Ver()
        {
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo++;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1; //要大於零

            DateTime dt = DateTime.Now;
            Int32 nowYear = dt.Year;
            Int32 nowMonth = dt.Month;
            Int32 nowDay = dt.Day;
            Int32 nowHour = dt.Hour;
            Int32 nowMinute = dt.Minute;
            Int32 nowSecond = dt.Second;
            Int32 CheckSumData1 = nowYear + nowMonth + nowDay + nowHour + nowMinute + nowSecond; //Control_CheckSumData1
            Int32 CheckSumData2 = CheckSumData1 + 5438; //Control_CheckSumData2

            Dictionary<string, string> sendDataDict = new Dictionary<string, string>
            {
                {"str01", "CMD205"},
                {"str02", string.Format("{0:0000}", Convert.ToDouble(nowYear))},
                {"str03", string.Format("{0:00}", Convert.ToDouble(nowMonth))},
                {"str04", string.Format("{0:00}", Convert.ToDouble(nowDay))},
                {"str05", string.Format("{0:00}", Convert.ToDouble(nowHour))},
                {"str06", string.Format("{0:00}", Convert.ToDouble(nowMinute))},
                {"str07", string.Format("{0:00}", Convert.ToDouble(nowSecond))},
                {"str08", Convert.ToString(CheckSumData1)},
                {"str09", Convert.ToString(CheckSumData2)},
                {"str10", ""}, //checksum

                {"str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0')},
                {"str12", Convert.ToString(1)},
                {"str13", Convert.ToString(32).PadLeft(3, '0')}
            };
            SetDictionaryCheckSum("str", 11, 10, ref sendDataDict);

            string cmd = commFunc.DictionaryValueToString(sendDataDict);
            Console.WriteLine("Send Ctrl CMD205({0}) = {1}", sendDataDict["str13"], cmd);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = cmd;

            SendData(cmd);
        }
        /// <summary>
        /// Same layout as SendCMD205_ConnectMode, with instruction code 033. The reply text is kept
        /// as is in PTM_DI_Stru.SDcard.
        /// </summary>
        public void SendCMD205_Get_SDcardCapacity()
        {
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo++;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1; //要大於零

            DateTime dt = DateTime.Now;
            Int32 nowYear = dt.Year;
            Int32 nowMonth = dt.Month;
            Int32 nowDay = dt.Day;
            Int32 nowHour = dt.Hour;
            Int32 nowMinute = dt.Minute;
            Int32 nowSecond = dt.Second;
            Int32 CheckSumData1 = nowYear + nowMonth + nowDay + nowHour + nowMinute + nowSecond; //Control_CheckSumData1
            Int32 CheckSumData2 = CheckSumData1 + 5438; //Control_CheckSumData2

            Dictionary<string, string> sendDataDict = new Dictionary<string, string>
            {
                {"str01", "CMD205"},
                {"str02", string.Format("{0:0000}", Convert.ToDouble(nowYear))},
                {"str03", string.Format("{0:00}", Convert.ToDouble(nowMonth))},
                {"str04", string.Format("{0:00}", Convert.ToDouble(nowDay))},
                {"str05", string.Format("{0:00}", Convert.ToDouble(nowHour))},
                {"str06", string.Format("{0:00}", Convert.ToDouble(nowMinute))},
                {"str07", string.Format("{0:00}", Convert.ToDouble(nowSecond))},
                {"str08", Convert.ToString(CheckSumData1)},
                {"str09", Convert.ToString(CheckSumData2)},
                {"str10", ""}, //checksum

                {"str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0')},
                {"str12", Convert.ToString(1)},
                {"str13", Convert.ToString(33).PadLeft(3, '0')}
            };
            SetDictionaryCheckSum("str", 11, 10, ref sendDataDict);

            string cmd = commFunc.DictionaryValueToString(sendDataDict);
            Console.WriteLine("Send Ctrl CMD205({0}) = {1}", sendDataDict["str13"], cmd);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = cmd;

            SendData(cmd);
        }
        /// <summary>
        /// Same layout as SendCMD205_ConnectMode, with instruction code 062.
        /// </summary>
        public void SendCMD205_SyncGroupToTools()
        {
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo++;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1; //要大於零

            DateTime dt = DateTime.Now;
            Int32 nowYear = dt.Year;
            Int32 nowMonth = dt.Month;
            Int32 nowDay = dt.Day;
            Int32 nowHour = dt.Hour;
            Int32 nowMinute = dt.Minute;
            Int32 nowSecond = dt.Second;
            Int32 CheckSumData1 = nowYear + nowMonth + nowDay + nowHour + nowMinute + nowSecond; //Control_CheckSumData1
            Int32 CheckSumData2 = CheckSumData1 + 5438; //Control_CheckSumData2

            Dictionary<string, string> sendDataDict = new Dictionary<string, string>
            {
                {"str01", "CMD205"},
                {"str02", string.Format("{0:0000}", Convert.ToDouble(nowYear))},
                {"str03", string.Format("{0:00}", Convert.ToDouble(nowMonth))},
                {"str04", string.Format("{0:00}", Convert.ToDouble(nowDay))},
                {"str05", string.Format("{0:00}", Convert.ToDouble(nowHour))},
                {"str06", string.Format("{0:00}", Convert.ToDouble(nowMinute))},
                {"str07", string.Format("{0:00}", Convert.ToDouble(nowSecond))},
                {"str08", Convert.ToString(CheckSumData1)},
                {"str09", Convert.ToString(CheckSumData2)},
                {"str10", ""}, //checksum

                {"str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0')},
                {"str12", Convert.ToString(1)},
                {"str13", Convert.ToString(62).PadLeft(3, '0')}
            };
            SetDictionaryCheckSum("str", 11, 10, ref sendDataDict);

            string cmd = commFunc.DictionaryValueToString(sendDataDict);
            Console.WriteLine("Send Ctrl CMD205({0}) = {1}", sendDataDict["str13"], cmd);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = cmd;

            SendData(cmd);
        }
        #endregion

        #region ANS 205
        /// <summary>
        /// Routes a CMD205 reply by break number. Both 11 and 12 go to the scan handler, and 24 is
        /// the single reply code for all three default-setting requests. Other numbers are ignored.
        /// </summary>
        public void PTM_RecvANS205(int breakNum, string[] list)
        {
            switch (breakNum)
            {
                case 1: RecvANS205_ConnectMode(list); break;
                case 4: RecvANS205_SettingMode(list); break;
                case 11:
                case 12: RecvANS205_ToolMacScanStatus(list); break;
                case 24: RecvANS205_DefaultSetting(list); break;
                case 30: RecvANS205_GetMCBCCB_Ver(list); break;
                case 32: RecvANS205_GetController_Ver(list); break;
                case 33: RecvANS205_Get_SDcardCapacity(list); break;
                case 62: RecvANS205_SyncGroupToTools(list); break;
            }
        }
        public void RecvANS205_ConnectMode(string[] list)
        {
            // list[14] holds the break number of the reply, and it is logged before CheckRecvANS
            // is called. The connect and setting replies do nothing beyond this logging and check.
            Console.WriteLine("Recv ANS205({0}) Length = {1}", list[14], list.Length);
            CheckRecvANS(list);
        }
        public void RecvANS205_SettingMode(string[] list)
        {
            Console.WriteLine("Recv ANS205({0}) Length = {1}", list[14], list.Length);
            CheckRecvANS(list);
        }
        /// <summary>
        /// Only a reply to instruction 11 updates the scan state. A reply to 12 is logged and
        /// checked, then returns.
        /// </summary>
        public void RecvANS205_ToolMacScanStatus(string[] list)
        {
            Console.WriteLine("Recv ANS205({0}) Length = {1}", list[14], list.Length);
            CheckRecvANS(list);

            int breakNum = Convert.ToInt32(list[14]);
            if (breakNum != 11) return;
            // At least 17 fields are needed so that list[15] (status) and list[16] (count) exist.
            if (list.Length < 17) return;

            // The status is stored as a number, but the switch below compares the raw text. "01"
            // stores 1 and takes the first case, while "1" would also store 1 but match no case.
            ST_Define.ptm_ValueStruct.PTM_CMDStru.ToolMacScanStatusValue = Convert.ToInt32(list[15]);
            // len caps how many MAC entries are copied. A non-numeric count throws here, after the
            // status has already been stored.
            int len = Convert.ToInt32(list[16]);

            switch (list[15])
            {
                // For "01" all twenty slots are cleared, and slots 0 to 9 are filled from list[17]
                // onward. With len 2, slots 0 and 1 get list[17] and list[18], and slots 2 to 19
                // are left empty.
                case "01": // 此 Tool 未填 Mac To Controller
                    for (int i = 0; i < 10; i++)
                    {
                        ST_Define.ptm_ValueStruct.PTM_CMDStru.MacScanList[i] = "";
                        ST_Define.ptm_ValueStruct.PTM_CMDStru.MacScanList[10 + i] = "";
                        // A slot is left empty if it is past len or past the end of the reply, so
                        // a short reply cannot read past the array.
                        if (i >= len || 17 + i >= list.Length) continue;

                        ST_Define.ptm_ValueStruct.PTM_CMDStru.MacScanList[i] = list[17 + i];
                        Console.WriteLine("ToolMacScan{1}:{0}", ST_Define.ptm_ValueStruct.PTM_CMDStru.MacScanList[i], i);
                    }
                    break;
                case "11": // 此 Tool 已填 Mac To Controller



                    // For "11", only slots 10 to 19 are cleared and refilled from list[17] onward.
                    // Slots 0 to 9 keep what an earlier "01" reply stored. With len 3, slots 10 to
                    // 12 get list[17] to list[19], and slots 13 to 19 end up empty.
                    for (int i = 0; i < 10; i++)
                    {
                        ST_Define.ptm_ValueStruct.PTM_CMDStru.MacScanList[10 + i] = "";
                        if (i >= len || 17 + i >= list.Length) continue;

                        ST_Define.ptm_ValueStruct.PTM_CMDStru.MacScanList[10 + i] = list[17 + i];
                        Console.WriteLine("ToolMacScan{1}:{0}", ST_Define.ptm_ValueStruct.PTM_CMDStru.MacScanList[10 + i], 10 + i);
                    }
                    break;
                // For "99" the status value is written again and MacScanList keeps what it had
                // before.
                case "99": // MAC失效，需更換
                    ST_Define.ptm_ValueStruct.PTM_CMDStru.ToolMacScanStatusValue = Convert.ToInt32(list[15]);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// After the reply to instruction 024 is logged and checked, ResetControllerStart is
        /// called. The default type is not read back from the reply.
        /// </summary>
        public void RecvANS205_DefaultSetting(string[] list)
        {
            Console.WriteLine("Recv ANS205({0}) Length = {1}", list[14], list.Length);
            CheckRecvANS(list);

            ResetControllerStart();
        }
        public void RecvANS205_GetMCBCCB_Ver(string[] list)
        {
            Console.WriteLine("Recv ANS205({0}) Length = {1}", list[14], list.Length);
            CheckRecvANS(list);

            // list[15] must have at least six characters: the first three become MCBVer and the
            // next three CCBVer. For example, "123456" gives "123" and "456". Shorter text makes
            // Substring throw.
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.MCBVer = list[15].Substring(0, 3);
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.CCBVer = list[15].Substring(3, 3);
        }
        public void RecvANS205_GetController_Ver(string[] list)
        {
            Console.WriteLine("Recv ANS205({0}) Length = {1}", list[14], list.Length);
            CheckRecvANS(list);

            // The version text is stored exactly as received, with no length check or split.
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.DeviceVer = list[15];
        }
        public void RecvANS205_Get_SDcardCapacity(string[] list)
        {
            Console.WriteLine("Recv ANS205({0}) Length = {1}", list[14], list.Length);
            CheckRecvANS(list);

            // The capacity is kept as the raw reply text, without parsing it as a number.
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.SDcard = list[15];
        }
        #endregion
    }
}
