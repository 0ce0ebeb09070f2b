/*
 * Builds command frames for a tool controller, sends them, and applies the controller's answers to
 * the shared state in ST_Define.ptt_ValueStruct. Every Send_ method follows the same path: it
 * advances the shared SendInstructionNo counter, takes one clock snapshot, derives a time sum and
 * a checksum from it, and fills a string dictionary. It then turns the dictionary into one string
 * with commFunc.DictionaryValueToString, records it as LastCMD and passes it to SendData. Incoming
 * answers arrive as a split string[] and are routed by block number, through PTT_RecvWriteANS or
 * PTT_RecvReadANS, to one handler per block. Each read handler accepts an answer only if the
 * instruction number it echoes equals the current counter, so an answer is accepted only if no
 * other frame has been sent since its request.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Form_MAIN.Src.Model;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Src.Controller
{
    partial class Controller_PTT
    {
        /// <summary>
        /// Sends a frame with command code 151; functionNum goes into the str11 slot, and packet
        /// number and str13 are fixed at "0".
        /// </summary>
        void Send_Write_CMD151_Clear(int functionNum)
        {
            // The counter is shared by every send in this class and stays in 1..255: 255 becomes
            // 256 and is reset to 1, so 0 is never sent again after the first wrap.
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo += 1;
            if (ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = 1;
            }
            // DateTime.Now is read once so that year through second come from the same instant;
            // separate reads could straddle a second or midnight boundary and give mismatched
            // fields.
            var dateTime = System.DateTime.Now;
            var year = dateTime.Year;
            var mon = dateTime.Month;
            var day = dateTime.Day;
            var hour = dateTime.Hour;
            var min = dateTime.Minute;
            var sec = dateTime.Second;
            // The six fields are added as plain integers, and the fixed offset is then added for
            // the checksum; for example, fields summing to 2100 give sumTime 2100 and checkSum
            // 7538.
            var sumTime = year + mon + day + hour + min + sec;
            var checkSum = sumTime + 5438;

            var funcNum = Convert.ToString(functionNum);
            var packNum = "0";
            // Date parts are zero-padded through the "0000" and "00" formats, so month 7 is
            // written as "07". The counter goes in the final slot, str14, and the answer is
            // expected to echo it back.
            var valueStr01 = new Dictionary<string, string>()
            {
                {"str01", Send_CMD_Dict[151]},
                {"str02", $"{Convert.ToDouble(year):0000}"},
                {"str03", $"{Convert.ToDouble(mon):00}"},
                {"str04", $"{Convert.ToDouble(day):00}"},
                {"str05", $"{Convert.ToDouble(hour):00}"},
                {"str06", $"{Convert.ToDouble(min):00}"},
                {"str07", $"{Convert.ToDouble(sec):00}"},
                {"str08", Convert.ToString(sumTime)},
                {"str09", Convert.ToString(checkSum)},
                {"str10", "1"},
                {"str11", funcNum},
                {"str12", packNum},
                {"str13", "0"},
                {"str14", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo)},
            };

            // The frame is recorded in LastCMD before it is handed to SendData, so LastCMD always
            // holds the most recently built frame, even if sending then fails.
            var sendStr01 = commFunc.DictionaryValueToString(valueStr01);
            Console.WriteLine("Send{0} = {1}", valueStr01["str01"], sendStr01);
            ST_Define.ptt_ValueStruct.PTT_CMDStru.LastCMD = sendStr01;
            SendData(sendStr01);
        }

        /// <summary>
        /// Builds the same command-151 frame as Send_Write_CMD151_Clear; only the caller's
        /// functionNum, together with the counter and the clock, changes what is sent.
        /// </summary>
        void Send_Write_CMD151_Enable(int functionNum)
        {
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo += 1;
            if (ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = 1;
            }
            var dateTime = System.DateTime.Now;
            var year = dateTime.Year;
            var mon = dateTime.Month;
            var day = dateTime.Day;
            var hour = dateTime.Hour;
            var min = dateTime.Minute;
            var sec = dateTime.Second;
            var sumTime = year + mon + day + hour + min + sec;
            var checkSum = sumTime + 5438;

            var funcNum = Convert.ToString(functionNum);
            var packNum = "0";
            var valueStr01 = new Dictionary<string, string>()
            {
                {"str01", Send_CMD_Dict[151]},
                {"str02", $"{Convert.ToDouble(year):0000}"},
                {"str03", $"{Convert.ToDouble(mon):00}"},
                {"str04", $"{Convert.ToDouble(day):00}"},
                {"str05", $"{Convert.ToDouble(hour):00}"},
                {"str06", $"{Convert.ToDouble(min):00}"},
                {"str07", $"{Convert.ToDouble(sec):00}"},
                {"str08", Convert.ToString(sumTime)},
                {"str09", Convert.ToString(checkSum)},
                {"str10", "1"},
                {"str11", funcNum},
                {"str12", packNum},
                {"str13", "0"},
                {"str14", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo)},
            };

            var sendStr01 = commFunc.DictionaryValueToString(valueStr01);
            Console.WriteLine("Send{0} = {1}", valueStr01["str01"], sendStr01);
            ST_Define.ptt_ValueStruct.PTT_CMDStru.LastCMD = sendStr01;
            SendData(sendStr01);
        }

        /// <summary>
        /// Builds a command-151 frame laid out like the other three CMD151 senders, with
        /// functionNum in str11.
        /// </summary>
        void Send_Write_CMD151_Disable(int functionNum)
        {
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo += 1;
            if (ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = 1;
            }
            var dateTime = System.DateTime.Now;
            var year = dateTime.Year;
            var mon = dateTime.Month;
            var day = dateTime.Day;
            var hour = dateTime.Hour;
            var min = dateTime.Minute;
            var sec = dateTime.Second;
            var sumTime = year + mon + day + hour + min + sec;
            var checkSum = sumTime + 5438;

            var funcNum = Convert.ToString(functionNum);
            var packNum = "0";
            var valueStr01 = new Dictionary<string, string>()
            {
                {"str01", Send_CMD_Dict[151]},
                {"str02", $"{Convert.ToDouble(year):0000}"},
                {"str03", $"{Convert.ToDouble(mon):00}"},
                {"str04", $"{Convert.ToDouble(day):00}"},
                {"str05", $"{Convert.ToDouble(hour):00}"},
                {"str06", $"{Convert.ToDouble(min):00}"},
                {"str07", $"{Convert.ToDouble(sec):00}"},
                {"str08", Convert.ToString(sumTime)},
                {"str09", Convert.ToString(checkSum)},
                {"str10", "1"},
                {"str11", funcNum},
                {"str12", packNum},
                {"str13", "0"},
                {"str14", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo)},
            };

            var sendStr01 = commFunc.DictionaryValueToString(valueStr01);
            Console.WriteLine("Send{0} = {1}", valueStr01["str01"], sendStr01);
            ST_Define.ptt_ValueStruct.PTT_CMDStru.LastCMD = sendStr01;
            SendData(sendStr01);
        }

        /// <summary>
        /// Builds a command-151 frame laid out like the other CMD151 senders; the frame itself
        /// carries only functionNum to tell it apart from them.
        /// </summary>
        void Send_Write_CMD151_ResetController(int functionNum)
        {
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo += 1;
            if (ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = 1;
            }
            var dateTime = System.DateTime.Now;
            var year = dateTime.Year;
            var mon = dateTime.Month;
            var day = dateTime.Day;
            var hour = dateTime.Hour;
            var min = dateTime.Minute;
            var sec = dateTime.Second;
            var sumTime = year + mon + day + hour + min + sec;
            var checkSum = sumTime + 5438;

            var funcNum = Convert.ToString(functionNum);
            var packNum = "0";
            var valueStr01 = new Dictionary<string, string>()
            {
                {"str01", Send_CMD_Dict[151]},
                {"str02", $"{Convert.ToDouble(year):0000}"},
                {"str03", $"{Convert.ToDouble(mon):00}"},
                {"str04", $"{Convert.ToDouble(day):00}"},
                {"str05", $"{Convert.ToDouble(hour):00}"},
                {"str06", $"{Convert.ToDouble(min):00}"},
                {"str07", $"{Convert.ToDouble(sec):00}"},
                {"str08", Convert.ToString(sumTime)},
                {"str09", Convert.ToString(checkSum)},
                {"str10", "1"},
                {"str11", funcNum},
                {"str12", packNum},
                {"str13", "0"},
                {"str14", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo)},
            };

            var sendStr01 = commFunc.DictionaryValueToString(valueStr01);
            Console.WriteLine("Send{0} = {1}", valueStr01["str01"], sendStr01);
            ST_Define.ptt_ValueStruct.PTT_CMDStru.LastCMD = sendStr01;
            SendData(sendStr01);
        }

        /// <summary>
        /// Routes a write answer to its handler by block number. The two job-control blocks are
        /// accepted without any action, and block numbers not listed are ignored silently.
        /// </summary>
        public void PTT_RecvWriteANS(int blockNum, string[] list)
        {
            switch (blockNum) 
            {
                case (int)PTT_CommCMD.CONTROLLER_SETTING:
                    Recv_Write_Controller(list);
                    break;

                case (int)PTT_CommCMD.SETTING_JOB_SEQ:
                    Recv_Write_SettingJobSeq(list);
                    break;

                case (int)PTT_CommCMD.SETTING_STEP:
                    Recv_Write_SettingStep(list);
                    break;

                case (int)PTT_CommCMD.TOOL_CONTROL:
                    Recv_Write_ToolControl(list);
                    break;

                case (int)PTT_CommCMD.GOTO_JOB_SEQ:
                    Recv_Write_GotoJobSeq(list);
                    break;

                case (int)PTT_CommCMD.SETTING_JOB_NAME:
                    Recv_Write_SettingJobName(list);
                    break;

                case (int)PTT_CommCMD.JOB_RESET:
                case (int)PTT_CommCMD.JOB_NEXT_OR_REWORK:
                    break;
            }
        }

        public void Recv_Write_Controller(string[] list)
        {
            // Field 12 holds the write status; only the exact string "1" counts as success, so
            // "01", " 1" or an empty value all give "False". The list needs at least 13 entries or
            // indexing throws.
            var ansStatus = list[12] == "1" ? "True" : "False";

            Console.WriteLine("Recv_Write_Controller ansStatus:{0}", ansStatus);
            // Control.Invoke runs the delegate on the thread that owns the form and blocks this
            // thread until it returns, so this handler must not be called from that UI thread
            // while the UI thread waits on it.
            SmartTools_Form.Instance().Invoke(new EventHandler((q, w) =>
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case (int)CommConnect.LANGUAGE_CH:
                        break;

                    case (int)CommConnect.LANGUAGE_EN:
                        break;

                    case (int)CommConnect.LANGUAGE_JP:
                        break;
                }
            }));
        }

        /// <summary>
        /// 工作號碼和工序號碼寫入回應
        /// </summary>
        public void Recv_Write_SettingJobSeq(string[] list)
        {
            SmartTools_Form.Instance().Invoke(new EventHandler((q, w) =>
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case (int)CommConnect.LANGUAGE_CH:
                        break;

                    case (int)CommConnect.LANGUAGE_EN:
                        break;

                    case (int)CommConnect.LANGUAGE_JP:
                        break;
                }
            }));
            // The status is read only after the UI callback has returned, so a list with fewer
            // than 13 entries throws here, after the callback has already run.
            var ansStatus = list[12] == "1" ? "True" : "False";
            Console.WriteLine("Recv_Write_SettingJobSeq ansStatus:{0}", ansStatus);
        }

        public void Recv_Write_SettingStep(string[] list)
        {
            // Only logs the write status; the step comparison below runs whatever the status is.
            var ansStatus = list[12] == "1" ? "True" : "False";

            Console.WriteLine("Recv_Write_SettingStep ansStatus:{0}", ansStatus);
            // Compares the StepStart and StepCount fields of the control state, read under these
            // local names; the UI callback runs only when the two integers are equal.
            var StepEnd = Convert.ToInt32(ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepStart);
            var StepStart = Convert.ToInt32(ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepCount);

            if (StepEnd == StepStart)
            {
                SmartTools_Form.Instance().Invoke(new EventHandler((q, w) =>
                {
                    switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                    {
                        case (int)CommConnect.LANGUAGE_CH:
                            break;

                        case (int)CommConnect.LANGUAGE_EN:
                            break;

                        case (int)CommConnect.LANGUAGE_JP:
                            break;
                    }
                }));
            }
        }

        public void Recv_Write_ToolControl(string[] list)
        {
            var ansStatus = list[12] == "1" ? "True" : "False";
            Console.WriteLine("Recv_Write_ToolControl ansStatus:{0}", ansStatus);
            // IsResetCmd is a one-shot flag. It is cleared before ResetControllerStart is called,
            // so a later tool-control answer, including one caused by the reset itself, does not
            // start the reset a second time.
            if (ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsResetCmd)
            {
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsResetCmd = false;
                ResetControllerStart();
            }
        }

        public void Recv_Write_GotoJobSeq(string[] list)
        {
            // The status is only logged; the selected job and sequence below are copied whatever
            // its value.
            var ansStatus = list[12] == "1" ? "True" : "False";

            Console.WriteLine("Recv_Write_GotoJobSeq ansStatus:{0}", ansStatus);
            // Copies the selected job and sequence from the control state into CommBarStru, so
            // CommBarStru follows the last goto request once any answer to it arrives.
            ST_Define.ptt_ValueStruct.CommBarStru.JobID = ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobSel;
            ST_Define.ptt_ValueStruct.CommBarStru.SeqID = ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqSel;
        }

        public void Recv_Write_SettingJobName(string[] list)
        {
            // Logs the status of the job-name write, then runs the UI callback on the form's
            // thread whatever the status is.
            var ansStatus = list[12] == "1" ? "True" : "False";

            Console.WriteLine("Recv_Write_SettingJobName ansStatus:{0}", ansStatus);
            SmartTools_Form.Instance().Invoke(new EventHandler((q, w) =>
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case (int)CommConnect.LANGUAGE_CH:
                        break;

                    case (int)CommConnect.LANGUAGE_EN:
                        break;

                    case (int)CommConnect.LANGUAGE_JP:
                        break;
                }
            }));
        }

        /// <summary>
        /// Dispatches a read request by block number. packetNum defaults to 0, and each sender
        /// below returns early for any positive packet number, so only packet 0, or a negative
        /// value, produces a frame.
        /// </summary>
        public void PTT_SendReadCMD(int blockNum, int packetNum = 0)
        {
            switch (blockNum)
            {
                case (int)PTT_CommCMD.CONTROLLER_STATUS:
                    Send_Read_Controller(packetNum);
                    break;

                case (int)PTT_CommCMD.TOOL_STATUS:
                    Send_Read_ToolStatus(packetNum);
                    break;

                case (int)PTT_CommCMD.CURRENT_JOB_SEQ:
                    Send_Read_SettingJobSeq(packetNum);
                    break;

                case (int)PTT_CommCMD.CURRENT_STEP:
                    Send_Read_SettingStep(packetNum);
                    break;

                case (int)PTT_CommCMD.CURRENT_JOB_NAME:
                    Send_Read_SettingJobName(packetNum);
                    break;

                // This block, and any block number not listed, sends nothing and leaves the
                // counter unchanged.
                case (int)PTT_CommCMD.SINGLE_JOB_SEQ:
                    break;
            }
        }

        public void Send_Read_Controller(int packetNum)
        {
            // Returning before the counter is touched means a skipped request does not change
            // SendInstructionNo, so the answer check for the previous request still holds.
            if (packetNum > 0)
                return;
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo += 1;
            if (ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = 1;
            }
            var dateTime = System.DateTime.Now;
            var year = dateTime.Year;
            var mon = dateTime.Month;
            var day = dateTime.Day;
            var hour = dateTime.Hour;
            var min = dateTime.Minute;
            var sec = dateTime.Second;
            var sumTime = year + mon + day + hour + min + sec;
            var checkSum = sumTime + 5438;

            // Read frames carry no function or packet slots; the counter goes straight into str11,
            // right after the constant "1" in str10.
            var valueStr01 = new Dictionary<string, string>()
            {
                {"str01", Send_CMD_Dict[(int)PTT_CommCMD.CONTROLLER_STATUS]},
                {"str02", $"{Convert.ToDouble(year):0000}"},
                {"str03", $"{Convert.ToDouble(mon):00}"},
                {"str04", $"{Convert.ToDouble(day):00}"},
                {"str05", $"{Convert.ToDouble(hour):00}"},
                {"str06", $"{Convert.ToDouble(min):00}"},
                {"str07", $"{Convert.ToDouble(sec):00}"},
                {"str08", Convert.ToString(sumTime)},
                {"str09", Convert.ToString(checkSum)},
                {"str10", "1"},
                {"str11", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo)},
            };

            var sendStr01 = commFunc.DictionaryValueToString(valueStr01);
            Console.WriteLine("Send{0} = {1}", valueStr01["str01"], sendStr01);
            ST_Define.ptt_ValueStruct.PTT_CMDStru.LastCMD = sendStr01;
            SendData(sendStr01);
        }

        /// <summary>
        /// Requests the tool status block with the same frame layout as Send_Read_Controller; the
        /// answer is checked by Recv_Read_ToolStatus against the counter set here.
        /// </summary>
        public void Send_Read_ToolStatus(int packetNum)
        {
            if (packetNum > 0)
                return;
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo += 1;
            if (ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = 1;
            }
            var dateTime = System.DateTime.Now;
            var year = dateTime.Year;
            var mon = dateTime.Month;
            var day = dateTime.Day;
            var hour = dateTime.Hour;
            var min = dateTime.Minute;
            var sec = dateTime.Second;
            var sumTime = year + mon + day + hour + min + sec;
            var checkSum = sumTime + 5438;

            var valueStr01 = new Dictionary<string, string>()
            {
                {"str01", Send_CMD_Dict[(int)PTT_CommCMD.TOOL_STATUS]},
                {"str02", $"{Convert.ToDouble(year):0000}"},
                {"str03", $"{Convert.ToDouble(mon):00}"},
                {"str04", $"{Convert.ToDouble(day):00}"},
                {"str05", $"{Convert.ToDouble(hour):00}"},
                {"str06", $"{Convert.ToDouble(min):00}"},
                {"str07", $"{Convert.ToDouble(sec):00}"},
                {"str08", Convert.ToString(sumTime)},
                {"str09", Convert.ToString(checkSum)},
                {"str10", "1"},
                {"str11", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo)},
            };

            var sendStr01 = commFunc.DictionaryValueToString(valueStr01);
            Console.WriteLine("Send{0} = {1}", valueStr01["str01"], sendStr01);
            ST_Define.ptt_ValueStruct.PTT_CMDStru.LastCMD = sendStr01;
            SendData(sendStr01);
        }

        /// <summary>
        /// Requests the job and sequence settings of the current job; the answer is handled by
        /// Recv_Read_SettingJobSeq.
        /// </summary>
        public void Send_Read_SettingJobSeq(int packetNum)
        {
            if (packetNum > 0)
                return;
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo += 1;
            if (ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = 1;
            }
            var dateTime = System.DateTime.Now;
            var year = dateTime.Year;
            var mon = dateTime.Month;
            var day = dateTime.Day;
            var hour = dateTime.Hour;
            var min = dateTime.Minute;
            var sec = dateTime.Second;
            var sumTime = year + mon + day + hour + min + sec;
            var checkSum = sumTime + 5438;

            // The job ID is inserted as stored, so any leading zeros it has are sent unchanged,
            // unlike the step request below; the counter then moves to str12.
            var valueStr01 = new Dictionary<string, string>()
            {
                {"str01", Send_CMD_Dict[(int)PTT_CommCMD.CURRENT_JOB_SEQ]},
                {"str02", $"{Convert.ToDouble(year):0000}"},
                {"str03", $"{Convert.ToDouble(mon):00}"},
                {"str04", $"{Convert.ToDouble(day):00}"},
                {"str05", $"{Convert.ToDouble(hour):00}"},
                {"str06", $"{Convert.ToDouble(min):00}"},
                {"str07", $"{Convert.ToDouble(sec):00}"},
                {"str08", Convert.ToString(sumTime)},
                {"str09", Convert.ToString(checkSum)},
                {"str10", "1"},
                {"str11", ST_Define.ptt_ValueStruct.PTT_Job_Stru.JobID},
                {"str12", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo)},
            };

            var sendStr01 = commFunc.DictionaryValueToString(valueStr01);
            Console.WriteLine("Send{0} = {1}", valueStr01["str01"], sendStr01);
            ST_Define.ptt_ValueStruct.PTT_CMDStru.LastCMD = sendStr01;
            SendData(sendStr01);
        }

        /// <summary>
        /// Requests the step settings for the current job and sequence, with both IDs in the frame
        /// ahead of the counter.
        /// </summary>
        public void Send_Read_SettingStep(int packetNum)
        {
            if (packetNum > 0)
                return;
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo += 1;
            if (ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = 1;
            }
            var dateTime = System.DateTime.Now;
            var year = dateTime.Year;
            var mon = dateTime.Month;
            var day = dateTime.Day;
            var hour = dateTime.Hour;
            var min = dateTime.Minute;
            var sec = dateTime.Second;
            var sumTime = year + mon + day + hour + min + sec;
            var checkSum = sumTime + 5438;

            // TrimStart('0') followed by PadLeft(1,'0') removes leading zeros but keeps at least
            // one digit: "007" becomes "7", and "000" becomes "" and then "0".
            var valueStr01 = new Dictionary<string, string>()
            {
                {"str01", Send_CMD_Dict[(int)PTT_CommCMD.CURRENT_STEP]},
                {"str02", $"{Convert.ToDouble(year):0000}"},
                {"str03", $"{Convert.ToDouble(mon):00}"},
                {"str04", $"{Convert.ToDouble(day):00}"},
                {"str05", $"{Convert.ToDouble(hour):00}"},
                {"str06", $"{Convert.ToDouble(min):00}"},
                {"str07", $"{Convert.ToDouble(sec):00}"},
                {"str08", Convert.ToString(sumTime)},
                {"str09", Convert.ToString(checkSum)},
                {"str10", "1"},
                {"str11", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_Job_Stru.JobID).TrimStart('0').PadLeft(1,'0')},
                {"str12", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_Seq_Stru.SeqID).TrimStart('0').PadLeft(1,'0')},
                {"str13", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo)},
            };

            var sendStr01 = commFunc.DictionaryValueToString(valueStr01);
            Console.WriteLine("Send{0} = {1}", valueStr01["str01"], sendStr01);
            ST_Define.ptt_ValueStruct.PTT_CMDStru.LastCMD = sendStr01;
            SendData(sendStr01);
        }

        /// <summary>
        /// Requests the current job name with the same eleven-slot layout as the controller and
        /// tool status reads.
        /// </summary>
        public void Send_Read_SettingJobName(int packetNum)
        {
            if (packetNum > 0)
                return;
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo += 1;
            if (ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = 1;
            }
            var dateTime = System.DateTime.Now;
            var year = dateTime.Year;
            var mon = dateTime.Month;
            var day = dateTime.Day;
            var hour = dateTime.Hour;
            var min = dateTime.Minute;
            var sec = dateTime.Second;
            var sumTime = year + mon + day + hour + min + sec;
            var checkSum = sumTime + 5438;

            var valueStr01 = new Dictionary<string, string>()
            {
                {"str01", Send_CMD_Dict[(int)PTT_CommCMD.CURRENT_JOB_NAME]},
                {"str02", $"{Convert.ToDouble(year):0000}"},
                {"str03", $"{Convert.ToDouble(mon):00}"},
                {"str04", $"{Convert.ToDouble(day):00}"},
                {"str05", $"{Convert.ToDouble(hour):00}"},
                {"str06", $"{Convert.ToDouble(min):00}"},
                {"str07", $"{Convert.ToDouble(sec):00}"},
                {"str08", Convert.ToString(sumTime)},
                {"str09", Convert.ToString(checkSum)},
                {"str10", "1"},
                {"str11", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo)},
            };

            var sendStr01 = commFunc.DictionaryValueToString(valueStr01);
            Console.WriteLine("Send{0} = {1}", valueStr01["str01"], sendStr01);
            ST_Define.ptt_ValueStruct.PTT_CMDStru.LastCMD = sendStr01;
            SendData(sendStr01);
        }

        /// <summary>
        /// Routes a read answer to its handler by block number; the set of blocks matches
        /// PTT_SendReadCMD, and unknown blocks are ignored.
        /// </summary>
        public void PTT_RecvReadANS(int blockNum, string[] list)
        {
            switch (blockNum)
            {
                case (int)PTT_CommCMD.CONTROLLER_STATUS:
                    Recv_Read_Controller(list);
                    break;

                case (int)PTT_CommCMD.TOOL_STATUS:
                    Recv_Read_ToolStatus(list);
                    break;

                case (int)PTT_CommCMD.CURRENT_JOB_SEQ:
                    Recv_Read_SettingJobSeq(list);
                    break;

                case (int)PTT_CommCMD.CURRENT_STEP:
                    Recv_Read_SettingStep(list);
                    break;

                case (int)PTT_CommCMD.CURRENT_JOB_NAME:
                    Recv_Read_SettingJobName(list);
                    break;

                case (int)PTT_CommCMD.SINGLE_JOB_SEQ:
                    break;
            }
        }

        public void Recv_Read_Controller(string[] list)
        {
            // Field 28 echoes the instruction number of the request. Any mismatch, for example
            // after another frame has been sent in between, discards the whole answer and leaves
            // every stored field unchanged. A non-numeric value throws FormatException.
            var packNumIndex = Convert.ToInt32(list[28]);
            if (packNumIndex != ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo)
            {
                Console.WriteLine("~~~~~~~~~~~~~~~~~ 指令序號異常 ~~~~~~~~~~~~~~~~~");
                return;
            }
            // Settings are copied as raw strings with no parsing. Indexes 12, 16 to 18, 25 and 26
            // are not read, so the list must have at least 29 entries.
            ST_Define.ptt_ValueStruct.PTT_DC_Stru.BarcodeEnable = list[9];
            ST_Define.ptt_ValueStruct.PTT_DC_Stru.BatchMode = list[10];
            ST_Define.ptt_ValueStruct.PTT_DC_Stru.DeiviceID = list[11];
            ST_Define.ptt_ValueStruct.PTT_DC_Stru.GateMode = list[13];
            ST_Define.ptt_ValueStruct.PTT_DC_Stru.OperationMode = list[14];
            ST_Define.ptt_ValueStruct.PTT_DC_Stru.StartSignal = list[15];
            ST_Define.ptt_ValueStruct.PTT_DC_Stru.OKALLSingal = list[19];
            // Underscores are stripped from both serial numbers, so a field such as "AB_12__" is
            // stored as "AB12".
            ST_Define.ptt_ValueStruct.PTT_DI_Stru.ToolSN = list[20].Replace(Convert.ToString('_'), string.Empty);
            ST_Define.ptt_ValueStruct.PTT_DI_Stru.DeviceSN = list[21].Replace(Convert.ToString('_'), string.Empty);
            ST_Define.ptt_ValueStruct.PTT_DC_Stru.NetworkSettings = list[22];
            ST_Define.ptt_ValueStruct.PTT_DC_Stru.BuzzerMode = list[23];
            ST_Define.ptt_ValueStruct.PTT_DC_Stru.LanguageSelect = list[24];
            ST_Define.ptt_ValueStruct.PTT_DC_Stru.ToolStartMode = list[27];

            SmartTools_Form.Instance().Invoke(new EventHandler((q, w) =>
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case (int)CommConnect.LANGUAGE_CH:
                        break;

                    case (int)CommConnect.LANGUAGE_EN:
                        break;

                    case (int)CommConnect.LANGUAGE_JP:
                        break;
                }
            }));
        }

        public void Recv_Read_ToolStatus(string[] list)
        {
            // In this answer the echoed instruction number sits at index 16. Indexes 10 and 11 are
            // skipped, and a mismatch returns before any tool data is stored.
            var packNumIndex = Convert.ToInt32(list[16]);
            if(packNumIndex != ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo)
            {
                Console.WriteLine("~~~~~~~~~~~~~~~~~ 指令序號異常 ~~~~~~~~~~~~~~~~~");
                return;
            }
            ST_Define.ptt_ValueStruct.PTT_DI_Stru.GearRatio = list[9];
            ST_Define.ptt_ValueStruct.PTT_DI_Stru.ToolLoRPM = list[12];
            ST_Define.ptt_ValueStruct.PTT_DI_Stru.ToolHiRPM = list[13];
            ST_Define.ptt_ValueStruct.PTT_DI_Stru.ToolLoTorque = list[14];
            ST_Define.ptt_ValueStruct.PTT_DI_Stru.ToolHiTorque = list[15];
        }

        public void Recv_Read_SettingJobSeq(string[] list)
        {
            int OneJobSeqDataSize = 9;
            int OneJobSeqPacketSize = 5;
            // The echo index comes after five sequence records of nine fields each, which start
            // after the 15-entry header: 14 + 9 × 5 + 1 = 60, so the list must hold at least 61
            // entries.
            int PackSizeIndex = 14 + OneJobSeqDataSize * OneJobSeqPacketSize + 1;
            var packNumIndex = Convert.ToInt32(list[PackSizeIndex]);
            if (packNumIndex != ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo)
            {
                Console.WriteLine("~~~~~~~~~~~~~~~~~ 指令序號異常 list Size:[{0}]~~~~~~~~~~~~~~~~~", list.Length);
                // On a mismatch, JobSeqReadFail is called before returning, unlike the other read
                // handlers, which only log the mismatch.
                JobSeqReadFail();
                return;
            }

            var jobIndex = Convert.ToInt32(list[9]);
            // Jobs are keyed in steps of 1000, so job 3 is stored under 3000 in JobList and its
            // sequences under 3000 plus an offset in SeqList.
            var jobIndexCache = jobIndex * 1000;
            var jobInfo = new PTT_Job_Struct();
            jobInfo.JobID = list[9];
            jobInfo.JobName = list[10];
            jobInfo.Direction = list[12];
            jobInfo.Force = list[13];
            jobInfo.RPM = list[14];
            ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[jobIndexCache] = jobInfo;
            var seqInfo = new PTT_Seq_Struct();
            // Field 11 gives the number of the first of the five sequences in this packet; the
            // following sequences are numbered consecutively from it.
            var seqStartIndex = Convert.ToInt32(list[11]);

            for(var i = 0; i < OneJobSeqPacketSize; i++)
            {
                // Each sequence key is the job base plus ten times its number: job 3, start 6, i =
                // 2 gives 3000 + 10 × 8 = 3080. Keys stay below the next job's base only while
                // seqStartIndex + 4 is at most 99.
                var seqIndexCache = jobIndex * 1000 + 10 * (seqStartIndex + i);
                seqInfo.SeqID = (seqStartIndex + i).ToString();
                // Record i occupies indexes 15 + 9i to 23 + 9i; for i = 4 that is 51 to 59, which
                // ends just before the echo field at 60.
                seqInfo.SeqName = list[15 + i * OneJobSeqDataSize];
                seqInfo.TighteningRepeat = list[16 + i * OneJobSeqDataSize];
                seqInfo.JointType = list[17 + i * OneJobSeqDataSize];
                seqInfo.TorqueUnit = list[18 + i * OneJobSeqDataSize];
                seqInfo.NGStop = list[19 + i * OneJobSeqDataSize];
                seqInfo.OKALLStop = list[20 + i * OneJobSeqDataSize];
                seqInfo.OKAlarmTime = list[21 + i * OneJobSeqDataSize];
                seqInfo.OKALLAlarmTime = list[22 + i * OneJobSeqDataSize];
                seqInfo.SeqDisplay = list[23 + i * OneJobSeqDataSize];

                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[seqIndexCache] = seqInfo;
            }
            Console.WriteLine("Recv_Read_SettingJobSeq jobID:{0} seqID:{1}", jobIndex, seqStartIndex);

            // SetJobSeqType from the control state and the starting sequence number are passed to
            // FormUpdateDisplay after all five records have been stored.
            var type = ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SetJobSeqType;
            FormUpdateDisplay(type, seqStartIndex);
        }
    }
}
