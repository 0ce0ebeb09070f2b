/*
 * Handles what comes back from the controller and tools, and keeps track of their sockets.
 * ReceiveData strips an ASCII answer frame, stops the command watchdog that SendData armed, and
 * sends the frame to one of two places. While a profile export or import runs, the frame goes to a
 * chain that requests or writes the next job, sequence or step. Otherwise it goes to the read and
 * write answer parsers. ReceiveHexData checks a hex frame's checksum and passes it to the tool
 * window by the socket's slot in the Tools list. Sockets sit in three slot lists (Unknown, Client,
 * Tools), each with socket, check and name dictionaries keyed from 1; endPoints and
 * unknownNameFrames, keyed by socket, let an identified socket move out of Unknown.
 */
using System;
using System.Collections.Generic;
using System.Management.Instrumentation;
using System.Net.Sockets;
using System.Windows.Forms;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.PTT_UI;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using Control = System.Windows.Forms.Control;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;

namespace Form_MAIN.Src.Controller
{
    internal partial class Controller_PTT
    {
        // 參考一拖二_語言手冊-T系列_20191128.docx
        public enum SendCMD
        {
            /// <summary>
            /// Read_Barcode, Write_ToolControl and Write_Barcode all have the value 151, so once
            /// cast to int they pick the same dictionary entry and cannot be told apart by value.
            /// </summary>
            Send_CMD100 = 100, // 重置
            Read_Controller = 108, // 控制器上傳設定
            Read_ToolStatus = 116, // 工具機狀態讀取
            Read_SettingStep = 128, // 設定步驟讀取
            Read_SettingJobSeq = 129, // 設定JobSeq讀取
            Read_SettingJobName = 131, // 設定ToolJobSeq讀取
            Read_Barcode = 151, // 掃碼號碼讀取
            Write_Controller = 103, //設定控制器下參數
            Write_GotoJobSeq = 104, //下指令啟動JobSeq,Step
            Write_SettingStep = 126, // 設定步驟下參數
            Write_SettingJobSeq = 127, // 設定JobSeq下參數
            Write_SettingJobName = 130, // 設定ToolJobSeq下參數
            Write_ToolControl = 151, // 工具機控制
            Write_Barcode = 151, // 掃碼號碼下載
        }

        /// <summary>
        /// The export and import chains cast these codes to int, look up the answer text in
        /// Recv_ANS_Dict and test it against the first field with Contains; ReceiveData instead
        /// passes the number it parses from "ANSnnn".
        /// </summary>
        public enum RecvANS
        {
            ANS100 = 100, // 重置
            Read_Controller = 108, // 控制器上傳設定
            Read_ToolStatus = 116, // 工具機狀態讀取
            Read_SettingStep = 128, // 設定步驟讀取
            Read_SettingJobSeq = 129, // 設定JobSeq讀取
            Read_SettingJobName = 131, // 設定ToolJobSeq讀取
            Read_Barcode = 151, // 掃碼號碼讀取
            Write_Controller = 103, //設定控制器下參數
            Write_GotoJobSeq = 104, //下指令啟動JobSeq,Step
            Write_SettingStep = 126, // 設定步驟下參數
            Write_SettingJobSeq = 127, // 設定JobSeq下參數
            Write_SettingJobName = 130, // 設定ToolJobSeq下參數
            Write_ToolControl = 151, // 工具機控制
            Write_Barcode = 151, // 掃碼號碼下載
        }
        
        /// <summary>
        /// Reads fixed positions, so the frame needs at least 13 fields or indexing throws. Every
        /// '_' is removed from both serial numbers. A non-numeric field 12 throws FormatException.
        /// RecvInstructionNo is sent back later as str11 of the CMD100 frame.
        /// </summary>
        public void PTT_Recv_REQ101(string[] list)
        {

            PTT_CMDStru.CurrBarcodeMessage = list[9];
            PTT_DI_Stru.ToolSN = list[10].Replace(Convert.ToString('_'), string.Empty);
            PTT_DI_Stru.DeviceSN = list[11].Replace(Convert.ToString('_'), string.Empty);
            PTT_CMDStru.RecvInstructionNo = Convert.ToInt32(list[12]);
        }

        /// <summary>
        /// REQ100 frames are accepted and nothing is stored.
        /// </summary>
        public void PTT_Recv_REQ100(string[] list)
        {
        }

