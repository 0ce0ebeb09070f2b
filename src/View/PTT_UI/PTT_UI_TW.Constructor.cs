using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.Comm;

namespace Form_MAIN.Src.View.PTT_UI
{
    /// <summary>
    /// The constructor, fields and numbers the other PTT_UI_TW parts use, as PTT_UI_CN has them.
    /// </summary>
    public partial class PTT_UI_TW : UserControl
    {
        private IContainer components = null;
        public LogDisplay_Form LogForm = new LogDisplay_Form();
        private readonly SmartToolsrDefine define = SmartToolsrDefine.ST_Define;
        private readonly FileManagement file = new FileManagement();
        private readonly int ResetWaitSec = 30; //30秒
        private readonly int ResetWaitReqCount = 1;
        // Both are appended to the current directory.
        private readonly string ShutoffPath = @"\Fasten Data";
        private readonly string GraphPath = @"\Graph Data";
        /// <summary>
        /// Header names of the graph file lines; AutoSaveGraph uses indexes 1 to 4.
        /// </summary>
        public string[] GraphNameArray = new string[] { "Graph No", "Point No", "Time", "Torque", "Angle" };
        /// <summary>
        /// Colours of guide buttons and group boxes 1 to 4 (keys 5 to 8 as on the other pages).
        /// </summary>
        public Dictionary<int, Color> My_GuideColor = new Dictionary<int, Color>{
            {1, Color.LightSalmon}, {2, Color.Khaki},
            {3, Color.LightPink}, {4, Color.LightBlue},
            {5, Color.Aquamarine}, {6, Color.MediumPurple},
            {7, Color.LightGreen}, {8, Color.LightBlue }};

        [DllImport("user32.dll")]
        public static extern bool HideCaret(IntPtr hWnd);

        public PTT_UI_TW()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enables the five tool-control buttons together.
        /// </summary>
        private void CommandBarButtonReady()
        {
            PTT_ResetController_buttonX.Enabled = true;
            PTT_Edit_buttonX.Enabled = true;
            PTT_Clear_buttonX.Enabled = true;
            PTT_Disable_buttonX.Enabled = true;
            PTT_Enable_buttonX.Enabled = true;
        }

        /// <summary>
        /// CMD151 function sent by the Enable button.
        /// </summary>
        private enum COMMANDBAR_OP
        {
            START = (int)SmartToolsrDefine.ComandBarTool_Conrtol.Enable,
        }

        /// <summary>
        /// Keys of PTT_CMDStru.SwitchButtonList, numbered as this page's guide buttons 1 to 4.
        /// </summary>
        private enum SWITCH_BUTTON
        {
            SET_JOB_SEQ_TYPE = 1,
            SET_JOB_NAME_TYPE = 2,
            SET_CONTROLLER_TYPE = 3,
            SET_BARCODE_TYPE = 4,
        }

        /// <summary>
        /// Item indexes of TS_Fasten_comboBox and TS_Load_comboBox.
        /// </summary>
        private enum DataLogTrend
        {
            TIME_TREND = 0,
            TORQUE_TREND = 1,
            ANGLE_TREND = 2,
        }

        /// <summary>
        /// Tab indexes of Comm_DN_tabControl: live data, live chart, read-file data, read-file chart.
        /// </summary>
        private enum CommDnIndex
        {
            TAIL_INDEX = 0,
            TREAD_INDEX = 1,
            TAIL_HIST_JOB_INDEX = 2,
            TREAD_HIST_JOB_INDEX = 3,
        }

        /// <summary>
        /// Product number that MainController.GetCurrProductType returns for PTT.
        /// </summary>
        private static class PRODUCT_TYPE
        {
            public const int PTT = (int)MainController.ProductType.ProductType_PTT;
        }
    }
}
