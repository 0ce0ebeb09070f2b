/*
 * Builds and sends the PTM controller's text command frames (CMD203 writes, CMD204 reads, CMD200
 * replies) and parses the frames it receives (ANS205, DATA200, REQ200, REQ201, REQ202) into the
 * shared ST_Define.ptm_ValueStruct structures. Each outgoing frame is a Dictionary keyed "str01",
 * "str02" and so on. It holds the command name, the current local date and time fields, their sum,
 * that sum plus 5438, the instruction number and a payload. The frame goes through
 * SetDictionaryCheckSum, is flattened by commFunc.DictionaryValueToString and handed to SendData.
 * Each received frame is checked by CheckRecvANS, then length-checked, then copied field by field
 * into shared state by fixed index. SendInstructionNo is the counter shared by every command
 * sender, while CMD200 echoes RecvInstructionNo, which the receive handlers take from field 10.
 */
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using System;
using System.Collections.Generic;
using static Form_MAIN.Src.Model.CommFunction;

namespace Form_MAIN.Src.Controller
{
    partial class Controller_PTM
    {
        #region ST_ControllerPTM (Recv Synchronized Parameter)
        /// <summary>
        /// Handles the answer to a group sync write. Field 14 is only logged and field 11 decides
        /// success ("00" means written), so frames under 15 fields are dropped before either index
        /// is read.
        /// </summary>
        public void RecvANS205_SyncGroupToTools(string[] list)
        {
            if (list == null || list.Length < 15) return;

            Console.WriteLine("Recv ANS205({0}) Length = {1}", list[14], list.Length);

            // Success shown to the user depends only on field 11, not on the value CheckRecvANS
            // returns.
            CheckRecvANS(list);

            // The pending sync flag is cleared before the UI is told, whatever the outcome in
            // field 11.
            ST_Define.ptm_ValueStruct.PTM_DC_Stru.IsSyncGroupToTools = false;

            // Invoke runs the UI update on the form's thread. LanguageType 1 and 2 route to the TW
            // and CN pages and return from the delegate, and 0 or any other value falls through to
            // the default PTM_UI page.
            SmartTools_Form.Instance().Invoke(new EventHandler(delegate (object e, EventArgs q)
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case 0: break;
                    case 1: SmartTools_Form.Instance().PTM_UI_TW.ConrollerWriteSuccess(list[11] == "00"); return;
                    case 2: SmartTools_Form.Instance().PTM_UI_CN.ConrollerWriteSuccess(list[11] == "00"); return;
                }
                SmartTools_Form.Instance().PTM_UI.ConrollerWriteSuccess(list[11] == "00");
            }));
            
        }
        #endregion

        #region ST_ControllerPTM (Send Write All Parameter)
        /// <summary>
        /// 送寫入參數讀取命令
        /// </summary>
        public void PTM_SendCMD204_ReadAll(int bkNumber, int packetNum = 0)
        {
            // Maps a block number 1 to 8 to its read sender, and any other number sends nothing.
            // packetNum is forwarded to every sender except block 7, whose read always requests
            // program "01" with count "99".
            switch (bkNumber)
            {
                case 1: SendCMD204_Controller(packetNum); break;
                case 2: SendCMD204_ToolMac(packetNum); break;
                case 3: SendCMD204_SEQReadAll(packetNum); break;
                case 4: SendCMD204_Barcode(packetNum); break;
                case 5: SendCMD204_ExtInput(packetNum); break;
                case 6: SendCMD204_ExtOutput(packetNum); break;
                case 7: SendCMD204_ProgramReadAll(); break;
                case 8: SendCMD204_ProgramName(packetNum); break;
            }
        }
        /// <summary>
        /// 送寫入參數寫入命令
        /// </summary>
        public void PTM_SendCMD203_WriteAll(int bkNumber, int packetNum = 0)
        {
            // Same block mapping for writes, and any number outside 1 to 8 sends nothing. For
            // block 7, packetNum is the program index rather than a packet start.
            switch (bkNumber)
            {
                case 1: SendCMD203_Controller(packetNum); break;
                case 2: SendCMD203_ToolMac(packetNum); break;
                case 3: SendCMD203_SEQWriteAll(packetNum); break;
                case 4: SendCMD203_Barcode(packetNum); break;
                case 5: SendCMD203_ExtInput(packetNum); break;
                case 6: SendCMD203_ExtOutput(packetNum); break;
                case 7: SendCMD203_ProgramWriteAll(packetNum); break;
                case 8: SendCMD203_ProgramName(packetNum); break;
            }
            
        }
        /// <summary>
        /// 送讀取目前SEQ狀態
        /// </summary>
        public void SendCMD204_SEQReadAll(int packetNum)
        {
            //Count++
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo++;
            // Keeps the counter in 1 to 255: 255 increments to 256 and wraps to 1, never back to
            // 0. It is later zero-padded to three digits, so 7 is sent as "007".
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;

            DateTime time = DateTime.Now;
            int year = time.Year;
            int month = time.Month;
            int day = time.Day;
            int hour = time.Hour;
            int minute = time.Minute;
            int second = time.Second;
            // The time fields are summed as plain integers, not concatenated, and the check code
            // adds 5438 to that sum. For example, fields summing to 2100 give str08 "2100" and
            // str09 "7538".
            int timeTotal = year + month + day + hour + minute + second;
            int checkCode = timeTotal + 5438;

            // packetNum becomes a two-digit start index, so 5 gives "05". A value of 100 or more
            // gives three digits, and a negative one keeps its sign.
            string packetNumStr = Convert.ToString(packetNum).PadLeft(2, '0');
            string packetTotStr = "10";

            // A start of 0 is raised to 1 and 91 is lowered to 90. Other values pass unchanged.
            if(packetNumStr == "00")
            {
                packetNumStr = "01";
            }
            else if(packetNumStr == "91")
            {
                packetNumStr = "90";
            }

            // str13 carries the block number (3, matching case 3 of the dispatchers), str14 the
            // start index and str15 the packet count, which is fixed at "10".
            Dictionary<string, string> list = new Dictionary<string, string>()
            {
                {"str01", "CMD204" },
                {"str02", string.Format("{0:0000}", Convert.ToDouble(year)) },
                {"str03", string.Format("{0:00}", Convert.ToDouble(month)) },
                {"str04", string.Format("{0:00}", Convert.ToDouble(day)) },
                {"str05", string.Format("{0:00}", Convert.ToDouble(hour)) },
                {"str06", string.Format("{0:00}", Convert.ToDouble(minute)) },
                {"str07", string.Format("{0:00}", Convert.ToDouble(second)) },
                {"str08", Convert.ToString(timeTotal) },
                {"str09", Convert.ToString(checkCode) },
                {"str10", "" },
                {"str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0') },
                {"str12", "1" },
                {"str13", "3" },
                {"str14", packetNumStr },
                {"str15", packetTotStr },
            };

            // The checksum step runs on the finished dictionary, so every field it covers must be
            // in place before this call.
            SetDictionaryCheckSum("str", 11, 10, ref list);
            string cmd = commFunc.DictionaryValueToString(list);
            Console.WriteLine("Send CMD204(BK3) = {0}", cmd);

            // LastCMD holds the exact text just sent, stored before SendData is called.
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = cmd;
            SendData(cmd);
        }
        /// <summary>
        /// 送讀取目前Program狀態
        /// </summary>
        public void SendCMD204_ProgramReadAll()
        {
            //Count++
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo++;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;

            DateTime time = DateTime.Now;
            int year = time.Year;
            int month = time.Month;
            int day = time.Day;
            int hour = time.Hour;
            int minute = time.Minute;
            int second = time.Second;
            int timeTotal = year + month + day + hour + minute + second;
            int checkCode = timeTotal + 5438;

            // Block 7 read uses a fixed start "01" and count "99" instead of a caller-supplied
            // packet.
            Dictionary<string, string> list = new Dictionary<string, string>()
            {
                {"str01", "CMD204" },
                {"str02", string.Format("{0:0000}", Convert.ToDouble(year)) },
                {"str03", string.Format("{0:00}", Convert.ToDouble(month)) },
                {"str04", string.Format("{0:00}", Convert.ToDouble(day)) },
                {"str05", string.Format("{0:00}", Convert.ToDouble(hour)) },
                {"str06", string.Format("{0:00}", Convert.ToDouble(minute)) },
                {"str07", string.Format("{0:00}", Convert.ToDouble(second)) },
                {"str08", Convert.ToString(timeTotal) },
                {"str09", Convert.ToString(checkCode) },
                {"str10", "" },
                {"str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0') },
                {"str12", "1" },
                {"str13", "7" },
                {"str14", "01" },
                {"str15", "99" },
            };

            SetDictionaryCheckSum("str", 11, 10, ref list);
            string cmd = commFunc.DictionaryValueToString(list);
            Console.WriteLine("Send CMD204(BK7) = {0}", cmd);

            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = cmd;
            SendData(cmd);
        }
        /// <summary>
        /// 送寫入BK3指令
        /// </summary>
        void SendCMD203_SEQWriteAll(int packetNum)
        {
            //Count++
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo++;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;

            // Same header as the BK3 read; the CMD203 name and the appended group values make it a
            // write.
            DateTime time = DateTime.Now;
            int year = time.Year;
            int month = time.Month;
            int day = time.Day;
            int hour = time.Hour;
            int minute = time.Minute;
            int second = time.Second;
            int timeTotal = year + month + day + hour + minute + second;
            int checkCode = timeTotal + 5438;

            string packetNumStr = Convert.ToString(packetNum).PadLeft(2, '0');
            string packetTotStr = "10";

            // The same start-index clamping as the BK3 read: 0 becomes 1 and 91 becomes 90.
            if(packetNumStr == "00")
            {
                packetNumStr = "01";
            }else if(packetNumStr == "91")
            {
                packetNumStr = "90";
            }

            Dictionary<string, string> list = new Dictionary<string, string>()
            {
                {"str01", "CMD203" },
                {"str02", string.Format("{0:0000}", Convert.ToDouble(year)) },
                {"str03", string.Format("{0:00}", Convert.ToDouble(month)) },
                {"str04", string.Format("{0:00}", Convert.ToDouble(day)) },
                {"str05", string.Format("{0:00}", Convert.ToDouble(hour)) },
                {"str06", string.Format("{0:00}", Convert.ToDouble(minute)) },
                {"str07", string.Format("{0:00}", Convert.ToDouble(second)) },
                {"str08", Convert.ToString(timeTotal) },
                {"str09", Convert.ToString(checkCode) },
                {"str10", "" },
                {"str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0') },
                {"str12", "1" },
                {"str13", "3" },
                {"str14", packetNumStr },
                {"str15", packetTotStr },
            };
            // The count and start are parsed back from the strings placed in the frame, so the
            // appended values match str14 and str15 exactly.
            int packetTotalNum = Convert.ToInt32(packetTotStr);
            int packetNumStart = Convert.ToInt32(packetNumStr);

            if (packetTotalNum > 0)
            {
                for (int i = 0; i < packetTotalNum; i++)
                {
                    // Appends str16 through str25 from P_T_Group, starting at the start index. A
                    // start of 1 copies indices 1 to 10, and a start of 90 copies 90 to 99, so
                    // P_T_Group must hold index start+9.
                    list.Add("str" + Convert.ToString(16 + i), ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[i + packetNumStart]);
                }
            }

            // The checksum is applied after the group values are appended, so they are part of
            // what it covers.
            SetDictionaryCheckSum("str" , 11 , 10 , ref list);
            string cmd = commFunc.DictionaryValueToString(list);
            Console.WriteLine("Send Write CMD203(BK3) = {0}", cmd);

            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = cmd;
            SendData(cmd);
        }
        /// <summary>
        /// 送寫入BK7指令
        /// </summary>
        void SendCMD203_ProgramWriteAll(int packetNum)
        {
            //Instruction No 遞增
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo++;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;

            //設定Program 索引
            int tempProgramIndex = packetNum == 0 ? 1 : packetNum;
            // The two-digit index is kept in PTM_Pro_Stru.Write and reused as str14. Program 3 is
            // sent as "03".
            ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Write = Convert.ToString(tempProgramIndex).PadLeft(2, '0');

            DateTime time = DateTime.Now;
            int year = time.Year;
            int month = time.Month;
            int day = time.Day;
            int hour = time.Hour;
            int minute = time.Minute;
            int second = time.Second;
            int timeTotal = year + month + day + hour + minute + second;
            int checkCode = timeTotal + 5438;

            // One program record per frame: str15 is "01". The program name is right-padded with
            // '_' to 12 characters, while a longer name is sent unshortened. str23, str24 and
            // str27 to str29 are sent as fixed zeros.
            Dictionary<string, string> list = new Dictionary<string, string>()
            {
                {"str01", "CMD203" },
                {"str02", string.Format("{0:0000}", Convert.ToDouble(year)) },
                {"str03", string.Format("{0:00}", Convert.ToDouble(month)) },
                {"str04", string.Format("{0:00}", Convert.ToDouble(day)) },
                {"str05", string.Format("{0:00}", Convert.ToDouble(hour)) },
                {"str06", string.Format("{0:00}", Convert.ToDouble(minute)) },
                {"str07", string.Format("{0:00}", Convert.ToDouble(second)) },
                {"str08", Convert.ToString(timeTotal) },
                {"str09", Convert.ToString(checkCode) },
                {"str10", "" },
                {"str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0') },
                {"str12", "1" },
                {"str13", "7" },
                {"str14", ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Write },
                {"str15", "01" },
                {"str16", ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramList[tempProgramIndex].ProgramName.PadRight(12,'_') },
                {"str17", ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramList[tempProgramIndex].AlarmTime },
                {"str18", ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramList[tempProgramIndex].ScrewCount },
                {"str19", ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramList[tempProgramIndex].Force },
                {"str20", ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramList[tempProgramIndex].Impacts },
                {"str21", ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramList[tempProgramIndex].Limit },
                {"str22", ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramList[tempProgramIndex].IgnoreThread },
                {"str23", "0" },
                {"str24", "0" },
                {"str25", ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramList[tempProgramIndex].RevThread },
                {"str26", ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramList[tempProgramIndex].Prefastening },
                {"str27", "00" },
                {"str28", "00" },
                {"str29", "0" }
            };
            SetDictionaryCheckSum("str", 11, 10, ref list);
            string cmd = commFunc.DictionaryValueToString(list);
            Console.WriteLine("Send Write CMD203(BK7) = {0}", cmd);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = cmd;
            SendData(cmd);
        }
        #endregion

        #region ST_ControllerPTM (Recv)
        /// <summary>
        /// 接收資料使用
        /// </summary>
        public void PTM_RecvDATA200(string[] list, ref string errorCode)
        {
            // Parses one fastening result record into the data log, adds it as a grid row and
            // feeds the trend chart.
            Console.WriteLine("Recv DATA200 Length = {0}", list.Length);

            // The code from CheckRecvANS is returned to the caller through the ref parameter.
            // Anything other than "00" stops parsing, and so does a frame that cannot reach index
            // 29.
            errorCode = CheckRecvANS(list);
            if (errorCode != "00") return;
            if (list.Length < 30) return;

            // A record whose device count (leading zeros trimmed) equals the last stored one is
            // treated as already logged and skipped. "0042" and "42" count as the same record.
            if (ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.DeiviceCount == list[15].TrimStart('0')) return;

            #region 系統資料
            ST_Define.ptm_ValueStruct.PTM_CMDStru.RecvInstructionNo = Convert.ToInt32(list[10]);
            // Underscores are padding in the serial fields and are stripped. "AB12____" becomes
            // "AB12".
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.DeviceSN = list[13].Replace(Convert.ToString('_'), string.Empty);
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.ToolSN = list[14].Replace(Convert.ToString('_'), string.Empty);
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.DeiviceCount = list[15].TrimStart('0');
            #endregion

            #region 條碼資料
            ST_Define.ptm_ValueStruct.CommBarStru.JobID = list[16];
            ST_Define.ptm_ValueStruct.CommBarStru.SeqID = list[17];
            ST_Define.ptm_ValueStruct.CommBarStru.ProgID = list[18];
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.ProgramName = list[19];
            // Underscore padding is also removed from the program name, but only when the field is
            // not empty.
            if (ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.ProgramName != "")
                ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.ProgramName = ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.ProgramName.Replace("_", string.Empty);

            ST_Define.ptm_ValueStruct.CommBarStru.ToolID = list[20];
            #endregion
            #region 鎖附資料
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.FastenTime = list[21];
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.FastenThread = list[22].TrimStart('0');
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.ScrewCountArray = list[23];
            // The screw field has the form current/total. "003/010" gives CurrScrewCount "3" and
            // TotalScrew "10", and "000/005" gives "0" and "5" because PadLeft restores a single
            // zero. With no '/', TotalScrew keeps its previous value.
            string[] screwArray = list[23].Split('/');
            string countTemp = screwArray[0].TrimStart('0').PadLeft(1, '0');
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.CurrScrewCount = countTemp == "" ? "0" : countTemp;
            if (screwArray.Length > 1)
                ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.TotalScrew = screwArray[1].TrimStart('0').PadLeft(1, '0');
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.IncDec = list[24];
            // The counters below are cumulative across records. An OKALL record counts as both OK
            // and OKALL, and any other status changes neither counter.
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.FastenStatus = list[25].Replace(Convert.ToString('_'), string.Empty);
            switch (ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.FastenStatus)
            {
                case "NG":
                    ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.NG_Count++;
                    break;
                case "OK":
                    ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.OK_Count++;
                    break;
                case "OKALL":
                    ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.OK_Count++;
                    ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.OKALL_Count++;
                    break;
            }
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.NsAsStatus = list[26];
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.Force = list[27];
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.Impact = list[28];
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.TEMP = list[29];
            #endregion
            #region DataLog寫入
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.ReceivedTime = string.Format("{0:0000}", Convert.ToDouble(list[1])) + "/" +
                                                                        string.Format("{0:00}", Convert.ToDouble(list[2])) + "/" +
                                                                        string.Format("{0:00}", Convert.ToDouble(list[3])) + " " +
                                                                        string.Format("{0:00}", Convert.ToDouble(list[4])) + ":" +
                                                                        string.Format("{0:00}", Convert.ToDouble(list[5])) + ":" +
                                                                        string.Format("{0:00}", Convert.ToDouble(list[6]));
            // RecvivedNo numbers each accepted record and becomes column 0 of the grid row.
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.RecvivedNo++;
            // The grid row has 18 columns in a fixed order, so changing an index here shifts the
            // grid layout.
            string[] listData = new string[18];
            listData[0] = Convert.ToString(ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.RecvivedNo);
            listData[1] = ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.ReceivedTime;
            listData[2] = ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.DeiviceCount;
            listData[3] = ST_Define.ptm_ValueStruct.CommBarStru.ToolID;
            listData[4] = ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.FastenTime;
            listData[5] = ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.FastenThread;
            listData[6] = ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.FastenStatus;
            listData[7] = "'" + ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.ScrewCountArray;
            listData[8] = ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.IncDec;
            listData[9] = Convert.ToString(ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.NG_Count);
            listData[10] = Convert.ToString(ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.OK_Count);
            listData[11] = Convert.ToString(ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.OKALL_Count);

            // good is OK_Count plus OKALL_Count. The percentage uses integer division before the
            // conversion to float. With 1 NG, OK_Count 3 and OKALL_Count 1, good is 4 and NGP is
            // 25. With 1 NG and good 3, NGP is 33. When good is 0, NGP keeps its previous value.
            int good = ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.OK_Count + ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.OKALL_Count;
            if (good > 0)
            {
                ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.NGP = Convert.ToSingle((
                    ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.NG_Count * 100)
                    / (good));
            }

            listData[12] = Convert.ToString(ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.NGP);
            listData[13] = ST_Define.ptm_ValueStruct.CommBarStru.SeqID;
            listData[14] = ST_Define.ptm_ValueStruct.CommBarStru.ProgID;
            listData[15] = ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.ProgramName;
            listData[16] = ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.Force;
            listData[17] = "'" + ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.Barcode.Replace("_", "");

            // The row becomes the current DataGridValueInfo, IsMustAddDataGrid is set, and the
            // same array is appended to DataGridValueInfoList.
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.DataGridValueInfo = listData;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsMustAddDataGrid = true;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.DataGridValueInfoList.Add(ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.DataGridValueInfo);
            // The barcode is cleared only after it has been copied into column 17, so an OKALL
            // record still carries it and the next record starts with an empty barcode.
            if (ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.FastenStatus.Contains("OKALL"))
                ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.Barcode = "";
            #endregion

            #region Chart 資料重新繪製

            // The trend setting is compared with the Time label of the active language. On a match
            // the chart gets FastenTime, otherwise FastenThread. This chart call is made directly,
            // without Invoke.
            string x = ST_Define.ptm_ValueStruct.DataLogStru.FastenTrendSetting;

            switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case 0:break;
                case 1:
                    string y = x == "時間" ? ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.FastenTime : ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.FastenThread;
                    SmartTools_Form.Instance().PTM_UI_TW.SetChart1Increase(x, y, true);
                    return;
                case 2:
                    y = x == "时间" ? ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.FastenTime : ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.FastenThread;
                    SmartTools_Form.Instance().PTM_UI_CN.SetChart1Increase(x, y, true);
                    return;
            }
            string result = x == "Time" ? ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.FastenTime : ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.FastenThread;
            SmartTools_Form.Instance().PTM_UI.SetChart1Increase(x, result, true);
            #endregion

        }
        /// <summary>
        /// 接收目前工具狀態
        /// </summary>
        public void PTM_RecvREQ202(string[] list, ref string errorCode)
        {
            // Reads the current barcode status and message, which are fields 14 and 15.
            Console.WriteLine("Recv REQ202 Length = {0}", list.Length);

            //檢查是否為正常指令
            errorCode = CheckRecvANS(list);
            // Fields are stored even when errorCode is not "00". Only the length check guards
            // against indexing past field 15.
            if (list.Length < 16) return;

            //系統資料
            ST_Define.ptm_ValueStruct.PTM_CMDStru.RecvInstructionNo = Convert.ToInt32(list[10]);
            // GetDeviceType translates the raw type code in field 11 before it is stored.
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.DeviceType = GetDeviceType(list[11]);    //顯示Controller
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.DeviceID = list[12];                    //顯示Controller No
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.DeviceSN = list[13].Replace(Convert.ToString('_'), string.Empty); //顯示SN號碼

            #region 條碼資料
            ST_Define.ptm_ValueStruct.PTM_CMDStru.CurrBarcodeStatus = list[14];    //NG/OK
            ST_Define.ptm_ValueStruct.PTM_CMDStru.CurrBarcodeMessage = list[15];    //Message
            #endregion
        }
        /// <summary>
        /// 接收工具狀態
        /// </summary>
        public void PTM_RecvREQ201(string[] list, ref string errorCode)
        {
            // Reads tool and controller state; fields up to index 24 are needed.
            Console.WriteLine("Recv REQ201 Length = {0}", list.Length);

            //檢查是否為正常指令
            errorCode = CheckRecvANS(list);
            if (list.Length < 25) return;

            //判斷藍芽開關狀態
            if (errorCode == "00" && list[21] != ST_Define.ptm_ValueStruct.PTM_DI_Stru.BleStatus && list[21] == "1")
                ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsConnected = true;

            #region 系統資料
            ST_Define.ptm_ValueStruct.PTM_CMDStru.RecvInstructionNo = Convert.ToInt32(list[10]);
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.DeviceType = GetDeviceType(list[11]);    //顯示Controller
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.DeviceID = list[12];                    //顯示Controller No
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.DeviceSN = list[13].Replace(Convert.ToString('_'), string.Empty); //顯示SN號碼
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.ToolSN = list[14].Replace(Convert.ToString('_'), string.Empty);
            #endregion

            #region 設定資料
            ST_Define.ptm_ValueStruct.PTM_DC_Stru.OperationMode = list[15];
            // The external sequence flag is inverted: "0" is stored as "1" and any other number as
            // "0". A non-numeric field throws.
            int result = Convert.ToInt32(list[16]) == 0 ? 1 : 0;
            ST_Define.ptm_ValueStruct.PTM_DC_Stru.ExtSeqCtrl = Convert.ToString(result);
            // The IDs are zero-padded to two digits, so "5" is stored as "05".
            ST_Define.ptm_ValueStruct.CommBarStru.JobID = list[17].PadLeft(2, '0');
            ST_Define.ptm_ValueStruct.CommBarStru.SeqID = list[18].PadLeft(2, '0');
            ST_Define.ptm_ValueStruct.CommBarStru.ProgID = list[19].PadLeft(2, '0');
            ST_Define.ptm_ValueStruct.CommBarStru.ToolID = list[20].PadLeft(2, '0');
            #endregion

            #region 狀態資料
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.BleStatus = list[21];     //BleStatus
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.ToolStatus = list[22];    //OFF Pause On
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.NsAsStatus = list[23];    //NS/AS
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.ScrewCountArray = list[24];
            string[] screwArray = list[24].Split('/');
            string countTemp = screwArray[0].TrimStart('0').PadLeft(1, '0');
            ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.CurrScrewCount = countTemp == "" ? "0" : countTemp;
            if (screwArray.Length > 1)
                ST_Define.ptm_ValueStruct.PTM_DataLog_Stru.TotalScrew = screwArray[1].TrimStart('0').PadLeft(1, '0');
            #endregion
        }
        /// <summary>
        /// 接收設備資訊
        /// </summary>
        public void PTM_RecvREQ200(string[] list, ref string errorCode)
        {
            // Reads only device type, ID and serial, so 14 fields are enough.
            Console.WriteLine("Recv REQ200 Length = {0}", list.Length);

            //檢查是否為正常指令
            errorCode = CheckRecvANS(list);
            if (list.Length < 14) return;

            //系統資料
            ST_Define.ptm_ValueStruct.PTM_CMDStru.RecvInstructionNo = Convert.ToInt32(list[10]);
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.DeviceType = GetDeviceType(list[11]);    //顯示Controller
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.DeviceID = list[12];                    //顯示Controller No
            ST_Define.ptm_ValueStruct.PTM_DI_Stru.DeviceSN = list[13].Replace(Convert.ToString('_'), string.Empty); //顯示SN號碼
        }
        /// <summary>
        /// 送接收指令得到結果
        /// </summary>
        public void PTM_SendCMD200(string cmdCode, string errorCode)
        {
            DateTime time = DateTime.Now;
            int year = time.Year;
            int month = time.Month;
            int day = time.Day;
            int hour = time.Hour;
            int minute = time.Minute;
            int second = time.Second;
            int timeTotal = year + month + day + hour + minute + second;
            int checkCode = timeTotal + 5438;
            Dictionary<string, string> list = new Dictionary<string, string>()
            {
                {"str01", "CMD200" },
                {"str02", string.Format("{0:0000}", Convert.ToDouble(year)) },
                {"str03", string.Format("{0:00}", Convert.ToDouble(month)) },
                {"str04", string.Format("{0:00}", Convert.ToDouble(day)) },
                {"str05", string.Format("{0:00}", Convert.ToDouble(hour)) },
                {"str06", string.Format("{0:00}", Convert.ToDouble(minute)) },
                {"str07", string.Format("{0:00}", Convert.ToDouble(second)) },
                {"str08", Convert.ToString(timeTotal) },
                {"str09", Convert.ToString(checkCode) },
                {"str10", "" },
                {"str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.RecvInstructionNo).PadLeft(3, '0') },
                {"str12", "1" },
                {"str13", cmdCode },
                {"str14", errorCode },
            };
            SetDictionaryCheckSum("str", 11, 10, ref list);
            string cmd = commFunc.DictionaryValueToString(list);
            string cmdName = "";
            // The name is only used for the log line. Codes other than "0", "1" and "2" log an
            // empty name but are still sent.
            switch (cmdCode)
            {
                case "0": cmdName = "Data200";break;
                case "1":cmdName ="CMD200"; break;
                case "2": cmdName = "CMD201"; break;
            }
            Console.WriteLine("Send {0}:{1}", cmdName, cmd);
            SendData(cmd);
        }
        #endregion
    }
}
