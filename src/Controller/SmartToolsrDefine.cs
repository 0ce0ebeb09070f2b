/*
 * Holds shared settings and state for a connection block and three groups named PTM, PTT and TCC,
 * as nested mutable structs reached through the one instance in ST_Define, plus the enums and
 * constants that name numbers those structs and their callers store. No member runs any logic.
 * Each value struct bundles a command bar, a data-log setup and group-specific blocks: device
 * info, device config, command state, control-process flags, authority slots, job/seq/step
 * records, logs and graph points. The four top fields belong to a single class instance, so a deep
 * member such as ST_Define.tcc_ValueStruct.TCC_CMDStru.LastCMD can be assigned in place. Copying
 * any struct level into a local gives a detached copy whose value members stop tracking shared
 * state, while its dictionaries, lists, arrays and sockets are still the same objects. A freshly
 * built instance has every dictionary, list and array member null, so each must be created before
 * it is read or filled.
 */
using System;
using System.Collections.Generic;

namespace Form_MAIN.Src.Controller
{
    /// <summary>
    /// The class's own members are only the four instance fields and the static ST_Define;
    /// everything else is a nested type or a const. The compiler supplies a public parameterless
    /// constructor, so new SmartToolsrDefine() builds a second, independent set of defaults that
    /// readers of ST_Define never see.
    /// </summary>
    public class SmartToolsrDefine
    {
        /// <summary>
        /// Connection choice shared by all three groups. It starts zeroed: null strings, and
        /// LanguageType 0, which is English in both language enums.
        /// </summary>
        public ConnectValueStruct conn_valueStruct;
        /// <summary>
        /// PTM state root. A field of a class instance is a variable, so a nested write like
        /// ST_Define.ptm_ValueStruct.PTM_DI_Stru.ToolSN = s changes the shared value. The same
        /// write would not compile if this were a property, because a property returns a struct
        /// copy.
        /// </summary>
        public PTM_ValueStruct ptm_ValueStruct;
        /// <summary>
        /// TCC state root, with the same in-place write rules as ptm_ValueStruct. Passing it by
        /// value to a method hands over a snapshot of every nested value field, taken at the moment
        /// of the call.
        /// </summary>
        public TCC_ValueStruct tcc_ValueStruct;
        /// <summary>
        /// PTT state root. Its PTT_CMDStru holds three PTT_Connect_Struct blocks whose dictionaries
        /// start null, like every other reference member here.
        /// </summary>
        public PTT_ValueStruct ptt_ValueStruct;

        /// <summary>
        /// The static initializer builds this instance once per application domain. With only a
        /// getter, the reference can never be replaced, so all shared state lives in the fields of
        /// this one object for the life of the process.
        /// </summary>
        public static SmartToolsrDefine ST_Define { get; } = new SmartToolsrDefine();

        #region Shared numbers
        // Nested types and consts cannot be reached through the ST_Define instance; callers name
        // them as SmartToolsrDefine.X (or X alone under using static SmartToolsrDefine).

        /// <summary>
        /// PTT connection-list numbers, as Controller_PTT.ListType numbers them.
        /// </summary>
        public const int UNKNOWN_TYPE = 0;
        /// <summary>
        /// A const value is copied into each use at compile time, so changing a number here means
        /// rebuilding every assembly that reads it. Casting works straight across, e.g.
        /// (Device_Type)CLINET_TYPE is Device_Type.Client.
        /// </summary>
        public const int CLINET_TYPE = 1;
        /// <summary>
        /// TOOL_TYPE is the highest connection-list number. A value of 3 or more still casts to
        /// Device_Type without error, because C# enum casts are unchecked, but it matches no named
        /// member.
        /// </summary>
        public const int TOOL_TYPE = 2;

        /// <summary>
        /// Language numbers (CommConnectStru.LanguageType) as the TCC step form names them.
        /// </summary>
        public enum LanguageType
        {
            /// <summary>
            /// Same numbers as Language, so (Language)LanguageType.China gives Language.CHINA; the
            /// two enums differ only in spelling. A stored int outside 0..2 still casts to either
            /// enum without error and then matches no member.
            /// </summary>
            English = 0,
            Taiwan = 1,
            China = 2,
        }

        /// <summary>
        /// Language numbers (CommConnectStru.LanguageType) as Controller_PTT names them.
        /// </summary>
        public enum Language
        {
            /// <summary>
            /// ENGLISH, at 0, is also default(Language), the value an unset field of this type
            /// holds.
            /// </summary>
            ENGLISH = 0,
            TAIWAN = 1,
            CHINA = 2,
        }

        /// <summary>
        /// TCC torque units, the numbers stored in TCC_Seq_Struct.TorqueUnit.
        /// </summary>
        public enum TorqueType
        {
            /// <summary>
            /// TCC_Seq_Struct.TorqueUnit is a string, so these numbers are stored as text and need
            /// a parse to come back, e.g. (TorqueType)int.Parse("1") is N_M.
            /// </summary>
            kgf_cm = 0,
            N_M = 1,
            LBf_In = 2,
            /// <summary>
            /// kgf_M is the largest member. A parsed 4 or more casts without error but names no
            /// unit.
            /// </summary>
            kgf_M = 3,
        }

