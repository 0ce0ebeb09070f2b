// The TCC frame layout that this controller speaks is in README.md, "TCC frames".
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View;
using Form_MAIN.Src.View.Comm;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using TccPage = Form_MAIN.Src.View.TCC_UI.TCC_UI;

namespace Form_MAIN.Src.Controller
{
    /// <summary>
    /// TCC product controller: INI files, command frames, answers, socket lists, CSV profile and
    /// curves. MainController owns the only instance; pages reach it through MainController or
    /// through <see cref="Current"/>.
    /// </summary>
    partial class Controller_TCC
    {
        #region fields
        /// <summary>The instance MainController created (null until then).</summary>
        public static Controller_TCC Current { get; private set; }

        /// <summary>
        /// Single helper for every INI read and write in this part of the class; each call passes
        /// the folder and file name, so one helper serves both CommonConfig and CommonPassword
        /// files.
        /// </summary>
        private readonly IniSetup ini = new IniSetup();
        /// <summary>
        /// Shared by all instances and used only for the log-file write, with the "TCC_" prefix
        /// supplied by WriteLogToFile.
        /// </summary>
        private static readonly CommFunction commFunc = new CommFunction();

        /// <summary>
        /// Slot counts for the three socket tables. NewConnectStruct reads them when the
        /// Create…ConnectCount methods run from the constructor, so changing a value afterwards
        /// does not resize a table unless one of those methods runs again.
        /// </summary>
        public int UnknownMaxCount = 5;
        public int ClientMaxCount = 5;
        public int ToolsMaxCount = 5;

        /// <summary>
        /// Copied into TCC_CMDStru by CreateCollections and used there to fill JobNameList with
        /// keys 1..JobMaxCount, so with 10 the names run from "JOB1" to "JOB10".
        /// </summary>
        public const int JobMaxCount = 10;
        public const int SeqMaxCount = 15;
        public const int StepMaxCount = 4;
        /// <summary>
        /// Becomes the initial SeqCount string ("5") in CreateCollections.
        /// </summary>
        public const int SeqPerPacket = 5;
        /// <summary>Answer wait before a command counts as lost (TCC_RefreshUI checks it).</summary>
        public const double CommandTimeoutSeconds = 3.0;

        public const int SetJobContext = 1;

        /// <summary>Code of the last command sent (0 = none).</summary>
        private int lastSentCode;
        /// <summary>True while the start-up read (108 then 131) runs.</summary>
        private bool isStartChain;
        /// <summary>Pending sends of an export or import run; see StepBatch.</summary>
        private readonly List<Action> batchQueue = new List<Action>();
        private int batchKind;      // 0 none, 1 export (read all), 2 import (write all)
        private SaveFileDialog exportSfd;

        // Step write in progress (132)
        private int writeStepJob, writeStepSeq, writeStepTotal;
        // Curve assembly (DATA301)
        private readonly Dictionary<long, int> curvePointCount = new Dictionary<long, int>();
        #endregion

        /// <summary>
        /// Order matters. Current is set first, then the shared ST_Define collections are rebuilt,
        /// then the three socket tables, and last SetForm clears every flag. Building a second
        /// instance would replace Current and discard whatever the shared collections held.
        /// </summary>
        public Controller_TCC()
        {
            Current = this;
            CreateCollections();
            CreateUnknownConnectCount();
            CreateClientConnectCount();
            CreateToolsConnectCount();
            SetForm();
        }