        public void PTT_Send_CMD100()
        {
            // The frame carries the current local time. Each part is read from the same DateTime
            // value, so the parts cannot come from two different seconds.
            DateTime now = DateTime.Now;
            int intYear = now.Year;
            int intMonth = now.Month;
            int intDay = now.Day;
            int intHour = now.Hour;
            int intMinute = now.Minute;
            int intSecond = now.Second;
            // This is a plain decimal sum of the six time parts, and Convert.ToString writes it in
            // base 10. Worked example: parts summing to 2062 give str08 "2062" and str09 "7500".
            int intHexaDecimal = intYear + intMonth + intDay + intHour + intMinute + intSecond;
            int intCheckSum = intHexaDecimal + 5438;
            // "{0:0000}" pads the year to four digits and "{0:00}" pads the other parts to two, so
            // minute 7 becomes "07". str10 is always "1".
            Dictionary<string, string> builderDict = new Dictionary<string, string>
            {
                {"str01", Send_CMD_Dict[(int) SendCMD.Send_CMD100]},
                {"str02", string.Format("{0:0000}", Convert.ToDouble(intYear))},
                {"str03", string.Format("{0:00}", Convert.ToDouble(intMonth))},
                {"str04", string.Format("{0:00}", Convert.ToDouble(intDay))},
                {"str05", string.Format("{0:00}", Convert.ToDouble(intHour))},
                {"str06", string.Format("{0:00}", Convert.ToDouble(intMinute))},
                {"str07", string.Format("{0:00}", Convert.ToDouble(intSecond))},
                {"str08", Convert.ToString(intHexaDecimal)},
                {"str09", Convert.ToString(intCheckSum)},
                {"str10", "1"},
                {"str11", Convert.ToString(PTT_CMDStru.RecvInstructionNo)},
            };
            // commFunc.DictionaryValueToString builds the outgoing frame text from the
            // dictionary's values.
            string builderStr = commFunc.DictionaryValueToString(builderDict);

            Console.WriteLine("Send{0} = {1}", builderDict["str01"], builderStr);
            // LastCMD is stored before sending, so it holds this frame even if SendData throws.
            PTT_CMDStru.LastCMD = builderStr;
            SendData(builderStr);
        }

        /// <summary>
        /// Marks a controller reset as started. The watchdog is turned off first so it cannot time
        /// out during the reset.
        /// </summary>
        private void ResetControllerStart()
        {
            PTT_CtrlProc_Stru.SendCmdCheckEnable = false;

            PTT_CtrlProc_Stru.IsResetRunning = true;

            // Invoke runs on the form's thread and blocks until the delegate returns.
            // ResetStartTime is therefore taken after the command bar has been reset.
            SmartTools_Form.Instance().Invoke((EventHandler) delegate
            {
                SmartTools_Form.Instance().SetDataPageCommandBarInit();
                PTT_CtrlProc_Stru.ResetStartTime = DateTime.Now;
            });
        }

        /// <summary>
        ///     指令委派給FORM資料傳出端口
        /// </summary>
        /// <param name="cmdStr">指令文字</param>
        private void SendData(string cmdStr)
        {
            // Form controls must be used on their own thread, so the send goes through Invoke.
            // Invoke waits for it to finish.
            SmartTools_Form.Instance().Invoke((EventHandler) delegate
            {
                SmartTools_Form.Instance().SendData(cmdStr);
            });
            // The watchdog is armed only after the form's SendData returns, so the wait is timed
            // from the moment the frame has been handed over.
            CmdCheckOpenOrClose(true);
        }

        /// <summary>
        ///     開啟或關閉指令等待確認看門狗
        /// </summary>
        /// <param name="isOpenCheck">是否開啟看門狗</param>
        private void CmdCheckOpenOrClose(bool isOpenCheck)
        {
            // Opening the watchdog restarts its timer on every send. ReceiveData closes it on
            // every answer frame, whatever its code.
            if (isOpenCheck)
            {
                PTT_CtrlProc_Stru.SendCmdCheckEnable = true;
                PTT_CtrlProc_Stru.SendCmdStartTime = DateTime.Now;
                return;
            }

            PTT_CtrlProc_Stru.SendCmdCheckEnable = false;
        }