        /// <summary>
        /// PTT write blocks; each value is a key of Controller_PTT.Send_CMD_Dict. CTRL_STORE and
        /// CTRL_READ are accepted without sending anything.
        /// </summary>
        public enum Send_BK_Number
        {
            /// <summary>
            /// The values are the block numbers themselves, not positions, so numbers such as 101,
            /// 102 and 105 to 107 have no member. ToString() on an unnamed value, e.g.
            /// (Send_BK_Number)101, yields "101" rather than a name.
            /// </summary>
            CTRL_STORE = 100,
            CONTROLLER_SETTING = 103,
            JOB_SEQ_NUM_SETTING = 104,
            CTRL_READ = 108,
            STEP_SETTING = 126,
            SETTING_JOBSEQ = 127,
            SINGLE_JOB_NAME = 130,
            COMMAND_BAR2_TOOL_CONTROL = 151,
        }

        /// <summary>
        /// PTT CMD151 function numbers (the value sent in the function field); the TW page sends
        /// 0 for Confirm, 1 for Clear and 3 for Disable.
        /// </summary>
        public enum ComandBarTool_Conrtol
        {
            Confirm = 0,
            Clear = 1,
            Enable = 2,
            Disable = 3,
            /// <summary>
            /// ResetController (4) is the only function number with no Edit_Control_Type member, so
            /// casting an Edit_Control_Type value can never produce it.
            /// </summary>
            ResetController = 4,
        }

        /// <summary>
        /// The PTT page's command-bar buttons, as the CMD151 function numbers of
        /// ComandBarTool_Conrtol (its Reset is the Clear button).
        /// </summary>
        public enum Edit_Control_Type
        {
            /// <summary>
            /// ConfirmAll is 0, which makes it default(Edit_Control_Type), the value of any unset
            /// field or variable of this type.
            /// </summary>
            ConfirmAll = 0,
            Reset = 1,
            Enable = 2,
            Disable = 3,
        }

        /// <summary>
        /// The PTT page's guide buttons 1..4 (0 means none).
        /// </summary>
        public enum Switch_Function_Control_Select
        {
            /// <summary>
            /// There is no zero member, so default(Switch_Function_Control_Select) is an unnamed 0
            /// whose ToString() is "0". Enum.IsDefined returns false for it, which separates it
            /// from the four buttons.
            /// </summary>
            Job_Control = 1,
            Controller_Control = 2,
            Inline_Linking = 3,
            Barcode_Gun = 4,
        }

        /// <summary>
        /// Tab index of the PTT page's live data and read-file data.
        /// </summary>
        public enum CommType
        {
            /// <summary>
            /// Realtime is 0, so an unset CommType field or variable reads as Realtime.
            /// </summary>
            Realtime = 0,
            ReadFile = 1,
        }

        /// <summary>
        /// PTT connection-list numbers, as UNKNOWN_TYPE/CLINET_TYPE/TOOL_TYPE.
        /// </summary>
        public enum Device_Type
        {
            /// <summary>
            /// Unknown is 0, so an unset Device_Type reads as Unknown rather than Client or Tools.
            /// </summary>
            Unknown = 0,
            Client = 1,
            Tools = 2,
        }

        /// <summary>
        /// PTT_CtrlProc_Stru.AuthorityLevel: 0 ADMIN, 1 GENERAL, 2 anyone else.
        /// </summary>
        public enum AuthorityLevel
        {
            /// <summary>
            /// Administrator is 0. The AuthorityLevel fields in the PTM, PTT and TCC
            /// control-process structs are plain ints that start at 0, so any of them left unset
            /// reads as Administrator when cast to this enum. Any other int also casts through
            /// without error.
            /// </summary>
            Administrator = 0,
            General = 1,
            Guest = 2,
        }
        #endregion


        /// <summary>
        /// LanguageType is a plain int, so it accepts numbers that neither language enum names.
        /// ConnectType and Logo start null.
        /// </summary>
        public struct CommConnectStruct
        {
            public String ConnectType;
            public int LanguageType;
            public string Logo;
        }

        /// <summary>
        /// Every id here is a string, so comparing against a numeric id needs a parse first. Each
        /// of the three value structs carries its own CommandBar by value, so updating one group's
        /// bar leaves the other two unchanged.
        /// </summary>
        public struct CommandBar
        {
            public string JobID;
            public string SeqID;
            public string ProgID;
            public string Step;
            public string ToolID;
            /// <summary>
            /// LockStatus starts false in a default struct.
            /// </summary>
            public bool LockStatus;
        }

        public struct ConnectValueStruct
        {
            public CommConnectStruct CommConnectStru;
            public SerialPortStruct SerialStru;
            /// <summary>
            /// EhternetStru keeps IP and Port as text, so Port must be parsed before it can serve
            /// as a socket port number.
            /// </summary>
            public EthernetStruct EhternetStru;
        }

        /// <summary>
        /// DataLogEnable, RealTimeSaveEnable and TimeBinningEnable are strings, not bools, so any
        /// check compares text. A field never set is null and equals no text value.
        /// </summary>
        public struct DataLog
        {
            public string DataLogEnable;
            public string RealTimeSaveEnable;
            public string TimeBinningEnable;
            public string DateTimeUnit;
            public string FastenTrendSetting;
            public string LoadTrendSetting;
        }

        public struct EthernetStruct
        {
            public string IP;
            public string Port;
        }

        /// <summary>
        /// P_T_Group starts null. It must be assigned a Dictionary before any Add or indexer use,
        /// which would otherwise throw NullReferenceException.
        /// </summary>
        public struct PTM_ASL_Struct
        {
            public string UseSEQ;
            public string StartSEQ;
            public Dictionary<int, string> P_T_Group;
        }

