/*
 * Loads a comma-separated export into the shared ST_Define.ptt_ValueStruct tables and builds the
 * write messages that send those tables, the controller settings and tool commands to the device.
 * CSVToConf fills JobList, SeqList, StepList, JobNameList and PTT_DC_Stru, sets the import and
 * save flags, then calls WrtieAllProcessControl. PTT_SendWriteCMD picks a Send_Write_* builder by
 * block number, and GoToJobSeq and CommandBarToolControl call their own builders. Each builder
 * increments SendInstructionNo, wrapping back to 1 above 255, and fills str01 to str10 with the
 * command code and a time header. It then adds its payload and the instruction number last, turns
 * the dictionary into a string with commFunc.DictionaryValueToString, keeps it in LastCMD and
 * passes it to SendData.
 */
using System;
using System.Collections.Generic;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using System.Windows.Forms;
using Form_MAIN.Src.Model;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace Form_MAIN.Src.Controller
{
    partial class Controller_PTT
    {
        /// <summary>
        /// Expects one "key,value" pair per line. Keys look like job01_JobID, job01_seq02_SeqName,
        /// job01_seq02_step03_StepID, JobName01 and plain names such as GateMode. Any missing key,
        /// duplicate key or malformed line throws inside the try block and ends in the localized
        /// error dialog.
        /// </summary>
        public void CSVToConf(string fileName)
        {
            // Turns the progress indicator on. Only the catch path below turns it off again.
            IsOpenCircularProgress(true);

            // The file is read before the try block, so an error while opening or reading it
            // reaches the caller instead of the import dialog.
            var List = System.IO.File.ReadAllLines(fileName, Encoding.UTF8);
            Dictionary<string, string> conf = new Dictionary<string, string>();

            try
            {
                foreach (var item in List)
                {
                    // Only the first two fields are used, so anything after a second comma is
                    // ignored. A line with no comma has no temp[1]; the lookup throws and is
                    // caught below.
                    var temp = item.Split(',');
                    // Blank lines, lines with an empty key and lines with an empty value are
                    // skipped. For an empty line, temp[0] is "" and the && stops before temp[1] is
                    // read.
                    if (temp[0] != "" && temp[1] != "")
                    {
                        // Removes every single quote from the value, so 'abc' is stored as abc.
                        // Keys are left as written.
                        temp[1] = temp[1].Replace("'", "");
                        // Dictionary.Add throws on a repeated key, so a file that lists the same
                        // key twice ends in the error dialog.
                        conf.Add(temp[0], temp[1]);
                    }
                }
                
                // Sets how many jobs and sequences per job must be present in the file. Every one
                // of them is looked up, so a file with fewer fails on the first missing key.
                int JobMaxCount = ST_Define.ptt_ValueStruct.PTT_CMDStru.JobMaxCount;
                int SeqMaxCount = ST_Define.ptt_ValueStruct.PTT_CMDStru.SeqMaxCount;

                for (int i = 1; i <= JobMaxCount; i++)
                {
                    // Jobs and sequences share one numbering, job*1000 + seq*10, and steps use
                    // job*100000 + seq*100 + step. Job 3 is stored under 3000.
                    int JobKeyIndex = i * 1000;
                    // PadLeft gives two digits, so job 3 gives the prefix "job03_" and job 12
                    // gives "job12_".
                    String jobStr = "job" + i.ToString().PadLeft(2, '0') + "_";
                    PTT_Job_Struct saveJobStru = new PTT_Job_Struct();
                    // The indexer throws KeyNotFoundException when a key is absent. Values are
                    // stored as text, with no check on their range.
                    saveJobStru.JobID = conf[jobStr + "JobID"];
                    saveJobStru.JobName = conf[jobStr + "JobName"];
                    saveJobStru.Direction = conf[jobStr + "Direction"];
                    saveJobStru.Force = conf[jobStr + "Force"];
                    saveJobStru.RPM = conf[jobStr + "RPM"];

                    // Overwrites the entry for this job. Tables are filled while the keys are
                    // read, so a failure partway through leaves the entries already written in
                    // place.
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[JobKeyIndex] = saveJobStru;

                    for (int j = 1; j <= SeqMaxCount; j++)
                    {
                        int SeqKeyIndex = 1000 * i + 10 * j;

                        // Adds the sequence to the job prefix, e.g. job 3, sequence 2 gives
                        // "job03_seq02_".
                        string seqStr = jobStr + "seq" + j.ToString().PadLeft(2, '0') + "_";
                        PTT_Seq_Struct saveSeqStru = new PTT_Seq_Struct();
                        saveSeqStru.SeqID = conf[seqStr + "SeqID"];
                        saveSeqStru.SeqName = conf[seqStr + "SeqName"];
                        saveSeqStru.TighteningRepeat = conf[seqStr + "TighteningRepeat"];
                        saveSeqStru.JointType = conf[seqStr + "JointType"];
                        saveSeqStru.TorqueUnit = conf[seqStr + "TorqueUnit"];
                        saveSeqStru.NGStop = conf[seqStr + "NGStop"];
                        saveSeqStru.OKALLStop = conf[seqStr + "OKALLStop"];
                        saveSeqStru.OKAlarmTime = conf[seqStr + "OKAlarmTime"];
                        saveSeqStru.OKALLAlarmTime = conf[seqStr + "OKALLAlarmTime"];
                        // Only the listed fields are set. Any other member of the new
                        // PTT_Seq_Struct keeps its default value.
                        ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[SeqKeyIndex] = saveSeqStru;

                        // The step count comes from the file and is not capped. A non-numeric
                        // value throws and is caught, and "0" stores no steps for this sequence.
                        int stepCount = Convert.ToInt32(conf[seqStr + "StepCount"]);

                        for (int k = 1; k <= stepCount; k++)
                        {
                            // Job 3, sequence 2, step 4 is stored under 300204. Step keys stay
                            // distinct while stepCount is at most 99.
                            int StepKeyIndex = 100000 * i + 100 * j + k;

                            // Step prefix example: job 3, sequence 2, step 4 gives
                            // "job03_seq02_step04_".
                            string stepStr = seqStr + "step" + k.ToString().PadLeft(2, '0') + "_";
                            PTT_Step_Struct saveStepStru = new PTT_Step_Struct();
                            saveStepStru.StepID = conf[stepStr + "StepID"];
                            // Built here, not read from the file. With stepCount 5, step 2 gets
                            // "2/5". Send_Write_SettingStep later sends it as str14.
                            saveStepStru.ArrayStepCount = k.ToString() + "/" + stepCount.ToString();
                            saveStepStru.TargetOption = conf[stepStr + "TargetOption"];
                            saveStepStru.Rpm = conf[stepStr + "Rpm"];
                            saveStepStru.TargetAngle = conf[stepStr + "TargetAngle"];
                            saveStepStru.TargetTorque = conf[stepStr + "TargetTorque"];
                            saveStepStru.Direction = conf[stepStr + "Direction"];
                            saveStepStru.DelayTime = conf[stepStr + "DelayTime"];
                            saveStepStru.HighAngle = conf[stepStr + "HighAngle"];
                            saveStepStru.LowAngle = conf[stepStr + "LowAngle"];
                            saveStepStru.HighTorque = conf[stepStr + "HighTorque"];
                            saveStepStru.LowTorque = conf[stepStr + "LowTorque"];

                            ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[StepKeyIndex] = saveStepStru;
                        }
                    }
                }

                // Job names have their own keys (JobName01, JobName02, ...), separate from the
                // job01_JobName read above. They fill JobNameList from index 1, which
                // Send_Write_SettingJobName reads back.
                for (int i = 1; i <= JobMaxCount; i++)
                {
                    string jobNameStr = "JobName" + i.ToString().PadLeft(2, '0');
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList[i] = conf[jobNameStr];
                }

                // The CSV key "Operation" maps to OperationMode. The other device settings use
                // their own names as keys. Send_Write_Controller sends these values.
                ST_Define.ptt_ValueStruct.PTT_DC_Stru.DeiviceID = conf["DeiviceID"];
                ST_Define.ptt_ValueStruct.PTT_DC_Stru.OperationMode = conf["Operation"];
                ST_Define.ptt_ValueStruct.PTT_DC_Stru.OKALLSingal = conf["OKALLSingal"];
                ST_Define.ptt_ValueStruct.PTT_DC_Stru.BatchMode = conf["BatchMode"];
                ST_Define.ptt_ValueStruct.PTT_DC_Stru.NetworkSettings = conf["NetworkSettings"];
                ST_Define.ptt_ValueStruct.PTT_DC_Stru.BuzzerMode = conf["BuzzerMode"];
                ST_Define.ptt_ValueStruct.PTT_DC_Stru.LanguageSelect = conf["LanguageSelect"];
                ST_Define.ptt_ValueStruct.PTT_DC_Stru.ToolStartMode = conf["ToolStartMode"];
                ST_Define.ptt_ValueStruct.PTT_DC_Stru.BarcodeEnable = conf["BarcodeEnable"];
                ST_Define.ptt_ValueStruct.PTT_DC_Stru.GateMode = conf["GateMode"];

                //將匯入配置檔案模式設為 true
                SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CMDStru.IsImportCSVConfigFlag = true;

                //設定寫值狀態
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 1;

                //讀取控制儲存決定
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;

                // Entries 1 to 3 of SwitchButtonList are set to true and entry 4 to false before
                // the write sequence starts.
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[1] = true;
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[2] = true;
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[3] = true;
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SwitchButtonList[4] = false;

                // Resets the import position to job 1, sequence 1.
                ST_Define.ptt_ValueStruct.PTT_CMDStru.ImportJobID = 1;
                ST_Define.ptt_ValueStruct.PTT_CMDStru.ImportSeqID = 1;

                // Send_Write_SettingJobSeq reads SeqCount as the number of sequences per packet.
                // At 5, packets 1 and 2 start at sequences 6 and 11.
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqCount = "5";
                
                
                // Called only after all tables and flags above are set, so WrtieAllProcessControl
                // sees the imported data and the import flags together.
                WrtieAllProcessControl();
            }
            catch
            {
                // Closes the progress indicator opened at the start before the error dialog
                // appears.
                IsOpenCircularProgress(false);
                string codeStr = string.Empty;
                string mssgBoxStr = string.Empty;

                // Picks the dialog text by LanguageType. A value outside the three cases leaves
                // both strings empty, and the dialog still appears.
                int LanguageType = SmartToolsrDefine.ST_Define.conn_valueStruct.CommConnectStru.LanguageType;
                switch (LanguageType)
                {
                    case (int)SmartToolsrDefine.Language.ENGLISH:
                        codeStr = "Please confirm whether it is an import configuration file!";
                        mssgBoxStr = "Import exception";
                        break;
                    case (int)SmartToolsrDefine.Language.TAIWAN:
                        codeStr = "請確認是否為匯入設定檔案!";
                        mssgBoxStr = "匯入異常";
                        break;
                    case (int)SmartToolsrDefine.Language.CHINA:
                        codeStr = "请确认是否为汇入设定档案!";
                        mssgBoxStr = "汇入异常";
                        break;
                }

                //未知格式
                if (MessageBox.Show(codeStr, mssgBoxStr, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    // After the dialog returns OK, IsSave is set and SaveFlag goes back to 0. This
                    // clears the SaveFlag of 1 if the failure happened after it was set.
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave = true;
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 0;
                }
            }

        }

        //關閉檢查指令
        public void CloseCheckCmd()
        {
            // Clears the command-check and read-finished flags together. Nothing is sent to the
            // device.
            ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SendCmdCheckEnable = false;
            ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsReadFishishFlag = false;
        }

        /*---------------Write MES----------------------*/
        public void PTT_SendWriteCMD(int bkNumber, int packetNum=0)
        {
            // Sends one write block chosen by bkNumber. packetNum picks the part of a multi-packet
            // block. CTRL_STORE, CTRL_READ and unknown numbers send nothing.
            switch (bkNumber)
            {
                case (int)SmartToolsrDefine.Send_BK_Number.SETTING_JOBSEQ:
                    Send_Write_SettingJobSeq(packetNum);
                    break;
                case (int)SmartToolsrDefine.Send_BK_Number.STEP_SETTING:
                    Send_Write_SettingStep(packetNum);
                    break;
                case (int)SmartToolsrDefine.Send_BK_Number.SINGLE_JOB_NAME:
                    Send_Write_SettingJobName(packetNum);
                    break;
                case (int)SmartToolsrDefine.Send_BK_Number.CONTROLLER_SETTING:
                    Send_Write_Controller(packetNum);
                    break;
                case (int)SmartToolsrDefine.Send_BK_Number.CTRL_STORE:
                case (int)SmartToolsrDefine.Send_BK_Number.CTRL_READ:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Sends the controller settings held in PTT_DC_Stru, which CSVToConf fills from the import
        /// file.
        /// </summary>
        private void Send_Write_Controller(int packetNum)
        {
            // This block has a single packet. Any packetNum above 0 returns without sending and
            // without using an instruction number.
            if (packetNum > 0) return;
            // The instruction number runs from 1 to 255. A value of 255 becomes 256 and is reset
            // to 1, so the next message carries 1.
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo + 1;
            if (ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = 1;
            }
            DateTime CurrentTime = DateTime.Now;
            int YearTime = CurrentTime.Year;
            int MonTime = CurrentTime.Month;
            int DayTime = CurrentTime.Day;
            int HourTime = CurrentTime.Hour;
            int MinuteTime = CurrentTime.Minute;
            int SecondTime = CurrentTime.Second;
            // Plain sum of the six date and time fields. If they add up to 2100, str08 is "2100".
            int TotalTime = YearTime + MonTime + DayTime + HourTime + MinuteTime + SecondTime;
            // Adds a fixed offset to the sum. With a sum of 2100, str09 is "7538". The other
            // builders use the same calculation.
            int dxInt = TotalTime + 5438;



            // str02 to str07 are zero-padded: {0:00} makes 5 into "05", and {0:0000} gives a
            // four-digit year. str12, str20 and str21 are always "0", and the instruction number
            // goes last, in str25.
            Dictionary<string, string> mesDict = new Dictionary<string, string>()
            {
                {"str01", Send_CMD_Dict[(int)SmartToolsrDefine.Send_BK_Number.CONTROLLER_SETTING]},   //103
                {"str02", string.Format("{0:0000}", Convert.ToDouble(YearTime))},    //Year
                {"str03", string.Format("{0:00}", Convert.ToDouble(MonTime))},    //mm
                {"str04", string.Format("{0:00}", Convert.ToDouble(DayTime))},    //dd
                {"str05", string.Format("{0:00}", Convert.ToDouble(HourTime))},    //hh
                {"str06", string.Format("{0:00}", Convert.ToDouble(MinuteTime))},    //mm
                {"str07", string.Format("{0:00}", Convert.ToDouble(SecondTime))},    //ss
                {"str08", Convert.ToString(TotalTime)},    //Year Month Date Hours Minutes Seconds Total
                {"str09", Convert.ToString(dxInt)},    //Sum
                {"str10", "1"},

                {"str11", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_DC_Stru.DeiviceID) },//DeiviceID不能修改
                {"str12", "0" },//Dynamic Torque
                {"str13", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_DC_Stru.GateMode) },//Gate Mode
                {"str14", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_DC_Stru.OperationMode) },//Operation
                {"str15", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_DC_Stru.OKALLSingal) },
                {"str16", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_DC_Stru.BatchMode) },//Batch Mode
                {"str17", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_DC_Stru.NetworkSettings) },//Network
                {"str18", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_DC_Stru.BuzzerMode) },//Buzzer
                {"str19", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_DC_Stru.LanguageSelect) },//Language Select
                {"str20", "0" },//Forward/reverse
                {"str21", "0" },//Locked
                {"str22", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_DC_Stru.ToolStartMode) },//ToolStart
                {"str23", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_DC_Stru.BarcodeEnable) },//BarcodeEnable
                {"str24", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_DC_Stru.StartSignal) },
                {"str25", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo) },//Instruction
 
            };


            // The whole dictionary becomes the outgoing text. The other Send_Write_* methods use
            // the same call.
            string res = commFunc.DictionaryValueToString(mesDict);

            Console.WriteLine("Send{0} = {1}", mesDict["str01"], res);
            // LastCMD is saved before the send, so it holds this message even if SendData fails.
            ST_Define.ptt_ValueStruct.PTT_CMDStru.LastCMD = res;
            SendData(res);
        }
        /// <summary>
        /// Sends the header of job JobIDWrite together with one packet of SeqCount sequences.
        /// packetNum picks which sequences are in the packet.
        /// </summary>
        private void Send_Write_SettingJobSeq(int packetNum)
        {
            // Packets 0, 1 and 2 are accepted, and anything higher returns before the counter
            // moves. Packet 0 leaves SeqStart unchanged, packet 1 sets it to 6 and packet 2 sets
            // it to 11.
            if (packetNum > 2) return;

            if (packetNum > 0)
            {
                if (packetNum == 1)
                {
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqStart = "6";
                }
                else if (packetNum == 2)
                {
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqStart = "11";
                }
            }

            // Incremented only after the packet guard, so a rejected packet does not use an
            // instruction number.
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo + 1;
            if (ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = 1;
            }


            // JobIDWrite is parsed as an integer, so a non-numeric value throws. The job header
            // below is read from JobList[JobIndex * 1000].
            int JobIndex = Convert.ToInt32(ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobIDWrite);
            int JobKeyIndex = JobIndex * 1000;
            DateTime CurrentTime = DateTime.Now;
            int YearTime = CurrentTime.Year;
            int MonTime = CurrentTime.Month;
            int DayTime = CurrentTime.Day;
            int HourTime = CurrentTime.Hour;
            int MinuteTime = CurrentTime.Minute;
            int SecondTime = CurrentTime.Second;
            int TotalTime = YearTime + MonTime + DayTime + HourTime + MinuteTime + SecondTime;
            int dxInt = TotalTime + 5438;

            Dictionary<string, string> mesDict = new Dictionary<string, string>()
            {
                {"str01", Send_CMD_Dict[(int)SmartToolsrDefine.Send_BK_Number.SETTING_JOBSEQ]},   //127
                {"str02", string.Format("{0:0000}", Convert.ToDouble(YearTime))},    //Year
                {"str03", string.Format("{0:00}", Convert.ToDouble(MonTime))},    //mm
                {"str04", string.Format("{0:00}", Convert.ToDouble(DayTime))},    //dd
                {"str05", string.Format("{0:00}", Convert.ToDouble(HourTime))},    //hh
                {"str06", string.Format("{0:00}", Convert.ToDouble(MinuteTime))},    //mm
                {"str07", string.Format("{0:00}", Convert.ToDouble(SecondTime))},    //ss
                {"str08", Convert.ToString(TotalTime)},    //Year Month Date Hours Minutes Seconds Total
                {"str09", Convert.ToString(dxInt)},    //Sum
                {"str10", "1"},
                {"str11", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[JobKeyIndex].JobID},//JobID
                {"str12", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[JobKeyIndex].JobName},   //JobName
                {"str13", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqStart},    //SeqStart
                {"str14", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqCount},    //SeqCount
                {"str15", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[JobKeyIndex].Direction},    //Direction
                {"str16", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[JobKeyIndex].Force},    //Force
                {"str17", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[JobKeyIndex].RPM},    //RPM
            };
            // Each sequence adds SeqStep (9) fields to the message, starting at str18.
            int SeqKeyIndex = 0;
            int StartSeq = Convert.ToInt32(ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqStart);
            int PacketSeqCount = Convert.ToInt32(ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqCount);
            int SeqStep = 9;
            for (int i = 0; i < PacketSeqCount; i++)
            {
                // Job 3, packet 1 (StartSeq 6), i = 0 reads SeqList[3060], and i = 4 reads
                // SeqList[3100].
                SeqKeyIndex = JobIndex * 1000 + (StartSeq + i) * 10;
                // For sequence i the keys run from str(18 + 9i) to str(26 + 9i). With i = 1 that
                // is str27 to str35.
                mesDict.Add("str" + (18 + (i * SeqStep)).ToString(), ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[SeqKeyIndex].SeqName);
                mesDict.Add("str" + (19 + (i * SeqStep)).ToString(), ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[SeqKeyIndex].TighteningRepeat);
                mesDict.Add("str" + (20 + (i * SeqStep)).ToString(), ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[SeqKeyIndex].JointType);
                mesDict.Add("str" + (21 + (i * SeqStep)).ToString(), ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[SeqKeyIndex].TorqueUnit);
                mesDict.Add("str" + (22 + (i * SeqStep)).ToString(), ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[SeqKeyIndex].NGStop);
                mesDict.Add("str" + (23 + (i * SeqStep)).ToString(), ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[SeqKeyIndex].OKALLStop);
                mesDict.Add("str" + (24 + (i * SeqStep)).ToString(), ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[SeqKeyIndex].OKAlarmTime);
                mesDict.Add("str" + (25 + (i * SeqStep)).ToString(), ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[SeqKeyIndex].OKALLAlarmTime);
                mesDict.Add("str" + (26 + (i * SeqStep)).ToString(), ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[SeqKeyIndex].SeqDisplay);
            }
            // The instruction number takes the key right after the last sequence. With
            // PacketSeqCount 5 that is str63.
            mesDict.Add("str" + (18 + (PacketSeqCount * SeqStep)).ToString(), Convert.ToString(ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo));

            string res = commFunc.DictionaryValueToString(mesDict);
            Console.WriteLine("Send{0} = {1}", mesDict["str01"], res);
            ST_Define.ptt_ValueStruct.PTT_CMDStru.LastCMD = res;
            SendData(res);
        }
        /// <summary>
        /// Sends one step of the job and sequence held in PTT_Job_Stru and PTT_Seq_Stru. packetNum
        /// 0 sends step 1, 1 sends step 2, and so on.
        /// </summary>
        private void Send_Write_SettingStep(int packetNum)
        {
            // No packetNum guard here. The caller decides how many step packets to send.
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo + 1;
            if (ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = 1;
            }

            DateTime CurrentTime = DateTime.Now;
            int YearTime = CurrentTime.Year;
            int MonTime = CurrentTime.Month;
            int DayTime = CurrentTime.Day;
            int HourTime = CurrentTime.Hour;
            int MinuteTime = CurrentTime.Minute;
            int SecondTime = CurrentTime.Second;
            int TotalTime = YearTime + MonTime + DayTime + HourTime + MinuteTime + SecondTime;
            int dxInt = TotalTime + 5438;


            Dictionary<string, string> mesDict = new Dictionary<string, string>();
            
            mesDict.Add("str01", Send_CMD_Dict[(int)SmartToolsrDefine.Send_BK_Number.STEP_SETTING]);  //126
            mesDict.Add("str02",string.Format("{0:0000}", Convert.ToDouble(YearTime)));    //Year
            mesDict.Add("str03",string.Format("{0:00}", Convert.ToDouble(MonTime)));    //mm
            mesDict.Add("str04",string.Format("{0:00}", Convert.ToDouble(DayTime)));    //dd
            mesDict.Add("str05",string.Format("{0:00}", Convert.ToDouble(HourTime)));    //hh
            mesDict.Add("str06",string.Format("{0:00}", Convert.ToDouble(MinuteTime)));    //mm
            mesDict.Add("str07",string.Format("{0:00}", Convert.ToDouble(SecondTime)));    //ss
            mesDict.Add("str08",Convert.ToString(TotalTime));    //Year Month Date Hours Minutes Seconds Total
            mesDict.Add("str09",Convert.ToString(dxInt));    //Sum
            mesDict.Add("str10","1");
             
            // Leading zeros are removed, so "03" becomes "3". An all-zero ID such as "00" trims to
            // "" and PadLeft turns it back into "0".
            mesDict.Add("str11", ST_Define.ptt_ValueStruct.PTT_Job_Stru.JobID.TrimStart('0').PadLeft(1,'0'));   //JOBNum
            mesDict.Add("str12", ST_Define.ptt_ValueStruct.PTT_Seq_Stru.SeqID.TrimStart('0').PadLeft(1, '0'));    //Seq

            // The untrimmed IDs are parsed again to build the StepList key. Convert.ToInt32
            // accepts "03" as 3.
            int JobIndex = Convert.ToInt32(ST_Define.ptt_ValueStruct.PTT_Job_Stru.JobID);
            int SeqIndex = Convert.ToInt32(ST_Define.ptt_ValueStruct.PTT_Seq_Stru.SeqID);
            int StepIndex = packetNum + 1;
            // Records which step this message carries. It is stored as text, e.g. "1" for packet
            // 0.
            ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepStart = StepIndex.ToString();
            // Job 2, sequence 3, packet 0 reads StepList[200301].
            int StepKeyIndex = JobIndex * 100000 + SeqIndex * 100 + StepIndex;

            // str13 is always sent as this fixed placeholder.
            mesDict.Add("str13", "******");
            // Sends the "k/stepCount" text built by CSVToConf, e.g. "2/5".
            mesDict.Add("str14", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[StepKeyIndex].ArrayStepCount);
            mesDict.Add("str15", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[StepKeyIndex].TargetOption);
            mesDict.Add("str16", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[StepKeyIndex].Rpm);
            mesDict.Add("str17", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[StepKeyIndex].TargetAngle);
            mesDict.Add("str18", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[StepKeyIndex].TargetTorque);
            mesDict.Add("str19", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[StepKeyIndex].Direction);

            mesDict.Add("str20", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[StepKeyIndex].DelayTime);
            mesDict.Add("str21", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[StepKeyIndex].HighAngle);
            mesDict.Add("str22", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[StepKeyIndex].LowAngle);
            mesDict.Add("str23", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[StepKeyIndex].HighTorque);
            mesDict.Add("str24", ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[StepKeyIndex].LowTorque);
            // str25 to str28 are always sent as "0", and the instruction number follows in str29.
            mesDict.Add("str25", "0");
            mesDict.Add("str26", "0");
            mesDict.Add("str27", "0");
            mesDict.Add("str28", "0");
            mesDict.Add("str29", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo));

            string res = commFunc.DictionaryValueToString(mesDict);
            Console.WriteLine("Send{0} = {1}", mesDict["str01"], res);
            ST_Define.ptt_ValueStruct.PTT_CMDStru.LastCMD = res;
            SendData(res);
        }
        /// <summary>
        /// Sends all job names from JobNameList in one message.
        /// </summary>
        private void Send_Write_SettingJobName(int packetNum)
        {
            // Single-packet block: packetNum above 0 returns without sending.
            if (packetNum > 0) return;

            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo + 1;
            if (ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = 1;
            }
            DateTime CurrentTime = DateTime.Now;
            int YearTime = CurrentTime.Year;
            int MonTime = CurrentTime.Month;
            int DayTime = CurrentTime.Day;
            int HourTime = CurrentTime.Hour;
            int MinuteTime = CurrentTime.Minute;
            int SecondTime = CurrentTime.Second;
            int TotalTime = YearTime + MonTime + DayTime + HourTime + MinuteTime + SecondTime;
            int dxInt = TotalTime + 5438;

            Dictionary<string, string> mesDict = new Dictionary<string, string>()
            {
                {"str01", Send_CMD_Dict[(int)SmartToolsrDefine.Send_BK_Number.SINGLE_JOB_NAME]},   //130
                {"str02", string.Format("{0:0000}", Convert.ToDouble(YearTime))},    //Year
                {"str03", string.Format("{0:00}", Convert.ToDouble(MonTime))},    //mm
                {"str04", string.Format("{0:00}", Convert.ToDouble(DayTime))},    //dd
                {"str05", string.Format("{0:00}", Convert.ToDouble(HourTime))},    //hh
                {"str06", string.Format("{0:00}", Convert.ToDouble(MinuteTime))},    //mm
                {"str07", string.Format("{0:00}", Convert.ToDouble(SecondTime))},    //ss
                {"str08", Convert.ToString(TotalTime)},    //Year Month Date Hours Minutes Seconds Total
                {"str09", Convert.ToString(dxInt)},    //Sum
                {"str10", "1"},
            };
            int JobMaxCount = ST_Define.ptt_ValueStruct.PTT_CMDStru.JobMaxCount;
            for (int i = 1; i <= JobMaxCount; i++)
            {
                // Job i goes to key str(10 + i), so job 1 is str11. With a JobMaxCount of 20, the
                // names fill str11 to str30, right before str31.
                mesDict.Add("str" + (i + 10).ToString(), ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList[i]);
            }
            mesDict.Add("str31", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo));

            string res = commFunc.DictionaryValueToString(mesDict);
            Console.WriteLine("Send{0} = {1}", mesDict["str01"], res);
            ST_Define.ptt_ValueStruct.PTT_CMDStru.LastCMD = res;
            SendData(res);

        }


        //selected Job Seq
        public void GoToJobSeq(string job,string seq)
        {
            // Recv_Write_GotoJobSeq shows these once the tool answers.
            ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobSel = job;
            ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqSel = seq;
            // JobSel and SeqSel are stored before sending, so they are set by the time a reply is
            // processed.
            Send_Write_CMD104_GoJobSeq(job,seq);
        }

        /// <summary>
        /// Tells the tool to switch to the given job and sequence. Both are passed as text.
        /// </summary>
        private void Send_Write_CMD104_GoJobSeq(string job,string seq)
        {
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo + 1;
            if (ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = 1;
            }
            DateTime CurrentTime = DateTime.Now;
            int YearTime = CurrentTime.Year;
            int MonTime = CurrentTime.Month;
            int DayTime = CurrentTime.Day;
            int HourTime = CurrentTime.Hour;
            int MinuteTime = CurrentTime.Minute;
            int SecondTime = CurrentTime.Second;
            int TotalTime = YearTime + MonTime + DayTime + HourTime + MinuteTime + SecondTime;
            int dxInt = TotalTime + 5438;


            Dictionary<string, string> mesDict = new Dictionary<string, string>();

            mesDict.Add("str01", Send_CMD_Dict[(int)SmartToolsrDefine.Send_BK_Number.JOB_SEQ_NUM_SETTING]);  //104
            mesDict.Add("str02", string.Format("{0:0000}", Convert.ToDouble(YearTime)));    //Year
            mesDict.Add("str03", string.Format("{0:00}", Convert.ToDouble(MonTime)));    //mm
            mesDict.Add("str04", string.Format("{0:00}", Convert.ToDouble(DayTime)));    //dd
            mesDict.Add("str05", string.Format("{0:00}", Convert.ToDouble(HourTime)));    //hh
            mesDict.Add("str06", string.Format("{0:00}", Convert.ToDouble(MinuteTime)));    //mm
            mesDict.Add("str07", string.Format("{0:00}", Convert.ToDouble(SecondTime)));    //ss
            mesDict.Add("str08", Convert.ToString(TotalTime));    //Year Month Date Hours Minutes Seconds Total
            mesDict.Add("str09", Convert.ToString(dxInt));    //Sum
            mesDict.Add("str10", "1");

            // The same zero trimming as in the step message: "07" becomes "7" and "00" becomes
            // "0".
            mesDict.Add("str11", job.TrimStart('0').PadLeft(1, '0'));   //JOBNum
            mesDict.Add("str12", seq.TrimStart('0').PadLeft(1, '0'));    //Seq
            mesDict.Add("str13", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo));


            string res = commFunc.DictionaryValueToString(mesDict);

            Console.WriteLine("Send{0} = {1}", mesDict["str01"], res);
            ST_Define.ptt_ValueStruct.PTT_CMDStru.LastCMD = res;
            SendData(res);
        }


        /// <summary>
        /// Sends one tool-control command chosen by functionNum. Unknown values send nothing.
        /// </summary>
        public void CommandBarToolControl(int functionNum)
        {
            switch (functionNum)
            {
                case (int)SmartToolsrDefine.ComandBarTool_Conrtol.Confirm:
                    Send_Write_CMD151_Comfirm(functionNum);
                    break;
                case (int)SmartToolsrDefine.ComandBarTool_Conrtol.Clear:
                    Send_Write_CMD151_Clear(functionNum);
                    break;
                case (int)SmartToolsrDefine.ComandBarTool_Conrtol.Enable:
                    Send_Write_CMD151_Enable(functionNum);
                    break;
                case (int)SmartToolsrDefine.ComandBarTool_Conrtol.Disable:
                    Send_Write_CMD151_Disable(functionNum);
                    break;
                case (int)SmartToolsrDefine.ComandBarTool_Conrtol.ResetController:
                    // For ResetController only, IsResetCmd and IsClickToolCotrolBtn are set before
                    // the reset message goes out.
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsResetCmd = true;
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = true;
                    Send_Write_CMD151_ResetController(functionNum);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Sends the Confirm tool-control command with the same header layout as the other
        /// builders.
        /// </summary>
        private void Send_Write_CMD151_Comfirm(int functionNum)
        {
            ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo + 1;
            if (ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo = 1;
            }
            DateTime CurrentTime = DateTime.Now;
            int YearTime = CurrentTime.Year;
            int MonTime = CurrentTime.Month;
            int DayTime = CurrentTime.Day;
            int HourTime = CurrentTime.Hour;
            int MinuteTime = CurrentTime.Minute;
            int SecondTime = CurrentTime.Second;
            int TotalTime = YearTime + MonTime + DayTime + HourTime + MinuteTime + SecondTime;
            int dxInt = TotalTime + 5438;

            // The function number is sent as text in str11, so the device receives the same number
            // that CommandBarToolControl used to pick this case.
            string functionStr = Convert.ToString(functionNum);
            string command = "1";

            // After the header, str11 holds the function number, str12 the fixed command "1",
            // str13 "0" and str14 the instruction number.
            Dictionary<string, string> mesDict = new Dictionary<string, string>()
            {
                {"str01", Send_CMD_Dict[(int)SmartToolsrDefine.Send_BK_Number.COMMAND_BAR2_TOOL_CONTROL]},   //151
                {"str02", string.Format("{0:0000}", Convert.ToDouble(YearTime))},    //Year
                {"str03", string.Format("{0:00}", Convert.ToDouble(MonTime))},    //mm
                {"str04", string.Format("{0:00}", Convert.ToDouble(DayTime))},    //dd
                {"str05", string.Format("{0:00}", Convert.ToDouble(HourTime))},    //hh
                {"str06", string.Format("{0:00}", Convert.ToDouble(MinuteTime))},    //mm
                {"str07", string.Format("{0:00}", Convert.ToDouble(SecondTime))},    //ss
                {"str08", Convert.ToString(TotalTime)},    //Year Month Date Hours Minutes Seconds Total
                {"str09", Convert.ToString(dxInt)},    //Sum
                {"str10", "1"},
                {"str11", functionStr },
                {"str12", command },
                {"str13", "0" },
                {"str14", Convert.ToString(ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo) },
            };


            string res = commFunc.DictionaryValueToString(mesDict);
            Console.WriteLine("Send{0} = {1}", mesDict["str01"], res);
            ST_Define.ptt_ValueStruct.PTT_CMDStru.LastCMD = res;
            SendData(res);
        }

    }
}