        /// <summary>
        /// 匯出
        /// </summary>
        /// <param name="list"></param>
        /// <param name="ExportImportSfd"></param>
        private void ExportCsvCmdProcess(string[] list, SaveFileDialog ExportImportSfd)
        {
            // Drives the read-all export one answer at a time. JobSeq answers walk jobs
            // 1..JobMaxCount, then step answers walk each job's sequences 1..SeqMaxCount. JobName
            // and Controller answers finish at once. ReadAllProcessControl then decides what to do
            // next with the dialog.
            bool isMatchCmd = false;
            int jobMaxCount = PTT_CMDStru.JobMaxCount;
            int seqMaxCount = PTT_CMDStru.SeqMaxCount;
            if (list[0].Contains(Recv_ANS_Dict[(int) RecvANS.Read_SettingJobSeq]) == true)
            {
                PTT_RecvReadANS((int) RecvANS.Read_SettingJobSeq, list);
                // Every JobSeq answer is parsed and stored, but only the one whose field 11 is
                // exactly "11" moves the chain on.
                if (list[11] != "11")
                {
                    return;
                }
                // Field 9 is compared as text with JobMaxCount's decimal form. With JobMaxCount 5,
                // "3" requests job 4, and "5" starts the step reads at job 1, sequence 1.
                if (list[9] != jobMaxCount.ToString())
                {
                    Send_ReadAll_SettingJobSeq(Convert.ToInt32(list[9]) + 1);
                }
                else
                {
                    Send_ReadAll_SettingStep(1, 1);
                }
                return;
            }
            if (list[0].Contains(Recv_ANS_Dict[(int) RecvANS.Read_SettingStep]) == true)
            {
                PTT_RecvReadANS((int) RecvANS.Read_SettingStep, list);
                // A sequence's steps come one answer each ("kkkk/nnnn"); the next request waits
                // for the last of them.
                string[] stepCount = list[12].Split('/');
                // Convert.ToInt32 accepts leading zeros. "0003/0005" waits for more answers;
                // "0005/0005" continues.
                if (Convert.ToInt32(stepCount[0]) != Convert.ToInt32(stepCount[1]))
                {
                    return;
                }

                // Example with SeqMaxCount 11 and JobMaxCount 5: job 2 seq 4 requests job 2 seq 5;
                // job 2 seq 11 requests job 3 seq 1; job 5 seq 11 sets isMatchCmd.
                if (list[10] != seqMaxCount.ToString())
                {
                    Send_ReadAll_SettingStep(Convert.ToInt32(list[9]), Convert.ToInt32(list[10]) + 1);
                    return;
                }
                else if(list[9] != jobMaxCount.ToString())
                {
                    Send_ReadAll_SettingStep(Convert.ToInt32(list[9]) + 1, 1);
                    return;
                }
                else
                {
                    isMatchCmd = true;
                }
            }
            // These checks are not else-branches, so a step answer that reaches the end of the
            // chain also passes through them. They match by their own answer text.
            if (list[0].Contains(Recv_ANS_Dict[(int) RecvANS.Read_SettingJobName]) == true)
            {
                PTT_RecvReadANS((int) RecvANS.Read_SettingJobName, list);
                isMatchCmd = true;
            }
            if (list[0].Contains(Recv_ANS_Dict[(int) RecvANS.Read_Controller]) == true)
            {
                PTT_RecvReadANS((int) RecvANS.Read_Controller, list);
                isMatchCmd = true;
            }
            // Reached only when a chain stage is complete. Partial answers return earlier.
            if (isMatchCmd)
            {
                ReadAllProcessControl(ExportImportSfd);
            }
        }

        /// <summary>
        /// The dialog the running profile export writes to (from ExportProcess).
        /// </summary>
        private SaveFileDialog exportSfd;

        /// <summary>
        /// An ASCII frame from a tool, split at ','. On the server path the first field keeps its
        /// "{" and the last its "}". Answers go to the Recv_* parsers: to the export or import
        /// chain while one runs, otherwise to the read and write answer parsers.
        /// </summary>
        public void ReceiveData(string[] list)
        {
            try
            {
                // The braces are stripped in place, so every parser after this sees bare first and
                // last fields.
                list[0] = list[0].TrimStart('{');
                list[list.Length - 1] = list[list.Length - 1].TrimEnd('}');
                // Frames whose first field does not start with "ANS" are dropped before the
                // watchdog is touched.
                if (!list[0].StartsWith("ANS"))
                {
                    return;
                }
                CmdCheckOpenOrClose(false);
                // If both flags are set, export wins and the import chain never sees the frame.
                if (PTT_CMDStru.IsExportCSVConfigFlag)
                {
                    ExportCsvCmdProcess(list, exportSfd);
                    return;
                }
                if (PTT_CMDStru.IsImportCSVConfigFlag)
                {
                    ImportCsvCmdProcess(list);
                    return;
                }
                // "ANS129" gives 129. A non-numeric tail throws FormatException, which lands in
                // the catch below. The code goes to the read parser first and then to the write
                // parser.
                int code = Convert.ToInt32(list[0].Substring(3));
                PTT_RecvReadANS(code, list);
                PTT_RecvWriteANS(code, list);
            }
            catch (Exception ex)
            {
                Console.WriteLine("PTT ReceiveData {0}: {1}", list[0], ex.Message);
                // An export or import ends here: the dialog closes and the page gets its command
                // bar back as at a finished one.
                if (PTT_CMDStru.IsExportCSVConfigFlag || PTT_CMDStru.IsImportCSVConfigFlag)
                {
                    IsOpenCircularProgress(false);
                    PTT_CtrlProc_Stru.IsLoad = PTT_CMDStru.IsExportCSVConfigFlag;
                    PTT_CtrlProc_Stru.IsSave = PTT_CMDStru.IsImportCSVConfigFlag;
                }
            }
        }