        /// <summary>
        /// Holds an administrator and five numbered users, each with account, password, identity
        /// and nickname strings (24 slot fields), plus the unnumbered Identity, NickName and
        /// CurrAdminAccount. A sixth user would need new fields, since no collection holds the
        /// slots. PTT_AuthorityManagement and TCC_AuthorityManagement repeat this layout field for
        /// field, but they are distinct types, so none assigns to another.
        /// </summary>
        public struct PTM_AuthorityManagement
        {
            public string AdminAccount;
            public string AdminPassword;
            public string User1Account;
            public string User1Password;
            public string User2Account;
            public string User2Password;
            public string User3Account;
            public string User3Password;
            public string User4Account;
            public string User4Password;
            public string User5Account;
            public string User5Password;
            public string Identity;
            public string AdminIdentity;
            public string User1Identity;
            public string User2Identity;
            public string User3Identity;
            public string User4Identity;
            public string User5Identity;
            public string NickName;
            public string AdminNickName;
            public string User1NickName;
            public string User2NickName;
            public string User3NickName;
            public string User4NickName;
            public string User5NickName;
            public string CurrAdminAccount;
        }

        /// <summary>
        /// The barcode maps from BarcodeList to BarcodeMaskData are separate int-keyed
        /// dictionaries. Nothing here ties them together, so keeping one entry aligned across them
        /// depends on every caller using the same key in each.
        /// </summary>
        public struct PTM_CMD_Struct
        {
            public string LastCMD;
            public Dictionary<int, string> MacList;
            public Dictionary<int, string> MacScanList;
            public int ToolMacScanStatusValue;
            public Dictionary<int, string> BarcodeList;
            public Dictionary<int, string> BarcodeTextData;
            public Dictionary<int, string> BarcodeSEQ;
            public Dictionary<int, string> BarcodeProgram;
            public Dictionary<int, string> BarcodeTool;
            public Dictionary<int, string> BarcodeMaskData;

            public string CurrBarcodeStatus;
            public string CurrBarcodeMessage;
            public string CurrSelBarcodeSeq;
            public int CurrSelBarcodeNum;
            public bool CurrSelBarcodeSeqFlag;

            /// <summary>
            /// The export and import flags are independent bools; nothing here stops both being
            /// true at once.
            /// </summary>
            public bool IsExportCSVConfigFlag;
            public bool IsImportCSVConfigFlag;

            public Dictionary<int, bool> SwitchButtonList;
            /// <summary>
            /// ProgramList stores PTM_Program by value, so ProgramList[k] returns a copy and
            /// ProgramList[k].Load = x does not compile. To change an entry, read it into a local,
            /// edit the local and assign it back with ProgramList[k] = p.
            /// </summary>
            public Dictionary<int, PTM_Program> ProgramList;
            public Dictionary<int, string> ProgramNameList;

            /// <summary>
            /// The instruction counters start at 0. Offset and Length are text, so any arithmetic
            /// on them needs a parse first.
            /// </summary>
            public int SendInstructionNo;
            public int RecvInstructionNo;
            public string Offset;
            public string Length;

            public bool LogVisible;
            public bool LogCheck;


        }

        /// <summary>
        /// Holds flags, counters and timestamps for the load, save, read, reset and connect phases.
        /// SendCmdStartTime and ResetStartTime start at DateTime.MinValue, so measuring elapsed
        /// time from one that was never set gives a very large span rather than zero.
        /// </summary>
        public struct PTM_ControlProcess_Struct
        {
            public string ToolStartUp;
            public bool IsAllReread;
            public bool IsLoad;
            public bool IsSave;
            public int SaveFlag;
            public int ReadFlag;
            public bool IsUpdateCommandBarFlag;

            public bool IsReadFishishFlag;
            public bool IsMustAddDataGrid;

            /// <summary>
            /// DataGridValueInfo holds one row as a string array, and DataGridValueInfoList holds
            /// many. Adding the same array instance to the list twice stores one shared object, so
            /// a later edit to that array shows in both entries.
            /// </summary>
            public string[] DataGridValueInfo;
            public List<string[]> DataGridValueInfoList;

            public bool SendCmdCheckEnable;
            public DateTime SendCmdStartTime;

            public bool IsResetRunning;
            public DateTime ResetStartTime;
            public int ResetType;
            public int ResetReqCount;

            public int AllowExportImportCount;

            /// <summary>
            /// IsConnected and ConnectedReqCount start false and 0. ConnectedReqCount is an int, so
            /// unchecked increments past int.MaxValue wrap to a negative number.
            /// </summary>
            public bool IsConnected;
            public int ConnectedReqCount;

            public int AuthorityLevel;
        }

        /// <summary>
        /// Every device-config member is text except IsSyncGroupToTools. SyncToolC1 to SyncToolC5
        /// are five separate fields rather than a collection.
        /// </summary>
        public struct PTM_DC_Struct
        {
            public string SSeq;
            public string ESeq;
            public string GateMode;
            public string DeviceID;
            public string ExtSeqCtrl;
            public string OperationMode;
            public string DataPort;
            public string Password;
            public string ProductNo;
            public string OKALL;
            public string OKALLStop;
            public string NGStop;

            public string SyncProgramStart;
            public string SyncToolStart;
            public string SyncToolEnd;
            public string SyncToolCycle;
            public string SyncToolC1;
            public string SyncToolC2;
            public string SyncToolC3;
            public string SyncToolC4;
            public string SyncToolC5;
            public bool IsSyncGroupToTools;

        }

