namespace Form_MAIN.Src.View.TCC_UI
{
    partial class TCC_Controller_Form
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Modify_button;
        internal System.Windows.Forms.ComboBox TCC_DC_comboBox3;
        internal System.Windows.Forms.ComboBox TCC_DC_comboBox10;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.ComboBox TCC_DC_comboBox7;
        internal System.Windows.Forms.NumericUpDown TCC_DC_numericUpDown1;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.ComboBox TCC_DC_comboBox5;
        internal System.Windows.Forms.ComboBox TCC_DC_comboBox6;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.ComboBox TCC_DC_comboBox4;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.ComboBox TCC_DC_comboBox8;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.ComboBox TCC_DC_comboBox2;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button Read_button;
        private System.Windows.Forms.Label Status_label;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.ComboBox TCC_DC_comboBox9;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.ComboBox TCC_DC_comboBox11;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Modify_button = new System.Windows.Forms.Button();
            this.TCC_DC_comboBox3 = new System.Windows.Forms.ComboBox();
            this.TCC_DC_comboBox10 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.TCC_DC_comboBox7 = new System.Windows.Forms.ComboBox();
            this.TCC_DC_numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.TCC_DC_comboBox5 = new System.Windows.Forms.ComboBox();
            this.TCC_DC_comboBox6 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TCC_DC_comboBox4 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TCC_DC_comboBox8 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TCC_DC_comboBox2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Read_button = new System.Windows.Forms.Button();
            this.Status_label = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TCC_DC_comboBox9 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TCC_DC_comboBox11 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.TCC_DC_numericUpDown1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Modify_button
            // 
            this.Modify_button.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Modify_button.Location = new System.Drawing.Point(22, 293);
            this.Modify_button.Name = "Modify_button";
            this.Modify_button.Size = new System.Drawing.Size(99, 47);
            this.Modify_button.TabIndex = 147;
            this.Modify_button.Text = "Save";
            this.Modify_button.UseVisualStyleBackColor = true;
            this.Modify_button.Click += new System.EventHandler(this.Modify_button_Click);
            // 
            // TCC_DC_comboBox3
            // 
            this.TCC_DC_comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCC_DC_comboBox3.Font = new System.Drawing.Font("Courier New", 9F);
            this.TCC_DC_comboBox3.FormattingEnabled = true;
            this.TCC_DC_comboBox3.Items.AddRange(new object[] {
            "ONCE",
            "EACH"});
            this.TCC_DC_comboBox3.Location = new System.Drawing.Point(158, 56);
            this.TCC_DC_comboBox3.Name = "TCC_DC_comboBox3";
            this.TCC_DC_comboBox3.Size = new System.Drawing.Size(87, 23);
            this.TCC_DC_comboBox3.TabIndex = 177;
            // 
            // TCC_DC_comboBox10
            // 
            this.TCC_DC_comboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCC_DC_comboBox10.Font = new System.Drawing.Font("Courier New", 9F);
            this.TCC_DC_comboBox10.FormattingEnabled = true;
            this.TCC_DC_comboBox10.Items.AddRange(new object[] {
            "OFF",
            "ONCE",
            "TWICE"});
            this.TCC_DC_comboBox10.Location = new System.Drawing.Point(158, 224);
            this.TCC_DC_comboBox10.Name = "TCC_DC_comboBox10";
            this.TCC_DC_comboBox10.Size = new System.Drawing.Size(87, 23);
            this.TCC_DC_comboBox10.TabIndex = 187;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(6, 59);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.label3.Size = new System.Drawing.Size(135, 20);
            this.label3.TabIndex = 178;
            this.label3.Text = "OKALL Signal：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(6, 227);
            this.label10.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.label10.Name = "label10";
            this.label10.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.label10.Size = new System.Drawing.Size(135, 20);
            this.label10.TabIndex = 188;
            this.label10.Text = "Gate Mode：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TCC_DC_comboBox7
            // 
            this.TCC_DC_comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCC_DC_comboBox7.Font = new System.Drawing.Font("Courier New", 9F);
            this.TCC_DC_comboBox7.FormattingEnabled = true;
            this.TCC_DC_comboBox7.Items.AddRange(new object[] {
            "English",
            "繁體中文"});
            this.TCC_DC_comboBox7.Location = new System.Drawing.Point(158, 152);
            this.TCC_DC_comboBox7.Name = "TCC_DC_comboBox7";
            this.TCC_DC_comboBox7.Size = new System.Drawing.Size(87, 23);
            this.TCC_DC_comboBox7.TabIndex = 185;
            // 
            // TCC_DC_numericUpDown1
            // 
            this.TCC_DC_numericUpDown1.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.TCC_DC_numericUpDown1.Location = new System.Drawing.Point(158, 10);
            this.TCC_DC_numericUpDown1.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.TCC_DC_numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TCC_DC_numericUpDown1.Name = "TCC_DC_numericUpDown1";
            this.TCC_DC_numericUpDown1.Size = new System.Drawing.Size(87, 21);
            this.TCC_DC_numericUpDown1.TabIndex = 169;
            this.TCC_DC_numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(6, 154);
            this.label7.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.label7.Size = new System.Drawing.Size(135, 20);
            this.label7.TabIndex = 186;
            this.label7.Text = "Device Language：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TCC_DC_comboBox5
            // 
            this.TCC_DC_comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCC_DC_comboBox5.Font = new System.Drawing.Font("Courier New", 9F);
            this.TCC_DC_comboBox5.FormattingEnabled = true;
            this.TCC_DC_comboBox5.Items.AddRange(new object[] {
            "LAN",
            "RS232"});
            this.TCC_DC_comboBox5.Location = new System.Drawing.Point(158, 104);
            this.TCC_DC_comboBox5.Name = "TCC_DC_comboBox5";
            this.TCC_DC_comboBox5.Size = new System.Drawing.Size(87, 23);
            this.TCC_DC_comboBox5.TabIndex = 183;
            // 
            // TCC_DC_comboBox6
            // 
            this.TCC_DC_comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCC_DC_comboBox6.Font = new System.Drawing.Font("Courier New", 9F);
            this.TCC_DC_comboBox6.FormattingEnabled = true;
            this.TCC_DC_comboBox6.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.TCC_DC_comboBox6.Location = new System.Drawing.Point(158, 128);
            this.TCC_DC_comboBox6.Name = "TCC_DC_comboBox6";
            this.TCC_DC_comboBox6.Size = new System.Drawing.Size(87, 23);
            this.TCC_DC_comboBox6.TabIndex = 181;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(6, 107);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.label5.Size = new System.Drawing.Size(152, 20);
            this.label5.TabIndex = 184;
            this.label5.Text = "Communication Method：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TCC_DC_comboBox4
            // 
            this.TCC_DC_comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCC_DC_comboBox4.Font = new System.Drawing.Font("Courier New", 9F);
            this.TCC_DC_comboBox4.FormattingEnabled = true;
            this.TCC_DC_comboBox4.Items.AddRange(new object[] {
            "DEC",
            "INC"});
            this.TCC_DC_comboBox4.Location = new System.Drawing.Point(158, 80);
            this.TCC_DC_comboBox4.Name = "TCC_DC_comboBox4";
            this.TCC_DC_comboBox4.Size = new System.Drawing.Size(87, 23);
            this.TCC_DC_comboBox4.TabIndex = 175;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(6, 131);
            this.label6.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.label6.Size = new System.Drawing.Size(135, 20);
            this.label6.TabIndex = 182;
            this.label6.Text = "Buzzer Mode：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(6, 83);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.label4.Size = new System.Drawing.Size(135, 20);
            this.label4.TabIndex = 179;
            this.label4.Text = "Batch Mode：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TCC_DC_comboBox8
            // 
            this.TCC_DC_comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCC_DC_comboBox8.Font = new System.Drawing.Font("Courier New", 9F);
            this.TCC_DC_comboBox8.FormattingEnabled = true;
            this.TCC_DC_comboBox8.Items.AddRange(new object[] {
            "Input",
            "Push",
            "Lever"});
            this.TCC_DC_comboBox8.Location = new System.Drawing.Point(158, 176);
            this.TCC_DC_comboBox8.Name = "TCC_DC_comboBox8";
            this.TCC_DC_comboBox8.Size = new System.Drawing.Size(87, 23);
            this.TCC_DC_comboBox8.TabIndex = 171;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(6, 179);
            this.label8.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.label8.Size = new System.Drawing.Size(135, 20);
            this.label8.TabIndex = 173;
            this.label8.Text = "Tool Start Mode：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TCC_DC_comboBox2
            // 
            this.TCC_DC_comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCC_DC_comboBox2.Font = new System.Drawing.Font("Courier New", 9F);
            this.TCC_DC_comboBox2.FormattingEnabled = true;
            this.TCC_DC_comboBox2.Items.AddRange(new object[] {
            "ADV",
            "STD"});
            this.TCC_DC_comboBox2.Location = new System.Drawing.Point(158, 32);
            this.TCC_DC_comboBox2.Name = "TCC_DC_comboBox2";
            this.TCC_DC_comboBox2.Size = new System.Drawing.Size(87, 23);
            this.TCC_DC_comboBox2.TabIndex = 170;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(6, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.label1.Size = new System.Drawing.Size(135, 20);
            this.label1.TabIndex = 174;
            this.label1.Text = "Device ID：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(6, 35);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.label2.Size = new System.Drawing.Size(135, 20);
            this.label2.TabIndex = 172;
            this.label2.Text = "Operation Mode：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Read_button
            // 
            this.Read_button.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Read_button.Location = new System.Drawing.Point(157, 293);
            this.Read_button.Name = "Read_button";
            this.Read_button.Size = new System.Drawing.Size(99, 47);
            this.Read_button.TabIndex = 149;
            this.Read_button.Text = "Read";
            this.Read_button.UseVisualStyleBackColor = true;
            this.Read_button.Click += new System.EventHandler(this.Read_button_Click);
            // 
            // Status_label
            // 
            this.Status_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Status_label.Location = new System.Drawing.Point(99, 342);
            this.Status_label.Name = "Status_label";
            this.Status_label.Size = new System.Drawing.Size(157, 24);
            this.Status_label.TabIndex = 155;
            this.Status_label.Text = "Not yet started";
            this.Status_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.TCC_DC_comboBox11);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.TCC_DC_comboBox9);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TCC_DC_comboBox3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.TCC_DC_comboBox10);
            this.groupBox1.Controls.Add(this.TCC_DC_comboBox2);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.TCC_DC_comboBox8);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.TCC_DC_comboBox7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.TCC_DC_numericUpDown1);
            this.groupBox1.Controls.Add(this.TCC_DC_comboBox4);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.TCC_DC_comboBox5);
            this.groupBox1.Controls.Add(this.TCC_DC_comboBox6);
            this.groupBox1.Location = new System.Drawing.Point(19, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(253, 287);
            this.groupBox1.TabIndex = 156;
            this.groupBox1.TabStop = false;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(6, 204);
            this.label9.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.label9.Name = "label9";
            this.label9.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.label9.Size = new System.Drawing.Size(135, 20);
            this.label9.TabIndex = 190;
            this.label9.Text = "Barcode Enable：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TCC_DC_comboBox9
            // 
            this.TCC_DC_comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCC_DC_comboBox9.Font = new System.Drawing.Font("Courier New", 9F);
            this.TCC_DC_comboBox9.FormattingEnabled = true;
            this.TCC_DC_comboBox9.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.TCC_DC_comboBox9.Location = new System.Drawing.Point(158, 200);
            this.TCC_DC_comboBox9.Name = "TCC_DC_comboBox9";
            this.TCC_DC_comboBox9.Size = new System.Drawing.Size(87, 23);
            this.TCC_DC_comboBox9.TabIndex = 189;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(6, 251);
            this.label11.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.label11.Name = "label11";
            this.label11.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.label11.Size = new System.Drawing.Size(135, 20);
            this.label11.TabIndex = 192;
            this.label11.Text = "Start signal mode：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TCC_DC_comboBox11
            // 
            this.TCC_DC_comboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCC_DC_comboBox11.Font = new System.Drawing.Font("Courier New", 9F);
            this.TCC_DC_comboBox11.FormattingEnabled = true;
            this.TCC_DC_comboBox11.Items.AddRange(new object[] {
            "MOTOR",
            "TRIGGER"});
            this.TCC_DC_comboBox11.Location = new System.Drawing.Point(158, 248);
            this.TCC_DC_comboBox11.Name = "TCC_DC_comboBox11";
            this.TCC_DC_comboBox11.Size = new System.Drawing.Size(87, 23);
            this.TCC_DC_comboBox11.TabIndex = 191;
            // 
            // TCC_Controller_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(284, 403);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Status_label);
            this.Controls.Add(this.Read_button);
            this.Controls.Add(this.Modify_button);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TCC_Controller_Form";
            this.Text = "Controller Setting";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TCC_Controller_Form_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.TCC_DC_numericUpDown1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