        /// <summary>
        /// Drives the write-all import from the ImportJobID, ImportSeqID and ImportStepID counters.
        /// JobSeq answers advance jobs, step answers advance steps, then sequences, then jobs.
        /// JobName and Controller answers finish at once, and WrtieAllProcessControl takes over
        /// after that.
        /// </summary>
        private void ImportCsvCmdProcess(string[] list)
        {
            bool isMatchCmd = false;
            int jobMaxCount = PTT_CMDStru.JobMaxCount;
            int seqMaxCount = PTT_CMDStru.SeqMaxCount;
            if (list[0].Contains(Recv_ANS_Dict[(int) RecvANS.Write_SettingJobSeq]) == true)
            {
                PTT_RecvWriteANS((int) RecvANS.Write_SettingJobSeq, list);
                // Only ImportSeqID values 1, 6 and 11 lead to a request. For any other value the
                // answer is parsed and the chain waits without sending.
                if (PTT_CMDStru.ImportSeqID != 11)
                {
                    if (PTT_CMDStru.ImportSeqID == 1)
                    {
                        Send_WriteAll_SettingJobSeq(1);
                        return;
                    }

                    if (PTT_CMDStru.ImportSeqID == 6)
                    {
                        Send_WriteAll_SettingJobSeq(2);
                    }
                }
                else
                {
                    // After sequence 11, the next job starts at sequence 1 with argument 0. After
                    // the last job, both counters go back to 1 and the step writes begin.
                    if (PTT_CMDStru.ImportJobID < jobMaxCount)
                    {
                        PTT_CMDStru.ImportJobID++;
                        PTT_CMDStru.ImportSeqID = 1;
                        Send_WriteAll_SettingJobSeq(0);
                    }
                    else
                    {
                        PTT_CMDStru.ImportJobID = 1;
                        PTT_CMDStru.ImportSeqID = 1;
                        Send_WriteAll_SettingStep(0);
                    }
                }
                return;
            }
            if (list[0].Contains(Recv_ANS_Dict[(int) RecvANS.Write_SettingStep]) == true)
            {
                PTT_RecvWriteANS((int) RecvANS.Write_SettingStep, list);
                int jobID = PTT_CMDStru.ImportJobID;
                int seqID = PTT_CMDStru.ImportSeqID;
                int stepID = Convert.ToInt32(PTT_CMDStru.ImportStepID);
                // The key packs job, sequence and step: job 2, seq 3, step 4 gives 200304. Keys
                // stay distinct only while step < 100 and seq < 1000, and StepList must hold the
                // key or indexing throws.
                int idx = jobID * 100000 + seqID * 100 + stepID;
                string[] getStepCount =
                    PTT_CtrlProc_Stru.StepList[idx].ArrayStepCount.Split('/');
                // TrimStart removes leading zeros and PadLeft turns an empty result back into "0".
                // So "0003" gives 3 and "0000" gives 0 instead of failing to parse.
                int stepCount = Convert.ToInt32(getStepCount[0].TrimStart('0').PadLeft(1, '0')); // 取得step陣列中的資訊目前第幾筆
                int StepMaxCount = Convert.ToInt32(getStepCount[1].TrimStart('0').PadLeft(1, '0')); // 取得step陣列中的資訊最大有幾筆
                // "0002/0005" sends the next step with argument 2. At "0005/0005" the sequence
                // moves on, then the job, and after the last job of the last sequence isMatchCmd
                // is set.
                if (stepCount < StepMaxCount)
                {
                    Send_WriteAll_SettingStep(stepCount);
                    return;
                }
                else
                {
                    if (seqID < seqMaxCount)
                    {
                        PTT_CMDStru.ImportSeqID = seqID + 1;
                        Send_WriteAll_SettingStep(0);
                        return;
                    }
                    else
                    {
                        if (jobID < jobMaxCount)
                        {
                            PTT_CMDStru.ImportJobID = jobID + 1;
                            PTT_CMDStru.ImportSeqID = 1;
                            Send_WriteAll_SettingStep(0);
                            return;
                        }
                        else
                        {
                            isMatchCmd = true;
                        }
                    }
                }
            }
            if (list[0].Contains(Recv_ANS_Dict[(int) RecvANS.Write_SettingJobName]) == true)
            {
                PTT_RecvWriteANS((int) RecvANS.Write_SettingJobName, list);
                isMatchCmd = true;
            }
            // After a Controller write, PTT_Job_Stru.JobID is set to "1".
            if (list[0].Contains(Recv_ANS_Dict[(int) RecvANS.Write_Controller]) == true)
            {
                PTT_RecvWriteANS((int) RecvANS.Write_Controller, list);
                PTT_Job_Stru.JobID = "1";
                isMatchCmd = true;
            }

            if (isMatchCmd)
            {
                WrtieAllProcessControl();
            }
        }
        
        /// <summary>
        /// These values, 0, 1 and 2, are the listType numbers the switch statements below use.
        /// </summary>
        public enum ListType
        {
            Unknown,
            Client,
            Tools
        }