        /// <summary>
        /// Every member is text. DeviceID also exists in PTM_DC_Struct; the two are separate
        /// fields, and nothing links them.
        /// </summary>
        public struct PTM_DI_Struct
        {
            public string DeviceTime;
            public string DeviceSN;
            public string ToolSN;
            public string DeviceID;
            public string DeviceVer;
            public string MCBVer;
            public string CCBVer;
            public string SDcard;
            public string DeviceType;
            public string BleStatus;
            public string ToolStatus;
            public string NsAsStatus;
        }

        /// <summary>
        /// OK, NG and OKALL totals are ints, while the screw counts are strings. NGP is a float,
        /// the only floating-point field in this file.
        /// </summary>
        public struct PTM_DataLog
        {
            public DateTime LastCreateFileTime;
            public DateTime LastAutoSaveWriteTime;
            public bool IsFirstAutoSave;
            public string LastAutoSaveFileName;
            public int LastAutoSaveUnit;
            public int LastAutoSaveDataGridViewCount;
            public int LastAutoSaveBinningNum;

            public int RecvivedNo;

            public string ReceivedTime;
            public string DeiviceCount;
            public string FastenTime;
            public string FastenThread;

            public string FastenStatus;
            public string ScrewCountArray;
            public string CurrScrewCount;
            public string TotalScrew;
            public string IncDec;
            public int NG_Count;
            public int OK_Count;
            public int OKALL_Count;

            public float NGP;
            public string ProgramUnit;
            public string ProgramName;
            public string Force;
            public string Impact;
            public string TEMP;
            public string Barcode;

        }

        /// <summary>
        /// Input has both pin and sequence maps, while output has pin maps only. Each
        /// SingChar/AllList pair is two separate dictionaries, and all of them start null.
        /// </summary>
        public struct PTM_Ext_Struct
        {
            public string InputCurrGroup;
            public string InputGroup;
            public string InputPinValue;
            public Dictionary<int, string> InputPinSingChar;
            public Dictionary<int, string> InputPinAllList;
            public string InputSeqValue;
            public Dictionary<int, string> InputSeqSingChar;
            public Dictionary<int, string> InputSeqAllList;

            public string OutputCurrGroup;
            public string OutputGroup;
            public string OutputPinValue;
            public Dictionary<int, string> OutputPinSingChar;
            public Dictionary<int, string> OutputPinAllList;

        }

        /// <summary>
        /// Every program setting is text. The same type is stored both in
        /// PTM_CMD_Struct.ProgramList and as PTM_Pro_Stru in PTM_ValueStruct, and those are
        /// independent copies.
        /// </summary>
        public struct PTM_Program
        {
            public string Load;
            public string Write;
            public string ProgramName;
            public string AlarmTime;
            public string ScrewCount;
            public string Force;
            public string Impacts;
            public string Limit;
            public string IgnoreThread;
            public string Prefastening;
            public string RevThread;
        }

        /// <summary>
        /// Unlike the PTT and TCC value structs, it has no job, seq or step records, connection
        /// lists or graph blocks; it carries PTM_Program, PTM_Ext_Struct and PTM_ASL_Struct blocks
        /// instead.
        /// </summary>
        public struct PTM_ValueStruct
        {
            public CommandBar CommBarStru;
            public DataLog DataLogStru;

            public PTM_CMD_Struct PTM_CMDStru;
            public PTM_DI_Struct PTM_DI_Stru;
            public PTM_DC_Struct PTM_DC_Stru;
            public PTM_ASL_Struct PTM_ASL_Stru;
            public PTM_Ext_Struct PTM_Ext_Stru;
            public PTM_Program PTM_Pro_Stru;
            public PTM_DataLog PTM_DataLog_Stru;
            public PTM_AuthorityManagement PTM_Aut_Stru;
            public PTM_ControlProcess_Struct PTM_CtrlProc_Stru;

        }

        public struct PTT_AuthorityManagement
        {
            public string AdminAccount;
            public string AdminPassword;
            public string User1Account;
            public string User1Password;
            public string User2Account;
            public string User2Password;
            public string User3Account;
            public string User3Password;
            public string User4Account;
            public string User4Password;
            public string User5Account;
            public string User5Password;
            public string Identity;
            public string AdminIdentity;
            public string User1Identity;
            public string User2Identity;
            public string User3Identity;
            public string User4Identity;
            public string User5Identity;
            public string NickName;
            public string AdminNickName;
            public string User1NickName;
            public string User2NickName;
            public string User3NickName;
            public string User4NickName;
            public string User5NickName;
            public string CurrAdminAccount;
        }

        /// <summary>
        /// Compared with PTM_CMD_Struct, it has no ProgramList or ProgramNameList. It adds the
        /// import ids, the max counts, SendPersonType and three PTT_Connect_Struct lists.
        /// </summary>
        public struct PTT_CMD_Struct
        {
            public string LastCMD;
            public Dictionary<int, string> MacList;
            public Dictionary<int, string> MacScanList;
            public int ToolMacScanStatusValue;
            public Dictionary<int, string> BarcodeList;
            public Dictionary<int, string> BarcodeTextData;
            public Dictionary<int, string> BarcodeSEQ;
            public Dictionary<int, string> BarcodeProgram;
            public Dictionary<int, string> BarcodeTool;
            public Dictionary<int, string> BarcodeMaskData;

            public string CurrBarcodeStatus;
            public string CurrBarcodeMessage;
            public string CurrSelBarcodeSeq;
            public int CurrSelBarcodeNum;
            public bool CurrSelBarcodeSeqFlag;

