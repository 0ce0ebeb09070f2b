namespace Form_MAIN
{
    partial class SmartTools_Form
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartTools_Form));
            this.sideNav1 = new DevComponents.DotNetBar.Controls.SideNav();
            this.sideNavPanel2 = new DevComponents.DotNetBar.Controls.SideNavPanel();
            this.Comm_ShowUI_panel = new System.Windows.Forms.Panel();
            this.Remote_sideNavPanel = new DevComponents.DotNetBar.Controls.SideNavPanel();
            this.Comm_panel = new System.Windows.Forms.Panel();
            this.Conn_Right_pictureBox = new System.Windows.Forms.PictureBox();
            this.Conn_Connection_Type_comboBox = new System.Windows.Forms.ComboBox();
            this.Conn_Ehternet_groupBox = new System.Windows.Forms.GroupBox();
            this.Conn_Ehternet_Type_label = new System.Windows.Forms.Label();
            this.Conn_Ethernet_Open_button = new System.Windows.Forms.Button();
            this.Conn_Ethernet_Close_button = new System.Windows.Forms.Button();
            this.Conn_Port_textBox = new System.Windows.Forms.TextBox();
            this.Conn_IP_label = new System.Windows.Forms.Label();
            this.Conn_Port_label = new System.Windows.Forms.Label();
            this.Conn_IP_textBox1 = new System.Windows.Forms.TextBox();
            this.Conn_Comport_groupBox = new System.Windows.Forms.GroupBox();
            this.Comm_label1 = new System.Windows.Forms.Label();
            this.Conn_Device_Port_Label = new System.Windows.Forms.Label();
            this.Conn_Baud_Rate_comboBox = new System.Windows.Forms.ComboBox();
            this.Conn_Port_comboBox = new System.Windows.Forms.ComboBox();
            this.Conn_Parity_comboBox = new System.Windows.Forms.ComboBox();
            this.Conn_StopBit_Label = new System.Windows.Forms.Label();
            this.Conn_DataBit_comboBox = new System.Windows.Forms.ComboBox();
            this.Conn_DataBit_label = new System.Windows.Forms.Label();
            this.Conn_Comport_Open_button = new System.Windows.Forms.Button();
            this.Conn_Comport_Close_button = new System.Windows.Forms.Button();
            this.Conn_StopBit_comboBox = new System.Windows.Forms.ComboBox();
            this.Conn_Parity_label = new System.Windows.Forms.Label();
            this.Conn_Baud_Rate_label = new System.Windows.Forms.Label();
            this.Conn_Left_pictureBox = new System.Windows.Forms.PictureBox();
            this.Conn_Remember_button = new System.Windows.Forms.Button();
            this.Conn_Connection_type_label = new System.Windows.Forms.Label();
            this.Conn_ProductType_label = new System.Windows.Forms.Label();
            this.sideNavPanel3 = new DevComponents.DotNetBar.Controls.SideNavPanel();
            this.Setting_language_label = new System.Windows.Forms.Label();
            this.Setting_vervalue_label = new System.Windows.Forms.Label();
            this.Setting_language_combox = new System.Windows.Forms.ComboBox();
            this.Setting_ver_label = new System.Windows.Forms.Label();
            this.sideNavPanel4 = new DevComponents.DotNetBar.Controls.SideNavPanel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.Info_webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.Info_Back_buttonItem = new DevComponents.DotNetBar.ButtonItem();
            this.Info_Forward_buttonItem = new DevComponents.DotNetBar.ButtonItem();
            this.Info_Update_buttonItem = new DevComponents.DotNetBar.ButtonItem();
            this.Info_textBoxItem1 = new DevComponents.DotNetBar.TextBoxItem();
            this.Info_Home_buttonItem = new DevComponents.DotNetBar.ButtonItem();
            this.Info_Map_buttonItem = new DevComponents.DotNetBar.ButtonItem();
            this.Hmoe_sideNavPanel = new DevComponents.DotNetBar.Controls.SideNavPanel();
            this.radialMenu1 = new DevComponents.DotNetBar.RadialMenu();
            this.RadialMenuItem_pos1 = new DevComponents.DotNetBar.RadialMenuItem();
            this.RadialMenuItem_pos2 = new DevComponents.DotNetBar.RadialMenuItem();
            this.RadialMenuItem_pos3 = new DevComponents.DotNetBar.RadialMenuItem();
            this.RadialMenuItem_pos4 = new DevComponents.DotNetBar.RadialMenuItem();
            this.Home_labelX = new DevComponents.DotNetBar.LabelX();
            this.Home_pictureBox = new System.Windows.Forms.PictureBox();
            this.Menu_sideNavItem1 = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.Home_sideNavItem = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.Connect_sideNavItem = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.Comm_sideNavItem = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.Setting_sideNavItem = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.Info_sideNavItem = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.separator1 = new DevComponents.DotNetBar.Separator();
            this.Exit_sideNavItem = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.layoutControlItem1 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem2 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem3 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem4 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem14 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem13 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem12 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem11 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem10 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem9 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem8 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem7 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem6 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem5 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.RefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.sideNav1.SuspendLayout();
            this.sideNavPanel2.SuspendLayout();
            this.Remote_sideNavPanel.SuspendLayout();
            this.Comm_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Conn_Right_pictureBox)).BeginInit();
            this.Conn_Ehternet_groupBox.SuspendLayout();
            this.Conn_Comport_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Conn_Left_pictureBox)).BeginInit();
            this.sideNavPanel3.SuspendLayout();
            this.sideNavPanel4.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.Hmoe_sideNavPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Home_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // sideNav1
            // 
            this.sideNav1.Controls.Add(this.sideNavPanel2);
            this.sideNav1.Controls.Add(this.Remote_sideNavPanel);
            this.sideNav1.Controls.Add(this.sideNavPanel3);
            this.sideNav1.Controls.Add(this.sideNavPanel4);
            this.sideNav1.Controls.Add(this.Hmoe_sideNavPanel);
            resources.ApplyResources(this.sideNav1, "sideNav1");
            this.sideNav1.EnableClose = false;
            this.sideNav1.EnableMaximize = false;
            this.sideNav1.EnableSplitter = false;
            this.sideNav1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_sideNavItem1,
            this.Home_sideNavItem,
            this.Connect_sideNavItem,
            this.Comm_sideNavItem,
            this.Setting_sideNavItem,
            this.Info_sideNavItem,
            this.separator1,
            this.Exit_sideNavItem});
            this.sideNav1.Name = "sideNav1";
            // 
            // sideNavPanel2
            // 
            this.sideNavPanel2.Controls.Add(this.Comm_ShowUI_panel);
            resources.ApplyResources(this.sideNavPanel2, "sideNavPanel2");
            this.sideNavPanel2.Name = "sideNavPanel2";
            // 
            // Comm_ShowUI_panel
            // 
            resources.ApplyResources(this.Comm_ShowUI_panel, "Comm_ShowUI_panel");
            this.Comm_ShowUI_panel.Name = "Comm_ShowUI_panel";
            // 
            // Remote_sideNavPanel
            // 
            this.Remote_sideNavPanel.Controls.Add(this.Comm_panel);
            resources.ApplyResources(this.Remote_sideNavPanel, "Remote_sideNavPanel");
            this.Remote_sideNavPanel.Name = "Remote_sideNavPanel";
            // 
            // Comm_panel
            // 
            this.Comm_panel.BackColor = System.Drawing.Color.Transparent;
            this.Comm_panel.Controls.Add(this.Conn_Right_pictureBox);
            this.Comm_panel.Controls.Add(this.Conn_Connection_Type_comboBox);
            this.Comm_panel.Controls.Add(this.Conn_Ehternet_groupBox);
            this.Comm_panel.Controls.Add(this.Conn_Comport_groupBox);
            this.Comm_panel.Controls.Add(this.Conn_Left_pictureBox);
            this.Comm_panel.Controls.Add(this.Conn_Remember_button);
            this.Comm_panel.Controls.Add(this.Conn_Connection_type_label);
            this.Comm_panel.Controls.Add(this.Conn_ProductType_label);
            resources.ApplyResources(this.Comm_panel, "Comm_panel");
            this.Comm_panel.Name = "Comm_panel";
            // 
            // Conn_Right_pictureBox
            // 
            resources.ApplyResources(this.Conn_Right_pictureBox, "Conn_Right_pictureBox");
            this.Conn_Right_pictureBox.Image = global::Form_MAIN.Properties.Resources.Computer;
            this.Conn_Right_pictureBox.Name = "Conn_Right_pictureBox";
            this.Conn_Right_pictureBox.TabStop = false;
            // 
            // Conn_Connection_Type_comboBox
            // 
            this.Conn_Connection_Type_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Conn_Connection_Type_comboBox.FormattingEnabled = true;
            this.Conn_Connection_Type_comboBox.Items.AddRange(new object[] {
            resources.GetString("Conn_Connection_Type_comboBox.Items"),
            resources.GetString("Conn_Connection_Type_comboBox.Items1")});
            resources.ApplyResources(this.Conn_Connection_Type_comboBox, "Conn_Connection_Type_comboBox");
            this.Conn_Connection_Type_comboBox.Name = "Conn_Connection_Type_comboBox";
            this.Conn_Connection_Type_comboBox.SelectedIndexChanged += new System.EventHandler(this.Conn_Connection_Type_comboBox_SelectedIndexChanged);
            // 
            // Conn_Ehternet_groupBox
            // 
            this.Conn_Ehternet_groupBox.Controls.Add(this.Conn_Ehternet_Type_label);
            this.Conn_Ehternet_groupBox.Controls.Add(this.Conn_Ethernet_Open_button);
            this.Conn_Ehternet_groupBox.Controls.Add(this.Conn_Ethernet_Close_button);
            this.Conn_Ehternet_groupBox.Controls.Add(this.Conn_Port_textBox);
            this.Conn_Ehternet_groupBox.Controls.Add(this.Conn_IP_label);
            this.Conn_Ehternet_groupBox.Controls.Add(this.Conn_Port_label);
            this.Conn_Ehternet_groupBox.Controls.Add(this.Conn_IP_textBox1);
            this.Conn_Ehternet_groupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Conn_Ehternet_groupBox, "Conn_Ehternet_groupBox");
            this.Conn_Ehternet_groupBox.Name = "Conn_Ehternet_groupBox";
            this.Conn_Ehternet_groupBox.TabStop = false;
            // 
            // Conn_Ehternet_Type_label
            // 
            resources.ApplyResources(this.Conn_Ehternet_Type_label, "Conn_Ehternet_Type_label");
            this.Conn_Ehternet_Type_label.Name = "Conn_Ehternet_Type_label";
            // 
            // Conn_Ethernet_Open_button
            // 
            this.Conn_Ethernet_Open_button.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Conn_Ethernet_Open_button, "Conn_Ethernet_Open_button");
            this.Conn_Ethernet_Open_button.Name = "Conn_Ethernet_Open_button";
            this.Conn_Ethernet_Open_button.UseVisualStyleBackColor = false;
            this.Conn_Ethernet_Open_button.Click += new System.EventHandler(this.Conn_Ethernet_Open_button_Click);
            // 
            // Conn_Ethernet_Close_button
            // 
            this.Conn_Ethernet_Close_button.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Conn_Ethernet_Close_button, "Conn_Ethernet_Close_button");
            this.Conn_Ethernet_Close_button.Name = "Conn_Ethernet_Close_button";
            this.Conn_Ethernet_Close_button.UseVisualStyleBackColor = false;
            this.Conn_Ethernet_Close_button.Click += new System.EventHandler(this.Conn_Ethernet_Close_button_Click);
            // 
            // Conn_Port_textBox
            // 
            resources.ApplyResources(this.Conn_Port_textBox, "Conn_Port_textBox");
            this.Conn_Port_textBox.Name = "Conn_Port_textBox";
            // 
            // Conn_IP_label
            // 
            resources.ApplyResources(this.Conn_IP_label, "Conn_IP_label");
            this.Conn_IP_label.Name = "Conn_IP_label";
            // 
            // Conn_Port_label
            // 
            resources.ApplyResources(this.Conn_Port_label, "Conn_Port_label");
            this.Conn_Port_label.Name = "Conn_Port_label";
            // 
            // Conn_IP_textBox1
            // 
            resources.ApplyResources(this.Conn_IP_textBox1, "Conn_IP_textBox1");
            this.Conn_IP_textBox1.Name = "Conn_IP_textBox1";
            // 
            // Conn_Comport_groupBox
            // 
            this.Conn_Comport_groupBox.Controls.Add(this.Comm_label1);
            this.Conn_Comport_groupBox.Controls.Add(this.Conn_Device_Port_Label);
            this.Conn_Comport_groupBox.Controls.Add(this.Conn_Baud_Rate_comboBox);
            this.Conn_Comport_groupBox.Controls.Add(this.Conn_Port_comboBox);
            this.Conn_Comport_groupBox.Controls.Add(this.Conn_Parity_comboBox);
            this.Conn_Comport_groupBox.Controls.Add(this.Conn_StopBit_Label);
            this.Conn_Comport_groupBox.Controls.Add(this.Conn_DataBit_comboBox);
            this.Conn_Comport_groupBox.Controls.Add(this.Conn_DataBit_label);
            this.Conn_Comport_groupBox.Controls.Add(this.Conn_Comport_Open_button);
            this.Conn_Comport_groupBox.Controls.Add(this.Conn_Comport_Close_button);
            this.Conn_Comport_groupBox.Controls.Add(this.Conn_StopBit_comboBox);
            this.Conn_Comport_groupBox.Controls.Add(this.Conn_Parity_label);
            this.Conn_Comport_groupBox.Controls.Add(this.Conn_Baud_Rate_label);
            this.Conn_Comport_groupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Conn_Comport_groupBox, "Conn_Comport_groupBox");
            this.Conn_Comport_groupBox.Name = "Conn_Comport_groupBox";
            this.Conn_Comport_groupBox.TabStop = false;
            // 
            // Comm_label1
            // 
            resources.ApplyResources(this.Comm_label1, "Comm_label1");
            this.Comm_label1.Name = "Comm_label1";
            // 
            // Conn_Device_Port_Label
            // 
            this.Conn_Device_Port_Label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Conn_Device_Port_Label, "Conn_Device_Port_Label");
            this.Conn_Device_Port_Label.Name = "Conn_Device_Port_Label";
            // 
            // Conn_Baud_Rate_comboBox
            // 
            this.Conn_Baud_Rate_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Conn_Baud_Rate_comboBox, "Conn_Baud_Rate_comboBox");
            this.Conn_Baud_Rate_comboBox.FormattingEnabled = true;
            this.Conn_Baud_Rate_comboBox.Items.AddRange(new object[] {
            resources.GetString("Conn_Baud_Rate_comboBox.Items"),
            resources.GetString("Conn_Baud_Rate_comboBox.Items1"),
            resources.GetString("Conn_Baud_Rate_comboBox.Items2"),
            resources.GetString("Conn_Baud_Rate_comboBox.Items3"),
            resources.GetString("Conn_Baud_Rate_comboBox.Items4"),
            resources.GetString("Conn_Baud_Rate_comboBox.Items5"),
            resources.GetString("Conn_Baud_Rate_comboBox.Items6")});
            this.Conn_Baud_Rate_comboBox.Name = "Conn_Baud_Rate_comboBox";
            // 
            // Conn_Port_comboBox
            // 
            resources.ApplyResources(this.Conn_Port_comboBox, "Conn_Port_comboBox");
            this.Conn_Port_comboBox.FormattingEnabled = true;
            this.Conn_Port_comboBox.Name = "Conn_Port_comboBox";
            this.Conn_Port_comboBox.DropDown += new System.EventHandler(this.Common_Port_comboBox_DropDown);
            // 
            // Conn_Parity_comboBox
            // 
            this.Conn_Parity_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Conn_Parity_comboBox, "Conn_Parity_comboBox");
            this.Conn_Parity_comboBox.FormattingEnabled = true;
            this.Conn_Parity_comboBox.Items.AddRange(new object[] {
            resources.GetString("Conn_Parity_comboBox.Items"),
            resources.GetString("Conn_Parity_comboBox.Items1"),
            resources.GetString("Conn_Parity_comboBox.Items2"),
            resources.GetString("Conn_Parity_comboBox.Items3"),
            resources.GetString("Conn_Parity_comboBox.Items4")});
            this.Conn_Parity_comboBox.Name = "Conn_Parity_comboBox";
            // 
            // Conn_StopBit_Label
            // 
            this.Conn_StopBit_Label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Conn_StopBit_Label, "Conn_StopBit_Label");
            this.Conn_StopBit_Label.Name = "Conn_StopBit_Label";
            // 
            // Conn_DataBit_comboBox
            // 
            this.Conn_DataBit_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Conn_DataBit_comboBox, "Conn_DataBit_comboBox");
            this.Conn_DataBit_comboBox.FormattingEnabled = true;
            this.Conn_DataBit_comboBox.Items.AddRange(new object[] {
            resources.GetString("Conn_DataBit_comboBox.Items"),
            resources.GetString("Conn_DataBit_comboBox.Items1"),
            resources.GetString("Conn_DataBit_comboBox.Items2"),
            resources.GetString("Conn_DataBit_comboBox.Items3"),
            resources.GetString("Conn_DataBit_comboBox.Items4")});
            this.Conn_DataBit_comboBox.Name = "Conn_DataBit_comboBox";
            // 
            // Conn_DataBit_label
            // 
            this.Conn_DataBit_label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Conn_DataBit_label, "Conn_DataBit_label");
            this.Conn_DataBit_label.Name = "Conn_DataBit_label";
            // 
            // Conn_Comport_Open_button
            // 
            this.Conn_Comport_Open_button.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Conn_Comport_Open_button, "Conn_Comport_Open_button");
            this.Conn_Comport_Open_button.Name = "Conn_Comport_Open_button";
            this.Conn_Comport_Open_button.UseVisualStyleBackColor = false;
            this.Conn_Comport_Open_button.Click += new System.EventHandler(this.Comm_Comport_Open_button_Click);
            // 
            // Conn_Comport_Close_button
            // 
            this.Conn_Comport_Close_button.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Conn_Comport_Close_button, "Conn_Comport_Close_button");
            this.Conn_Comport_Close_button.Name = "Conn_Comport_Close_button";
            this.Conn_Comport_Close_button.UseVisualStyleBackColor = false;
            this.Conn_Comport_Close_button.Click += new System.EventHandler(this.Conn_Comport_Close_button_Click);
            // 
            // Conn_StopBit_comboBox
            // 
            this.Conn_StopBit_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Conn_StopBit_comboBox, "Conn_StopBit_comboBox");
            this.Conn_StopBit_comboBox.FormattingEnabled = true;
            this.Conn_StopBit_comboBox.Items.AddRange(new object[] {
            resources.GetString("Conn_StopBit_comboBox.Items"),
            resources.GetString("Conn_StopBit_comboBox.Items1"),
            resources.GetString("Conn_StopBit_comboBox.Items2")});
            this.Conn_StopBit_comboBox.Name = "Conn_StopBit_comboBox";
            // 
            // Conn_Parity_label
            // 
            this.Conn_Parity_label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Conn_Parity_label, "Conn_Parity_label");
            this.Conn_Parity_label.Name = "Conn_Parity_label";
            // 
            // Conn_Baud_Rate_label
            // 
            this.Conn_Baud_Rate_label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Conn_Baud_Rate_label, "Conn_Baud_Rate_label");
            this.Conn_Baud_Rate_label.Name = "Conn_Baud_Rate_label";
            // 
            // Conn_Left_pictureBox
            // 
            this.Conn_Left_pictureBox.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Conn_Left_pictureBox, "Conn_Left_pictureBox");
            this.Conn_Left_pictureBox.Name = "Conn_Left_pictureBox";
            this.Conn_Left_pictureBox.TabStop = false;
            // 
            // Conn_Remember_button
            // 
            this.Conn_Remember_button.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Conn_Remember_button, "Conn_Remember_button");
            this.Conn_Remember_button.Name = "Conn_Remember_button";
            this.Conn_Remember_button.UseVisualStyleBackColor = false;
            this.Conn_Remember_button.Click += new System.EventHandler(this.CommSave_button_Click);
            // 
            // Conn_Connection_type_label
            // 
            resources.ApplyResources(this.Conn_Connection_type_label, "Conn_Connection_type_label");
            this.Conn_Connection_type_label.BackColor = System.Drawing.Color.Transparent;
            this.Conn_Connection_type_label.Name = "Conn_Connection_type_label";
            // 
            // Conn_ProductType_label
            // 
            resources.ApplyResources(this.Conn_ProductType_label, "Conn_ProductType_label");
            this.Conn_ProductType_label.Name = "Conn_ProductType_label";
            // 
            // sideNavPanel3
            // 
            this.sideNavPanel3.Controls.Add(this.Setting_language_label);
            this.sideNavPanel3.Controls.Add(this.Setting_vervalue_label);
            this.sideNavPanel3.Controls.Add(this.Setting_language_combox);
            this.sideNavPanel3.Controls.Add(this.Setting_ver_label);
            resources.ApplyResources(this.sideNavPanel3, "sideNavPanel3");
            this.sideNavPanel3.Name = "sideNavPanel3";
            // 
            // Setting_language_label
            // 
            resources.ApplyResources(this.Setting_language_label, "Setting_language_label");
            this.Setting_language_label.BackColor = System.Drawing.Color.Transparent;
            this.Setting_language_label.Name = "Setting_language_label";
            // 
            // Setting_vervalue_label
            // 
            this.Setting_vervalue_label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Setting_vervalue_label, "Setting_vervalue_label");
            this.Setting_vervalue_label.Name = "Setting_vervalue_label";
            // 
            // Setting_language_combox
            // 
            this.Setting_language_combox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Setting_language_combox.FormattingEnabled = true;
            this.Setting_language_combox.Items.AddRange(new object[] {
            resources.GetString("Setting_language_combox.Items"),
            resources.GetString("Setting_language_combox.Items1"),
            resources.GetString("Setting_language_combox.Items2")});
            resources.ApplyResources(this.Setting_language_combox, "Setting_language_combox");
            this.Setting_language_combox.Name = "Setting_language_combox";
            this.Setting_language_combox.SelectedIndexChanged += new System.EventHandler(this.Setting_language_combox_SelectedIndexChanged);
            // 
            // Setting_ver_label
            // 
            resources.ApplyResources(this.Setting_ver_label, "Setting_ver_label");
            this.Setting_ver_label.BackColor = System.Drawing.Color.Transparent;
            this.Setting_ver_label.Name = "Setting_ver_label";
            // 
            // sideNavPanel4
            // 
            this.sideNavPanel4.Controls.Add(this.panelEx1);
            resources.ApplyResources(this.sideNavPanel4, "sideNavPanel4");
            this.sideNavPanel4.Name = "sideNavPanel4";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.Info_webBrowser1);
            this.panelEx1.Controls.Add(this.bar1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // Info_webBrowser1
            // 
            resources.ApplyResources(this.Info_webBrowser1, "Info_webBrowser1");
            this.Info_webBrowser1.Name = "Info_webBrowser1";
            this.Info_webBrowser1.ScriptErrorsSuppressed = true;
            this.Info_webBrowser1.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            resources.ApplyResources(this.bar1, "bar1");
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar1.IsMaximized = false;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Info_Back_buttonItem,
            this.Info_Forward_buttonItem,
            this.Info_Update_buttonItem,
            this.Info_textBoxItem1,
            this.Info_Home_buttonItem,
            this.Info_Map_buttonItem});
            this.bar1.Name = "bar1";
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabStop = false;
            // 
            // Info_Back_buttonItem
            // 
            this.Info_Back_buttonItem.Name = "Info_Back_buttonItem";
            this.Info_Back_buttonItem.Symbol = "\uF0A8";
            resources.ApplyResources(this.Info_Back_buttonItem, "Info_Back_buttonItem");
            this.Info_Back_buttonItem.Click += new System.EventHandler(this.Info_Back_buttonItem_Click);
            // 
            // Info_Forward_buttonItem
            // 
            this.Info_Forward_buttonItem.Name = "Info_Forward_buttonItem";
            this.Info_Forward_buttonItem.Symbol = "\uF0A9";
            resources.ApplyResources(this.Info_Forward_buttonItem, "Info_Forward_buttonItem");
            this.Info_Forward_buttonItem.Click += new System.EventHandler(this.Info_Forward_buttonItem_Click);
            // 
            // Info_Update_buttonItem
            // 
            this.Info_Update_buttonItem.Name = "Info_Update_buttonItem";
            this.Info_Update_buttonItem.Symbol = "\uF01E";
            resources.ApplyResources(this.Info_Update_buttonItem, "Info_Update_buttonItem");
            this.Info_Update_buttonItem.Click += new System.EventHandler(this.Info_Update_buttonItem_Click);
            // 
            // Info_textBoxItem1
            // 
            this.Info_textBoxItem1.Name = "Info_textBoxItem1";
            this.Info_textBoxItem1.TextBoxWidth = 300;
            this.Info_textBoxItem1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Info_textBoxItem1_KeyDown);
            this.Info_textBoxItem1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Info_textBoxItem1_KeyPress);
            // 
            // Info_Home_buttonItem
            // 
            this.Info_Home_buttonItem.Name = "Info_Home_buttonItem";
            this.Info_Home_buttonItem.Symbol = "\uF015";
            resources.ApplyResources(this.Info_Home_buttonItem, "Info_Home_buttonItem");
            this.Info_Home_buttonItem.Click += new System.EventHandler(this.Info_Home_buttonItem_Click);
            // 
            // Info_Map_buttonItem
            // 
            this.Info_Map_buttonItem.Name = "Info_Map_buttonItem";
            this.Info_Map_buttonItem.Symbol = "58719";
            this.Info_Map_buttonItem.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            resources.ApplyResources(this.Info_Map_buttonItem, "Info_Map_buttonItem");
            this.Info_Map_buttonItem.Visible = false;
            this.Info_Map_buttonItem.Click += new System.EventHandler(this.Info_Map_buttonItem_Click);
            // 
            // Hmoe_sideNavPanel
            // 
            this.Hmoe_sideNavPanel.Controls.Add(this.radialMenu1);
            this.Hmoe_sideNavPanel.Controls.Add(this.Home_labelX);
            this.Hmoe_sideNavPanel.Controls.Add(this.Home_pictureBox);
            resources.ApplyResources(this.Hmoe_sideNavPanel, "Hmoe_sideNavPanel");
            this.Hmoe_sideNavPanel.Name = "Hmoe_sideNavPanel";
            // 
            // radialMenu1
            // 
            resources.ApplyResources(this.radialMenu1, "radialMenu1");
            this.radialMenu1.BackColor = System.Drawing.Color.Transparent;
            this.radialMenu1.CenterButtonDiameter = 250;
            this.radialMenu1.Colors.RadialMenuItemDisabledForeground = System.Drawing.Color.Empty;
            this.radialMenu1.Diameter = 640;
            this.radialMenu1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.RadialMenuItem_pos1,
            this.RadialMenuItem_pos2,
            this.RadialMenuItem_pos3,
            this.RadialMenuItem_pos4});
            this.radialMenu1.Name = "radialMenu1";
            this.radialMenu1.SymbolSize = 1F;
            // 
            // RadialMenuItem_pos1
            // 
            this.RadialMenuItem_pos1.CircularBackColor = System.Drawing.Color.Transparent;
            this.RadialMenuItem_pos1.Name = "RadialMenuItem_pos1";
            resources.ApplyResources(this.RadialMenuItem_pos1, "RadialMenuItem_pos1");
            this.RadialMenuItem_pos1.Click += new System.EventHandler(this.RadialMenuItem_pos1_Click);
            // 
            // RadialMenuItem_pos2
            // 
            this.RadialMenuItem_pos2.CircularBackColor = System.Drawing.Color.Transparent;
            this.RadialMenuItem_pos2.Name = "RadialMenuItem_pos2";
            resources.ApplyResources(this.RadialMenuItem_pos2, "RadialMenuItem_pos2");
            this.RadialMenuItem_pos2.Click += new System.EventHandler(this.RadialMenuItem_pos2_Click);
            // 
            // RadialMenuItem_pos3
            // 
            this.RadialMenuItem_pos3.CircularBackColor = System.Drawing.Color.Transparent;
            this.RadialMenuItem_pos3.Name = "RadialMenuItem_pos3";
            resources.ApplyResources(this.RadialMenuItem_pos3, "RadialMenuItem_pos3");
            this.RadialMenuItem_pos3.Click += new System.EventHandler(this.RadialMenuItem_pos3_Click);
            // 
            // RadialMenuItem_pos4
            // 
            this.RadialMenuItem_pos4.CircularBackColor = System.Drawing.Color.Transparent;
            this.RadialMenuItem_pos4.Name = "RadialMenuItem_pos4";
            resources.ApplyResources(this.RadialMenuItem_pos4, "RadialMenuItem_pos4");
            this.RadialMenuItem_pos4.Click += new System.EventHandler(this.RadialMenuItem_pos4_Click);
            // 
            // Home_labelX
            // 
            resources.ApplyResources(this.Home_labelX, "Home_labelX");
            this.Home_labelX.BackColor = System.Drawing.Color.Transparent;
            this.Home_labelX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Home_labelX.Name = "Home_labelX";
            this.Home_labelX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.Home_labelX.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // Home_pictureBox
            // 
            resources.ApplyResources(this.Home_pictureBox, "Home_pictureBox");
            this.Home_pictureBox.BackColor = System.Drawing.Color.Transparent;
            this.Home_pictureBox.BackgroundImage = global::Form_MAIN.Properties.Resources.logo_Elredex;
            this.Home_pictureBox.Name = "Home_pictureBox";
            this.Home_pictureBox.TabStop = false;
            this.Home_pictureBox.MouseEnter += new System.EventHandler(this.PictureBox1_MouseEnter);
            // 
            // Menu_sideNavItem1
            // 
            this.Menu_sideNavItem1.IsSystemMenu = true;
            this.Menu_sideNavItem1.Name = "Menu_sideNavItem1";
            this.Menu_sideNavItem1.Symbol = "\uF0C9";
            resources.ApplyResources(this.Menu_sideNavItem1, "Menu_sideNavItem1");
            // 
            // Home_sideNavItem
            // 
            this.Home_sideNavItem.Name = "Home_sideNavItem";
            this.Home_sideNavItem.Panel = this.Hmoe_sideNavPanel;
            this.Home_sideNavItem.Symbol = "\uF015";
            resources.ApplyResources(this.Home_sideNavItem, "Home_sideNavItem");
            // 
            // Connect_sideNavItem
            // 
            this.Connect_sideNavItem.Name = "Connect_sideNavItem";
            this.Connect_sideNavItem.Panel = this.Remote_sideNavPanel;
            this.Connect_sideNavItem.Symbol = "\uF079";
            resources.ApplyResources(this.Connect_sideNavItem, "Connect_sideNavItem");
            // 
            // Comm_sideNavItem
            // 
            this.Comm_sideNavItem.Checked = true;
            this.Comm_sideNavItem.Name = "Comm_sideNavItem";
            this.Comm_sideNavItem.Panel = this.sideNavPanel2;
            this.Comm_sideNavItem.Symbol = "\uF108";
            resources.ApplyResources(this.Comm_sideNavItem, "Comm_sideNavItem");
            // 
            // Setting_sideNavItem
            // 
            this.Setting_sideNavItem.Name = "Setting_sideNavItem";
            this.Setting_sideNavItem.Panel = this.sideNavPanel3;
            this.Setting_sideNavItem.Symbol = "\uF013";
            resources.ApplyResources(this.Setting_sideNavItem, "Setting_sideNavItem");
            // 
            // Info_sideNavItem
            // 
            this.Info_sideNavItem.Name = "Info_sideNavItem";
            this.Info_sideNavItem.Panel = this.sideNavPanel4;
            this.Info_sideNavItem.Symbol = "\uF06A";
            resources.ApplyResources(this.Info_sideNavItem, "Info_sideNavItem");
            // 
            // separator1
            // 
            this.separator1.FixedSize = new System.Drawing.Size(3, 1);
            this.separator1.Name = "separator1";
            this.separator1.Padding.Bottom = 2;
            this.separator1.Padding.Left = 6;
            this.separator1.Padding.Right = 6;
            this.separator1.Padding.Top = 2;
            this.separator1.SeparatorOrientation = DevComponents.DotNetBar.eDesignMarkerOrientation.Vertical;
            // 
            // Exit_sideNavItem
            // 
            this.Exit_sideNavItem.Name = "Exit_sideNavItem";
            this.Exit_sideNavItem.Symbol = "\uF090";
            resources.ApplyResources(this.Exit_sideNavItem, "Exit_sideNavItem");
            this.Exit_sideNavItem.Click += new System.EventHandler(this.MenuExit_Click);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Height = 31;
            this.layoutControlItem1.MinSize = new System.Drawing.Size(32, 20);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Width = 83;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Height = 31;
            this.layoutControlItem2.MinSize = new System.Drawing.Size(32, 20);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Width = 83;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Height = 31;
            this.layoutControlItem3.MinSize = new System.Drawing.Size(32, 20);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Width = 83;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Height = 31;
            this.layoutControlItem4.MinSize = new System.Drawing.Size(32, 20);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Width = 83;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Height = 31;
            this.layoutControlItem14.MinSize = new System.Drawing.Size(32, 20);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Width = 83;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Height = 31;
            this.layoutControlItem13.MinSize = new System.Drawing.Size(32, 20);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Width = 83;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Height = 31;
            this.layoutControlItem12.MinSize = new System.Drawing.Size(32, 20);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Width = 83;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Height = 31;
            this.layoutControlItem11.MinSize = new System.Drawing.Size(32, 20);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Width = 83;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Height = 31;
            this.layoutControlItem10.MinSize = new System.Drawing.Size(32, 20);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Width = 83;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Height = 31;
            this.layoutControlItem9.MinSize = new System.Drawing.Size(32, 20);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Width = 83;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Height = 31;
            this.layoutControlItem8.MinSize = new System.Drawing.Size(32, 20);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Width = 83;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Height = 31;
            this.layoutControlItem7.MinSize = new System.Drawing.Size(32, 20);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Width = 83;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Height = 31;
            this.layoutControlItem6.MinSize = new System.Drawing.Size(32, 20);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Width = 83;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Height = 31;
            this.layoutControlItem5.MinSize = new System.Drawing.Size(32, 20);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Width = 83;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // RefreshTimer
            // 
            this.RefreshTimer.Interval = 40;
            this.RefreshTimer.Tick += new System.EventHandler(this.RefreshTimer_Tick);
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            resources.ApplyResources(this.superTabItem1, "superTabItem1");
            // 
            // superTabControlPanel1
            // 
            resources.ApplyResources(this.superTabControlPanel1, "superTabControlPanel1");
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // 
            // SmartTools_Form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sideNav1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SmartTools_Form";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_Form_FormClosed);
            this.Load += new System.EventHandler(this.Main_Form_Load);
            this.sideNav1.ResumeLayout(false);
            this.sideNav1.PerformLayout();
            this.sideNavPanel2.ResumeLayout(false);
            this.Remote_sideNavPanel.ResumeLayout(false);
            this.Comm_panel.ResumeLayout(false);
            this.Comm_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Conn_Right_pictureBox)).EndInit();
            this.Conn_Ehternet_groupBox.ResumeLayout(false);
            this.Conn_Ehternet_groupBox.PerformLayout();
            this.Conn_Comport_groupBox.ResumeLayout(false);
            this.Conn_Comport_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Conn_Left_pictureBox)).EndInit();
            this.sideNavPanel3.ResumeLayout(false);
            this.sideNavPanel3.PerformLayout();
            this.sideNavPanel4.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.Hmoe_sideNavPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Home_pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        internal DevComponents.DotNetBar.Controls.SideNav sideNav1;
        internal DevComponents.DotNetBar.Controls.SideNavPanel Hmoe_sideNavPanel;
        internal DevComponents.DotNetBar.Controls.SideNavItem Menu_sideNavItem1;
        internal DevComponents.DotNetBar.Controls.SideNavItem Home_sideNavItem;
        internal DevComponents.DotNetBar.Controls.SideNavPanel Remote_sideNavPanel;
        internal DevComponents.DotNetBar.Controls.SideNavPanel sideNavPanel3;
        internal DevComponents.DotNetBar.Controls.SideNavPanel sideNavPanel4;
        internal DevComponents.DotNetBar.Controls.SideNavItem Connect_sideNavItem;
        internal DevComponents.DotNetBar.Controls.SideNavItem Setting_sideNavItem;
        internal DevComponents.DotNetBar.Controls.SideNavItem Info_sideNavItem;
        internal System.Windows.Forms.PictureBox Home_pictureBox;
        internal DevComponents.DotNetBar.LabelX Home_labelX;
        internal DevComponents.DotNetBar.RadialMenu radialMenu1;
        internal DevComponents.DotNetBar.Controls.SideNavItem Exit_sideNavItem;
        internal System.Windows.Forms.Label Setting_ver_label;
        internal System.Windows.Forms.ComboBox Setting_language_combox;
        internal System.Windows.Forms.Label Setting_vervalue_label;
        internal System.Windows.Forms.Label Setting_language_label;
        internal DevComponents.DotNetBar.PanelEx panelEx1;
        internal DevComponents.DotNetBar.Bar bar1;
        internal DevComponents.DotNetBar.ButtonItem Info_Back_buttonItem;
        internal DevComponents.DotNetBar.ButtonItem Info_Forward_buttonItem;
        internal DevComponents.DotNetBar.ButtonItem Info_Update_buttonItem;
        internal DevComponents.DotNetBar.TextBoxItem Info_textBoxItem1;
        internal DevComponents.DotNetBar.ButtonItem Info_Home_buttonItem;
        internal DevComponents.DotNetBar.ButtonItem Info_Map_buttonItem;
        internal System.Windows.Forms.WebBrowser Info_webBrowser1;
        internal DevComponents.DotNetBar.RadialMenuItem RadialMenuItem_pos1;
        internal DevComponents.DotNetBar.RadialMenuItem RadialMenuItem_pos2;
        internal DevComponents.DotNetBar.RadialMenuItem RadialMenuItem_pos3;
        internal DevComponents.DotNetBar.RadialMenuItem RadialMenuItem_pos4;
        internal System.Windows.Forms.Label Conn_Connection_type_label;
        internal System.Windows.Forms.Label Conn_Device_Port_Label;
        internal System.Windows.Forms.ComboBox Conn_Port_comboBox;
        internal System.Windows.Forms.Label Conn_Parity_label;
        internal System.Windows.Forms.Label Conn_Baud_Rate_label;
        internal System.Windows.Forms.ComboBox Conn_Baud_Rate_comboBox;
        internal System.Windows.Forms.Label Conn_DataBit_label;
        internal System.Windows.Forms.ComboBox Conn_StopBit_comboBox;
        internal System.Windows.Forms.ComboBox Conn_DataBit_comboBox;
        internal System.Windows.Forms.ComboBox Conn_Parity_comboBox;
        internal System.Windows.Forms.Label Conn_StopBit_Label;
        internal System.Windows.Forms.Button Conn_Comport_Close_button;
        internal System.Windows.Forms.Button Conn_Comport_Open_button;
        internal System.Windows.Forms.Label Conn_ProductType_label;
        internal DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem1;
        internal DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem2;
        internal DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem3;
        internal DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem4;
        internal DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem14;
        internal DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem13;
        internal DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem12;
        internal DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem11;
        internal DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem10;
        internal DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem9;
        internal DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem8;
        internal DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem7;
        internal DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem6;
        internal DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem5;
        internal System.Windows.Forms.Panel Comm_panel;
        internal System.Windows.Forms.OpenFileDialog openFileDialog1;
        internal System.Windows.Forms.PictureBox Conn_Left_pictureBox;
        internal System.Windows.Forms.Button Conn_Remember_button;
        private System.Windows.Forms.Label Conn_IP_label;
        private System.Windows.Forms.Label Conn_Port_label;
        private System.Windows.Forms.Label Comm_label1;
        internal System.Windows.Forms.Button Conn_Ethernet_Open_button;
        internal System.Windows.Forms.Button Conn_Ethernet_Close_button;
        internal System.Windows.Forms.GroupBox Conn_Ehternet_groupBox;
        internal System.Windows.Forms.ComboBox Conn_Connection_Type_comboBox;
        internal System.Windows.Forms.TextBox Conn_Port_textBox;
        internal System.Windows.Forms.TextBox Conn_IP_textBox1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.Controls.SideNavPanel sideNavPanel2;
        private System.Windows.Forms.Panel Comm_ShowUI_panel;
        internal DevComponents.DotNetBar.Controls.SideNavItem Comm_sideNavItem;
        internal System.Windows.Forms.Timer RefreshTimer;
        private System.Windows.Forms.PictureBox Conn_Right_pictureBox;
        private DevComponents.DotNetBar.Separator separator1;
        internal System.Windows.Forms.GroupBox Conn_Comport_groupBox;
        private System.Windows.Forms.Label Conn_Ehternet_Type_label;
    }
}
