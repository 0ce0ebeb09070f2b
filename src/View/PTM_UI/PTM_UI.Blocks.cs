using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.Dedicated;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Src.View.PTM_UI
{
    public partial class PTM_UI
    {
        /// <summary>Seconds without any frame after a command before the link counts as lost.</summary>
        private const int ReplyTimeoutSec = 3;
        /// <summary>A reset is finished by this many heartbeats, or failed after ResetWaitSec.</summary>
        private const int ResetWaitReqCount = 1;
        /// <summary>
        /// Measured against ResetStartTime in ResetProcess; once 30 s pass without the heartbeat
        /// count reaching ResetWaitReqCount, the reset fails and LinkFailed closes the link.
        /// </summary>
        private const int ResetWaitSec = 30;
        /// <summary>A read, write, export or import still running after this long is given up.</summary>
        private const int BusyTimeoutSec = 120;
        /// <summary>
        /// Subfolder of Application.StartupPath; CheckAutoSaveToCSV creates its files here and
        /// LatestCsv looks here for the newest one.
        /// </summary>
        private const string FastenFolderName = "PTM_FastenData";

        /// <summary>True between Edit and Quit: the controller is in setting mode.</summary>
        private bool editMode;
        /// <summary>Set when the authority dialog unlocks the page; Edit goes on only then.</summary>
        private bool signedIn;
        /// <summary>Text of the running read/write/export/import/reset, or null when idle.</summary>
        private string busyText;
        /// <summary>
        /// Set by StartBusy; PTM_RefreshUI gives the job up once BusyTimeoutSec has passed since
        /// this time without IsLoad or IsSave being raised.
        /// </summary>
        private DateTime busyStart;
        /// <summary>
        /// Stops a nested refresh. The modal message box in LinkFailed keeps the window's messages
        /// flowing, so the timer can call PTM_RefreshUI again before the first call returns; that
        /// nested call returns at once.
        /// </summary>
        private bool inRefresh;
        /// <summary>
        /// True between ToolMacScan(true) and ToolMacScan(false). While it is set, the scan list is
        /// redrawn on every 12th refresh, which is about every 480 ms at 40 ms per tick.
        /// </summary>
        private bool scanning;
        /// <summary>
        /// Advances only while scanning, because the &amp;&amp; in PTM_RefreshUI skips the
        /// increment otherwise.
        /// </summary>
        private int refreshTick;
        /// <summary>
        /// The status and MAC text last drawn. ShowScanList skips the redraw when nothing has
        /// changed; ToolMacScan clears it so the first redraw after a start or stop always happens.
        /// </summary>
        private string lastScanText = "";

        /// <summary>The DATA200 rows shown in the grid, in arrival order; also what the CSV gets.</summary>
        private readonly List<string[]> dataRows = new List<string[]>();
        /// <summary>
        /// The shared list object the rows were last taken from. If V replaces the list,
        /// AddPendingRows starts counting from 0 again.
        /// </summary>
        private List<string[]> shownList;
        /// <summary>
        /// Entries of shownList already handled, null entries included.
        /// </summary>
        private int rowsShown;
        /// <summary>
        /// Leading part of dataRows already in the CSV. CheckAutoSaveToCSV appends
        /// dataRows[rowsSaved..] and moves this forward only after the write succeeds.
        /// </summary>
        private int rowsSaved;
        /// <summary>
        /// Null until the first save after ClearFastenData, so each connection gets a file of its
        /// own.
        /// </summary>
        private string csvFile;
        /// <summary>
        /// Saving waits until this time after a failed write; MinValue means there is no wait.
        /// </summary>
        private DateTime csvRetryAt = DateTime.MinValue;

        #region Block fields
        /// <summary>One row of a block grid: a value of ST_Define.ptm_ValueStruct.</summary>
        private sealed class Field
        {
            public readonly string Name;
            /// <summary>
            /// Called on every ShowBlock, so the grid always shows the value as it is at that
            /// moment.
            /// </summary>
            public readonly Func<string> Get;
            /// <summary>Null for a read-only row.</summary>
            public readonly Action<string> Set;
            /// <summary>
            /// Text for the grid's third column, worked out again on every ShowBlock; a null
            /// delegate gives an empty cell.
            /// </summary>
            public readonly Func<string> Info;
            /// <summary>A parameter of the read request: editable whenever the page is idle.</summary>
            public bool Request;

            public Field(string name, Func<string> get, Action<string> set = null, Func<string> info = null)
            {
                Name = name;
                Get = get;
                Set = set;
                Info = info;
            }
        }

        /// <summary>Built by the constructor; the rows read and write the values only when used.</summary>
        private readonly List<Field>[] blockFields;

        /// <summary>
        /// A missing dictionary, a missing key and a null value all give "", so no grid cell and no
        /// BarcodeInfo part is ever null.
        /// </summary>
        private static string Item(Dictionary<int, string> dict, int key)
        {
            return dict != null && dict.TryGetValue(key, out string value) ? value ?? "" : "";
        }

        /// <summary>A row bound to dict()[key]; dict is looked up each time, as SetForm may replace it.</summary>
        private static Field DictField(string name, Func<Dictionary<int, string>> dict, int key, Func<string> info = null)
        {
            // The setter writes only when the dictionary exists; with a null dictionary the edited
            // value is dropped.
            return new Field(name, () => Item(dict(), key), v => { var d = dict(); if (d != null) d[key] = v; }, info);
        }

        /// <summary>
        /// Slot 0 stays null so that blocks 1..8 line up with block_dataGridView, blockStatus_label
        /// and block_checkBox, which are all indexed by bk. The order of rows in a list is the
        /// grid's row order. ApplyBlock relies on it: in block 3, StartSEQ is row 0 and UseSEQ row
        /// 1; in block 7, Load is row 0; in block 4, the barcodes are rows 0..8.
        /// </summary>
        private List<Field>[] BuildFields()
        {
            var f = new List<Field>[9];
            for (int bk = 1; bk <= 8; bk++) f[bk] = new List<Field>();

            // Block 1 starts with the editable rows of PTM_DC_Stru. It ends with eight rows from
            // PTM_DI_Stru that have no setter, which UpdateCommandBar keeps refreshing. The C1..C5
            // rows are combined into SyncToolCycle by ApplyBlock.
            f[1].AddRange(new[]
            {
                new Field(T("SEQ start", "起始工序", "起始工序"), () => V.PTM_DC_Stru.SSeq, v => V.PTM_DC_Stru.SSeq = v),
                new Field(T("SEQ end", "結束工序", "结束工序"), () => V.PTM_DC_Stru.ESeq, v => V.PTM_DC_Stru.ESeq = v),
                new Field(T("Gate mode", "閘道模式", "闸道模式"), () => V.PTM_DC_Stru.GateMode, v => V.PTM_DC_Stru.GateMode = v),
                new Field(T("Device ID", "設備編號", "设备编号"), () => V.PTM_DC_Stru.DeviceID, v => V.PTM_DC_Stru.DeviceID = v),
                new Field(T("Ext SEQ control", "外部工序控制", "外部工序控制"), () => V.PTM_DC_Stru.ExtSeqCtrl, v => V.PTM_DC_Stru.ExtSeqCtrl = v),
                new Field(T("Operation mode", "操作模式", "操作模式"), () => V.PTM_DC_Stru.OperationMode, v => V.PTM_DC_Stru.OperationMode = v),
                new Field(T("Data port", "資料埠", "资料埠"), () => V.PTM_DC_Stru.DataPort, v => V.PTM_DC_Stru.DataPort = v),
                new Field("OKALL", () => V.PTM_DC_Stru.OKALL, v => V.PTM_DC_Stru.OKALL = v),
                new Field(T("Password", "密碼", "密码"), () => V.PTM_DC_Stru.Password, v => V.PTM_DC_Stru.Password = v),
                new Field(T("Product No.", "產品編號", "产品编号"), () => V.PTM_DC_Stru.ProductNo, v => V.PTM_DC_Stru.ProductNo = v),
                new Field(T("OKALL stop", "OKALL 停止", "OKALL 停止"), () => V.PTM_DC_Stru.OKALLStop, v => V.PTM_DC_Stru.OKALLStop = v),
                new Field(T("NG stop", "NG 停止", "NG 停止"), () => V.PTM_DC_Stru.NGStop, v => V.PTM_DC_Stru.NGStop = v),
                new Field(T("Sync program start", "同步程序起始", "同步程序起始"), () => V.PTM_DC_Stru.SyncProgramStart, v => V.PTM_DC_Stru.SyncProgramStart = v),
                new Field(T("Sync tool start", "同步工具起始", "同步电批起始"), () => V.PTM_DC_Stru.SyncToolStart, v => V.PTM_DC_Stru.SyncToolStart = v),
                new Field(T("Sync tool end", "同步工具結束", "同步电批结束"), () => V.PTM_DC_Stru.SyncToolEnd, v => V.PTM_DC_Stru.SyncToolEnd = v),
                new Field(T("Sync tool C1", "同步工具 C1", "同步电批 C1"), () => V.PTM_DC_Stru.SyncToolC1, v => V.PTM_DC_Stru.SyncToolC1 = v, () => "0 / 1"),
                new Field(T("Sync tool C2", "同步工具 C2", "同步电批 C2"), () => V.PTM_DC_Stru.SyncToolC2, v => V.PTM_DC_Stru.SyncToolC2 = v, () => "0 / 1"),
                new Field(T("Sync tool C3", "同步工具 C3", "同步电批 C3"), () => V.PTM_DC_Stru.SyncToolC3, v => V.PTM_DC_Stru.SyncToolC3 = v, () => "0 / 1"),
                new Field(T("Sync tool C4", "同步工具 C4", "同步电批 C4"), () => V.PTM_DC_Stru.SyncToolC4, v => V.PTM_DC_Stru.SyncToolC4 = v, () => "0 / 1"),
                new Field(T("Sync tool C5", "同步工具 C5", "同步电批 C5"), () => V.PTM_DC_Stru.SyncToolC5, v => V.PTM_DC_Stru.SyncToolC5 = v, () => "0 / 1"),
                new Field(T("Device type", "設備類型", "设备类型"), () => V.PTM_DI_Stru.DeviceType),
                new Field(T("Device SN", "設備序號", "设备序号"), () => V.PTM_DI_Stru.DeviceSN),
                new Field(T("Controller version", "控制器版本", "控制器版本"), () => V.PTM_DI_Stru.DeviceVer),
                new Field(T("MCB version", "MCB 版本", "MCB 版本"), () => V.PTM_DI_Stru.MCBVer),
                new Field(T("CCB version", "CCB 版本", "CCB 版本"), () => V.PTM_DI_Stru.CCBVer),
                new Field(T("SD card", "SD 卡", "SD 卡"), () => V.PTM_DI_Stru.SDcard),
                new Field(T("Tool SN", "工具序號", "电批序号"), () => V.PTM_DI_Stru.ToolSN),
                new Field(T("BLE status", "藍牙狀態", "蓝牙状态"), () => V.PTM_DI_Stru.BleStatus)
            });

            // Rows T01..T19 map to MacList keys 1..19, the range that EnsureCollections creates.
            for (int i = 1; i <= 19; i++)
                f[2].Add(DictField("T" + i.ToString("00"), () => V.PTM_CMDStru.MacList, i));

            // Request rows stay editable while the page is idle, even outside edit mode, because
            // Read_Click stores them (ApplyOrTell(3, true)) before the read goes out.
            f[3].Add(new Field(T("Start SEQ", "起始工序", "起始工序"), () => V.PTM_ASL_Stru.StartSEQ, v => V.PTM_ASL_Stru.StartSEQ = v) { Request = true });
            f[3].Add(new Field(T("SEQ count", "工序數量", "工序数量"), () => V.PTM_ASL_Stru.UseSEQ, v => V.PTM_ASL_Stru.UseSEQ = v) { Request = true });
            // PT01..PT99 map to P_T_Group keys 1..99.
            for (int i = 1; i <= 99; i++)
                f[3].Add(DictField("PT" + i.ToString("00"), () => V.PTM_ASL_Stru.P_T_Group, i));

            for (int i = 1; i <= 9; i++)
            {
                // A copy for the info lambda. A for-loop variable is shared by all iterations, so
                // capturing i would make every row show barcode 10.
                int n = i;
                f[4].Add(DictField(T("Barcode", "條碼", "条码") + n.ToString("00"), () => V.PTM_CMDStru.BarcodeList, n, () => BarcodeInfo(n)));
            }

            // Block 5 rows: group in use, then Pins 1, SEQ 1, Pins 2, SEQ 2 … up to group 5, then
            // two read-only rows for the group in use.
            f[5].Add(new Field(T("Group in use", "使用組別", "使用组别"), () => V.PTM_Ext_Stru.InputCurrGroup, v => V.PTM_Ext_Stru.InputCurrGroup = v));
            for (int i = 1; i <= 5; i++)
            {
                f[5].Add(DictField(T("Pins ", "腳位 ", "脚位 ") + i, () => V.PTM_Ext_Stru.InputPinAllList, i));
                f[5].Add(DictField(T("SEQ ", "工序 ", "工序 ") + i, () => V.PTM_Ext_Stru.InputSeqAllList, i));
            }
            f[5].Add(new Field(T("Pins of group in use", "使用組別腳位", "使用组别脚位"), () => V.PTM_Ext_Stru.InputPinValue));
            f[5].Add(new Field(T("SEQ of group in use", "使用組別工序", "使用组别工序"), () => V.PTM_Ext_Stru.InputSeqValue));

            // Block 6 has the same layout as block 5, but with output pins only and no SEQ rows.
            f[6].Add(new Field(T("Group in use", "使用組別", "使用组别"), () => V.PTM_Ext_Stru.OutputCurrGroup, v => V.PTM_Ext_Stru.OutputCurrGroup = v));
            for (int i = 1; i <= 5; i++)
                f[6].Add(DictField(T("Pins ", "腳位 ", "脚位 ") + i, () => V.PTM_Ext_Stru.OutputPinAllList, i));
            f[6].Add(new Field(T("Pins of group in use", "使用組別腳位", "使用组别脚位"), () => V.PTM_Ext_Stru.OutputPinValue));

            // Block 7 holds one program; Load is a request row, so it can be changed and applied
            // before a read even outside edit mode.
            f[7].AddRange(new[]
            {
                new Field(T("Program to read", "讀取程序", "读取程序"), () => V.PTM_Pro_Stru.Load, v => V.PTM_Pro_Stru.Load = v) { Request = true },
                new Field(T("Program to write", "寫入程序", "写入程序"), () => V.PTM_Pro_Stru.Write, v => V.PTM_Pro_Stru.Write = v),
                new Field(T("Program name", "程序名稱", "程序名称"), () => V.PTM_Pro_Stru.ProgramName, v => V.PTM_Pro_Stru.ProgramName = v),
                new Field(T("Alarm time", "警報時間", "警报时间"), () => V.PTM_Pro_Stru.AlarmTime, v => V.PTM_Pro_Stru.AlarmTime = v),
                new Field(T("Screw count", "螺絲數量", "螺丝数量"), () => V.PTM_Pro_Stru.ScrewCount, v => V.PTM_Pro_Stru.ScrewCount = v),
                new Field(T("Force", "扭力", "扭力"), () => V.PTM_Pro_Stru.Force, v => V.PTM_Pro_Stru.Force = v),
                new Field(T("Impacts", "衝擊次數", "冲击次数"), () => V.PTM_Pro_Stru.Impacts, v => V.PTM_Pro_Stru.Impacts = v),
                new Field(T("Limit", "誤差範圍", "误差范围"), () => V.PTM_Pro_Stru.Limit, v => V.PTM_Pro_Stru.Limit = v),
                new Field(T("Ignore threshold", "忽略力", "忽略力"), () => V.PTM_Pro_Stru.IgnoreThread, v => V.PTM_Pro_Stru.IgnoreThread = v),
                new Field(T("Prefastening", "預鎖力", "预锁力"), () => V.PTM_Pro_Stru.Prefastening, v => V.PTM_Pro_Stru.Prefastening = v),
                new Field(T("Reverse threshold", "反鎖力", "反锁力"), () => V.PTM_Pro_Stru.RevThread, v => V.PTM_Pro_Stru.RevThread = v)
            });

            // Rows P01..P99 map to ProgramNameList keys 1..99.
            for (int i = 1; i <= 99; i++)
                f[8].Add(DictField("P" + i.ToString("00"), () => V.PTM_CMDStru.ProgramNameList, i));
            return f;
        }

        /// <summary>The decoded parts of BarcodeList[num], as SetBarcodeData stored them.</summary>
        private string BarcodeInfo(int num)
        {
            // Missing entries show as empty parts, so an unread barcode still gets its labels with
            // empty values.
            return T("SEQ ", "工序 ", "工序 ") + Item(V.PTM_CMDStru.BarcodeSEQ, num)
                + T("  Prog ", "  程序 ", "  程序 ") + Item(V.PTM_CMDStru.BarcodeProgram, num)
                + T("  Tool ", "  工具 ", "  电批 ") + Item(V.PTM_CMDStru.BarcodeTool, num)
                + "  " + Item(V.PTM_CMDStru.BarcodeMaskData, num);
        }
        #endregion

        #region Collections
        /// <summary>
        /// Adds only the keys in from..to that are missing and never overwrites a value. It creates
        /// the dictionary when it is null, which is why the field is passed by ref. For example,
        /// from 0 to 19 gives 20 keys.
        /// </summary>
        private static void Ensure<T>(ref Dictionary<int, T> dict, int from, int to, Func<T> make)
        {
            if (dict == null) dict = new Dictionary<int, T>();
            for (int i = from; i <= to; i++)
            {
                if (!dict.ContainsKey(i)) dict[i] = make();
            }
        }

        /// <summary>
        /// Only null is replaced; an empty string is kept as it is.
        /// </summary>
        private static string Default(string value, string fallback)
        {
            return value ?? fallback;
        }

        /// <summary>
        /// Creates the collections and strings of ST_Define.ptm_ValueStruct that the controller
        /// reads or indexes before any answer has filled them. Existing entries are kept.
        /// </summary>
        private void EnsureCollections()
        {
            // Every barcode needs at least the 11 characters SetBarcodeData cuts: SEQ, program,
            // tool and mask.
            Ensure(ref V.PTM_CMDStru.MacList, 1, 19, () => "");
            // Starts at key 0, unlike MacList, so it holds 20 entries.
            Ensure(ref V.PTM_CMDStru.MacScanList, 0, 19, () => "");
            Ensure(ref V.PTM_CMDStru.BarcodeList, 1, 9, () => "00000000000");
            Ensure(ref V.PTM_CMDStru.BarcodeTextData, 1, 9, () => "");
            Ensure(ref V.PTM_CMDStru.BarcodeSEQ, 1, 9, () => "");
            Ensure(ref V.PTM_CMDStru.BarcodeProgram, 1, 9, () => "");
            Ensure(ref V.PTM_CMDStru.BarcodeTool, 1, 9, () => "");
            Ensure(ref V.PTM_CMDStru.BarcodeMaskData, 1, 9, () => "");
            // Keys 1..8 are steps, not block numbers (see SetSwitch); Export writes all eight
            // through the indexer.
            Ensure(ref V.PTM_CMDStru.SwitchButtonList, 1, 8, () => false);
            // One empty PTM_Program for each program number 1..99.
            Ensure(ref V.PTM_CMDStru.ProgramList, 1, 99, () => new PTM_Program
            {
                Load = "", Write = "", ProgramName = "", AlarmTime = "", ScrewCount = "", Force = "", Impacts = "",
                Limit = "", IgnoreThread = "", Prefastening = "", RevThread = ""
            });
            Ensure(ref V.PTM_CMDStru.ProgramNameList, 1, 99, () => "");
            Ensure(ref V.PTM_ASL_Stru.P_T_Group, 1, 99, () => "");
            Ensure(ref V.PTM_Ext_Stru.InputPinAllList, 1, 5, () => "");
            Ensure(ref V.PTM_Ext_Stru.InputSeqAllList, 1, 5, () => "");
            Ensure(ref V.PTM_Ext_Stru.InputPinSingChar, 1, 7, () => "");
            Ensure(ref V.PTM_Ext_Stru.InputSeqSingChar, 1, 7, () => "");
            Ensure(ref V.PTM_Ext_Stru.OutputPinAllList, 1, 5, () => "");
            Ensure(ref V.PTM_Ext_Stru.OutputPinSingChar, 1, 6, () => "");

            V.PTM_CMDStru.CurrSelBarcodeSeq = Default(V.PTM_CMDStru.CurrSelBarcodeSeq, "");
            // The defaults 01 and 10 pass ApplyBlock's SEQ check: 1 + 10 = 11, which is at most
            // 100.
            V.PTM_ASL_Stru.StartSEQ = Default(V.PTM_ASL_Stru.StartSEQ, "01");
            V.PTM_ASL_Stru.UseSEQ = Default(V.PTM_ASL_Stru.UseSEQ, "10");
            V.PTM_Ext_Stru.InputCurrGroup = Default(V.PTM_Ext_Stru.InputCurrGroup, "1");
            V.PTM_Ext_Stru.InputGroup = Default(V.PTM_Ext_Stru.InputGroup, "1");
            V.PTM_Ext_Stru.OutputCurrGroup = Default(V.PTM_Ext_Stru.OutputCurrGroup, "1");
            V.PTM_Ext_Stru.OutputGroup = Default(V.PTM_Ext_Stru.OutputGroup, "1");
            V.PTM_Pro_Stru.Load = Default(V.PTM_Pro_Stru.Load, "01");
            V.PTM_Pro_Stru.Write = Default(V.PTM_Pro_Stru.Write, "01");
            V.PTM_Pro_Stru.ProgramName = Default(V.PTM_Pro_Stru.ProgramName, "");
            V.PTM_DataLog_Stru.Barcode = Default(V.PTM_DataLog_Stru.Barcode, "");
            V.DataLogStru.FastenTrendSetting = Default(V.DataLogStru.FastenTrendSetting, TrendTimeText);
            // Created here so that AddPendingRows and the controller always have a list to work
            // with.
            if (V.PTM_CtrlProc_Stru.DataGridValueInfoList == null)
                V.PTM_CtrlProc_Stru.DataGridValueInfoList = new List<string[]>();
        }
        #endregion

        #region Members the main window calls
        /// <summary>
        /// Called when the page is put on screen: creates the shared collections, hosts the
        /// fastening display and shows the current values.
        /// </summary>
        public void SetForm()
        {
            // Must run before ShowBlock, because the Field getters index these dictionaries.
            EnsureCollections();

            PTM_FastenUI_Pattern01 fasten = PTM_FastenUI_Pattern01.Instance();
            // Adds the shared display only when another container holds it; adding a control to a
            // new parent moves it out of the old one.
            if (fasten.Parent != fasten_panel) fasten_panel.Controls.Add(fasten);
            fasten.SetLanguage(Language);

            // On the first showing the first trend setting is picked; after that the current
            // choice is written back to V.
            if (trend_comboBox.SelectedIndex < 0) trend_comboBox.SelectedIndex = 0;
            else V.DataLogStru.FastenTrendSetting = trend_comboBox.Text;
            syncTools_checkBox.Checked = V.PTM_DC_Stru.IsSyncGroupToTools;

            for (int bk = 1; bk <= 8; bk++) ShowBlock(bk);
            // The page is locked every time it is shown; SetPageCommandBarInit then updates the
            // buttons.
            ShowLockStatus(true);
            SetPageCommandBarInit();
        }

        /// <summary>
        /// Puts the command bar in its not-ready state: every command off, Edit off (which the
        /// controller reads as "editing", so it answers nothing until the page is ready again).
        /// </summary>
        public void SetPageCommandBarInit()
        {
            // No command can start until ReadFinished sets IsUpdateCommandBarFlag; ReadFinished or
            // Quit turns Edit back on.
            editMode = false;
            busyText = null;
            scanning = false;
            PTM_Edit_buttonX.Enabled = false;
            UpdateButtons();

            PTM_Log_checkBox.Visible = V.PTM_CMDStru.LogVisible;
            PTM_Log_checkBox.Checked = V.PTM_CMDStru.LogCheck;
            ShowIdentity();
        }

        /// <summary>Clears the totals of the data page (the main window selects the data tab first).</summary>
        public void SetDataPageTotalFieldInit()
        {
            // Zeroes the counters that UpdateFastenDisplay copies to the labels on every tick.
            V.PTM_DataLog_Stru.OK_Count = 0;
            V.PTM_DataLog_Stru.NG_Count = 0;
            V.PTM_DataLog_Stru.OKALL_Count = 0;
            V.PTM_DataLog_Stru.NGP = 0;
            SetText(ok_label, "0");
            SetText(ng_label, "0");
            SetText(okAll_label, "0");
            SetText(ngPercent_label, "0");
            SetText(state_textBox, T("Not connected", "未連線", "未连线"));
            SetText(toolStatus_textBox, "");
        }

        /// <summary>
        /// Called once the port or socket is open: shows the page, clears the fastening data, and
        /// starts the read of the controller.
        /// </summary>
        public void ConnectedSetting()
        {
            EnsureCollections();
            MainController.Instance().PTM_SetForm();

            SetPageCommandBarInit();
            ShowLockStatus(true);
            // Clears flags left over from an earlier connection, so FinishLoadSave and
            // CommunicationCheck do not act on stale state. The watchdog stays off until
            // SendCmdCheckEnable is set again.
            V.PTM_CMDStru.CurrSelBarcodeSeqFlag = false;
            V.PTM_CMDStru.IsExportCSVConfigFlag = false;
            V.PTM_CMDStru.IsImportCSVConfigFlag = false;
            V.PTM_CtrlProc_Stru.SendCmdCheckEnable = false;
            // Gives V a new, empty row list and starts a new CSV file.
            ClearFastenData();
            for (int bk = 1; bk <= 8; bk++) SetBlockStatus(bk, T("Not read", "未讀取", "未读取"), System.Drawing.SystemColors.ControlText);
            SetText(state_textBox, T("Reading controller...", "讀取控制器中...", "读取控制器中..."));

            SmartTools_Form form = SmartTools_Form.Instance();
            // Switches the main window's side navigation to the communication page.
            form.sideNav1.SelectedItem = form.Comm_sideNavItem;
            V.PTM_DataLog_Stru.LastAutoSaveWriteTime = DateTime.Now;
            // Starts the start-up read; its end shows up as IsReadFishishFlag, which PTM_RefreshUI
            // handles through ReadFinished.
            MainController.Instance().CMDStart();
        }

        /// <summary>
        /// Called every 40 ms by the main window: finishes a reset, watches for lost replies, adds
        /// new DATA200 rows, and keeps the command bar and the fastening display current.
        /// </summary>
        public void PTM_RefreshUI()
        {
            // The flag is cleared in finally, so a return or an exception does not leave
            // refreshing blocked.
            if (inRefresh) return;
            inRefresh = true;
            try
            {
                // While a reset runs, nothing else is handled in a tick: no watchdog, no rows and
                // no buttons.
                if (V.PTM_CtrlProc_Stru.IsResetRunning)
                {
                    SetText(state_textBox, T("Resetting...", "重置中...", "重置中..."));
                    ResetProcess();
                    return;
                }
                // Once the link has been declared lost, the rest of this tick is skipped.
                if (CommunicationCheck()) return;

                AddPendingRows();

                // Runs once per start-up read, because ReadFinished raises IsUpdateCommandBarFlag
                // and the condition then fails.
                if (V.PTM_CtrlProc_Stru.IsReadFishishFlag && !V.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag)
                    ReadFinished();

                if (V.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag)
                    UpdateCommandBar();
                UpdateFastenDisplay();

                // The busy timeout is checked only when neither end flag is up. For example, a
                // Read still waiting 121 s after StartBusy is given up by GiveUpBusy.
                if (V.PTM_CtrlProc_Stru.IsLoad || V.PTM_CtrlProc_Stru.IsSave)
                    FinishLoadSave();
                else if (busyText != null && (DateTime.Now - busyStart).TotalSeconds > BusyTimeoutSec)
                    GiveUpBusy();

                trend_panel.RefreshIfDirty();
                // Pre-increment, so the list is redrawn on ticks 12, 24, 36 and so on while
                // scanning.
                if (scanning && ++refreshTick % 12 == 0) ShowScanList();
            }
            finally
            {
                inRefresh = false;
            }
        }

        /// <summary>Appends the rows not yet saved to this connection's CSV file.</summary>
        public void CheckAutoSaveToCSV()
        {
            // Returns without writing when auto-save is off, when there are no unsaved rows, or
            // while the pause after a failed write is still running.
            if (!autoSave_checkBox.Checked || rowsSaved >= dataRows.Count || DateTime.Now < csvRetryAt) return;
            try
            {
                // The byte order mark goes only at the start of a new file; appending to a
                // non-empty file writes none.
                var encoding = new UTF8Encoding(true);
                if (csvFile == null)
                {
                    string folder = Path.Combine(Application.StartupPath, FastenFolderName);
                    Directory.CreateDirectory(folder);
                    // A name stamped to the second when the first save of this connection happens.
                    csvFile = Path.Combine(folder, "PTM_FastenData_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv");
                    // The header row is written once, when the file is created.
                    File.WriteAllText(csvFile, CsvLine(DataHeaders()), encoding);
                }
                var text = new StringBuilder();
                // For example, with rowsSaved 5 and 8 rows, rows 5, 6 and 7 are written in a
                // single append and rowsSaved becomes 8.
                for (int i = rowsSaved; i < dataRows.Count; i++) text.Append(CsvLine(dataRows[i]));
                File.AppendAllText(csvFile, text.ToString(), encoding);
                // Reached only after the append succeeds; on failure rowsSaved stays where it was,
                // so the same rows are tried again.
                rowsSaved = dataRows.Count;
                V.PTM_DataLog_Stru.LastAutoSaveFileName = csvFile;
                V.PTM_DataLog_Stru.LastAutoSaveDataGridViewCount = rowsSaved;
                V.PTM_DataLog_Stru.LastAutoSaveWriteTime = DateTime.Now;
                SetText(csv_label, Path.GetFileName(csvFile));
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // The file is held open elsewhere: the rows wait for the next try.
                csvRetryAt = DateTime.Now.AddSeconds(2);
                // The status label shows the pause until a later save succeeds and writes the file
                // name back.
                SetText(csv_label, T("CSV file in use, saving paused", "CSV 檔案使用中，暫停存檔", "CSV 档案使用中，暂停存档"));
            }
        }

        /// <summary>
        /// True when the fastening CSV (this connection's, or the newest in the folder) is not
        /// held open by another program; otherwise tells the user and returns false.
        /// </summary>
        public bool IsCloseFastenFile()
        {
            // Prefers this connection's file and otherwise falls back to the most recently written
            // CSV in the folder.
            string file = csvFile != null && File.Exists(csvFile) ? csvFile : LatestCsv();
            if (!new FileManagement().FileIsOpen(file)) return true;
            MessageBox.Show(T("The fastening data file is in use, please close it first.\n",
                              "鎖附數據檔案使用中，請先關閉檔案。\n",
                              "锁附数据档案使用中，请先关闭档案。\n") + file,
                            T("Loading error", "載入錯誤", "载入错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        private static string LatestCsv()
        {
            string folder = Path.Combine(Application.StartupPath, FastenFolderName);
            if (!Directory.Exists(folder)) return null;
            // Picks the newest file by last write time; returns null when the folder has no CSV
            // files.
            return new DirectoryInfo(folder).GetFiles("*.csv").OrderByDescending(f => f.LastWriteTime).Select(f => f.FullName).FirstOrDefault();
        }

        private static string CsvLine(IEnumerable<string> values)
        {
            return string.Join(",", values.Select(v =>
            {
                v = v ?? "";
                // Quotes a value that holds a comma, quote or line break and doubles its quotes.
                // For example, 1,2 becomes "1,2" and a"b becomes "a""b". Every line ends with
                // CRLF.
                return v.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + v.Replace("\"", "\"\"") + "\"" : v;
            })) + "\r\n";
        }

        /// <summary>
        /// Adds a point to the trend chart. Called from the receiving thread; caption is the trend
        /// setting and value the number to plot. A false increase starts the chart over.
        /// </summary>
        public void SetChart1Increase(string caption, string value, bool increase)
        {
            // Clearing before the add makes the new value the first point of a fresh series.
            if (!increase) trend_panel.Clear();
            // Parsed with the invariant culture, so "1.5" is read the same on any system. Text
            // that is not a number adds no point, though a false increase still clears the chart.
            if (double.TryParse((value ?? "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
                trend_panel.Add(caption, number);
        }
        #endregion

        #region Members the controller and the authority dialog call
        /// <summary>
        /// The Read* members only redraw one block's grid from the current values; block 1 also
        /// refreshes the sync check box.
        /// </summary>
        public void ReadConrollerList()
        {
            ShowBlock(1);
            syncTools_checkBox.Checked = V.PTM_DC_Stru.IsSyncGroupToTools;
        }
        public void ReadToolMacList() => ShowBlock(2);
        public void ReadSeqList() => ShowBlock(3);
        public void ReadBarcodeList() => ShowBlock(4);
        public void ReadExtInputList() => ShowBlock(5);
        public void ReadExtOutputList() => ShowBlock(6);
        public void ReadProgramList() => ShowBlock(7);
        public void ReadProgNameList() => ShowBlock(8);

        /// <summary>
        /// The Success members only set the block's status label: green or red text with the time,
        /// chosen by ok and by read versus write.
        /// </summary>
        public void ConrollerReadSuccess(bool ok) => BlockResult(1, ok, false);
        public void ToolMacReadSuccess(bool ok) => BlockResult(2, ok, false);
        public void SeqReadSuccess(bool ok) => BlockResult(3, ok, false);
        public void BarcodeReadSuccess(bool ok) => BlockResult(4, ok, false);
        public void ExtInputReadSuccess(bool ok) => BlockResult(5, ok, false);
        public void ExtOutputReadSuccess(bool ok) => BlockResult(6, ok, false);
        public void ProgramReadSuccess(bool ok) => BlockResult(7, ok, false);
        public void ProgNameReadSuccess(bool ok) => BlockResult(8, ok, false);

        public void ConrollerWriteSuccess(bool ok) => BlockResult(1, ok, true);
        public void ToolMacWriteSuccess(bool ok) => BlockResult(2, ok, true);
        public void SeqWriteSuccess(bool ok) => BlockResult(3, ok, true);
        public void BarcodeWriteSuccess(bool ok) => BlockResult(4, ok, true);
        public void ExtInputWriteSuccess(bool ok) => BlockResult(5, ok, true);
        public void ExtOutputWriteSuccess(bool ok) => BlockResult(6, ok, true);
        public void ProgramWriteSuccess(bool ok) => BlockResult(7, ok, true);
        public void ProgNameWriteSuccess(bool ok) => BlockResult(8, ok, true);

        /// <summary>Locked: Edit asks for a login first. Unlocking goes through the authority dialog.</summary>
        public void SetLockStatus(bool lockStatus)
        {
            // Unlike ShowLockStatus, this also updates the buttons, because the lock change can
            // enable or disable commands.
            ShowLockStatus(lockStatus);
            UpdateButtons();
        }

        /// <summary>SetLockStatus without UpdateButtons, for callers that run SetPageCommandBarInit, which updates them.</summary>
        private void ShowLockStatus(bool lockStatus)
        {
            V.CommBarStru.LockStatus = lockStatus;
            // Set only when unlocking; locking leaves it alone, and Edit_Click works it out again
            // from LockStatus before opening the dialog.
            if (!lockStatus) signedIn = true;
            lock_button.Text = lockStatus ? T("Unlock", "解鎖", "解锁") : T("Lock", "上鎖", "上锁");
            lock_button.ForeColor = lockStatus ? System.Drawing.Color.Red : System.Drawing.Color.Green;
        }

        /// <summary>Enables the commands the current identity and lock state allow.</summary>
        public void AuthorityUpdate()
        {
            ShowIdentity();
            UpdateButtons();
        }

        private void ShowIdentity()
        {
            identity_textBox.Text = V.PTM_Aut_Stru.Identity ?? "";
            nickName_textBox.Text = V.PTM_Aut_Stru.NickName ?? "";
        }

        /// <summary>Shows the identity the authority dialog set and saves it to the INI file.</summary>
        public void SetIdentityDisplay()
        {
            ShowIdentity();
            MainController.Instance().WriteCommAuthorityConfigINI();
            UpdateButtons();
        }
        #endregion

        #region Display
        private static void SetText(Control control, string text)
        {
            // Writes only when the text changes, so the 40 ms refresh does not keep resetting
            // unchanged controls.
            text = text ?? "";
            if (control.Text != text) control.Text = text;
        }

        private void UpdateButtons()
        {
            // Ready means the start-up read is done and no reset is running; idle also needs no
            // job in progress. Any identity other than GENERAL, null included, counts as admin.
            bool ready = V.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag && !V.PTM_CtrlProc_Stru.IsResetRunning;
            bool idle = ready && busyText == null;
            bool admin = V.PTM_Aut_Stru.Identity != "GENERAL";

            // Quit, Write, Import, Reset and scan start need edit mode. Scan stop needs only
            // ready, so a scan can be stopped while a job runs. Scan copy needs only edit mode.
            quit_button.Enabled = idle && editMode;
            read_button.Enabled = idle;
            write_button.Enabled = idle && editMode;
            export_button.Enabled = idle;
            import_button.Enabled = idle && editMode && admin;
            lock_button.Enabled = ready;
            reset_button.Enabled = idle && editMode && admin;
            scanStart_button.Enabled = idle && editMode;
            scanStop_button.Enabled = ready && editMode;
            scanCopy_button.Enabled = editMode;
            barcodeSeq_button.Enabled = idle;
            syncTools_checkBox.Enabled = editMode;
            for (int bk = 1; bk <= 8; bk++) SetEditable(bk, editMode, idle);
        }

        private void SetEditable(int bk, bool editable, bool idle)
        {
            DataGridView grid = block_dataGridView[bk];
            List<Field> fields = blockFields[bk];
            // The grid itself stays editable, so each cell's ReadOnly alone decides what can be
            // edited.
            grid.ReadOnly = false;
            for (int i = 0; i < grid.Rows.Count && i < fields.Count; i++)
            {
                Field field = fields[i];
                // A row without a setter is never editable. A request row such as Start SEQ can be
                // edited when idle even outside edit mode, and every other row only in edit mode.
                bool canEdit = field.Set != null && (editable || (field.Request && idle));
                DataGridViewCell cell = grid.Rows[i].Cells[1];
                cell.ReadOnly = !canEdit;
                cell.Style.BackColor = canEdit ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
            }
        }

        /// <summary>Shows a block's values from ST_Define.ptm_ValueStruct in its grid.</summary>
        private void ShowBlock(int bk)
        {
            DataGridView grid = block_dataGridView[bk];
            List<Field> fields = blockFields[bk];
            // Drops an edit in progress so the cell being typed in cannot overwrite the fresh
            // value.
            if (grid.IsCurrentCellInEditMode) grid.CancelEdit();
            // Rows are rebuilt only when the count differs, which in practice means the first
            // showing; the columns are name, value and info.
            if (grid.Rows.Count != fields.Count)
            {
                grid.Rows.Clear();
                foreach (Field field in fields) grid.Rows.Add(field.Name, "", "");
                SetEditable(bk, editMode, busyText == null);
            }
            for (int i = 0; i < fields.Count; i++)
            {
                grid.Rows[i].Cells[1].Value = fields[i].Get() ?? "";
                grid.Rows[i].Cells[2].Value = fields[i].Info?.Invoke() ?? "";
            }
        }

        private void ShowAllBlocks()
        {
            for (int bk = 1; bk <= 8; bk++) ShowBlock(bk);
            syncTools_checkBox.Checked = V.PTM_DC_Stru.IsSyncGroupToTools;
        }

        private void SetBlockStatus(int bk, string text, System.Drawing.Color color)
        {
            // The text's color also marks state: GiveUpBusy treats blue labels as blocks that are
            // still waiting.
            blockStatus_label[bk].Text = text;
            blockStatus_label[bk].ForeColor = color;
        }

        private void BlockResult(int bk, bool ok, bool write)
        {
            string text = write
                ? (ok ? T("Write OK", "寫入成功", "写入成功") : T("Write failed", "寫入失敗", "写入失败"))
                : (ok ? T("Read OK", "讀取成功", "读取成功") : T("Read failed", "讀取失敗", "读取失败"));
            // The time in HH:mm:ss shows when the last answer for the block came.
            SetBlockStatus(bk, text + "  " + DateTime.Now.ToString("HH:mm:ss"), ok ? System.Drawing.Color.Green : System.Drawing.Color.Red);
        }

        private void UpdateCommandBar()
        {
            SetText(job_textBox, V.CommBarStru.JobID);
            SetText(seq_textBox, V.CommBarStru.SeqID);
            SetText(prog_textBox, V.CommBarStru.ProgID);
            SetText(tool_textBox, V.CommBarStru.ToolID);
            SetText(toolStatus_textBox, ((V.PTM_DI_Stru.ToolStatus ?? "") + " " + (V.PTM_DI_Stru.NsAsStatus ?? "")).Trim());
            // A running job's text wins over Setting mode, which wins over Ready.
            SetText(state_textBox, busyText ?? (editMode ? T("Setting mode", "設定模式", "设定模式") : T("Ready", "就緒", "就绪")));
            // The read-only rows of block 1 (device type, tool SN, BLE status...) are what the
            // heartbeats and version answers keep current, not a block read.
            for (int i = 0; i < blockFields[1].Count && i < block_dataGridView[1].Rows.Count; i++)
            {
                DataGridViewCell cell = block_dataGridView[1].Rows[i].Cells[1];
                string value = blockFields[1][i].Get() ?? "";
                // Only rows without a setter are refreshed, so a value being edited in block 1 is
                // not overwritten; comparing first avoids needless cell writes.
                if (blockFields[1][i].Set == null && !value.Equals(cell.Value)) cell.Value = value;
            }
        }

        private void UpdateFastenDisplay()
        {
            PTM_DataLog log = V.PTM_DataLog_Stru;
            string ok = log.OK_Count.ToString(), ng = log.NG_Count.ToString(), okAll = log.OKALL_Count.ToString();
            SetText(ok_label, ok);
            SetText(ng_label, ng);
            SetText(okAll_label, okAll);
            // Shows up to two decimals and no trailing zeros: 12.5 gives "12.5" and 3 gives "3".
            SetText(ngPercent_label, log.NGP.ToString("0.##", CultureInfo.InvariantCulture));

            PTM_FastenUI_Pattern01 fasten = PTM_FastenUI_Pattern01.Instance();
            // Skips the display's labels when another page is hosting it.
            if (fasten.Parent != fasten_panel) return;
            SetText(fasten.PTM_DS_label1, log.FastenStatus);
            // Exactly NG shows red; any status starting with OK, OKALL for example, shows green;
            // anything else uses the normal text color.
            fasten.PTM_DS_label1.ForeColor = log.FastenStatus == "NG" ? System.Drawing.Color.Red
                : (log.FastenStatus ?? "").StartsWith("OK") ? System.Drawing.Color.Green : System.Drawing.SystemColors.ControlText;
            SetText(fasten.PTM_DS_label2, ok);
            SetText(fasten.PTM_DS_label3, okAll);
            SetText(fasten.PTM_DS_label4, ng);
            SetText(fasten.PTM_DS_label5_1, log.FastenTime);
            SetText(fasten.PTM_DS_label6, log.FastenThread);
            SetText(fasten.PTM_DS_label7_1, log.CurrScrewCount);
            SetText(fasten.PTM_DS_label7_2, log.TotalScrew);
            SetText(fasten.PTM_DS_label8, V.CommBarStru.SeqID);
            SetText(fasten.PTM_DS_label9, V.CommBarStru.ProgID);
            SetText(fasten.PTM_DS_label10, log.ProgramName);
            SetText(fasten.PTM_DS_label11, V.CommBarStru.ToolID);
            SetText(fasten.PTM_DS_label12, V.PTM_CMDStru.CurrBarcodeStatus);
            SetText(fasten.PTM_DS_label13, V.PTM_CMDStru.CurrBarcodeMessage);
        }

        /// <summary>Adds the DATA200 rows the controller appended since the last refresh.</summary>
        private void AddPendingRows()
        {
            List<string[]> list = V.PTM_CtrlProc_Stru.DataGridValueInfoList;
            if (list == null) return;
            // A different list object means V's list was replaced, so copying starts again from
            // its first entry.
            if (!ReferenceEquals(list, shownList))
            {
                shownList = list;
                rowsShown = 0;
            }
            int count = list.Count;
            if (count <= rowsShown) return;
            for (int i = rowsShown; i < count; i++)
            {
                string[] row = list[i];
                // Null entries are skipped but still counted in rowsShown, so they are not looked
                // at again.
                if (row == null) continue;
                dataRows.Add(row);
                // Leading apostrophes are removed only for display; dataRows keeps the original
                // strings for the CSV.
                data_dataGridView.Rows.Add(row.Select(v => (v ?? "").TrimStart('\'')).ToArray<object>());
            }
            rowsShown = count;
            try
            {
                // Scrolls so that the newest row is in view.
                if (data_dataGridView.Rows.Count > 0) data_dataGridView.FirstDisplayedScrollingRowIndex = data_dataGridView.Rows.Count - 1;
            }
            catch (InvalidOperationException)
            {
                // The grid is not laid out yet (page hidden); the rows are there all the same.
            }
        }

        private void ClearFastenData()
        {
            data_dataGridView.Rows.Clear();
            dataRows.Clear();
            // Both references point to the same new list, so AddPendingRows does not treat it as
            // replaced and rowsShown stays at 0.
            shownList = V.PTM_CtrlProc_Stru.DataGridValueInfoList = new List<string[]>();
            rowsShown = 0;
            rowsSaved = 0;
            // The next save after this starts a new CSV file with a new header.
            csvFile = null;
            csvRetryAt = DateTime.MinValue;
            SetText(csv_label, "");
            V.PTM_DataLog_Stru.RecvivedNo = 0;
            V.PTM_DataLog_Stru.DeiviceCount = "";
            V.PTM_DataLog_Stru.LastAutoSaveDataGridViewCount = 0;
            SetDataPageTotalFieldInit();
            trend_panel.Clear();
        }

        private void ShowScanList()
        {
            var items = new List<string>();
            Dictionary<int, string> scan = V.PTM_CMDStru.MacScanList;
            if (scan != null)
                foreach (KeyValuePair<int, string> pair in scan.OrderBy(p => p.Key))
                    if (!string.IsNullOrEmpty(pair.Value)) items.Add(pair.Value);
            // A signature of the scan status and every non-empty MAC in key order; the list box is
            // rebuilt only when this changes.
            string text = V.PTM_CMDStru.ToolMacScanStatusValue + "|" + string.Join("|", items);
            if (text == lastScanText) return;
            lastScanText = text;
            scan_listBox.Items.Clear();
            foreach (string item in items) scan_listBox.Items.Add(item);
            // Scan status 99 marks block 2 red with the replace-MAC message.
            if (V.PTM_CMDStru.ToolMacScanStatusValue == 99)
                SetBlockStatus(2, T("MAC invalid, replace it", "MAC 失效，需更換", "MAC 失效，需更换"), System.Drawing.Color.Red);
        }

        private void TrendSetting_Changed(object sender, EventArgs e)
        {
            // A new trend setting starts the chart over, so values of different settings are never
            // mixed.
            V.DataLogStru.FastenTrendSetting = trend_comboBox.Text;
            trend_panel.Clear();
        }
        #endregion

        #region Reply watchdog, reset and finishing
        /// <summary>True (and the link closed) when a command got no frame back in time.</summary>
        private bool CommunicationCheck()
        {
            if (!V.PTM_CtrlProc_Stru.SendCmdCheckEnable) return false;
            // The seconds are rounded rather than truncated, so 2.6 s already counts as 3 and ends
            // the wait.
            if (Convert.ToInt32((DateTime.Now - V.PTM_CtrlProc_Stru.SendCmdStartTime).TotalSeconds) < ReplyTimeoutSec) return false;
            // Turned off first, so one missing reply is reported only once.
            V.PTM_CtrlProc_Stru.SendCmdCheckEnable = false;
            LinkFailed();
            return true;
        }

        /// <summary>Tells the user, then goes to the connect page and closes the link.</summary>
        private void LinkFailed()
        {
            // Clears the job and closes the progress indicator before the modal message box, so
            // neither is left open behind it.
            busyText = null;
            MainController.Instance().PTM_IsOpenCircularProgress(false);
            MessageBox.Show(T("Communication abnormal!", "通訊異常!", "通讯异常!"), T("Communication", "通訊", "通讯"),
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            SmartTools_Form form = SmartTools_Form.Instance();
            form.sideNav1.SelectedItem = form.Connect_sideNavItem;
            // Closes the RS232 or Ethernet link, depending on how the program connected; any other
            // value closes nothing.
            switch (MainController.Instance().ConnectType)
            {
                case "RS232":
                    form.CloseComportProcess();
                    break;
                case "Ethernet":
                    form.CloseEthernetProcess();
                    break;
            }
        }

        /// <summary>Finishes a reset once the controller sends heartbeats again; fails after ResetWaitSec.</summary>
        private void ResetProcess()
        {
            // A single heartbeat counted after the reset is enough for success.
            bool finished = V.PTM_CtrlProc_Stru.ResetReqCount >= ResetWaitReqCount;
            bool timedOut = (DateTime.Now - V.PTM_CtrlProc_Stru.ResetStartTime).TotalSeconds >= ResetWaitSec;
            if (!finished && !timedOut) return;

            // Reset state is cleared on both outcomes, so the next tick leaves the reset branch.
            V.PTM_CtrlProc_Stru.IsResetRunning = false;
            V.PTM_CtrlProc_Stru.ResetType = 0;
            V.PTM_CtrlProc_Stru.ResetReqCount = 0;
            editMode = false;
            busyText = null;
            if (finished)
            {
                SetText(state_textBox, T("Reading controller...", "讀取控制器中...", "读取控制器中..."));
                // After a successful reset, the full start-up read runs again through CMDStart.
                MainController.Instance().CMDStart();
            }
            else
            {
                LinkFailed();
            }
        }

        /// <summary>The start-up read has finished: show everything and open the commands.</summary>
        private void ReadFinished()
        {
            // Raising this first makes the method run only once and lets UpdateButtons treat the
            // page as ready.
            V.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag = true;
            editMode = false;
            busyText = null;
            ShowAllBlocks();
            // All eight blocks are marked read OK, because the start-up read covers every block.
            for (int bk = 1; bk <= 8; bk++) BlockResult(bk, true, false);
            PTM_Edit_buttonX.Enabled = true;
            UpdateButtons();
        }

        /// <summary>A read (IsLoad) or write (IsSave) sequence, export or import has ended.</summary>
        private void FinishLoadSave()
        {
            // Only exports and imports redraw every block; ordinary reads redraw through the Read*
            // callbacks.
            bool fileJob = V.PTM_CMDStru.IsExportCSVConfigFlag || V.PTM_CMDStru.IsImportCSVConfigFlag;
            V.PTM_CMDStru.IsExportCSVConfigFlag = false;
            V.PTM_CMDStru.IsImportCSVConfigFlag = false;
            V.PTM_CMDStru.CurrSelBarcodeSeqFlag = false;
            V.PTM_CtrlProc_Stru.IsLoad = false;
            V.PTM_CtrlProc_Stru.IsSave = false;
            if (fileJob) ShowAllBlocks();
            busyText = null;
            UpdateButtons();
        }

        private void GiveUpBusy()
        {
            // Clears the flags that would keep a read, write or file job going, and closes the
            // progress indicator.
            V.PTM_CtrlProc_Stru.ReadFlag = 0;
            V.PTM_CtrlProc_Stru.SaveFlag = 0;
            V.PTM_CMDStru.IsExportCSVConfigFlag = false;
            V.PTM_CMDStru.IsImportCSVConfigFlag = false;
            V.PTM_CMDStru.CurrSelBarcodeSeqFlag = false;
            MainController.Instance().PTM_IsOpenCircularProgress(false);
            // Blue labels, set by MarkSelected or BarcodeSeq_Click, belong to blocks that never
            // answered; blocks that already answered show green or red and keep their status.
            for (int bk = 1; bk <= 8; bk++)
                if (blockStatus_label[bk].ForeColor == System.Drawing.Color.Blue)
                    SetBlockStatus(bk, T("No answer", "無回應", "无回应"), System.Drawing.Color.Red);
            busyText = null;
            UpdateButtons();
        }

        private void StartBusy(string text)
        {
            busyText = text;
            busyStart = DateTime.Now;
            SetText(state_textBox, text);
            UpdateButtons();
        }
        #endregion

        #region Commands
        /// <summary>
        /// Maps a block to its step: block 8 is step 1, block 1 is step 2, and block 7 is step 8.
        /// </summary>
        private static int StepOf(int block) => block == 8 ? 1 : block + 1;

        /// <summary>SwitchButtonList is indexed by step: step 1 is block 8, steps 2..8 are blocks 1..7.</summary>
        private static void SetSwitch(int block, bool on)
        {
            if (V.PTM_CMDStru.SwitchButtonList == null) V.PTM_CMDStru.SwitchButtonList = new Dictionary<int, bool>();
            // Creates the dictionary when it is missing, so the indexer can add any step.
            V.PTM_CMDStru.SwitchButtonList[StepOf(block)] = on;
        }

        /// <summary>Copies the block check boxes to SwitchButtonList; false (and a message) when none is checked.</summary>
        private bool ApplySwitches()
        {
            bool any = false;
            for (int bk = 1; bk <= 8; bk++)
            {
                // Every box is copied, unchecked ones as false, so nothing from an earlier command
                // stays switched on.
                SetSwitch(bk, block_checkBox[bk].Checked);
                any |= block_checkBox[bk].Checked;
            }
            if (!any)
                MessageBox.Show(T("Please select at least one block.", "請至少選擇一個區塊。", "请至少选择一个区块。"), "PTM");
            return any;
        }

        private void MarkSelected(string text)
        {
            for (int bk = 1; bk <= 8; bk++)
                if (block_checkBox[bk].Checked) SetBlockStatus(bk, text, System.Drawing.Color.Blue);
        }

        /// <summary>Copies a block's edited values into ST_Define.ptm_ValueStruct; null, or the problem.</summary>
        private string ApplyBlock(int bk, bool requestOnly)
        {
            DataGridView grid = block_dataGridView[bk];
            List<Field> fields = blockFields[bk];
            // Commits the cell being typed in so that its text is the value read below.
            grid.EndEdit();
            var values = new string[fields.Count];
            // values[i] lines up with fields[i]; cells that are missing stay null in the array.
            for (int i = 0; i < fields.Count && i < grid.Rows.Count; i++)
                values[i] = Convert.ToString(grid.Rows[i].Cells[1].Value)?.Trim() ?? "";

            // Start must be at least 1, count at least 0, and start + count at most 100. For
            // example, start 95 with count 5 gives 100 and passes; with count 6 it gives 101 and
            // is rejected.
            if (bk == 3 && (!int.TryParse(values[0], out int start) || !int.TryParse(values[1], out int count) || start < 1 || count < 0 || start + count > 100))
                return T("SEQ: start and count must be numbers within 1..99.", "工序：起始與數量必須是 1..99 之內的數字。", "工序：起始与数量必须是 1..99 之内的数字。");
            if (bk == 7 && !int.TryParse(values[0], out _))
                return T("Program: the program to read must be a number.", "程序：讀取程序必須是數字。", "程序：读取程序必须是数字。");
            // Each of the nine barcodes must be 11 to 27 characters long, with characters 7 to 10
            // forming a hex number. For example, 0010102A0F0 passes because A0F0 is hex.
            if (!requestOnly && bk == 4)
                for (int i = 0; i < 9; i++)
                    if (values[i].Length < 11 || values[i].Length > 27 || !int.TryParse(values[i].Substring(7, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out _))
                        return fields[i].Name + T(": SEQ(3) Prog(2) Tool(2) hex mask(4), then up to 16 characters of text.",
                                                  "：工序(3) 程序(2) 工具(2) 十六進位遮罩(4)，再接最多 16 個字元的文字。",
                                                  "：工序(3) 程序(2) 电批(2) 十六进位遮罩(4)，再接最多 16 个字元的文字。");

            // The checks above run before any value is stored, so a block rejected by them leaves
            // V as it was. In request-only mode, only request rows are stored.
            for (int i = 0; i < fields.Count; i++)
                if (fields[i].Set != null && (!requestOnly || fields[i].Request)) fields[i].Set(values[i]);

            if (!requestOnly && bk == 1)
            {
                // C5 comes first, so C1 is the lowest bit. For example, C1 = 1 and C3 = 1 give
                // 00101 = 5, stored as "05"; all five set give "1F".
                string bits = V.PTM_DC_Stru.SyncToolC5 + V.PTM_DC_Stru.SyncToolC4 + V.PTM_DC_Stru.SyncToolC3 + V.PTM_DC_Stru.SyncToolC2 + V.PTM_DC_Stru.SyncToolC1;
                try
                {
                    V.PTM_DC_Stru.SyncToolCycle = Convert.ToString(Convert.ToInt32(bits, 2), 16).ToUpper().PadLeft(2, '0');
                }
                catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException)
                {
                    return T("Controller: sync tool C1..C5 must be 0 or 1.", "控制器：同步工具 C1..C5 必須是 0 或 1。", "控制器：同步电批 C1..C5 必须是 0 或 1。");
                }
            }
            if (!requestOnly && bk == 4)
            {
                // Block 4 is then redrawn so that its info column shows the barcode parts now
                // stored.
                MainController.Instance().PTM_Set_BarcodeData();
                ShowBlock(4);
            }
            return null;
        }

        private bool ApplyOrTell(int bk, bool requestOnly)
        {
            string problem = ApplyBlock(bk, requestOnly);
            if (problem == null) return true;
            // Brings up the block's tab on the settings page before showing the problem.
            block_tabControl.SelectedIndex = bk - 1;
            PTM_superTabControl.SelectedTab = PTM_superTabItem2;
            MessageBox.Show(problem, BlockName(bk), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private bool CanStart()
        {
            return busyText == null && V.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag && !V.PTM_CtrlProc_Stru.IsResetRunning;
        }

        private void Edit_Click(object sender, EventArgs e)
        {
            if (!CanStart()) return;
            // The dialog locks the page again when it closes (sign out), so Edit goes on when the
            // page was unlocked or a login was made in the dialog; the edit mode is the unlock.
            signedIn = !V.CommBarStru.LockStatus;
            // The dialog is modal; a login there calls SetLockStatus(false), which sets signedIn
            // through ShowLockStatus before the next line checks it.
            if (!signedIn) OpenAuthorityDialog();
            if (!signedIn) return;
            editMode = true;
            PTM_Edit_buttonX.Enabled = false;
            // Asks the controller to enter setting mode; Edit stays off until Quit or a new
            // start-up read turns it back on.
            MainController.Instance().GoToSettingMode();
            UpdateButtons();
        }

        private void Quit_Click(object sender, EventArgs e)
        {
            if (!CanStart()) return;
            // A running scan is stopped before the controller leaves setting mode.
            if (scanning) ToolMacScan(false);
            editMode = false;
            PTM_Edit_buttonX.Enabled = true;
            MainController.Instance().GoToConnectMode();
            UpdateButtons();
        }

        private void Read_Click(object sender, EventArgs e)
        {
            if (!CanStart() || !ApplySwitches()) return;
            // Request values are stored only for blocks 3 and 7, and only when they are checked; a
            // rejected value stops the read before anything is sent.
            if ((block_checkBox[3].Checked && !ApplyOrTell(3, true)) || (block_checkBox[7].Checked && !ApplyOrTell(7, true))) return;
            MarkSelected(T("Reading...", "讀取中...", "读取中..."));
            StartBusy(T("Reading...", "讀取中...", "读取中..."));
            // IsLoad is cleared so that a leftover flag cannot end this read on the next tick;
            // ReadFlag 1 marks a read as running.
            V.PTM_CtrlProc_Stru.IsLoad = false;
            V.PTM_CtrlProc_Stru.ReadFlag = 1;
            MainController.Instance().ReadProcessControl();
        }

        private void Write_Click(object sender, EventArgs e)
        {
            // Every checked block must pass ApplyBlock; the first one that fails stops the write
            // with nothing sent.
            if (!CanStart() || !editMode || !ApplySwitches()) return;
            for (int bk = 1; bk <= 8; bk++)
                if (block_checkBox[bk].Checked && !ApplyOrTell(bk, false)) return;
            MarkSelected(T("Writing...", "寫入中...", "写入中..."));
            StartBusy(T("Writing...", "寫入中...", "写入中..."));
            // IsSave is cleared so that FinishLoadSave waits for this write's own end.
            V.PTM_CtrlProc_Stru.IsSave = false;
            V.PTM_CtrlProc_Stru.SaveFlag = 1;
            // The controller answers the setting-mode command, and that answer starts the writes.
            MainController.Instance().GoToSettingMode();
        }

        private void Export_Click(object sender, EventArgs e)
        {
            if (!CanStart()) return;
            var sfd = new SaveFileDialog
            {
                Filter = "CSV (*.csv)|*.csv",
                FileName = "PTM_Config_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv"
            };
            if (sfd.ShowDialog() != DialogResult.OK) return;
            Export(sfd);
        }

        /// <summary>Reads every block in export mode; the controller writes them to the chosen file.</summary>
        private void Export(SaveFileDialog sfd)
        {
            StartBusy(T("Exporting...", "匯出中...", "汇出中..."));
            V.PTM_CtrlProc_Stru.IsLoad = false;
            // An export covers all eight steps, whatever the check boxes say.
            for (int i = 1; i <= 8; i++) V.PTM_CMDStru.SwitchButtonList[i] = true;
            V.PTM_CMDStru.IsExportCSVConfigFlag = true;
            V.PTM_CtrlProc_Stru.ReadFlag = 1;
            MainController.Instance().ExportProcess(sfd);
        }

        private void Import_Click(object sender, EventArgs e)
        {
            if (!CanStart() || !editMode) return;
            var ofd = new OpenFileDialog { Filter = "CSV (*.csv)|*.csv", FilterIndex = 1 };
            if (ofd.ShowDialog() != DialogResult.OK) return;
            if (MessageBox.Show(T("Import the settings of this file into the controller?\n(Do not operate during the import.)",
                                  "是否將此檔案的設定匯入控制器？\n(匯入期間請勿操作)",
                                  "是否将此档案的设定汇入控制器？\n(汇入期间请勿操作)"),
                    T("Import", "匯入", "汇入"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The job ends through FinishLoadSave when IsLoad or IsSave is raised, or through
            // GiveUpBusy after BusyTimeoutSec.
            StartBusy(T("Importing...", "匯入中...", "汇入中..."));
            V.PTM_CtrlProc_Stru.IsSave = false;
            MainController.Instance().CSVToConf(ofd.FileName);
        }

        private void Lock_Click(object sender, EventArgs e)
        {
            // An unlocked page locks at once; a locked one opens the dialog to log in.
            if (!V.CommBarStru.LockStatus) SetLockStatus(true);
            else OpenAuthorityDialog();
        }

        /// <summary>The dialog calls SetLockStatus/AuthorityUpdate/SetIdentityDisplay on this page.</summary>
        private void OpenAuthorityDialog()
        {
            Auth_Manager_Form dialog = Auth_Manager_Form.Instance();
            dialog.PTM_Read_IdentityValue(this, Language, ST_Define.ptm_ValueStruct);
            dialog.ShowDialog();
        }

        private void Reset_Click(object sender, EventArgs e)
        {
            if (!CanStart() || !editMode) return;
            if (MessageBox.Show(reset_comboBox.Text + "?", T("Reset", "重置", "重置"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            StartBusy(T("Resetting...", "重置中...", "重置中..."));
            // Index 1 and 2 choose the other reset kinds; any other index, including -1 with
            // nothing selected, resets only the controller.
            switch (reset_comboBox.SelectedIndex)
            {
                case 1:
                    MainController.Instance().ResetOnlyEthernet();
                    break;
                case 2:
                    MainController.Instance().ResetControlAndEthernet();
                    break;
                default:
                    MainController.Instance().ResetOnlyController();
                    break;
            }
        }

        private void ToolMacScan(bool start)
        {
            scanning = start;
            // Cleared so that the next ShowScanList always redraws.
            lastScanText = "";
            MainController.Instance().ToolMacScan(start);
            UpdateButtons();
        }

        private void ScanCopy_Click(object sender, EventArgs e)
        {
            DataGridView grid = block_dataGridView[2];
            if (scan_listBox.SelectedItem == null || grid.CurrentCell == null) return;
            // Copies into the value column of the current row; a read-only cell is left alone, so
            // this works only in edit mode.
            DataGridViewCell cell = grid.Rows[grid.CurrentCell.RowIndex].Cells[1];
            if (!cell.ReadOnly) cell.Value = scan_listBox.SelectedItem.ToString();
        }

        private void BarcodeSeq_Click(object sender, EventArgs e)
        {
            if (!CanStart()) return;
            DataGridView grid = block_dataGridView[4];
            // The selected row's index plus 1 gives barcode numbers 1..9; no current cell gives 0,
            // which fails the check below.
            int num = grid.CurrentCell == null ? 0 : grid.CurrentCell.RowIndex + 1;
            // The stored SEQ must be a number from 1 to 99; for example, "005" passes and is sent
            // as "05".
            if (num < 1 || num > 9 || !int.TryParse(Item(V.PTM_CMDStru.BarcodeSEQ, num), out int seq) || seq < 1 || seq > 99)
            {
                MessageBox.Show(T("Select a barcode whose SEQ is 01..99.", "請選擇工序為 01..99 的條碼。", "请选择工序为 01..99 的条码。"), BlockName(4));
                return;
            }
            SetBlockStatus(4, T("Reading...", "讀取中...", "读取中..."), System.Drawing.Color.Blue);
            StartBusy(T("Reading...", "讀取中...", "读取中..."));
            V.PTM_CtrlProc_Stru.IsLoad = false;
            MainController.Instance().ReadSeqByBarcode(seq.ToString("00"), num);
        }
        #endregion
    }
}
