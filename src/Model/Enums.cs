namespace Form_MAIN.Src.Model
{
    /// <summary>
    /// Language numbers used by the PTM controller as case labels on
    /// CommConnectStru.LanguageType, so they are const ints (an enum would need casts).
    /// </summary>
    public static class ConnectDefine
    {
        public static class languaType
        {
            public const int DE = 0;
            public const int ZH_TW = 1;
            public const int ZH_CN = 2;
        }
    }

#pragma warning disable CS8981 // Lower-case type name, as the callers spell it.
    /// <summary>
    /// Language numbers of the PTT controller; they equal Setting_language_combox's indexes.
    /// </summary>
    public static class util
    {
        public enum language
        {
            en_US = 0,
            zh_TW = 1,
            zh_CN = 2,
        }
    }
#pragma warning restore CS8981

    /// <summary>
    /// List numbers passed as int listType to PTT_FastenUI_SelTools.DeleteAllList: Can clears the
    /// unknown-connection list (0, CListBox0) and Unknown the tools list (2, CListBox2).
    /// </summary>
    public static class ModelType
    {
        public const int Can = 0;
        public const int Unknown = 2;
    }

    /// <summary>
    /// PTT connection-list numbers, as Controller_PTT.ListType numbers them (Client is 1).
    /// </summary>
    public static class PTT_CommandProtocol
    {
        public enum LIST_TYPE
        {
            UNKNOWN_LIST = 0,
            TOOLS_LIST = 2,
        }
    }

    /// <summary>
    /// Distributor numbers compared with SmartTools_Form.My_DistributorType, in the order of
    /// SmartTools_Form.DistributorType (0 Elredex ... 7 Torravio/Bsd).
    /// </summary>
    public enum SmartToolsType
    {
        SmartTools = 0,
        MY_WSIO = 1,
        WELDARIX_PTM = 2,
        ION = 3,
        DRARONO_E = 4,
        BSD = 5,
        BSD_BL_EPCC = 6,
        BSD_BL_TCC = 7,
    }

    /// <summary>
    /// Page language numbers (CommConnectStru.LanguageType).
    /// </summary>
    public enum ProductLanguage
    {
        EN = 0,
        TW = 1,
        CN = 2,
    }

    /// <summary>
    /// PTT command codes; each is a key of Controller_PTT.Send_CMD_Dict ("CMDnnn"). JOB_RESET is
    /// the reset command 100. JOB_NEXT_OR_REWORK and SINGLE_JOB_SEQ have no command in the
    /// protocol; their codes only need to differ from the others in the same switch.
    /// </summary>
    public enum PTT_CommCMD
    {
        JOB_RESET = 100,
        CONTROLLER_SETTING = 103,
        GOTO_JOB_SEQ = 104,
        JOB_NEXT_OR_REWORK = 105,
        CONTROLLER_STATUS = 108,
        TOOL_STATUS = 116,
        SETTING_STEP = 126,
        SETTING_JOB_SEQ = 127,
        CURRENT_STEP = 128,
        CURRENT_JOB_SEQ = 129,
        SETTING_JOB_NAME = 130,
        CURRENT_JOB_NAME = 131,
        SINGLE_JOB_SEQ = 132,
        TOOL_CONTROL = 151,
    }

    /// <summary>
    /// Language numbers in Controller_PTT's answer handlers (whose cases are empty).
    /// </summary>
    public enum CommConnect
    {
        LANGUAGE_EN = 0,
        LANGUAGE_CH = 1,
        LANGUAGE_JP = 2,
    }
}

namespace Form_MAIN.Src.Controller
{
    // These three are used by the TCC forms, which import Form_MAIN.Src.Controller but not
    // Form_MAIN.Src.Model.

    /// <summary>
    /// Language numbers of TCC_Program_Form (CommConnectStru.LanguageType). Its nested twin
    /// SmartToolsrDefine.LanguageType uses other member names.
    /// </summary>
    public enum LanguageType
    {
        English = 0,
        TW_Chinese = 1,
        CN_Chinese = 2,
    }

    /// <summary>
    /// TCC_CtrlProc_Stru.SetJobSeqType: which form asked for the job/sequence data (0 is idle).
    /// </summary>
    public enum SetJobPageType
    {
        SetJob = 1,
        SetSeq = 2,
    }

    /// <summary>
    /// Error codes of TCC_Step_Form's row checks. They share a switch with -1 and with the column
    /// numbers 1..16, so they start at 101.
    /// </summary>
    public enum DataError
    {
        value_exception_Length_exception = 101,
        parameter_Exceed_MAX_Num = 102,
        step_More_Than_One = 103,
        threshold_Disabled_but_Other_Value_Is_Not_Zero = 104,
    }
}