        /// <summary>
        /// The caller's dictionary variable is replaced with the stored dictionary itself, not a
        /// copy. Changes through it reach the list. For any listType other than 0–2, the caller
        /// keeps whatever it passed in.
        /// </summary>
        public void GetSocketList(int listType, ref Dictionary<int, Socket> dict)
        {
            switch (listType)
            {
                case 0:dict = PTT_CMDStru.UnknownStruct.SocketList;break;
                case 1:dict = PTT_CMDStru.ClientStruct.SocketList;break;
                case 2:dict = PTT_CMDStru.ToolsStruct.SocketList; break;
            }
        }
        /// <summary>
        /// Same pattern as GetSocketList: the live check dictionary, or the caller's own dictionary
        /// for an unknown listType.
        /// </summary>
        public void GetCheckList(int listType, ref Dictionary<int, bool> dict)
        {
            switch (listType)
            {
                case 0: dict = PTT_CMDStru.UnknownStruct.CheckList; break;
                case 1: dict = PTT_CMDStru.ClientStruct.CheckList; break;
                case 2: dict = PTT_CMDStru.ToolsStruct.CheckList; break;
            }
        }
        /// <summary>
        /// The stored check list becomes the caller's instance, so later edits to that dictionary
        /// change the list. Other listType values are ignored.
        /// </summary>
        public void SetCheckList(int listType, ref Dictionary<int, bool> dict)
        {
            switch (listType)
            {
                case 0: PTT_CMDStru.UnknownStruct.CheckList = dict; break;
                case 1: PTT_CMDStru.ClientStruct.CheckList = dict; break;
                case 2: PTT_CMDStru.ToolsStruct.CheckList = dict; break;
            }
        }
        /// <summary>
        /// Same pattern for the names: the live name dictionary, or the caller's own dictionary for
        /// an unknown listType.
        /// </summary>
        public void GetItemNameList(int listType, ref Dictionary<int,string> dict)
        {
            switch (listType)
            {
                case 0: dict = PTT_CMDStru.UnknownStruct.ItemNameList; break;
                case 1: dict = PTT_CMDStru.ClientStruct.ItemNameList; break;
                case 2: dict = PTT_CMDStru.ToolsStruct.ItemNameList; break;
            }
        }

        /// <summary>
        /// With isRemove false, the socket is moving to another list and stays in endPoints,
        /// because the lookup by "ip:port" still needs it. Indexing sockets[idx] throws if the slot
        /// key is absent.
        /// </summary>
        public void IdxRemoveDict(int listType,int idx, bool isRemove = true)
        {
            if (isRemove)
            {
                // The socket is closed for good: its end point and name frame go too.
                var sockets = new Dictionary<int, Socket>();
                GetSocketList(listType, ref sockets);
                if (sockets[idx] != null)
                {
                    endPoints.Remove(sockets[idx]);
                    unknownNameFrames.Remove(sockets[idx]);
                }
            }
            // The Client and Tools removals are called with their own default isRemove, which
            // closes the slot's socket.
            switch (listType)
            {
                case 0:
                    IdxRemoveDictUnknown(idx, isRemove);
                    break;
                case 1:
                    IdxRemoveDictClient(idx);
                    break;
                case 2:
                    IdxRemoveDictTools(idx);
                    break;
            }
        }

        /// <summary>
        /// Slots keep their keys and are blanked instead of removed, so the FindSpace scans can
        /// reuse them by finding null. ConnectedCount drops on every call, even for a slot that is
        /// already empty.
        /// </summary>
        public void IdxRemoveDictUnknown(int idx, bool isRemove = true)
        {
            if (isRemove)
            {
                PTT_CMDStru.UnknownStruct.SocketList[idx]?.Close();
            }
            PTT_CMDStru.UnknownStruct.ConnectedCount--;
            PTT_CMDStru.UnknownStruct.SocketList[idx] = null;
            PTT_CMDStru.UnknownStruct.CheckList[idx] = false;
            PTT_CMDStru.UnknownStruct.ItemNameList[idx] = string.Empty;
        }

        /// <summary>
        /// Same steps as the Unknown version, applied to the Client lists.
        /// </summary>
        public void IdxRemoveDictClient(int idx, bool isRemove = true)
        {
            if (isRemove)
            {
                PTT_CMDStru.ClientStruct.SocketList[idx]?.Close();
            }
            PTT_CMDStru.ClientStruct.ConnectedCount--;
            PTT_CMDStru.ClientStruct.SocketList[idx] = null;
            PTT_CMDStru.ClientStruct.CheckList[idx] = false;
            PTT_CMDStru.ClientStruct.ItemNameList[idx] = string.Empty;
        }

        /// <summary>
        /// Same steps as the Unknown version, applied to the Tools lists.
        /// </summary>
        public void IdxRemoveDictTools(int idx, bool isRemove = true)
        {
            if (isRemove)
            {
                PTT_CMDStru.ToolsStruct.SocketList[idx]?.Close();
            }
            PTT_CMDStru.ToolsStruct.ConnectedCount--;
            PTT_CMDStru.ToolsStruct.SocketList[idx] = null;
            PTT_CMDStru.ToolsStruct.CheckList[idx] = false;
            PTT_CMDStru.ToolsStruct.ItemNameList[idx] = string.Empty;
        }

