/*
 * Hosts the program's single main window. Its side navigation holds home, connection, product,
 * settings and info pages, and most work is routed by two keys: the current product type (PTM, TCC
 * or PTT) and a language index 0, 1 or 2. Each key pair picks one of several preloaded page
 * controls. On Load, LoadInit reads the version, makes TCC current, loads connection settings
 * through MainController, applies the stored language, fills the radial home menu and builds the
 * product page. Picking a product on the radial menu goes through RereshCommPage, which rebuilds
 * only when the product changes. Opening a serial port or socket ends in ConnectedSetting, which
 * starts RefreshTimer to drive the page's periodic refresh. Send or refresh failures end in
 * CommunicationFail, which returns the user to the connection page and closes that link. State is
 * shared with the MainController singleton and with the settings object from
 * SmartToolsrDefine.ST_Define.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;
using DevComponents.DotNetBar.Layout;
using Form_MAIN.Properties;
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.PTM_UI;
using Form_MAIN.Src.View.PTT_UI;
using Form_MAIN.Src.View.TCC_UI;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static Form_MAIN.Src.Controller.MainController;

namespace Form_MAIN
{
    public partial class SmartTools_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the one form that Instance hands out. The constructor is private, so this field is
        /// the only route to a form.
        /// </summary>
        private static SmartTools_Form _singleton;
        ///0 為KILEWS，1為 CYNERIO，2為Sumake ， 3為 DELTA ， 4為 POWER_SHAKE
        public int My_DistributorType;

        /// <summary>
        /// Creates the form on the first call and returns that same object on every later call.
        /// Every caller therefore shares one set of controls and one set of preloaded page
        /// instances.
        /// </summary>
        public static SmartTools_Form Instance()
        {
            if (_singleton == null)
            {
                _singleton = new SmartTools_Form();
            }
            return _singleton;
        }
        #region 頁面
            /// <summary>
            /// These six page controls are created together with the form and reused for its whole
            /// life. The switches below pick one by language index: 0 for the plain class, 1 for
            /// the TW class, 2 for the CN class. Some switches read
            /// Setting_language_combox.SelectedIndex and others read MainController's
            /// currLanguageType. A control removed from Comm_ShowUI_panel is not disposed, so the
            /// same instance can be added back later.
            /// </summary>
            public Form_MAIN.Src.View.PTM_UI.PTM_UI PTM_UI = new Form_MAIN.Src.View.PTM_UI.PTM_UI() { Dock =DockStyle.Fill };
            public Form_MAIN.Src.View.PTM_UI.PTM_UI_TW PTM_UI_TW = new Form_MAIN.Src.View.PTM_UI.PTM_UI_TW() { Dock = DockStyle.Fill };
            public Form_MAIN.Src.View.PTM_UI.PTM_UI_CN PTM_UI_CN = new Form_MAIN.Src.View.PTM_UI.PTM_UI_CN() { Dock = DockStyle.Fill };

            /// <summary>
            /// TCC counterparts of the PTM pages above, picked by the same language index. PTT has
            /// no fields here; it is reached through PTT_FastenUI_SelTools.Instance() for every
            /// language.
            /// </summary>
            public Form_MAIN.Src.View.TCC_UI.TCC_UI TCC_UI = new Form_MAIN.Src.View.TCC_UI.TCC_UI() { Dock = DockStyle.Fill };
            public Form_MAIN.Src.View.TCC_UI.TCC_UI_TW TCC_UI_TW = new Form_MAIN.Src.View.TCC_UI.TCC_UI_TW() { Dock = DockStyle.Fill };
            public Form_MAIN.Src.View.TCC_UI.TCC_UI_CN TCC_UI_CN = new Form_MAIN.Src.View.TCC_UI.TCC_UI_CN() { Dock = DockStyle.Fill };
        #endregion

        /// <summary>
        /// Shared settings object. Fields such as conn_valueStruct (serial, Ethernet and language
        /// settings) and the PTM/TCC send-check structures are both read and assigned through it in
        /// this class.
        /// </summary>
        private readonly SmartToolsrDefine define = SmartToolsrDefine.ST_Define;

        /// <summary>
        /// Only builds the designer controls. The product and connection setup in LoadInit waits
        /// for the Load event.
        /// </summary>
        private SmartTools_Form()
        {
            InitializeComponent();
        }

        /*********************************************************
            * Private Member 
        *********************************************************/
        #region 程式初始讀檔設定
        /// <summary>
            /// 程式初始化時 
            /// 1. 讀取Conn_config.ini檔，並更新至Rrmote頁面
            /// 2. 更改語系 以及 產品類型
        /// </summary>
        private void LoadInit()
        {
            // The version label is filled before ChangeLanguage runs below. Each language method
            // appends Setting_vervalue_label.Text to the window title, so an empty label would
            // leave the title without a version.
            StyleManager.Style = eStyle.Metro;

            //讀取Ini檔 創造初始化的Usercontrol 
            //INI讀取檔
            Setting_vervalue_label.Text = GetProdcutVersion().ProductVersion;
            // TCC is always the starting product, whatever was used last. It is set before
            // LoadCommConfig, the same order RereshCommPage uses when the product changes.
            ProductType productType = ProductType.ProductType_TCC;
            MainController.Instance().SetCurrProductType((int)productType);
            //讀取Comm_Connect設定ini檔
            MainController.Instance().LoadCommConfig();
            //config檔讀取語系
            Setting_language_combox.SelectedIndex = define.conn_valueStruct.CommConnectStru.LanguageType;
            // ChangeLanguage is called directly here. Assigning SelectedIndex just above raises
            // the language combo's SelectedIndexChanged only when the index actually changes, and
            // that handler acts only when SetLanguageType returns true.
            ChangeLanguage(Setting_language_combox.SelectedIndex);
            //RadioMenuItem 數量設定成0
            RadioMenuItemCountInit();
            //首頁
            sideNav1.SelectedItem = Home_sideNavItem;
            //通訊設定
            ProductTypeInit(MainController.Instance().GetCurrProductType());
            // Runs after the radial menu is filled and the home page selected. ProductTypeInit has
            // by then put the TCC page into the product panel and filled the connection page.
            Console.WriteLine("LoadInit");
        }
        ///取得版本
        private FileVersionInfo GetProdcutVersion()
        {
            // Reads the file version resource of the running assembly's file. Its ProductVersion
            // string feeds the settings label and, through it, the window title.
            FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            return myFileVersionInfo;
        }
        //首頁 初始版面的RadialMenuItem
        private void RadioMenuItemCountInit()
        {
            // All four slots start disabled, with no image and no text. Any slot not listed by
            // SetProductTypeAndLocation stays blank, and its click handler returns at once because
            // Image is null.
            RadialMenuItem_pos1.Enabled = false;
            RadialMenuItem_pos2.Enabled = false;
            RadialMenuItem_pos3.Enabled = false;
            RadialMenuItem_pos4.Enabled = false;
            RadialMenuItem_pos1.Image = null;
            RadialMenuItem_pos2.Image = null;
            RadialMenuItem_pos3.Image = null;
            RadialMenuItem_pos4.Image = null;
            RadialMenuItem_pos1.Text = "";
            RadialMenuItem_pos2.Text = "";
            RadialMenuItem_pos3.Text = "";
            RadialMenuItem_pos4.Text = "";
            // With the three entries built below (RT, DN, LT), slots pos2, pos3 and pos4 get a
            // product and pos1 stays empty.
            List<MainController.ProductDisPlay> pruducList = null;
            pruducList = SetProductTypeAndLocation();
            for(int i=0;i< pruducList.Count ;i++)
            {
                var strProductDispaly = pruducList[i];
                SetRadioMenuItemDisplay(strProductDispaly.location, strProductDispaly.type);
            }
        }
        /// <summary>
        /// dataPage的TotalField 初始化
        /// dataPage的Command欄位 初始化
        /// </summary>

        private void SetDataPageInit()
        {
            // Command bar first, then totals. This pair runs on every product init and after
            // either link is closed, so a closed connection always leaves the current page reset.
            SetDataPageCommandBarInit();
            SetDataPageTotalFieldInit();
        }
        public void SetDataPageCommandBarInit()
        {
            // Picks the page by the language combo's SelectedIndex. An index outside 0–2, such as
            // -1 when nothing is selected, matches no case and resets nothing. PTT always uses its
            // single shared instance.
            MainController.ProductType pType = (MainController.ProductType)MainController.Instance().GetCurrProductType();
            switch (pType)
            {
                case MainController.ProductType.ProductType_PTM:
                    {
                        switch (Setting_language_combox.SelectedIndex)
                        {
                            case 0:
                                PTM_UI.SetPageCommandBarInit();
                                break;
                            case 1:
                                PTM_UI_TW.SetPageCommandBarInit();
                                break;
                            case 2:
                                PTM_UI_CN.SetPageCommandBarInit();
                                break;
                        }
                    }
                    break;
                case MainController.ProductType.ProductType_TCC:
                    {
                        switch (Setting_language_combox.SelectedIndex)
                        {
                            case 0:
                                TCC_UI.SetPageCommandBarInit();
                                break;
                            case 1:
                                TCC_UI_TW.SetPageCommandBarInit();
                                break;
                            case 2:
                                TCC_UI_CN.SetPageCommandBarInit();
                                break;
                        }
                    }
                    break;
                case MainController.ProductType.ProductType_PTT:
                    {
                        PTT_FastenUI_SelTools.Instance().SetPageCommandBarInit();
                    }
                    break;
            }
        }
        private void SetDataPageTotalFieldInit()
        {
            // Unlike the command-bar method, this one picks the page by MainController's
            // currLanguageType. For PTM and TCC it switches to the first tab before resetting the
            // totals.
            MainController.ProductType pType = (MainController.ProductType)MainController.Instance().GetCurrProductType();
            switch (pType)
            {
                case MainController.ProductType.ProductType_PTM:
                    {
                        switch (MainController.Instance().currLanguageType)
                        {
                            case 0:
                                PTM_UI.PTM_superTabControl.SelectedTab = PTM_UI.PTM_superTabItem1;
                                PTM_UI.SetDataPageTotalFieldInit();
                                break;
                            case 1:
                                PTM_UI_TW.PTM_superTabControl.SelectedTab = PTM_UI_TW.PTM_superTabItem1;
                                PTM_UI_TW.SetDataPageTotalFieldInit();
                                break;
                            case 2:
                                PTM_UI_CN.PTM_superTabControl.SelectedTab = PTM_UI_CN.PTM_superTabItem1;
                                PTM_UI_CN.SetDataPageTotalFieldInit();
                                break;
                        }
                    }
                    break;
                case MainController.ProductType.ProductType_TCC:
                    {
                        switch (MainController.Instance().currLanguageType)
                        {
                            case 0:
                                TCC_UI.TCC_superTabControl.SelectedTab = TCC_UI.TCC_superTabItem1;
                                TCC_UI.SetDataPageTotalFieldInit();
                                break;
                            case 1:
                                TCC_UI_TW.TCC_superTabControl.SelectedTab = TCC_UI_TW.TCC_superTabItem1;
                                TCC_UI_TW.SetDataPageTotalFieldInit();
                                break;
                            case 2:
                                TCC_UI_CN.TCC_superTabControl.SelectedTab = TCC_UI_CN.TCC_superTabItem1;
                                TCC_UI_CN.SetDataPageTotalFieldInit();
                                break;
                        }
                    }
                    break;
                case MainController.ProductType.ProductType_PTT:
                    {
                        PTT_FastenUI_SelTools.Instance().SetDataPageTotalFieldInit();
                    }
                    break;
            }
        }
        private List<MainController.ProductDisPlay> SetProductTypeAndLocation()
        {
            // Builds the fixed product-to-slot list that RadioMenuItemCountInit lays onto the
            // radial menu. The order of entries does not matter, since each entry names its own
            // slot.
            List<MainController.ProductDisPlay> pruductList = new List<MainController.ProductDisPlay>();
            // ProductDisPlay has its fields assigned without a constructor, so it is a value type.
            // Each Add stores a copy, and reusing this one local does not change entries already
            // in the list.
            ProductDisPlay pDisPlay;
            // The RT, DN and LT slots are filled, so the home menu offers PTM, TCC and PTT.
            pDisPlay.location = ProductLaction.RT;
            pDisPlay.type = ProductType.ProductType_PTM;
            pruductList.Add(pDisPlay);
            pDisPlay.location = ProductLaction.DN;
            pDisPlay.type = ProductType.ProductType_TCC;
            pruductList.Add(pDisPlay);
            pDisPlay.location = ProductLaction.LT;
            pDisPlay.type = ProductType.ProductType_PTT;
            pruductList.Add(pDisPlay);
            return pruductList;
        }
        /// <summary>
        /// 設定Distributor類型
        /// </summary>
        /// <param name="distributorType">0 ELREDEX, 1 CYNERIO, 2 Weldarix, 3 DELTA, 4 POWER_SHAKE</param>
        public void SetDistributorType(int distributorType)
        {
            // Public entry for choosing the branding. It stores the type first because
            // SelectDealerURL reads My_DistributorType rather than the parameter. The window icon
            // is made from a bitmap's icon handle, and the home logo is replaced as well.
            My_DistributorType = distributorType;
            Icon = Icon.FromHandle(new Bitmap(GetSelIconImg(distributorType)).GetHicon());
            Home_pictureBox.BackgroundImage = GetSelProductImg(distributorType);
            SelectDealerURL();
        }

        private void SelectDealerURL()
        {
            // Navigates only when GetUrl returns a non-empty address and the type is not value 4.
            // Types 3 and 5 get an empty string from GetUrl, so for them the browser keeps
            // whatever page it already shows.
            string url = GetUrl(My_DistributorType);
            if (url != string.Empty && My_DistributorType != (int)DistributorType.POWER_SHAKE)
            {
                Info_webBrowser1.Url = new Uri(url);
            }
        }
        /// <summary>
        /// //0 為KILEWS，1為 CYNERIO，2為Sumake ，3為 DELTA，4為 POWER_SHAKE，5為 SMT_C1，6為 ELREDEX_CN，7為 TORRAVIO
        /// </summary>
        /// <param name="distributorType"></param>
        /// <returns></returns>
        private System.Drawing.Image GetSelProductImg(int distributorType)
        {
            // Types 1, 2, 3 and 7 each map to their own logo resource. Types 0, 4, 5 and 6, and
            // any value outside 0–7, share the default logo.
            switch (distributorType)
            {
                case (int)DistributorType.ELREDEX:
                    return Resources.logo_Elredex;
                case (int)DistributorType.CYNERIO:
                    return Resources.logo_CYNERIO;
                case (int)DistributorType.WELDARIX:
                    return Resources.logo_WELDARIX;
                case (int)DistributorType.DELTA:
                    return Resources.logo_DELTA;
                case (int)DistributorType.POWER_SHAKE:
                    return Resources.logo_Elredex;
                case (int)DistributorType.SMT_C1:
                    return Resources.logo_Elredex;
                case (int)DistributorType.ELREDEX_CN:
                    return Resources.logo_Elredex;
                case (int)DistributorType.TORRAVIO:
                    return Resources.logo_TORRAVIO;
                default:
                    return Resources.logo_Elredex;
            }
        }
        /// <summary>
        /// //0 為KILEWS，1為 CYNERIO，2為Sumake ，3為 DELTA，4為 POWER_SHAKE，5為 SMT_C1，6為 ELREDEX_CN，7為 TORRAVIO
        /// </summary>
        /// <param name="distributorType"></param>
        /// <returns></returns>
        private System.Drawing.Image GetSelIconImg(int distributorType)
        {
            // Only types 2 and 3 get their own icon resource. Every other value, including unknown
            // ones, shares the default icon.
            switch (distributorType)
            {
                case (int)DistributorType.ELREDEX:
                    return Resources.DAS_icon;
                case (int)DistributorType.CYNERIO:
                    return Resources.DAS_icon;
                case (int)DistributorType.WELDARIX:
                    return Resources.Weldarix_icon2;
                case (int)DistributorType.DELTA:
                    return Resources.DELTA_icon;
                case (int)DistributorType.POWER_SHAKE:
                    return Resources.DAS_icon;
                case (int)DistributorType.SMT_C1:
                    return Resources.DAS_icon;
                case (int)DistributorType.ELREDEX_CN:
                    return Resources.DAS_icon;
                case (int)DistributorType.TORRAVIO:
                    return Resources.DAS_icon;
                default:
                    return Resources.DAS_icon;
            }
        }
        //0 為KILEWS，1為 CYNERIO，2為Sumake ，3為 DELTA， 4為POWER_SHAKE
        private string GetUrl(int distributorType)
        {
            string url = string.Empty;

            // The default label shares its branch with type 0, so any unknown value gets type 0's
            // address. Types 3, 4 and 5 fall through to an empty result. Types 6 and 7 share one
            // address.
            switch (distributorType)
            {
                case (int)DistributorType.ELREDEX:
                default:
                    int languageType = define.conn_valueStruct.CommConnectStru.LanguageType;
                    url = "https://www.toolvendor.example/";
                    break;
                case (int)DistributorType.CYNERIO:
                    url = "https://www.dealer-one.example/default.aspx";
                    break;
                case (int)DistributorType.WELDARIX:
                    url = "https://www.dealer-two.example/";
                    break;
                case (int)DistributorType.DELTA:
                case (int)DistributorType.POWER_SHAKE:
                case (int)DistributorType.SMT_C1:
                    break;
                case (int)DistributorType.ELREDEX_CN:
                    url = "http://www.toolvendor-cn.example";
                    break;
                case (int)DistributorType.TORRAVIO:
                    url = "http://www.toolvendor-cn.example";
                    break;
            }
            return url;
        }

        private void SetRadioMenuItemDisplay(MainController.ProductLaction lccation,MainController.ProductType type)
        {
            // The slot text comes from GetTextByProductType. A click later turns this text back
            // into a product type through GetProductTypeByText, so the two controller methods must
            // agree for a slot to work.
            string typeStr = MainController.Instance().GetTextByProductType(type);
            // Compares against the zero value of the location enum, whichever member that is. That
            // value fills pos1, while RT, DN and LT fill pos2, pos3 and pos4.
            if (lccation == default(MainController.ProductLaction))
            {
                RadialMenuItem_pos1.Enabled = true;
                RadialMenuItem_pos1.Text = typeStr;
                RadialMenuItem_pos1.Image = MainController.Instance().SetProductTypeProductImg(type);
            }
            else if (lccation == MainController.ProductLaction.RT)
            {
                RadialMenuItem_pos2.Enabled = true;
                RadialMenuItem_pos2.Text = typeStr;
                RadialMenuItem_pos2.Image = MainController.Instance().SetProductTypeProductImg(type);
            }
            else if (lccation == MainController.ProductLaction.DN)
            {
                RadialMenuItem_pos3.Enabled = true;
                RadialMenuItem_pos3.Text = typeStr;
                RadialMenuItem_pos3.Image = MainController.Instance().SetProductTypeProductImg(type);
            }
            else if (lccation == MainController.ProductLaction.LT)
            {
                RadialMenuItem_pos4.Enabled = true;
                RadialMenuItem_pos4.Text = typeStr;
                RadialMenuItem_pos4.Image = MainController.Instance().SetProductTypeProductImg(type);
            }
        }
        #endregion
        #region 主程式處理與判斷
        public void SendData(string cmdStr)
        {
            // The link is checked by the ConnectType string that ConnectedSetting copied from the
            // connection combo. When the port or socket check fails, CommunicationFail runs and
            // the method returns before any pending-command stamp or log entry is made.
            if (MainController.Instance().ConnectType == "RS232")
            {
                if (!MainController.Instance().IsComportExist())
                {
                    CommunicationFail(MainController.Instance().ConnectType);
                    return;
                }
                MainController.Instance().ComPortWriteLine(cmdStr);
            }
            else if (MainController.Instance().ConnectType == "Ethernet")
            {
                if (!MainController.Instance().CheckSocketStatus())
                {
                    CommunicationFail(MainController.Instance().ConnectType);
                    return;
                }
                MainController.Instance().WriteDataToSocket(cmdStr);
            }
            // After a write, PTM and TCC record that a command is pending, together with its start
            // time, in their control structures. PTT records nothing.
            MainController.ProductType pType = (MainController.ProductType)MainController.Instance().GetCurrProductType();
            switch (pType)
            {
                case MainController.ProductType.ProductType_PTM:
                    {
                        define.ptm_ValueStruct.PTM_CtrlProc_Stru.SendCmdCheckEnable = true;
                        define.ptm_ValueStruct.PTM_CtrlProc_Stru.SendCmdStartTime = DateTime.Now;
                    }
                    break;
                case MainController.ProductType.ProductType_TCC:
                    {
                        define.tcc_ValueStruct.TCC_CtrlProc_Stru.SendCmdCheckEnable = true;
                        define.tcc_ValueStruct.TCC_CtrlProc_Stru.SendCmdStartTime = DateTime.Now;
                    }
                    break;
                case MainController.ProductType.ProductType_PTT:
                    {
                    }
                    break;
            }

            // Every sent command is appended to the log file with a CRLF line ending.
            MainController.Instance().WriteLogToFile(cmdStr + "\r\n");
        }
        /// <summary>
        /// Message and caption depend on the stored language type 0, 1 or 2; any other value shows
        /// empty strings. After OK, the user lands on the connection page, and only the link named
        /// by ConnectType is closed through its close process.
        /// </summary>
        private void CommunicationFail(string ConnectType)
        {
            string strMessageBox = string.Empty;
            string Caption = string.Empty;
            switch (define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case 0:
                    {
                        strMessageBox = "Communication abnormal!";
                        Caption = "Communication";
                    }
                    break;

                case 1:
                    {
                        strMessageBox = "通訊異常!";
                        Caption = "通訊";
                    }
                    break;
                case 2:
                    {
                        strMessageBox = "通讯异常!";
                        Caption = "通讯";
                    }
                    break;
            }
            if (MessageBox.Show(strMessageBox, Caption, MessageBoxButtons.OK,
           MessageBoxIcon.Hand) == DialogResult.OK)
            {
                sideNav1.SelectedItem = Connect_sideNavItem;
                if (ConnectType == "RS232")
                {
                    CloseComportProcess();
                }
                else if (ConnectType == "Ethernet")
                {
                    CloseEthernetProcess();
                }
            }
        }
        /// <summary>
        /// 取得RadialMenuItem的Text
        /// </summary>
        /// <param name="radiaItem">1為左上角,2為右上角,3為右下角,4為左下角</param>
        /// <returns></returns>
        private string GetRadialMenuItemText(int radiaItem)
        {
            // Maps 1–4 to the four radial slots. Any other number returns an empty string.
            if (radiaItem == 1)
            {
                return RadialMenuItem_pos1.Text;
            }
            else if (radiaItem == 2)
            {
                return RadialMenuItem_pos2.Text;
            }
            else if (radiaItem == 3)
            {
                return RadialMenuItem_pos3.Text;
            }
            else if (radiaItem == 4)
            {
                return RadialMenuItem_pos4.Text;
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// true means idle: the open, port, remember and type controls are enabled and Close is
        /// disabled. false is the connected state, so the pattern is reversed.
        /// </summary>
        private void SetComportButtonStatus(bool enable)
        {
            Conn_Connection_Type_comboBox.Enabled = enable;
            Conn_Comport_Open_button.Enabled = enable;
            Conn_Comport_Close_button.Enabled = !enable;
            Conn_Port_comboBox.Enabled = enable;
            Conn_Remember_button.Enabled = enable;
        }
        /// <summary>
        /// When ports exist, buttons are reset to idle only if Open and Close are both disabled,
        /// which is the state SetCommPageInit leaves. A connected state, where Close is enabled, is
        /// left alone. When no port exists, Open, Close and Remember are all disabled, but the port
        /// and type combos keep their state.
        /// </summary>
        private void SetComportOpenOrCloseStatus(bool isSerialPort)
        {
            //isSerialPort=ture 有Comport狀態
            if (isSerialPort)
            {
                //當前是開啟情形，需關閉.否則無動作
                if (!Conn_Comport_Close_button.Enabled && !Conn_Comport_Open_button.Enabled)
                {
                    SetComportButtonStatus(isSerialPort);
                }
            }
            else
            {
                Conn_Remember_button.Enabled = isSerialPort;
                Conn_Comport_Open_button.Enabled = isSerialPort;
                Conn_Comport_Close_button.Enabled = isSerialPort;
            }
        }
        private void CheckComport()
        {
            // Rebuilds the port list from GetSerialPort on every call. Both the drop-down handler
            // and the open handler rely on this, and the open handler checks the typed text
            // against the refreshed list.
            Conn_Port_comboBox.Items.Clear();
            string[] items = new string[] { };
            var isSerialPort = MainController.Instance().GetSerialPort(ref items);
            if (isSerialPort)
            {
                foreach (string item in items)
                {
                    Conn_Port_comboBox.Items.Add(item);
                }
            }
            //判斷comport，讓open button可以變色
            SetComportOpenOrCloseStatus(isSerialPort);
        }
        private void SetCommPageInit(MainController.ProductType prodctType)
        {
            // The five combos are blanked first and then filled from the saved serial settings in
            // the shared object.
            Conn_Port_comboBox.Text = "";
            Conn_Baud_Rate_comboBox.Text = "";
            Conn_Parity_comboBox.Text = "";
            Conn_DataBit_comboBox.Text = "";
            Conn_StopBit_comboBox.Text = "";

            Conn_Port_comboBox.Text = define.conn_valueStruct.SerialStru.PortName; ;
            Conn_Baud_Rate_comboBox.Text = define.conn_valueStruct.SerialStru.BaudRate;
            Conn_Parity_comboBox.Text = define.conn_valueStruct.SerialStru.Parity;
            Conn_DataBit_comboBox.Text = define.conn_valueStruct.SerialStru.DataBits;
            Conn_StopBit_comboBox.Text = define.conn_valueStruct.SerialStru.StopBits;
            Conn_Connection_Type_comboBox.Enabled = true;
            // Saved type "RS232" selects index 0 and anything else selects 1. A change of index
            // raises the type combo's handler, which enables only the matching group box.
            Conn_Connection_Type_comboBox.SelectedIndex = (define.conn_valueStruct.CommConnectStru.ConnectType == "RS232") ? 0 : 1;
            Conn_Ehternet_groupBox.Visible = true;

            string IP = define.conn_valueStruct.EhternetStru.IP;


            Conn_IP_textBox1.Text = IP;
            Conn_Port_textBox.Text = define.conn_valueStruct.EhternetStru.Port;
            // Open, Close and Remember are all disabled here on purpose. This meets the
            // both-disabled condition in SetComportOpenOrCloseStatus, so CheckComport re-enables
            // Open when at least one port is found.
            Conn_Comport_Open_button.Enabled = false;
            Conn_Comport_Close_button.Enabled = false;
            Conn_Remember_button.Enabled = false;
            //確認Comport
            CheckComport();
            // Runs after CheckComport. The Ethernet status also sets Remember and the type combo,
            // so those two controls end up reflecting the socket state rather than the serial one.
            SetEhternetButtonStatus(MainController.Instance().CheckSocketStatus());
            //顯示產品控制器
            string strProductType = MainController.Instance().GetTextByProductType(prodctType);
            System.Console.WriteLine("====== Curr Type:{0} ======", strProductType);
            //1.Remote側邊欄
            Conn_ProductType_label.Text = strProductType;
            //2.首頁 1.左側Picture 2.左側文字
            Conn_Left_pictureBox.Image = MainController.Instance().SetProductTypeProductImg(prodctType);
        }
        /// <summary>
        /// 刷新通訊連線頁面
        /// </summary>
        /// <param name="typeText"></param>
        private void RereshCommPage(string typeText)
        {
            // The label takes the clicked slot text before the type is looked up. The Connect page
            // is shown and painted even when the product is unchanged and nothing below runs.
            Conn_ProductType_label.Text = typeText;
            //轉換產品類型
            var prodctType = MainController.Instance().GetProductTypeByText(typeText);
            sideNav1.SelectedItem = Connect_sideNavItem;
            //先刷新首頁
            this.Refresh();
            // Only when the product changes are both links closed, while the old product is still
            // current so that the close reaches its links, and the connection settings reloaded
            // for the new product.
            if (prodctType != MainController.Instance().GetCurrProductType())
            {
                CloseComportProcess();
                CloseEthernetProcess();
                MainController.Instance().SetCurrProductType(prodctType);
                MainController.Instance().LoadCommConfig();
                // ProductTypeInit below calls PromptInit, which writes this label again from its
                // own strings. PromptInit's text is what the user finally sees.
                switch (Setting_language_combox.SelectedIndex)
                {
                    case 0:
                        {
                            Conn_Ehternet_Type_label.Text = (prodctType == (int)ProductType.ProductType_PTT) ? "Server" : "Client";
                        }
                        break;
                    case 1:
                        {
                            Conn_Ehternet_Type_label.Text = (prodctType == (int)ProductType.ProductType_PTT) ? "伺服器" : "客戶端";
                        }
                        break;
                    case 2:
                        {
                            Conn_Ehternet_Type_label.Text = (prodctType == (int)ProductType.ProductType_PTT) ? "伺服器" : "客戶端";
                        }
                        break;
                }
                ProductTypeInit(prodctType);
            }
        }
        /// <summary>
        /// 依產品類型顯示乙太網路角色
        /// </summary>
        /// <param name="productType"></param>
        private void PromptInit(int productType)
        {
            // PTT shows the server role and every other product the client role. A language index
            // outside 0–2 leaves the label as it was.
            switch (Setting_language_combox.SelectedIndex)
            {
                case 0:
                    Conn_Ehternet_Type_label.Text = (productType == (int)ProductType.ProductType_PTT) ? "Server" : "Client";
                    break;
                case 1:
                    Conn_Ehternet_Type_label.Text = (productType == (int)ProductType.ProductType_PTT) ? "服務端" : "客戶端";
                    break;
                case 2:
                    Conn_Ehternet_Type_label.Text = (productType == (int)ProductType.ProductType_PTT) ? "服務端" : "客戶端";
                    break;
            }
        }
        /// <summary>
        /// Prompt
        /// TCC_UI和Data的CommBar初始化 
        /// SideNavItem初始化
        /// </summary>
        /// <param name="productType"></param>
        private void ProductTypeInit(int productType)
        {
            //提示精靈初始化
            PromptInit(productType);
            //dataPage初始化
            SetDataPageInit();
            //refresh通訊連線介面
            SetCommPageInit((MainController.ProductType)productType);
            //refresrh側邊欄顯示
            SetSideNavItemInit(productType);
            // Order of ProductTypeInit: label, data-page reset, connection page fill, then the
            // side panel swap. The page's command bar and totals are therefore reset before the
            // page is placed into Comm_ShowUI_panel and SetForm runs.
            this.Refresh();
        }
        /// <summary>
        /// Panel1.Controls.Clear()
        /// Panel1.Controls.Add()新的Control
        /// 依Comport決定Enable
        /// SetForm()
        /// </summary>
        /// <param name="productType"></param>
        private void SetSideNavItemInit(int productType)
        {
            // Each branch empties the product panel, renames the product nav item after the
            // product, then adds and prepares one page. The default label shares the TCC branch,
            // so an unknown product type shows the TCC page.
            switch (productType)
            {
                case (int)MainController.ProductType.ProductType_PTM:
                    {
                        Comm_sideNavItem.Visible = true;
                        // Controls.Clear only detaches the old page. The instance stays in its
                        // field and can be added again later.
                        Comm_ShowUI_panel.Controls.Clear();
                        Comm_sideNavItem.Text = MainController.Instance().GetTextByProductType((MainController.ProductType)productType);
                        switch (Setting_language_combox.SelectedIndex)
                        {
                            case 0:
                                Comm_ShowUI_panel.Controls.Add(PTM_UI);
                                PTM_UI.SetForm();
                                break;
                            case 1:
                                Comm_ShowUI_panel.Controls.Add(PTM_UI_TW);
                                PTM_UI_TW.SetForm();
                                break;
                            case 2:
                                Comm_ShowUI_panel.Controls.Add(PTM_UI_CN);
                                PTM_UI_CN.SetForm();
                                break;
                        }
                    }
                    break;
                default:
                case (int)MainController.ProductType.ProductType_TCC:
                    {
                        Comm_sideNavItem.Visible = true;
                        Comm_ShowUI_panel.Controls.Clear();
                        Comm_sideNavItem.Text = MainController.Instance().GetTextByProductType((MainController.ProductType)productType);
                        switch (Setting_language_combox.SelectedIndex)
                        {
                            case 0:
                                Comm_ShowUI_panel.Controls.Add(TCC_UI);
                                TCC_UI.SetForm();
                                break;
                            case 1:
                                Comm_ShowUI_panel.Controls.Add(TCC_UI_TW);
                                TCC_UI_TW.SetForm();
                                break;
                            case 2:
                                Comm_ShowUI_panel.Controls.Add(TCC_UI_CN);
                                TCC_UI_CN.SetForm();
                                break;
                        }
                    }
                    break;
                case (int)MainController.ProductType.ProductType_PTT:
                    {
                        Comm_sideNavItem.Visible = true;
                        Comm_ShowUI_panel.Controls.Clear();
                        Comm_sideNavItem.Text = MainController.Instance().GetTextByProductType((MainController.ProductType)productType);
                        // PTT adds the same singleton whatever the language. It receives the
                        // language index through LoadInit instead of having per-language classes.
                        Comm_ShowUI_panel.Controls.Add(PTT_FastenUI_SelTools.Instance());
                        PTT_FastenUI_SelTools.Instance().LoadInit(Setting_language_combox.SelectedIndex);
                    }
                    break;
            }
        }
        /// <summary>
        /// 成功連線，Coon_TextBox不可更改
        /// </summary>
        private void ConnectedSetting()
        {
            // SendData, CommunicationFail and FormClosed compare this value with the literals
            // "RS232" and "Ethernet". The combo's item texts, loaded from resources, must
            // therefore equal those strings for sending and closing to find the link.
            MainController.Instance().ConnectType = Conn_Connection_Type_comboBox.Text;

            // Starts the 40 ms refresh ticks. Both close processes stop this timer again.
            RefreshTimer.Enabled = true;
            MainController.ProductType pType = (MainController.ProductType)MainController.Instance().GetCurrProductType();
            switch (pType)
            {
                case MainController.ProductType.ProductType_PTM:
                    {
                        switch (MainController.Instance().currLanguageType)
                        {
                            case 0:
                                PTM_UI.ConnectedSetting();
                                break;
                            case 1:
                                PTM_UI_TW.ConnectedSetting();
                                break;
                            case 2:
                                PTM_UI_CN.ConnectedSetting();
                                break;
                        }
                    }
                    break;
                case MainController.ProductType.ProductType_TCC:
                    {
                        switch (MainController.Instance().currLanguageType)
                        {
                            case 0:
                                TCC_UI.ConnectedSetting();
                                break;
                            case 1:
                                TCC_UI_TW.ConnectedSetting();
                                break;
                            case 2:
                                TCC_UI_CN.ConnectedSetting();
                                break;
                        }
                    }
                    break;
                case MainController.ProductType.ProductType_PTT:
                    {
                        PTT_FastenUI_SelTools.Instance().ConnectedSetting();
                    }
                    break;
            }
        }
        /// <summary>
        /// Public hook keyed by a remote endpoint string. TCC drops the endpoint from its unknown
        /// list. PTT first resets the data page, then drops the endpoint from three lists. PTM does
        /// nothing.
        /// </summary>
        public void CheckedListItemRemove(string remoteEndPoint)
        {
            MainController.ProductType pType = (MainController.ProductType)MainController.Instance().GetCurrProductType();
            switch (pType)
            {
                case MainController.ProductType.ProductType_TCC:
                    {
                        switch (MainController.Instance().currLanguageType)
                        {
                            case 0:
                                TCC_UI.UnknownCheckedListItemRemove(remoteEndPoint);
                                break;
                            case 1:
                                TCC_UI_TW.UnknownCheckedListItemRemove(remoteEndPoint);
                                break;
                            case 2:
                                TCC_UI_CN.UnknownCheckedListItemRemove(remoteEndPoint);
                                break;
                        }
                    }
                    break;
                case MainController.ProductType.ProductType_PTT:
                    {
                        SetDataPageInit();
                        PTT_FastenUI_SelTools.Instance().UnknownCheckedListItemRemove(remoteEndPoint);
                        PTT_FastenUI_SelTools.Instance().ToolsCheckedListItemRemove(remoteEndPoint);
                        PTT_FastenUI_SelTools.Instance().ItemIpDataGridViewRemove(remoteEndPoint);
                    }
                    break;
            }
        }
        #endregion
        #region 按鍵
        /// <summary>
        /// Conn_Comport_button
        /// </summary>
        public void CloseComportProcess()
        {
            // The timer is stopped before the port is closed, so no tick refreshes a page against
            // a closed port. The buttons are then set back to idle and the data page reset.
            // Callers include the close button, failures, product and language changes, and form
            // close.
            MainController.Instance().CloseCheckCmd();
            RefreshTimer.Enabled = false;//反應時間
            MainController.Instance().CloseComport();//斷線
            SetComportButtonStatus(true);
            SetDataPageInit();
        }
        /// <summary>
        /// Conn_Ethernet_button
        /// </summary>
        public void CloseEthernetProcess()
        {
            // Same order as the serial close. The Ethernet controls are unlocked through
            // SetEhternetButtonStatus(false).
            MainController.Instance().CloseCheckCmd();
            RefreshTimer.Enabled = false;//反應時間
            MainController.Instance().CloseSocket();//斷線
            SetEhternetButtonStatus(false);
            SetDataPageInit();
        }
        private void ChangeLanguage(int language)//changeLanguageProcess
        {
            // Indexes 0, 1 and 2 pick the three text sets. Any other value keeps the current
            // texts, but still returns to Home and repaints.
            switch (language)
            {
                case 0:
                    {
                        LanguageEnglish();
                        break;
                    }
                case 1:
                    {
                        LanguageTraditional();
                        break;
                    }
                case 2:
                    {
                        LanguageSimplified();
                        break;
                    }
            }

            sideNav1.SelectedItem = Home_sideNavItem;
            this.Refresh();
        }

        private void LanguageEnglish()
        {
            // The three language methods assign the same set of controls. A control that needs
            // translating must be added to all three, or it keeps its old text after a switch.
            this.Text = "Data Acquisition System II " + Setting_vervalue_label.Text;
            Menu_sideNavItem1.Text = "Menu";
            Home_sideNavItem.Text = "Home";
            Connect_sideNavItem.Text = "Connect";
            Setting_sideNavItem.Text = "Setting";
            Info_sideNavItem.Text = "Co. Info";
            Exit_sideNavItem.Text = "Exit";
            Home_labelX.Text = "Select Product";
            Conn_Connection_type_label.Text = "Connect Type：";
            Conn_Remember_button.Text = "Remember";
            Conn_Device_Port_Label.Text = "Serial Port：";
            Conn_Comport_Open_button.Text = "Open";
            Conn_Comport_Close_button.Text = "Close";
            Conn_Ethernet_Open_button.Text = "Open";
            Conn_Ethernet_Close_button.Text = "Close";
            Setting_ver_label.Text = "Version：";
            Setting_language_label.Text = "Language：";
            //Setting_sideNavItem
            Setting_sideNavItem.Refresh();
        }
        private void LanguageTraditional()
        {
            this.Text = "資料收集系統 II " + Setting_vervalue_label.Text;
            Menu_sideNavItem1.Text = "選單";
            Home_sideNavItem.Text = "首頁";
            Connect_sideNavItem.Text = "連線";
            Setting_sideNavItem.Text = "設定";
            Info_sideNavItem.Text = "公司資訊";
            Exit_sideNavItem.Text = "離開";
            Home_labelX.Text = "選擇產品";
            Conn_Connection_type_label.Text = "連線類型";
            Conn_Remember_button.Text = "記憶";
            Conn_Device_Port_Label.Text = "序列埠";
            Conn_Comport_Open_button.Text = "開啟";
            Conn_Comport_Close_button.Text = "關閉";
            Conn_Ethernet_Open_button.Text = "開啟";
            Conn_Ethernet_Close_button.Text = "關閉";
            Setting_ver_label.Text = "版本：";
            Setting_language_label.Text = "語系：";
            //Setting_sideNavItem
            Setting_sideNavItem.Refresh();
        }
        private void LanguageSimplified()
        {
            this.Text = "资料收集系统 II " + Setting_vervalue_label.Text;
            Menu_sideNavItem1.Text = "选单";
            Home_sideNavItem.Text = "首页";
            Connect_sideNavItem.Text = "连线";
            Setting_sideNavItem.Text = "设定";
            Info_sideNavItem.Text = "公司资讯";
            Exit_sideNavItem.Text = "离开";
            Home_labelX.Text = "选择产品";
            Conn_Connection_type_label.Text = "连线类型";
            Conn_Remember_button.Text = "记忆";
            Conn_Device_Port_Label.Text = "串口";
            Conn_Comport_Open_button.Text = "开启";
            Conn_Comport_Close_button.Text = "关闭";
            Conn_Ethernet_Open_button.Text = "开启";
            Conn_Ethernet_Close_button.Text = "关闭";
            Setting_ver_label.Text = "版本：";
            Setting_language_label.Text = "语系：";
            //Setting_sideNavItem
            Setting_sideNavItem.Refresh();
        }
        /// <summary>
        /// true locks the IP, port, type and remember inputs and enables only Close. The type combo
        /// and Remember are shared with SetComportButtonStatus, so whichever of the two runs last
        /// decides their state.
        /// </summary>
        private void SetEhternetButtonStatus(bool isConnect)
        {
            Conn_Connection_Type_comboBox.Enabled = !isConnect;
            Conn_Ethernet_Open_button.Enabled = !isConnect;
            Conn_Ethernet_Close_button.Enabled = isConnect;
            Conn_IP_textBox1.Enabled = !isConnect;
            Conn_Port_textBox.Enabled = !isConnect;
            Conn_Remember_button.Enabled = !isConnect;

        }
        public bool PingIpOrDomainName(string strIpOrDName)
        {
            try
            {
                // Sends one ping with a 120 ms timeout, DontFragment set and an empty payload.
                // Only a Success status returns true.
                Ping objPingSender = new Ping();
                PingOptions objPinOptions = new PingOptions();
                objPinOptions.DontFragment = true;
                string data = "";
                byte[] buffer = Encoding.UTF8.GetBytes(data);
                int intTimeout1 = 120;
                PingReply objPinReply = objPingSender.Send(strIpOrDName, intTimeout1, buffer, objPinOptions);
                string strInfo = objPinReply.Status.ToString();
                if (strInfo == "Success")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the ping, including one raised for a host string it cannot
                // use, is reported as false.
                return false;
            }

         }
        #endregion
        #region form 事件
        /// <summary>
        /// Load Form
        /// 產品讀檔ini LoadInit()
        /// Com設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_Form_Load(object sender, EventArgs e)
        {
            // LoadInit runs first. The two registry values are then written under the current
            // user's Internet Explorer feature-control keys, named by this executable's module
            // file name, so they affect only this program's embedded browser.
            LoadInit();
            //IE新版本讀取iframe使用注册表
            string subKey = System.Diagnostics.Process.GetCurrentProcess().MainModule.ModuleName;
            Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Internet Explorer\MAIN\FeatureControl\FEATURE_BROWSER_EMULATION",
             subKey, 11001, RegistryValueKind.DWord);
            Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Internet Explorer\MAIN\FeatureControl\FEATURE_ENABLE_CLIPCHILDREN_OPTIMIZATION",
                           subKey, 1, RegistryValueKind.DWord);
        }
        /// <summary>
        /// 1.Close Comport
        /// 2.Main_Form_Close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A serial port is closed whenever the controller still holds a port object. The
            // socket is closed only when the last connected type was Ethernet.
            if (MainController.Instance().GetCurrentComport() != null)
            {
                //button進行此動作
                CloseComportProcess();
            }
            // Process.Kill ends the process at once right after the links are closed. No code
            // after it, and no normal shutdown of other threads, gets to run.
            if (MainController.Instance().ConnectType == "Ethernet")
            {
                Console.WriteLine("Close Socket");
                CloseEthernetProcess();
            }
            //強制關閉
            Process.GetCurrentProcess().Kill();

        }
        /// <summary>
        /// refresh timer 反應時間
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Every 40 ms the current product's page refreshes. PTM and TCC also check their
                // automatic CSV save. PTT only refreshes.
                MainController.ProductType pType = (MainController.ProductType)MainController.Instance().GetCurrProductType();
                switch (pType)
                {
                    case MainController.ProductType.ProductType_PTM:
                        {
                            switch (MainController.Instance().currLanguageType)
                            {
                                case 0:
                                    PTM_UI.PTM_RefreshUI();
                                    PTM_UI.CheckAutoSaveToCSV();
                                    break;
                                case 1:
                                    PTM_UI_TW.PTM_RefreshUI();
                                    PTM_UI_TW.CheckAutoSaveToCSV();
                                    break;
                                case 2:
                                    PTM_UI_CN.PTM_RefreshUI();
                                    PTM_UI_CN.CheckAutoSaveToCSV();
                                    break;
                            }
                        }
                        break;
                    case MainController.ProductType.ProductType_TCC:
                        {
                            switch (MainController.Instance().currLanguageType)
                            {
                                case 0:
                                    TCC_UI.TCC_RefreshUI();
                                    TCC_UI.CheckAutoSaveToCSV();
                                    break;
                                case 1:
                                    TCC_UI_TW.TCC_RefreshUI();
                                    TCC_UI_TW.CheckAutoSaveToCSV();
                                    break;
                                case 2:
                                    TCC_UI_CN.TCC_RefreshUI();
                                    TCC_UI_CN.CheckAutoSaveToCSV();
                                    break;
                            }
                        }
                        break;
                    case MainController.ProductType.ProductType_PTT:
                        {
                            PTT_FastenUI_SelTools.Instance().PTT_RefreshUI();
                        }
                        break;
                }
            }
            catch
            {
                //在重新刷新前，先停止刷新，否則會反覆出現錯誤訊息
                RefreshTimer.Enabled = false;
                // The link to close is chosen by ConnectType, the same as for a failed send. The
                // timer is already stopped, so the modal message does not stack up on later ticks.
                CommunicationFail(MainController.Instance().ConnectType);
            }

        }
        #endregion
        #region Menu 事件
        private void PictureBox1_MouseEnter(object sender, EventArgs e)
        {
            // Setting IsOpen false and then true reopens the radial menu each time the pointer
            // enters the logo, even if the menu was already open.
            radialMenu1.IsOpen = false;
            radialMenu1.IsOpen = true;
        }
        private void MenuExit_Click(object sender, EventArgs e)
        {
            // Exit handling is left to MainController.CheckExit.
            MainController.Instance().CheckExit();
        }
        #endregion
        #region Setting的語系
        private void Setting_language_combox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when the controller accepts the new index. Both links are closed because
            // the language picks a different page instance, and the open connection belongs to the
            // old one. The choice is then stored, the texts swapped, the INI written, and the
            // product page rebuilt for the new language.
            if (MainController.Instance().SetLanguageType(Setting_language_combox.SelectedIndex))
            {
                CloseComportProcess();
                CloseEthernetProcess();
                //關閉Comport 和Socket
                define.conn_valueStruct.CommConnectStru.LanguageType = Setting_language_combox.SelectedIndex;
                ChangeLanguage(Setting_language_combox.SelectedIndex);
                MainController.Instance().WriteCommLanguageConfigToINI(define.conn_valueStruct);
                //重新設定硬碟語系顯示    
                ProductTypeInit(MainController.Instance().GetCurrProductType());
            }
        }
        #endregion
        #region Info的相關
        private void Info_Back_buttonItem_Click(object sender, EventArgs e)
        {
            // Back, Forward and Refresh go straight to the embedded browser's own history and
            // reload.
            Info_webBrowser1.GoBack();
        }
        private void Info_Forward_buttonItem_Click(object sender, EventArgs e)
        {
            Info_webBrowser1.GoForward();
        }
        private void Info_Update_buttonItem_Click(object sender, EventArgs e)
        {
            Info_webBrowser1.Refresh();
        }
        private void Info_Home_buttonItem_Click(object sender, EventArgs e)
        {
            // Home re-runs the branding address choice. For types whose address is empty it does
            // nothing.
            SelectDealerURL();
        }
        #region Info設置網址
        private void Info_textBoxItem1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Enter鍵
            if (e.KeyChar == '\r')
            {
                // Enter is marked handled here, so the text box does not take the carriage return.
                // The navigation itself happens in the KeyDown handler below.
                e.Handled = true;
            }
        }
        private void Info_textBoxItem1_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                // The typed text goes to Navigate unchanged.
                Info_webBrowser1.Navigate(Info_textBoxItem1.Text);
            }
        }

        private void Info_Map_buttonItem_Click(object sender, EventArgs e)
        {
            // The designer hides this button (Visible is false). When it is shown, it opens the
            // address returned by the controller.
            Info_webBrowser1.Navigate(MainController.Instance().GetIxsarelMapURL());
        }
        #endregion
        #endregion
        #region Conn_ComPort 事件
        /// <summary>
        /// The port list is refreshed each time the drop-down opens, so newly attached ports appear
        /// without a restart.
        /// </summary>
        private void Common_Port_comboBox_DropDown(object sender, EventArgs e)
        {
            CheckComport();
        }
        private void Comm_Comport_Open_button_Click(object sender, EventArgs e)
        {

            string NoExistPorttext = string.Empty;
            string NoExistPortCaption = string.Empty;

            // Message texts follow the stored language 0, 1 or 2. The port name is put in front of
            // the message when it is shown.
            var languageType = define.conn_valueStruct.CommConnectStru.LanguageType;
            switch (languageType)
            {
                case 0:
                    {
                        NoExistPorttext = "Connection failed! Please reconfirm and reselect!";
                        NoExistPortCaption = "Connection failed";
                    }
                    break;

                case 1:
                    {
                        NoExistPorttext = "連接失敗!請再次確認並重新選擇.";
                        NoExistPortCaption = "連接失敗";
                    }
                    break;
                case 2:
                    {
                        NoExistPorttext = "连接失败!请再次确认并重新选择.";
                        NoExistPortCaption = "连接失败";
                    }
                    break;
            }

            Console.WriteLine("Open Comport");
            CheckComport();
            // The typed port must match an entry of the freshly rebuilt list exactly. Otherwise
            // the user is told and the text cleared, and no port is opened.
            if (!Conn_Port_comboBox.Items.Contains(Conn_Port_comboBox.Text))
            {
                MessageBox.Show(Conn_Port_comboBox.Text + NoExistPorttext, NoExistPortCaption, MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
                Conn_Port_comboBox.Text = "";
            }
            else
            {
                //============================================================
                //新增 開啟Comport前，若有Fastener聯機、或曲線繪圖有開啟預覽時
                //要阻擋開啟, 否則Form會忽略開啟COM訊息, 發生無法運作
                bool check = false;
                bool canOpenGraphFile = false;
                // Reused here to hold the current product type. The inner switches still read the
                // stored language to pick the page.
                languageType = MainController.Instance().GetCurrProductType();
                switch (languageType)
                {
                    // PTM needs only the fastener-file check, and graph opening counts as allowed.
                    // TCC needs both checks. For PTT both flags stay false, so the handler returns
                    // before any port is opened.
                    case (int)MainController.ProductType.ProductType_PTM:
                            {
                            switch (define.conn_valueStruct.CommConnectStru.LanguageType)
                            {
                                case (int)ProductLanguage.EN:
                                    check = PTM_UI.IsCloseFastenFile();
                                    break;
                                case (int)ProductLanguage.TW:
                                    check = PTM_UI_TW.IsCloseFastenFile();
                                    break;
                                case (int)ProductLanguage.CN:
                                    check = PTM_UI_CN.IsCloseFastenFile();
                                    break;
                            }
                            //PTM沒有繪圖檔
                            canOpenGraphFile = true;
                        }
                        break;

                    case (int)MainController.ProductType.ProductType_TCC:
                        {
                            switch (define.conn_valueStruct.CommConnectStru.LanguageType)
                            {
                                case (int)ProductLanguage.EN:
                                    {
                                        check = TCC_UI.IsCloseFastenFile();
                                        canOpenGraphFile = TCC_UI.IsCloseGraphFile();
                                    }
                                    break;
                                case (int)ProductLanguage.TW:
                                    {
                                        check = TCC_UI_TW.IsCloseFastenFile();
                                        canOpenGraphFile = TCC_UI_TW.IsCloseGraphFile();
                                    }
                                    break;
                                case (int)ProductLanguage.CN:
                                    {
                                        check = TCC_UI_CN.IsCloseFastenFile();
                                        canOpenGraphFile = TCC_UI_CN.IsCloseGraphFile();
                                    }
                                    break;
                            }
                        }
                        break;
                    case (int)MainController.ProductType.ProductType_PTT:
                        {
                        }
                        break;
                }
                //if (check == false)判斷開檔埠有沒開啟，check為false則不開啟；為true則開啟Com Port
                if (!check || !canOpenGraphFile)
                {
                    return;
                }
                //============================================================
                try
                {
                    // Baud and data bits are converted from the combo text. Parity is the index of
                    // the first item that begins with the shown text, so item order must follow
                    // the Parity enum. Stop bits are 1 plus the item index: index 0 gives 1 (One),
                    // index 1 gives 2 (Two), index 2 gives 3 (OnePointFive).
                    SerialPort serialPort = new SerialPort
                    {
                        PortName = Conn_Port_comboBox.Text,//設定 Port 號碼
                        BaudRate = Convert.ToInt32(Conn_Baud_Rate_comboBox.Text),//設定鮑率
                        Parity = (Parity)Conn_Parity_comboBox.FindString(Conn_Parity_comboBox.Text),  //依索引設定Parity : 0(NONE) 1(ODD) 2(EVEN) 
                        DataBits = Convert.ToInt32(Conn_DataBit_comboBox.Text),//設定資料位元長度
                        StopBits = (StopBits)(1 + Conn_StopBit_comboBox.FindString(Conn_StopBit_comboBox.Text))
                        //依索引設定StopBits : 0(1.0) 1(2.0)
                    };
                    // Only a true result switches to the connected state. That means setting
                    // ConnectType, starting the timer and locking the serial buttons.
                    if (MainController.Instance().OpenComport(serialPort))
                    {
                        ConnectedSetting();
                        SetComportButtonStatus(false);
                    }
                }
                catch
                {
                    // A text that will not convert, or an index of -1 cast into a setting, throws
                    // into this block. The port is closed and the UI reset before the failure
                    // message appears.
                    CloseComportProcess();
                    MessageBox.Show(Conn_Port_comboBox.Text + NoExistPorttext, NoExistPortCaption, MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                }
            }
        }
        private void Conn_Comport_Close_button_Click(object sender, EventArgs e)
        {
            CloseComportProcess();
        }
        #endregion
        #region Conn_Ethernet 事件
        private void Conn_Ethernet_Open_button_Click(object sender, EventArgs e)
        {
            string IP = Conn_IP_textBox1.Text;
            // The port text is parsed before the ping, so a non-numeric port is rejected before
            // any network call.
            int Port;
            // The port text is parsed with int.TryParse, which accepts any 32-bit integer text.
            bool portOk = int.TryParse(Conn_Port_textBox.Text, out Port);
            string ipNoExistPorttext = string.Empty;
            string ipNoExistPortCaption = string.Empty;
            // Localized texts for the missing-IP or unreachable case are chosen from the stored
            // language. Any other language value leaves them empty.
            var languageType = define.conn_valueStruct.CommConnectStru.LanguageType;
            switch (languageType)
            {
                case 0:
                    {
                        ipNoExistPorttext = "No IP entered or connection failed!";
                        ipNoExistPortCaption = "IP Check";
                    }
                    break;

                case 1:
                    {
                        ipNoExistPorttext = "未輸入IP或連線失敗!";
                        ipNoExistPortCaption = "IP檢查";
                    }
                    break;
                case 2:
                    {
                        ipNoExistPorttext = "未输入IP或连线失败!";
                        ipNoExistPortCaption = "IP检查";
                    }
                    break;
            }
            if (!portOk || !PingIpOrDomainName(IP))
            {
                MessageBox.Show(ipNoExistPorttext, ipNoExistPortCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Success is judged by CheckSocketStatus after the connect attempt, not by a return
            // value.
            MainController.Instance().EthernetConnect(IP, Port);
            if (MainController.Instance().CheckSocketStatus())
            {
                //顯示數據控制項
                ConnectedSetting();
                SetEhternetButtonStatus(true);
            }
            else
            {
                // A failed connect still runs the full Ethernet close process. This unlocks the
                // inputs and resets the data page before the localized failure message is shown.
                CloseEthernetProcess();
                string NoExistPorttext = string.Empty;
                string NoExistPortCaption = string.Empty;
                languageType = define.conn_valueStruct.CommConnectStru.LanguageType;
                switch (languageType)
                {
                    case 0:
                        {
                            NoExistPorttext = "Connection failed! Please reconfirm and reselect.";
                            NoExistPortCaption = "Connection failed";
                        }
                        break;

                    case 1:
                        {
                            NoExistPorttext = "連接失敗!請再次確認並重新選擇.";
                            NoExistPortCaption = "連接失敗";
                        }
                        break;
                    case 2:
                        {
                            NoExistPorttext = "连接失败!请再次确认并重新选择.";
                            NoExistPortCaption = "连接失败";
                        }
                        break;
                }
                MessageBox.Show(NoExistPorttext, NoExistPortCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void Conn_Ethernet_Close_button_Click(object sender, EventArgs e)
        {
            CloseEthernetProcess();
        }
        #endregion
        #region Conn_Radiomenu
        private void RadialMenuItem_pos1_Click(object sender, EventArgs e)
        {
            // A null image marks an empty slot, so the click does nothing. Otherwise the slot
            // picture goes to the connection page, and the slot text drives RereshCommPage.
            if (RadialMenuItem_pos1.Image == null)
                return;
            Conn_Left_pictureBox.Image = RadialMenuItem_pos1.Image;
            string typeText = GetRadialMenuItemText(1);
            RereshCommPage(typeText);
        }
        private void RadialMenuItem_pos2_Click(object sender, EventArgs e)
        {
            if (RadialMenuItem_pos2.Image == null)
                return;
            Conn_Left_pictureBox.Image = RadialMenuItem_pos2.Image;
            string typeText = GetRadialMenuItemText(2);
            RereshCommPage(typeText);
        }
        private void RadialMenuItem_pos3_Click(object sender, EventArgs e)
        {
            if (RadialMenuItem_pos3.Image == null)
                return;
            Conn_Left_pictureBox.Image = RadialMenuItem_pos3.Image;
            string typeText = GetRadialMenuItemText(3);
            RereshCommPage(typeText);
        }
        private void RadialMenuItem_pos4_Click(object sender, EventArgs e)
        {
            if (RadialMenuItem_pos4.Image == null)
                return;
            Conn_Left_pictureBox.Image = RadialMenuItem_pos4.Image;
            string typeText = GetRadialMenuItemText(4);
            RereshCommPage(typeText);
        }
        #endregion
        #region Conn_記憶INI

        private void CommSave_button_Click(object sender, EventArgs e)
        {
            // The saved type string follows the combo index: 0 gives "RS232" and any other index
            // gives "Ethernet". Only the matching block of settings is copied, so the other type's
            // saved values stay as they were.
            define.conn_valueStruct.CommConnectStru.ConnectType = (Conn_Connection_Type_comboBox.SelectedIndex == 0) ? "RS232" : "Ethernet";
            if (Conn_Connection_Type_comboBox.SelectedIndex == 0)
            {
                define.conn_valueStruct.SerialStru.PortName = Conn_Port_comboBox.Text;
                define.conn_valueStruct.SerialStru.BaudRate = Conn_Baud_Rate_comboBox.Text;
                define.conn_valueStruct.SerialStru.Parity = Conn_Parity_comboBox.Text;
                define.conn_valueStruct.SerialStru.DataBits = Conn_DataBit_comboBox.Text;
                define.conn_valueStruct.SerialStru.StopBits = Conn_StopBit_comboBox.Text;
            }
            else if (Conn_Connection_Type_comboBox.SelectedIndex == 1)
            {
                int CurrProductType = MainController.Instance().GetCurrProductType();
                if ((CurrProductType == 1 || CurrProductType == 2) && Conn_IP_textBox1.Text == "")
                {
                    var Ips = TCP_Server.Instance().GetHostIPAddress();
                    for (int i = 0; i < Ips.Count; i++)
                    {
                        if (Ips[i].Contains("192.168"))
                        {
                            define.conn_valueStruct.EhternetStru.IP = Ips[i];
                            break;
                        }
                    }
                    Conn_IP_textBox1.Text = define.conn_valueStruct.EhternetStru.IP;
                }
                define.conn_valueStruct.EhternetStru.IP = Conn_IP_textBox1.Text;
                define.conn_valueStruct.EhternetStru.Port = Conn_Port_textBox.Text;
            }
            // The whole connection structure is written to the INI, including fields not changed
            // by this click.
            MainController.Instance().WriteCommConnectConfigToINI(define.conn_valueStruct);
        }
        #endregion
        #region Conn_通訊類型
        private void Conn_Connection_Type_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 enables only the serial group and index 1 only the Ethernet group. An index
            // of -1 leaves both group boxes as they were.
            if (Conn_Connection_Type_comboBox.SelectedIndex == 0) // RS232
            {
                Conn_Comport_groupBox.Enabled = true;
                Conn_Ehternet_groupBox.Enabled = false;
            }
            else if (Conn_Connection_Type_comboBox.SelectedIndex == 1)// Ethernet
            {
                Conn_Comport_groupBox.Enabled = false;
                Conn_Ehternet_groupBox.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Numeric branding codes 0 to 7. SetDistributorType's argument and the int-based switches
        /// above compare against these values.
        /// </summary>
        public enum DistributorType : int
        {
            ELREDEX = 0,
            CYNERIO = 1,
            WELDARIX = 2,
            DELTA = 3,
            POWER_SHAKE = 4,
            SMT_C1 = 5,
            ELREDEX_CN = 6,
            TORRAVIO = 7,
        }
    }
}
