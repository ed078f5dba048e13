namespace RalriDor
{
    partial class FWUpdate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblFileName = new System.Windows.Forms.Label();
            this.gbFile = new System.Windows.Forms.GroupBox();
            this.lblModelValue = new System.Windows.Forms.Label();
            this.lblBuildValue = new System.Windows.Forms.Label();
            this.lblBuild = new System.Windows.Forms.Label();
            this.lbModelLBL = new System.Windows.Forms.Label();
            this.lbCRC = new System.Windows.Forms.Label();
            this.lbCRCLBL = new System.Windows.Forms.Label();
            this.lbBuildDate = new System.Windows.Forms.Label();
            this.lbBuildDateLBL = new System.Windows.Forms.Label();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.gbActions = new System.Windows.Forms.GroupBox();
            this.lbUpdateState = new System.Windows.Forms.Label();
            this.lProgress = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.btnCommit = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.ofdOpen = new System.Windows.Forms.OpenFileDialog();
            this.ttToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.timerHexFileUpload = new System.Windows.Forms.Timer(this.components);
            this.gbReader = new System.Windows.Forms.GroupBox();
            this.lblFirmwareBuildValue = new System.Windows.Forms.Label();
            this.lblFirmwareBuild = new System.Windows.Forms.Label();
            this.gbFile.SuspendLayout();
            this.gbActions.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.gbReader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(6, 31);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(35, 13);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "Name";
            // 
            // gbFile
            // 
            this.gbFile.Controls.Add(this.lblModelValue);
            this.gbFile.Controls.Add(this.lblBuildValue);
            this.gbFile.Controls.Add(this.lblBuild);
            this.gbFile.Controls.Add(this.lbModelLBL);
            this.gbFile.Controls.Add(this.lbCRC);
            this.gbFile.Controls.Add(this.lbCRCLBL);
            this.gbFile.Controls.Add(this.lbBuildDate);
            this.gbFile.Controls.Add(this.lbBuildDateLBL);
            this.gbFile.Controls.Add(this.btnOpenFile);
            this.gbFile.Controls.Add(this.tbFileName);
            this.gbFile.Controls.Add(this.lblFileName);
            this.gbFile.Location = new System.Drawing.Point(12, 80);
            this.gbFile.Name = "gbFile";
            this.gbFile.Size = new System.Drawing.Size(365, 178);
            this.gbFile.TabIndex = 1;
            this.gbFile.TabStop = false;
            this.gbFile.Text = "File";
            // 
            // lblModelValue
            // 
            this.lblModelValue.AutoSize = true;
            this.lblModelValue.Location = new System.Drawing.Point(99, 71);
            this.lblModelValue.Name = "lblModelValue";
            this.lblModelValue.Size = new System.Drawing.Size(13, 13);
            this.lblModelValue.TabIndex = 12;
            this.lblModelValue.Text = "?";
            // 
            // lblBuildValue
            // 
            this.lblBuildValue.AutoSize = true;
            this.lblBuildValue.Location = new System.Drawing.Point(99, 102);
            this.lblBuildValue.Name = "lblBuildValue";
            this.lblBuildValue.Size = new System.Drawing.Size(13, 13);
            this.lblBuildValue.TabIndex = 11;
            this.lblBuildValue.Text = "?";
            // 
            // lblBuild
            // 
            this.lblBuild.AutoSize = true;
            this.lblBuild.Location = new System.Drawing.Point(6, 102);
            this.lblBuild.Name = "lblBuild";
            this.lblBuild.Size = new System.Drawing.Size(75, 13);
            this.lblBuild.TabIndex = 10;
            this.lblBuild.Text = "Firmware Build";
            // 
            // lbModelLBL
            // 
            this.lbModelLBL.AutoSize = true;
            this.lbModelLBL.Location = new System.Drawing.Point(6, 71);
            this.lbModelLBL.Name = "lbModelLBL";
            this.lbModelLBL.Size = new System.Drawing.Size(36, 13);
            this.lbModelLBL.TabIndex = 9;
            this.lbModelLBL.Text = "Model";
            // 
            // lbCRC
            // 
            this.lbCRC.AutoSize = true;
            this.lbCRC.Location = new System.Drawing.Point(99, 162);
            this.lbCRC.Name = "lbCRC";
            this.lbCRC.Size = new System.Drawing.Size(13, 13);
            this.lbCRC.TabIndex = 8;
            this.lbCRC.Text = "?";
            // 
            // lbCRCLBL
            // 
            this.lbCRCLBL.AutoSize = true;
            this.lbCRCLBL.Location = new System.Drawing.Point(6, 162);
            this.lbCRCLBL.Name = "lbCRCLBL";
            this.lbCRCLBL.Size = new System.Drawing.Size(29, 13);
            this.lbCRCLBL.TabIndex = 7;
            this.lbCRCLBL.Text = "CRC";
            // 
            // lbBuildDate
            // 
            this.lbBuildDate.AutoSize = true;
            this.lbBuildDate.Location = new System.Drawing.Point(99, 132);
            this.lbBuildDate.Name = "lbBuildDate";
            this.lbBuildDate.Size = new System.Drawing.Size(13, 13);
            this.lbBuildDate.TabIndex = 6;
            this.lbBuildDate.Text = "?";
            // 
            // lbBuildDateLBL
            // 
            this.lbBuildDateLBL.AutoSize = true;
            this.lbBuildDateLBL.Location = new System.Drawing.Point(6, 132);
            this.lbBuildDateLBL.Name = "lbBuildDateLBL";
            this.lbBuildDateLBL.Size = new System.Drawing.Size(56, 13);
            this.lbBuildDateLBL.TabIndex = 4;
            this.lbBuildDateLBL.Text = "Build Date";
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(267, 28);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(75, 23);
            this.btnOpenFile.TabIndex = 2;
            this.btnOpenFile.Text = "Open FIle";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(74, 28);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(187, 20);
            this.tbFileName.TabIndex = 1;
            this.tbFileName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbFileName_MouseClick);
            // 
            // gbActions
            // 
            this.gbActions.Controls.Add(this.lbUpdateState);
            this.gbActions.Controls.Add(this.lProgress);
            this.gbActions.Controls.Add(this.pbProgress);
            this.gbActions.Controls.Add(this.btnCommit);
            this.gbActions.Controls.Add(this.btnUpdate);
            this.gbActions.Location = new System.Drawing.Point(12, 274);
            this.gbActions.Name = "gbActions";
            this.gbActions.Size = new System.Drawing.Size(365, 155);
            this.gbActions.TabIndex = 2;
            this.gbActions.TabStop = false;
            this.gbActions.Text = "Actions";
            // 
            // lbUpdateState
            // 
            this.lbUpdateState.AutoSize = true;
            this.lbUpdateState.Location = new System.Drawing.Point(47, 31);
            this.lbUpdateState.Name = "lbUpdateState";
            this.lbUpdateState.Size = new System.Drawing.Size(24, 13);
            this.lbUpdateState.TabIndex = 5;
            this.lbUpdateState.Text = "Idle";
            // 
            // lProgress
            // 
            this.lProgress.AutoSize = true;
            this.lProgress.Location = new System.Drawing.Point(327, 57);
            this.lProgress.Name = "lProgress";
            this.lProgress.Size = new System.Drawing.Size(15, 13);
            this.lProgress.TabIndex = 3;
            this.lProgress.Text = "%";
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(22, 47);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(296, 23);
            this.pbProgress.TabIndex = 2;
            // 
            // btnCommit
            // 
            this.btnCommit.Enabled = false;
            this.btnCommit.Location = new System.Drawing.Point(256, 89);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(75, 23);
            this.btnCommit.TabIndex = 1;
            this.btnCommit.Text = "Commit";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Location = new System.Drawing.Point(22, 89);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // ofdOpen
            // 
            this.ofdOpen.Filter = "Update Files|*.upd|All FIles|*.*";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 461);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(384, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(150, 435);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // timerHexFileUpload
            // 
            this.timerHexFileUpload.Tick += new System.EventHandler(this.timerHexFileUpload_Tick);
            // 
            // gbReader
            // 
            this.gbReader.Controls.Add(this.lblFirmwareBuildValue);
            this.gbReader.Controls.Add(this.lblFirmwareBuild);
            this.gbReader.Location = new System.Drawing.Point(12, 13);
            this.gbReader.Name = "gbReader";
            this.gbReader.Size = new System.Drawing.Size(365, 61);
            this.gbReader.TabIndex = 6;
            this.gbReader.TabStop = false;
            this.gbReader.Text = "Reader";
            // 
            // lblFirmwareBuildValue
            // 
            this.lblFirmwareBuildValue.AutoSize = true;
            this.lblFirmwareBuildValue.Location = new System.Drawing.Point(99, 29);
            this.lblFirmwareBuildValue.Name = "lblFirmwareBuildValue";
            this.lblFirmwareBuildValue.Size = new System.Drawing.Size(13, 13);
            this.lblFirmwareBuildValue.TabIndex = 12;
            this.lblFirmwareBuildValue.Text = "?";
            // 
            // lblFirmwareBuild
            // 
            this.lblFirmwareBuild.AutoSize = true;
            this.lblFirmwareBuild.Location = new System.Drawing.Point(12, 29);
            this.lblFirmwareBuild.Name = "lblFirmwareBuild";
            this.lblFirmwareBuild.Size = new System.Drawing.Size(75, 13);
            this.lblFirmwareBuild.TabIndex = 11;
            this.lblFirmwareBuild.Text = "Firmware Build";
            // 
            // FWUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 483);
            this.Controls.Add(this.gbReader);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.gbActions);
            this.Controls.Add(this.gbFile);
            this.Name = "FWUpdate";
            this.Text = "FWUpdate";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FWUpdate_FormClosing);
            this.Load += new System.EventHandler(this.FWUpdate_Load);
            this.gbFile.ResumeLayout(false);
            this.gbFile.PerformLayout();
            this.gbActions.ResumeLayout(false);
            this.gbActions.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gbReader.ResumeLayout(false);
            this.gbReader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.GroupBox gbFile;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.GroupBox gbActions;
        private System.Windows.Forms.Button btnCommit;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.OpenFileDialog ofdOpen;
        private System.Windows.Forms.ToolTip ttToolTip;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.Windows.Forms.Label lProgress;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lbBuildDate;
        private System.Windows.Forms.Label lbBuildDateLBL;
        private System.Windows.Forms.Label lbCRC;
        private System.Windows.Forms.Label lbCRCLBL;
        private System.Windows.Forms.Label lbModelLBL;
        private System.Windows.Forms.Timer timerHexFileUpload;
        private System.Windows.Forms.Label lbUpdateState;
        private System.Windows.Forms.GroupBox gbReader;
        private System.Windows.Forms.Label lblBuildValue;
        private System.Windows.Forms.Label lblBuild;
        private System.Windows.Forms.Label lblFirmwareBuildValue;
        private System.Windows.Forms.Label lblFirmwareBuild;
        private System.Windows.Forms.Label lblModelValue;
    }
}
