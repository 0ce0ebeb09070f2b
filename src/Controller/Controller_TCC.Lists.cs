/*
 * Keeps the per-type socket slot tables that hold connected controllers, exports and imports job,
 * sequence, step and controller settings as a name-value profile file, and feeds curve data into
 * the charts. All three parts read and write the shared caches under ST_Define.tcc_ValueStruct:
 * socket slots live in the Unknown, Client and Tools connect structs picked by GetConnect,
 * settings in TCC_CtrlProc_Stru and TCC_DC_Stru, and curves in CurveDataList and
 * ReadFileCurveDataList. Caches are replaced through Refill so that other holders of the
 * dictionaries see the new contents. Importing parses the whole file before touching the job,
 * sequence and step caches, and starts StartImportRun only when HasTarget reports a controller.
 * Curves are parsed into point dictionaries first, then shown by adding or removing one series,
 * named by the graph number, on each chart.
 */
using DevComponents.DotNetBar.Charts;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.TCC_UI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Src.Controller
{
    /// <summary>
    /// Socket lists, CSV profile and curve series.
    /// </summary>
    partial class Controller_TCC
    {
        #region socket lists
        /// <summary>
        /// The numeric values match the listType integers that GetConnect maps; callers pass them
        /// cast to int.
        /// </summary>
        public enum ListType
        {
            Unknown = 0,
            Client = 1,
            Tools = 2
        }

        /// <summary>
        /// Maps a list type to its connect struct: 1 gives the Client struct, 2 the Tools struct,
        /// and every other value, including 0 and unexpected numbers, falls back to the Unknown
        /// struct.
        /// </summary>
        private static TCC_Connect_Struct GetConnect(int listType)
        {
            switch (listType)
            {
                case 1: return ST_Define.tcc_ValueStruct.TCC_CMDStru.ClientStruct;
                case 2: return ST_Define.tcc_ValueStruct.TCC_CMDStru.ToolsStruct;
                default: return ST_Define.tcc_ValueStruct.TCC_CMDStru.UnknownStruct;
            }
        }

        public void GetSocketList(int listType, ref Dictionary<int, Socket> dict)
        {
            // Hands back the dictionary object held by the connect struct rather than a new one,
            // so changes made through dict change the shared slot table.
            dict = GetConnect(listType).SocketList;
        }

        public void GetCheckList(int listType, ref Dictionary<int, bool> dict)
        {
            // Same as GetSocketList for the checked flags that decide whether SendDataToPerson
            // sends to a slot.
            dict = GetConnect(listType).CheckList;
        }

        public void GetItemNameList(int listType, ref Dictionary<int, string> dict)
        {
            // Same for the "ip:port" names; a freed slot holds an empty string.
            dict = GetConnect(listType).ItemNameList;
        }

        /// <summary>
        /// Frees slot idx of the list; isRemove also closes its socket.
        /// </summary>
        public void IdxRemoveDict(int listType, int idx, bool isRemove = true)
        {
            TCC_Connect_Struct list = GetConnect(listType);
            // A null table or an unknown slot is ignored, so freeing the same slot twice does
            // nothing the second time.
            if (list.SocketList == null || !list.SocketList.ContainsKey(idx))
                return;
            if (isRemove)
            {
                try
                {
                    // Close failures are swallowed so the slot below is still freed even when the
                    // socket is already broken.
                    list.SocketList[idx]?.Close();
                }
                catch
                {
                }
            }
            // The key stays in all three tables with null, false and empty values, and
            // IsUnknownListFindSpace treats a null socket as a free slot. With isRemove false the
            // socket is not closed, only its slot is released.
            list.SocketList[idx] = null;
            list.CheckList[idx] = false;
            list.ItemNameList[idx] = string.Empty;
        }

        /// <summary>Slot of the item named "ip:port", or -1.</summary>
        public int ItemNameFindListIndex(int listType, string itemName)
        {
            // Returns the first key in enumeration order whose name matches exactly; searching for
            // an empty string matches a freed slot.
            foreach (KeyValuePair<int, string> item in GetConnect(listType).ItemNameList)
            {
                if (item.Value == itemName)
                    return item.Key;
            }
            return -1;
        }

        /// <summary>
        /// Registers an accepted controller socket in the first free slot of the Unknown list,
        /// checked (so commands go to it), and lists "ip:port" on the page. False when all slots
        /// are taken.
        /// </summary>
        public bool IsUnknownListFindSpace(Socket socketClient)
        {
            // Slots are numbered 1 to UnknownMaxCount and each must already exist as a key, since
            // the table is indexed directly; the first null slot is taken.
            for (int i = 1; i <= UnknownMaxCount; i++)
            {
                if (ST_Define.tcc_ValueStruct.TCC_CMDStru.UnknownStruct.SocketList[i] == null)
                {
                    string ipPort = socketClient.RemoteEndPoint.ToString();
                    ST_Define.tcc_ValueStruct.TCC_CMDStru.UnknownStruct.SocketList[i] = socketClient;
                    ST_Define.tcc_ValueStruct.TCC_CMDStru.UnknownStruct.CheckList[i] = true;
                    ST_Define.tcc_ValueStruct.TCC_CMDStru.UnknownStruct.ItemNameList[i] = ipPort;
                    // The list box entry is added on the UI thread through RunOnUI and is already
                    // checked, matching CheckList.
                    RunOnUI(() => GetPage()?.CommCheckedListboxItemAdd(ipPort, true));
                    return true;
                }
            }
            Console.WriteLine("TCC: more than {0} controllers connected", UnknownMaxCount);
            return false;
        }

        /// <summary>
        /// Sends the text to every registered controller socket whose list entry is checked.
        /// </summary>
        public void SendDataToClient(string data)
        {
            // The Unknown list always receives the text; SendPersonType then adds the Client list
            // for 1, the Tools list for 2 and both for 3, while 0 or any other value sends to the
            // Unknown list only.
            SendDataToPerson((int)ListType.Unknown, data);
            int person = ST_Define.tcc_ValueStruct.TCC_CMDStru.SendPersonType;
            if (person == 1 || person == 3)
                SendDataToPerson((int)ListType.Client, data);
            if (person == 2 || person == 3)
                SendDataToPerson((int)ListType.Tools, data);
        }

        private void SendDataToPerson(int listType, string data)
        {
            TCC_Connect_Struct list = GetConnect(listType);
            if (list.SocketList == null)
                return;
            // Loops over a copy of the keys so that changes to the dictionary during the sends do
            // not break the enumeration.
            foreach (int key in list.SocketList.Keys.ToList())
            {
                Socket socket = list.SocketList[key];
                // Empty slots and unchecked entries are skipped.
                if (socket == null || !list.CheckList[key])
                    continue;
                try
                {
                    TCP_Server.Instance().SendData(socket, data);
                }
                catch (Exception ex)
                {
                    // A failing socket is only logged with its "ip:port" name; the remaining slots
                    // are still sent to.
                    Console.WriteLine("TCC SendDataToClient {0}: {1}", list.ItemNameList[key], ex.Message);
                }
            }
        }
        #endregion

        /// <summary>Replaces the contents of target with those of source, keeping the target instance.</summary>
        private static void Refill<TKey, TValue>(Dictionary<TKey, TValue> target, Dictionary<TKey, TValue> source)
        {
            // Clearing first means keys absent from source disappear from target, while the target
            // object itself is kept so references to it stay valid.
            target.Clear();
            foreach (KeyValuePair<TKey, TValue> item in source)
                target[item.Key] = item.Value;
        }

        #region CSV profile
        public string SetCombinationField(string name, string value = "")
        {
            // Builds one profile line as name, comma, apostrophe, value; for example ("job01_RPM",
            // "300") gives job01_RPM,'300 and a null value gives job01_RPM,'. CSVToConf removes
            // the apostrophe when reading, so an empty value still splits into a non-empty second
            // field and comes back as an empty string rather than being skipped.
            return name + ",'" + (value ?? string.Empty);
        }

        /// <summary>
        /// Writes the cached jobs, sequences, steps, job names and controller settings as
        /// "name,'value" lines to sfd.FileName, then reports.
        /// </summary>
        public void ConfToCSV(SaveFileDialog sfd)
        {
            try
            {
                // Section headers and separator lines end in a comma, so they split into a name
                // and an empty second field, which CSVToConf skips.
                List<string> csv = new List<string> { "[Job Seq Step],", };
                for (int jobID = 1; jobID <= JobMaxCount; jobID++)
                {
                    csv.Add("================================,");
                    TCC_Job_Struct job = GetJob(jobID);
                    // Names carry two-digit ids, e.g. job 3, sequence 12, step 4 gives the prefix
                    // job03_seq12_step04_; CSVToConf rebuilds exactly these keys, so prefixes and
                    // field names here must stay in line with it.
                    string jobPre = "job" + jobID.ToString().PadLeft(2, '0') + "_";
                    csv.Add(SetCombinationField(jobPre + "JobID", jobID.ToString()));
                    csv.Add(SetCombinationField(jobPre + "JobName", job.JobName));
                    csv.Add(SetCombinationField(jobPre + "Direction", job.Direction));
                    csv.Add(SetCombinationField(jobPre + "Force", job.Force));
                    csv.Add(SetCombinationField(jobPre + "RPM", job.RPM));
                    for (int seqID = 1; seqID <= SeqMaxCount; seqID++)
                    {
                        TCC_Seq_Struct seq = GetSeq(jobID, seqID);
                        string seqPre = jobPre + "seq" + seqID.ToString().PadLeft(2, '0') + "_";
                        csv.Add(SetCombinationField(seqPre + "SeqID", seqID.ToString()));
                        csv.Add(SetCombinationField(seqPre + "SeqName", seq.SeqName));
                        csv.Add(SetCombinationField(seqPre + "TighteningRepeat", seq.TighteningRepeat));
                        csv.Add(SetCombinationField(seqPre + "JointType", seq.JointType));
                        csv.Add(SetCombinationField(seqPre + "TorqueUnit", seq.TorqueUnit));
                        csv.Add(SetCombinationField(seqPre + "NGStop", seq.NGStop));
                        csv.Add(SetCombinationField(seqPre + "OKALLStop", seq.OKALLStop));
                        csv.Add(SetCombinationField(seqPre + "OKAlarmTime", seq.OKAlarmTime));
                        csv.Add(SetCombinationField(seqPre + "OKALLAlarmTime", seq.OKALLAlarmTime));
                        csv.Add(SetCombinationField(seqPre + "KValue", seq.KValue));
                        csv.Add(SetCombinationField(seqPre + "TorqueOffset", seq.TorqueOffset));

                        // Cache key layout shared with the receive side: job*1000 + seq*10 + step,
                        // e.g. job 2, sequence 3, step 4 is key 2034.
                        int baseKey = jobID * 1000 + seqID * 10;
                        // StepCount is written ahead of the steps so the import knows how many
                        // step blocks to read; the steps come straight from StepList, so every key
                        // up to this count must be present.
                        int stepCount = CachedStepCount(jobID, seqID);
                        csv.Add(SetCombinationField(seqPre + "StepCount", stepCount.ToString()));
                        for (int stepID = 1; stepID <= stepCount; stepID++)
                        {
                            TCC_Step_Struct step = ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepList[baseKey + stepID];
                            string stepPre = seqPre + "step" + stepID.ToString().PadLeft(2, '0') + "_";
                            csv.Add(SetCombinationField(stepPre + "StepID", stepID.ToString()));
                            csv.Add(SetCombinationField(stepPre + "TargetOption", step.TargetOption));
                            csv.Add(SetCombinationField(stepPre + "Rpm", step.Rpm));
                            csv.Add(SetCombinationField(stepPre + "TargetAngle", step.TargetAngle));
                            csv.Add(SetCombinationField(stepPre + "TargetTorque", step.TargetTorque));
                            csv.Add(SetCombinationField(stepPre + "Direction", step.Direction));
                            csv.Add(SetCombinationField(stepPre + "DelayTime", step.DelayTime));
                            csv.Add(SetCombinationField(stepPre + "HighAngle", step.HighAngle));
                            csv.Add(SetCombinationField(stepPre + "LowAngle", step.LowAngle));
                            csv.Add(SetCombinationField(stepPre + "HighTorque", step.HighTorque));
                            csv.Add(SetCombinationField(stepPre + "LowTorque", step.LowTorque));
                            csv.Add(SetCombinationField(stepPre + "Optimization", step.Optimization));
                            csv.Add(SetCombinationField(stepPre + "ThresholdEnable", step.ThresholdEnable));
                            csv.Add(SetCombinationField(stepPre + "ThresholdTorque", step.ThresholdTorque));
                            csv.Add(SetCombinationField(stepPre + "DownshiftTorque", step.DownshiftTorque));
                            csv.Add(SetCombinationField(stepPre + "DownshiftRpm", step.DownshiftRpm));
                        }
                    }
                }

                csv.Add(",");
                csv.Add("[Job Name],");
                for (int jobID = 1; jobID <= JobMaxCount; jobID++)
                {
                    string name;
                    // A job with no cached name is written with an empty value, since
                    // SetCombinationField turns null into an empty string.
                    ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobNameList.TryGetValue(jobID, out name);
                    csv.Add(SetCombinationField("JobName" + jobID.ToString().PadLeft(2, '0'), name));
                }

                csv.Add(",");
                csv.Add("[Controller],");
                // The spelling DeiviceID is part of the file format; CSVToConf looks up the same
                // key.
                csv.Add(SetCombinationField("DeiviceID", ST_Define.tcc_ValueStruct.TCC_DC_Stru.DeiviceID));
                csv.Add(SetCombinationField("Operation", ST_Define.tcc_ValueStruct.TCC_DC_Stru.OperationMode));
                csv.Add(SetCombinationField("OKALLSingal", ST_Define.tcc_ValueStruct.TCC_DC_Stru.OKALLSingal));
                csv.Add(SetCombinationField("BatchMode", ST_Define.tcc_ValueStruct.TCC_DC_Stru.BatchMode));
                csv.Add(SetCombinationField("NetworkSettings", ST_Define.tcc_ValueStruct.TCC_DC_Stru.NetworkSettings));
                csv.Add(SetCombinationField("BuzzerMode", ST_Define.tcc_ValueStruct.TCC_DC_Stru.BuzzerMode));
                csv.Add(SetCombinationField("LanguageSelect", ST_Define.tcc_ValueStruct.TCC_DC_Stru.LanguageSelect));
                csv.Add(SetCombinationField("ToolStartMode", ST_Define.tcc_ValueStruct.TCC_DC_Stru.ToolStartMode));
                csv.Add(SetCombinationField("BarcodeEnable", ST_Define.tcc_ValueStruct.TCC_DC_Stru.BarcodeEnable));
                csv.Add(SetCombinationField("GateMode", ST_Define.tcc_ValueStruct.TCC_DC_Stru.GateMode));
                csv.Add(SetCombinationField("StartSignal", ST_Define.tcc_ValueStruct.TCC_DC_Stru.StartSignal));

                // The file is written only after every line has been built, so an exception while
                // building leaves the target file untouched.
                File.WriteAllLines(sfd.FileName, csv, Encoding.UTF8);
                // Success and failure both close the progress indicator and re-enable the command
                // bar buttons, with the dialogs shown through RunOnUI.
                IsOpenCircularProgress(false);
                RunOnUI(() =>
                {
                    MessageBox.Show(L("Export profile successfully!", "匯出設定檔成功!", "汇出设定档成功!"), L("Export", "匯出", "汇出"));
                    GetPage()?.SetCommandBarButton(true);
                });
            }
            catch (Exception ex)
            {
                IsOpenCircularProgress(false);
                RunOnUI(() =>
                {
                    MessageBox.Show(L("Error :", "異常: ", "异常: ") + ex.Message);
                    GetPage()?.SetCommandBarButton(true);
                });
            }
        }

        /// <summary>
        /// Reads a profile written by ConfToCSV into the caches, then writes everything to the
        /// controller (import run). A malformed file is rejected with a message.
        /// </summary>
        public void CSVToConf(string fileName)
        {
            // Later lines with the same name overwrite earlier ones.
            Dictionary<string, string> conf = new Dictionary<string, string>();
            try
            {
                foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8))
                {
                    // Only the first two comma-separated fields are used; lines with fewer than
                    // two fields or an empty name or value are skipped, which drops the headers
                    // and separators.
                    string[] temp = line.Split(',');
                    if (temp.Length < 2 || temp[0] == "" || temp[1] == "")
                        continue;
                    // Names are trimmed and every apostrophe is removed from the value, not only
                    // the leading one.
                    conf[temp[0].Trim()] = temp[1].Replace("'", "");
                }

                // Results go into new dictionaries so JobList, SeqList and StepList stay untouched
                // until the whole file has parsed.
                Dictionary<int, TCC_Job_Struct> jobs = new Dictionary<int, TCC_Job_Struct>();
                Dictionary<int, TCC_Seq_Struct> seqs = new Dictionary<int, TCC_Seq_Struct>();
                Dictionary<int, TCC_Step_Struct> steps = new Dictionary<int, TCC_Step_Struct>();
                // Every name is read with the indexer, so any missing key throws
                // KeyNotFoundException and the catch below rejects the file.
                for (int jobID = 1; jobID <= JobMaxCount; jobID++)
                {
                    string jobPre = "job" + jobID.ToString().PadLeft(2, '0') + "_";
                    // Jobs are keyed jobID*1000, e.g. job 3 is 3000, the same keys
                    // Recv_Read_JobSeq uses in JobList.
                    jobs[jobID * 1000] = new TCC_Job_Struct
                    {
                        JobID = jobID.ToString(),
                        JobName = conf[jobPre + "JobName"],
                        Direction = conf[jobPre + "Direction"],
                        Force = conf[jobPre + "Force"],
                        RPM = conf[jobPre + "RPM"]
                    };
                    for (int seqID = 1; seqID <= SeqMaxCount; seqID++)
                    {
                        string seqPre = jobPre + "seq" + seqID.ToString().PadLeft(2, '0') + "_";
                        int baseKey = jobID * 1000 + seqID * 10;
                        seqs[baseKey] = new TCC_Seq_Struct
                        {
                            SeqID = seqID.ToString(),
                            SeqName = conf[seqPre + "SeqName"],
                            TighteningRepeat = conf[seqPre + "TighteningRepeat"],
                            JointType = conf[seqPre + "JointType"],
                            TorqueUnit = conf[seqPre + "TorqueUnit"],
                            NGStop = conf[seqPre + "NGStop"],
                            OKALLStop = conf[seqPre + "OKALLStop"],
                            OKAlarmTime = conf[seqPre + "OKAlarmTime"],
                            OKALLAlarmTime = conf[seqPre + "OKALLAlarmTime"],
                            SeqDisplay = "0",
                            KValue = conf[seqPre + "KValue"],
                            TorqueOffset = conf[seqPre + "TorqueOffset"]
                        };
                        // The step count is capped at StepMaxCount; a non-numeric value throws and
                        // rejects the file, and zero or a negative value leaves the sequence
                        // without steps.
                        int stepCount = Math.Min(StepMaxCount, Convert.ToInt32(conf[seqPre + "StepCount"]));
                        for (int stepID = 1; stepID <= stepCount; stepID++)
                        {
                            string stepPre = seqPre + "step" + stepID.ToString().PadLeft(2, '0') + "_";
                            // The file carries no step name, so a fixed placeholder is stored;
                            // TotalStepID and ArrayStepCount are rebuilt from the count, e.g. step
                            // 2 of 5 gives "2/5".
                            steps[baseKey + stepID] = new TCC_Step_Struct
                            {
                                StepID = stepID.ToString(),
                                TotalStepID = stepCount.ToString(),
                                ArrayStepCount = stepID + "/" + stepCount,
                                StepName = "******",
                                TargetOption = conf[stepPre + "TargetOption"],
                                Rpm = conf[stepPre + "Rpm"],
                                TargetAngle = conf[stepPre + "TargetAngle"],
                                TargetTorque = conf[stepPre + "TargetTorque"],
                                Direction = conf[stepPre + "Direction"],
                                DelayTime = conf[stepPre + "DelayTime"],
                                HighAngle = conf[stepPre + "HighAngle"],
                                LowAngle = conf[stepPre + "LowAngle"],
                                HighTorque = conf[stepPre + "HighTorque"],
                                LowTorque = conf[stepPre + "LowTorque"],
                                Optimization = conf[stepPre + "Optimization"],
                                ThresholdEnable = conf[stepPre + "ThresholdEnable"],
                                ThresholdTorque = conf[stepPre + "ThresholdTorque"],
                                DownshiftTorque = conf[stepPre + "DownshiftTorque"],
                                DownshiftRpm = conf[stepPre + "DownshiftRpm"]
                            };
                        }
                    }
                }
                Dictionary<int, string> names = new Dictionary<int, string>();
                for (int jobID = 1; jobID <= JobMaxCount; jobID++)
                    names[jobID] = conf["JobName" + jobID.ToString().PadLeft(2, '0')];

                TCC_DC_Struct dc = ST_Define.tcc_ValueStruct.TCC_DC_Stru;
                dc.DeiviceID = conf["DeiviceID"];
                dc.OperationMode = conf["Operation"];
                dc.OKALLSingal = conf["OKALLSingal"];
                dc.BatchMode = conf["BatchMode"];
                dc.NetworkSettings = conf["NetworkSettings"];
                dc.BuzzerMode = conf["BuzzerMode"];
                dc.LanguageSelect = conf["LanguageSelect"];
                dc.ToolStartMode = conf["ToolStartMode"];
                dc.BarcodeEnable = conf["BarcodeEnable"];
                dc.GateMode = conf["GateMode"];
                string startSignal;
                // StartSignal is the only optional name: when absent the current value is kept, or
                // "0" if that is null.
                dc.StartSignal = conf.TryGetValue("StartSignal", out startSignal) ? startSignal : (dc.StartSignal ?? "0");

                // The whole file parsed: replace the caches in place (the forms hold these
                // dictionaries).
                Refill(ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobList, jobs);
                Refill(ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqList, seqs);
                Refill(ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepList, steps);
                // Job names are set per key rather than refilled, so names stored under ids
                // outside 1..JobMaxCount remain.
                foreach (KeyValuePair<int, string> item in names) ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobNameList[item.Key] = item.Value;
                ST_Define.tcc_ValueStruct.TCC_DC_Stru = dc;
            }
            catch
            {
                // Any parse error, including a missing name or a bad step count, ends here with
                // the job, sequence, step and job-name caches unchanged and the command bar
                // re-enabled.
                MessageBox.Show(L("Please confirm whether it is an import configuration file!", "請確認是否為匯入設定檔案!", "请确认是否为汇入设定档案!"),
                    L("Import exception", "匯入異常", "汇入异常"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                GetPage()?.SetCommandBarButton(true);
                return;
            }

            // After a successful parse the caches already hold the imported values even with no
            // controller connected; only the write to the controller is skipped.
            if (!HasTarget())
            {
                MessageBox.Show(L("No controller connected!", "控制器未連線!", "控制器未连线!"), L("Import", "匯入", "汇入"));
                GetPage()?.SetCommandBarButton(true);
                return;
            }
            IsOpenCircularProgress(true);
            // The progress indicator is left open for the import run that StartImportRun begins.
            StartImportRun();
        }
        #endregion

        #region curves
        private static ChartXy ChartOf(ChartControl chart)
        {
            // Expects the chart's first container to be a ChartXy; the cast throws otherwise.
            return (ChartXy)chart.ChartPanel.ChartContainers[0];
        }

        private static double ToDouble(string s)
        {
            double v;
            // Invariant culture means "1.5" parses as 1.5 whatever the system locale; null, blank
            // or unparsable text becomes 0, so a bad value is drawn at zero instead of failing.
            return double.TryParse((s ?? string.Empty).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        private static void RemoveSeries(ChartXy chart, string name)
        {
            // Walks backwards so removing an item does not shift entries still to be visited;
            // every series with the name is removed.
            for (int i = chart.ChartSeries.Count - 1; i >= 0; i--)
            {
                if (chart.ChartSeries[i].Name == name)
                    chart.ChartSeries.Remove(chart.ChartSeries[i]);
            }
        }

        /// <summary>
        /// Shows (isSelected) or hides curve graphNo on the two charts of one page half: the
        /// torque chart gets Time/Torque and the angle chart Time/Angle.
        /// </summary>
        private static void ShowCurve(ChartXy torqueChart, ChartXy angleChart, Dictionary<long, Dictionary<int, TCC_GraphData_Struct>> curves,
            long graphNo, bool isSelected)
        {
            string name = graphNo.ToString();
            // Old series are always removed first, so selecting a curve twice redraws it instead
            // of adding a duplicate, and deselecting stops after the removal.
            RemoveSeries(torqueChart, name);
            RemoveSeries(angleChart, name);
            Dictionary<int, TCC_GraphData_Struct> points;
            // A selected graph number missing from the curve dictionary leaves both charts without
            // that series.
            if (!isSelected || curves == null || !curves.TryGetValue(graphNo, out points))
                return;

            ChartSeries torqueSeries = new ChartSeries(name, SeriesType.Line);
            ChartSeries angleSeries = new ChartSeries(name, SeriesType.Line);
            torqueChart.ChartSeries.Add(torqueSeries);
            angleChart.ChartSeries.Add(angleSeries);
            TCC_CurveUI_Pattem01 curve = TCC_CurveUI_Pattem01.Instance();
            // Points are added in ascending point number because dictionary order is not key
            // order; torque and angle share the same time value as X.
            foreach (int pointNo in points.Keys.OrderBy(k => k))
            {
                TCC_GraphData_Struct point = points[pointNo];
                double time = ToDouble(point.Time);
                curve.AddXY(torqueSeries, time, ToDouble(point.Torque));
                curve.AddXY(angleSeries, time, ToDouble(point.Angle));
            }
        }

        /// <summary>Live curves (ChartControl1/2) from CurveDataList.</summary>
        public void LinkSetupSeries(long graphNo, bool isSelected)
        {
            TCC_CurveUI_Pattem01 curve = TCC_CurveUI_Pattem01.Instance();
            // Counts selected live curves and never goes below 0: deselecting while the count is 0
            // keeps it at 0.
            curve.RealDataSelCount = Math.Max(0, curve.RealDataSelCount + (isSelected ? 1 : -1));
            ShowCurve(ChartOf(curve.ChartControl1), ChartOf(curve.ChartControl2),
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.CurveDataList, graphNo, isSelected);
        }

        /// <summary>Curves read from a file (ChartControl3/4) from ReadFileCurveDataList.</summary>
        public void ReadFileLinkSetupSeries(long graphNo, bool isSelected)
        {
            TCC_CurveUI_Pattem01 curve = TCC_CurveUI_Pattem01.Instance();
            // Same clamped counter for curves loaded from a file.
            curve.ReadFileSelCount = Math.Max(0, curve.ReadFileSelCount + (isSelected ? 1 : -1));
            ShowCurve(ChartOf(curve.ChartControl3), ChartOf(curve.ChartControl4),
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.ReadFileCurveDataList, graphNo, isSelected);
        }

        /// <summary>
        /// Parses graph-file lines (groups of four: header, time, torque, angle rows; field 0 is
        /// the graph number, values from field 3 on, as written by TCC_UI.AutoSaveGraph).
        /// </summary>
        private static Dictionary<long, Dictionary<int, TCC_GraphData_Struct>> ParseCurveLines(int count, List<string> myList)
        {
            Dictionary<long, Dictionary<int, TCC_GraphData_Struct>> curves = new Dictionary<long, Dictionary<int, TCC_GraphData_Struct>>();
            // count is clamped to the list size and only whole groups of four are read, e.g. count
            // 10 reads the groups at 0 and 4 and ignores the last two lines.
            count = Math.Min(count, myList.Count);
            for (int i = 0; i + 3 < count; i += 4)
            {
                string[] header = myList[i].Split(',');
                string[] times = myList[i + 1].Split(',');
                string[] torques = myList[i + 2].Split(',');
                string[] angles = myList[i + 3].Split(',');
                long graphNo;
                // Apostrophes and spaces are removed from the graph number; a group whose number
                // does not parse is skipped.
                if (!long.TryParse(header[0].Replace("'", string.Empty).Trim(), out graphNo))
                    continue;
                Dictionary<int, TCC_GraphData_Struct> points = new Dictionary<int, TCC_GraphData_Struct>();
                // Fields 0 to 2 of each row are not points, so field 3 is point 1; the shortest of
                // the three rows sets the count, e.g. rows of 8, 8 and 7 fields give 4 points.
                int pointCount = Math.Min(times.Length, Math.Min(torques.Length, angles.Length)) - 3;
                for (int j = 1; j <= pointCount; j++)
                {
                    // A blank time cell is skipped, leaving a gap in the point numbers rather than
                    // renumbering the rest.
                    if (times[2 + j].Trim() == string.Empty)
                        continue;
                    points[j] = new TCC_GraphData_Struct
                    {
                        GraphNo = graphNo.ToString(),
                        PointNo = j,
                        Time = times[2 + j],
                        Torque = torques[2 + j],
                        Angle = angles[2 + j]
                    };
                }
                // A graph number that appears again replaces its earlier group.
                curves[graphNo] = points;
            }
            return curves;
        }

        public void ReloadCurveData(int count, List<string> myList)
        {
            // Refill keeps the same CurveDataList instance and drops curves not in the new lines.
            Refill(ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.CurveDataList, ParseCurveLines(count, myList));
        }

        public void ReadFileReloadCurveData(int count, List<string> myList)
        {
            // Same replacement for the curves read from a file.
            Refill(ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.ReadFileCurveDataList, ParseCurveLines(count, myList));
        }
        #endregion
    }
}