            public bool IsExportCSVConfigFlag;
            public bool IsImportCSVConfigFlag;
            /// <summary>
            /// The Tools-list slot of the tool window that started the profile export or import;
            /// while one runs, commands go to that tool only.
            /// </summary>
            public int ProfileToolID;
            /// <summary>
            /// The import position is kept as three ints, all starting at 0.
            /// </summary>
            public int ImportJobID;
            public int ImportSeqID;
            public int ImportStepID;

            public Dictionary<int, bool> SwitchButtonList;

            public int SendInstructionNo;
            public int RecvInstructionNo;
            public string Offset;
            public string Length;
            

            public bool LogVisible;
            public bool LogCheck;

            /// <summary>
            /// The max counts start at 0, so a loop bounded by any of them runs no iterations until
            /// the count is set.
            /// </summary>
            public int JobMaxCount;
            public int SeqMaxCount;
            public int StepMaxCount;

            /// <summary>
            /// Three connection lists named after the three Device_Type members. Each is a value
            /// struct, so passing ToolsStruct to a method shares its dictionaries and sockets but
            /// not its ConnectedCount.
            /// </summary>
            public PTT_Connect_Struct UnknownStruct;
            public PTT_Connect_Struct ClientStruct;
            public PTT_Connect_Struct ToolsStruct;
            public int SendPersonType;
        }

        /// <summary>
        /// Holds four AD/torque pairs, one for each mix of low or high torque with low or high rpm,
        /// plus Gear_Ratio, all as text.
        /// </summary>
        public struct PTT_Calibration_Struct
        {
            public string LoTorque_LoRpm_AD;
            public string LoTorque_LoRpm_Torque;
            public string LoTorque_HiRpm_AD;
            public string LoTorque_HiRpm_Torque;
            public string HiTorque_LoRpm_AD;
            public string HiTorque_LoRpm_Torque;
            public string HiTorque_HiRpm_AD;
            public string HiTorque_HiRpm_Torque;
            public string Gear_Ratio;
        }

        /// <summary>
        /// ConnectedCount is a separate int, so it matches the number of sockets only if every
        /// change updates both. Removing a key from SocketList leaves that Socket open.
        /// </summary>
        public struct PTT_Connect_Struct
        {
            public int ConnectedCount;
            public Dictionary<int, System.Net.Sockets.Socket> SocketList;
            public Dictionary<int, bool> CheckList;
            public Dictionary<int, string> ItemNameList;
        }

        /// <summary>
        /// Holds load, save, read and reset flags, job/seq selection text, and int-keyed lists of
        /// jobs, sequences, steps, logs, settings, product data, calibration and realtime graph
        /// points.
        /// </summary>
        public struct PTT_ControlProcess_Struct
        {
            public bool IsLoad;
            public bool IsSave;
            public int SaveFlag;
            public int ReadFlag;
            public bool IsUpdateCommandBarFlag;

            public bool IsReadFishishFlag;
            public bool IsMustAddDataGrid;

            public string[] DataGridValueInfo;
            public List<string[]> DataGridValueInfoList;

            public bool IsDataGraphRunning;
            public bool IsMustAddDataGraph;
            /// <summary>
            /// Both curve lists map an Int64 key to an inner point map keyed by int. Adding an
            /// outer entry does not create its inner dictionary, so that must be built before
            /// points go in.
            /// </summary>
            public Dictionary<Int64, Dictionary<int, PTT_GraphData_Struct>> CurveDataList;
            public Dictionary<Int64, Dictionary<int, PTT_GraphData_Struct>> ReadFileCurveDataList;

            public bool SendCmdCheckEnable;
            public DateTime SendCmdStartTime;
            public bool IsResetCmd;

            public bool IsResetRunning;
            public DateTime ResetStartTime;
            public int ResetType;
            public int ResetReqCount;

            public bool IsClickToolCotrolBtn;
            public bool IsOpenGotoJobSeqUI;

            /// <summary>
            /// The selection and range values from JobSel through JobIDWrite are strings;
            /// SetJobSeqType is the only int among them.
            /// </summary>
            public string JobSel;
            public string SeqSel;
            public string SeqStart;
            public string SeqCount;
            public string StepStart;
            public string StepCount;
            public string JobIDLoad;
            public string JobIDWrite;
            public int SetJobSeqType;

            /// <summary>
            /// JobList, SeqList and StepList store structs by value. To change an entry, read it,
            /// edit the copy and assign it back under the same key.
            /// </summary>
            public Dictionary<int, PTT_Job_Struct> JobList;
            public Dictionary<int, PTT_Seq_Struct> SeqList;
            public Dictionary<int, PTT_Step_Struct> StepList;
            public Dictionary<int, string> JobNameList;
            public int AuthorityLevel;

            /// <summary>
            /// These four lists and RealTimeGraphList are PTT-only; TCC_ControlProcess_Struct has
            /// none of them.
            /// </summary>
            public Dictionary<int, PTT_DataLog> DataLogList;
            public Dictionary<int, PTT_OtherSetting_Struct> OtherSettingList;
            public Dictionary<int, PTT_ProductData_Struct> ProductDataList;
            public Dictionary<int, PTT_Calibration_Struct> CalibrationList;

            public Dictionary<int, PTT_GraphData_Struct> RealTimeGraphList;
        }