        #region collections
        /// <summary>
        /// Every dictionary and list here is a new object written into the static
        /// ST_Define.tcc_ValueStruct, so calling this again drops all jobs, sequences, steps,
        /// barcodes and curves stored until then.
        /// </summary>
        private void CreateCollections()
        {
            ST_Define.tcc_ValueStruct.TCC_CMDStru.JobMaxCount = JobMaxCount;
            ST_Define.tcc_ValueStruct.TCC_CMDStru.SeqMaxCount = SeqMaxCount;
            ST_Define.tcc_ValueStruct.TCC_CMDStru.StepMaxCount = StepMaxCount;
            ST_Define.tcc_ValueStruct.TCC_CMDStru.SendInstructionNo = 0;
            ST_Define.tcc_ValueStruct.TCC_CMDStru.SendPersonType = 0;
            ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeText = new Dictionary<int, string>();
            ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeJob = new Dictionary<int, string>();
            ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeStart = new Dictionary<int, string>();
            ST_Define.tcc_ValueStruct.TCC_CMDStru.BarcodeLength = new Dictionary<int, string>();
            ST_Define.tcc_ValueStruct.TCC_CMDStru.SwitchButtonList = new Dictionary<int, bool>();
            // Switch buttons are keyed 1 to 4 and all start enabled.
            for (int i = 1; i <= 4; i++)
                ST_Define.tcc_ValueStruct.TCC_CMDStru.SwitchButtonList[i] = true;

            // Job, sequence and step tables start empty and are filled later from device answers
            // or imports.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobList = new Dictionary<int, TCC_Job_Struct>();
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqList = new Dictionary<int, TCC_Seq_Struct>();
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepList = new Dictionary<int, TCC_Step_Struct>();
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobNameList = new Dictionary<int, string>();
            for (int i = 1; i <= JobMaxCount; i++)
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobNameList[i] = "JOB" + i;
            // Both curve tables are keyed by a long id, with an inner dictionary keyed by point
            // index; one holds live data and the other holds data read from a file.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.DataGridValueInfoList = new List<string[]>();
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.CurveDataList = new Dictionary<long, Dictionary<int, TCC_GraphData_Struct>>();
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.ReadFileCurveDataList = new Dictionary<long, Dictionary<int, TCC_GraphData_Struct>>();
            // Selections and ranges are held as strings, not ints, and all start at "1" except
            // SeqCount ("5") and StepCount ("0").
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobSel = "1";
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqSel = "1";
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobIDLoad = "1";
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.JobIDWrite = "1";
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqStart = "1";
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SeqCount = SeqPerPacket.ToString();
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepStart = "1";
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepCount = "0";
            ST_Define.tcc_ValueStruct.TCC_Seq_Stru.SeqID = "1";
            ST_Define.tcc_ValueStruct.TCC_Seq_Stru.TorqueUnit = "1";
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.LastAutoSaveFileName = string.Empty;
            ST_Define.tcc_ValueStruct.TCC_GraphLog_Stru.LastAutoSaveFileName = string.Empty;
            // Starts locked, with the lowest authority level (Guest) below, until a login changes
            // them.
            ST_Define.tcc_ValueStruct.CommBarStru.LockStatus = true;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.Guest;
        }

        /// <summary>
        /// Builds one socket table with slots keyed 1..max. For max = 5 that gives keys 1 to 5 in
        /// all three dictionaries. For max of 0 or less the loop never runs and the dictionaries
        /// stay empty, with ConnectedCount 0.
        /// </summary>
        private static TCC_Connect_Struct NewConnectStruct(int max)
        {
            TCC_Connect_Struct s = new TCC_Connect_Struct
            {
                ConnectedCount = 0,
                SocketList = new Dictionary<int, System.Net.Sockets.Socket>(),
                CheckList = new Dictionary<int, bool>(),
                ItemNameList = new Dictionary<int, string>()
            };
            // Slots are keyed 1..max; a null socket marks a free slot.
            for (int i = 1; i <= max; i++)
            {
                s.SocketList[i] = null;
                // Each slot starts unchecked and with an empty item name, matching the free socket
                // slot.
                s.CheckList[i] = false;
                s.ItemNameList[i] = string.Empty;
            }
            return s;
        }

        /// <summary>
        /// Replaces the whole table. Any sockets held in the old SocketList are only dropped from
        /// it; nothing here closes them.
        /// </summary>
        private void CreateUnknownConnectCount()
        {
            ST_Define.tcc_ValueStruct.TCC_CMDStru.UnknownStruct = NewConnectStruct(UnknownMaxCount);
        }

