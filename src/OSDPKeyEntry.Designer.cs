namespace RalriDor {
    partial class OSDPKeyEntry {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tbKeyEntry0 = new System.Windows.Forms.TextBox();
            this.tbKeyEntry1 = new System.Windows.Forms.TextBox();
            this.tbKeyEntry2 = new System.Windows.Forms.TextBox();
            this.tbKeyEntry3 = new System.Windows.Forms.TextBox();
            this.tbKeyEntry4 = new System.Windows.Forms.TextBox();
            this.tbKeyEntry5 = new System.Windows.Forms.TextBox();
            this.tbKeyEntry6 = new System.Windows.Forms.TextBox();
            this.tbKeyEntry7 = new System.Windows.Forms.TextBox();
            this.tbKeyEntry8 = new System.Windows.Forms.TextBox();
            this.tbKeyEntry9 = new System.Windows.Forms.TextBox();
            this.tbKeyEntry10 = new System.Windows.Forms.TextBox();
            this.tbKeyEntry11 = new System.Windows.Forms.TextBox();
            this.tbKeyEntry12 = new System.Windows.Forms.TextBox();
            this.tbKeyEntry13 = new System.Windows.Forms.TextBox();
            this.tbKeyEntry14 = new System.Windows.Forms.TextBox();
            this.tbKeyEntry15 = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.rbASCIIFormat = new System.Windows.Forms.RadioButton();
            this.rbHEXFormat = new System.Windows.Forms.RadioButton();
            this.gbFormatSelection = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSetDefault = new System.Windows.Forms.Button();
            this.gbFormatSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbKeyEntry0
            // 
            this.tbKeyEntry0.Location = new System.Drawing.Point(42, 114);
            this.tbKeyEntry0.MaxLength = 2;
            this.tbKeyEntry0.Name = "tbKeyEntry0";
            this.tbKeyEntry0.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry0.TabIndex = 0;
            this.tbKeyEntry0.Tag = "isNotValid";
            this.tbKeyEntry0.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // tbKeyEntry1
            // 
            this.tbKeyEntry1.Location = new System.Drawing.Point(89, 114);
            this.tbKeyEntry1.MaxLength = 2;
            this.tbKeyEntry1.Name = "tbKeyEntry1";
            this.tbKeyEntry1.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry1.TabIndex = 2;
            this.tbKeyEntry1.Tag = "isNotValid";
            this.tbKeyEntry1.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // tbKeyEntry2
            // 
            this.tbKeyEntry2.Location = new System.Drawing.Point(136, 114);
            this.tbKeyEntry2.MaxLength = 2;
            this.tbKeyEntry2.Name = "tbKeyEntry2";
            this.tbKeyEntry2.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry2.TabIndex = 3;
            this.tbKeyEntry2.Tag = "isNotValid";
            this.tbKeyEntry2.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // tbKeyEntry3
            // 
            this.tbKeyEntry3.Location = new System.Drawing.Point(183, 114);
            this.tbKeyEntry3.MaxLength = 2;
            this.tbKeyEntry3.Name = "tbKeyEntry3";
            this.tbKeyEntry3.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry3.TabIndex = 4;
            this.tbKeyEntry3.Tag = "isNotValid";
            this.tbKeyEntry3.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // tbKeyEntry4
            // 
            this.tbKeyEntry4.Location = new System.Drawing.Point(230, 114);
            this.tbKeyEntry4.MaxLength = 2;
            this.tbKeyEntry4.Name = "tbKeyEntry4";
            this.tbKeyEntry4.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry4.TabIndex = 5;
            this.tbKeyEntry4.Tag = "isNotValid";
            this.tbKeyEntry4.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // tbKeyEntry5
            // 
            this.tbKeyEntry5.Location = new System.Drawing.Point(277, 114);
            this.tbKeyEntry5.MaxLength = 2;
            this.tbKeyEntry5.Name = "tbKeyEntry5";
            this.tbKeyEntry5.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry5.TabIndex = 6;
            this.tbKeyEntry5.Tag = "isNotValid";
            this.tbKeyEntry5.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // tbKeyEntry6
            // 
            this.tbKeyEntry6.Location = new System.Drawing.Point(324, 114);
            this.tbKeyEntry6.MaxLength = 2;
            this.tbKeyEntry6.Name = "tbKeyEntry6";
            this.tbKeyEntry6.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry6.TabIndex = 7;
            this.tbKeyEntry6.Tag = "isNotValid";
            this.tbKeyEntry6.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // tbKeyEntry7
            // 
            this.tbKeyEntry7.Location = new System.Drawing.Point(371, 114);
            this.tbKeyEntry7.MaxLength = 2;
            this.tbKeyEntry7.Name = "tbKeyEntry7";
            this.tbKeyEntry7.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry7.TabIndex = 8;
            this.tbKeyEntry7.Tag = "isNotValid";
            this.tbKeyEntry7.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // tbKeyEntry8
            // 
            this.tbKeyEntry8.Location = new System.Drawing.Point(418, 114);
            this.tbKeyEntry8.MaxLength = 2;
            this.tbKeyEntry8.Name = "tbKeyEntry8";
            this.tbKeyEntry8.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry8.TabIndex = 9;
            this.tbKeyEntry8.Tag = "isNotValid";
            this.tbKeyEntry8.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // tbKeyEntry9
            // 
            this.tbKeyEntry9.Location = new System.Drawing.Point(465, 114);
            this.tbKeyEntry9.MaxLength = 2;
            this.tbKeyEntry9.Name = "tbKeyEntry9";
            this.tbKeyEntry9.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry9.TabIndex = 10;
            this.tbKeyEntry9.Tag = "isNotValid";
            this.tbKeyEntry9.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // tbKeyEntry10
            // 
            this.tbKeyEntry10.Location = new System.Drawing.Point(512, 114);
            this.tbKeyEntry10.MaxLength = 2;
            this.tbKeyEntry10.Name = "tbKeyEntry10";
            this.tbKeyEntry10.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry10.TabIndex = 11;
            this.tbKeyEntry10.Tag = "isNotValid";
            this.tbKeyEntry10.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // tbKeyEntry11
            // 
            this.tbKeyEntry11.Location = new System.Drawing.Point(559, 114);
            this.tbKeyEntry11.MaxLength = 2;
            this.tbKeyEntry11.Name = "tbKeyEntry11";
            this.tbKeyEntry11.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry11.TabIndex = 12;
            this.tbKeyEntry11.Tag = "isNotValid";
            this.tbKeyEntry11.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // tbKeyEntry12
            // 
            this.tbKeyEntry12.Location = new System.Drawing.Point(606, 114);
            this.tbKeyEntry12.MaxLength = 2;
            this.tbKeyEntry12.Name = "tbKeyEntry12";
            this.tbKeyEntry12.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry12.TabIndex = 13;
            this.tbKeyEntry12.Tag = "isNotValid";
            this.tbKeyEntry12.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // tbKeyEntry13
            // 
            this.tbKeyEntry13.Location = new System.Drawing.Point(653, 114);
            this.tbKeyEntry13.MaxLength = 2;
            this.tbKeyEntry13.Name = "tbKeyEntry13";
            this.tbKeyEntry13.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry13.TabIndex = 14;
            this.tbKeyEntry13.Tag = "isNotValid";
            this.tbKeyEntry13.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // tbKeyEntry14
            // 
            this.tbKeyEntry14.Location = new System.Drawing.Point(700, 114);
            this.tbKeyEntry14.MaxLength = 2;
            this.tbKeyEntry14.Name = "tbKeyEntry14";
            this.tbKeyEntry14.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry14.TabIndex = 15;
            this.tbKeyEntry14.Tag = "isNotValid";
            this.tbKeyEntry14.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // tbKeyEntry15
            // 
            this.tbKeyEntry15.Location = new System.Drawing.Point(746, 114);
            this.tbKeyEntry15.MaxLength = 2;
            this.tbKeyEntry15.Name = "tbKeyEntry15";
            this.tbKeyEntry15.Size = new System.Drawing.Size(41, 20);
            this.tbKeyEntry15.TabIndex = 16;
            this.tbKeyEntry15.Tag = "isNotValid";
            this.tbKeyEntry15.TextChanged += new System.EventHandler(this.tbKeyEntry_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(525, 203);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(243, 203);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(319, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(171, 25);
            this.label1.TabIndex = 19;
            this.label1.Text = "Enter OSDP Key";
            // 
            // rbASCIIFormat
            // 
            this.rbASCIIFormat.AutoSize = true;
            this.rbASCIIFormat.Checked = true;
            this.rbASCIIFormat.Location = new System.Drawing.Point(6, 19);
            this.rbASCIIFormat.Name = "rbASCIIFormat";
            this.rbASCIIFormat.Size = new System.Drawing.Size(52, 17);
            this.rbASCIIFormat.TabIndex = 20;
            this.rbASCIIFormat.TabStop = true;
            this.rbASCIIFormat.Text = "ASCII";
            this.rbASCIIFormat.UseVisualStyleBackColor = true;
            this.rbASCIIFormat.CheckedChanged += new System.EventHandler(this.rbASCIIFormat_CheckedChanged);
            // 
            // rbHEXFormat
            // 
            this.rbHEXFormat.AutoSize = true;
            this.rbHEXFormat.Location = new System.Drawing.Point(6, 39);
            this.rbHEXFormat.Name = "rbHEXFormat";
            this.rbHEXFormat.Size = new System.Drawing.Size(47, 17);
            this.rbHEXFormat.TabIndex = 21;
            this.rbHEXFormat.Text = "HEX";
            this.rbHEXFormat.UseVisualStyleBackColor = true;
            this.rbHEXFormat.CheckedChanged += new System.EventHandler(this.rbHEXFormat_CheckedChanged);
            // 
            // gbFormatSelection
            // 
            this.gbFormatSelection.Controls.Add(this.rbASCIIFormat);
            this.gbFormatSelection.Controls.Add(this.rbHEXFormat);
            this.gbFormatSelection.Location = new System.Drawing.Point(54, 45);
            this.gbFormatSelection.Name = "gbFormatSelection";
            this.gbFormatSelection.Size = new System.Drawing.Size(123, 63);
            this.gbFormatSelection.TabIndex = 22;
            this.gbFormatSelection.TabStop = false;
            this.gbFormatSelection.Text = "Format Selection";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(324, 162);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(111, 23);
            this.btnClear.TabIndex = 23;
            this.btnClear.Text = "Clear Key Entries";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.Location = new System.Drawing.Point(441, 162);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new System.Drawing.Size(112, 23);
            this.btnSetDefault.TabIndex = 24;
            this.btnSetDefault.Text = "Set Default Keys";
            this.btnSetDefault.UseVisualStyleBackColor = true;
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            // 
            // OSDPKeyEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 238);
            this.Controls.Add(this.btnSetDefault);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.gbFormatSelection);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tbKeyEntry15);
            this.Controls.Add(this.tbKeyEntry14);
            this.Controls.Add(this.tbKeyEntry13);
            this.Controls.Add(this.tbKeyEntry12);
            this.Controls.Add(this.tbKeyEntry11);
            this.Controls.Add(this.tbKeyEntry10);
            this.Controls.Add(this.tbKeyEntry9);
            this.Controls.Add(this.tbKeyEntry8);
            this.Controls.Add(this.tbKeyEntry7);
            this.Controls.Add(this.tbKeyEntry6);
            this.Controls.Add(this.tbKeyEntry5);
            this.Controls.Add(this.tbKeyEntry4);
            this.Controls.Add(this.tbKeyEntry3);
            this.Controls.Add(this.tbKeyEntry2);
            this.Controls.Add(this.tbKeyEntry1);
            this.Controls.Add(this.tbKeyEntry0);
            this.Name = "OSDPKeyEntry";
            this.Text = "OSDPKeyEntry";
            this.Load += new System.EventHandler(this.OSDPKeyEntry_Load);
            this.gbFormatSelection.ResumeLayout(false);
            this.gbFormatSelection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbKeyEntry0;
        private System.Windows.Forms.TextBox tbKeyEntry1;
        private System.Windows.Forms.TextBox tbKeyEntry2;
        private System.Windows.Forms.TextBox tbKeyEntry3;
        private System.Windows.Forms.TextBox tbKeyEntry4;
        private System.Windows.Forms.TextBox tbKeyEntry5;
        private System.Windows.Forms.TextBox tbKeyEntry6;
        private System.Windows.Forms.TextBox tbKeyEntry7;
        private System.Windows.Forms.TextBox tbKeyEntry8;
        private System.Windows.Forms.TextBox tbKeyEntry9;
        private System.Windows.Forms.TextBox tbKeyEntry10;
        private System.Windows.Forms.TextBox tbKeyEntry11;
        private System.Windows.Forms.TextBox tbKeyEntry12;
        private System.Windows.Forms.TextBox tbKeyEntry13;
        private System.Windows.Forms.TextBox tbKeyEntry14;
        private System.Windows.Forms.TextBox tbKeyEntry15;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbASCIIFormat;
        private System.Windows.Forms.RadioButton rbHEXFormat;
        private System.Windows.Forms.GroupBox gbFormatSelection;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSetDefault;
    }
}
