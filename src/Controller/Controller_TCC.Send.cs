/*
 * Builds TCC command frames, sends them to the controller through SmartTools_Form, and drives the
 * multi-command export and import runs. Each public command takes its job, sequence or step from
 * the shared ST_Define.tcc_ValueStruct state and fills a payload for SendFrame. SendFrame refuses
 * when HasTarget finds no reachable controller; otherwise it stamps the frame with a new
 * instruction number and records lastSentCode. Export and import runs queue one Action per command
 * in batchQueue and set batchKind (1 export, 2 import). StepBatch sends one queued command per
 * call, advanced through ReadProcessControl or SaveProcessControl. CheckCommandTimeout,
 * CloseCheckCmd, FinishBatch and FailBatch end a waiting command or a run and reset that state.
 */
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Src.Controller
{
    /// <summary>
    /// Command side: frame building, the read/write commands, the start-up read and the
    /// export/import runs. The frame layout is in README.md, "TCC frames".
    /// </summary>
    partial class Controller_TCC
    {
        #region frame
        /// <summary>
        /// Makes a value fit inside a frame field. Commas separate fields and braces delimit the
        /// frame, so a name containing them would shift every later field.
        /// </summary>
        private static string Clean(string value)
        {
            // Null payload values, such as the fields of a default struct, are sent as empty
            // fields rather than failing in Replace.
            if (value == null) return string.Empty;
            return value.Replace(',', '_').Replace('{', '_').Replace('}', '_').Trim();
        }

        /// <summary>
        /// Advances the shared instruction counter and returns it. The counter only runs 1..255:
        /// 255 wraps to 1 rather than 0. StepBatch compares the counter before and after an action
        /// to tell whether a frame was built.
        /// </summary>
        private int NextInstructionNo()
        {
            ST_Define.tcc_ValueStruct.TCC_CMDStru.SendInstructionNo = ST_Define.tcc_ValueStruct.TCC_CMDStru.SendInstructionNo + 1;
            if (ST_Define.tcc_ValueStruct.TCC_CMDStru.SendInstructionNo > 255)
                ST_Define.tcc_ValueStruct.TCC_CMDStru.SendInstructionNo = 1;
            return ST_Define.tcc_ValueStruct.TCC_CMDStru.SendInstructionNo;
        }

        /// <summary>
        /// Checksum text of fields[first..]: CheckSumFunc (4 hex digits) over "," + each field.
        /// </summary>
        private static string FieldsCheckSum(IList<string> fields, int first)
        {
            string sum = string.Empty;
            for (int i = first; i < fields.Count; i++)
            {
                sum += ",";
                sum += fields[i];
            }
            // CheckSumFunc gets the concatenated text, not the list. For fields "1","2","7" from
            // first onward, it checksums ",1,2,7" with a leading comma.
            return commFunc.CheckSumFunc(sum);
        }

        /// <summary>
        /// Builds "{CMDnnn,YYYY,MM,DD,hh,mm,ss,sum,sum+5438,checksum,payload...,instructionNo}".
        /// </summary>
        private string BuildFrame(int code, IList<string> payload)
        {
            // The number is taken before the fields are built, so every call moves the counter
            // even though it is placed last in the frame.
            int instructionNo = NextInstructionNo();
            DateTime now = DateTime.Now;
            // Sums the six clock components as integers. The next two fields carry this sum and
            // the sum plus 5438, both in plain decimal without padding.
            int total = now.Year + now.Month + now.Day + now.Hour + now.Minute + now.Second;

            List<string> fields = new List<string>
            {
                "CMD" + code.ToString(),
                now.Year.ToString("0000"),
                now.Month.ToString("00"),
                now.Day.ToString("00"),
                now.Hour.ToString("00"),
                now.Minute.ToString("00"),
                now.Second.ToString("00"),
                total.ToString(),
                (total + 5438).ToString(),
                string.Empty
            };
            if (payload != null)
            {
                foreach (string value in payload)
                    fields.Add(Clean(value));
            }
            fields.Add(instructionNo.ToString());
            // The checksum covers index 10 onward, that is every payload field and the instruction
            // number, but not the command code, time fields or the checksum itself.
            fields[9] = FieldsCheckSum(fields, 10);
            return "{" + string.Join(",", fields) + "}";
        }

        /// <summary>
        /// True when a command can reach a controller: always on RS232, on Ethernet only while a
        /// registered (checked) controller socket exists.
        /// </summary>
        private static bool HasTarget()
        {
            // Any connection type other than the exact string "Ethernet" counts as reachable
            // without further checks.
            if (MainController.Instance().ConnectType != "Ethernet")
                return true;
            TCC_Connect_Struct unknown = ST_Define.tcc_ValueStruct.TCC_CMDStru.UnknownStruct;
            if (unknown.SocketList == null) return false;
            foreach (KeyValuePair<int, Socket> item in unknown.SocketList)
            {
                // A socket counts only if it is non-null and its key is set in CheckList. The
                // first such entry ends the search.
                if (item.Value != null && unknown.CheckList[item.Key])
                    return true;
            }
            return false;
        }

        private bool SendFrame(int code, IList<string> payload)
        {
            // Refusing here leaves the instruction counter and lastSentCode unchanged, so
            // StepBatch and CheckCommandTimeout see nothing sent.
            if (!HasTarget())
            {
                Console.WriteLine("TCC: CMD{0} not sent, no controller connected", code);
                return false;
            }
            string frame = BuildFrame(code, payload);
            Console.WriteLine("Send{0} = {1}", code, frame);
            // Recorded before the UI send so a later timeout can report against this command code.
            lastSentCode = code;
            // SmartTools_Form.SendData arms the answer watchdog (SendCmdCheckEnable).
            RunOnUI(() => SmartTools_Form.Instance().SendData(frame));
            return true;
        }
        #endregion

        #region state helpers
        /// <summary>
        /// Resolves the job to address. A loaded job ID wins; otherwise the selected job (JobSel,
        /// fallback 1) is used. Anything still 0 or negative becomes job 1, so the result is always
        /// at least 1.
        /// </summary>
        private static int CurrentJobID()
        {
            int job = ToInt(ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobIDLoad, 0);
            if (job <= 0) job = ToInt(ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobSel, 1);
            return job <= 0 ? 1 : job;
        }

        /// <summary>
        /// The explicit write-target job is used when positive; otherwise it falls back to
        /// CurrentJobID, so writes and reads address the same job by default.
        /// </summary>
        private static int WriteJobID()
        {
            int job = ToInt(ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobIDWrite, 0);
            return job <= 0 ? CurrentJobID() : job;
        }

        private static int CurrentSeqID()
        {
            // Sequence 0 or a negative value is clamped to 1.
            int seq = ToInt(ST_Define.tcc_ValueStruct.TCC_Seq_Stru.SeqID, 1);
            return seq <= 0 ? 1 : seq;
        }

        /// <summary>
        /// Jobs are cached under key jobID*1000, e.g. job 3 under 3000. On a miss a default job is
        /// built with its name from JobNameList or "JOB3", and direction, force and RPM "0". The
        /// default is not stored back into JobList.
        /// </summary>
        private static TCC_Job_Struct GetJob(int jobID)
        {
            TCC_Job_Struct job;
            if (!ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobList.TryGetValue(jobID * 1000, out job))
            {
                string name;
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobNameList.TryGetValue(jobID, out name);
                job = new TCC_Job_Struct { JobID = jobID.ToString(), JobName = name ?? ("JOB" + jobID), Direction = "0", Force = "0", RPM = "0" };
            }
            return job;
        }

        private static TCC_Seq_Struct GetSeq(int jobID, int seqID)
        {
            TCC_Seq_Struct seq;
            // Sequences are keyed jobID*1000 + seqID*10, e.g. job 3 sequence 2 is 3020. A miss
            // yields default values that are not cached.
            if (!ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqList.TryGetValue(jobID * 1000 + seqID * 10, out seq))
            {
                seq = new TCC_Seq_Struct
                {
                    SeqID = seqID.ToString(), SeqName = "SEQ" + seqID, TighteningRepeat = "0", JointType = "0",
                    TorqueUnit = "1", NGStop = "0", OKALLStop = "0", OKAlarmTime = "0.0", OKALLAlarmTime = "0.0",
                    SeqDisplay = "0", KValue = "1000", TorqueOffset = "+0"
                };
            }
            return seq;
        }

        /// <summary>Number of steps cached for the sequence: 1, 2, .. while present, at most StepMaxCount.</summary>
        private static int CachedStepCount(int jobID, int seqID)
        {
            // Steps of a sequence occupy baseKey+1, baseKey+2, ...; e.g. job 3 sequence 2 step 4
            // is 3024.
            int baseKey = jobID * 1000 + seqID * 10;
            int count = 0;
            // Counting stops at the first missing step number. Steps 1, 2 and 4 cached give 2,
            // because step 3 breaks the run.
            while (count < StepMaxCount && ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepList.ContainsKey(baseKey + count + 1))
                count++;
            return count;
        }

        /// <summary>
        /// Appends eleven fields per sequence in a fixed order, starting with the sequence number.
        /// SeqDisplay is not part of the block. Missing sequences are filled from GetSeq defaults,
        /// so each packet carries seqCount full blocks.
        /// </summary>
        private static void AddSeqBlock(List<string> payload, int jobID, int seqStart, int seqCount)
        {
            for (int s = seqStart; s < seqStart + seqCount; s++)
            {
                TCC_Seq_Struct seq = GetSeq(jobID, s);
                payload.Add(s.ToString());
                payload.Add(seq.SeqName);
                payload.Add(seq.TighteningRepeat);
                payload.Add(seq.JointType);
                payload.Add(seq.TorqueUnit);
                payload.Add(seq.NGStop);
                payload.Add(seq.OKALLStop);
                payload.Add(seq.OKAlarmTime);
                payload.Add(seq.OKALLAlarmTime);
                payload.Add(seq.KValue);
                payload.Add(seq.TorqueOffset);
            }
        }

        private static int PacketSeqCount(int seqStart)
        {
            // Number of sequences in the packet starting at seqStart: a full packet, or the
            // remainder up to SeqMaxCount, never negative. For example, if SeqPerPacket were 5 and
            // SeqMaxCount 12, start 11 gives min(5, 2) = 2 and start 16 gives 0.
            return Math.Max(0, Math.Min(SeqPerPacket, SeqMaxCount - seqStart + 1));
        }
        #endregion

        #region senders
        private bool Send_Read_Controller() => SendFrame(108, null);

        private bool Send_Write_Controller()
        {
            // Controller settings are sent in this exact field order, straight from TCC_DC_Stru.
            List<string> p = new List<string>
            {
                ST_Define.tcc_ValueStruct.TCC_DC_Stru.DeiviceID,
                ST_Define.tcc_ValueStruct.TCC_DC_Stru.OperationMode,
                ST_Define.tcc_ValueStruct.TCC_DC_Stru.OKALLSingal,
                ST_Define.tcc_ValueStruct.TCC_DC_Stru.BatchMode,
                ST_Define.tcc_ValueStruct.TCC_DC_Stru.NetworkSettings,
                ST_Define.tcc_ValueStruct.TCC_DC_Stru.BuzzerMode,
                ST_Define.tcc_ValueStruct.TCC_DC_Stru.LanguageSelect,
                ST_Define.tcc_ValueStruct.TCC_DC_Stru.ToolStartMode,
                ST_Define.tcc_ValueStruct.TCC_DC_Stru.BarcodeEnable,
                ST_Define.tcc_ValueStruct.TCC_DC_Stru.GateMode,
                ST_Define.tcc_ValueStruct.TCC_DC_Stru.StartSignal
            };
            return SendFrame(103, p);
        }

        private bool Send_Read_JobSeq(int jobID, int seqStart)
        {
            return SendFrame(129, new List<string> { jobID.ToString(), seqStart.ToString() });
        }

        private bool Send_Read_SeqCalibration(int jobID, int seqStart)
        {
            return SendFrame(135, new List<string> { jobID.ToString(), seqStart.ToString() });
        }

        private bool Send_Write_JobSeq(int jobID, int seqStart)
        {
            // The job header (name, direction, force, RPM) repeats in every sequence packet of the
            // job.
            TCC_Job_Struct job = GetJob(jobID);
            int count = PacketSeqCount(seqStart);
            List<string> p = new List<string>
            {
                jobID.ToString(), job.JobName, job.Direction, job.Force, job.RPM,
                seqStart.ToString(), count.ToString()
            };
            AddSeqBlock(p, jobID, seqStart, count);
            // SeqStart and SeqCount are stored before SendFrame and stay set even when no frame is
            // sent.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqStart = seqStart.ToString();
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqCount = count.ToString();
            return SendFrame(133, p);
        }

        private bool Send_Write_SeqCalibration(int jobID, int seqStart)
        {
            int count = PacketSeqCount(seqStart);
            List<string> p = new List<string> { jobID.ToString(), seqStart.ToString(), count.ToString() };
            AddSeqBlock(p, jobID, seqStart, count);
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqStart = seqStart.ToString();
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqCount = count.ToString();
            return SendFrame(134, p);
        }

        private bool Send_Read_Step(int jobID, int seqID, int stepNo)
        {
            // StepStart is set to the requested step before sending, as in Send_Write_Step.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepStart = stepNo.ToString();
            return SendFrame(128, new List<string> { jobID.ToString(), seqID.ToString(), stepNo.ToString() });
        }

        private bool Send_Write_Step(int jobID, int seqID, int stepNo, int total)
        {
            TCC_Step_Struct step;
            // If the step is not cached, step is the default struct. Its null fields become empty
            // fields through Clean, and the name becomes "******".
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepList.TryGetValue(jobID * 1000 + seqID * 10 + stepNo, out step);
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepStart = stepNo.ToString();
            List<string> p = new List<string>
            {
                jobID.ToString(), seqID.ToString(), stepNo.ToString() + "/" + total.ToString(),
                string.IsNullOrEmpty(step.StepName) ? "******" : step.StepName,
                step.TargetOption, step.Rpm, step.TargetAngle, step.TargetTorque, step.Direction,
                step.DelayTime, step.HighAngle, step.LowAngle, step.HighTorque, step.LowTorque,
                step.Optimization, step.ThresholdEnable, step.ThresholdTorque, step.DownshiftTorque,
                step.DownshiftRpm
            };
            return SendFrame(132, p);
        }

        private bool Send_Read_JobName() => SendFrame(131, null);

        private bool Send_Write_JobName()
        {
            // The count field is always JobMaxCount, and one name follows for each job
            // 1..JobMaxCount. Jobs without a name are sent as empty fields so positions stay
            // aligned.
            List<string> p = new List<string> { JobMaxCount.ToString() };
            for (int i = 1; i <= JobMaxCount; i++)
            {
                string name;
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobNameList.TryGetValue(i, out name);
                p.Add(name ?? string.Empty);
            }
            return SendFrame(130, p);
        }

        private bool Send_Read_Barcode() => SendFrame(127, null);

        private bool Send_Write_Barcode()
        {
            Dictionary<int, string> text = ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeText;
            // Entries are looked up by position 1..Count. A position missing from a dictionary
            // gets its default: empty text, job "1", start "0", length "0". Each entry adds four
            // fields after the count.
            List<string> p = new List<string> { text.Count.ToString() };
            for (int i = 1; i <= text.Count; i++)
            {
                string v;
                p.Add(text.TryGetValue(i, out v) ? v : string.Empty);
                p.Add(ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeJob.TryGetValue(i, out v) ? v : "1");
                p.Add(ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeStart.TryGetValue(i, out v) ? v : "0");
                p.Add(ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeLength.TryGetValue(i, out v) ? v : "0");
            }
            return SendFrame(126, p);
        }
        #endregion

        #region public commands
        /// <summary>
        /// Write command by code (MainController's TCC_Send_Write_*). packetNum selects the
        /// packet: sequences 1+5*packetNum.. for 133/134, step packetNum+1 for 132.
        /// </summary>
        public void TCC_SendWriteCMD(int code, int packetNum)
        {
            // Codes outside the listed cases are only logged. The return value of each sender is
            // ignored, so a refused send leaves no trace here.
            switch (code)
            {
                case 103:
                    Send_Write_Controller();
                    break;
                case 133:
                    // Packet numbers map to sequence starts 1, 1+SeqPerPacket, 1+2*SeqPerPacket,
                    // ...; packet 2 starts at 1+2*SeqPerPacket.
                    Send_Write_JobSeq(WriteJobID(), 1 + SeqPerPacket * packetNum);
                    break;
                case 134:
                    Send_Write_SeqCalibration(WriteJobID(), 1 + SeqPerPacket * packetNum);
                    break;
                case 132:
                    // Job, sequence and step total are kept in fields so later packets of the same
                    // step write use the values captured at this call.
                    writeStepJob = CurrentJobID();
                    writeStepSeq = CurrentSeqID();
                    writeStepTotal = ToInt(ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepCount, 0);
                    // With no steps to write, nothing is sent and status code 128 is reported as
                    // success directly.
                    if (writeStepTotal <= 0)
                    {
                        FormStatus(128, L("Save success", "儲存成功", "储存成功"), true);
                        return;
                    }
                    // packetNum is zero-based, while step numbers start at 1.
                    Send_Write_Step(writeStepJob, writeStepSeq, packetNum + 1, writeStepTotal);
                    break;
                case 130:
                    Send_Write_JobName();
                    break;
                case 126:
                    Send_Write_Barcode();
                    break;
                default:
                    Console.WriteLine("TCC_SendWriteCMD: unknown code {0}", code);
                    break;
            }
        }

        /// <summary>
        /// Read command by code (MainController's TCC_Send_Read_*).
        /// </summary>
        public void TCC_SendReadCMD(int code, int packetNum)
        {
            switch (code)
            {
                case 108:
                    Send_Read_Controller();
                    break;
                case 129:
                    // Reads use CurrentJobID, not WriteJobID, so an explicit write target does not
                    // affect reads.
                    Send_Read_JobSeq(CurrentJobID(), 1 + SeqPerPacket * packetNum);
                    break;
                case 135:
                    Send_Read_SeqCalibration(CurrentJobID(), 1 + SeqPerPacket * packetNum);
                    break;
                case 128:
                    // Reads the single step packetNum+1 of the current job and sequence.
                    Send_Read_Step(CurrentJobID(), CurrentSeqID(), packetNum + 1);
                    break;
                case 131:
                    Send_Read_JobName();
                    break;
                case 127:
                    Send_Read_Barcode();
                    break;
                default:
                    Console.WriteLine("TCC_SendReadCMD: unknown code {0}", code);
                    break;
            }
        }

        /// <summary>Selects a job and sequence on the controller (CMD104).</summary>
        public void GoToJobSeq(string job, string seq)
        {
            // Strips leading zeros but keeps at least one digit: "007" becomes "7" and "000"
            // becomes "0". A null argument means "1".
            string j = (job ?? "1").TrimStart('0').PadLeft(1, '0');
            string s = (seq ?? "1").TrimStart('0').PadLeft(1, '0');
            // The selection is stored even when SendFrame refuses to send.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobSel = j;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqSel = s;
            SendFrame(104, new List<string> { j, s });
        }

        /// <summary>
        /// Tool bar functions, sent as CMD151: 1 tightening data, 2 offline data, 3 connect
        /// data, 4 force connect (the start-up read runs again once it is answered).
        /// </summary>
        public void CommandBarToolControl(int functionNum)
        {
            // Function numbers outside 1..4 are ignored before any state is touched.
            if (functionNum < 1 || functionNum > 4)
                return;
            // Both flags are set before the send and stay set if no controller is reachable.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsClickToolCotrolBtn = true;
            if (functionNum == 4)
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsResetCmd = true;
            SendFrame(151, new List<string> { functionNum.ToString() });
        }

        /// <summary>
        /// Start-up read: controller settings (108), then job names (131). Skipped while no
        /// controller can be reached.
        /// </summary>
        public void ReadStart()
        {
            // isStartChain marks the start-up read as running. It is cleared at once if the first
            // read cannot be sent, so nothing keeps waiting.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsReadFishishFlag = false;
            isStartChain = true;
            if (!Send_Read_Controller())
                isStartChain = false;
        }

        /// <summary>Stops waiting for an answer and drops any running chain.</summary>
        public void CloseCheckCmd()
        {
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SendCmdCheckEnable = false;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsReadFishishFlag = false;
            isStartChain = false;
            // A running export or import is dropped only when one is active. The progress
            // indicator is closed without any message box.
            if (batchKind != 0)
            {
                batchQueue.Clear();
                batchKind = 0;
                IsOpenCircularProgress(false);
            }
        }

        /// <summary>
        /// Called by the page's refresh timer: when an answer is overdue, releases the waiting
        /// form or run. Returns true when a timeout was handled.
        /// </summary>
        public bool CheckCommandTimeout()
        {
            if (!ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SendCmdCheckEnable)
                return false;
            // The timeout counts from SendCmdStartTime; until CommandTimeoutSeconds have passed,
            // nothing changes.
            if ((DateTime.Now - ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SendCmdStartTime).TotalSeconds < CommandTimeoutSeconds)
                return false;

            // Disarming first means each overdue command is handled once, even if the timer calls
            // again.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SendCmdCheckEnable = false;
            Console.WriteLine("TCC: CMD{0} answer timeout", lastSentCode);
            isStartChain = false;
            // A running export or import is failed as a whole with a message, and the per-command
            // status is not reported.
            if (batchKind != 0)
            {
                FailBatch(L("Controller does not answer!", "控制器無回應!", "控制器无回应!"));
                return true;
            }
            // lastSentCode 0 means no frame has been sent yet, so no form is addressed.
            if (lastSentCode != 0)
                FormStatus(lastSentCode, L("Timeout", "逾時", "超时"), false);
            return true;
        }
        #endregion

        #region export / import runs
        /// <summary>
        /// Sends the next queued command of the running export or import; finishes the run when
        /// the queue is empty. Does nothing when no run is active.
        /// </summary>
        private void StepBatch()
        {
            // The loop runs until an action builds a frame, the queue empties, or the run is
            // failed. FinishBatch and FailBatch set batchKind to 0, which also ends the loop.
            while (batchKind != 0)
            {
                if (batchQueue.Count == 0)
                {
                    FinishBatch();
                    return;
                }
                // Reachability is rechecked before each command, so a lost connection fails the
                // run instead of skipping queued commands.
                if (!HasTarget())
                {
                    FailBatch(L("No controller connected!", "控制器未連線!", "控制器未连线!"));
                    return;
                }
                Action next = batchQueue[0];
                // The action is removed before it runs, so an action that inserts at the front of
                // the queue puts its work ahead of the rest.
                batchQueue.RemoveAt(0);
                // A changed counter means BuildFrame ran. This works across the 255-to-1 wrap,
                // because the value still differs.
                int before = ST_Define.tcc_ValueStruct.TCC_CMDStru.SendInstructionNo;
                next();
                // An action that sent a command waits for its answer; one that only queued more
                // work lets the loop go on.
                if (ST_Define.tcc_ValueStruct.TCC_CMDStru.SendInstructionNo != before)
                    return;
            }
        }

        /// <summary>Next step of an export (read-all) run.</summary>
        public void ReadProcessControl()
        {
            // An answer while no export run is active, or during an import, does not advance
            // anything.
            if (batchKind == 1)
                StepBatch();
        }

        /// <summary>Next step of an import (write-all) run.</summary>
        public void SaveProcessControl()
        {
            if (batchKind == 2)
                StepBatch();
        }

        private void FinishBatch()
        {
            // The kind is captured before batchKind is cleared, so the completion branch still
            // knows which run ended.
            int kind = batchKind;
            batchKind = 0;
            batchQueue.Clear();
            if (kind == 1)
            {
                ST_Define.tcc_ValueStruct.TCC_CMDStru.IsExportCSVConfigFlag = false;
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsLoad = true;
                // The export reaches the file only here, after every queued read has been
                // answered.
                ConfToCSV(exportSfd);
            }
            else if (kind == 2)
            {
                ST_Define.tcc_ValueStruct.TCC_CMDStru.IsImportCSVConfigFlag = false;
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsSave = true;
                IsOpenCircularProgress(false);
                RunOnUI(() =>
                {
                    // The message box and button re-enabling run on the UI thread through RunOnUI.
                    System.Windows.Forms.MessageBox.Show(L("Import profile successfully!", "匯入設定檔成功!", "汇入设定档成功!"), L("Import", "匯入", "汇入"));
                    GetPage()?.SetCommandBarButton(true);
                });
            }
        }

        private void FailBatch(string message)
        {
            // Clears both export and import flags, because the failure can come from either run.
            batchKind = 0;
            batchQueue.Clear();
            ST_Define.tcc_ValueStruct.TCC_CMDStru.IsExportCSVConfigFlag = false;
            ST_Define.tcc_ValueStruct.TCC_CMDStru.IsImportCSVConfigFlag = false;
            IsOpenCircularProgress(false);
            RunOnUI(() =>
            {
                System.Windows.Forms.MessageBox.Show(message, L("Error", "異常", "异常"));
                GetPage()?.SetCommandBarButton(true);
            });
        }

        /// <summary>
        /// Export: reads every job, sequence, step, the job names and the controller settings,
        /// then writes the CSV profile to sfd.FileName (ConfToCSV).
        /// </summary>
        public void ExportProcess(System.Windows.Forms.SaveFileDialog sfd)
        {
            // With no reachable controller, the export does not start, the user is told, and the
            // command bar buttons are re-enabled.
            if (!HasTarget())
            {
                System.Windows.Forms.MessageBox.Show(L("No controller connected!", "控制器未連線!", "控制器未连线!"), L("Export", "匯出", "汇出"));
                GetPage()?.SetCommandBarButton(true);
                return;
            }
            exportSfd = sfd;
            batchQueue.Clear();
            for (int job = 1; job <= JobMaxCount; job++)
            {
                // Copies of the loop variables are captured. C# for-loop variables are shared
                // across iterations, so capturing job or start directly would make every queued
                // read use their final values.
                int j = job;
                for (int start = 1; start <= SeqMaxCount; start += SeqPerPacket)
                {
                    int s = start;
                    // One sequence read is queued for each job and packet start, e.g. 1,
                    // 1+SeqPerPacket, ... up to SeqMaxCount.
                    batchQueue.Add(() => Send_Read_JobSeq(j, s));
                }
            }
            // Step reads are queued once the sequences are known.
            batchQueue.Add(() =>
            {
                List<Action> steps = new List<Action>();
                for (int job = 1; job <= JobMaxCount; job++)
                {
                    for (int seq = 1; seq <= SeqMaxCount; seq++)
                    {
                        // Only sequences in SeqList at that point get a step read, after the
                        // earlier 129 reads have been answered.
                        if (!ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqList.ContainsKey(job * 1000 + seq * 10))
                            continue;
                        int j = job, s = seq;
                        // Each queued step read asks for step 1 only.
                        steps.Add(() => Send_Read_Step(j, s, 1));
                    }
                }
                // Inserting at the front sends the step reads before the job name and controller
                // reads already queued behind this action.
                batchQueue.InsertRange(0, steps);
            });
            batchQueue.Add(() => Send_Read_JobName());
            batchQueue.Add(() => Send_Read_Controller());
            // The run state is set only after the queue is complete, then StepBatch sends the
            // first command straight away.
            batchKind = 1;
            ST_Define.tcc_ValueStruct.TCC_CMDStru.IsExportCSVConfigFlag = true;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsLoad = false;
            IsOpenCircularProgress(true);
            StepBatch();
        }

        /// <summary>
        /// Import: writes every job/sequence (133), step (132), the job names (130) and the
        /// controller settings (103) loaded by CSVToConf.
        /// </summary>
        private void StartImportRun()
        {
            // Unlike the export, this does not check HasTarget first. StepBatch fails the run on
            // its first pass if no controller is reachable.
            batchQueue.Clear();
            for (int job = 1; job <= JobMaxCount; job++)
            {
                int j = job;
                for (int start = 1; start <= SeqMaxCount; start += SeqPerPacket)
                {
                    int s = start;
                    batchQueue.Add(() => Send_Write_JobSeq(j, s));
                }
            }
            for (int job = 1; job <= JobMaxCount; job++)
            {
                for (int seq = 1; seq <= SeqMaxCount; seq++)
                {
                    // Step totals come from the cache at queue time, so each step write carries
                    // its sequence's total. Sequences with no cached step 1 get no step writes.
                    int total = CachedStepCount(job, seq);
                    for (int n = 1; n <= total; n++)
                    {
                        // Copies are captured for the same shared-loop-variable reason as in
                        // ExportProcess.
                        int j = job, s = seq, k = n, t = total;
                        batchQueue.Add(() => Send_Write_Step(j, s, k, t));
                    }
                }
            }
            batchQueue.Add(() => Send_Write_JobName());
            batchQueue.Add(() => Send_Write_Controller());
            // Import is kind 2, so only SaveProcessControl advances it, and FinishBatch shows the
            // import message.
            batchKind = 2;
            ST_Define.tcc_ValueStruct.TCC_CMDStru.IsImportCSVConfigFlag = true;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsSave = false;
            StepBatch();
        }
        #endregion
    }
}
