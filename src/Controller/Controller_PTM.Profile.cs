/*
 * Moves the PTM device configuration between the shared ST_Define.ptm_ValueStruct and a key,value
 * CSV file, and steps through device answers while the configuration is read (export) or written
 * (import) block by block. On export, ExportProcess stores the save dialog, starts the read
 * through ReadAllProcessControl and shows a progress indicator. ExportCsvCmdProcess then either
 * requests the next part of a block or hands control back to ReadAllProcessControl, and ConfToCSV
 * writes the collected values to the file. On import, CSVToConf loads the file into the struct,
 * raises the save flags and sends command 205. ImportCsvCmdProcess chains the write commands and
 * calls WriteAllProcessControl once a block is finished. The error helpers close the progress
 * indicator, show a message in the language picked by LanguageType, and reset either
 * IsLoad/ReadFlag or IsSave/SaveFlag.
 */
using M_Commfunc = Form_MAIN.Src.Model.CommFunction;
using SerialPort = System.IO.Ports.SerialPort;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Text;
using System.Resources;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using Form_MAIN.Src.View;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Src.Controller
{
    partial class Controller_PTM
    {
        #region 使用者控制設定區

        /// <summary>
        /// 串口控制 連線後初始化設定訊息
        /// </summary>
        private void ResetControllerStart()
        {
            // The command check is turned off before the reset starts. CmdCheckOpenOrClose only
            // restarts its timer while SendCmdCheckEnable is true, so the check stays idle until
            // something sets the flag again. IsResetRunning marks the reset as under way.
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SendCmdCheckEnable = false;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsResetRunning = true;
            // Invoke runs the lambda on the form's UI thread and waits for it to finish, so the
            // command bar is initialised from the thread that owns it. ResetStartTime is stamped
            // inside the same call, right after the bar is reset, so the time reflects when the UI
            // was actually cleared.
            SmartTools_Form.Instance().Invoke(new EventHandler((q, e) => {
                SmartTools_Form.Instance().SetDataPageCommandBarInit();
                ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ResetStartTime = DateTime.Now;
            }));
        }

        /// <summary>
        /// Starts a device read. Both completion flags are cleared first so that a previous read's
        /// finished state is not taken for this one. Command 205 with code 0x21 is then sent.
        /// </summary>
        public void ReadStart()
        {
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag = false;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsReadFishishFlag = false;
            PTM_SendCMD205(0x21);
        }

        /// <summary>
        /// 匯出設定檔案 CSV格式
        /// </summary>
        /// <param name="sfd">檔案對話框</param>
        public void ExportProcess(SaveFileDialog sfd)
        {
            // The dialog is kept in the shared ExportImportSfd field before the read starts; this
            // method does not use the file name itself.
            ExportImportSfd = sfd;
            // ReadAllProcessControl drives the block-by-block read, and ExportCsvCmdProcess calls
            // it again after each device answer that ends a block. The progress indicator opened
            // next is closed by ConfToCSV after the file is written, or by ExportCsvCmdError.
            ReadAllProcessControl();
            IsOpenCircularProgress(true);
        }

        /// <summary>
        /// 設定檔案轉成CSV格式
        /// </summary>
        /// <param name="sfd">檔案對話框</param>
        public void ConfToCSV(SaveFileDialog sfd)
        {
            // Any failure inside this block is caught below, such as a program number missing from
            // ProgramList or a file path that cannot be written. The catch closes the progress
            // indicator and reports the exception message.
            try
            {
                // Lines are built in a fixed order. Each section starts with a "[Name]," header,
                // sections are separated by a line holding only a comma, and every value line
                // comes from SetCombinationField with the same key that CSVToConf later looks up.
                // Every indexed list is read from index 1: MAC T01–T19, PT01–PT99,
                // Barcode01–Barcode09, and input and output groups 1 to 5.
                List<string> ExportData_List = new List<string>
                {
                    "[Device Setting],"
                    ,SetCombinationField("DeviceID",ST_Define.ptm_ValueStruct.PTM_DC_Stru.DeviceID)
                    ,SetCombinationField("GateMode",ST_Define.ptm_ValueStruct.PTM_DC_Stru.GateMode)
                    ,SetCombinationField("Operation",ST_Define.ptm_ValueStruct.PTM_DC_Stru.OperationMode)
                    ,SetCombinationField("ExtSEQCtrl",ST_Define.ptm_ValueStruct.PTM_DC_Stru.ExtSeqCtrl)
                    ,SetCombinationField("SEQStart",ST_Define.ptm_ValueStruct.PTM_DC_Stru.SSeq)
                    ,SetCombinationField("SEQEnd",ST_Define.ptm_ValueStruct.PTM_DC_Stru.ESeq)
                    ,SetCombinationField("OKALL",ST_Define.ptm_ValueStruct.PTM_DC_Stru.OKALL)
                    ,SetCombinationField("OKALLStop",ST_Define.ptm_ValueStruct.PTM_DC_Stru.OKALLStop)
                    ,SetCombinationField("NGStop",ST_Define.ptm_ValueStruct.PTM_DC_Stru.NGStop)
                    ,SetCombinationField("SyncProgramStart",ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncProgramStart)
                    ,SetCombinationField("SyncToolStart",ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolStart)
                    ,SetCombinationField("SyncToolEnd",ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolEnd)
                    ,SetCombinationField("SyncToolC5",ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolC5)
                    ,SetCombinationField("SyncToolC4",ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolC4)
                    ,SetCombinationField("SyncToolC3",ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolC3)
                    ,SetCombinationField("SyncToolC2",ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolC2)
                    ,SetCombinationField("SyncToolC1",ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolC1)
                    ,"," ,"[Tool MAC],"
                    ,SetCombinationField("T01",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[1])
                    ,SetCombinationField("T02",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[2])
                    ,SetCombinationField("T03",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[3])
                    ,SetCombinationField("T04",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[4])
                    ,SetCombinationField("T05",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[5])
                    ,SetCombinationField("T06",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[6])
                    ,SetCombinationField("T07",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[7])
                    ,SetCombinationField("T08",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[8])
                    ,SetCombinationField("T09",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[9])
                    ,SetCombinationField("T10",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[10])
                    ,SetCombinationField("T11",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[11])
                    ,SetCombinationField("T12",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[12])
                    ,SetCombinationField("T13",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[13])
                    ,SetCombinationField("T14",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[14])
                    ,SetCombinationField("T15",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[15])
                    ,SetCombinationField("T16",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[16])
                    ,SetCombinationField("T17",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[17])
                    ,SetCombinationField("T18",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[18])
                    ,SetCombinationField("T19",ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[19])
                    ,"," ,"[All SEQ List],"
                    ,SetCombinationField("USE",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.UseSEQ)
                    ,SetCombinationField("SEQ",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.StartSEQ)
                    ,SetCombinationField("PT01",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[1])
                    ,SetCombinationField("PT02",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[2])
                    ,SetCombinationField("PT03",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[3])
                    ,SetCombinationField("PT04",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[4])
                    ,SetCombinationField("PT05",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[5])
                    ,SetCombinationField("PT06",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[6])
                    ,SetCombinationField("PT07",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[7])
                    ,SetCombinationField("PT08",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[8])
                    ,SetCombinationField("PT09",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[9])
                    ,SetCombinationField("PT10",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[10])
                    ,SetCombinationField("PT11",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[11])
                    ,SetCombinationField("PT12",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[12])
                    ,SetCombinationField("PT13",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[13])
                    ,SetCombinationField("PT14",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[14])
                    ,SetCombinationField("PT15",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[15])
                    ,SetCombinationField("PT16",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[16])
                    ,SetCombinationField("PT17",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[17])
                    ,SetCombinationField("PT18",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[18])
                    ,SetCombinationField("PT19",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[19])
                    ,SetCombinationField("PT20",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[20])
                    ,SetCombinationField("PT21",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[21])
                    ,SetCombinationField("PT22",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[22])
                    ,SetCombinationField("PT23",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[23])
                    ,SetCombinationField("PT24",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[24])
                    ,SetCombinationField("PT25",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[25])
                    ,SetCombinationField("PT26",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[26])
                    ,SetCombinationField("PT27",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[27])
                    ,SetCombinationField("PT28",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[28])
                    ,SetCombinationField("PT29",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[29])
                    ,SetCombinationField("PT30",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[30])
                    ,SetCombinationField("PT31",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[31])
                    ,SetCombinationField("PT32",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[32])
                    ,SetCombinationField("PT33",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[33])
                    ,SetCombinationField("PT34",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[34])
                    ,SetCombinationField("PT35",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[35])
                    ,SetCombinationField("PT36",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[36])
                    ,SetCombinationField("PT37",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[37])
                    ,SetCombinationField("PT38",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[38])
                    ,SetCombinationField("PT39",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[39])
                    ,SetCombinationField("PT40",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[40])
                    ,SetCombinationField("PT41",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[41])
                    ,SetCombinationField("PT42",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[42])
                    ,SetCombinationField("PT43",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[43])
                    ,SetCombinationField("PT44",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[44])
                    ,SetCombinationField("PT45",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[45])
                    ,SetCombinationField("PT46",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[46])
                    ,SetCombinationField("PT47",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[47])
                    ,SetCombinationField("PT48",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[48])
                    ,SetCombinationField("PT49",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[49])
                    ,SetCombinationField("PT50",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[50])
                    ,SetCombinationField("PT51",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[51])
                    ,SetCombinationField("PT52",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[52])
                    ,SetCombinationField("PT53",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[53])
                    ,SetCombinationField("PT54",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[54])
                    ,SetCombinationField("PT55",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[55])
                    ,SetCombinationField("PT56",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[56])
                    ,SetCombinationField("PT57",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[57])
                    ,SetCombinationField("PT58",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[58])
                    ,SetCombinationField("PT59",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[59])
                    ,SetCombinationField("PT60",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[60])
                    ,SetCombinationField("PT61",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[61])
                    ,SetCombinationField("PT62",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[62])
                    ,SetCombinationField("PT63",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[63])
                    ,SetCombinationField("PT64",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[64])
                    ,SetCombinationField("PT65",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[65])
                    ,SetCombinationField("PT66",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[66])
                    ,SetCombinationField("PT67",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[67])
                    ,SetCombinationField("PT68",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[68])
                    ,SetCombinationField("PT69",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[69])
                    ,SetCombinationField("PT70",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[70])
                    ,SetCombinationField("PT71",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[71])
                    ,SetCombinationField("PT72",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[72])
                    ,SetCombinationField("PT73",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[73])
                    ,SetCombinationField("PT74",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[74])
                    ,SetCombinationField("PT75",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[75])
                    ,SetCombinationField("PT76",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[76])
                    ,SetCombinationField("PT77",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[77])
                    ,SetCombinationField("PT78",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[78])
                    ,SetCombinationField("PT79",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[79])
                    ,SetCombinationField("PT80",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[80])
                    ,SetCombinationField("PT81",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[81])
                    ,SetCombinationField("PT82",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[82])
                    ,SetCombinationField("PT83",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[83])
                    ,SetCombinationField("PT84",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[84])
                    ,SetCombinationField("PT85",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[85])
                    ,SetCombinationField("PT86",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[86])
                    ,SetCombinationField("PT87",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[87])
                    ,SetCombinationField("PT88",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[88])
                    ,SetCombinationField("PT89",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[89])
                    ,SetCombinationField("PT90",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[90])
                    ,SetCombinationField("PT91",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[91])
                    ,SetCombinationField("PT92",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[92])
                    ,SetCombinationField("PT93",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[93])
                    ,SetCombinationField("PT94",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[94])
                    ,SetCombinationField("PT95",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[95])
                    ,SetCombinationField("PT96",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[96])
                    ,SetCombinationField("PT97",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[97])
                    ,SetCombinationField("PT98",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[98])
                    ,SetCombinationField("PT99",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[99])
                    ,"," ,"[Barcode Message]," 
                    ,SetCombinationField("Barcode01",ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList[1])
					,SetCombinationField("Barcode02",ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList[2])
					,SetCombinationField("Barcode03",ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList[3])
					,SetCombinationField("Barcode04",ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList[4])
					,SetCombinationField("Barcode05",ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList[5])
					,SetCombinationField("Barcode06",ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList[6])
					,SetCombinationField("Barcode07",ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList[7])
					,SetCombinationField("Barcode08",ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList[8])
					,SetCombinationField("Barcode09",ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList[9])
                    ,"," ,"[[Ext Input]," 
                    ,SetCombinationField("InputGROUPUSE",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputCurrGroup)
                    ,SetCombinationField("InputLW",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputGroup)
                    ,SetCombinationField("InputPinValue1",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinAllList[1])
                    ,SetCombinationField("InputSeqValue1",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqAllList[1])
                    ,SetCombinationField("InputPinValue2",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinAllList[2])
                    ,SetCombinationField("InputSeqValue2",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqAllList[2])
                    ,SetCombinationField("InputPinValue3",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinAllList[3])
                    ,SetCombinationField("InputSeqValue3",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqAllList[3])
                    ,SetCombinationField("InputPinValue4",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinAllList[4])
                    ,SetCombinationField("InputSeqValue4",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqAllList[4])
                    ,SetCombinationField("InputPinValue5",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinAllList[5])
                    ,SetCombinationField("InputSeqValue5",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqAllList[5])
                    ,"," ,"[Ext Output]," 
                    ,SetCombinationField("OutputGROUPUSE",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputCurrGroup)
                    ,SetCombinationField("OutputLW",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputGroup)
                    ,SetCombinationField("OutputPinValue1",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinAllList[1])
                    ,SetCombinationField("OutputPinValue2",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinAllList[2])
                    ,SetCombinationField("OutputPinValue3",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinAllList[3])
                    ,SetCombinationField("OutputPinValue4",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinAllList[4])
                    ,SetCombinationField("OutputPinValue5",ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinAllList[5])
                    ,"," ,"[Program]," 
                    ,SetCombinationField("Load",ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Load)
                    ,SetCombinationField("Write",ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Write)
                };
                Dictionary<int, PTM_Program> tempDic = new Dictionary<int, PTM_Program>();
                // tempDic now refers to the shared ProgramList itself, so the loop below reads the
                // live program settings.
                tempDic = ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramList;
                
                string temp; string temp2;

                // Each program from 1 to 99 adds nine lines whose keys carry the program number
                // padded to two digits. For i = 7 the keys run from Program_Name07 and AlarmTime07
                // through RevThread07, and for i = 12 no padding is added. ProgramList must hold
                // every key from 1 to 99, or the indexer throws and the catch reports it.
                for (int i = 1; i <= 99; i++) {
                    temp = "Program_Name" + i.ToString().PadLeft(2, '0');
                    temp2 = tempDic[i].ProgramName;
                    ExportData_List.Add(SetCombinationField(temp, temp2));

                    temp = "AlarmTime" + i.ToString().PadLeft(2, '0');
                    temp2 = tempDic[i].AlarmTime;
                    ExportData_List.Add(SetCombinationField(temp, temp2));

                    temp = "ScrewCount" + i.ToString().PadLeft(2, '0');
                    temp2 = tempDic[i].ScrewCount;
                    ExportData_List.Add(SetCombinationField(temp, temp2));

                    temp = "Force" + i.ToString().PadLeft(2, '0');
                    temp2 = tempDic[i].Force;
                    ExportData_List.Add(SetCombinationField(temp, temp2));

                    temp = "Impacts" + i.ToString().PadLeft(2, '0');
                    temp2 = tempDic[i].Impacts;
                    ExportData_List.Add(SetCombinationField(temp, temp2));

                    temp = "Limit" + i.ToString().PadLeft(2, '0');
                    temp2 = tempDic[i].Limit;
                    ExportData_List.Add(SetCombinationField(temp, temp2));
                        
                    temp = "IgnoreThread" + i.ToString().PadLeft(2, '0');
                    temp2 = tempDic[i].IgnoreThread;
                    ExportData_List.Add(SetCombinationField(temp, temp2));

                    temp = "Prefastening" + i.ToString().PadLeft(2, '0');
                    temp2 = tempDic[i].Prefastening;
                    ExportData_List.Add(SetCombinationField(temp, temp2));

                    // Prefastening is written before RevThread here, while CSVToConf assigns them
                    // in the other order. Import looks every value up by key, so the order of
                    // lines within the file does not matter.
                    temp = "RevThread" + i.ToString().PadLeft(2, '0');  
                    temp2 = tempDic[i].RevThread;
                    ExportData_List.Add(SetCombinationField(temp, temp2));
                }
                // After a separator and header, a second set of 99 names is written from
                // ProgramNameList under ProgramName01–ProgramName99. These keys have no
                // underscore, so they stay distinct from the Program_NameNN keys above and both
                // sets survive as separate dictionary entries on import.
                ExportData_List.Add(",");
                ExportData_List.Add("[Program Name],");

                for (int i = 1; i <= 99; i++)
                {
                    string a = "ProgramName" + i.ToString().PadLeft(2, '0');
                    string b = ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramNameList[i];
                    ExportData_List.Add(SetCombinationField(a, b));
                }

                // The whole list is written in one call using UTF-8, the same encoding CSVToConf
                // reads with; an existing file at that path is replaced.
                File.WriteAllLines(sfd.FileName, ExportData_List, Encoding.UTF8);
                // The progress indicator is closed only after the write has succeeded; on failure
                // the catch closes it instead.
                IsOpenCircularProgress(false);
                string msg = string.Empty;
                string title = string.Empty;
                // LanguageType 0 selects the English texts, 1 the traditional Chinese texts and 2
                // the simplified Chinese texts. Any other value leaves msg and title as
                // initialised above.
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType) {
                    case 0:
                        msg = "Export profile successfully!";
                        title = "Export";
                        break;
                    case 1:
                        msg = "匯出設定檔成功!";
                        title = "匯出";
                        break;
                    case 2:
                        msg = "汇出设定档成功!";
                        title = "汇出";
                        break;
                }
                MessageBox.Show(msg, title);
            }
            catch (Exception mes)
            {
                // As on the success path, the progress indicator is closed before the modal box is
                // shown.
                IsOpenCircularProgress(false);
               
                string title = string.Empty;

                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType) {
                    case 0:
                       
                        title = "Error :";
                        break;
                    case 1:
                        
                        title = "異常: ";
                        break;
                    case 2:
                        
                        title = "异常: ";
                        break;
                }
                // The language-specific prefix is joined to the exception text as the message
                // body; the box is shown without a caption.
                MessageBox.Show(title + mes.Message);
            }

        }

        /// <summary>
        /// 匯入設定檔 轉成 Conf格式
        /// </summary>
        /// <param name="fileName">檔案位置</param>
        public void CSVToConf(string fileName)
        {

            try
            {
                // The indicator is opened before the file is read. This method does not close it
                // on the success path; it is closed here only through the catch or later in
                // ImportCsvCmdError.
                IsOpenCircularProgress(true);
                string[] tempList = File.ReadAllLines(fileName, Encoding.UTF8);
                Dictionary<string, string> tempDic = new Dictionary<string, string>();
                // Each line is split on commas: the first field becomes the key and the second the
                // value, with apostrophes stripped. Fields after the second are ignored, so a
                // value containing a comma is cut at that comma. Lines whose first field is empty,
                // such as the "," separators, are skipped. Section headers like "[Program]," are
                // stored with an empty value.
                foreach (string item in tempList)
                {
                    string[] tes = item.Split(',');
                    // A line with no comma makes tes[1] out of range, and a key that appears twice
                    // makes Add throw. Both cases end in the catch below before any setting is
                    // changed.
                    if (tes[0] != "")
                    {
                        tes[1] = tes[1].Replace("'", "");
                        tempDic.Add(tes[0], tes[1]);
                    }
                }
                // Every value is read with the dictionary indexer, so a key missing from the file
                // throws KeyNotFoundException. Assignments made before that point stay in the
                // shared struct, because nothing here restores the earlier values.
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.DeviceID = tempDic["DeviceID"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.GateMode = tempDic["GateMode"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.OperationMode = tempDic["Operation"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.ExtSeqCtrl = tempDic["ExtSEQCtrl"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.SSeq = tempDic["SEQStart"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.ESeq = tempDic["SEQEnd"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.OKALL = tempDic["OKALL"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.OKALLStop = tempDic["OKALLStop"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.NGStop = tempDic["NGStop"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncProgramStart = tempDic["SyncProgramStart"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolStart = tempDic["SyncToolStart"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolEnd = tempDic["SyncToolEnd"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolC5 = tempDic["SyncToolC5"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolC4 = tempDic["SyncToolC4"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolC3 = tempDic["SyncToolC3"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolC2 = tempDic["SyncToolC2"];
                ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolC1 = tempDic["SyncToolC1"];


                // The five sync flags are joined with C5 first, so C5 becomes the leftmost
                // character of the string given to BinaryToIntToHex. For example, C5 to C1 of
                // "1","0","0","1","1" give "10011". PadLeft(2,'0') turns a one-character result
                // such as "5" into "05" and leaves longer results unchanged.
                string temp = tempDic["SyncToolC5"] + tempDic["SyncToolC4"] + tempDic["SyncToolC3"] + tempDic["SyncToolC2"] + tempDic["SyncToolC1"];

                ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolCycle = commFunc.BinaryToIntToHex(temp).PadLeft(2,'0');

                // Tool MAC keys T01 to T19 fill MacList slots 1 to 19; slot 0 is not set here.
                for (int i = 1; i <= 19; i++)
                {
                    ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList[i] = tempDic["T" + i.ToString().PadLeft(2, '0')];
                }
                ST_Define.ptm_ValueStruct.PTM_ASL_Stru.UseSEQ = tempDic["USE"];
                ST_Define.ptm_ValueStruct.PTM_ASL_Stru.StartSEQ = tempDic["SEQ"];
                // The 99 group entries PT01 to PT99 fill P_T_Group slots 1 to 99 in the same way.
                for (int i = 1; i <= 99; i++)
                {
                    ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[i] = tempDic["PT" + i.ToString().PadLeft(2, '0')];
                }

                // All nine barcode entries are replaced before SetBarcodeData is called, so that
                // call sees only the imported values.
                for (int i = 1; i <= 9; i++) {
                    string key = "Barcode" + i.ToString().PadLeft(2, '0');
                    ST_Define.ptm_ValueStruct.PTM_CMDStru.BarcodeList[i] = tempDic[key];

                }

                SetBarcodeData();

                // The group-in-use value is parsed with Convert.ToInt32 just below. Text that is
                // not a number throws FormatException, which ends in the catch.
                ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputCurrGroup = tempDic["InputGROUPUSE"];

                // The group number is the group in use just read from the file (InputGROUPUSE),
                // as block 5 answers select it. Only the entry whose index equals it is also
                // copied into the current InputPinValue and InputSeqValue. A number outside 1 to 5
                // leaves those two unchanged.
                int grp= System.Convert.ToInt32(ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputCurrGroup);

                // All five pin and sequence entries are stored whatever the group in use is. The
                // group number only decides which entry is also copied into the current values.
                for (int i = 1;i<=5;i++) {
                    ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinAllList[i] = tempDic["InputPinValue"+i.ToString()];
                    ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqAllList[i] = tempDic["InputSeqValue" + i.ToString()];
                    if (grp ==i ) {
                        ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputPinValue = tempDic["InputPinValue" + i.ToString()];
                        ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputSeqValue = tempDic["InputSeqValue" + i.ToString()];
                    }
                }

                // The output group value is parsed the same way, so a non-numeric OutputGROUPUSE
                // also ends in the catch.
                ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputCurrGroup = tempDic["OutputGROUPUSE"];

                // This follows the same rule as the input side: the OutputGROUPUSE just read picks
                // which of the five entries also becomes OutputPinValue.
                int outputGrp = System.Convert.ToInt32(ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputCurrGroup);

                for (int i = 1; i <= 5; i++)
                {
                    ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinAllList[i] = tempDic["OutputPinValue" + i.ToString()];
                    if (outputGrp == i)
                    {
                        ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputPinValue = tempDic["OutputPinValue" + i.ToString()];
                    }
                }


                // Only Load is taken from the file. The exported Write line is read into the
                // dictionary but not assigned here; ImportCsvCmdProcess copies Load into Write
                // when the last program block is confirmed.
                ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Load = tempDic["Load"];
                // Each slot from 1 to 99 gets a new PTM_Program object, replacing the one held in
                // ProgramList rather than editing it. The keys are the Program_NameNN family
                // written by ConfToCSV.
                for (int i = 1; i <= 99; i++)
                {
                    PTM_Program ptm_program = new PTM_Program() {
                                  ProgramName = tempDic["Program_Name" + i.ToString().PadLeft(2, '0')]
                                 ,AlarmTime = tempDic["AlarmTime" + i.ToString().PadLeft(2, '0')]
                                 , ScrewCount = tempDic["ScrewCount" + i.ToString().PadLeft(2, '0')]
                                 , Force = tempDic["Force" + i.ToString().PadLeft(2, '0')]
                                 , Impacts = tempDic["Impacts" + i.ToString().PadLeft(2, '0')]
                                 , Limit = tempDic["Limit" + i.ToString().PadLeft(2, '0')]
                                 , IgnoreThread = tempDic["IgnoreThread" + i.ToString().PadLeft(2, '0')]
                                 , RevThread = tempDic["RevThread" + i.ToString().PadLeft(2, '0')]
                                 , Prefastening = tempDic["Prefastening" + i.ToString().PadLeft(2, '0')]
                    };
                    ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramList[i] = ptm_program;
                }

                // The ProgramNameNN keys fill ProgramNameList, which is separate from the
                // ProgramName field of each PTM_Program set above.
                for (int i = 1; i <= 99; i++)
                {
                    string key = "ProgramName" + i.ToString().PadLeft(2, '0');
                    string temp1 = tempDic[key];
                    ST_Define.ptm_ValueStruct.PTM_CMDStru.ProgramNameList[i] = temp1;
                }
                // These flags are reached only after every value has been read without an
                // exception. A failed import therefore never sets IsImportCSVConfigFlag, and its
                // SaveFlag ends at 0 through the catch rather than 1.
                ST_Define.ptm_ValueStruct.PTM_CMDStru.IsImportCSVConfigFlag = true;
                ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag = 1;


                // Entries 1 to 8 of SwitchButtonList are all set to true; nothing in this method
                // sets any of them back to false.
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[1] = true;
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[2] = true;
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[3] = true;
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[4] = true;
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[5] = true;
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[6] = true;
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[7] = true;
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[8] = true;

                // Command 205 with code 0x04 is sent last, after the struct holds all imported
                // values and the flags above are set.
                PTM_SendCMD205(0x04);
            }
            catch
            {
                // Every failure above lands here without the exception details. The message asks
                // the user to check both whether the file is a configuration export and whether it
                // is open elsewhere.
                IsOpenCircularProgress(false);
                string msg = string.Empty;
                string title = string.Empty;
                int tempxx = ST_Define.conn_valueStruct.CommConnectStru.LanguageType;
                switch (tempxx)
                {
                    case 0:
                        msg = "Please confirm whether it is an import configuration file or the file is open!";
                        title = "Import exception";
                        break;
                    case 1:
                        msg = "請確認是否為匯入設定檔案或者檔案開啟中!";
                        title = "匯入異常";
                        break;
                    case 2:
                        msg = "请确认是否为汇入设定档案或者档案开启中!";
                        title = "汇入异常";
                        break;
                }
                // The save state is reset only when the box returns OK: IsSave is set and SaveFlag
                // is cleared, the same reset that ImportCsvCmdError performs.
                if (MessageBox.Show(msg, title,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error) == DialogResult.OK)
                {
                    
                    ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsSave = true;
                    ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag = 0;
                }
            }
        }

        /// <summary>
        /// 關閉確認CMD
        /// </summary>
        public void CloseCheckCmd()
        {
            // Clears the command check along with both read flags. Unlike ResetControllerStart,
            // this does not touch IsResetRunning or the UI.
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SendCmdCheckEnable = false;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsReadFishishFlag = false;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag = false;
        }
        #endregion
        #region 串口使用者設定區

        /// <summary>
        /// 傳送CMD路口
        /// </summary>
        /// <param name="cmdStr">CMD字串</param>
        private void SendData(string cmdStr)
        {
            // All outgoing command text in this class passes through the form's SendData.
            SmartTools_Form.Instance().SendData(cmdStr);
        }

        /// <summary>
        /// Returns true when the edit button on the panel for the current language is disabled.
        /// LanguageType 0, 1 and 2 select PTM_UI, PTM_UI_TW and PTM_UI_CN respectively; any other
        /// value returns false without reading any panel.
        /// </summary>
        private Boolean UiEditStatus()
        {
            Boolean flagx = false;
            switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case 0:
                    flagx = !SmartTools_Form.Instance().PTM_UI.PTM_Edit_buttonX.Enabled;
                    break;
                case 1:
                    flagx = !SmartTools_Form.Instance().PTM_UI_TW.PTM_Edit_buttonX.Enabled;
                    break;
                case 2:
                    flagx = !SmartTools_Form.Instance().PTM_UI_CN.PTM_Edit_buttonX.Enabled;
                    break;
                default:
                    break;
            }
            return flagx;
        }

        /// <summary>
        /// 開啟或關閉CMD確定連線
        /// </summary>
        /// <param name="isEdit"></param>
        private void CmdCheckOpenOrClose(Boolean isEdit)
        {
            // Entering edit turns the command check off. Leaving edit never turns it back on; it
            // only restarts SendCmdStartTime from now when the check is already enabled.
            if (isEdit)
            {
                ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SendCmdCheckEnable = false;
            }
            else
            {
                if (ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SendCmdCheckEnable)
                {
                    ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SendCmdStartTime = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// 匯出亂碼錯誤
        /// </summary>
        private void ExportCsvCmdError()
        {

            // The progress indicator is closed before the modal box. MessageBox.Show blocks until
            // the box is dismissed, so IsLoad and ReadFlag are reset only after the user has
            // closed it.
            IsOpenCircularProgress(false);
            string msg = string.Empty;
            string title = string.Empty;
            switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case 0:
                    msg = "Exported data is incorrect!";
                    title = "Export Error";
                    break;
                case 1:
                    msg = "匯出數據不正確!";
                    title = "匯出異常";
                    break;
                case 2:
                    msg = "汇出数据不正确!";
                    title = "汇出异常";
                    break;
            }
            MessageBox.Show(msg, title);
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsLoad = true;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ReadFlag = 0;

        }

        /// <summary>
        /// 匯入亂碼錯誤
        /// </summary>
        private void ImportCsvCmdError()
        {
            // Mirrors ExportCsvCmdError for the write side: the indicator is closed, the message
            // is shown, and after dismissal IsSave is set and SaveFlag is returned to 0.
            IsOpenCircularProgress(false);
            string msg = string.Empty;
            string title = string.Empty;
            switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case 0:
                    msg = "Imported data is incorrect!";
                    title = "Import Error";
                    break;
                case 1:
                    msg = "匯入數據不正確!";
                    title = "匯入異常";
                    break;
                case 2:
                    msg = "汇入数据不正确!";
                    title = "汇入异常";
                    break;
            }
            MessageBox.Show(msg, title);
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsSave = true;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.SaveFlag = 0;

        }

        /// <summary>
        /// 匯入CMD回傳結果
        /// </summary>
        /// <param name="list">CMD陣列字串</param>
        private void ImportCsvCmdProcess(string[] list)
        {
            // list[14] holds the block number of the answer, and list[15] and list[16] hold
            // further fields; all three are compared as text, so "05" and "5" do not match each
            // other. The list must have at least 17 entries. Each branch either sends the next
            // write for its block and returns, or sets flag. WriteAllProcessControl runs only when
            // flag is set, so a block number outside 1 to 8 does nothing.
            Boolean flag = false;

            if (list[14] == "1")
            {
                // With group sync enabled, the block 1 answer sends 205 code 0x3E and returns, so
                // WriteAllProcessControl is not called for this answer. Without sync, block 1 ends
                // at once.
                if (ST_Define.ptm_ValueStruct.PTM_DC_Stru.IsSyncGroupToTools)
                {
                    PTM_SendCMD205(0x3E);//將群組設定同步到螺絲
                    return;
                }

                flag = true;

            }

            if (list[14] == "2")
            {
                // Only an answer with "10" in list[16] continues block 2 with write (2, 1); any
                // other value ends the block.
                if (list[16] == "10")
                {
                    PTM_SendCMD203_WriteAll(2, 1);

                    return;
                }
                else
                {
                    flag = true;
                }
            }

            if (list[14] == "3")
            {
                // Block 3 is written in steps of ten: the next index is list[15] plus 10, so an
                // answer of "30" leads to a write at 40. The block ends only on "90" in list[15]
                // together with "10" in list[16]. A list[15] that is not a number throws from
                // Convert.ToInt32.
                if (list[15] == "90" && list[16] == "10")
                {
                    flag = true;
                }
                else
                {
                    PTM_SendCMD203_WriteAll(3, System.Convert.ToInt32(list[15]) + 10);
                    return;
                }
            }

            if (list[14] == "4")
            {
                // "05" in list[16] leads to write (4, 1); any other value ends block 4.
                if (list[16] == "05")
                {
                    PTM_SendCMD203_WriteAll(4, 1);
                    return;
                }
                else
                {
                    flag = true;
                }
            }

            // Blocks 5 and 6 end on their first answer.
            if (list[14] == "5")
            {
                flag = true;
            }
            if (list[14] == "6")
            {
                flag = true;
            }
            if (list[14] == "7")
            {
                // Block 7 advances one program at a time: an answer of "42" leads to a write at
                // 43. It ends on "99" with "01", when Write takes the value of Load before
                // WriteAllProcessControl runs.
                if (list[15] == "99" && list[16] == "01")
                {
                    Console.WriteLine("#################################### Read Program End ####################################");
                    ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Write = ST_Define.ptm_ValueStruct.PTM_Pro_Stru.Load;

                    flag = true;

                }
                else
                {
                    PTM_SendCMD203_WriteAll(7, System.Convert.ToInt32(list[15]) + 1);
                    return;
                }
            }

            if (list[14] == "8")
            {
                // The list[15] values "01", "11" and so on up to "81" each move on to the next
                // step, which is the tens digit plus one. So "31" sends (8, 4) and "81" sends (8,
                // 9). Any other value, such as "91", ends block 8.
                if (list[15] == "01")
                {
                    PTM_SendCMD203_WriteAll(8, 1);
                    return;
                }
                else if (list[15] == "11")
                {
                    PTM_SendCMD203_WriteAll(8, 2);
                    return;
                }
                else if (list[15] == "21")
                {
                    PTM_SendCMD203_WriteAll(8, 3);
                    return;
                }
                else if (list[15] == "31")
                {
                    PTM_SendCMD203_WriteAll(8, 4);
                    return;
                }
                else if (list[15] == "41")
                {
                    PTM_SendCMD203_WriteAll(8, 5);
                    return;
                }
                else if (list[15] == "51")
                {
                    PTM_SendCMD203_WriteAll(8, 6);
                    return;
                }
                else if (list[15] == "61")
                {
                    PTM_SendCMD203_WriteAll(8, 7);
                    return;
                }
                else if (list[15] == "71")
                {
                    PTM_SendCMD203_WriteAll(8, 8);
                    return;
                }
                else if (list[15] == "81")
                {
                    PTM_SendCMD203_WriteAll(8, 9);
                    return;
                }
                else
                {
                    flag = true;
                }
            }
            // flag is set only by branches that end a block, so WriteAllProcessControl is never
            // called while a block still has steps to send.
            if (flag)
            {
                WriteAllProcessControl();
            }
        }

        /// <summary>
        /// 設定匯出CMD回傳結果
        /// </summary>
        /// <param name="list">CMD陣列字串</param>
        private void ExportCsvCmdProcess(string[] list)
        {
            // list[14] is parsed with Convert.ToInt32, so "02" and "2" both reach case 2, unlike
            // the text match used on import; a non-numeric value throws FormatException. Cases
            // that do not return fall through to ReadAllProcessControl. Block numbers with no
            // case, such as 1, 5 and 6, also go straight to ReadAllProcessControl.
            switch (System.Convert.ToInt32(list[14]))
            {
                case 2:
                    // A block 2 answer with "10" in list[16] requests the tool MAC data starting
                    // at 0x01; any other value ends block 2.
                    if (list[16] == "10")
                    {
                        SendCMD204_ToolMac(0x01);
                        return;
                    }
                    break;
                case 3:
                    // Block 3 is read in steps of ten: an answer of 20 requests 30. At 90 or
                    // above, the block ends.
                    if (System.Convert.ToInt32(list[15]) < 90)
                    {
                        SendCMD204_SEQReadAll(System.Convert.ToInt32(list[15]) + 10);
                        return;
                    }
                    break;
                case 4:
                    // A list[15] below 6 requests barcode data starting at 0x01; 6 or above ends
                    // block 4.
                    if (System.Convert.ToInt32(list[15]) < 6)
                    {
                        SendCMD204_Barcode(0x01);
                        return;
                    }
                    break;
                case 7:
                    // Below 99 the method returns without sending anything or calling
                    // ReadAllProcessControl. Only an answer of 99 or above moves the read on.
                    if (System.Convert.ToInt32(list[15]) < 99)
                    {
                        return;
                    }
                    break;
                case 8:
                    // Block 8 follows the same rule with 91 as the limit: lower values return
                    // silently, and 91 or above moves on to ReadAllProcessControl.
                    if (System.Convert.ToInt32(list[15]) < 91)
                    {
                        return;
                    }
                    break;
            }
            ReadAllProcessControl();
        }



        #endregion
    }
}
