namespace Form_MAIN.Src.View.TCC_UI
{
    partial class TCC_Job_Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Status_label = new System.Windows.Forms.Label();
            this.Opetation_label = new System.Windows.Forms.Label();
            this.Modify_button = new System.Windows.Forms.Button();
            this.Read_button = new System.Windows.Forms.Button();
            this.CountValue_label = new System.Windows.Forms.Label();
            this.CountText_label = new System.Windows.Forms.Label();
            this.Title_label = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Status_label
            // 
            this.Status_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Status_label.Location = new System.Drawing.Point(295, 26);
            this.Status_label.Name = "Status_label";
            this.Status_label.Size = new System.Drawing.Size(144, 24);
            this.Status_label.TabIndex = 153;
            this.Status_label.Text = "Not yet started";
            this.Status_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Opetation_label
            // 
            this.Opetation_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Opetation_label.Location = new System.Drawing.Point(295, 3);
            this.Opetation_label.Name = "Opetation_label";
            this.Opetation_label.Size = new System.Drawing.Size(123, 23);
            this.Opetation_label.TabIndex = 152;
            this.Opetation_label.Text = "Last operation：";
            this.Opetation_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Modify_button
            // 
            this.Modify_button.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Modify_button.Location = new System.Drawing.Point(61, 3);
            this.Modify_button.Name = "Modify_button";
            this.Modify_button.Size = new System.Drawing.Size(62, 27);
            this.Modify_button.TabIndex = 148;
            this.Modify_button.Text = "Save";
            this.Modify_button.UseVisualStyleBackColor = true;
            this.Modify_button.Click += new System.EventHandler(this.Modify_button_Click);
            // 
            // Read_button
            // 
            this.Read_button.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Read_button.Location = new System.Drawing.Point(123, 3);
            this.Read_button.Name = "Read_button";
            this.Read_button.Size = new System.Drawing.Size(62, 27);
            this.Read_button.TabIndex = 147;
            this.Read_button.Text = "Read";
            this.Read_button.UseVisualStyleBackColor = true;
            this.Read_button.Click += new System.EventHandler(this.Read_button_Click);
            // 
            // CountValue_label
            // 
            this.CountValue_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CountValue_label.Location = new System.Drawing.Point(260, 3);
            this.CountValue_label.Name = "CountValue_label";
            this.CountValue_label.Size = new System.Drawing.Size(29, 26);
            this.CountValue_label.TabIndex = 146;
            this.CountValue_label.Text = "0";
            this.CountValue_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CountText_label
            // 
            this.CountText_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CountText_label.Location = new System.Drawing.Point(191, 5);
            this.CountText_label.Name = "CountText_label";
            this.CountText_label.Size = new System.Drawing.Size(63, 23);
            this.CountText_label.TabIndex = 145;
            this.CountText_label.Text = "Count：";
            this.CountText_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Title_label
            // 
            this.Title_label.BackColor = System.Drawing.Color.Transparent;
            this.Title_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Title_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Title_label.Location = new System.Drawing.Point(3, 2);
            this.Title_label.Name = "Title_label";
            this.Title_label.Size = new System.Drawing.Size(57, 29);
            this.Title_label.TabIndex = 3;
            this.Title_label.Text = "Job：";
            this.Title_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.dataGridView1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 62);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(677, 258);
            this.panel4.TabIndex = 2;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(673, 254);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellClick);
            this.dataGridView1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellMouseEnter);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(677, 320);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Status_label);
            this.panel2.Controls.Add(this.Opetation_label);
            this.panel2.Controls.Add(this.Modify_button);
            this.panel2.Controls.Add(this.Read_button);
            this.panel2.Controls.Add(this.CountValue_label);
            this.panel2.Controls.Add(this.CountText_label);
            this.panel2.Controls.Add(this.Title_label);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(677, 62);
            this.panel2.TabIndex = 1;
            // 
            // TCC_Job_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(677, 320);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TCC_Job_Form";
            this.Text = "Job Setting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TCC_Job_Form_FormClosing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TCC_Job_Form_KeyPress);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label Opetation_label;
        private System.Windows.Forms.Button Modify_button;
        private System.Windows.Forms.Button Read_button;
        private System.Windows.Forms.Label CountValue_label;
        private System.Windows.Forms.Label CountText_label;
        internal System.Windows.Forms.Label Title_label;
        private System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label Status_label;
    }
}