        /// <summary>
        /// The field list is identical to TCC_DC_Struct, and every member is text.
        /// </summary>
        public struct PTT_DC_Struct
        {
            public string DeiviceType;
            public string BatchMode;
            public string DeiviceID;
            public string GateMode;
            public string OperationMode;
            public string ToolStatus;
            public string OKALLSingal;
            public string NetworkSettings;
            public string BuzzerMode;
            public string LanguageSelect;
            public string ToolStartMode;
            public string BarcodeEnable;
            public string StartSignal;
        }

        /// <summary>
        /// Matches TCC_DI_Struct field for field, except that TCC_DI_Struct also has ModeConfirm.
        /// </summary>
        public struct PTT_DI_Struct
        {
            public string DeviceTime;
            public string DeviceSN;
            public string ToolSN;
            public string DeviceType;
            public string DeviceVer;
            public string ToolVer;
            public string SDcard;
            public string ToolConnect;
            public string ToolStatus;
            public string NsAsStatus;
            /// <summary>
            /// GearRatio is a separate field from PTT_Calibration_Struct.Gear_Ratio; writing one
            /// does not update the other.
            /// </summary>
            public string GearRatio;
            public string ToolLoRPM;
            public string ToolHiRPM;
            public string ToolLoTorque;
            public string ToolHiTorque;
        }

        /// <summary>
        /// Beyond TCC_DataLog's fields, it adds Electricity and Status1 to Status3.
        /// </summary>
        public struct PTT_DataLog
        {
            public DateTime LastCreateFileTime;
            public DateTime LastAutoSaveWriteTime;
            /// <summary>
            /// IsFirstAutoSave stays false until set, including in a freshly built ST_Define.
            /// </summary>
            public bool IsFirstAutoSave;
            public string LastAutoSaveFileName;
            public int LastAutoSaveUnit;
            public int LastAutoSaveDataGridViewCount;
            public int LastAutoSaveBinningNum;

            public string GraphNo;

            public int RecvivedNo;

            public string ReceivedTime;
            public string DeiviceCount;
            public string FastenTime;
            public string FastenThread;
            public string FastenTorque;
            public string FastenTorqueUnit;
            public string FastenAngle;

            public string FastenStatus;
            public string ScrewCountArray;
            public string CurrScrewCount;
            public string TotalScrew;
            public string IncDec;
            public int NG_Count;
            public int OK_Count;
            public int OKALL_Count;

            public string ProgramName;
            public string Electricity;
            public string TEMP;
            public string Status1;
            public string Status2;
            public string Status3;

        }

        /// <summary>
        /// Holds one curve point. PointNo is an int, while Time, Torque and Angle are text that
        /// needs parsing before any plotting or arithmetic.
        /// </summary>
        public struct PTT_GraphData_Struct
        {
            public string GraphNo;
            public int PointNo;
            public string Time;
            public string Torque;
            public string Angle;
        }

        /// <summary>
        /// Its first seven fields repeat the auto-save bookkeeping of the DataLog structs, followed
        /// by ReceivedTime, with no fastening values.
        /// </summary>
        public struct PTT_GraphLog_Struct
        {
            public DateTime LastCreateFileTime;
            public DateTime LastAutoSaveWriteTime;
            public bool IsFirstAutoSave;
            public string LastAutoSaveFileName;
            public int LastAutoSaveUnit;
            public int LastAutoSaveDataGridViewCount;
            public int LastAutoSaveBinningNum;

            public string ReceivedTime;
        }

        /// <summary>
        /// Same fields as TCC_Job_Struct, but a distinct type, so values copy across only field by
        /// field.
        /// </summary>
        public struct PTT_Job_Struct
        {
            public string JobID;
            public string JobName;
            public string Direction;
            public string Force;
            public string RPM;
        }

        public struct PTT_OtherSetting_Struct
        {
            public string RunningTime;
            public string SleepTime;
            public string PassWord;
            public string Language;
        }

        public struct PTT_ProductData_Struct
        {
            public string Speed_Range;
            public string Motor_Hi_Temp;
            public string Motor_Lo_Temp;
            public string PCB_Hi_Temp;
            public string PCB_Lo_Temp;
            public string Maintain_Count;
            public string Overcurrent_Protect;
            public string Overcurrent_Time;
            public string Stall_Protect;
            public string Stall_Time;
            public string Over_Torque_Protection;
        }

        /// <summary>
        /// TCC_Seq_Struct has these same ten fields plus KValue and TorqueOffset.
        /// </summary>
        public struct PTT_Seq_Struct
        {
            public string SeqID;
            public string SeqName;
            public string TighteningRepeat;
            public string JointType;
            public string TorqueUnit;
            public string NGStop;
            public string OKALLStop;
            public string OKAlarmTime;
            public string OKALLAlarmTime;
            public string SeqDisplay;
        }

        /// <summary>
        /// TCC_Step_Struct repeats these fourteen fields and adds five more.
        /// </summary>
        public struct PTT_Step_Struct
        {
            public string StepName;
            public string ArrayStepCount;
            public string StepID;
            public string TotalStepID;
            public string TargetOption;
            public string Rpm;
            public string TargetAngle;
            public string TargetTorque;
            public string Direction;
            public string DelayTime;
            public string HighAngle;
            public string LowAngle;
            public string HighTorque;
            public string LowTorque;
        }

        /// <summary>
        /// Besides the int-keyed lists in PTT_CtrlProc_Stru, it holds one standalone record of each
        /// kind. A standalone record is separate from every list entry, and assigning it into a
        /// list stores a copy.
        /// </summary>
        public struct PTT_ValueStruct
        {
            public CommandBar CommBarStru;
            public DataLog DataLogStru;

