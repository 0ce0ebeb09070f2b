/*
 * Dispatches each parsed frame from the tool controller, given as a string array whose element 0
 * holds the message tag and whose elements 14 to 16 hold the block or command number and its
 * sub-fields. Until IsReadFishishFlag is set, ReceiveData runs a fixed start-up chain: each ANS205
 * or ANS204 answer is stored and triggers the request for the next item, ending at block 7. After
 * that, ANS205 answers are handled first. SaveFlag then routes ANS203 answers through the save
 * sequence; otherwise ANS204 reads, scan events, pairing and heartbeat requests are handled. All
 * state is kept in the shared ptm_ValueStruct.
 */
using Form_MAIN.Src.Model;
using System;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Form_MAIN.Src.Controller
{
    partial class Controller_PTM
    {
        /// <summary>
        /// Returns a reference to the struct held by ST_Define, so assignments through this
        /// property change the shared value in place instead of a copy.
        /// </summary>
        static ref PTM_ValueStruct ptm_ValueStruct => ref ST_Define.ptm_ValueStruct;

        /// <summary>
        /// Answer frames must reach at least index 16, or indexing throws IndexOutOfRangeException
        /// at the first index past the array's end.
        /// </summary>
        public void ReceiveData(string[] list)
        {
            // Read once per frame; it gates the replies to DATA200, REQ201 and REQ200 frames
            // below.
            bool ToolsRunning = UiEditStatus();

            CmdCheckOpenOrClose(ToolsRunning);

            // Start-up phase: only ANS205 and ANS204 answers advance the chain; every other frame,
            // heartbeats included, is dropped by the return below.
            if (!ptm_ValueStruct.PTM_CtrlProc_Stru.IsReadFishishFlag)
            {
                if (list[0].Contains("{ANS205"))
                {
                    // Convert.ToInt32 throws FormatException if list[14] is not numeric. Order: SD
                    // card size, controller version, MCB/CCB version, then the block 8 read; any
                    // other ANS205 number matches no case and nothing further is requested.
                    switch (Convert.ToInt32(list[14]))
                    {
                        case (int)CMD205.GetSD_CardSize:
                            PTM_RecvANS205((int)CMD205.GetSD_CardSize, list);
                            PTM_SendCMD205((int)CMD205.GetControlVersion);
                            break;
                        case (int)CMD205.GetControlVersion:
                            PTM_RecvANS205((int)CMD205.GetControlVersion, list);
                            PTM_SendCMD205((int)CMD205.GetMcbCcbVersion);
                            break;
                        case (int)CMD205.GetMcbCcbVersion:
                            PTM_RecvANS205((int)CMD205.GetMcbCcbVersion, list);
                            PTM_SendCMD204(8);
                            break;
                    }
                }
                else if (list[0].Contains("{ANS204")) //读取过程
                {
                    switch (list[14])
                    {
                        // Block 8 advances to block 1 only when list[15] is "91" and list[16] is
                        // "09"; any other block 8 answer is stored and nothing further is
                        // requested.
                        case "8": //block controller
                            PTM_RecvANS204(8, list);
                            if (list[15] == "91" && list[16] == "09")
                            {
                                PTM_SendCMD204(1);
                            }
                            break;
                        case "1": //block toolmac
                            PTM_RecvANS204(1, list);
                            PTM_SendCMD204(2);
                            break;
                        // Block 2 comes in two parts: list[16] "10" stores the first and asks for
                        // part 1 of block 2, "09" stores the last and moves on to block 3; any
                        // other value is neither stored nor followed.
                        case "2": //block SEQ 生产时序
                            if (list[16] == "10")
                            {
                                PTM_RecvANS204(2, list);
                                PTM_SendCMD204(2, 1);
                            }
                            else if (list[16] == "09")
                            {
                                PTM_RecvANS204(2, list);
                                PTM_SendCMD204(3);
                            }
                            break;
                        case "3": //block Barcode
                            PTM_RecvANS204(3, list);
                            PTM_SendCMD204(4);
                            break;
                        // Same two-part scheme as block 2: "05" asks for part 1 of block 4, "04"
                        // moves on to block 5.
                        case "4": //block Input 输入
                            if (list[16] == "05")
                            {
                                PTM_RecvANS204(4, list);
                                PTM_SendCMD204(4, 1);
                            }
                            else if (list[16] == "04")
                            {
                                PTM_RecvANS204(4, list);
                                PTM_SendCMD204(5);
                            }
                            break;
                        case "5": //block Output  输出
                            PTM_RecvANS204(5, list);
                            PTM_SendCMD204(6);
                            break;
                        case "6": //block program
                            PTM_RecvANS204(6, list);
                            PTM_SendCMD204(7);
                            break;
                        case "7": //block program name
                            PTM_RecvANS204(7, list);
                            // Ends the start-up phase; from the next frame on, ReceiveData skips
                            // this whole branch.
                            ptm_ValueStruct.PTM_CtrlProc_Stru.IsReadFishishFlag = true;
                            break;
                    }
                }
                return;
            }

            // After start-up, ANS205 answers are consumed here and never reach the save or read
            // handling below.
            if (list[0].Contains("{ANS205"))
            {
                switch (Convert.ToInt32(list[14]))
                {
                    case (int)CMD205.EnterSettingMode:
                        PTM_RecvANS205((int)CMD205.EnterSettingMode, list);
                        // A pending save or CSV import (which sets SaveFlag too) resumes from the
                        // setting-mode answer; the import's ANS203 answers then go to
                        // ImportCsvCmdProcess below.
                        if (ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag >= 1)
                        {
                            SaveProcessControl();
                        }
                        break;
                    case (int)CMD205.ReturnDefault:
                        PTM_RecvANS205((int)CMD205.ReturnDefault, list);
                        break;
                    // The save sequence requests SyncGroupToTools after block 1 is written, so its
                    // answer hands control back to SaveProcessControl.
                    case (int)CMD205.SyncGroupToTools:
                        PTM_RecvANS205((int)CMD205.SyncGroupToTools, list);
                        SaveProcessControl();
                        break;
                    case (int)CMD205.GetMcbCcbVersion:
                        PTM_RecvANS205((int)CMD205.GetMcbCcbVersion, list);
                        break;
                    case (int)CMD205.StartSearchToolMac: //开始配对
                        PTM_RecvANS205((int)CMD205.StartSearchToolMac, list);
                        break;
                    case (int)CMD205.StopSearchToolMac: //结束配对
                        PTM_RecvANS205((int)CMD205.StopSearchToolMac, list);
                        break;
                }
                return;
            }

            //保存
            if (ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag >= 1)
            {
                if (list[0].Contains("{ANS203"))
                {
                    PTM_RecvANS203(Convert.ToInt32(list[14]), list);
                    if (ptm_ValueStruct.PTM_CMDStru.IsImportCSVConfigFlag)
                    {
                        ImportCsvCmdProcess(list);
                    }
                    else
                    {
                        // Block 8 is written in nine pages: list[15] values "01" to "81" request
                        // pages 1 to 9, e.g. "31" leads to PTM_SendCMD203(8, 4); any other block 8
                        // answer reaches the final else and SaveProcessControl.
                        if (list[14] == "8" && list[15] == "01")
                        {
                            PTM_SendCMD203(8, 1);
                        }
                        else if (list[14] == "8" && list[15] == "11")
                        {
                            PTM_SendCMD203(8, 2);
                        }
                        else if (list[14] == "8" && list[15] == "21")
                        {
                            PTM_SendCMD203(8, 3);
                        }
                        else if (list[14] == "8" && list[15] == "31")
                        {
                            PTM_SendCMD203(8, 4);
                        }
                        else if (list[14] == "8" && list[15] == "41")
                        {
                            PTM_SendCMD203(8, 5);
                        }
                        else if (list[14] == "8" && list[15] == "51")
                        {
                            PTM_SendCMD203(8, 6);
                        }
                        else if (list[14] == "8" && list[15] == "61")
                        {
                            PTM_SendCMD203(8, 7);
                        }
                        else if (list[14] == "8" && list[15] == "71")
                        {
                            PTM_SendCMD203(8, 8);
                        }
                        else if (list[14] == "8" && list[15] == "81")//ID9
                        {
                            PTM_SendCMD203(8, 9);
                        }
                        else if (list[14] == "1" && ptm_ValueStruct.PTM_DC_Stru.IsSyncGroupToTools)
                        {
                            PTM_SendCMD205((int)CMD205.SyncGroupToTools);
                        }
                        else if (list[14] == "2" && list[16] == "10")
                        {
                            PTM_SendCMD203(2, 1);
                        }
                        else if (list[14] == "4" && list[16] == "05")
                        {
                            PTM_SendCMD203(4, 1);
                        }
                        else
                            SaveProcessControl();
                    }
                }
                return;
            }
            //读取
            else
            {
                // Read path: ANS204 answers are stored, then passed to the CSV export if one is
                // active, or else advance ReadProcessControl.
                if (list[0].Contains("{ANS204"))
                {
                    PTM_RecvANS204(Convert.ToInt32(list[14]), list);
                    if (ptm_ValueStruct.PTM_CMDStru.IsExportCSVConfigFlag)
                    {
                        ExportCsvCmdProcess(list);
                    }
                    else
                    {
                        // Block 8 answers end here with no next request unless list[15] is "91" and
                        // list[16] is "09".
                        if (list[14] == "8" && (list[15] != "91" || list[16] != "09"))
                        {
                            // This return leaves ReceiveData entirely, which skips nothing because
                            // an ANS204 frame matches none of the tags checked below.
                            return;
                        }
                        else if (list[14] == "2" && list[16] == "10")
                        {
                            PTM_SendCMD204(2, 1);
                        }
                        else if (list[14] == "4" && list[16] == "05")
                        {
                            PTM_SendCMD204(4, 1);
                        }
                        else
                            ReadProcessControl();
                    }
                }

                // Filled by the receive helpers below through ref and echoed back in the CMD200
                // replies.
                string cRetCode = "";

                if (list[0].Contains("{DATA200")) //扫描事件
                {   
                    //没有在忙碌数据数据刷新中
                    if (!ToolsRunning)
                    {
                        PTM_RecvDATA200(list, ref cRetCode);
                        // Only a code of "00" is acknowledged, with CMD200 type "0"; other codes
                        // get no reply.
                        if (cRetCode == "00" && !ToolsRunning)
                        {
                            PTM_SendCMD200("0", cRetCode);
                        }
                    }
                }
                else if (list[0].Contains("{REQ202")) //配对
                {
                    // Pairing requests are only recorded; no reply is sent from here.
                    PTM_RecvREQ202(list, ref cRetCode);
                }
                else if (list[0].Contains("{REQ201")) //心跳程序
                {
                    // AllowExportImportCount acts as a heartbeat watchdog for CSV transfers: once
                    // it passes 3 with an export or import still pending, the matching error
                    // handler runs, e.g. starting from 0, the fourth heartbeat raises it to 4 and
                    // triggers it.
                    if (ptm_ValueStruct.PTM_CMDStru.IsExportCSVConfigFlag)
                    {
                        ptm_ValueStruct.PTM_CtrlProc_Stru.AllowExportImportCount++;
                        if (ptm_ValueStruct.PTM_CtrlProc_Stru.AllowExportImportCount > 3)
                        {
                            ExportCsvCmdError();
                        }
                    }
                    if (ptm_ValueStruct.PTM_CMDStru.IsImportCSVConfigFlag)
                    {
                        ptm_ValueStruct.PTM_CtrlProc_Stru.AllowExportImportCount++;
                        if (ptm_ValueStruct.PTM_CtrlProc_Stru.AllowExportImportCount > 3)
                        {
                            ImportCsvCmdError();
                        }
                    }
                    // Counts heartbeats received while a reset is running.
                    if (ptm_ValueStruct.PTM_CtrlProc_Stru.IsResetRunning)
                    {
                        ptm_ValueStruct.PTM_CtrlProc_Stru.ResetReqCount++;
                    }
                    PTM_RecvREQ201(list, ref cRetCode);//心跳程序
                    if (!ToolsRunning)
                    {   
                        //验证Mcb/Ccb版本是否有连接上
                        if (CheckGetMcbCCbVer())
                        {
                            PTM_SendCMD205((int)CMD205.GetMcbCcbVersion);
                        }
                        else if (!ptm_ValueStruct.PTM_CtrlProc_Stru.IsConnected)
                        {
                            PTM_SendCMD200("2", cRetCode);
                        }
                    }
                }
                else if (list[0].Contains("{REQ200")) //扫描回复
                {
                    // Scan reply requests are answered with CMD200 type "1", carrying the code
                    // from PTM_RecvREQ200, unless tools are running.
                    PTM_RecvREQ200(list, ref cRetCode);
                    if (!ToolsRunning)
                    {
                        PTM_SendCMD200("1", cRetCode);
                    }
                }
            }
        }

        #region 手动串口发送

        /// <summary>
        /// Names block numbers 1 to 8.
        /// </summary>
        public enum BlockID
        {
            Controller = 1,
            ToolMac = 2,
            SEQ =  3,
            Barcode = 4,
            Input = 5,
            Output = 6,
            Program = 7,
            ProgramName = 8
        }

        /// <summary>
        /// Command numbers for CMD205; ReceiveData casts them to int and compares them with the
        /// numeric value of list[14] in ANS205 answers.
        /// </summary>
        public enum CMD205
        {
            EnterConnectMode = 1,
            EnterSettingMode = 4,
            StartSearchToolMac = 11,
            StopSearchToolMac = 12,
            ReturnDefault = 24,//恢复出厂设置
            GetMcbCcbVersion = 30,
            GetControlVersion = 32,
            GetSD_CardSize = 33,
            SyncGroupToTools = 62
        }

        enum ReturnDefaultType
        {
            DefautltControl = 1,
            DefautltEthernet = 2,
            DefautltControlAndEhternet = 3
        }

        #endregion

    }
}