        /// <summary>
        /// Takes the lowest free slot from 1 to UnknownMaxCount, so the dictionaries must hold
        /// every key in that range. A new socket is recorded in endPoints here. When the list is
        /// full, the method logs and returns false, and the socket is left unplaced.
        /// </summary>
        public bool IsUnknownListFindSpace(Socket socketClient)
        {
            bool isMatch = false;
            var listType = (int)ListType.Unknown;
            for (int i = 1; i <= UnknownMaxCount; i++)
            {
                if (PTT_CMDStru.UnknownStruct.SocketList[i] == null)
                {
                    isMatch = true;
                    string ipPort = socketClient.RemoteEndPoint.ToString();
                    endPoints[socketClient] = ipPort;
                    PTT_CMDStru.UnknownStruct.ConnectedCount++;
                    PTT_CMDStru.UnknownStruct.SocketList[i] = socketClient;
                    PTT_CMDStru.UnknownStruct.CheckList[i] = false;
                    PTT_CMDStru.UnknownStruct.ItemNameList[i] = ipPort;

                    string insertItemName = ipPort;
                    SmartTools_Form.Instance().Invoke((EventHandler)delegate
                    {
                        PTT_FastenUI_SelTools.Instance().CommCheckedListboxItemAdd(listType, insertItemName);
                    });
                    break;
                }
            }

            if (isMatch == false)
            {
                string errorText = $"已超過Unknown最大連線數量:{UnknownMaxCount}";
                Console.WriteLine(errorText);
            }

            return isMatch;
        }
        /// <summary>
        /// Unlike the Unknown version, this does not write endPoints. It relies on the entry made
        /// when the socket was first accepted into Unknown.
        /// </summary>
        public bool IsClientListFindSpace(Socket socketClient)
        {
            bool isMatch = false;
            var listType = (int)ListType.Client;
            for (int i = 1; i <= ClientMaxCount; i++)
            {
                if (PTT_CMDStru.ClientStruct.SocketList[i] == null)
                {
                    isMatch=true;
                    string ipPort = socketClient.RemoteEndPoint.ToString();
                    PTT_CMDStru.ClientStruct.ConnectedCount++;
                    PTT_CMDStru.ClientStruct.SocketList[i] = socketClient;
                    PTT_CMDStru.ClientStruct.CheckList[i] = false;
                    PTT_CMDStru.ClientStruct.ItemNameList[i] = ipPort;

                    string insertItemName = ipPort;
                    SmartTools_Form.Instance().Invoke((EventHandler)delegate
                    {
                        PTT_FastenUI_SelTools.Instance().CommCheckedListboxItemAdd(listType, insertItemName);
                    });
                    break;
                }
            }

            if (isMatch==false)
            {
                string errorText = $"已超過Client最大連線數量:{ClientMaxCount}";
                Console.WriteLine(errorText);
            }

            return isMatch;
        }
        /// <summary>
        /// Same slot search as the other lists. On success the Tools checkbox list is rebuilt from
        /// scratch instead of having one item appended.
        /// </summary>
        public bool IsToolsListFindSpace(Socket socketClient)
        {
            bool isMatch = false;
            var listType = (int)ListType.Tools;
            for (int i = 1; i <= ToolsMaxCount; i++)
            {
                if (PTT_CMDStru.ToolsStruct.SocketList[i] == null)
                {
                    isMatch=true;
                    string ipPort = socketClient.RemoteEndPoint.ToString();
                    PTT_CMDStru.ToolsStruct.ConnectedCount++;
                    PTT_CMDStru.ToolsStruct.SocketList[i] = socketClient;
                    PTT_CMDStru.ToolsStruct.CheckList[i] = false;
                    PTT_CMDStru.ToolsStruct.ItemNameList[i] = ipPort;

                    SmartTools_Form.Instance().Invoke((EventHandler)delegate
                    {
                        var dictItemName = new Dictionary<int, string>();
                        GetItemNameList(listType,ref dictItemName);

                        var dictCheck = new Dictionary<int, bool>();
                        GetCheckList(listType, ref dictCheck);
                        PTT_FastenUI_SelTools.Instance().CListBox2.Items.Clear();

                        int index = -1;
                        // The loop assumes the name keys run from 1 to Count. An empty name marks
                        // a free slot, and that slot is skipped.
                        for (int j = 1; j <= dictItemName.Count; j++)
                        {
                            if (dictItemName[j]!=string.Empty)
                            {
                                // The list shows "ip:port"; the name list holds the tool's name
                                // once it has sent one.
                                PTT_FastenUI_SelTools.Instance().CommCheckedListboxItemAdd(listType, endPoints[PTT_CMDStru.ToolsStruct.SocketList[j]]);
                                // index counts only the items added, so list positions follow the
                                // order of occupied slots. With slots 1 and 3 used, they become
                                // items 0 and 1.
                                PTT_FastenUI_SelTools.Instance().CListBox2.SetItemChecked(++index, dictCheck[j]);
                            }
                        }
                    });
                    break;
                }
            }

            if (isMatch==false)
            {
                string errorText = $"已超過Tools最大連線數量:{ToolsMaxCount}";
                Console.WriteLine(errorText);
            }

            return isMatch;
        }

        /// <summary>
        /// SendPersonType 1 sends to Client, 2 to Tools, and 3 to both with Client first. Any other
        /// value sends nothing.
        /// </summary>
        public void SendDataToClient(string data)
        {
            int senderPersonType = PTT_CMDStru.SendPersonType;
            if (senderPersonType==3 || senderPersonType==1)
            {
                SendDataToPerson((int) ListType.Client, data);
            }
            if (senderPersonType == 3 || senderPersonType == 2)
            {
                SendDataToPerson((int)ListType.Tools, data);
            }
        }