            public PTT_CMD_Struct PTT_CMDStru;
            public PTT_DI_Struct PTT_DI_Stru;
            public PTT_DC_Struct PTT_DC_Stru;

            public PTT_DataLog PTT_DataLog_Stru;
            public PTT_AuthorityManagement PTT_Aut_Stru;
            public PTT_ControlProcess_Struct PTT_CtrlProc_Stru;

            public PTT_Job_Struct PTT_Job_Stru;
            public PTT_Seq_Struct PTT_Seq_Stru;
            public PTT_Step_Struct PTT_Step_Stru;
            public PTT_OtherSetting_Struct PTT_OtherSetting_Stru;
            public PTT_ProductData_Struct PTT_ProductData_Stru;
            public PTT_Calibration_Struct PTT_Calibration_Stru;
            public PTT_GraphLog_Struct PTT_GraphLog_Stru;
            public PTT_GraphData_Struct PTT_GraphData_Stru;

        }

        /// <summary>
        /// All five serial settings are text, BaudRate and DataBits included, so they need parsing
        /// before use as numbers or enum values.
        /// </summary>
        public struct SerialPortStruct
        {
            public string PortName;
            public string BaudRate;
            public string Parity;
            public string DataBits;
            public string StopBits;
        }

        /// <summary>
        /// Same 27 fields as PTM_AuthorityManagement and PTT_AuthorityManagement.
        /// </summary>
        public struct TCC_AuthorityManagement
        {
            public string AdminAccount;
            public string AdminPassword;
            public string User1Account;
            public string User1Password;
            public string User2Account;
            public string User2Password;
            public string User3Account;
            public string User3Password;
            public string User4Account;
            public string User4Password;
            public string User5Account;
            public string User5Password;
            public string Identity;
            public string AdminIdentity;
            public string User1Identity;
            public string User2Identity;
            public string User3Identity;
            public string User4Identity;
            public string User5Identity;
            public string NickName;
            public string AdminNickName;
            public string User1NickName;
            public string User2NickName;
            public string User3NickName;
            public string User4NickName;
            public string User5NickName;
            public string CurrAdminAccount;
        }

        /// <summary>
        /// Its barcode maps are BarcodeText, BarcodeJob, BarcodeStart and BarcodeLength, in place
        /// of the SEQ, program and tool maps of the PTM and PTT command structs. It has no MAC
        /// lists and no ProfileToolID.
        /// </summary>
        public struct TCC_CMD_Struct
        {
            public string LastCMD;
            public Dictionary<int, string> BarcodeText;
            public Dictionary<int, string> BarcodeJob;
            public Dictionary<int, string> BarcodeStart;
            public Dictionary<int, string> BarcodeLength;

            public string CurrBarcodeStatus;
            public string CurrBarcodeMessage;
            public string CurrSelBarcodeJob;
            public int CurrSelBarcodeNum;
            public bool CurrSelBarcodeJobFlag;

            public bool IsExportCSVConfigFlag;
            public bool IsImportCSVConfigFlag;
            public int ImportJobID;
            public int ImportSeqID;
            public int ImportStepID;

            public Dictionary<int, bool> SwitchButtonList;

            public int SendInstructionNo;
            public int RecvInstructionNo;
            public string Offset;
            public string Length;

            public bool LogVisible;
            public bool LogCheck;

            public int JobMaxCount;
            public int SeqMaxCount;
            public int StepMaxCount;

            public TCC_Connect_Struct UnknownStruct;
            public TCC_Connect_Struct ClientStruct;
            public TCC_Connect_Struct ToolsStruct;
            public int SendPersonType;
        }

        /// <summary>
        /// Same shape as PTT_Connect_Struct, but a distinct type, so values cannot be assigned
        /// across without copying each field.
        /// </summary>
        public struct TCC_Connect_Struct
        {
            public int ConnectedCount;
            public Dictionary<int, System.Net.Sockets.Socket> SocketList;
            public Dictionary<int, bool> CheckList;
            public Dictionary<int, string> ItemNameList;
        }

        /// <summary>
        /// Matches PTT_ControlProcess_Struct up to JobNameList and adds CalibrationJobID and
        /// BarcodeJobID. It lacks the log, setting, product, calibration and realtime-graph lists.
        /// </summary>
        public struct TCC_ControlProcess_Struct
        {
            public bool IsLoad;
            public bool IsSave;
            public int SaveFlag;
            public int ReadFlag;
            public bool IsUpdateCommandBarFlag;

            public bool IsReadFishishFlag;
            public bool IsMustAddDataGrid;

            public string[] DataGridValueInfo;
            public List<string[]> DataGridValueInfoList;

            public bool IsDataGraphRunning;
            public bool IsMustAddDataGraph;
            public Dictionary<Int64, Dictionary<int, TCC_GraphData_Struct>> CurveDataList;
            public Dictionary<Int64, Dictionary<int, TCC_GraphData_Struct>> ReadFileCurveDataList;

            public bool SendCmdCheckEnable;
            public DateTime SendCmdStartTime;
            public bool IsResetCmd;

            public bool IsResetRunning;
            public DateTime ResetStartTime;
            public int ResetType;
            public int ResetReqCount;

            public bool IsClickToolCotrolBtn;
            public bool IsOpenGotoJobSeqUI;

            public string JobSel;
            public string SeqSel;
            public string SeqStart;
            public string SeqCount;
            public string StepStart;
            public string StepCount;
            public string JobIDLoad;
            public string JobIDWrite;
            public int SetJobSeqType;
            public int CalibrationJobID;

