using System.Windows.Forms;
using Form_MAIN.Src.Controller;

namespace Form_MAIN.Src.View.PTT_UI
{
    /// <summary>
    /// The numbers the other PTT_UI_CN parts name, with the values the sibling pages PTT_UI and
    /// PTT_UI_TW use as literals.
    /// </summary>
    public partial class PTT_UI_CN : UserControl
    {
        /// <summary>
        /// First step of PTT_CtrlProc_Stru.ReadFlag / SaveFlag.
        /// </summary>
        private static class PTT_xCtrlProc
        {
            public static class Stru
            {
                public enum Read_Step { Step_1 = 1 }
                public enum Save_Step { Step_1 = 1 }
            }
        }

        /// <summary>
        /// Keys of PTT_CMDStru.SwitchButtonList; export turns on 1 to 3 as on the other pages.
        /// </summary>
        private static class PTT_CtrlProc
        {
            public static class Stru
            {
                public enum SwitchButton
                {
                    CSV_Switch = 1,
                    Barcode_Device = 2,
                    Alarm_Test = 3,
                    Netcat_Report = 4,
                }
            }
        }

        /// <summary>
        /// CMD151 function numbers.
        /// </summary>
        private static class PTT_CMDCtrl
        {
            public static class Stru
            {
                public enum ToolController
                {
                    Confirm = (int)SmartToolsrDefine.ComandBarTool_Conrtol.Confirm,
                    Clear = (int)SmartToolsrDefine.ComandBarTool_Conrtol.Clear,
                    Enable = (int)SmartToolsrDefine.ComandBarTool_Conrtol.Enable,
                    Disable = (int)SmartToolsrDefine.ComandBarTool_Conrtol.Disable,
                }
            }
        }

        /// <summary>
        /// Item indexes of TS_Fasten_comboBox and TS_Load_comboBox.
        /// </summary>
        private static class PTT_DATA_LOG
        {
            public enum TrendSettingType { Time = 0, Torque = 1, Angle = 2 }
        }

        /// <summary>
        /// Guide button pages 1 to 4; null_page means none selected.
        /// </summary>
        private enum PTT_Detail_UI_Page { null_page = 0, Page_1 = 1 }

        /// <summary>
        /// Product number that MainController.GetCurrProductType returns for PTT.
        /// </summary>
        private static class PTT_PRODUCT
        {
            public enum Product_Type { PTT2 = (int)MainController.ProductType.ProductType_PTT }
        }
    }
}