        private void CreateClientConnectCount()
        {
            ST_Define.tcc_ValueStruct.TCC_CMDStru.ClientStruct = NewConnectStruct(ClientMaxCount);
        }

        private void CreateToolsConnectCount()
        {
            ST_Define.tcc_ValueStruct.TCC_CMDStru.ToolsStruct = NewConnectStruct(ToolsMaxCount);
        }
        #endregion

        #region page / language helpers
        /// <summary>
        /// The TCC page shown now: the one whose SetForm ran last, otherwise the page of the
        /// current language. Null before the main window exists.
        /// </summary>
        internal static TccPage GetPage()
        {
            // The page whose SetForm ran last wins over the language setting, so a page opened in
            // another language still gets the messages.
            if (TccPage.ActivePage != null)
                return TccPage.ActivePage;
            // With no open form there is no main window to ask for a page, so callers must handle
            // null.
            if (Application.OpenForms.Count == 0)
                return null;
            // LanguageType 1 selects the TW page and 2 the CN page; any other value, 0 included,
            // selects the default page.
            switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case 1: return SmartTools_Form.Instance().TCC_UI_TW;
                case 2: return SmartTools_Form.Instance().TCC_UI_CN;
                default: return SmartTools_Form.Instance().TCC_UI;
            }
        }

        /// <summary>
        /// Language for messages: the active page's My_Language if a page is active, otherwise the
        /// configured LanguageType.
        /// </summary>
        private static int Lang
        {
            get
            {
                TccPage page = TccPage.ActivePage;
                return page != null ? page.My_Language : ST_Define.conn_valueStruct.CommConnectStru.LanguageType;
            }
        }

        /// <summary>
        /// Picks one of three texts by Lang. For example, Lang 2 returns cn, and any value other
        /// than 1 or 2 returns en.
        /// </summary>
        private static string L(string en, string tw, string cn)
        {
            switch (Lang)
            {
                case 1: return tw;
                case 2: return cn;
                default: return en;
            }
        }

        /// <summary>
        /// Background colour of the current page, or SystemColors.Control when no page exists yet.
        /// </summary>
        private static Color FormColor
        {
            get
            {
                TccPage page = GetPage();
                return page != null ? page.BackColor : SystemColors.Control;
            }
        }

        private static int Authority => ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.AuthorityLevel;

        /// <summary>Runs the action on the UI thread (directly when already there).</summary>
        private static void RunOnUI(Action action)
        {
            // Prefers the active page as the marshalling target. If it is missing or has no handle
            // yet, the first open form is used instead.
            Control main = TccPage.ActivePage;
            if (main == null || !main.IsHandleCreated)
                main = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            // Invoke is synchronous, so a background caller waits until the action finishes. When
            // no form with a handle exists, or the caller is already on the UI thread, the action
            // runs inline on the calling thread.
            if (main != null && main.IsHandleCreated && main.InvokeRequired)
                main.Invoke(action);
            else
                action();
        }

        /// <summary>
        /// Lenient parse. " +12 " is trimmed, loses its single leading plus and gives 12; "-3"
        /// gives -3; null, "" or "abc" give def.
        /// </summary>
        private static int ToInt(string s, int def = 0)
        {
            if (s == null) return def;
            s = s.Trim();
            if (s.StartsWith("+")) s = s.Substring(1);
            int v;
            return int.TryParse(s, out v) ? v : def;
        }

        /// <summary>
        /// Inverse of LanguageStringTurnType for 0, 1 and 2, so a saved value reads back as the
        /// same type. Any other number is saved as "EN".
        /// </summary>
        private static string LanguageTypeTurnString(int type)
        {
            switch (type)
            {
                case 1: return "TW";
                case 2: return "CN";
                default: return "EN";
            }
        }

        private static int LanguageStringTurnType(string str)
        {
            // Trimmed and upper-cased first, so " tw" gives 1. A null or unknown string gives 0,
            // which means EN.
            switch ((str ?? string.Empty).Trim().ToUpper())
            {
                case "TW": return 1;
                case "CN": return 2;
                default: return 0;
            }
        }
        #endregion

