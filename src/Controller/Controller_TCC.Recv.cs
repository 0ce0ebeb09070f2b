/*
 * Turns frames received from controllers into updates of the shared ST_Define.tcc_ValueStruct
 * caches and the TCC forms. ReceiveData normalises the fields and passes ANS frames, answers to
 * sent commands, to ReceiveAnswer and DATA frames, sent by the controller on its own, to
 * ReceiveDeviceData; both share a twelve-field header and hand the rest on as the payload.
 * Multi-packet reads and writes continue from each answer handler by sending the next packet until
 * the last one arrives, except during a batch run, where each handler calls StepBatch and the
 * batch queue decides what follows. isStartChain links the start-up controller read to the
 * job-name read, and curvePointCount numbers curve points across DATA301 packets.
 */
using Form_MAIN.Src.View.TCC_UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Src.Controller
{
    /// <summary>
    /// Answer side: parses ANS and DATA frames into tcc_ValueStruct, drives the multi-packet
    /// flows and updates the TCC forms. Frames arrive from MainController on the UI thread.
    /// </summary>
    partial class Controller_TCC
    {
        /// <summary>
        /// One received frame split on ','. list[0] starts with "{" (e.g. "{ANS108"); on the
        /// server path the last field still ends with "}".
        /// </summary>
        public void ReceiveData(string[] list)
        {
            // Null or empty frames are dropped.
            if (list == null || list.Length == 0)
                return;

            // Fields are copied and trimmed so the caller's array stays as it was; a null field
            // becomes an empty string.
            string[] f = new string[list.Length];
            for (int i = 0; i < list.Length; i++)
                f[i] = (list[i] ?? string.Empty).Trim();
            // The opening brace is stripped from the first field and the closing brace with any
            // line ending from the last; in a single-field frame both apply to the same field,
            // e.g. "{ANS108}" becomes "ANS108".
            f[0] = f[0].TrimStart('{').Trim();
            f[f.Length - 1] = f[f.Length - 1].TrimEnd('}', '\r', '\n', ' ');

            // The code is the number after the prefix, upper-cased first, e.g. "ans129" gives ANS
            // code 129 and "DATA301" gives DATA code 301.
            string head = f[0].ToUpper();
            try
            {
                if (head.StartsWith("ANS"))
                {
                    ReceiveAnswer(ToInt(head.Substring(3), -1), f);
                }
                else if (head.StartsWith("DATA"))
                {
                    ReceiveDeviceData(ToInt(head.Substring(4), -1), f);
                }
                else
                {
                    Console.WriteLine("TCC: unknown frame {0}", f[0]);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("TCC ReceiveData {0}: {1}", f[0], ex.Message);
                // During a batch any exception stops the batch; outside one only ANS frames report
                // a failure to a form, while DATA errors are only logged.
                if (batchKind != 0)
                    FailBatch(L("Data exception: ", "資料異常: ", "资料异常: ") + ex.Message);
                else if (head.StartsWith("ANS"))
                    AnswerFailed(ToInt(head.Substring(3), -1), string.Empty);
            }
        }

        private static string[] Payload(string[] f)
        {
            // Header fields 0 to 11 precede the payload, e.g. a 20-field frame gives 8 payload
            // fields; Math.Max keeps a short frame from giving a negative length, though both
            // callers already require 12 fields.
            int n = Math.Max(0, f.Length - 12);
            string[] p = new string[n];
            Array.Copy(f, 12, p, 0, n);
            return p;
        }

        private static string HeaderTime(string[] f)
        {
            // Fields 1 to 6 are year, month, day, hour, minute and second, each zero-padded, e.g.
            // month "3" and minute "7" become "03" and "07"; with fewer than seven fields the
            // local time of arrival is used.
            if (f.Length < 7) return DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            return ToInt(f[1]).ToString("0000") + "/" + ToInt(f[2]).ToString("00") + "/" + ToInt(f[3]).ToString("00") + " " +
                   ToInt(f[4]).ToString("00") + ":" + ToInt(f[5]).ToString("00") + ":" + ToInt(f[6]).ToString("00");
        }

        #region ANS
        private void ReceiveAnswer(int code, string[] f)
        {
            // An answer needs the full header, which ends with the status at field 11.
            if (f.Length < 12)
            {
                Console.WriteLine("TCC: ANS{0} too short ({1} fields)", code, f.Length);
                return;
            }
            // A checksum mismatch is only logged; the answer is still processed.
            string checkSum = FieldsCheckSum(f, 10);
            if (checkSum != f[9])
                Console.WriteLine("TCC: ANS{0} checksum {1}, expected {2}", code, f[9], checkSum);

            // Field 10 must equal SendInstructionNo; any other answer is ignored and leaves
            // SendCmdCheckEnable as it is.
            if (ToInt(f[10], -1) != ST_Define.tcc_ValueStruct.TCC_CMDStru.SendInstructionNo)
            {
                Console.WriteLine("TCC: ANS{0} instruction number {1}, expected {2}; ignored", code, f[10], ST_Define.tcc_ValueStruct.TCC_CMDStru.SendInstructionNo);
                return;
            }
            // Only a matching answer clears SendCmdCheckEnable.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SendCmdCheckEnable = false;

            // Status "00" means success; any other code takes the error path and its text is shown
            // or logged.
            bool ok = f[11] == "00";
            string[] p = Payload(f);
            if (!ok)
            {
                Console.WriteLine("TCC: ANS{0} error code {1}", code, f[11]);
                if (batchKind != 0)
                {
                    // An error status ends both the start-up chain and the batch.
                    isStartChain = false;
                    FailBatch(L("Controller error code: ", "控制器錯誤碼: ", "控制器错误码: ") + f[11]);
                    return;
                }
                AnswerFailed(code, " (" + f[11] + ")");
                return;
            }

            // Read answers go to parsers that take the payload; write answers only advance their
            // flow or report success. A code outside this table is logged and changes nothing
            // beyond the cleared flag above.
            switch (code)
            {
                case 108: Recv_Read_Controller(p); break;
                case 103: Recv_Write_Done(103); break;
                case 129: Recv_Read_JobSeq(p); break;
                case 135: Recv_Read_SeqCalibration(p); break;
                case 133: Recv_Write_JobSeq(133); break;
                case 134: Recv_Write_JobSeq(134); break;
                case 128: Recv_Read_Step(p); break;
                case 132: Recv_Write_Step(); break;
                case 131: Recv_Read_JobName(p); break;
                case 130: Recv_Write_Done(130); break;
                case 127: Recv_Read_Barcode(p); break;
                case 126: Recv_Write_Done(126); break;
                case 104: Recv_Write_GoToJobSeq(); break;
                case 151: Recv_Write_ToolControl(); break;
                default:
                    Console.WriteLine("TCC: ANS{0} not handled", code);
                    break;
            }
        }

        /// <summary>
        /// An answer with an error status or one that could not be taken in: ends the start-up
        /// read and shows "Read failed" or "Save failed", then the detail, in the waiting form.
        /// </summary>
        private void AnswerFailed(int code, string detail)
        {
            isStartChain = false;
            // Only these read codes report "Read failed"; every other code reports "Save failed".
            // For 127 and 131 FormStatus has no form, so the text is only logged, e.g. "TCC:
            // CMD131 Read failed (05)".
            bool isRead = code == 108 || code == 129 || code == 135 || code == 128 || code == 131 || code == 127;
            FormStatus(code, (isRead ? L("Read failed", "讀取異常", "读取异常") : L("Save failed", "儲存異常", "储存异常")) + detail, false);
        }

        private void Recv_Read_Controller(string[] p)
        {
            // Fields 0 to 11 are required; the serial number, version and tool serial at 12 to 14
            // are optional. A short payload throws, which ReceiveData turns into a failed answer
            // or batch.
            if (p.Length < 12)
                throw new FormatException("ANS108 needs 12 fields");
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.DeiviceType = p[0];
            ST_Define.tcc_ValueStruct.TCC_DI_Stru.DeviceType = p[0];
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.DeiviceID = p[1];
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.OperationMode = p[2];
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.OKALLSingal = p[3];
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.BatchMode = p[4];
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.NetworkSettings = p[5];
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.BuzzerMode = p[6];
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.LanguageSelect = p[7];
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.ToolStartMode = p[8];
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.BarcodeEnable = p[9];
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.GateMode = p[10];
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.StartSignal = p[11];
            // Underscores are removed from the serial numbers.
            if (p.Length > 12) ST_Define.tcc_ValueStruct.TCC_DI_Stru.DeviceSN = p[12].Replace("_", string.Empty);
            if (p.Length > 13) ST_Define.tcc_ValueStruct.TCC_DI_Stru.DeviceVer = p[13];
            if (p.Length > 14) ST_Define.tcc_ValueStruct.TCC_DI_Stru.ToolSN = p[14].Replace("_", string.Empty);
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsUpdateCommandBarFlag = true;

            // In a batch the form and the start-up chain are left alone and the batch moves on.
            if (batchKind != 0)
            {
                StepBatch();
                return;
            }

            TCC_Controller_Form form = TCC_Controller_Form.Instance();
            if (form.Visible)
            {
                try
                {
                    // A failure while filling the form is shown in the form itself rather than
                    // reaching ReceiveData.
                    form.ReadConrollerList(ST_Define.tcc_ValueStruct.TCC_DC_Stru);
                    form.StatusDisplay(L("Read success", "讀取成功", "读取成功"), Color.Green);
                }
                catch (Exception ex)
                {
                    form.StatusDisplay(L("Read failed", "讀取異常", "读取异常") + ": " + ex.Message, Color.Red);
                }
            }

            if (isStartChain)
            {
                // During start-up the controller read is followed by the job-name read; if that
                // request cannot be sent the chain stops.
                if (!Send_Read_JobName())
                    isStartChain = false;
            }
        }

        private void Recv_Write_Done(int code)
        {
            // Shared by answers 103, 130 and 126; only 103 has a form in FormStatus, so the other
            // two are only logged.
            if (batchKind != 0)
            {
                StepBatch();
                return;
            }
            FormStatus(code, L("Save success", "儲存成功", "储存成功"), true);
        }

        /// <summary>Stores n sequence blocks of 11 fields starting at p[first].</summary>
        private static void StoreSeqBlocks(int jobID, string[] p, int first, int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Block i starts 11 fields after the previous one, e.g. first 7 and i 1 use fields
                // 18 to 28; a block cut short by the end of the payload ends the loop.
                int b = first + i * 11;
                if (b + 10 >= p.Length)
                    break;
                int seqID = ToInt(p[b]);
                // Sequence ids outside 1..SeqMaxCount are skipped without stopping the remaining
                // blocks.
                if (seqID < 1 || seqID > SeqMaxCount)
                    continue;
                // SeqDisplay is reset to "0", the same value the profile import stores.
                TCC_Seq_Struct seq = new TCC_Seq_Struct
                {
                    SeqID = seqID.ToString(),
                    SeqName = p[b + 1],
                    TighteningRepeat = p[b + 2],
                    JointType = p[b + 3],
                    TorqueUnit = p[b + 4],
                    NGStop = p[b + 5],
                    OKALLStop = p[b + 6],
                    OKAlarmTime = p[b + 7],
                    OKALLAlarmTime = p[b + 8],
                    SeqDisplay = "0",
                    KValue = p[b + 9],
                    TorqueOffset = p[b + 10]
                };
                // Keyed jobID*1000 + seqID*10, e.g. job 2 sequence 3 is 2030.
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqList[jobID * 1000 + seqID * 10] = seq;
            }
        }

        private void Recv_Read_JobSeq(string[] p)
        {
            // Layout: job id, name, direction, force and RPM at 0 to 4, the packet's start
            // sequence at 5, the number of 11-field blocks at 6, blocks from 7.
            if (p.Length < 7)
                throw new FormatException("ANS129 needs at least 7 fields");
            int jobID = ToInt(p[0]);
            TCC_Job_Struct job = new TCC_Job_Struct
            {
                JobID = jobID.ToString(),
                JobName = p[1],
                Direction = p[2],
                Force = p[3],
                RPM = p[4]
            };
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobList[jobID * 1000] = job;
            // The job name list is updated from the same answer so both caches hold the same name.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobNameList[jobID] = p[1];
            int seqStart = ToInt(p[5], 1);
            StoreSeqBlocks(jobID, p, 7, ToInt(p[6]));
            AfterSeqPacket(129, jobID, seqStart);
        }

        private void Recv_Read_SeqCalibration(string[] p)
        {
            if (p.Length < 3)
                throw new FormatException("ANS135 needs at least 3 fields");
            int jobID = ToInt(p[0]);
            // Layout: job id, start sequence, block count, then the blocks from field 3.
            int seqStart = ToInt(p[1], 1);
            StoreSeqBlocks(jobID, p, 3, ToInt(p[2]));
            AfterSeqPacket(135, jobID, seqStart);
        }

        /// <summary>
        /// After packet seqStart of a 129/135 read: asks for the next packet, or on the third
        /// packet shows the data in the job or sequence form.
        /// </summary>
        private void AfterSeqPacket(int code, int jobID, int seqStart)
        {
            if (batchKind != 0)
            {
                StepBatch();
                return;
            }
            // Packet starts are SeqPerPacket apart; another read is sent while the next start is
            // still within SeqMaxCount, and only after the final packet does a form get filled.
            int next = seqStart + SeqPerPacket;
            if (next <= SeqMaxCount)
            {
                if (code == 129) Send_Read_JobSeq(jobID, next);
                else Send_Read_SeqCalibration(jobID, next);
                return;
            }

            // A 129 read in job context fills the job form; a 135 read, or a 129 read in any other
            // non-zero context, fills the sequence form; a 129 read with context 0 only sets the
            // update flag.
            int type = ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SetJobSeqType;
            if (code == 129 && type == SetJobContext)
            {
                TCC_Job_Form form = TCC_Job_Form.Instance();
                if (form.Visible)
                {
                    form.LoadingInit(FormColor, GetPage(), Authority, jobID, ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobList, true);
                    form.StatusDisplay(L("Read success", "讀取成功", "读取成功"), Color.Green);
                }
            }
            else if (type != 0 || code == 135)
            {
                TCC_Program_Form form = TCC_Program_Form.Instance();
                if (form.Visible)
                {
                    form.LoadingInit(FormColor, GetPage(), Authority, jobID, ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqList, true);
                    // SafeStatus keeps a display error from turning a completed read into a
                    // failure.
                    SafeStatus(() => form.StatusDisplay(L("Read success", "讀取成功", "读取成功"), Color.Green));
                }
            }
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsUpdateCommandBarFlag = true;
        }

        private void Recv_Write_JobSeq(int code)
        {
            if (batchKind != 0)
            {
                StepBatch();
                return;
            }
            // The next write packet starts SeqPerPacket after TCC_CtrlProc_Stru.SeqStart.
            int seqStart = ToInt(ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqStart, 1);
            int next = seqStart + SeqPerPacket;
            if (next <= SeqMaxCount)
            {
                // 133 continues the job-and-sequence write and 134 the calibration write, one
                // packet per answer, until all sequences are sent.
                if (code == 133) Send_Write_JobSeq(WriteJobID(), next);
                else Send_Write_SeqCalibration(WriteJobID(), next);
                return;
            }
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsUpdateCommandBarFlag = true;
            FormStatus(code, L("Save success", "儲存成功", "储存成功"), true);
        }

        private void Recv_Read_Step(string[] p)
        {
            if (p.Length < 19)
                throw new FormatException("ANS128 needs 19 fields");
            int jobID = ToInt(p[0]);
            int seqID = ToInt(p[1]);
            // Field 2 is "n/total", e.g. "2/5" is step 2 of 5; without a slash total is 0.
            string[] count = p[2].Split('/');
            int n = ToInt(count[0]);
            int total = count.Length > 1 ? ToInt(count[1]) : 0;
            int baseKey = jobID * 1000 + seqID * 10;

            // Cached steps above total are removed, e.g. total 3 removes steps 4 to StepMaxCount,
            // so a shorter program leaves no stale steps; total 0 clears every step of the
            // sequence.
            for (int k = Math.Max(total, 0) + 1; k <= StepMaxCount; k++)
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepList.Remove(baseKey + k);

            // A step is stored only when its number lies within 1..StepMaxCount and the total is
            // at least 1.
            if (n >= 1 && n <= StepMaxCount && total >= 1)
            {
                TCC_Step_Struct step = new TCC_Step_Struct
                {
                    StepID = n.ToString(),
                    TotalStepID = total.ToString(),
                    ArrayStepCount = n.ToString() + "/" + total.ToString(),
                    StepName = p[3],
                    TargetOption = p[4],
                    Rpm = p[5],
                    TargetAngle = p[6],
                    TargetTorque = p[7],
                    Direction = p[8],
                    DelayTime = p[9],
                    HighAngle = p[10],
                    LowAngle = p[11],
                    HighTorque = p[12],
                    LowTorque = p[13],
                    Optimization = p[14],
                    ThresholdEnable = p[15],
                    ThresholdTorque = p[16],
                    DownshiftTorque = p[17],
                    DownshiftRpm = p[18]
                };
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepList[baseKey + n] = step;
            }

            // More steps follow while n is below both total and StepMaxCount.
            bool more = n >= 1 && n < total && n < StepMaxCount;
            if (batchKind != 0)
            {
                if (more)
                    batchQueue.Insert(0, () => Send_Read_Step(jobID, seqID, n + 1));
                StepBatch();
                return;
            }
            if (more)
            {
                Send_Read_Step(jobID, seqID, n + 1);
                return;
            }

            // StepCount is set only once the last step has arrived, then the step form is
            // refreshed if open.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepCount = Math.Max(total, 0).ToString();
            TCC_Step_Form form = TCC_Step_Form.Instance();
            if (form.Visible)
            {
                form.LoadingInit(FormColor, GetPage(), Lang, Authority, jobID, seqID, ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepList, true);
                SafeStatus(() => form.StatusDisplay(L("Read success", "讀取成功", "读取成功"), Color.Green));
            }
        }

        private void Recv_Write_Step()
        {
            if (batchKind != 0)
            {
                StepBatch();
                return;
            }
            // StepStart holds the step just written; writing continues one step per answer up to
            // writeStepTotal, and only then is success shown.
            int n = ToInt(ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepStart, 1);
            if (n < writeStepTotal)
            {
                Send_Write_Step(writeStepJob, writeStepSeq, n + 1, writeStepTotal);
                return;
            }
            FormStatus(132, L("Save success", "儲存成功", "储存成功"), true);
        }

        private void Recv_Read_JobName(string[] p)
        {
            // Field 0 is the name count and names follow from field 1; the loop also stops at the
            // end of the payload, and names beyond the count keep their old values.
            int count = p.Length > 0 ? ToInt(p[0]) : 0;
            for (int i = 1; i <= count && i < p.Length; i++)
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobNameList[i] = p[i];
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsUpdateCommandBarFlag = true;

            if (batchKind != 0)
            {
                StepBatch();
                return;
            }
            if (isStartChain)
            {
                // The job-name read is the last step of the start-up chain, so it ends the chain
                // and raises IsReadFishishFlag.
                isStartChain = false;
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsReadFishishFlag = true;
            }
        }

        private void Recv_Read_Barcode(string[] p)
        {
            int count = p.Length > 0 ? ToInt(p[0]) : 0;
            // All four tables are cleared first, so an answer with count 0 leaves them empty.
            ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeText.Clear();
            ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeJob.Clear();
            ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeStart.Clear();
            ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeLength.Clear();
            for (int i = 1; i <= count; i++)
            {
                // Four fields per entry from field 1, e.g. entry 2 uses fields 5 to 8; an
                // incomplete entry ends the loop.
                int b = 1 + (i - 1) * 4;
                if (b + 3 >= p.Length) break;
                ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeText[i] = p[b];
                ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeJob[i] = p[b + 1];
                ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeStart[i] = p[b + 2];
                ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeLength[i] = p[b + 3];
            }
            // Outside a batch nothing else follows and no form status is shown.
            if (batchKind != 0)
                StepBatch();
        }

        private void Recv_Write_GoToJobSeq()
        {
            // The command bar takes the JobSel and SeqSel values once the controller confirms the
            // change.
            ST_Define.tcc_ValueStruct.CommBarStru.JobID = ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobSel;
            ST_Define.tcc_ValueStruct.CommBarStru.SeqID = ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqSel;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsUpdateCommandBarFlag = true;
        }

        private void Recv_Write_ToolControl()
        {
            // A pending reset is consumed here and restarts reading through ReadStart.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsClickToolCotrolBtn = false;
            if (ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsResetCmd)
            {
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsResetCmd = false;
                ReadStart();
            }
        }

        private static void SafeStatus(Action action)
        {
            // Status errors are logged rather than thrown, so they cannot reach the exception
            // handler in ReceiveData and start a failure path.
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Console.WriteLine("TCC StatusDisplay: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows an end status in the form that issued the command (controller form for 103/108,
        /// job form for 133 and for 129 in job context, sequence form for 134/135 and 129 in
        /// sequence context, step form for 128/132), if that form is open.
        /// </summary>
        private void FormStatus(int code, string msg, bool ok)
        {
            Color color = ok ? Color.Green : Color.Red;
            // Codes without a form here, such as 126, 127, 130 and 131, are only logged.
            switch (code)
            {
                case 103:
                case 108:
                    {
                        TCC_Controller_Form form = TCC_Controller_Form.Instance();
                        if (form.Visible) SafeStatus(() => form.StatusDisplay(msg, color));
                    }
                    break;
                case 129:
                case 133:
                case 134:
                case 135:
                    {
                        bool jobContext = code == 133 || (code == 129 && ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SetJobSeqType == SetJobContext);
                        if (jobContext)
                        {
                            TCC_Job_Form form = TCC_Job_Form.Instance();
                            if (form.Visible) SafeStatus(() => form.StatusDisplay(msg, color));
                        }
                        else
                        {
                            TCC_Program_Form form = TCC_Program_Form.Instance();
                            if (form.Visible) SafeStatus(() => form.StatusDisplay(msg, color));
                        }
                    }
                    break;
                case 128:
                case 132:
                    {
                        TCC_Step_Form form = TCC_Step_Form.Instance();
                        if (form.Visible) SafeStatus(() => form.StatusDisplay(msg, color));
                    }
                    break;
                default:
                    Console.WriteLine("TCC: CMD{0} {1}", code, msg);
                    break;
            }
        }
        #endregion

        #region DATA (controller-initiated)
        private void ReceiveDeviceData(int code, string[] f)
        {
            // DATA frames need the same 12-field header; shorter ones are dropped without a log
            // entry.
            if (f.Length < 12)
                return;
            string[] p = Payload(f);
            switch (code)
            {
                case 300: Recv_FastenData(p, HeaderTime(f)); break;
                case 301: Recv_CurveData(p, HeaderTime(f)); break;
                default:
                    Console.WriteLine("TCC: DATA{0} not handled", code);
                    break;
            }
        }

        private static string TorqueUnitText(string num)
        {
            switch (num)
            {
                // Unit codes 0 to 3 map to names; any other code is shown as sent.
                case "0": return "kgf.cm";
                case "1": return "N.m";
                case "2": return "lbf.in";
                case "3": return "kgf.m";
                default: return num;
            }
        }

        /// <summary>
        /// DATA300: one tightening result. The row goes to DataGridValueInfoList for
        /// TCC_RefreshUI; the OK/NG/OKALL totals count up.
        /// </summary>
        private void Recv_FastenData(string[] p, string receivedTime)
        {
            // Fields 0 to 8 are required and field 9, the tool serial, is optional.
            if (p.Length < 9)
                return;
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.ReceivedTime = receivedTime;
            ST_Define.tcc_ValueStruct.CommBarStru.JobID = p[1];
            ST_Define.tcc_ValueStruct.CommBarStru.SeqID = p[2];
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.FastenTorque = p[3];
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.FastenTorqueUnit = TorqueUnitText(p[4]);
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.FastenAngle = p[5];
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.FastenTime = p[6];
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.FastenStatus = p[7].Replace("_", string.Empty);
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.ScrewCountArray = p[8];
            string[] screw = p[8].Split('/');
            // The screw counter "n/total" loses leading zeros, e.g. "03/10" gives 3 and 10; "00"
            // trims to an empty string and is padded back to "0".
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.CurrScrewCount = screw[0].TrimStart('0').PadLeft(1, '0');
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.TotalScrew = screw.Length > 1 ? screw[1].TrimStart('0').PadLeft(1, '0') : "0";
            if (p.Length > 9)
                ST_Define.tcc_ValueStruct.TCC_DI_Stru.ToolSN = p[9].Replace("_", string.Empty);

            string status = ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.FastenStatus;
            // NG is checked first, so any status containing NG or NS counts as NG; OKALL counts as
            // both OK and OKALL; any other status changes no total.
            if (status.Contains("NG") || status.Contains("NS"))
                ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.NG_Count += 1;
            else if (status == "OK")
                ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.OK_Count += 1;
            else if (status == "OKALL")
            {
                ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.OK_Count += 1;
                ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.OKALL_Count += 1;
            }
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.RecvivedNo++;

            string jobName;
            // A job id missing from JobNameList gives an empty program name.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobNameList.TryGetValue(ToInt(p[1]), out jobName);
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.ProgramName = jobName ?? string.Empty;

            // The row fills all 11 columns; row[5] holds the unit name rather than the raw code,
            // and row[10] the latest tool serial, which may come from an earlier frame.
            string[] row = new string[TccPage_DataColumns];
            row[0] = p[0];
            row[1] = receivedTime;
            row[2] = p[1];
            row[3] = p[2];
            row[4] = p[3];
            row[5] = ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.FastenTorqueUnit;
            row[6] = p[5];
            row[7] = p[6];
            row[8] = status;
            row[9] = p[8];
            row[10] = ST_Define.tcc_ValueStruct.TCC_DI_Stru.ToolSN ?? string.Empty;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.DataGridValueInfoList.Add(row);
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsMustAddDataGrid = true;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsUpdateCommandBarFlag = true;
        }

        /// <summary>Live curves kept in CurveDataList.</summary>
        private const int MaxCurves = 500;

        /// <summary>Number of cells in a data row (TCC_UI data grid).</summary>
        private const int TccPage_DataColumns = 11;

        /// <summary>
        /// DATA301: one packet of curve points. The finished curve lands in CurveDataList, is
        /// flagged for the page to draw (TCC_RefreshUI) and is handed to the page's graph auto-save.
        /// </summary>
        private void Recv_CurveData(string[] p, string receivedTime)
        {
            // Layout: graph number, packet number, packet total, point count of this packet, then
            // time, torque and angle triples from field 4.
            if (p.Length < 4)
                return;
            long graphNo;
            if (!long.TryParse(p[0], out graphNo))
                return;
            int packetNo = ToInt(p[1], 1);
            int packetTotal = ToInt(p[2], 1);
            int k = ToInt(p[3]);

            Dictionary<Int64, Dictionary<int, TCC_GraphData_Struct>> curves = ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.CurveDataList;
            // A first packet, or any packet of an unknown graph, starts a fresh curve and resets
            // its point counter; a repeated first packet discards the points already stored for
            // that graph.
            if (packetNo <= 1 || !curves.ContainsKey(graphNo))
            {
                // Keeps the newest MaxCurves curves (graph numbers grow with each result).
                while (curves.Count >= MaxCurves)
                {
                    // The smallest graph number is evicted until there is room, e.g. with 500
                    // curves stored one is removed before the new one is added.
                    long oldest = long.MaxValue;
                    foreach (long key in curves.Keys)
                        oldest = Math.Min(oldest, key);
                    curves.Remove(oldest);
                }
                curves[graphNo] = new Dictionary<int, TCC_GraphData_Struct>();
                curvePointCount[graphNo] = 0;
            }
            Dictionary<int, TCC_GraphData_Struct> points = curves[graphNo];
            int pointNo;
            // Point numbers continue across packets: if packet 1 held 40 points, the first point
            // of packet 2 is 41.
            curvePointCount.TryGetValue(graphNo, out pointNo);
            for (int i = 0; i < k; i++)
            {
                // Triple i starts at field 4 + 3i, e.g. the second point uses fields 7 to 9; a
                // truncated triple ends the loop.
                int b = 4 + i * 3;
                if (b + 2 >= p.Length) break;
                pointNo++;
                points[pointNo] = new TCC_GraphData_Struct
                {
                    GraphNo = graphNo.ToString(),
                    PointNo = pointNo,
                    Time = p[b],
                    Torque = p[b + 1],
                    Angle = p[b + 2]
                };
            }
            curvePointCount[graphNo] = pointNo;

            // The last packet ends the curve, and a single-packet curve ends at once: its counter
            // is dropped, the page is flagged to draw it and the points go to AutoSaveGraph, whose
            // errors are only logged so the curve stays stored.
            if (packetNo >= packetTotal)
            {
                curvePointCount.Remove(graphNo);
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsMustAddDataGraph = true;
                ST_Define.tcc_ValueStruct.TCC_GraphLog_Stru.ReceivedTime = receivedTime;
                try
                {
                    TCC_CurveUI_Pattem01.Instance().AutoSaveGraph(points);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("TCC AutoSaveGraph: " + ex.Message);
                }
            }
        }
        #endregion
    }
}
