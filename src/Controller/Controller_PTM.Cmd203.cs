/*
 * Builds and sends CMD203 frames that write one block of settings, routes the replies to those
 * writes, and builds CMD204 frames for blocks 1 and 2. Each send method bumps the shared counter
 * ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo, stamps the current time, and fills a
 * dictionary of text fields keyed str01, str02 and so on. It then passes the dictionary by ref to
 * SetDictionaryCheckSum, flattens it with commFunc.DictionaryValueToString, stores the result in
 * LastCMD and hands it to SendData. Blocks too large for one frame are split, and packetNum picks
 * which slice goes out; values past the last slice send nothing. On receipt, PTM_RecvANS203 routes
 * the reply by block number, and each handler logs it and passes it to CheckRecvANS. Unless a sync
 * or CSV-import flag stops it, the handler then reports success or failure to the
 * language-specific PTM UI on the form's thread.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using Form_MAIN.Src.Model;

using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Src.Controller
{
    /// <summary>
    /// Controller_PTM_CMD
    /// </summary>
    internal partial class Controller_PTM
    {
        #region 【CMD203命令編輯】

        /// <summary>
        /// Writes the barcode block (block 4) in two packets: packetNum 0 carries BarcodeList
        /// entries 1 to 5 and packetNum 1 carries entries 6 to 9. Any packetNum above 1 sends
        /// nothing and leaves the instruction counter untouched, because the check comes before the
        /// increment.
        /// </summary>
        private void SendCMD203_Barcode(int packetNum)
        {
            // Check Packet Number Use
            if (packetNum > 1)
            {
                return;
            }

            // The index is the first BarcodeList position in this packet and the number is how
            // many entries follow. Both are two-digit strings because they go into the frame as
            // text, and they are parsed back to ints for the loop below. Any packetNum other than
            // 0 takes the second-packet pair.
            string UseIndex = ((packetNum == 0) ? "01" : "06");
            string UseNumber = ((packetNum == 0) ? "05" : "04");
            // This counter is shared by every frame built in this class. It is incremented before
            // the frame is built, so each frame gets a new number, even when the same block is
            // sent again.
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo += 1;
            // The counter wraps from 256 back to 1, so once it starts at 0 or above it stays in 1
            // to 255 after this step and never reads 0. With PadLeft(3, '0') below, it always
            // becomes three digits: for example, 7 becomes "007" and 255 stays "255".
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;
            }
            // The time is read once so that every time field and both totals come from the same
            // instant. Reading DateTime.Now for each field could put a second or minute rollover
            // inside one frame.
            DateTime DTime = DateTime.Now;
            // TotalHead is the sum of the six date and time parts. Month, day, hour, minute and
            // second add at least 1 + 1 = 2 and at most 12 + 31 + 23 + 59 + 59 = 184, so the value
            // always lies between the year plus 2 and the year plus 184.
            int TotalHead = DTime.Year + DTime.Month + DTime.Day + DTime.Hour + DTime.Minute + DTime.Second;
            // TotalEnd is TotalHead plus a fixed offset of 5438. Both totals go into str08 and
            // str09 as plain decimal text with no padding, so their width follows the value.
            int TotalEnd = TotalHead + 5438;
            // Cmd203
            Dictionary<string, string> dict_layout = new Dictionary<string, string>
            {
                // CMD Instruction
                { "str01", "CMD203" },

                // Time
                { "str02", $"{Convert.ToDouble(DTime.Year):0000;0}" },
                { "str03", $"{Convert.ToDouble(DTime.Month):00}" },
                { "str04", $"{Convert.ToDouble(DTime.Day):00}" },
                { "str05", $"{Convert.ToDouble(DTime.Hour):00}" },
                { "str06", $"{Convert.ToDouble(DTime.Minute):00}" },
                { "str07", $"{Convert.ToDouble(DTime.Second):00}" },

                // Time Total
                { "str08", Convert.ToString(TotalHead) },
                { "str09", Convert.ToString(TotalEnd) },
                { "str10", "" },

                // Serial Number
                { "str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0') },

                // Block Number
                { "str12", "1" },
                { "str13", "4" },

                // Index Number
                { "str14", UseIndex },
                { "str15", UseNumber }
            };
            // By this point str01 to str15 hold the header. It has the command name and the
            // zero-padded time parts: the year as four digits through the "0000;0" format, and the
            // rest as two digits. Then come the two totals, an empty str10, the three-digit
            // counter, "1" and the block number in str12 and str13, and the index/count pair in
            // str14 and str15. Data fields start at str16.
            int _indexNumber = Convert.ToInt32(UseIndex);
            for (int i = 0; i < Convert.ToInt32(UseNumber); i++)
            {
                // This copies UseNumber entries starting at BarcodeList[UseIndex], one entry per
                // key. Packet 0 maps BarcodeList[1..5] to str16..str20, and packet 1 maps
                // BarcodeList[6..9] to str16..str19. Index 0 of BarcodeList is never sent, and
                // packet 1 needs the list to hold at least 10 entries.
                dict_layout.Add($"str{16 + i}", ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList[_indexNumber + i]);
            }

            // Check Sum
            SetDictionaryCheckSum("str", 11, 10, ref dict_layout);
            // SetDictionaryCheckSum must stay after the last Add and before this conversion. It
            // receives the finished dictionary by ref, and this string is built from the
            // dictionary as it stands after that call.
            string chk = commFunc.DictionaryValueToString(dict_layout);

            Console.WriteLine("Send Write CMD203(BK4) = {0}", chk);
            // LastCMD is overwritten before every send, so it holds the most recent frame sent by
            // these methods, whatever the command or block.
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = chk;
            SendData(chk);
        }

        /// <summary>
        /// Writes the external input block (block 5) in a single packet, so only packetNum 0 sends.
        /// The frame has "01"/"05" in str14/str15 and InputCurrGroup in str16. Then come five pin
        /// and sequence pairs from positions 1 to 5 of InputPinAllList and InputSeqAllList, in
        /// str17 to str26. Index 0 of both lists is not sent.
        /// </summary>
        private void SendCMD203_ExtInput(int packetNum)
        {
            // Check Packet Number Use
            if (packetNum > 0)
            {
                return;
            }

            // This uses the same 1 to 255 counter step as SendCMD203_Barcode. It must come after
            // the packetNum check so that rejected calls do not use up a number.
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo += 1;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;
            }
            DateTime DTime = DateTime.Now;
            int TotalHead = DTime.Year + DTime.Month + DTime.Day + DTime.Hour + DTime.Minute + DTime.Second;
            int TotalEnd = TotalHead + 5438;
            // Cmd203
            Dictionary<string, string> dict_layout = new Dictionary<string, string>
            {
                // CMD Instruction
                { "str01", "CMD203" },

                // Time
                { "str02", $"{Convert.ToDouble(DTime.Year):0000;0}" },
                { "str03", $"{Convert.ToDouble(DTime.Month):00}" },
                { "str04", $"{Convert.ToDouble(DTime.Day):00}" },
                { "str05", $"{Convert.ToDouble(DTime.Hour):00}" },
                { "str06", $"{Convert.ToDouble(DTime.Minute):00}" },
                { "str07", $"{Convert.ToDouble(DTime.Second):00}" },

                // Time Total
                { "str08", Convert.ToString(TotalHead) },
                { "str09", Convert.ToString(TotalEnd) },
                { "str10", "" },

                // Serial Number
                { "str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0') },

                // Block Number
                { "str12", "1" },
                { "str13", "5" },

                // Index Number
                { "str14", "01" },
                { "str15", "05" },
                { "str16", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputCurrGroup },
                { "str17", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinAllList[1] },
                { "str18", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqAllList[1] },
                { "str19", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinAllList[2] },
                { "str20", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqAllList[2] },
                { "str21", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinAllList[3] },
                { "str22", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqAllList[3] },
                { "str23", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinAllList[4] },
                { "str24", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqAllList[4] },
                { "str25", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinAllList[5] },
                { "str26", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqAllList[5] },
            };

            // Check Sum
            SetDictionaryCheckSum("str", 11, 10, ref dict_layout);
            string chk = commFunc.DictionaryValueToString(dict_layout);

            // The BK number in the log tag matches the block number in str13; the other writers
            // follow the same pattern, BK4 to BK8.
            Console.WriteLine("Send Write CMD203(BK5) = {0}", chk);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = chk;
            SendData(chk);
        }

        /// <summary>
        /// Writes the external output block (block 6) in one packet. After OutputCurrGroup in
        /// str16, only OutputPinAllList positions 1 to 5 go out, in str17 to str21, with no
        /// sequence values. This frame therefore ends at str21, while the input block ends at
        /// str26.
        /// </summary>
        private void SendCMD203_ExtOutput(int packetNum)
        {
            // Check Packet Number Use
            if (packetNum > 0)
            {
                return;
            }

            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo += 1;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;
            }
            DateTime DTime = DateTime.Now;
            int TotalHead = DTime.Year + DTime.Month + DTime.Day + DTime.Hour + DTime.Minute + DTime.Second;
            int TotalEnd = TotalHead + 5438;
            // Cmd203
            Dictionary<string, string> dict_layout = new Dictionary<string, string>
            {
                // CMD Instruction
                { "str01", "CMD203" },

                // Time
                { "str02", $"{Convert.ToDouble(DTime.Year):0000;0}" },
                { "str03", $"{Convert.ToDouble(DTime.Month):00}" },
                { "str04", $"{Convert.ToDouble(DTime.Day):00}" },
                { "str05", $"{Convert.ToDouble(DTime.Hour):00}" },
                { "str06", $"{Convert.ToDouble(DTime.Minute):00}" },
                { "str07", $"{Convert.ToDouble(DTime.Second):00}" },

                // Time Total
                { "str08", Convert.ToString(TotalHead) },
                { "str09", Convert.ToString(TotalEnd) },
                { "str10", "" },

                // Serial Number
                { "str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0') },

                // Block Number
                { "str12", "1" },
                { "str13", "6" },

                // Index Number
                { "str14", "01" },
                { "str15", "05" },
                { "str16", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputCurrGroup },
                { "str17", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinAllList[1] },
                { "str18", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinAllList[2] },
                { "str19", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinAllList[3] },
                { "str20", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinAllList[4] },
                { "str21", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinAllList[5] },
            };

            // Check Sum
            SetDictionaryCheckSum("str", 11, 10, ref dict_layout);
            string chk = commFunc.DictionaryValueToString(dict_layout);

            Console.WriteLine("Send Write CMD203(BK6) = {0}", chk);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = chk;
            SendData(chk);
        }

        /// <summary>
        /// Writes the program block (block 7) in one packet. Unlike the other blocks, str14 comes
        /// from PTM_Pro_Stru.Write instead of a fixed index, and str15 is "01". The fields str16 to
        /// str29 hold the program settings, with literal "0" or "00" values at str23, str24, str27,
        /// str28 and str29. The program name is padded on the right with '_' to 12 characters, so
        /// "P1" becomes "P1__________". Spaces are kept here, and a name longer than 12 characters
        /// goes out at full length because PadRight never shortens a string.
        /// </summary>
        private void SendCMD203_Program(int packetNum)
        {
            // Check Packet Number Use
            if (packetNum > 0)
            {
                return;
            }

            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo += 1;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;
            }
            DateTime DTime = DateTime.Now;
            int TotalHead = DTime.Year + DTime.Month + DTime.Day + DTime.Hour + DTime.Minute + DTime.Second;
            int TotalEnd = TotalHead + 5438;
            // Cmd203
            Dictionary<string, string> dict_layout = new Dictionary<string, string>
            {
				// CMD Instruction
				{ "str01", "CMD203" },

                // Time
                { "str02", $"{Convert.ToDouble(DTime.Year):0000;0}" },
                { "str03", $"{Convert.ToDouble(DTime.Month):00}" },
                { "str04", $"{Convert.ToDouble(DTime.Day):00}" },
                { "str05", $"{Convert.ToDouble(DTime.Hour):00}" },
                { "str06", $"{Convert.ToDouble(DTime.Minute):00}" },
                { "str07", $"{Convert.ToDouble(DTime.Second):00}" },

                // Time Total
                { "str08", Convert.ToString(TotalHead) },
                { "str09", Convert.ToString(TotalEnd) },
                { "str10", "" },

                // Serial Number
                { "str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0') },

                // Block Number
                { "str12", "1" },
                { "str13", "7" },

                // Index Number
                { "str14", ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Write },
                { "str15", "01" },
                { "str16", ST_Define.ptm_ValueStruct.PTM_Pro_Stru.ProgramName.PadRight(12,'_') },
                { "str17", ST_Define.ptm_ValueStruct.PTM_Pro_Stru.AlarmTime },
                { "str18", ST_Define.ptm_ValueStruct.PTM_Pro_Stru.ScrewCount },
                { "str19", ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Force },
                { "str20", ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Impacts },

                { "str21", ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Limit },
                { "str22", ST_Define.ptm_ValueStruct.PTM_Pro_Stru.IgnoreThread },
                { "str23", "0" },
                { "str24", "0" },
                { "str25", ST_Define.ptm_ValueStruct.PTM_Pro_Stru.RevThread },
                { "str26", ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Prefastening },
                { "str27", "00" },
                { "str28", "00" },
                { "str29", "0" }
            };

            // Check Sum
            SetDictionaryCheckSum("str", 11, 10, ref dict_layout);
            string chk = commFunc.DictionaryValueToString(dict_layout);

            Console.WriteLine("Send Write CMD203(BK7) = {0}", chk);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = chk;
            SendData(chk);
        }

        /// <summary>
        /// Writes the program name list (block 8) in ten packets of up to ten names. packetNum n
        /// starts at index n*10+1, so packet 0 covers ProgramNameList[1..10], packet 3 covers
        /// [31..40], and packet 9 covers the last nine, [91..99]. A packetNum above 9 sends
        /// nothing.
        /// </summary>
        private void SendCMD203_ProgramName(int packetNum)
        {
            // Check Packet Number Use
            if (packetNum > 9)
            {
                return;
            }

            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo += 1;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;
            }

            string UseIndex = "";
            string UseNumber = "";
            // Each case sets the first list position as two digits and the count of names. Every
            // case except 9 sends ten names; case 9 sends nine, so the list ends at position 99.
            switch (packetNum)
            {
                case 0:
                    UseIndex = "01";
                    UseNumber = "10";
                    break;
                case 1:
                    UseIndex = "11";
                    UseNumber = "10";
                    break;
                case 2:
                    UseIndex = "21";
                    UseNumber = "10";
                    break;
                case 3:
                    UseIndex = "31";
                    UseNumber = "10";
                    break;
                case 4:
                    UseIndex = "41";
                    UseNumber = "10";
                    break;
                case 5:
                    UseIndex = "51";
                    UseNumber = "10";
                    break;
                case 6:
                    UseIndex = "61";
                    UseNumber = "10";
                    break;
                case 7:
                    UseIndex = "71";
                    UseNumber = "10";
                    break;
                case 8:
                    UseIndex = "81";
                    UseNumber = "10";
                    break;
                case 9:
                    UseIndex = "91";
                    UseNumber = "09";
                    break;
            }
            DateTime DTime = DateTime.Now;
            int TotalHead = DTime.Year + DTime.Month + DTime.Day + DTime.Hour + DTime.Minute + DTime.Second;
            int TotalEnd = TotalHead + 5438;
            // Cmd203
            Dictionary<string, string> dict_layout = new Dictionary<string, string>
            {
                // CMD Instruction
                { "str01", "CMD203" },

                // Time
                { "str02", $"{Convert.ToDouble(DTime.Year):0000;0}" },
                { "str03", $"{Convert.ToDouble(DTime.Month):00}" },
                { "str04", $"{Convert.ToDouble(DTime.Day):00}" },
                { "str05", $"{Convert.ToDouble(DTime.Hour):00}" },
                { "str06", $"{Convert.ToDouble(DTime.Minute):00}" },
                { "str07", $"{Convert.ToDouble(DTime.Second):00}" },

                // Time Total
                { "str08", Convert.ToString(TotalHead) },
                { "str09", Convert.ToString(TotalEnd) },
                { "str10", "" },

                // Serial Number
                { "str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0') },

                // Block Number
                { "str12", "1" },
                { "str13", "8" },

                // Index Number
                { "str14", UseIndex },
                { "str15", UseNumber }
            };
            // Packet 9 is handled separately because it sends nine names and reads from the fixed
            // start 91. The other packets read ten names from the parsed UseIndex. Both branches
            // add keys from str16 onward, so packet 9 ends at str24 and the others end at str25.
            if (packetNum == 9)
            {
                // Program Name List
                for (int i = 0; i < 9; i++)
                {
                    string ProgName = ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramNameList[91 + i];
                    // Spaces become '_' before padding, so no space is left in the 12-character
                    // field. For example, "AB C" becomes "AB_C" and then "AB_C________".
                    ProgName = ProgName.Replace(' ', '_');
                    ProgName = ProgName.PadRight(12, '_');
                    dict_layout.Add($"str{16 + i}", ProgName);
                }
            }
            else
            {
                // Program Name List
                int indexNumber = Convert.ToInt32(UseIndex);
                // indexNumber comes from the two-digit UseIndex, so "41" gives 41, and packet 4
                // reads ProgramNameList[41..50] into str16 to str25.
                for (int i = 0; i < 10; i++)
                {
                    string ProgName = ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramNameList[indexNumber + i];
                    ProgName = ProgName.Replace(' ', '_');
                    ProgName = ProgName.PadRight(12, '_');
                    dict_layout.Add($"str{16 + i}", ProgName);
                }
            }

            // Check Sum
            SetDictionaryCheckSum("str", 11, 10, ref dict_layout);
            string chk = commFunc.DictionaryValueToString(dict_layout);

            Console.WriteLine("Send Write CMD203(BK8) = {0}", chk);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = chk;
            SendData(chk);
        }
        #endregion


        #region 【CMD203 解析指令】
        /// <summary>
        /// Routes a split CMD203 reply to a handler by block number. Blocks 1 to 8 each have a
        /// handler that may report to the UI; any other value only goes through logging and
        /// CheckRecvANS in RecvANS203. Every handler logs list[14], so the list must hold at least
        /// 15 elements. The handlers for blocks 2, 4 and 8 may also read list[16].
        /// </summary>
        public void PTM_RecvANS203(int breakNum, string[] list)
        {
            switch (breakNum)
            {
                case 1:
                    RecvANS203_Controller(list);
                    break;
                case 2:
                    RecvANS203_ToolMAC(list);
                    break;
                case 3:
                    RecvANS203_SEQ(list);
                    break;
                case 4:
                    RecvANS203_Barcode(list);
                    break;
                case 5:
                    RecvANS203_ExtInput(list);
                    break;
                case 6:
                    RecvANS203_ExtOutput(list);
                    break;
                case 7:
                    RecvANS203_Program(list);
                    break;
                case 8:
                    RecvANS203_ProgName(list);
                    break;
                default:
                    RecvANS203(list);
                    break;
            }
        }

        /// <summary>
        /// Handles the block 1 reply. After CheckRecvANS, a true IsSyncGroupToTools ends the
        /// handler with no UI notice. Otherwise ConrollerWriteSuccess gets true when list[11] is
        /// "00" and false for any other value.
        /// </summary>
        public void RecvANS203_Controller(string[] list)
        {
            Console.WriteLine("Recv {0}(BK{1}) Length = {2}",
                list[0].Replace("{", string.Empty),
                list[14],
                list.Length);

            // CheckRecvANS is called before any flag check, so it sees every reply, including
            // those the UI is never told about.
            CheckRecvANS(list);

            // Sync Check
            if (ST_Define.ptm_ValueStruct.PTM_DC_Stru.IsSyncGroupToTools)
            {
                return;
            }

            // Write Controller
            SmartTools_Form.Instance().Invoke((EventHandler)((object e, EventArgs q) =>
            {
                // This switch runs inside the delegate given to the form's Invoke, so the UI call
                // happens on the form's thread and this handler waits until it finishes.
                // LanguageType 1 picks PTM_UI_TW, 2 picks PTM_UI_CN, and every other value falls
                // to PTM_UI.
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    // The default label is listed first, but C# matches case labels regardless of
                    // order, so values 1 and 2 still reach their own cases.
                    default:
                        // Only the exact string "00" counts as success. A value such as "0" or
                        // "01" is reported as a failed write.
                        SmartTools_Form.Instance().PTM_UI.ConrollerWriteSuccess(list[11] == "00");
                        break;
                    case 1:
                        SmartTools_Form.Instance().PTM_UI_TW.ConrollerWriteSuccess(list[11] == "00");
                        break;
                    case 2:
                        SmartTools_Form.Instance().PTM_UI_CN.ConrollerWriteSuccess(list[11] == "00");
                        break;
                }
            }));
        }

        /// <summary>
        /// Handles the block 2 reply. The UI is told only when list[15] is "11" or list[16] is
        /// "09", the index and count that SendCMD204_ToolMac uses for its second packet. The reply
        /// to the first packet ("01"/"10") is therefore only logged and checked. Because the test
        /// uses ||, either field matching is enough.
        /// </summary>
        public void RecvANS203_ToolMAC(string[] list)
        {
            Console.WriteLine("Recv {0}(BK{1}) Length = {2}",
                list[0].Replace("{", string.Empty),
                list[14],
                list.Length);

            CheckRecvANS(list);

            if (list[15] == "11" || list[16] == "09")
            {
                // Sync Check
                if (ST_Define.ptm_ValueStruct.PTM_DC_Stru.IsSyncGroupToTools)
                {
                    // The sync flag is checked only inside the final-packet branch and after
                    // CheckRecvANS, so syncing suppresses just the UI notice.
                    return;
                }

                // Write ToolMAC
                SmartTools_Form.Instance().Invoke((EventHandler)((object e, EventArgs q) =>
                {
                    switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                    {
                        default:
                            SmartTools_Form.Instance().PTM_UI.ToolMacWriteSuccess(list[11] == "00");
                            break;
                        case 1:
                            SmartTools_Form.Instance().PTM_UI_TW.ToolMacWriteSuccess(list[11] == "00");
                            break;
                        case 2:
                            SmartTools_Form.Instance().PTM_UI_CN.ToolMacWriteSuccess(list[11] == "00");
                            break;
                    }
                }));
            }
        }

        /// <summary>
        /// Handles the block 3 reply with no packet filter and no flag check. Every reply reaches
        /// SeqWriteSuccess, and success means list[11] is "00".
        /// </summary>
        public void RecvANS203_SEQ(string[] list)
        {
            Console.WriteLine("Recv {0}(BK{1}) Length = {2}",
                list[0].Replace("{", string.Empty),
                list[14],
                list.Length);

            CheckRecvANS(list);

            // Write SEQ
            SmartTools_Form.Instance().Invoke((EventHandler)((object e, EventArgs q) =>
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    default:
                        SmartTools_Form.Instance().PTM_UI.SeqWriteSuccess(list[11] == "00");
                        break;
                    case 1:
                        SmartTools_Form.Instance().PTM_UI_TW.SeqWriteSuccess(list[11] == "00");
                        break;
                    case 2:
                        SmartTools_Form.Instance().PTM_UI_CN.SeqWriteSuccess(list[11] == "00");
                        break;
                }
            }));
        }

        /// <summary>
        /// Handles the block 4 reply. Only a reply with "06" at list[15] or "04" at list[16] is
        /// passed to BarcodeWriteSuccess; that is the pair SendCMD203_Barcode puts in str14/str15
        /// for packet 1. The packet 0 reply ("01"/"05") matches neither field and is only logged
        /// and checked. No sync flag applies here.
        /// </summary>
        public void RecvANS203_Barcode(string[] list)
        {
            Console.WriteLine("Recv {0}(BK{1}) Length = {2}",
                list[0].Replace("{", string.Empty),
                list[14],
                list.Length);

            CheckRecvANS(list);

            if (list[15] == "06" || list[16] == "04")
            {
                // Write Barcode
                SmartTools_Form.Instance().Invoke((EventHandler)((object e, EventArgs q) =>
                {
                    switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                    {
                        default:
                            SmartTools_Form.Instance().PTM_UI.BarcodeWriteSuccess(list[11] == "00");
                            break;
                        case 1:
                            SmartTools_Form.Instance().PTM_UI_TW.BarcodeWriteSuccess(list[11] == "00");
                            break;
                        case 2:
                            SmartTools_Form.Instance().PTM_UI_CN.BarcodeWriteSuccess(list[11] == "00");
                            break;
                    }
                }));
            }
        }

        /// <summary>
        /// Handles the block 5 reply. SendCMD203_ExtInput sends this block as one packet, so every
        /// reply is reported to ExtInputWriteSuccess with no filter or flag check.
        /// </summary>
        public void RecvANS203_ExtInput(string[] list)
        {
            Console.WriteLine("Recv {0}(BK{1}) Length = {2}",
                list[0].Replace("{", string.Empty),
                list[14],
                list.Length);

            CheckRecvANS(list);

            // Write ExtInput
            SmartTools_Form.Instance().Invoke((EventHandler)((object e, EventArgs q) =>
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    default:
                        SmartTools_Form.Instance().PTM_UI.ExtInputWriteSuccess(list[11] == "00");
                        break;
                    case 1:
                        SmartTools_Form.Instance().PTM_UI_TW.ExtInputWriteSuccess(list[11] == "00");
                        break;
                    case 2:
                        SmartTools_Form.Instance().PTM_UI_CN.ExtInputWriteSuccess(list[11] == "00");
                        break;
                }
            }));
        }

        /// <summary>
        /// Has the same shape as RecvANS203_ExtInput, for the single-packet block 6, and reports
        /// through ExtOutputWriteSuccess.
        /// </summary>
        public void RecvANS203_ExtOutput(string[] list)
        {
            Console.WriteLine("Recv {0}(BK{1}) Length = {2}",
                list[0].Replace("{", string.Empty),
                list[14],
                list.Length);

            CheckRecvANS(list);

            // Write ExtOutput
            SmartTools_Form.Instance().Invoke((EventHandler)((object e, EventArgs q) =>
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    default:
                        SmartTools_Form.Instance().PTM_UI.ExtOutputWriteSuccess(list[11] == "00");
                        break;
                    case 1:
                        SmartTools_Form.Instance().PTM_UI_TW.ExtOutputWriteSuccess(list[11] == "00");
                        break;
                    case 2:
                        SmartTools_Form.Instance().PTM_UI_CN.ExtOutputWriteSuccess(list[11] == "00");
                        break;
                }
            }));
        }

        /// <summary>
        /// Handles the block 7 reply. While IsImportCSVConfigFlag is true, the handler returns
        /// right after CheckRecvANS and ProgramWriteSuccess is not called. With the flag false,
        /// every reply is reported.
        /// </summary>
        public void RecvANS203_Program(string[] list)
        {
            Console.WriteLine("Recv {0}(BK{1}) Length = {2}",
                list[0].Replace("{", string.Empty),
                list[14],
                list.Length);

            CheckRecvANS(list);

            // Check CSV Import Successful
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.IsImportCSVConfigFlag)
            {
                return;
            }

            // Write Program
            SmartTools_Form.Instance().Invoke((EventHandler)((object e, EventArgs q) =>
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    default:
                        SmartTools_Form.Instance().PTM_UI.ProgramWriteSuccess(list[11] == "00");
                        break;
                    case 1:
                        SmartTools_Form.Instance().PTM_UI_TW.ProgramWriteSuccess(list[11] == "00");
                        break;
                    case 2:
                        SmartTools_Form.Instance().PTM_UI_CN.ProgramWriteSuccess(list[11] == "00");
                        break;
                }
            }));
        }

        /// <summary>
        /// Handles the block 8 reply. Only the reply that matches packet 9 of
        /// SendCMD203_ProgramName ("91" at list[15] or "09" at list[16]) triggers
        /// ProgNameWriteSuccess. Packets 0 to 8 never match, because their index is "01" to "81"
        /// and their count is "10", so those replies are only logged and checked.
        /// </summary>
        public void RecvANS203_ProgName(string[] list)
        {
            Console.WriteLine("Recv {0}(BK{1}) Length = {2}",
                list[0].Replace("{", string.Empty),
                list[14],
                list.Length);

            CheckRecvANS(list);

            if (list[15] == "91" || list[16] == "09")
            {
                // Write ProgName
                SmartTools_Form.Instance().Invoke((EventHandler)((object e, EventArgs q) =>
                {
                    switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                    {
                        default:
                            SmartTools_Form.Instance().PTM_UI.ProgNameWriteSuccess(list[11] == "00");
                            break;
                        case 1:
                            SmartTools_Form.Instance().PTM_UI_TW.ProgNameWriteSuccess(list[11] == "00");
                            break;
                        case 2:
                            SmartTools_Form.Instance().PTM_UI_CN.ProgNameWriteSuccess(list[11] == "00");
                            break;
                    }
                }));
            }
        }

        /// <summary>
        /// Handles block numbers outside 1 to 8: it logs the reply and passes it to CheckRecvANS,
        /// with no UI notice.
        /// </summary>
        public void RecvANS203(string[] list)
        {
            // The log line strips every "{" from list[0] and prints list[14] as the block number.
            // A list shorter than 15 elements throws here, before CheckRecvANS runs.
            Console.WriteLine("Recv {0}(BK{1}) Length = {2}",
                list[0].Replace("{", string.Empty),
                list[14],
                list.Length);

            CheckRecvANS(list);
        }
        #endregion


        #region 【CMD204命令編輯】
        /// <summary>
        /// Routes a CMD204 request by block number. packetNum defaults to 0, so single-packet
        /// blocks can be requested with one argument. Numbers outside 1 to 8 do nothing at all, not
        /// even a counter step.
        /// </summary>
        public void PTM_SendCMD204(int bkNumber, int packetNum = 0)
        {
            switch (bkNumber)
            {
                case 1:     
                    SendCMD204_Controller(packetNum);
                    break;
                case 2:
                    SendCMD204_ToolMac(packetNum);
                    break;
                case 3:
                    SendCMD204_SEQ(packetNum);
                    break;
                case 4:
                    SendCMD204_Barcode(packetNum);
                    break;
                case 5:
                    SendCMD204_ExtInput(packetNum);
                    break;
                case 6:
                    SendCMD204_ExtOutput(packetNum);
                    break;
                case 7:
                    SendCMD204_Program(packetNum);
                    break;
                case 8:
                    SendCMD204_ProgramName(packetNum);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the block 1 CMD204 frame from the header alone: index "01" and count "24" in
        /// str14/str15, with no data fields after them, unlike the CMD203 writers. Only packetNum 0
        /// sends.
        /// </summary>
        public void SendCMD204_Controller(int packetNum)
        {
            // Check Packet Number Use
            if (packetNum > 0)
            {
                return;
            }
            // As in every builder here, the counter step comes after the packet check, so a
            // rejected packetNum never advances SendInstructionNo.
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo += 1;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;
            }
            DateTime DTime = DateTime.Now;
            int TotalHead = DTime.Year + DTime.Month + DTime.Day + DTime.Hour + DTime.Minute + DTime.Second;
            int TotalEnd = TotalHead + 5438;
            // Cmd204
            Dictionary<string, string> dict_layout = new Dictionary<string, string>
            {
                // CMD Instruction
                { "str01", "CMD204" },

                // Time
                { "str02", $"{Convert.ToDouble(DTime.Year):0000;0}" },
                { "str03", $"{Convert.ToDouble(DTime.Month):00}" },
                { "str04", $"{Convert.ToDouble(DTime.Day):00}" },
                { "str05", $"{Convert.ToDouble(DTime.Hour):00}" },
                { "str06", $"{Convert.ToDouble(DTime.Minute):00}" },
                { "str07", $"{Convert.ToDouble(DTime.Second):00}" },

                // Time Total
                { "str08", Convert.ToString(TotalHead) },
                { "str09", Convert.ToString(TotalEnd) },
                { "str10", "" },

                // Serial Number
                { "str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0') },

                // Block Number
                { "str12", "1" },
                { "str13", "1" },

                // Index Number
                { "str14", "01" },
                { "str15", "24" }
            };

            // Check Sum
            SetDictionaryCheckSum("str", 11, 10, ref dict_layout);
            string chk = commFunc.DictionaryValueToString(dict_layout);

            Console.WriteLine("Send CMD204(BK1) = {0}", chk);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = chk;
            SendData(chk);
        }

        /// <summary>
        /// Builds the block 2 CMD204 frame in two packets. packetNum 0 sends index "01" and count
        /// "10", and packetNum 1 sends "11" and "09", which together cover positions 1 to 19. Above
        /// 1, nothing is sent. The second pair is the one RecvANS203_ToolMAC waits for before
        /// notifying the UI.
        /// </summary>
        public void SendCMD204_ToolMac(int packetNum)
        {
            // Check Packet Number Use
            if (packetNum > 1)
            {
                return;
            }

            // Any packetNum other than 0 takes the second pair, matching the selection pattern of
            // SendCMD203_Barcode.
            string UseIndex = ((packetNum == 0) ? "01" : "11");
            string UseNumber = ((packetNum == 0) ? "10" : "09");
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo += 1;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;
            }
            DateTime DTime = DateTime.Now;
            int TotalHead = DTime.Year + DTime.Month + DTime.Day + DTime.Hour + DTime.Minute + DTime.Second;
            int TotalEnd = TotalHead + 5438;
            // Cmd204
            Dictionary<string, string> dict_layout = new Dictionary<string, string>
            {
                // CMD Instruction
                { "str01", "CMD204" },

                // Time
                { "str02", $"{Convert.ToDouble(DTime.Year):0000;0}" },
                { "str03", $"{Convert.ToDouble(DTime.Month):00}" },
                { "str04", $"{Convert.ToDouble(DTime.Day):00}" },
                { "str05", $"{Convert.ToDouble(DTime.Hour):00}" },
                { "str06", $"{Convert.ToDouble(DTime.Minute):00}" },
                { "str07", $"{Convert.ToDouble(DTime.Second):00}" },

                // Time Total
                { "str08", Convert.ToString(TotalHead) },
                { "str09", Convert.ToString(TotalEnd) },
                { "str10", "" },

                // Serial Number
                { "str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0') },

                // Block Number
                { "str12", "1" },
                { "str13", "2" },

                // Index Number
                { "str14", UseIndex },
                { "str15", UseNumber }
            };

            // Check Sum
            SetDictionaryCheckSum("str", 11, 10, ref dict_layout);
            string chk = commFunc.DictionaryValueToString(dict_layout);

            Console.WriteLine("Send CMD204(BK2) = {0}", chk);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = chk;
            // SendData receives the frame only after LastCMD is updated, the same order every
            // builder in this file uses.
            SendData(chk);
        }
        #endregion
    }
}