        #region form reset / progress / log
        /// <summary>
        /// Puts every control flag back to idle and drops any export/import or start-up run.
        /// </summary>
        public void SetForm()
        {
            // Runs from the constructor as well as from callers, so every flag has a known value
            // before the first command.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsLoad = false;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsSave = false;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SaveFlag = 0;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.ReadFlag = 0;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsUpdateCommandBarFlag = false;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsReadFishishFlag = false;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsMustAddDataGrid = false;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsMustAddDataGraph = false;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SendCmdCheckEnable = false;
            // Both start times are set to now, not left at an old value, so a later elapsed-time
            // check does not measure from a stale start.
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SendCmdStartTime = DateTime.Now;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsResetCmd = false;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsResetRunning = false;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.ResetStartTime = DateTime.Now;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.ResetReqCount = 0;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.IsClickToolCotrolBtn = false;
            ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.SetJobSeqType = 0;
            ST_Define.tcc_ValueStruct.TCC_CMDStru.IsExportCSVConfigFlag = false;
            ST_Define.tcc_ValueStruct.TCC_CMDStru.IsImportCSVConfigFlag = false;
            // Any queued batch sends are discarded without running, and lastSentCode 0 marks that
            // no command is outstanding, so a late answer is not taken as the reply to an earlier
            // send.
            isStartChain = false;
            batchQueue.Clear();
            batchKind = 0;
            lastSentCode = 0;
        }

