/*
 * Builds the CMD204 request packets and parses the matching ANS204 replies into the shared
 * SmartToolsrDefine.ST_Define.ptm_ValueStruct state. Each of the six senders advances the shared
 * SendInstructionNo and stamps the packet with the local time and two sums taken from it. Each
 * sets its own sub-command in str13 (3 to 8) and range in str14 and str15, passes the dictionary
 * to SetDictionaryCheckSum, stores the joined string in LastCMD and hands it to SendData.
 * PTM_RecvANS204 routes a split reply by break number to one parser, which reads fixed positions
 * and writes the shared structures. Only after that, and only if IsUpdateCommandBarFlag is set,
 * does it marshal a refresh onto the form for the current language. CurrSelBarcodeSeqFlag is read
 * both when the SEQ request is built and when its reply is parsed, so it has to stay unchanged
 * between the two.
 */
using Form_MAIN.Src.Model;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Form_MAIN.Src.Controller
{
    internal partial class Controller_PTM
    {
        #region Send 發出
        /// <summary>
        ///  LON 側中繼準備送回命令 - 共享給welding tool
        /// </summary>
        /// <param name="packetNum"></param>
        public void SendCMD204_SEQ(int packetNum)
        {
            //目前段號只有一筆資料
            if (packetNum > 0) return;

            // The instruction number is shared by every CMD204 sender, so each packet built
            // anywhere advances it; once it passes 255 it is reset to 1, so str11, padded to three
            // digits, becomes "001" again.
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo += 1;
            //識別碼要小於三位數若超過則從0計算
            if (SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255) SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;

            // DateTime.Now is read once into a local so every time field and both sums describe
            // the same instant; reading it per field could mix values across a second, minute or
            // day boundary.
            DateTime Now = DateTime.Now;
            int yearNum = Now.Year;
            int mounthNum = Now.Month;
            int dayNum = Now.Day;
            int hourNum = Now.Hour;
            int minuteNum = Now.Minute;
            int secondNum = Now.Second;
            // Plain sum of the six clock parts; e.g. at month 3, day 4, 10:20:30 it is the year
            // plus 67.
            int checkSumNum1 = yearNum + mounthNum + dayNum + hourNum + minuteNum + secondNum;
            // The second sum is the first plus the fixed offset 5438; both go out as plain decimal
            // text in str08 and str09.
            int checkSumNum2 = checkSumNum1 + 5438;

            //已帶起始段號與目前所在段號為主
            string startSEQ = ""; string useSEQ = "";
            // With the flag set, the request asks for the single entry behind the selected barcode
            // seq; otherwise it asks for the range held in PTM_ASL_Stru, which RecvANS204_SEQ
            // stores from each reply it parses.
            if (!SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.CurrSelBarcodeSeqFlag)
            {
                // Padding to two digits turns "3" into "03"; a value already two or more
                // characters long is sent unchanged.
                startSEQ = SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_ASL_Stru.StartSEQ.PadLeft(2, '0');
                useSEQ = SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_ASL_Stru.UseSEQ.PadLeft(2, '0');
            }
            else
            {
                // The selected seq is sent unpadded with a count of "01", and RecvANS204_SEQ then
                // reads only list[17] in its barcode branch.
                startSEQ = SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.CurrSelBarcodeSeq;
                useSEQ = "01";
            }

            // str02 to str07 carry the clock, the year in four digits and the rest in two (minute
            // 5 becomes "05"); str11 to str15 hold the instruction number, the fixed "1",
            // sub-command "3", the start and the count.
            var ptm_command_string = new Dictionary<string, string>()
            {
             {"str01", "CMD204"},
             {"str02", string.Format("{0:0000}", Convert.ToDouble(yearNum))},
             {"str03", string.Format("{0:00}", Convert.ToDouble(mounthNum))},
             {"str04", string.Format("{0:00}", Convert.ToDouble(dayNum))},
             {"str05", string.Format("{0:00}", Convert.ToDouble(hourNum))},
             {"str06", string.Format("{0:00}", Convert.ToDouble(minuteNum))},
             {"str07", string.Format("{0:00}", Convert.ToDouble(secondNum))},
             {"str08", Convert.ToString(checkSumNum1)},
             {"str09", Convert.ToString(checkSumNum2)},
             {"str10", string.Empty},

             {"str11", Convert.ToString(SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0')},
             {"str12", "1"},//段號讀取命令書為1所以固定抓1
             {"str13", "3"},
             {"str14", startSEQ},
             {"str15", useSEQ}
            };

            // Runs only after every field is in place and receives the dictionary by ref with the
            // prefix and the numbers 11 and 10; str10 is still empty when it is called.
            SetDictionaryCheckSum("str", 11, 10, ref ptm_command_string);
            // The packet string is built after the check-sum step, so whatever that step leaves in
            // the dictionary is what gets sent.
            string packetCMD = commFunc.DictionaryValueToString(ptm_command_string);
            // The BK number in the log is the sub-command in str13, the same number PTM_RecvANS204
            // later uses to route the reply.
            Console.WriteLine("Send CMD204(BK3) = {0}", packetCMD);
            // LastCMD is written before SendData, so it already holds this packet if SendData
            // throws.
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = packetCMD;
            SendData(packetCMD);
        }

        /// <summary>
        /// LON 側中繼準備送回命令 - 共享給welding tool
        /// </summary>
        /// <param name="packetNum"></param>
        public void SendCMD204_Barcode(int packetNum)
        {
            //因條碼需要發2次
            if (packetNum > 1) return;

            // Packet 0 asks from entry "01" for "05" entries and any other packetNum, including a
            // negative one, from "06" for "04"; together the two packets request entries 1 to 9.
            string startNum = "";  string totalNum = "";
            startNum = packetNum == 0 ? "01" : "06";
            totalNum = packetNum == 0 ? "05" : "04";

            // Same shared counter and reset to 1 after 255 as in SendCMD204_SEQ.
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo += 1;
            //識別碼要小於三位數若超過則從0計算
            if (SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255) SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;

            // One clock read feeds all time fields, as in SendCMD204_SEQ.
            DateTime Now = DateTime.Now;
            int yearNum = Now.Year;
            int mounthNum = Now.Month;
            int dayNum = Now.Day;
            int hourNum = Now.Hour;
            int minuteNum = Now.Minute;
            int secondNum = Now.Second;
            // Same sum of clock parts; with month 12, day 31, 23:59:59 it is the year plus 184.
            int checkSumNum1 = yearNum + mounthNum + dayNum + hourNum + minuteNum + secondNum;
            int checkSumNum2 = checkSumNum1 + 5438;

            // Sub-command "4" asks for barcode entries; str14 and str15 come from packetNum, not
            // from shared state.
            var ptm_command_string = new Dictionary<string, string>()
            {
             {"str01", "CMD204"},
             {"str02", string.Format("{0:0000}", Convert.ToDouble(yearNum))},
             {"str03", string.Format("{0:00}", Convert.ToDouble(mounthNum))},
             {"str04", string.Format("{0:00}", Convert.ToDouble(dayNum))},
             {"str05", string.Format("{0:00}", Convert.ToDouble(hourNum))},
             {"str06", string.Format("{0:00}", Convert.ToDouble(minuteNum))},
             {"str07", string.Format("{0:00}", Convert.ToDouble(secondNum))},
             {"str08", Convert.ToString(checkSumNum1)},
             {"str09", Convert.ToString(checkSumNum2)},
             {"str10", string.Empty},

             {"str11", Convert.ToString(SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0')},//識別碼
             {"str12", "1"},//條碼讀取命令書為1所以固定抓1
             {"str13", "4"},//條碼命令
             {"str14", startNum},
             {"str15", totalNum}
            };

            // Same check-sum, join, log, LastCMD and send order as the SEQ request; the reply is
            // routed to breakNum 4.
            SetDictionaryCheckSum("str", 11, 10, ref ptm_command_string);
            string packetCMD = commFunc.DictionaryValueToString(ptm_command_string);
            Console.WriteLine("Send CMD204(BK4) = {0}", packetCMD);
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = packetCMD;
            SendData(packetCMD);
        }

        /// <summary>
        /// LON 側中繼準備送回命令 - 共享給welding tool
        /// </summary>
        /// <param name="packetNum"></param>
        public void SendCMD204_ExtInput(int packetNum)
        {
            //目前段號只有一筆資料
            if (packetNum > 0) return;

            // Shared instruction number, advanced and reset exactly as in the other senders.
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo += 1;
            //識別碼要小於三位數若超過則從0計算
            if (SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255) SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;

            // Clock read once so the fields and sums agree.
            DateTime Now = DateTime.Now;
            int yearNum = Now.Year;
            int mounthNum = Now.Month;
            int dayNum = Now.Day;
            int hourNum = Now.Hour;
            int minuteNum = Now.Minute;
            int secondNum = Now.Second;
            int checkSumNum1 = yearNum + mounthNum + dayNum + hourNum + minuteNum + secondNum;
            int checkSumNum2 = checkSumNum1 + 5438;

            // Sub-command "5" with the fixed start "01" and count "05"; apart from the instruction
            // number nothing here reads shared state.
            var ptm_command_string = new Dictionary<string, string>()
            {
             {"str01", "CMD204"},
             {"str02", string.Format("{0:0000}", Convert.ToDouble(yearNum))},
             {"str03", string.Format("{0:00}", Convert.ToDouble(mounthNum))},
             {"str04", string.Format("{0:00}", Convert.ToDouble(dayNum))},
             {"str05", string.Format("{0:00}", Convert.ToDouble(hourNum))},
             {"str06", string.Format("{0:00}", Convert.ToDouble(minuteNum))},
             {"str07", string.Format("{0:00}", Convert.ToDouble(secondNum))},
             {"str08", Convert.ToString(checkSumNum1)},
             {"str09", Convert.ToString(checkSumNum2)},
             {"str10", string.Empty},

             {"str11", Convert.ToString(SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0')},//識別碼
             {"str12", "1"},//plc讀取命令書為1所以固定抓1
             {"str13", "5"},//ext input命令
             {"str14", "01"},//ext input 命令長度亦為1
             {"str15", "05"}//ext input 共有五組指撥開關
            };

            // The reply to this packet is parsed by RecvANS204_ExtInput through breakNum 5.
            SetDictionaryCheckSum("str", 11, 10, ref ptm_command_string);
            string packetCMD = commFunc.DictionaryValueToString(ptm_command_string);
            Console.WriteLine("Send CMD204(BK5) = {0}", packetCMD);
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = packetCMD;
            SendData(packetCMD);
        }

        /// <summary>
        /// LON 側中繼準備送回命令 - 共享給welding tool
        /// </summary>
        /// <param name="packetNum"></param>
        public void SendCMD204_ExtOutput(int packetNum)
        {
            //目前段號只有一筆資料
            if (packetNum > 0) return;

            // Shared instruction number, advanced and reset as in the other senders.
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo += 1;
            //識別碼要小於三位數若超過則從0計算
            if (SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255) SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;

            // Single clock read, as in the other senders.
            DateTime Now = DateTime.Now;
            int yearNum = Now.Year;
            int mounthNum = Now.Month;
            int dayNum = Now.Day;
            int hourNum = Now.Hour;
            int minuteNum = Now.Minute;
            int secondNum = Now.Second;
            int checkSumNum1 = yearNum + mounthNum + dayNum + hourNum + minuteNum + secondNum;
            int checkSumNum2 = checkSumNum1 + 5438;

            // Sub-command "6" with the same fixed start "01" and count "05" as the ext input
            // request.
            var ptm_command_string = new Dictionary<string, string>()
            {
             {"str01", "CMD204"},
             {"str02", string.Format("{0:0000}", Convert.ToDouble(yearNum))},
             {"str03", string.Format("{0:00}", Convert.ToDouble(mounthNum))},
             {"str04", string.Format("{0:00}", Convert.ToDouble(dayNum))},
             {"str05", string.Format("{0:00}", Convert.ToDouble(hourNum))},
             {"str06", string.Format("{0:00}", Convert.ToDouble(minuteNum))},
             {"str07", string.Format("{0:00}", Convert.ToDouble(secondNum))},
             {"str08", Convert.ToString(checkSumNum1)},
             {"str09", Convert.ToString(checkSumNum2)},
             {"str10", string.Empty},

             {"str11", Convert.ToString(SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0')},//識別碼
             {"str12", "1"},//plc讀取命令書為1所以固定抓1
             {"str13", "6"},//P Ext output代號
             {"str14", "01"},//P Ext output 命令長度亦為1
             {"str15", "05"}//P Ext output 共有五組輸入腳位
            };

            // Its reply is routed through breakNum 6.
            SetDictionaryCheckSum("str", 11, 10, ref ptm_command_string);
            string packetCMD = commFunc.DictionaryValueToString(ptm_command_string);
            Console.WriteLine("Send CMD204(BK6) = {0}", packetCMD);
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = packetCMD;
            SendData(packetCMD);
        }

        /// <summary>
        /// LON 側中繼準備送回命令 - 共享給welding tool
        /// </summary>
        /// <param name="packetNum"></param>
        public void SendCMD204_Program(int packetNum)
        {
            //目前段號只有一筆資料
            if (packetNum > 0) return;

            // Shared instruction number, advanced and reset as in the other senders.
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo += 1;
            //識別碼要小於三位數若超過則從0計算
            if (SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255) SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;

            // Single clock read, as in the other senders.
            DateTime Now = DateTime.Now;
            int yearNum = Now.Year;
            int mounthNum = Now.Month;
            int dayNum = Now.Day;
            int hourNum = Now.Hour;
            int minuteNum = Now.Minute;
            int secondNum = Now.Second;
            int checkSumNum1 = yearNum + mounthNum + dayNum + hourNum + minuteNum + secondNum;
            int checkSumNum2 = checkSumNum1 + 5438;

            // Sub-command "7"; str14 is the current PTM_Pro_Stru.Load value sent as stored,
            // without padding, and the count is "01".
            var ptm_command_string = new Dictionary<string, string>()
            {
             {"str01", "CMD204"},
             {"str02", string.Format("{0:0000}", Convert.ToDouble(yearNum))},
             {"str03", string.Format("{0:00}", Convert.ToDouble(mounthNum))},
             {"str04", string.Format("{0:00}", Convert.ToDouble(dayNum))},
             {"str05", string.Format("{0:00}", Convert.ToDouble(hourNum))},
             {"str06", string.Format("{0:00}", Convert.ToDouble(minuteNum))},
             {"str07", string.Format("{0:00}", Convert.ToDouble(secondNum))},
             {"str08", Convert.ToString(checkSumNum1)},
             {"str09", Convert.ToString(checkSumNum2)},
             {"str10", string.Empty},

             {"str11", Convert.ToString(SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0')},//識別碼
             {"str12", "1"},//plc讀取命令書為1所以固定抓1
             {"str13", "7"},
             {"str14", ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Load},
             {"str15", "01"}
            };

            // Its reply is routed through breakNum 7.
            SetDictionaryCheckSum("str", 11, 10, ref ptm_command_string);
            string packetCMD = commFunc.DictionaryValueToString(ptm_command_string);
            Console.WriteLine("Send CMD204(BK7) = {0}", packetCMD);
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = packetCMD;
            SendData(packetCMD);
        }

        /// <summary>
        /// LON 側中繼準備送回命令 - 共享給welding tool
        /// </summary>
        /// <param name="packetNum"></param>
        public void SendCMD204_ProgramName(int packetNum)
        {
            //目前段號只有一筆資料
            if (packetNum > 0) return;

            // Shared instruction number, advanced and reset as in the other senders.
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo += 1;
            //識別碼要小於三位數若超過則從0計算
            if (SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255) SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;

            // Single clock read, as in the other senders.
            DateTime Now = DateTime.Now;
            int yearNum = Now.Year;
            int mounthNum = Now.Month;
            int dayNum = Now.Day;
            int hourNum = Now.Hour;
            int minuteNum = Now.Minute;
            int secondNum = Now.Second;
            int checkSumNum1 = yearNum + mounthNum + dayNum + hourNum + minuteNum + secondNum;
            int checkSumNum2 = checkSumNum1 + 5438;

            // Sub-command "8" with start "01" and count "99", both fixed strings.
            var ptm_command_string = new Dictionary<string, string>()
            {
             {"str01", "CMD204"},
             {"str02", string.Format("{0:0000}", Convert.ToDouble(yearNum))},
             {"str03", string.Format("{0:00}", Convert.ToDouble(mounthNum))},
             {"str04", string.Format("{0:00}", Convert.ToDouble(dayNum))},
             {"str05", string.Format("{0:00}", Convert.ToDouble(hourNum))},
             {"str06", string.Format("{0:00}", Convert.ToDouble(minuteNum))},
             {"str07", string.Format("{0:00}", Convert.ToDouble(secondNum))},
             {"str08", Convert.ToString(checkSumNum1)},
             {"str09", Convert.ToString(checkSumNum2)},
             {"str10", string.Empty},

             {"str11", Convert.ToString(SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0')},//識別碼
             {"str12", "1"},//plc讀取命令書為1所以固定抓1
             {"str13", "8"},
             {"str14", "01"},
             {"str15", "99"}
            };

            // Its reply is routed through breakNum 8.
            SetDictionaryCheckSum("str", 11, 10, ref ptm_command_string);
            string packetCMD = commFunc.DictionaryValueToString(ptm_command_string);
            Console.WriteLine("Send CMD204(BK8) = {0}", packetCMD);
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = packetCMD;
            SendData(packetCMD);
        }
        #endregion

        #region Receive 收到的指令
        /// <summary>
        /// 通信接收方法
        /// </summary>
        public void PTM_RecvANS204(int breakNum, string[] list)
        {
            //breakNum 代表收到CMD的第幾號狀態, list = 所有資料
            switch (breakNum)
            {
                // Break numbers 3 to 8 match the str13 sub-commands used by the senders above; a
                // number outside 1 to 8 matches no case and the reply is dropped.
                case 1:
                    RecvANS204_Controller(list);
                    break;
                case 2:
                    RecvANS204_ToolMac(list);
                    break;
                case 3:
                    RecvANS204_SEQ(list);
                    break;
                case 4:
                    RecvANS204_Barcode(list);
                    break;
                case 5:
                    RecvANS204_ExtInput(list);
                    break;
                case 6:
                    RecvANS204_ExtOutput(list);
                    break;
                case 7:
                    RecvANS204_Program(list);
                    break;
                case 8:
                    RecvANS204_ProgramName(list);
                    break;
            }
        }
        /// <summary>
        /// 接收Q & L & C = Conroller
        /// </summary>
        /// <param name="list"></param>
        public void RecvANS204_Controller(string[] list)
        {
            //取得收到的總長度用以判斷資料是否正確
            Console.WriteLine("Recv ANS204(BK1) Length = {0}", list.Length);
            // CheckRecvANS sees the whole split reply first; the reads below use fixed indices up
            // to 40, so a list of 40 or fewer items throws IndexOutOfRangeException.
            CheckRecvANS(list);

            //已原本Col項為主指令共可多出3位為主
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DI_Stru.DeviceSN =  list[12].Replace(Convert.ToString('_'), string.Empty);
            // The serial above has every underscore removed; positions 13 to 17, 22, 23, 29, 30,
            // 35 and 37 are not stored.
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.SSeq = list[18];
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.ESeq = list[19];
            // SeqID is stored in CommBarStru, not in PTM_DC_Stru like the fields around it.
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.CommBarStru.SeqID = list[20];
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.GateMode = list[21];
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.DeviceID = list[24];
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.ExtSeqCtrl = list[25];
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.OperationMode = list[26];
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.DataPort = list[27];
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.OKALL = list[28];
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.Password = list[31];
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.ProductNo = list[32];
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.OKALLStop = list[33];
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.NGStop = list[34];
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncProgramStart = list[36];
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolStart = list[38];
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolEnd = list[39];
            // Kept as received; the per-bit fields below are derived from this stored value.
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolCycle = list[40];

            //SyncToolCycle 轉為二進位逐位顯示
            string SyncToolCycleBinary = commFunc.HexToIntToBinary(SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolCycle).PadLeft(5,'0');
            // C1 takes the last character, the lowest bit, and C5 the first; e.g. binary "101"
            // padded to "00101" gives C1 "1", C2 "0", C3 "1", C4 "0", C5 "0".
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolC1 = SyncToolCycleBinary.Substring(4, 1);
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolC2 = SyncToolCycleBinary.Substring(3, 1);
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolC3 = SyncToolCycleBinary.Substring(2, 1);
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolC4 = SyncToolCycleBinary.Substring(1, 1);
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolC5 = SyncToolCycleBinary.Substring(0, 1);

            //根據狀態決定是否更新UI畫面
            if (!SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag) return;
            // Invoke runs the delegate on the thread that owns the form and waits for it, so the
            // UI reads the fields only after all of them are written.
            SmartTools_Form.Instance().Invoke(new EventHandler(delegate
            {
                // Only DE, ZH_TW and ZH_CN have a case; any other language leaves the screen as it
                // is, though the data above is already stored.
                switch (SmartToolsrDefine.ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case ConnectDefine.languaType.DE:
                        // The list is reloaded from the shared state before the success mark is
                        // shown.
                        SmartTools_Form.Instance().PTM_UI.ReadConrollerList();
                        SmartTools_Form.Instance().PTM_UI.ConrollerReadSuccess(true);
                        break;
                    case ConnectDefine.languaType.ZH_TW:
                        SmartTools_Form.Instance().PTM_UI_TW.ReadConrollerList();
                        SmartTools_Form.Instance().PTM_UI_TW.ConrollerReadSuccess(true);
                        break;
                    case ConnectDefine.languaType.ZH_CN:
                        SmartTools_Form.Instance().PTM_UI_CN.ReadConrollerList();
                        SmartTools_Form.Instance().PTM_UI_CN.ConrollerReadSuccess(true);
                        break;
                }


            }));
        }
        /// <summary>
        /// 接收L & m = Tool mac  50_32_54_46_53_A0
        /// </summary>
        /// <param name="list"></param>
        public void RecvANS204_ToolMac(string[] list)
        {
            //取得收到的總長度用以判斷資料是否正確
            Console.WriteLine("Recv ANS204(BK2) Length = {0}", list.Length);
            // Each reply carries half the MAC list: list[15] equal to "01" marks the first half,
            // and any other value the second.
            CheckRecvANS(list);

            //已起始TOOL碼轉換為判斷
            int msPosFlag = list[15] == "01"? 0: 1;

            //沒送完則更新直到最後一筆
            ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[msPosFlag == 0?1:11] = list[17];
            // The first half fills MacList 1 to 10 from list[17] to list[26], the second fills 11
            // to 19 from list[17] to list[25]; e.g. a second-half reply puts list[20] into
            // MacList[14].
            ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[msPosFlag == 0 ? 2 : 12] = list[18];
            ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[msPosFlag == 0 ? 3 : 13] = list[19];
            ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[msPosFlag == 0 ? 4 : 14] = list[20];
            ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[msPosFlag == 0 ? 5 : 15] = list[21];
            ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[msPosFlag == 0 ? 6 : 16] = list[22];
            ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[msPosFlag == 0 ? 7 : 17] = list[23];
            ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[msPosFlag == 0 ? 8 : 18] = list[24];
            ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[msPosFlag == 0 ? 9 : 19] = list[25];
            //非最後筆則不更新UI畫面
            if (msPosFlag == 0)
            {
                // Only the first half carries a tenth value.
                ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[10] = list[26];
                // Returning here skips the refresh, so the UI is redrawn once, after the second
                // half has arrived.
                return;
            }

            // Reached only for the second half of the list.
            if (!SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag) return;
            SmartTools_Form.Instance().Invoke(new EventHandler(delegate 
            {
                switch (SmartToolsrDefine.ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case ConnectDefine.languaType.DE:
                        SmartTools_Form.Instance().PTM_UI.ReadToolMacList();
                        SmartTools_Form.Instance().PTM_UI.ToolMacReadSuccess(true);
                        break;
                    case ConnectDefine.languaType.ZH_TW:
                        SmartTools_Form.Instance().PTM_UI_TW.ReadToolMacList();
                        SmartTools_Form.Instance().PTM_UI_TW.ToolMacReadSuccess(true);
                        break;
                    case ConnectDefine.languaType.ZH_CN:
                        SmartTools_Form.Instance().PTM_UI_CN.ReadToolMacList();
                        SmartTools_Form.Instance().PTM_UI_CN.ToolMacReadSuccess(true);
                        break;
                }
 
            }));
        }
        /// <summary>
        /// 接收L & n = SEQ 31_41
        /// </summary>
        /// <param name="list"></param>
        private void RecvANS204_SEQ(string[] list)
        {
            //取得收到的總長度用以判斷資料是否正確
            Console.WriteLine("Recv ANS204(BK3) Length = {0}", list.Length);
            // The reply is logged and checked even in export mode; both branches below read
            // list[15] to list[17] onward.
            CheckRecvANS(list);

            //若非匯出CSV狀態才進行讀取，否則為倉促覆蓋
            if (!ST_Define.ptm_ValueStruct.PTM_CMDStru.IsExportCSVConfigFlag)
            {
                //這段落用來CALL後排表時用的
                //此時段號只能一筆段號直接號新IDs起始
                ST_Define.ptm_ValueStruct.PTM_ASL_Stru.StartSEQ = list[15];
                // StartSEQ and UseSEQ are overwritten on both sub-branches, so the next SEQ
                // request without the barcode flag asks for this same range again.
                ST_Define.ptm_ValueStruct.PTM_ASL_Stru.UseSEQ = list[16];
                // Convert.ToInt32 parses decimal text, so "03" gives 3; a non-numeric field throws
                // FormatException.
                int startIDsNum = Convert.ToInt32(list[15]);

                //段號資訊存置
                //之後出條碼掃碼照舊
                if (!ST_Define.ptm_ValueStruct.PTM_CMDStru.CurrSelBarcodeSeqFlag)
                {
                    // The count is read back from the UseSEQ just stored, which is list[16].
                    int qtyNum = Convert.ToInt32(SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_ASL_Stru.UseSEQ);
                    if (qtyNum > 0)
                    {
                        // The copy stops at the end of the reply or at the first key P_T_Group
                        // does not hold; e.g. start 3 and count 2 set P_T_Group[3] from list[17]
                        // and P_T_Group[4] from list[18].
                        for (int i = 0; i < qtyNum && 17 + i < list.Length; i++)
                        {
                            // Only keys that already exist are overwritten; none are added.
                            if (!IsIndexInRange(SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group, i + startIDsNum)) break;
                            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[i + startIDsNum] = list[17 + i];
                        }
                    }

                    //根據狀態決定是否更新UI畫面
                    if (!SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag) return;
                    // The seq view is refreshed only in this sub-branch; in export mode nothing is
                    // redrawn.
                    SmartTools_Form.Instance().Invoke(new EventHandler(delegate
                    {
                        switch (SmartToolsrDefine.ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                        {
                            case ConnectDefine.languaType.DE:
                                SmartTools_Form.Instance().PTM_UI.ReadSeqList();
                                SmartTools_Form.Instance().PTM_UI.SeqReadSuccess(true);
                                break;
                            case ConnectDefine.languaType.ZH_TW:
                                SmartTools_Form.Instance().PTM_UI_TW.ReadSeqList();
                                SmartTools_Form.Instance().PTM_UI_TW.SeqReadSuccess(true);
                                break;
                            case ConnectDefine.languaType.ZH_CN:
                                SmartTools_Form.Instance().PTM_UI_CN.ReadSeqList();
                                SmartTools_Form.Instance().PTM_UI_CN.SeqReadSuccess(true);
                                break;
                        }
                    }));
                }
                else //排表取得barcode seq annons
                {
                    // CurrSelBarcodeSeq is the same value SendCMD204_SEQ sent as str14 when this
                    // flag was set.
                    String retSeq = ST_Define.ptm_ValueStruct.PTM_CMDStru.CurrSelBarcodeSeq;
                    // The first seven characters of the entry at this slot are rebuilt: the seq
                    // padded to three digits plus the first four characters of list[17], then the
                    // old entry from index 7 on. E.g. seq "5", list[17] "1A2B" and old
                    // "ABCDEFGHIJ" give "0051A2BHIJ". The slot must exist and hold at least seven
                    // characters, and list[17] at least four, or the read or Substring throws.
                    int retSeqPos = ST_Define.ptm_ValueStruct.PTM_CMDStru.CurrSelBarcodeNum;

                    //00 -> Start IDs  21 -> retCode
                    SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList[retSeqPos] =
                            retSeq.PadLeft(3, '0') + list[17].Substring(0, 2) + list[17].Substring(2, 2) +
                                 SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList[retSeqPos].Substring(7);

                    // SetBarcodeData runs after the entry is rebuilt, so it sees the new value.
                    SetBarcodeData();
                    //根據狀態決定是否更新UI畫面
                    if (!SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag) return;
                    // This sub-branch redraws the barcode view, not the seq view, since the reply
                    // answered a barcode seq lookup.
                    SmartTools_Form.Instance().Invoke(new EventHandler(delegate
                    {
                        switch (SmartToolsrDefine.ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                        {
                            case ConnectDefine.languaType.DE:
                                SmartTools_Form.Instance().PTM_UI.ReadBarcodeList();
                                SmartTools_Form.Instance().PTM_UI.BarcodeReadSuccess(true);
                                break;
                            case ConnectDefine.languaType.ZH_TW:
                                SmartTools_Form.Instance().PTM_UI_TW.ReadBarcodeList();
                                SmartTools_Form.Instance().PTM_UI_TW.BarcodeReadSuccess(true);
                                break;
                            case ConnectDefine.languaType.ZH_CN:
                                SmartTools_Form.Instance().PTM_UI_CN.ReadBarcodeList();
                                SmartTools_Form.Instance().PTM_UI_CN.BarcodeReadSuccess(true);
                                break;
                        }
                    }));

                }
            }
            else//直接接收ans避免覆蓋資訊
            {
                // In export mode StartSEQ and UseSEQ are not overwritten; the start and the count
                // come from this reply. No UI refresh happens in this branch.
                int startIDsNum = Convert.ToInt32(list[15]);

                //段號資訊存置
                //之後出條碼掃碼照舊
                int qtyNum = Convert.ToInt32(list[16]);
                // A count of zero or below copies nothing.
                if (qtyNum > 0)
                {
                    // Same bounded copy as the normal branch, but start and count come only from
                    // this reply.
                    for (int i = 0; i < qtyNum && 17 + i < list.Length; i++)
                    {
                        // Only keys already in P_T_Group are written.
                        if (!IsIndexInRange(SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group, i + startIDsNum)) break;
                        SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[i + startIDsNum] = list[17 + i];
                    }

                }
            }
        }
        /// <summary>
        /// 接收L & o = Barcode
        /// </summary>
        /// <param name="list"></param>
        private void RecvANS204_Barcode(string[] list)
        {
            //取得收到的總長度用以判斷資料是否正確
            Console.WriteLine("Recv ANS204(BK4) Length = {0}", list.Length);

            //<3 TOOL CODE> <5E 78 30 31 30 31 39 5E>
            CheckRecvANS(list);

            // Start and count come from the reply, so each of the two barcode packets lands in its
            // own range.
            int startIDs = Convert.ToInt32(list[15]);
            int totalNum = Convert.ToInt32(list[16]);
            // E.g. start "06" and count "04" write BarcodeList[6] to BarcodeList[9] from list[17]
            // to list[20]; the loop stops early at the end of the reply or at a key the list does
            // not hold.
            for (int i = 0; i < totalNum && 17 + i < list.Length; i++)
            {
                if (!IsIndexInRange(SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList, startIDs + i)) break;
                SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList[startIDs + i] = list[17 + i];
            }
            // Runs before both checks below, so it also runs in export mode and when UI updates
            // are off.
            SetBarcodeData();

            // Either flag cancels the redraw: updates turned off, or a CSV export in progress.
            if (!SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag) return;
            if (SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CMDStru.IsExportCSVConfigFlag) return;
            SmartTools_Form.Instance().Invoke(new EventHandler(delegate
            {
                switch (SmartToolsrDefine.ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case ConnectDefine.languaType.DE:
                        SmartTools_Form.Instance().PTM_UI.ReadBarcodeList();
                        SmartTools_Form.Instance().PTM_UI.BarcodeReadSuccess(true);
                        break;
                    case ConnectDefine.languaType.ZH_TW:
                        SmartTools_Form.Instance().PTM_UI_TW.ReadBarcodeList();
                        SmartTools_Form.Instance().PTM_UI_TW.BarcodeReadSuccess(true);
                        break;
                    case ConnectDefine.languaType.ZH_CN:
                        SmartTools_Form.Instance().PTM_UI_CN.ReadBarcodeList();
                        SmartTools_Form.Instance().PTM_UI_CN.BarcodeReadSuccess(true);
                        break;
                }
            }));
        }
        /// <summary>
        /// 接收L & p = Ext Input
        /// </summary>
        /// <param name="list"></param>
        private void RecvANS204_ExtInput(string[] list)
        {
            //取得收到的總長度用以判斷資料是否正確
            Console.WriteLine("Recv ANS204(BK5) Length = {0}", list.Length);
            // The reads below use fixed indices up to 27, so the reply must hold at least 28
            // items.
            CheckRecvANS(list);

            //將ExtInput轉為BitBool顯示
            //str05 17處需轉為bit來算在對應至STDF
            //str05 12~16 為開關訊號起始
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputCurrGroup = list[17];

            //取得各組擋位與訊號編號
            //00 ~ 09 為Ext data 與 Seq
            //00 02 "50 42 54 46 54 41 20 20"
            //04 06 
            //08 10          
            for (int i = 1; i <= 5; i++)
            {
                // Five groups, each a pin and seq pair: group i reads list[18 + 2(i-1)] and
                // list[19 + 2(i-1)], so group 3 takes list[22] and list[23]; slot 0 is never
                // written.
                SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinAllList[i] = list[18 + (i - 1) * 2];
                // Both lists are refilled on every reply, whichever group is current.
                SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqAllList[i] = list[19 + (i - 1) * 2];
            }

            //目前使用組別
            int intGroup = Convert.ToInt32(SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputCurrGroup);

            //依目前組態取得PIN碼脈衝數與組別數
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinValue = SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinAllList[intGroup];
            // The current group, parsed from list[17], selects the active pair; a group outside 1
            // to 5 reads a slot this reply did not fill.
            SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqValue = SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqAllList[intGroup];
            // The strings are kept in locals because both are split into pieces below.
            string strPin = SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinValue;
            string strSeq = SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqValue;
            Console.WriteLine("InputPin:{0} InputSeq;{1}", strPin, strSeq);

            // Each active string is cut into seven pieces stored at slots 1 to 7: the pin string
            // in 2-character pieces, so it needs at least 14 characters, and the seq string in
            // 3-character pieces, needing 21.
            for (int i = 1; i <= 7; i++)
            {
                // E.g. piece 3 of the pin string is its characters 4 and 5.
                SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinSingChar[i] = strPin.Substring((i - 1) * 2, 2);
                // Only the last two characters of each 3-character seq piece are kept, so "012"
                // becomes "12".
                SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqSingChar[i] = strSeq.Substring((i - 1) * 3, 3).Substring(1, 2);
            }

            //根據狀態決定是否更新UI畫面
            if (!SmartToolsrDefine.ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag) return;
            // The ext input view is redrawn only after the active values and all fourteen pieces
            // are stored.
            SmartTools_Form.Instance().Invoke(new EventHandler(delegate
            {

                // As in the other parsers, an unlisted language stores the data without redrawing
                // anything.
                switch (SmartToolsrDefine.ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case ConnectDefine.languaType.DE:
                        SmartTools_Form.Instance().PTM_UI.ReadExtInputList();
                        SmartTools_Form.Instance().PTM_UI.ExtInputReadSuccess(true);
                        break;
                    case ConnectDefine.languaType.ZH_TW:
                        SmartTools_Form.Instance().PTM_UI_TW.ReadExtInputList();
                        SmartTools_Form.Instance().PTM_UI_TW.ExtInputReadSuccess(true);
                        break;
                    case ConnectDefine.languaType.ZH_CN:
                        SmartTools_Form.Instance().PTM_UI_CN.ReadExtInputList();
                        SmartTools_Form.Instance().PTM_UI_CN.ExtInputReadSuccess(true);
                        break;
                }

            }));
        }

        /// <summary>
        /// Returns false for a null dictionary or a key it does not hold, so the copy loops stop
        /// instead of throwing.
        /// </summary>
        private static bool IsIndexInRange<T>(Dictionary<int, T> target, int index)
        {
            // The null check comes first, so ContainsKey is never called on a null dictionary.
            return target != null && target.ContainsKey(index);
        }

        #endregion
    }
}
