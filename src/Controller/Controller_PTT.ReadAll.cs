/*
 * Builds the controller's read and write configuration commands for jobs, sequences and steps, and
 * stores the replies that come back. Every sender bumps the shared serial number SendInstructionNo
 * (1 to 255), stamps one clock reading as date fields plus a sum and checksum, and fills a
 * dictionary keyed str01, str02 and so on. It then turns that dictionary into a string with
 * commFunc.DictionaryValueToString, records the string in LastCMD and passes it to SendData. The
 * Recv_Read_ handlers drop any reply whose serial number differs from the last one sent, so a read
 * must be sent before its reply is handled. The PTT_RecvRead_ handlers decode hex entries from
 * index 4 onward into the shared state that the ref properties below point to.
 */
using System;
using System.Collections.Generic;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Src.Controller
{

    partial class Controller_PTT
    {
        // Shorthands for the shared state that Controller_PTT.Config.cs, .ReadAll.cs and .Receive.cs use unqualified.
        static ref ConnectValueStruct conn_valueStruct => ref ST_Define.conn_valueStruct;
        static ref PTT_ValueStruct ptt_ValueStruct => ref ST_Define.ptt_ValueStruct;
        /// <summary>
        /// These properties return by reference into fields of ST_Define.ptt_ValueStruct. A write
        /// such as PTT_CMDStru.SendInstructionNo++ therefore changes the stored shared value
        /// itself, not a local copy.
        /// </summary>
        static ref PTT_CMD_Struct PTT_CMDStru => ref ST_Define.ptt_ValueStruct.PTT_CMDStru;
        static ref PTT_ControlProcess_Struct PTT_CtrlProc_Stru => ref ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru;
        static ref PTT_DI_Struct PTT_DI_Stru => ref ST_Define.ptt_ValueStruct.PTT_DI_Stru;
        static ref PTT_Job_Struct PTT_Job_Stru => ref ST_Define.ptt_ValueStruct.PTT_Job_Stru;
        static ref PTT_OtherSetting_Struct PTT_OtherSetting_Stru => ref ST_Define.ptt_ValueStruct.PTT_OtherSetting_Stru;
        static ref PTT_ProductData_Struct PTT_ProductData_Stru => ref ST_Define.ptt_ValueStruct.PTT_ProductData_Stru;
        static ref PTT_Calibration_Struct PTT_Calibration_Stru => ref ST_Define.ptt_ValueStruct.PTT_Calibration_Stru;

        //================================================================== SettingStep
        /// <summary>
        /// [讀取設定值] 步驟參數
        /// </summary>
        public void Recv_Read_SettingStep(string[] list)
        {
            int SCMD_Index = 23; //原生指令流水號在指令[23]
            // The reply echoes the serial number of the request at index 23. A mismatch means the
            // reply belongs to some other request, so it is reported through StepReadFail and
            // nothing is stored.
            if (Convert.ToInt32(list[SCMD_Index]) != PTT_CMDStru.SendInstructionNo)
            {
                Console.WriteLine($"~~~~~~~~~~~~~~~~~ 指令序號異常 list Size:[{list.Length}]~~~~~~~~~~~~~~~~~");
                StepReadFail();
                return; //指令序號與發送原生指令的流水號不符合就不處理  
            }

            PTT_Step_Struct _PTT_Step_Struct = new PTT_Step_Struct();
            // Entries 9 to 22 are taken as plain decimal or text, unlike the hex pairs decoded by
            // the PTT_RecvRead_ handlers further down.
            int JobID = Convert.ToInt32(list[9]); //list陣列[9]=JobID
            int SeqID = Convert.ToInt32(list[10]); //[10]=SeqID
            _PTT_Step_Struct.StepName = list[11]; //[11]=StepName(2byte 0~999)
            _PTT_Step_Struct.ArrayStepCount = list[12]; //[12]=0001/0021
            //把取回來的Step拆成 目前/總數目
            string[] CurStepID = list[12].Split('/');
            // PadLeft(1, '0') pads only when the string is shorter than one character, so it turns
            // an all-zero value emptied by TrimStart into "0". For example "0000" becomes "" and
            // then "0", while "0021" becomes "21".
            string tempStepID = (CurStepID[0].TrimStart(new char[] { '0' })).PadLeft(1, '0'); //把開頭的00去掉 00021->21
            _PTT_Step_Struct.StepID = (tempStepID == "") ? "0" : tempStepID;
            _PTT_Step_Struct.TotalStepID = (CurStepID[1].TrimStart(new char[] { '0' })).PadLeft(1, '0'); //把開頭的00去掉
            // The step number in the key comes from the trimmed current count, so "0004/0021"
            // gives 4 and "0000/..." gives 0.
            int CurStepNum = Convert.ToInt32(tempStepID);
            _PTT_Step_Struct.TargetOption = list[13]; //[13]=MT-RPM-AG (2byte) 0~3
            _PTT_Step_Struct.Rpm = list[14]; //[14]=RPM (2byte) 50~1500
            _PTT_Step_Struct.TargetAngle = list[15]; //[15]=TargetAngle (4byte) 0~720
            _PTT_Step_Struct.TargetTorque = list[16]; //[16]=TargetTorque (4byte) 未知
            _PTT_Step_Struct.Direction = list[17]; //[17]=Direction (2byte) 01:CW=鎖 02:CCW=退
            _PTT_Step_Struct.DelayTime = list[18]; //[18]=DelayTime (4byte) 0=none 0.01sec
            _PTT_Step_Struct.HighAngle = list[19]; //[19]=HighAngle (2byte) 0~999
            _PTT_Step_Struct.LowAngle = list[20]; //[20]=LowAngle (2byte) 0~999
            _PTT_Step_Struct.HighTorque = list[21]; //[21]=HighTorque (2byte) 0~16
            _PTT_Step_Struct.LowTorque = list[22]; //[22]=LowTorque (2byte) 0~16

            // Step keys are JobID*100000 + SeqID*100 + step number, e.g. job 2, seq 3, step 4
            // gives 200304, so a sequence of up to 99 steps keeps its keys apart from the next
            // sequence's. The write side uses the same layout.
            int _Key = (JobID * 100000) + (SeqID * 100) + CurStepNum;
            // Storing by key replaces any step already held under the same job, sequence and step
            // number, so reading the same step again overwrites it.
            PTT_CtrlProc_Stru.StepList[_Key] = _PTT_Step_Struct;
            Console.WriteLine($"Recv_Read_SettingStep jobID:{JobID} seqID:{SeqID}");

            // These counts come from the untrimmed halves of "current/total". Convert.ToInt32
            // ignores the leading zeros, so "0021/0021" gives 21 and 21.
            int CurStepCnt = Convert.ToInt32(CurStepID[0]);
            int TotalStepCnt = Convert.ToInt32(CurStepID[1]);
            // EndFlag is true only for the last step of the sequence, for example 21 of 21, so the
            // display knows this step ends the sequence.
            bool EndFlag = (CurStepCnt == TotalStepCnt);

            StepFormUpdateDisplay(JobID, SeqID, EndFlag);

        }
        /// <summary>
        /// [讀取設定值] job名稱
        /// </summary>
        public void Recv_Read_SettingJobName(string[] list)
        {
            // The length of this reply depends on JobMaxCount. Names occupy list[9] to list[8 +
            // JobMaxCount] and the serial number follows them. With JobMaxCount 10, for example,
            // names are list[9] to list[18] and the serial number is list[19].
            int tempCountofJob = PTT_CMDStru.JobMaxCount;

            int SCMD_Index = tempCountofJob + 9; //原生指令流水號
            if (Convert.ToInt32(list[SCMD_Index]) != PTT_CMDStru.SendInstructionNo)
            {
                Console.WriteLine("~~~~~~~~~~~~~~~~~ 指令序號異常 ~~~~~~~~~~~~~~~~~");
                return; //指令序號與發送原生指令的流水號不符合就不處理                
            }

            // JobNameList is filled from index 1 to JobMaxCount, so job i takes the name at list[i
            // + 8].
            for (int i = 1; i <= tempCountofJob; i++)
            {
                PTT_CtrlProc_Stru.JobNameList[i] = list[i + 8];//取得每個job的名子    
            }
            JobNameUpdateDisplay(true);
        }

        /// <summary>
        /// (讀取/寫入參數)接收(讀取)的指令給位置 [129]取得全部Job流程號碼
        /// [128]取得1次的步驟資料
        /// [131]取得全部的Job名稱
        /// </summary>
        /// <param name="blockNum">基礎內容</param>
        public void PTT_SendReadCMD_ReadAll(int blockNum, int packetNum = 0)
        {
            // Maps a block number to its read request. 130 and any number not listed do nothing,
            // and packetNum is passed through unchanged.
            switch (blockNum)
            {
                case 129: //[讀取設定值] job流程資料
                    Send_ReadAll_SettingJobSeq(packetNum);
                    break;
                case 128: //[讀取設定值] 1次的Step資料
                    Send_ReadAll_SettingStep(packetNum);
                    break;
                case 131: //[讀取設定值] 全部job名稱
                    Send_Read_SettingJobName(packetNum);
                    break;
                case 108: //讀取主控器
                    Send_Read_Controller(packetNum);
                    break;
                case 130:
                    break;
                default:
                    break;
            }
        }

        #region 接收讀取
        //[讀取設定值] Job Sequence資料(129)
        public void Send_ReadAll_SettingJobSeq(int packetNum = 0)
        {
            PTT_CMDStru.SendInstructionNo++; //發送原生指令流水號+1
            // The serial number stays within 1 to 255: 255 becomes 256 here and is reset to 1. The
            // same wrap appears in every sender, and the Recv_Read_ handlers compare against the
            // value stored after it.
            if (PTT_CMDStru.SendInstructionNo > 255) //規定原生指令流水號最大只能到 0xFF=255
            {
                PTT_CMDStru.SendInstructionNo = 1; //超過數量上限就回到 1
            }

            // A packet number of 0 or the default is sent as 1. Any other value, including a
            // negative one, goes out as given.
            if (packetNum == 0)
            {
                packetNum = 1;//根據手冊，這指令的波數是從1開始
            }

            // A single clock reading feeds every date field. Reading the clock once per field
            // could let the fields straddle a second or minute change, and then the sum and
            // checksum would no longer match them.
            DateTime configDateTime = System.DateTime.Now;
            int Year = configDateTime.Year;
            int Month = configDateTime.Month;
            int Day = configDateTime.Day;
            int Hour = configDateTime.Hour;
            int Minute = configDateTime.Minute;
            int Second = configDateTime.Second;

            // TimeSum is the plain sum of the six fields, and CheckSum adds the fixed 5438 to it.
            // Both are sent as unpadded decimal in str08 and str09.
            int TimeSum = Year + Month + Day + Hour + Minute + Second; //時間加總
            int CheckSum = TimeSum + 5438; //checkSum=時間和+5438

            // "{0:0000}" pads the year to four digits and "{0:00}" pads the other fields to two,
            // so a month of 6 is sent as "06". The packet number and the serial number go last, in
            // str11 and str12.
            Dictionary<string, string> instructionDict = new Dictionary<string, string>()
            {
                {"str01","" + Send_CMD_Dict[129]},      //指令編號
                {"str02",string.Format("{0:0000}", Convert.ToDouble(Year))}, //指令音映編號
                {"str03",string.Format("{0:00}", Convert.ToDouble(Month))},  //指令音映編號
                {"str04", string.Format("{0:00}", Convert.ToDouble(Day))},  //指令音映編號
                {"str05", string.Format("{0:00}", Convert.ToDouble(Hour))}, //指令音映編號
                {"str06", string.Format("{0:00}", Convert.ToDouble(Minute))}, //指令音映編號
                {"str07", string.Format("{0:00}", Convert.ToDouble(Second))}, //指令音映編號
                {"str08", "" + Convert.ToString(TimeSum)}, //指令音映編號
                {"str09", "" + Convert.ToString(CheckSum)}, //指令音映編號
                {"str10", "" + 1}, //address,為不常用的欄位所以適用預設值
                {"str11", "" + Convert.ToString(packetNum)}, //波數,前面已確保這個一定大於0
                {"str12", "" + Convert.ToString(PTT_CMDStru.SendInstructionNo)} //指令流水號
            };


            // LastCMD is set before SendData, so it holds this command even if sending it fails.
            string strToSend = commFunc.DictionaryValueToString(instructionDict); //根據這字典中的構築出字串
            Console.WriteLine($"Send{instructionDict["str01"]} = {strToSend}");
            PTT_CMDStru.LastCMD = strToSend; //發送命令時順便記錄最後一筆命令
            SendData(strToSend); //送出指令                                                 
        }

        //[讀取設定值] 步驟資料(128)
        public void Send_ReadAll_SettingStep(int packetNum = 0, int subPacketNum = 0)
        {
            // Unlike the 129 request, packetNum and subPacketNum are sent exactly as given, so a 0
            // goes out as 0.
            PTT_CMDStru.SendInstructionNo++; //發送原生指令流水號+1
            if (PTT_CMDStru.SendInstructionNo > 255) //規定原生指令流水號最大只能到 0xFF=255
            {
                PTT_CMDStru.SendInstructionNo = 1; //超過數量上限就回到 1
            }

            DateTime configDateTime = System.DateTime.Now;
            int Year = configDateTime.Year;
            int Month = configDateTime.Month;
            int Day = configDateTime.Day;
            int Hour = configDateTime.Hour;
            int Minute = configDateTime.Minute;
            int Second = configDateTime.Second;

            int TimeSum = Year + Month + Day + Hour + Minute + Second; //時間加總
            int CheckSum = TimeSum + 5438; //checkSum=時間和+5438

            // The layout matches the 129 request up to str10. After that, str11 is the job packet,
            // str12 is the sequence sub-packet and str13 is the serial number.
            Dictionary<string, string> instructionDict = new Dictionary<string, string>()
            {
                {"str01","" +  Send_CMD_Dict[128]},      //指令編號
                {"str02",string.Format("{0:0000}", Convert.ToDouble(Year))}, //指令音映編號
                {"str03",string.Format("{0:00}", Convert.ToDouble(Month))},  //指令音映編號
                {"str04", string.Format("{0:00}", Convert.ToDouble(Day))},  //指令音映編號
                {"str05", string.Format("{0:00}", Convert.ToDouble(Hour))}, //指令音映編號
                {"str06", string.Format("{0:00}", Convert.ToDouble(Minute))}, //指令音映編號
                {"str07", string.Format("{0:00}", Convert.ToDouble(Second))}, //指令音映編號
                {"str08", "" + Convert.ToString(TimeSum)}, //指令音映編號
                {"str09", "" + Convert.ToString(CheckSum)}, //指令音映編號
                {"str10", "" + 1}, //address,為不常用的欄位所以適用預設值
                {"str11", "" + Convert.ToString(packetNum)}, //請求JobNo呼叫的波數
                {"str12", "" + Convert.ToString(subPacketNum)}, //請求SeqNo子小波數
                {"str13", "" + Convert.ToString(PTT_CMDStru.SendInstructionNo)} //指令流水號
            };

            string strToSend = commFunc.DictionaryValueToString(instructionDict); //根據這字典中構築出字串
            Console.WriteLine($"Send{instructionDict["str01"]} = {strToSend}");
            PTT_CMDStru.LastCMD = strToSend; //發送命令時順便記錄最後一筆命令
            SendData(strToSend); //送出指令
        }

        #endregion
        #region 接收寫入

        //群組[寫入設定值][單身]1.接收(寫入)指令[127],[126],[130]的給位置
        public void PTT_SendWriteCMD_WrireAll(int blockNum, int packetNum = 0)
        {
            // Maps a block number to its write sender. 128, 129 and any number not listed send
            // nothing.
            switch (blockNum)
            {
                case 127:
                    Send_WriteAll_SettingJobSeq(packetNum);
                    break;
                case 126:
                    Send_WriteAll_SettingStep(packetNum);
                    break;
                case 130:
                    Send_Write_SettingJobName(packetNum);
                    break;
                case 103: //寫入主控器
                    Send_Write_Controller(packetNum);
                    break;
                case 128:
                case 129:
                    break;
                default:
                    break;
            }

        }

        //(127)[寫入設定值] Job Sequence資料
        private void Send_WriteAll_SettingJobSeq(int packetNum)
        {
            // Each packet starts at a sequence ID five higher than the one before: packetNum 0
            // gives 1, 1 gives 6 and 2 gives 11. The value goes into ImportSeqID, which str13 and
            // the loop keys below both read.
            int importStep = 1 + (packetNum * 5); //1,6,11,16...有1開始且每次遇到會大+5
            PTT_CMDStru.ImportSeqID = importStep; //更新當前此次位數的SeqID

            PTT_CMDStru.SendInstructionNo++; //發送原生指令流水號+1
            if (PTT_CMDStru.SendInstructionNo > 255) //規定原生指令流水號最大只能到 0xFF=255
            {
                PTT_CMDStru.SendInstructionNo = 1; //超過數量上限就回到 1
            }

            // ImportJobID must already be set in PTT_CMDStru before this call. The job header is
            // looked up in JobList at ImportJobID * 1000, for example at 2000 for job 2.
            int ImportJobID = PTT_CMDStru.ImportJobID; //第幾Job

            DateTime configDateTime = System.DateTime.Now;
            int Year = configDateTime.Year;
            int Month = configDateTime.Month;
            int Day = configDateTime.Day;
            int Hour = configDateTime.Hour;
            int Minute = configDateTime.Minute;
            int Second = configDateTime.Second;

            int TimeSum = Year + Month + Day + Hour + Minute + Second; //時間加總
            int CheckSum = TimeSum + 5438; //checkSum=時間和+5438

            // str11 to str17 form the job header. str14 carries the sequence count, and the loop
            // after this dictionary adds exactly that many sequence records.
            Dictionary<string, string> instructionDict = new Dictionary<string, string>()
            {
                {"str01","" + Send_CMD_Dict[127]},      //指令編號
                {"str02",string.Format("{0:0000}", Convert.ToDouble(Year))}, //指令音映編號
                {"str03",string.Format("{0:00}", Convert.ToDouble(Month))},  //指令音映編號
                {"str04", string.Format("{0:00}", Convert.ToDouble(Day))}, //指令音映編號
                {"str05", string.Format("{0:00}", Convert.ToDouble(Hour))}, //指令音映編號
                {"str06", string.Format("{0:00}", Convert.ToDouble(Minute))}, //指令音映編號
                {"str07", string.Format("{0:00}", Convert.ToDouble(Second))}, //指令音映編號
                {"str08", "" + Convert.ToString(TimeSum)}, //指令音映編號
                {"str09", "" + Convert.ToString(CheckSum)}, //指令音映編號
                {"str10", "" + 1}, //address ,不常用
                {"str11", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[ImportJobID*1000].JobID}, //0
                {"str12", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[ImportJobID*1000].JobName}, //1
                {"str13", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CMDStru.ImportSeqID.ToString()}, //首個SeqID
                {"str14", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqCount}, //SeqCount要求是string所以傳入Info的字串即可
                {"str15", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[ImportJobID*1000].Direction},  //2
                {"str16", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[ImportJobID*1000].Force}, //3
                {"str17", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[ImportJobID*1000].RPM}, //4
            };

            int currentID = PTT_CMDStru.ImportSeqID; //當前最序號 有整張表中的編號
            // SeqCount gives the number of sequence records in this packet. If it is 0, no records
            // are added and the serial number lands in str18.
            int dataCount = Convert.ToInt32(SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqCount); //此次資料幾個
            // Each sequence record takes nine consecutive fields. The first record uses str18 to
            // str26, the second str27 to str35, and so on.
            int eachStrCount = 9; //每次需要寫9個欄位, 從str18開始填，然後長度+9
            for (int i = 0; i < dataCount; i++)
            {
                // A sequence key is job * 1000 plus the sequence ID * 10. For job 2 with packetNum
                // 1, currentID is 6, so i = 0 reads key 2060 and i = 1 reads key 2070.
                int tempSeqKey = ImportJobID * 1000 + (currentID + i) * 10; //跟級目前是從那個序號開始的、就能合成存取用的Key                  
                instructionDict.Add("str" + ((18 + (i * eachStrCount)).ToString()), "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[tempSeqKey].SeqName);
                instructionDict.Add("str" + ((19 + (i * eachStrCount)).ToString()), "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[tempSeqKey].TighteningRepeat);
                instructionDict.Add("str" + ((20 + (i * eachStrCount)).ToString()), "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[tempSeqKey].JointType);
                instructionDict.Add("str" + ((21 + (i * eachStrCount)).ToString()), "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[tempSeqKey].TorqueUnit);
                instructionDict.Add("str" + ((22 + (i * eachStrCount)).ToString()), "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[tempSeqKey].NGStop);
                instructionDict.Add("str" + ((23 + (i * eachStrCount)).ToString()), "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[tempSeqKey].OKALLStop);
                instructionDict.Add("str" + ((24 + (i * eachStrCount)).ToString()), "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[tempSeqKey].OKAlarmTime);
                instructionDict.Add("str" + ((25 + (i * eachStrCount)).ToString()), "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[tempSeqKey].OKALLAlarmTime);
                // The ninth field of each record is always "0".
                instructionDict.Add("str" + ((26 + (i * eachStrCount)).ToString()), "" + "0"); //Alarm_OK_All,不常用預設0
            }
            // The serial number must come directly after the last record, at 18 + dataCount * 9.
            // For two sequences that is str36.
            instructionDict.Add("str" + ((18 + (dataCount * eachStrCount)).ToString()), "" + Convert.ToString(PTT_CMDStru.SendInstructionNo)); //指令流水號,要放在最後面


            string strToSend = commFunc.DictionaryValueToString(instructionDict); //根據這字典中構築出字串
            Console.WriteLine($"Send{instructionDict["str01"]} = {strToSend}");
            PTT_CMDStru.LastCMD = strToSend; //發送命令時順便記錄最後一筆命令
            SendData(strToSend); //送出指令
        }

        //(126)[寫入設定值] 步驟
        //步驟資料
        private void Send_WriteAll_SettingStep(int packetNum)
        {

            PTT_CMDStru.SendInstructionNo++; //發送原生指令流水號+1
            if (PTT_CMDStru.SendInstructionNo > 255) //規定原生指令流水號最大只能到 0xFF=255
            {
                PTT_CMDStru.SendInstructionNo = 1; //超過數量上限就回到 1
            }

            DateTime configDateTime = System.DateTime.Now;
            int Year = configDateTime.Year;
            int Month = configDateTime.Month;
            int Day = configDateTime.Day;
            int Hour = configDateTime.Hour;
            int Minute = configDateTime.Minute;
            int Second = configDateTime.Second;

            int TimeSum = Year + Month + Day + Hour + Minute + Second; //時間加總
            int CheckSum = TimeSum + 5438; //checkSum=時間和+5438

            // Both IDs come from PTT_CMDStru and must be set before this call. ImportSeqID is the
            // value the 127 sender last stored.
            int ImportJobID = PTT_CMDStru.ImportJobID; //第幾Job
            int ImportSeqID = PTT_CMDStru.ImportSeqID; //第幾Seq           

            Dictionary<string, string> instructionDict = new Dictionary<string, string>()
            {
                {"str01","" + Send_CMD_Dict[126]},      //指令編號
                {"str02",string.Format("{0:0000}", Convert.ToDouble(Year))}, //指令音映-西元年
                {"str03",string.Format("{0:00}", Convert.ToDouble(Month))},  //指令音映-月
                {"str04", string.Format("{0:00}", Convert.ToDouble(Day))}, //指令音映-日
                {"str05", string.Format("{0:00}", Convert.ToDouble(Hour))}, //指令音映-時
                {"str06", string.Format("{0:00}", Convert.ToDouble(Minute))}, //指令音映-分
                {"str07", string.Format("{0:00}", Convert.ToDouble(Second))}, //指令音映-秒
                {"str08", "" + Convert.ToString(TimeSum)}, //指令音映-時間和
                {"str09", "" + Convert.ToString(CheckSum)}, //指令音映-檢查和
                {"str10", "" + 1}, //address,不常用指定為預設值

                //現在單波數只會有一個 所以都填當前傳入值  前面的0被拿掉
                {"str11", "" + ImportJobID.ToString().TrimStart(new char[]{ '0'}).PadLeft(1,'0')}, //第幾Job
                {"str12", "" + ImportSeqID.ToString().TrimStart(new char[]{ '0'}).PadLeft(1,'0')},  //第幾Seq
            };

            // Step numbers start at 1, so packet 0 sends step 1 and packet 4 sends step 5. The
            // step number is also stored in ImportStepID.
            int packetindex = packetNum + 1;
            PTT_CMDStru.ImportStepID = packetindex;//更新當前此次位數的StepID
            // Same key layout as Recv_Read_SettingStep, e.g. job 3, seq 6, packetNum 0 gives
            // 300000 + 600 + 1 = 300601.
            int tempKey = ImportJobID * 100000 + ImportSeqID * 100 + packetindex; //可取key值

            instructionDict.Add("str13", "" + "******"); //子波數填入一組self checkSUM ,沒意義值不過必填項
            // ArrayStepCount is sent back in the same "current/total" form in which
            // Recv_Read_SettingStep stored it, for example "0001/0021".
            instructionDict.Add("str14", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[tempKey].ArrayStepCount);
            instructionDict.Add("str15", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[tempKey].TargetOption);
            instructionDict.Add("str16", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[tempKey].Rpm);
            instructionDict.Add("str17", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[tempKey].TargetAngle);
            instructionDict.Add("str18", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[tempKey].TargetTorque);
            instructionDict.Add("str19", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[tempKey].Direction);
            instructionDict.Add("str20", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[tempKey].DelayTime);
            instructionDict.Add("str21", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[tempKey].HighAngle);
            instructionDict.Add("str22", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[tempKey].LowAngle);
            instructionDict.Add("str23", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[tempKey].HighTorque);
            instructionDict.Add("str24", "" + SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[tempKey].LowTorque);


            // str25 to str28 are always sent as "0".
            instructionDict.Add("str25", "" + "0"); //step Alarm,不常用值預設值
            instructionDict.Add("str26", "" + "0"); //M_1
            instructionDict.Add("str27", "" + "0"); //M_2,alarm_option                                                            
            instructionDict.Add("str28", "" + "0");

            // The serial number is the last field, str29, as in the other senders.
            instructionDict.Add("str29", "" + Convert.ToString(SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CMDStru.SendInstructionNo)); //指令流水號

            string strToSend = commFunc.DictionaryValueToString(instructionDict); //根據這字典中構築出字串
            Console.WriteLine($"Send{instructionDict["str01"]} = {strToSend}");
            PTT_CMDStru.LastCMD = strToSend; //發送命令時順便記錄最後一筆命令
            SendData(strToSend); //送出指令
        }

        #endregion
        //=======================================Step設定值處理
        public void PTT_RecvRead_Step(string[] list, int toolNum)
        {
            try
            {
                // A reply needs at least 28 entries. Shorter replies are logged and ignored, and
                // an exception thrown by any conversion below is caught and discarded.
                if (list.Length < 28)
                {
                    Console.WriteLine("指令[4]步驟資料參數，長度錯誤!");
                    return; //長度不足就不處理
                }
                // j starts at 3 and every read pre-increments it, so the first entry used is
                // list[4].
                int j = 3;
                PTT_Step_Struct _PTT_Step_Struct = new PTT_Step_Struct();
                // One-entry fields are single hex values turned into decimal text, for example
                // "0A" becomes "10".
                string tempval = Convert.ToInt32("" + list[++j], 16).ToString();
                _PTT_Step_Struct.StepID = tempval;//Step-NO
                string tempval2 = Convert.ToInt32("" + list[++j], 16).ToString();
                _PTT_Step_Struct.Direction = tempval2;//CW or CCW鎖牙還是退牙
                // C# evaluates the operands of + from left to right, so the first entry read is
                // the high part. For example "01" and "F4" give "01F4", which is 500.
                string tempval3 = list[++j] + list[++j];
                string tempval4 = Convert.ToInt32(tempval3, 16).ToString();
                _PTT_Step_Struct.Rpm = tempval4;//RPM轉速
                string tempval5 = list[++j] + list[++j];
                string tempval6 = Convert.ToInt32(tempval5, 16).ToString();
                _PTT_Step_Struct.TargetTorque = tempval6;//TargetTorque目標扭力
                string tempval7 = list[++j] + list[++j];
                string tempval8 = Convert.ToInt32(tempval7, 16).ToString();
                _PTT_Step_Struct.HighTorque = tempval8;//上限扭力
                string tempval9 = list[++j] + list[++j];
                string tempval10 = Convert.ToInt32(tempval9, 16).ToString();
                _PTT_Step_Struct.LowTorque = tempval10;//下限扭力
            }
            catch
            {

            }
        }
        //=======================================指令其他設定值
        public void PTT_RecvRead_OtherSetting(string[] list, int toolNum)
        {
            try
            {
                // Needs at least 14 entries. The fields read occupy list[4] to list[10]: three
                // two-entry hex values, then a one-entry language value.
                if (list.Length < 14)
                {
                    Console.WriteLine("指令[6]其他資料參數，長度錯誤!");
                    return; //長度不足就不處理
                }
                int j = 3;
                string tempval = list[++j] + list[++j];
                string tempval2 = Convert.ToInt32(tempval, 16).ToString();
                // These fields are written straight into the shared PTT_OtherSetting_Stru, so it
                // holds whatever the most recent reply contained, whichever tool that reply was
                // for.
                PTT_OtherSetting_Stru.RunningTime = tempval2;//RunTime運轉時間
                string tempval3 = list[++j] + list[++j];
                string tempval4 = Convert.ToInt32(tempval3, 16).ToString();
                PTT_OtherSetting_Stru.SleepTime = tempval4;//SleepTime休眠時間
                string tempval5 = list[++j] + list[++j];
                string tempval6 = Convert.ToInt32(tempval5, 16).ToString();
                PTT_OtherSetting_Stru.PassWord = tempval6;//PassWord密碼
                string tempval7 = Convert.ToInt32("" + list[++j], 16).ToString();
                PTT_OtherSetting_Stru.Language = tempval7;//語言
                // The decoded settings are then stored in OtherSettingList under toolNum. A
                // conversion failure earlier skips this store, but fields already written stay in
                // the shared struct.
                PTT_CtrlProc_Stru.OtherSettingList[toolNum] = PTT_OtherSetting_Stru;//給修改其他設定列表值
            }
            catch
            {

            }
        }
        //=======================================指令產品上下線
        public void PTT_RecvRead_ProtectData(string[] list, int toolNum)
        {
            try
            {
                // Needs at least 25 entries. The fields read take 18 entries, list[4] to list[21]:
                // one two-entry value, four one-entry temperature limits and six two-entry values.
                if (list.Length < 25)
                {
                    Console.WriteLine("指令[7]保護資料參數，長度錯誤!");
                    return; //長度不足就不處理
                }
                int j = 3;
                string tempval = list[++j] + list[++j];
                string tempval2 = Convert.ToInt32(tempval, 16).ToString();
                PTT_ProductData_Stru.Speed_Range = tempval2;//轉速範圍
                // Each temperature limit is a single hex entry, unlike the two-entry values around
                // it.
                string tempval3 = Convert.ToInt32("" + list[++j], 16).ToString();
                PTT_ProductData_Stru.Motor_Hi_Temp = tempval3;//馬達溫度上限
                string tempval4 = Convert.ToInt32("" + list[++j], 16).ToString();
                PTT_ProductData_Stru.Motor_Lo_Temp = tempval4;//馬達溫度下限
                string tempval5 = Convert.ToInt32("" + list[++j], 16).ToString();
                PTT_ProductData_Stru.PCB_Hi_Temp = tempval5;//系統溫度上限
                string tempval6 = Convert.ToInt32("" + list[++j], 16).ToString();
                PTT_ProductData_Stru.PCB_Lo_Temp = tempval6;//系統溫度下限
                string tempval7 = list[++j] + list[++j];
                string tempval8 = Convert.ToInt32(tempval7, 16).ToString();
                PTT_ProductData_Stru.Maintain_Count = tempval8;//保養顯示
                string tempval9 = list[++j] + list[++j];
                string tempval10 = Convert.ToInt32(tempval9, 16).ToString();
                PTT_ProductData_Stru.Overcurrent_Protect = tempval10;//過電流值
                string tempval11 = list[++j] + list[++j];
                string tempval12 = Convert.ToInt32(tempval11, 16).ToString();
                PTT_ProductData_Stru.Overcurrent_Time = tempval12;//過電流時間
                string tempval13 = list[++j] + list[++j];
                string tempval14 = Convert.ToInt32(tempval13, 16).ToString();
                PTT_ProductData_Stru.Stall_Protect = tempval14;//鎖死值
                string tempval15 = list[++j] + list[++j];
                string tempval16 = Convert.ToInt32(tempval15, 16).ToString();
                PTT_ProductData_Stru.Stall_Time = tempval16;//鎖死時間
                string tempval17 = list[++j] + list[++j];
                string tempval18 = Convert.ToInt32(tempval17, 16).ToString();
                PTT_ProductData_Stru.Over_Torque_Protection = tempval18;//過扭力比例值
                // Stores the decoded values in ProductDataList under toolNum. A failure earlier
                // skips this store, but fields already written stay in the shared
                // PTT_ProductData_Stru.
                PTT_CtrlProc_Stru.ProductDataList[toolNum] = PTT_ProductData_Stru;//更新產品上下限列表值
            }
            catch
            {

            }
        }
        //=======================================指令校正資料
        public void PTT_RecvRead_Calibration(string[] list, int toolNum)
        {
            try
            {
                // Needs at least 25 entries. There are nine two-entry hex values, list[4] to
                // list[21]: four pairs of AD reading and torque, then the gear ratio.
                if (list.Length < 25)
                {
                    Console.WriteLine("指令[8]校正資料參數，長度錯誤!");
                    return; //長度不足就不處理
                }
                int j = 3;
                string tempval = list[++j] + list[++j];
                string tempval2 = Convert.ToInt32(tempval, 16).ToString();
                // The 1-1, 1-2, 2-1 and 2-2 labels pair low or high torque with low or high RPM,
                // in the order given by the field names.
                PTT_Calibration_Stru.LoTorque_LoRpm_AD = tempval2;//1-1 AD
                string tempval3 = list[++j] + list[++j];
                string tempval4 = Convert.ToInt32(tempval3, 16).ToString();
                PTT_Calibration_Stru.LoTorque_LoRpm_Torque = tempval4;//1-1 Torque
                string tempval5 = list[++j] + list[++j];
                string tempval6 = Convert.ToInt32(tempval5, 16).ToString();
                PTT_Calibration_Stru.LoTorque_HiRpm_AD = tempval6;//1-2 AD
                string tempval7 = list[++j] + list[++j];
                string tempval8 = Convert.ToInt32(tempval7, 16).ToString();
                PTT_Calibration_Stru.LoTorque_HiRpm_Torque = tempval8;//1-2 Torque
                string tempval9 = list[++j] + list[++j];
                string tempval10 = Convert.ToInt32(tempval9, 16).ToString();
                PTT_Calibration_Stru.HiTorque_LoRpm_AD = tempval10;//2-1 AD
                string tempval11 = list[++j] + list[++j];
                string tempval12 = Convert.ToInt32(tempval11, 16).ToString();
                PTT_Calibration_Stru.HiTorque_LoRpm_Torque = tempval12;//2-1 Torque
                string tempval13 = list[++j] + list[++j];
                string tempval14 = Convert.ToInt32(tempval13, 16).ToString();
                PTT_Calibration_Stru.HiTorque_HiRpm_AD = tempval14;//2-2 AD
                string tempval15 = list[++j] + list[++j];
                string tempval16 = Convert.ToInt32(tempval15, 16).ToString();
                PTT_Calibration_Stru.HiTorque_HiRpm_Torque = tempval16;//2-2 Torque
                string tempval17 = list[++j] + list[++j];
                string tempval18 = Convert.ToInt32(tempval17, 16).ToString();
                PTT_Calibration_Stru.Gear_Ratio = tempval18;//齒比
                // Stores the decoded calibration in CalibrationList under toolNum. A failure
                // earlier skips this store, but fields already written stay in the shared
                // PTT_Calibration_Stru.
                PTT_CtrlProc_Stru.CalibrationList[toolNum] = PTT_Calibration_Stru;//更新校正資料列表
            }
            catch
            {

            }
        }
    }
}
