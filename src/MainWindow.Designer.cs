namespace RalriDor
{
    partial class MainWindow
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
            this.gbConnection = new System.Windows.Forms.GroupBox();
            this.lblSerialPort = new System.Windows.Forms.Label();
            this.cbSerialPort = new System.Windows.Forms.ComboBox();
            this.btnConnectSerial = new System.Windows.Forms.Button();
            this.lblReaderIP = new System.Windows.Forms.Label();
            this.cbReaderIP = new System.Windows.Forms.ComboBox();
            this.btnConnectTCP = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.lblConnectionStatus = new System.Windows.Forms.Label();
            this.gbReader = new System.Windows.Forms.GroupBox();
            this.btnReaderInformation = new System.Windows.Forms.Button();
            this.btnStatus = new System.Windows.Forms.Button();
            this.btnAdditionalOptions = new System.Windows.Forms.Button();
            this.btnDefaults = new System.Windows.Forms.Button();
            this.btnTagIDs = new System.Windows.Forms.Button();
            this.chkUseFacilityDB = new System.Windows.Forms.CheckBox();
            this.gbLastTag = new System.Windows.Forms.GroupBox();
            this.lblTagFormat = new System.Windows.Forms.Label();
            this.lblTagFormatValue = new System.Windows.Forms.Label();
            this.lblFacilityCode = new System.Windows.Forms.Label();
            this.lblFacilityCodeValue = new System.Windows.Forms.Label();
            this.lblTagID = new System.Windows.Forms.Label();
            this.lblTagIDValue = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timerStartup = new System.Windows.Forms.Timer(this.components);
            this.timerRead = new System.Windows.Forms.Timer(this.components);
            this.gbConnection.SuspendLayout();
            this.gbReader.SuspendLayout();
            this.gbLastTag.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbConnection
            // 
            this.gbConnection.Controls.Add(this.lblSerialPort);
            this.gbConnection.Controls.Add(this.cbSerialPort);
            this.gbConnection.Controls.Add(this.btnConnectSerial);
            this.gbConnection.Controls.Add(this.lblReaderIP);
            this.gbConnection.Controls.Add(this.cbReaderIP);
            this.gbConnection.Controls.Add(this.btnConnectTCP);
            this.gbConnection.Controls.Add(this.btnDisconnect);
            this.gbConnection.Controls.Add(this.lblConnectionStatus);
            this.gbConnection.Location = new System.Drawing.Point(12, 12);
            this.gbConnection.Name = "gbConnection";
            this.gbConnection.Size = new System.Drawing.Size(360, 135);
            this.gbConnection.TabIndex = 0;
            this.gbConnection.TabStop = false;
            this.gbConnection.Text = "Connection";
            // 
            // lblSerialPort
            // 
            this.lblSerialPort.AutoSize = true;
            this.lblSerialPort.Location = new System.Drawing.Point(10, 24);
            this.lblSerialPort.Name = "lblSerialPort";
            this.lblSerialPort.Size = new System.Drawing.Size(55, 13);
            this.lblSerialPort.TabIndex = 0;
            this.lblSerialPort.Text = "Serial port";
            // 
            // cbSerialPort
            // 
            this.cbSerialPort.FormattingEnabled = true;
            this.cbSerialPort.Location = new System.Drawing.Point(100, 20);
            this.cbSerialPort.Name = "cbSerialPort";
            this.cbSerialPort.Size = new System.Drawing.Size(160, 21);
            this.cbSerialPort.TabIndex = 1;
            // 
            // btnConnectSerial
            // 
            this.btnConnectSerial.Location = new System.Drawing.Point(272, 19);
            this.btnConnectSerial.Name = "btnConnectSerial";
            this.btnConnectSerial.Size = new System.Drawing.Size(75, 23);
            this.btnConnectSerial.TabIndex = 2;
            this.btnConnectSerial.Text = "Connect";
            this.btnConnectSerial.UseVisualStyleBackColor = true;
            this.btnConnectSerial.Click += new System.EventHandler(this.btnConnectSerial_Click);
            // 
            // lblReaderIP
            // 
            this.lblReaderIP.AutoSize = true;
            this.lblReaderIP.Location = new System.Drawing.Point(10, 54);
            this.lblReaderIP.Name = "lblReaderIP";
            this.lblReaderIP.Size = new System.Drawing.Size(52, 13);
            this.lblReaderIP.TabIndex = 3;
            this.lblReaderIP.Text = "Reader IP";
            // 
            // cbReaderIP
            // 
            this.cbReaderIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReaderIP.FormattingEnabled = true;
            this.cbReaderIP.Location = new System.Drawing.Point(100, 50);
            this.cbReaderIP.Name = "cbReaderIP";
            this.cbReaderIP.Size = new System.Drawing.Size(160, 21);
            this.cbReaderIP.TabIndex = 4;
            // 
            // btnConnectTCP
            // 
            this.btnConnectTCP.Location = new System.Drawing.Point(272, 49);
            this.btnConnectTCP.Name = "btnConnectTCP";
            this.btnConnectTCP.Size = new System.Drawing.Size(75, 23);
            this.btnConnectTCP.TabIndex = 5;
            this.btnConnectTCP.Text = "Connect";
            this.btnConnectTCP.UseVisualStyleBackColor = true;
            this.btnConnectTCP.Click += new System.EventHandler(this.btnConnectTCP_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Location = new System.Drawing.Point(272, 79);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(75, 23);
            this.btnDisconnect.TabIndex = 6;
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // lblConnectionStatus
            // 
            this.lblConnectionStatus.Location = new System.Drawing.Point(10, 110);
            this.lblConnectionStatus.Name = "lblConnectionStatus";
            this.lblConnectionStatus.Size = new System.Drawing.Size(340, 16);
            this.lblConnectionStatus.TabIndex = 7;
            // 
            // gbReader
            // 
            this.gbReader.Controls.Add(this.btnReaderInformation);
            this.gbReader.Controls.Add(this.btnStatus);
            this.gbReader.Controls.Add(this.btnAdditionalOptions);
            this.gbReader.Controls.Add(this.btnDefaults);
            this.gbReader.Controls.Add(this.btnTagIDs);
            this.gbReader.Controls.Add(this.chkUseFacilityDB);
            this.gbReader.Location = new System.Drawing.Point(12, 155);
            this.gbReader.Name = "gbReader";
            this.gbReader.Size = new System.Drawing.Size(360, 110);
            this.gbReader.TabIndex = 1;
            this.gbReader.TabStop = false;
            this.gbReader.Text = "Reader";
            // 
            // btnReaderInformation
            // 
            this.btnReaderInformation.Location = new System.Drawing.Point(10, 20);
            this.btnReaderInformation.Name = "btnReaderInformation";
            this.btnReaderInformation.Size = new System.Drawing.Size(160, 23);
            this.btnReaderInformation.TabIndex = 0;
            this.btnReaderInformation.Text = "Reader Information";
            this.btnReaderInformation.UseVisualStyleBackColor = true;
            this.btnReaderInformation.Click += new System.EventHandler(this.btnReaderInformation_Click);
            // 
            // btnStatus
            // 
            this.btnStatus.Location = new System.Drawing.Point(190, 20);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(160, 23);
            this.btnStatus.TabIndex = 1;
            this.btnStatus.Text = "Status";
            this.btnStatus.UseVisualStyleBackColor = true;
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // btnAdditionalOptions
            // 
            this.btnAdditionalOptions.Location = new System.Drawing.Point(10, 50);
            this.btnAdditionalOptions.Name = "btnAdditionalOptions";
            this.btnAdditionalOptions.Size = new System.Drawing.Size(160, 23);
            this.btnAdditionalOptions.TabIndex = 2;
            this.btnAdditionalOptions.Text = "Additional Options";
            this.btnAdditionalOptions.UseVisualStyleBackColor = true;
            this.btnAdditionalOptions.Click += new System.EventHandler(this.btnAdditionalOptions_Click);
            // 
            // btnDefaults
            // 
            this.btnDefaults.Location = new System.Drawing.Point(190, 50);
            this.btnDefaults.Name = "btnDefaults";
            this.btnDefaults.Size = new System.Drawing.Size(160, 23);
            this.btnDefaults.TabIndex = 3;
            this.btnDefaults.Text = "Set Defaults";
            this.btnDefaults.UseVisualStyleBackColor = true;
            this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
            // 
            // btnTagIDs
            // 
            this.btnTagIDs.Location = new System.Drawing.Point(10, 80);
            this.btnTagIDs.Name = "btnTagIDs";
            this.btnTagIDs.Size = new System.Drawing.Size(160, 23);
            this.btnTagIDs.TabIndex = 4;
            this.btnTagIDs.Text = "Tag IDs";
            this.btnTagIDs.UseVisualStyleBackColor = true;
            this.btnTagIDs.Click += new System.EventHandler(this.btnTagIDs_Click);
            // 
            // chkUseFacilityDB
            // 
            this.chkUseFacilityDB.AutoSize = true;
            this.chkUseFacilityDB.Location = new System.Drawing.Point(190, 84);
            this.chkUseFacilityDB.Name = "chkUseFacilityDB";
            this.chkUseFacilityDB.Size = new System.Drawing.Size(150, 17);
            this.chkUseFacilityDB.TabIndex = 5;
            this.chkUseFacilityDB.Text = "Use facility database";
            this.chkUseFacilityDB.UseVisualStyleBackColor = true;
            this.chkUseFacilityDB.CheckedChanged += new System.EventHandler(this.chkUseFacilityDB_CheckedChanged);
            // 
            // gbLastTag
            // 
            this.gbLastTag.Controls.Add(this.lblTagFormat);
            this.gbLastTag.Controls.Add(this.lblTagFormatValue);
            this.gbLastTag.Controls.Add(this.lblFacilityCode);
            this.gbLastTag.Controls.Add(this.lblFacilityCodeValue);
            this.gbLastTag.Controls.Add(this.lblTagID);
            this.gbLastTag.Controls.Add(this.lblTagIDValue);
            this.gbLastTag.Location = new System.Drawing.Point(12, 273);
            this.gbLastTag.Name = "gbLastTag";
            this.gbLastTag.Size = new System.Drawing.Size(360, 90);
            this.gbLastTag.TabIndex = 2;
            this.gbLastTag.TabStop = false;
            this.gbLastTag.Text = "Last Tag Read";
            // 
            // lblTagFormat
            // 
            this.lblTagFormat.AutoSize = true;
            this.lblTagFormat.Location = new System.Drawing.Point(10, 20);
            this.lblTagFormat.Name = "lblTagFormat";
            this.lblTagFormat.Size = new System.Drawing.Size(39, 13);
            this.lblTagFormat.TabIndex = 0;
            this.lblTagFormat.Text = "Format";
            // 
            // lblTagFormatValue
            // 
            this.lblTagFormatValue.AutoSize = true;
            this.lblTagFormatValue.Location = new System.Drawing.Point(100, 20);
            this.lblTagFormatValue.Name = "lblTagFormatValue";
            this.lblTagFormatValue.Size = new System.Drawing.Size(13, 13);
            this.lblTagFormatValue.TabIndex = 1;
            this.lblTagFormatValue.Text = "?";
            // 
            // lblFacilityCode
            // 
            this.lblFacilityCode.AutoSize = true;
            this.lblFacilityCode.Location = new System.Drawing.Point(10, 42);
            this.lblFacilityCode.Name = "lblFacilityCode";
            this.lblFacilityCode.Size = new System.Drawing.Size(70, 13);
            this.lblFacilityCode.TabIndex = 2;
            this.lblFacilityCode.Text = "Facility Code";
            // 
            // lblFacilityCodeValue
            // 
            this.lblFacilityCodeValue.AutoSize = true;
            this.lblFacilityCodeValue.Location = new System.Drawing.Point(100, 42);
            this.lblFacilityCodeValue.Name = "lblFacilityCodeValue";
            this.lblFacilityCodeValue.Size = new System.Drawing.Size(13, 13);
            this.lblFacilityCodeValue.TabIndex = 3;
            this.lblFacilityCodeValue.Text = "?";
            // 
            // lblTagID
            // 
            this.lblTagID.AutoSize = true;
            this.lblTagID.Location = new System.Drawing.Point(10, 64);
            this.lblTagID.Name = "lblTagID";
            this.lblTagID.Size = new System.Drawing.Size(40, 13);
            this.lblTagID.TabIndex = 4;
            this.lblTagID.Text = "Tag ID";
            // 
            // lblTagIDValue
            // 
            this.lblTagIDValue.AutoSize = true;
            this.lblTagIDValue.Location = new System.Drawing.Point(100, 64);
            this.lblTagIDValue.Name = "lblTagIDValue";
            this.lblTagIDValue.Size = new System.Drawing.Size(13, 13);
            this.lblTagIDValue.TabIndex = 5;
            this.lblTagIDValue.Text = "?";
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            // 
            // timerStartup
            // 
            this.timerStartup.Interval = 50;
            this.timerStartup.Tick += new System.EventHandler(this.timerStartup_Tick);
            // 
            // timerRead
            // 
            this.timerRead.Interval = 50;
            this.timerRead.Tick += new System.EventHandler(this.timerRead_Tick);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 375);
            this.Controls.Add(this.gbLastTag);
            this.Controls.Add(this.gbReader);
            this.Controls.Add(this.gbConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.Text = "Reader Configuration";
            this.gbConnection.ResumeLayout(false);
            this.gbConnection.PerformLayout();
            this.gbReader.ResumeLayout(false);
            this.gbReader.PerformLayout();
            this.gbLastTag.ResumeLayout(false);
            this.gbLastTag.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbConnection;
        private System.Windows.Forms.Label lblSerialPort;
        private System.Windows.Forms.ComboBox cbSerialPort;
        private System.Windows.Forms.Button btnConnectSerial;
        private System.Windows.Forms.Label lblReaderIP;
        private System.Windows.Forms.ComboBox cbReaderIP;
        private System.Windows.Forms.Button btnConnectTCP;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.Label lblConnectionStatus;
        private System.Windows.Forms.GroupBox gbReader;
        private System.Windows.Forms.Button btnReaderInformation;
        private System.Windows.Forms.Button btnStatus;
        private System.Windows.Forms.Button btnAdditionalOptions;
        private System.Windows.Forms.Button btnDefaults;
        private System.Windows.Forms.Button btnTagIDs;
        private System.Windows.Forms.CheckBox chkUseFacilityDB;
        private System.Windows.Forms.GroupBox gbLastTag;
        private System.Windows.Forms.Label lblTagFormat;
        private System.Windows.Forms.Label lblTagFormatValue;
        private System.Windows.Forms.Label lblFacilityCode;
        private System.Windows.Forms.Label lblFacilityCodeValue;
        private System.Windows.Forms.Label lblTagID;
        private System.Windows.Forms.Label lblTagIDValue;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timerStartup;
        private System.Windows.Forms.Timer timerRead;
    }
}
