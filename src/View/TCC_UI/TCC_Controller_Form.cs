/*
 * Shows a controller-settings dialog whose controls mirror the fields of a TCC_DC_Struct, with
 * labels and option lists rebuilt in English, Traditional Chinese or Simplified Chinese. A caller
 * gets the one shared form through Instance(), calls FormInitial to set colour, language,
 * authority and device type, and fills the controls with ReadConrollerList. Save copies the
 * controls into ST_Define.tcc_ValueStruct.TCC_DC_Stru and asks MainController to write it; Read
 * asks MainController to read. Both buttons stay disabled until StatusDisplay reports the outcome
 * and turns them back on.
 */
using Form_MAIN.Src.Controller;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Form_MAIN.Src.View.TCC_UI
{
    public partial class TCC_Controller_Form : Form
    {
        /// <summary>
        /// Holds the one form handed out by Instance(); it is created on the first call and
        /// returned as-is on every later call.
        /// </summary>
        private static TCC_Controller_Form _singleton;
        public UserControl My_Product_UI = new UserControl();
        /// <summary>
        /// Selects the text set used by UiTextInit, OptionsInit and the Save status text: 0
        /// English, 1 Traditional Chinese, 2 Simplified Chinese.
        /// </summary>
        public int My_Language;
        /// <summary>
        /// Compared with AuthorityLevel.Administrator in ButtonOpenOrClose to decide whether Save
        /// can be enabled.
        /// </summary>
        public int My_AuthorityLevel;
        /// <summary>
        /// The value "4" unlocks the communication and language boxes and shows the barcode row in
        /// FormInitial.
        /// </summary>
        public string My_DeviceType = string.Empty;

        public static TCC_Controller_Form Instance()
        {
            if (_singleton == null)
                _singleton = new TCC_Controller_Form();
            return _singleton;
        }

        public TCC_Controller_Form()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;
            // At this point the combo boxes still hold their designer items, so every box ends up
            // on its first entry and the number box on 1.
            InitOption();
        }

        public void FormInitial(Color formColor, UserControl product_ui, int language, int authorityLevel, string deviceType)
        {
            BackColor = formColor;
            My_Product_UI = product_ui;
            My_AuthorityLevel = authorityLevel;
            My_Language = language;
            My_DeviceType = deviceType;
            UiTextInit();//ui's text init
            // Clearing the item lists also clears each combo box's selection, so after this call
            // the boxes show nothing until ReadConrollerList sets them; a My_Language other than
            // 0, 1 or 2 leaves the lists empty.
            OptionsInit();//option's text init

            // All six settings depend on the same test, so any other device type, including an
            // empty string, greys out these controls and hides the barcode row.
            TCC_DC_comboBox5.Enabled = My_DeviceType == "4";//RS232
            TCC_DC_comboBox7.Enabled = My_DeviceType == "4";//Languge
            label9.Visible = My_DeviceType == "4";
            label9.Enabled = My_DeviceType == "4";
            TCC_DC_comboBox9.Visible = My_DeviceType == "4";
            TCC_DC_comboBox9.Enabled = My_DeviceType == "4";
        }

        private void UiTextInit()
        {
            // Only cases 0, 1 and 2 exist; any other value keeps whatever texts the controls
            // already show.
            switch (My_Language)
            {
                case 0: Text = "Controller Setting";
                    label1.Text = "Device ID：";
                    label2.Text = "Operation Mode：";
                    label3.Text = "OKALL Signal：";
                    label4.Text = "Batch Mode：";
                    label5.Text = "Communication method：";
                    label6.Text = "Buzzer Mode：";
                    label7.Text = "Device Language：";
                    label8.Text = "Tool Start Mode：";
                    label9.Text = "Barcode Enable：";
                    label10.Text = "Gate Mode：";
                    label11.Text = "Start signal Mode：";
                    Modify_button.Text = "Save";
                    Read_button.Text = "Read";
                    break;

                case 1: Text = "控制器設置";
                    label1.Text = "控制器編號：";
                    label2.Text = "操作模式";
                    label3.Text = "總完成訊號：";
                    label4.Text = "計數方式：";
                    label5.Text = "通訊方式：";
                    label6.Text = "聲響模式：";
                    label7.Text = "控制器語系：";
                    label8.Text = "工具啟動設定：";
                    label9.Text = "條碼啟動：";
                    label10.Text = "感應器模式：";
                    label11.Text = "啟動訊號模式：";
                    Modify_button.Text = "儲存";
                    Read_button.Text = "讀取";
                    break;

                case 2: Text = "控制器设置";
                    label1.Text = "控制器编号：";
                    label2.Text = "操作模式：";
                    label3.Text = "总完成讯号：";
                    label4.Text = "计数方式：";
                    label5.Text = "通讯方式：";
                    label6.Text = "声响模式：";
                    label7.Text = "控制器语系：";
                    label8.Text = "工具启动设定：";
                    label9.Text = "条码启动：";
                    label10.Text = "感应器模式：";
                    label11.Text = "启动讯号模式：";
                    Modify_button.Text = "储存";
                    Read_button.Text = "读取";
                    break;
            }
        }

        /// <summary>
        /// The item order in each list is the meaning of the index: ReadConrollerList and SavaData
        /// use SelectedIndex directly as the stored code, so reordering or inserting entries
        /// changes the values read and written.
        /// </summary>
        private void OptionsInit()
        {
            TCC_DC_comboBox2.Items.Clear();
            TCC_DC_comboBox3.Items.Clear();
            TCC_DC_comboBox4.Items.Clear();
            TCC_DC_comboBox5.Items.Clear();
            TCC_DC_comboBox6.Items.Clear();
            TCC_DC_comboBox7.Items.Clear();
            TCC_DC_comboBox8.Items.Clear();
            TCC_DC_comboBox9.Items.Clear();
            TCC_DC_comboBox10.Items.Clear();
            TCC_DC_comboBox11.Items.Clear();

            switch (My_Language)
            {
                case 0:
                    TCC_DC_comboBox2.Items.AddRange(new object[] { "ADV", "STD" });
                    TCC_DC_comboBox3.Items.AddRange(new object[] { "ONCE", "EACH" });
                    TCC_DC_comboBox4.Items.AddRange(new object[] { "DEC", "INC" });
                    TCC_DC_comboBox5.Items.AddRange(new object[] { "LAN", "RS232" });
                    TCC_DC_comboBox6.Items.AddRange(new object[] { "ON", "OFF" });
                    TCC_DC_comboBox7.Items.AddRange(new object[] { "English", "繁體中文" });
                    TCC_DC_comboBox8.Items.AddRange(new object[] { "Input", "Lever", "Both" });
                    TCC_DC_comboBox9.Items.AddRange(new object[] { "OFF", "ON" });
                    TCC_DC_comboBox10.Items.AddRange(new object[] { "OFF", "ONCE", "TWICE" });
                    TCC_DC_comboBox11.Items.AddRange(new object[] { "MOTOR", "TRIGGER" });
                    break;

                case 1:
                    TCC_DC_comboBox2.Items.AddRange(new object[] { "連網", "單機" });
                    TCC_DC_comboBox3.Items.AddRange(new object[] { "單次", "每次" });
                    TCC_DC_comboBox4.Items.AddRange(new object[] { "倒數", "正數" });
                    TCC_DC_comboBox5.Items.AddRange(new object[] { "LAN", "RS232" });
                    TCC_DC_comboBox6.Items.AddRange(new object[] { "開", "關" });
                    TCC_DC_comboBox7.Items.AddRange(new object[] { "English", "繁體中文" });
                    TCC_DC_comboBox8.Items.AddRange(new object[] { "外部輸入", "壓板", "兩者皆可" });
                    TCC_DC_comboBox9.Items.AddRange(new object[] { "關", "開" });
                    TCC_DC_comboBox10.Items.AddRange(new object[] { "關", "一次感應", "二次感應" });
                    TCC_DC_comboBox11.Items.AddRange(new object[] { "馬達", "壓板" });
                    break;

                case 2:
                    TCC_DC_comboBox2.Items.AddRange(new object[] { "连网", "单机" });
                    TCC_DC_comboBox3.Items.AddRange(new object[] { "单次", "每次" });
                    TCC_DC_comboBox4.Items.AddRange(new object[] { "倒数", "正数" });
                    TCC_DC_comboBox5.Items.AddRange(new object[] { "LAN", "RS232" });
                    TCC_DC_comboBox6.Items.AddRange(new object[] { "开", "关" });
                    TCC_DC_comboBox7.Items.AddRange(new object[] { "English", "繁體中文" });
                    TCC_DC_comboBox8.Items.AddRange(new object[] { "外部输入", "压板", "两者皆可" });
                    TCC_DC_comboBox9.Items.AddRange(new object[] { "关", "开" });
                    TCC_DC_comboBox10.Items.AddRange(new object[] { "关", "一次感应", "二次感应" });
                    TCC_DC_comboBox11.Items.AddRange(new object[] { "马达", "压板" });
                    break;
            }
        }

        /// <summary>
        /// Gives every control a valid starting selection so the form has no blank box before the
        /// first read.
        /// </summary>
        private void InitOption()
        {
            TCC_DC_numericUpDown1.Value = 1;
            TCC_DC_comboBox2.SelectedIndex = 0;
            TCC_DC_comboBox3.SelectedIndex = 0;
            TCC_DC_comboBox4.SelectedIndex = 0;
            TCC_DC_comboBox5.SelectedIndex = 0;
            TCC_DC_comboBox6.SelectedIndex = 0;
            TCC_DC_comboBox7.SelectedIndex = 0;
            TCC_DC_comboBox8.SelectedIndex = 0;
            TCC_DC_comboBox9.SelectedIndex = 0;
            TCC_DC_comboBox10.SelectedIndex = 0;
            TCC_DC_comboBox11.SelectedIndex = 0;
        }

        /// <summary>
        /// Each string field is parsed with Convert.ToInt32 and used as an index, so a non-numeric
        /// field throws FormatException and a number outside a list's range throws
        /// ArgumentOutOfRangeException; DeiviceID must also lie within the 1 to 250 range of the
        /// number box.
        /// </summary>
        public void ReadConrollerList(TCC_DC_Struct tcc_DC_Stru)
        {
            TCC_DC_numericUpDown1.Value = Convert.ToDecimal(tcc_DC_Stru.DeiviceID);
            TCC_DC_comboBox2.SelectedIndex = Convert.ToInt32(tcc_DC_Stru.OperationMode);
            TCC_DC_comboBox3.SelectedIndex = Convert.ToInt32(tcc_DC_Stru.OKALLSingal);
            TCC_DC_comboBox4.SelectedIndex = Convert.ToInt32(tcc_DC_Stru.BatchMode);
            // NetworkSettings is stored one-based, so "1" selects index 0 (LAN) and "2" selects
            // index 1 (RS232).
            TCC_DC_comboBox5.SelectedIndex = Convert.ToInt32(tcc_DC_Stru.NetworkSettings) - 1;
            TCC_DC_comboBox6.SelectedIndex = Convert.ToInt32(tcc_DC_Stru.BuzzerMode);
            TCC_DC_comboBox7.SelectedIndex = Convert.ToInt32(tcc_DC_Stru.LanguageSelect);
            // The stored tool-start codes are not consecutive: 0, 2 and 5 map to indices 0, 1 and
            // 2, and any other code leaves the current selection as it was.
            switch (Convert.ToInt32(tcc_DC_Stru.ToolStartMode))
            {
                case 0:
                    TCC_DC_comboBox8.SelectedIndex = 0;
                    break;

                case 2:
                    TCC_DC_comboBox8.SelectedIndex = 1;
                    break;

                case 5:
                    TCC_DC_comboBox8.SelectedIndex = 2;
                    break;
            }
            TCC_DC_comboBox9.SelectedIndex = Convert.ToInt32(tcc_DC_Stru.BarcodeEnable);
            TCC_DC_comboBox10.SelectedIndex = Convert.ToInt32(tcc_DC_Stru.GateMode);
            TCC_DC_comboBox11.SelectedIndex = Convert.ToInt32(tcc_DC_Stru.StartSignal);
        }

        /// <summary>
        /// Called with the outcome of a read or write; it is what re-enables the buttons that the
        /// click handlers turned off.
        /// </summary>
        public void StatusDisplay(string msg, Color color)
        {
            Status_label.Text = msg;
            Status_label.ForeColor = color;
            ButtonOpenOrClose(true);
        }

        public void ButtonOpenOrClose(bool isEnable)
        {
            // Save requires both the enable flag and administrator authority, while Read only
            // needs the flag.
            Modify_button.Enabled = isEnable && My_AuthorityLevel == (int)SmartToolsrDefine.AuthorityLevel.Administrator;
            Read_button.Enabled = isEnable;
        }

        /// <summary>
        /// Performs the inverse of ReadConrollerList, writing each selection back as a string into
        /// the shared struct. With no selection, SelectedIndex is -1, so most fields become "-1",
        /// NetworkSettings becomes "0" and ToolStartMode keeps its previous value because no case
        /// matches.
        /// </summary>
        private void SavaData()
        {
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.DeiviceID = Convert.ToString(TCC_DC_numericUpDown1.Value);
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.OperationMode = Convert.ToString(TCC_DC_comboBox2.SelectedIndex);
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.OKALLSingal = Convert.ToString(TCC_DC_comboBox3.SelectedIndex);
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.BatchMode = Convert.ToString(TCC_DC_comboBox4.SelectedIndex);
            // Adds one to return to the one-based code: index 1 (RS232) is stored as "2".
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.NetworkSettings = Convert.ToString(TCC_DC_comboBox5.SelectedIndex + 1);
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.BuzzerMode = Convert.ToString(TCC_DC_comboBox6.SelectedIndex);
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.LanguageSelect = Convert.ToString(TCC_DC_comboBox7.SelectedIndex);
            // Maps indices 0, 1 and 2 back to the codes "0", "2" and "5" used by
            // ReadConrollerList.
            switch (Convert.ToInt32(TCC_DC_comboBox8.SelectedIndex))
            {
                case 0:
                    ST_Define.tcc_ValueStruct.TCC_DC_Stru.ToolStartMode = "0";
                    break;

                case 1:
                    ST_Define.tcc_ValueStruct.TCC_DC_Stru.ToolStartMode = "2";
                    break;

                case 2:
                    ST_Define.tcc_ValueStruct.TCC_DC_Stru.ToolStartMode = "5";
                    break;
            }
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.BarcodeEnable = Convert.ToString(TCC_DC_comboBox9.SelectedIndex);
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.GateMode = Convert.ToString(TCC_DC_comboBox10.SelectedIndex);
            ST_Define.tcc_ValueStruct.TCC_DC_Stru.StartSignal = Convert.ToString(TCC_DC_comboBox11.SelectedIndex);
        }

        private void Modify_button_Click(object sender, EventArgs e)
        {
            // The shared struct is filled before the write request is sent, so the request is
            // issued with the values now on screen.
            SavaData();
            // Disabling both buttons stops a second read or write from starting before
            // StatusDisplay reports this one.
            ButtonOpenOrClose(false);
            switch (My_Language)
            {
                case 0:
                    Status_label.Text = "Loading...";
                    break;

                case 1:
                    Status_label.Text = "加載中...";
                    break;

                case 2:
                    Status_label.Text = "加载中...";
                    break;
            }
            Status_label.ForeColor = Color.Black;
            MainController.Instance().TCC_Send_Write_Controller();
        }

        /// <summary>
        /// Only sends the request; the controls are filled later when ReadConrollerList is called
        /// with the result.
        /// </summary>
        private void Read_button_Click(object sender, EventArgs e)
        {
            ButtonOpenOrClose(false);
            Status_label.Text = "Loading...";
            Status_label.ForeColor = Color.Black;
            MainController.Instance().TCC_Send_Read_Controller();
        }

        private void TCC_Controller_Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is set in the constructor, so this handler sees the key even when a child
            // control has focus; character 27 is Escape, which closes the form.
            if (e.KeyChar == 27)
            {
                Close();
                return;
            }
        }
    }
}