            public Dictionary<int, TCC_Job_Struct> JobList;
            public Dictionary<int, TCC_Seq_Struct> SeqList;
            public Dictionary<int, TCC_Step_Struct> StepList;
            public Dictionary<int, string> JobNameList;
            /// <summary>
            /// BarcodeJobID is a string while CalibrationJobID is an int, so comparing the two
            /// needs a conversion.
            /// </summary>
            public string BarcodeJobID;

            public int AuthorityLevel;
        }

        public struct TCC_DC_Struct
        {
            public string DeiviceType;
            public string BatchMode;
            public string DeiviceID;
            public string GateMode;
            public string OperationMode;
            public string ToolStatus;
            public string OKALLSingal;
            public string NetworkSettings;
            public string BuzzerMode;
            public string LanguageSelect;
            public string ToolStartMode;
            public string BarcodeEnable;
            public string StartSignal;
        }

        public struct TCC_DI_Struct
        {
            public string DeviceTime;
            public string DeviceSN;
            public string ToolSN;
            public string ModeConfirm;
            public string DeviceType;
            public string DeviceVer;
            public string ToolVer;
            public string SDcard;
            public string ToolConnect;
            public string ToolStatus;
            public string NsAsStatus;
            public string GearRatio;
            public string ToolLoRPM;
            public string ToolHiRPM;
            public string ToolLoTorque;
            public string ToolHiTorque;
        }

        public struct TCC_DataLog
        {
            public DateTime LastCreateFileTime;
            public DateTime LastAutoSaveWriteTime;
            public bool IsFirstAutoSave;
            public string LastAutoSaveFileName;
            public int LastAutoSaveUnit;
            public int LastAutoSaveDataGridViewCount;
            public int LastAutoSaveBinningNum;

            public string GraphNo;

            public int RecvivedNo;

            public string ReceivedTime;
            public string DeiviceCount;
            public string FastenTime;
            public string FastenThread;
            public string FastenTorque;
            public string FastenTorqueUnit;
            public string FastenAngle;

            public string FastenStatus;
            public string ScrewCountArray;
            public string CurrScrewCount;
            public string TotalScrew;
            public string IncDec;
            public int NG_Count;
            public int OK_Count;
            public int OKALL_Count;

            public string ProgramName;

            public string TEMP;
        }

        /// <summary>
        /// Same fields as PTT_GraphData_Struct, yet the curve dictionaries of each group accept
        /// only their own point type.
        /// </summary>
        public struct TCC_GraphData_Struct
        {
            public string GraphNo;
            public int PointNo;
            public string Time;
            public string Torque;
            public string Angle;
        }

        public struct TCC_GraphLog_Struct
        {
            public DateTime LastCreateFileTime;
            public DateTime LastAutoSaveWriteTime;
            public bool IsFirstAutoSave;
            public string LastAutoSaveFileName;
            public int LastAutoSaveUnit;
            public int LastAutoSaveDataGridViewCount;
            public int LastAutoSaveBinningNum;

            public string ReceivedTime;
        }

        public struct TCC_Job_Struct
        {
            public string JobID;
            public string JobName;
            public string Direction;
            public string Force;
            public string RPM;
        }

        public struct TCC_Seq_Struct
        {
            public string SeqID;
            public string SeqName;
            public string TighteningRepeat;
            public string JointType;
            public string TorqueUnit;
            public string NGStop;
            public string OKALLStop;
            public string OKAlarmTime;
            public string OKALLAlarmTime;
            public string SeqDisplay;
            /// <summary>
            /// KValue and TorqueOffset are stored as text like the rest of the sequence.
            /// </summary>
            public string KValue;
            public string TorqueOffset;
        }

        public struct TCC_Step_Struct
        {
            public string StepName;
            public string ArrayStepCount;
            public string StepID;
            public string TotalStepID;
            public string TargetOption;
            public string Rpm;
            public string TargetAngle;
            public string TargetTorque;
            public string Direction;
            public string DelayTime;
            public string HighAngle;
            public string LowAngle;
            public string HighTorque;
            public string LowTorque;
            /// <summary>
            /// These five fields exist only on the TCC step, so copying a TCC step into a PTT step
            /// loses them.
            /// </summary>
            public string Optimization;
            public string ThresholdEnable;
            public string ThresholdTorque;
            public string DownshiftTorque;
            public string DownshiftRpm;
        }

        /// <summary>
        /// Carries no settings, product-data or calibration singles, unlike PTT_ValueStruct;
        /// otherwise the blocks follow the PTT layout.
        /// </summary>
        public struct TCC_ValueStruct
        {
            public CommandBar CommBarStru;
            public DataLog DataLogStru;

            public TCC_CMD_Struct TCC_CMDStru;
            public TCC_DI_Struct TCC_DI_Stru;
            public TCC_DC_Struct TCC_DC_Stru;

            public TCC_DataLog TCC_DataLog_Stru;
            public TCC_AuthorityManagement TCC_Aut_Stru;
            public TCC_ControlProcess_Struct TCC_CtrlProc_Stru;

            public TCC_Job_Struct TCC_Job_Stru;
            public TCC_Seq_Struct TCC_Seq_Stru;
            public TCC_Step_Struct TCC_Step_Stru;
            public TCC_GraphLog_Struct TCC_GraphLog_Stru;
            public TCC_GraphData_Struct TCC_GraphData_Stru;

        }
    }
}