        /// <summary>
        /// 傳送訊息至指定的列表的Client
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="data"></param>
        private void SendDataToPerson(int listType,string data)
        {
            var socketClient = new Dictionary<int, Socket>();
            GetSocketList(listType,ref socketClient);
            var checkList = new Dictionary<int, bool>();
            GetCheckList(listType,ref checkList);

            // A profile export or import runs against the tool whose window started it only.
            bool isProfileRun = PTT_CMDStru.IsExportCSVConfigFlag || PTT_CMDStru.IsImportCSVConfigFlag;
            // Loop position i stands for slot i + 1. With ProfileToolID 2 during an export, only
            // slot 2 is sent to, checked or not; otherwise every checked slot gets the data.
            for (int i = 0; i <= checkList.Count-1; i++)
            {
                if (isProfileRun ? i + 1 == PTT_CMDStru.ProfileToolID : checkList[i + 1])
                {
                    var socket = socketClient[i + 1];
                    TCP_Server.Instance().SendData(socket, data);
                }
            }
        }

        /// <summary>
        /// 使用IP搜尋Client清單的index
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="ipAndPort"></param>
        /// <returns></returns>
        public int ItemIpFindListIndex(int listType,string ipAndPort)
        {
            // The lookup uses the stored endPoints string, not the socket's current
            // RemoteEndPoint. Every non-null socket in the list must have an endPoints entry, or
            // the lookup throws. The lowest matching slot is returned, or -1 if none matches.
            var socketClient = new Dictionary<int, Socket>();
            GetSocketList(listType,ref socketClient);

            int index = -1;
            for (int i = 1; i <= socketClient.Count; i++)
            {
                if (socketClient[i]!= null && endPoints[socketClient[i]]== ipAndPort)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// 使用Socket搜尋Client清單的Index
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="socket"></param>
        /// <returns></returns>
        public int ItemSocketFindListIndex(int listType,Socket socket)
        {
            // Matching is by reference. Passing null returns the first empty slot, because empty
            // slots hold null.
            var socketClient = new Dictionary<int, Socket>();
            GetSocketList(listType, ref socketClient);
            
            for (int i = 1; i <= socketClient.Count; i++)
            {
                if (socket==socketClient[i])
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Empty names mark free slots, so searching for string.Empty returns the first free slot.
        /// Otherwise the first slot with that exact name is returned, or -1.
        /// </summary>
        public int ItemNameFindListIndex(int listType, string itemName)
        {
            var ItemNameList = new Dictionary<int,string>();
            GetItemNameList(listType,ref ItemNameList);
            
            for (int i = 1; i <= ItemNameList.Count; i++)
            {
                if (itemName==ItemNameList[i])
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// 檢查並切換選項所在的列表
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="itemName"></param>
        /// <param name="turnType"> Client = 1 ,Tools = 2</param>
        public bool CheckTurnItemListProcess(int listType ,string itemName, int turnType)
        {
            // The socket is always read from the Unknown list, so the index found in listType only
            // makes sense when listType is Unknown (0). A turnType other than 1 or 2 moves nothing
            // and returns false.
            bool isTurnClear = false;
            int idx = ItemNameFindListIndex(listType, itemName);
            if (idx>=0)
            {
                var socketClient2 = PTT_CMDStru.UnknownStruct.SocketList[idx];
                switch (turnType)
                {
                    case 1:
                        isTurnClear = IsClientListFindSpace(socketClient2);
                        break;
                    case 2:
                        isTurnClear = IsToolsListFindSpace(socketClient2);
                        break;
                }

                // The socket is added to the new list before its old slot is blanked, without
                // closing it, so it is never in neither list. A name frame the tool sent while it
                // was still Unknown is replayed to its window under the new Tools index.
                if (isTurnClear)
                {
                    IdxRemoveDict(listType,idx,false);
                    string[] nameFrame;
                    if (turnType == 2 && unknownNameFrames.TryGetValue(socketClient2, out nameFrame))
                    {
                        unknownNameFrames.Remove(socketClient2);
                        PTT_FastenUI_SelTools.Instance().RecvHexData(ItemSocketFindListIndex((int)ListType.Tools, socketClient2), socketClient2, nameFrame);
                    }
                }
            }

            return isTurnClear;
        }

        /// <summary>
        /// 檢查身分辨識並切換至Client列表
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="messageList"></param>
        public void IsIdentityTurnClient(Socket socket, string[] messageList)
        {
            // messageList needs at least two fields. When the second is "TOOL", the socket moves
            // from Unknown to the Client list.
            var isTurn = false;
            if (messageList[1] == "TOOL")
            {
                isTurn = true;
            }

            if (isTurn)
            {
                var listType = (int) ListType.Unknown;
                int idx = ItemSocketFindListIndex(listType, socket);
                if (idx >= 0)
                {
                    // The socket is added to Client first, and only on success is the Unknown slot
                    // blanked without closing.
                    if (IsClientListFindSpace(socket))
                    {
                        IdxRemoveDict(listType, idx, false);
                        string ipPort = socket.RemoteEndPoint.ToString();
                        SmartTools_Form.Instance().Invoke((EventHandler) delegate
                        {
                            switch (conn_valueStruct.CommConnectStru.LanguageType)
                            {
                                case 0:
                                    break;
                                case 1:
                                    break;
                                case 2:
                                    break;
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// 檢查身分辨識並切換至Tools列表
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="isTurn"></param>
        /// <param name="list"></param>
        public void IsIdentityTurnTools(Socket socket, bool isTurn, string[] list)
        {
            // Nothing happens unless the first field is "3B" and isTurn is true. The move into
            // Tools follows the same add-then-blank order as the Client move.
            if (list[0] != "3B")
            {
                return;
            }

            if (isTurn)
            {
                var listType = (int) ListType.Unknown;
                int idx = ItemSocketFindListIndex(listType, socket);
                if (idx >= 0)
                {
                    if (IsToolsListFindSpace(socket))
                    {
                        IdxRemoveDict(listType, idx, false);
                        string ipPort = socket.RemoteEndPoint.ToString();
                        SmartTools_Form.Instance().Invoke((EventHandler) delegate
                        {
                            switch (conn_valueStruct.CommConnectStru.LanguageType)
                            {
                                case 0:
                                    break;
                                case 1:
                                    break;
                                case 2:
                                    break;
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// String == compares ordinally and is case-sensitive, so "0a" does not equal "0A".
        /// </summary>
        private bool IsMatchComfrimCode(string confirmCode, string checkSum)
        {
            return confirmCode == checkSum;
        }

        /// <summary>
        /// Sums fields start..end inclusive as hex and keeps the low 8 bits as two uppercase hex
        /// digits. "10","20","F5" sum to 0x125 and give "25". A range with start &gt; end gives
        /// "00", and a field that is not hex throws FormatException.
        /// </summary>
        public string GetConfirmCode(string[] list, int start, int end)
        {
            int intSum = 0x00;
            for (int i = start; i <= end; i++)
            {
                intSum = intSum + Convert.ToInt32(list[i], 16);
            }

            intSum = intSum & 0xff;
            return intSum.ToString("X2");
        }

        /// <summary>
        /// The check byte is the third field from the end and covers fields 2 up to the fourth from
        /// the end. With 8 fields, fields 2–4 are summed and compared with field 5. Frames with
        /// fewer than 4 fields fail.
        /// </summary>
        private bool IsMatchCheckSum(string[] list, string tempStr)
        {
            if (list.Length < 4)
            {
                return false; // 傳送格式失敗
            }

            int len = list.Length;
            string temp = list[len - 3];
            bool isMatch = GetConfirmCode(list, 2, len - 4) == temp;
            if (!isMatch)
            {
                Console.WriteLine("Fail:" + tempStr);
            }
            return isMatch;
        }

        /// <summary>
        /// Dashes are replaced only in hexStr, which is used for logging. The frame is parsed from
        /// the original data and is matched to a tool by its socket's "ip:port" in the Tools list.
        /// </summary>
        public void ReceiveHexData(string data, Socket socket = null)
        {
            string hexStr = data.Replace('-', ' ');
            var ipPort = socket.RemoteEndPoint.ToString();

            var list = commFunc.StringToHexArray(data);
            if (!IsMatchCheckSum(list, hexStr))
            {
                Console.WriteLine(" ~~~~~~~~~~~~ 確認碼錯誤 ~~~~~~~~~~~~ ");
                return;
            }

            int idx = ItemIpFindListIndex((int)ListType.Tools, ipPort);
            if (idx == -1)
            {
                // A tool still in the Unknown list sends its name on connecting: it is kept until
                // the tool is moved to the Tools list.
                if (list[3] == "0A" && ItemSocketFindListIndex((int)ListType.Unknown, socket) != -1)
                {
                    unknownNameFrames[socket] = list;
                    return;
                }
                Console.WriteLine(" ~~~~~~~~~~~~ 找不到工具編號 ~~~~~~~~~~~~ ");
                return;
            }

            if (idx != -1)
            {
                // The slot number handed to the tool window is the socket's position in the Tools
                // list.
                PTT_FastenUI_SelTools.Instance().RecvHexData(idx, socket, list);
            }
        }

        /// <summary>
        /// Static, so every Controller_PTT shares this one CommFunction instance.
        /// </summary>
        private static readonly CommFunction commFunc = new CommFunction();

        /// <summary>
        /// "ip:port" of each accepted socket, so that a socket the transport has already closed
        /// (it no longer tells its end point) is still found by it.
        /// </summary>
        private readonly Dictionary<Socket, string> endPoints = new Dictionary<Socket, string>();

        /// <summary>
        /// The name frame (0x0A) of each tool still in the Unknown list.
        /// </summary>
        private readonly Dictionary<Socket, string[]> unknownNameFrames = new Dictionary<Socket, string[]>();
        /// <summary>
        /// Members start at 1, so default(BlockID), which is 0, matches none of the names.
        /// </summary>
        public enum BlockID
        {
            SetupJobSeq = 1, /* Current User Job/sequence/station bank settings*/
            Tools = 2, /* Tool State Settings*/
            JobName = 3, /* Job Peripheral Features*/
            Barcode = 4, /* Barcode check location */
        }
    }
}