        /// <summary>
        /// true shows the progress dialog (as controller_PTM does), false closes it. Exceptions
        /// are swallowed.
        /// </summary>
        public void IsOpenCircularProgress(bool isOpen)
        {
            // A failure to open or close the dialog leaves it as it was, and the caller gets no
            // signal.
            try
            {
                if (isOpen)
                    ProgressBarDialog_Form.Open();
                else
                    ProgressBarDialog_Form.CloseShown();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the text to the TCC log file, but only while the page's log box is checked.
        /// </summary>
        public void WriteLogToFile(ref string logFileName, string text)
        {
            // The checkbox is read at call time, so unticking it stops logging at once; with no
            // page nothing is written.
            TccPage page = GetPage();
            if (page == null || !page.TCC_Log_checkBox.Checked)
                return;
            // The name is passed by ref, so any file name the helper sets is seen by the caller
            // for the next write.
            commFunc.WriteLogToFile(ref logFileName, text, "TCC_");
        }

        /// <summary>Echoes the text to the page's log window when it is open.</summary>
        public void ShowRealTimeLog(string text)
        {
            TccPage page = GetPage();
            if (page == null)
                return;
            // The page is captured before marshalling, and the append runs on the UI thread even
            // when the text comes from a comm thread.
            RunOnUI(() => page.AppendRealTimeLog(text));
        }
        #endregion

        #region INI
        /// <summary>
        /// Creates CommonConfig.ini with the defaults (TCC is the start-up product, so this
        /// writes the first file) and puts the same values in conn_valueStruct.
        /// </summary>
        public void WriteDefaultCommonComfig(string currPath, string fileName)
        {
            // Each setting is stored in conn_valueStruct and then written, so memory and the new
            // file agree without a read-back.
            ST_Define.conn_valueStruct.CommConnectStru.ConnectType = "RS232";
            ini.IniWriteValue("Common", "CommnetType", currPath, fileName, ST_Define.conn_valueStruct.CommConnectStru.ConnectType, "RS232");

            // Stored as type 1 and written as "TW", the pair that LanguageStringTurnType maps back
            // to 1.
            ST_Define.conn_valueStruct.CommConnectStru.LanguageType = 1;
            ini.IniWriteValue("Common", "Language", currPath, fileName, "TW", "TW");

            ST_Define.conn_valueStruct.CommConnectStru.Logo = "Elredex";
            // The last key of each section is written with a trailing CRLF added to the file value
            // only; the value held in memory has none.
            ini.IniWriteValue("Common", "Logo", currPath, fileName, ST_Define.conn_valueStruct.CommConnectStru.Logo + "\r\n", "Elredex\r\n");

            ST_Define.conn_valueStruct.SerialStru.PortName = "COM4";
            ST_Define.conn_valueStruct.SerialStru.BaudRate = "115200";
            ST_Define.conn_valueStruct.SerialStru.Parity = "None";
            ST_Define.conn_valueStruct.SerialStru.DataBits = "8";
            ST_Define.conn_valueStruct.SerialStru.StopBits = "Two";
            ini.IniWriteValue("SerialPort", "PortName", currPath, fileName, ST_Define.conn_valueStruct.SerialStru.PortName, "COM4");
            ini.IniWriteValue("SerialPort", "BaudRate", currPath, fileName, ST_Define.conn_valueStruct.SerialStru.BaudRate, "115200");
            ini.IniWriteValue("SerialPort", "Parity", currPath, fileName, ST_Define.conn_valueStruct.SerialStru.Parity, "None");
            ini.IniWriteValue("SerialPort", "DataBits", currPath, fileName, ST_Define.conn_valueStruct.SerialStru.DataBits, "8");
            ini.IniWriteValue("SerialPort", "StopBits", currPath, fileName, ST_Define.conn_valueStruct.SerialStru.StopBits + "\r\n", "Two\r\n");

            // The address comes from GetLocalIP, so it falls back to the loopback string when no
            // host address is found.
            ST_Define.conn_valueStruct.EhternetStru.IP = GetLocalIP();
            ST_Define.conn_valueStruct.EhternetStru.Port = "1884";
            ini.IniWriteValue("Ethernet", "IP", currPath, fileName, ST_Define.conn_valueStruct.EhternetStru.IP, "127.0.0.1");
            ini.IniWriteValue("Ethernet", "Port", currPath, fileName, ST_Define.conn_valueStruct.EhternetStru.Port + "\r\n", "1884\r\n");

            // Written as lowercase text because ReadCommConnectConfigINI treats only the exact
            // string "true" as set.
            ST_Define.tcc_ValueStruct.TCC_CMDStru.LogVisible = true;
            ST_Define.tcc_ValueStruct.TCC_CMDStru.LogCheck = false;
            ini.IniWriteValue("Log", "Visible", currPath, fileName, "true", "true");
            ini.IniWriteValue("Log", "Checked", currPath, fileName, "false" + "\r\n", "false\r\n");
        }

        /// <summary>
        /// First address reported by TCP_Server. An exception, a null list or an empty list all
        /// give the loopback string.
        /// </summary>
        private static string GetLocalIP()
        {
            try
            {
                // Only the first entry is used, so on a host with several adapters the choice
                // depends on the order of that list.
                List<string> ipList = TCP_Server.Instance().GetHostIPAddress();
                if (ipList != null && ipList.Count > 0)
                    return ipList[0];
            }
            catch
            {
            }
            return "127.0.0.1";
        }

        /// <summary>
        /// Creates CommonPassword.ini with the default accounts and puts them in TCC_Aut_Stru.
        /// </summary>
        public void WriteDefaultCommonAuthorityComfig(string currPath, string fileName)
        {
            // Default accounts: the admin plus five users. The password values are stored and
            // written exactly as given, with no transformation here.
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminAccount = "admin";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminPassword = "cpC3kwO6kPDarm3diIz2gi==";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1Account = "user1";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1Password = "UCpdPxEfg9E=";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2Account = "user2";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2Password = "UCpdPxEfg9E=";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3Account = "user3";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3Password = "UCpdPxEfg9E=";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4Account = "user4";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4Password = "UCpdPxEfg9E=";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5Account = "user5";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5Password = "UCpdPxEfg9E=";

            // The admin identity is ADMIN and every user starts as GENERAL; the current identity
            // and nickname start as the admin's.
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.Identity = "ADMIN";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminIdentity = "ADMIN";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1Identity = "GENERAL";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2Identity = "GENERAL";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3Identity = "GENERAL";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4Identity = "GENERAL";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5Identity = "GENERAL";

            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.NickName = "ADMIN";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminNickName = "ADMIN";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1NickName = "User1";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2NickName = "User2";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3NickName = "User3";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4NickName = "User4";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5NickName = "User5";

            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.CurrAdminAccount = "admin";

            // Writes after every field is set, so the file receives exactly the defaults now held
            // in TCC_Aut_Stru.
            WriteAuthorityKeys(currPath, fileName);
        }

        /// <summary>
        /// Writes every authority key from the current TCC_Aut_Stru values in one fixed order. The
        /// same routine serves the defaults and saved edits, so a new account field must be added
        /// here and in ReadCommAuthorityConfigINI.
        /// </summary>
        private void WriteAuthorityKeys(string currPath, string fileName)
        {
            const string s = "AuthorityManagement";
            ini.IniWriteValue(s, "AdminAccount", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminAccount, "admin");
            ini.IniWriteValue(s, "AdminPassword", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminPassword, "cpC3kwO6kPDarm3diIz2gi==");
            ini.IniWriteValue(s, "User1Account", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1Account, "user1");
            ini.IniWriteValue(s, "User1Password", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1Password, "UCpdPxEfg9E=");
            ini.IniWriteValue(s, "User2Account", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2Account, "user2");
            ini.IniWriteValue(s, "User2Password", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2Password, "UCpdPxEfg9E=");
            ini.IniWriteValue(s, "User3Account", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3Account, "user3");
            ini.IniWriteValue(s, "User3Password", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3Password, "UCpdPxEfg9E=");
            ini.IniWriteValue(s, "User4Account", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4Account, "user4");
            ini.IniWriteValue(s, "User4Password", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4Password, "UCpdPxEfg9E=");
            ini.IniWriteValue(s, "User5Account", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5Account, "user5");
            ini.IniWriteValue(s, "User5Password", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5Password, "UCpdPxEfg9E=");

            ini.IniWriteValue(s, "Identity", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.Identity, "ADMIN");
            ini.IniWriteValue(s, "AdminIdentity", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminIdentity, "ADMIN");
            ini.IniWriteValue(s, "User1Identity", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1Identity, "GENERAL");
            ini.IniWriteValue(s, "User2Identity", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2Identity, "GENERAL");
            ini.IniWriteValue(s, "User3Identity", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3Identity, "GENERAL");
            ini.IniWriteValue(s, "User4Identity", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4Identity, "GENERAL");
            ini.IniWriteValue(s, "User5Identity", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5Identity, "GENERAL");

            ini.IniWriteValue(s, "NickName", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.NickName, "ADMIN");
            ini.IniWriteValue(s, "AdminNickName", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminNickName, "ADMIN");
            ini.IniWriteValue(s, "User1NickName", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1NickName, "User1");
            ini.IniWriteValue(s, "User2NickName", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2NickName, "User2");
            ini.IniWriteValue(s, "User3NickName", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3NickName, "User3");
            ini.IniWriteValue(s, "User4NickName", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4NickName, "User4");
            ini.IniWriteValue(s, "User5NickName", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5NickName, "User5");

            ini.IniWriteValue(s, "CurrAdminAccount", currPath, fileName, ST_Define.tcc_ValueStruct.TCC_Aut_Stru.CurrAdminAccount, "admin");
        }

        /// <summary>Reads language first, then the connection and log settings.</summary>
        public void ReadSetConfig(string currPath, string fileName)
        {
            // Language is read before the connection settings.
            ReadCommLanguageConfigINI(currPath, fileName);
            ReadCommConnectConfigINI(currPath, fileName);
        }

        public void ReadCommLanguageConfigINI(string currPath, string fileName)
        {
            // A missing or unknown value maps to 0 (EN) through LanguageStringTurnType.
            string languageString = ini.IniReadValue("Common", "Language", currPath, fileName);
            ST_Define.conn_valueStruct.CommConnectStru.LanguageType = LanguageStringTurnType(languageString);
            ST_Define.conn_valueStruct.CommConnectStru.Logo = ini.IniReadValue("Common", "Logo", currPath, fileName);
        }

        public void ReadCommConnectConfigINI(string currPath, string fileName)
        {
            // Values are stored exactly as returned, with no range or format check here.
            ST_Define.conn_valueStruct.SerialStru.PortName = ini.IniReadValue("SerialPort", "PortName", currPath, fileName);
            ST_Define.conn_valueStruct.SerialStru.BaudRate = ini.IniReadValue("SerialPort", "BaudRate", currPath, fileName);
            ST_Define.conn_valueStruct.SerialStru.Parity = ini.IniReadValue("SerialPort", "Parity", currPath, fileName);
            ST_Define.conn_valueStruct.SerialStru.DataBits = ini.IniReadValue("SerialPort", "DataBits", currPath, fileName);
            ST_Define.conn_valueStruct.SerialStru.StopBits = ini.IniReadValue("SerialPort", "StopBits", currPath, fileName);

            ST_Define.conn_valueStruct.CommConnectStru.ConnectType = ini.IniReadValue("Common", "CommnetType", currPath, fileName);

            ST_Define.conn_valueStruct.EhternetStru.IP = ini.IniReadValue("Ethernet", "IP", currPath, fileName);
            ST_Define.conn_valueStruct.EhternetStru.Port = ini.IniReadValue("Ethernet", "Port", currPath, fileName);
            // Only an empty IP is repaired: it is replaced by the local address and written back
            // to the file. An empty Port stays empty.
            if (string.IsNullOrEmpty(ST_Define.conn_valueStruct.EhternetStru.IP))
            {
                ST_Define.conn_valueStruct.EhternetStru.IP = GetLocalIP();
                ini.IniWriteValue("Ethernet", "IP", currPath, fileName, ST_Define.conn_valueStruct.EhternetStru.IP, "127.0.0.1");
            }

            // Case-sensitive match, so "True" or a missing key both give false.
            ST_Define.tcc_ValueStruct.TCC_CMDStru.LogVisible = ini.IniReadValue("Log", "Visible", currPath, fileName) == "true";
            ST_Define.tcc_ValueStruct.TCC_CMDStru.LogCheck = ini.IniReadValue("Log", "Checked", currPath, fileName) == "true";
        }

        /// <summary>
        /// Saves the connection settings of the selected connection type, then confirms.
        /// </summary>
        public void WriteCommConnectConfigINI(string currPath, string fileName, ConnectValueStruct conn_valueStruct)
        {
            // The connection type is always written. RS232 writes only the serial keys and any
            // other type writes only the Ethernet keys, so the other section keeps its old values.
            ini.IniWriteValue("Common", "CommnetType", currPath, fileName, conn_valueStruct.CommConnectStru.ConnectType, "RS232");
            // Only the parameter's values are saved here; ST_Define is not updated by this method.
            if (conn_valueStruct.CommConnectStru.ConnectType == "RS232")
            {
                ini.IniWriteValue("SerialPort", "PortName", currPath, fileName, conn_valueStruct.SerialStru.PortName, "COM4");
                ini.IniWriteValue("SerialPort", "BaudRate", currPath, fileName, conn_valueStruct.SerialStru.BaudRate, "115200");
                ini.IniWriteValue("SerialPort", "Parity", currPath, fileName, conn_valueStruct.SerialStru.Parity, "None");
                ini.IniWriteValue("SerialPort", "DataBits", currPath, fileName, conn_valueStruct.SerialStru.DataBits, "8");
                ini.IniWriteValue("SerialPort", "StopBits", currPath, fileName, conn_valueStruct.SerialStru.StopBits, "Two");
            }
            else
            {
                // An empty IP is replaced by the local address in the file only; the passed struct
                // is not changed.
                string ip = string.IsNullOrEmpty(conn_valueStruct.EhternetStru.IP) ? GetLocalIP() : conn_valueStruct.EhternetStru.IP;
                ini.IniWriteValue("Ethernet", "IP", currPath, fileName, ip, "127.0.0.1");
                ini.IniWriteValue("Ethernet", "Port", currPath, fileName, conn_valueStruct.EhternetStru.Port, "1884");
            }

            // The success box appears after every call, since the results of the writes are not
            // checked.
            MessageBox.Show(L("Save Success!", "儲存成功!", "储存成功!"), L("Connenct Configuration", "連線設置", "连线设置"));
        }

        /// <summary>Saves [Common] Language as EN, TW or CN.</summary>
        public void WriteCommLanguageConfigToINI(string currPath, string fileName, ConnectValueStruct conn_valueStruct)
        {
            // LanguageType 1 saves "TW", 2 saves "CN" and anything else saves "EN".
            string languageString = LanguageTypeTurnString(conn_valueStruct.CommConnectStru.LanguageType);
            ini.IniWriteValue("Common", "Language", currPath, fileName, languageString, "EN");
        }

        /// <summary>
        /// Entry point for loading the authority file; all the reading is in
        /// ReadCommAuthorityConfigINI.
        /// </summary>
        public void ReadSetAuthorityConfig(string currPath, string fileName)
        {
            ReadCommAuthorityConfigINI(currPath, fileName);
        }

        /// <summary>
        /// Reads the same keys WriteAuthorityKeys writes and overwrites each TCC_Aut_Stru field
        /// with the value read, including any empty result for a missing key.
        /// </summary>
        private void ReadCommAuthorityConfigINI(string currPath, string fileName)
        {
            const string s = "AuthorityManagement";
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminAccount = ini.IniReadValue(s, "AdminAccount", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminPassword = ini.IniReadValue(s, "AdminPassword", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1Account = ini.IniReadValue(s, "User1Account", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1Password = ini.IniReadValue(s, "User1Password", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2Account = ini.IniReadValue(s, "User2Account", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2Password = ini.IniReadValue(s, "User2Password", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3Account = ini.IniReadValue(s, "User3Account", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3Password = ini.IniReadValue(s, "User3Password", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4Account = ini.IniReadValue(s, "User4Account", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4Password = ini.IniReadValue(s, "User4Password", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5Account = ini.IniReadValue(s, "User5Account", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5Password = ini.IniReadValue(s, "User5Password", currPath, fileName);

            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.Identity = ini.IniReadValue(s, "Identity", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminIdentity = ini.IniReadValue(s, "AdminIdentity", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1Identity = ini.IniReadValue(s, "User1Identity", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2Identity = ini.IniReadValue(s, "User2Identity", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3Identity = ini.IniReadValue(s, "User3Identity", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4Identity = ini.IniReadValue(s, "User4Identity", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5Identity = ini.IniReadValue(s, "User5Identity", currPath, fileName);

            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.NickName = ini.IniReadValue(s, "NickName", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminNickName = ini.IniReadValue(s, "AdminNickName", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1NickName = ini.IniReadValue(s, "User1NickName", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2NickName = ini.IniReadValue(s, "User2NickName", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3NickName = ini.IniReadValue(s, "User3NickName", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4NickName = ini.IniReadValue(s, "User4NickName", currPath, fileName);
            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5NickName = ini.IniReadValue(s, "User5NickName", currPath, fileName);

            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.CurrAdminAccount = ini.IniReadValue(s, "CurrAdminAccount", currPath, fileName);
        }

        /// <summary>Saves every account key, then confirms.</summary>
        public void WriteCommAuthorityConfigINI(string currPath, string fileName)
        {
            // Saves whatever TCC_Aut_Stru holds now, so callers must put their edits in that
            // struct before calling.
            WriteAuthorityKeys(currPath, fileName);
            MessageBox.Show(L("Success!", "成功!", "成功!"), L("Setting Config", "配置設置", "配置设置"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
