namespace RalriDor
{
    partial class AdditionalOptions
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbDebugLevel = new System.Windows.Forms.ComboBox();
            this.lblDebugLevel = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnTagDataDisplay = new System.Windows.Forms.Button();
            this.btnReaderIP = new System.Windows.Forms.Button();
            this.readerIPFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnSetReaderIPAddress = new System.Windows.Forms.Button();
            this.btnReaderID = new System.Windows.Forms.Button();
            this.btnUpdateFirmware = new System.Windows.Forms.Button();
            this.btnOSDPInstallationMode = new System.Windows.Forms.Button();
            this.btnRFTestMode = new System.Windows.Forms.Button();
            this.btnRadioRegion = new System.Windows.Forms.Button();
            this.btnSetOSDPKey = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbDebugLevel
            // 
            this.cbDebugLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDebugLevel.FormattingEnabled = true;
            this.cbDebugLevel.Items.AddRange(new object[] {
            "Off",
            "Normal",
            "Verbose",
            "Extremely Verbose"});
            this.cbDebugLevel.Location = new System.Drawing.Point(77, 3);
            this.cbDebugLevel.Name = "cbDebugLevel";
            this.cbDebugLevel.Size = new System.Drawing.Size(121, 21);
            this.cbDebugLevel.TabIndex = 0;
            this.cbDebugLevel.Visible = false;
            // 
            // lblDebugLevel
            // 
            this.lblDebugLevel.AutoSize = true;
            this.lblDebugLevel.Location = new System.Drawing.Point(3, 3);
            this.lblDebugLevel.Margin = new System.Windows.Forms.Padding(3);
            this.lblDebugLevel.Name = "lblDebugLevel";
            this.lblDebugLevel.Size = new System.Drawing.Size(68, 13);
            this.lblDebugLevel.TabIndex = 1;
            this.lblDebugLevel.Text = "Debug Level";
            this.lblDebugLevel.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(91, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(100, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTagDataDisplay
            // 
            this.btnTagDataDisplay.Location = new System.Drawing.Point(3, 3);
            this.btnTagDataDisplay.Name = "btnTagDataDisplay";
            this.btnTagDataDisplay.Size = new System.Drawing.Size(141, 23);
            this.btnTagDataDisplay.TabIndex = 4;
            this.btnTagDataDisplay.Text = "Open Tag Display";
            this.btnTagDataDisplay.UseVisualStyleBackColor = true;
            this.btnTagDataDisplay.Click += new System.EventHandler(this.btnTagDataDisplay_Click);
            // 
            // btnReaderIP
            // 
            this.btnReaderIP.Location = new System.Drawing.Point(150, 3);
            this.btnReaderIP.Name = "btnReaderIP";
            this.btnReaderIP.Size = new System.Drawing.Size(141, 23);
            this.btnReaderIP.TabIndex = 5;
            this.btnReaderIP.Text = "Reader IP Address List";
            this.btnReaderIP.UseVisualStyleBackColor = true;
            this.btnReaderIP.Click += new System.EventHandler(this.btnReaderIP_Click);
            // 
            // readerIPFileDialog
            // 
            this.readerIPFileDialog.FileName = "openFileDialog1";
            // 
            // btnSetReaderIPAddress
            // 
            this.btnSetReaderIPAddress.Location = new System.Drawing.Point(3, 61);
            this.btnSetReaderIPAddress.Name = "btnSetReaderIPAddress";
            this.btnSetReaderIPAddress.Size = new System.Drawing.Size(141, 23);
            this.btnSetReaderIPAddress.TabIndex = 6;
            this.btnSetReaderIPAddress.Text = "Set IP Address";
            this.btnSetReaderIPAddress.UseVisualStyleBackColor = true;
            this.btnSetReaderIPAddress.Click += new System.EventHandler(this.btnSetReaderIPAddress_Click);
            // 
            // btnReaderID
            // 
            this.btnReaderID.Location = new System.Drawing.Point(3, 32);
            this.btnReaderID.Name = "btnReaderID";
            this.btnReaderID.Size = new System.Drawing.Size(141, 23);
            this.btnReaderID.TabIndex = 7;
            this.btnReaderID.Text = "Reader ID";
            this.btnReaderID.UseVisualStyleBackColor = true;
            this.btnReaderID.Click += new System.EventHandler(this.btnReaderID_Click);
            // 
            // btnUpdateFirmware
            // 
            this.btnUpdateFirmware.Location = new System.Drawing.Point(150, 32);
            this.btnUpdateFirmware.Name = "btnUpdateFirmware";
            this.btnUpdateFirmware.Size = new System.Drawing.Size(141, 23);
            this.btnUpdateFirmware.TabIndex = 8;
            this.btnUpdateFirmware.Text = "Update Firmware";
            this.btnUpdateFirmware.UseVisualStyleBackColor = true;
            this.btnUpdateFirmware.Click += new System.EventHandler(this.btnUpdateFirmware_Click);
            // 
            // btnOSDPInstallationMode
            // 
            this.btnOSDPInstallationMode.Location = new System.Drawing.Point(150, 61);
            this.btnOSDPInstallationMode.Name = "btnOSDPInstallationMode";
            this.btnOSDPInstallationMode.Size = new System.Drawing.Size(141, 23);
            this.btnOSDPInstallationMode.TabIndex = 9;
            this.btnOSDPInstallationMode.Text = "OSDP Installation Mode";
            this.btnOSDPInstallationMode.UseVisualStyleBackColor = true;
            this.btnOSDPInstallationMode.Click += new System.EventHandler(this.btnOSDPInstallationMode_Click);
            // 
            // btnRFTestMode
            // 
            this.btnRFTestMode.Location = new System.Drawing.Point(3, 119);
            this.btnRFTestMode.Name = "btnRFTestMode";
            this.btnRFTestMode.Size = new System.Drawing.Size(141, 23);
            this.btnRFTestMode.TabIndex = 10;
            this.btnRFTestMode.Text = "RF Test Mode";
            this.btnRFTestMode.UseVisualStyleBackColor = true;
            this.btnRFTestMode.Click += new System.EventHandler(this.btnRFTestMode_Click);
            // 
            // btnRadioRegion
            // 
            this.btnRadioRegion.Location = new System.Drawing.Point(150, 90);
            this.btnRadioRegion.Name = "btnRadioRegion";
            this.btnRadioRegion.Size = new System.Drawing.Size(141, 23);
            this.btnRadioRegion.TabIndex = 11;
            this.btnRadioRegion.Text = "Radio Region - Channels";
            this.btnRadioRegion.UseVisualStyleBackColor = true;
            this.btnRadioRegion.Click += new System.EventHandler(this.btnRadioRegion_Click);
            // 
            // btnSetOSDPKey
            // 
            this.btnSetOSDPKey.Location = new System.Drawing.Point(3, 90);
            this.btnSetOSDPKey.Name = "btnSetOSDPKey";
            this.btnSetOSDPKey.Size = new System.Drawing.Size(141, 23);
            this.btnSetOSDPKey.TabIndex = 15;
            this.btnSetOSDPKey.Text = "Set OSDP Key";
            this.btnSetOSDPKey.UseVisualStyleBackColor = true;
            this.btnSetOSDPKey.Click += new System.EventHandler(this.btnSetOSDPKey_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(328, 287);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblDebugLevel);
            this.flowLayoutPanel1.Controls.Add(this.cbDebugLevel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(322, 52);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.Controls.Add(this.btnTagDataDisplay);
            this.flowLayoutPanel2.Controls.Add(this.btnReaderIP);
            this.flowLayoutPanel2.Controls.Add(this.btnReaderID);
            this.flowLayoutPanel2.Controls.Add(this.btnUpdateFirmware);
            this.flowLayoutPanel2.Controls.Add(this.btnSetReaderIPAddress);
            this.flowLayoutPanel2.Controls.Add(this.btnOSDPInstallationMode);
            this.flowLayoutPanel2.Controls.Add(this.btnSetOSDPKey);
            this.flowLayoutPanel2.Controls.Add(this.btnRadioRegion);
            this.flowLayoutPanel2.Controls.Add(this.btnRFTestMode);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 61);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(322, 173);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.btnOK);
            this.flowLayoutPanel3.Controls.Add(this.btnCancel);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 240);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(322, 44);
            this.flowLayoutPanel3.TabIndex = 2;
            // 
            // AdditionalOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 287);
            this.Controls.Add(this.tableLayoutPanel1);
            this.KeyPreview = true;
            this.Name = "AdditionalOptions";
            this.Text = " Additional Settings";
            this.Activated += new System.EventHandler(this.AdditionalOptions_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdditionalOptions_FormClosing);
            this.Load += new System.EventHandler(this.AdditionalOptions_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AdditionalOptions_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox cbDebugLevel;
        private System.Windows.Forms.Label lblDebugLevel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnTagDataDisplay;
        private System.Windows.Forms.Button btnReaderIP;
        private System.Windows.Forms.OpenFileDialog readerIPFileDialog;
        private System.Windows.Forms.Button btnSetReaderIPAddress;
        private System.Windows.Forms.Button btnReaderID;
        private System.Windows.Forms.Button btnUpdateFirmware;
        private System.Windows.Forms.Button btnOSDPInstallationMode;
        private System.Windows.Forms.Button btnRFTestMode;
        private System.Windows.Forms.Button btnRadioRegion;
        private System.Windows.Forms.Button btnSetOSDPKey;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
    }
}
