namespace RalriDor
{
    partial class TagIDSDB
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
            this.lbAllowedTagIDs = new System.Windows.Forms.ListBox();
            this.lblMaxTagIDs = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.tagIDsOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tagIDsSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.btnFetchFromReader = new System.Windows.Forms.Button();
            this.btnSendToReader = new System.Windows.Forms.Button();
            this.setTagIDsTimer = new System.Windows.Forms.Timer(this.components);
            this.getTagIDsTimer = new System.Windows.Forms.Timer(this.components);
            this.lblForFacilityCode = new System.Windows.Forms.Label();
            this.Clear = new System.Windows.Forms.Button();
            this.lblTagsUsed = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbAllowedTagIDs
            // 
            this.lbAllowedTagIDs.FormattingEnabled = true;
            this.lbAllowedTagIDs.Location = new System.Drawing.Point(173, 67);
            this.lbAllowedTagIDs.Name = "lbAllowedTagIDs";
            this.lbAllowedTagIDs.Size = new System.Drawing.Size(218, 251);
            this.lbAllowedTagIDs.TabIndex = 0;
            // 
            // lblMaxTagIDs
            // 
            this.lblMaxTagIDs.AutoSize = true;
            this.lblMaxTagIDs.Location = new System.Drawing.Point(170, 38);
            this.lblMaxTagIDs.Name = "lblMaxTagIDs";
            this.lblMaxTagIDs.Size = new System.Drawing.Size(90, 13);
            this.lblMaxTagIDs.TabIndex = 1;
            this.lblMaxTagIDs.Text = "Tag ID table size ";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(228, 337);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(397, 108);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(397, 208);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tagIDsOpenFileDialog
            // 
            this.tagIDsOpenFileDialog.Filter = "files|*.csv|All files|*.*";
            // 
            // tagIDsSaveFileDialog
            // 
            this.tagIDsSaveFileDialog.DefaultExt = "csv";
            this.tagIDsSaveFileDialog.Filter = "Tag files (.csv)|*.csv|All Files|*.*";
            // 
            // btnFetchFromReader
            // 
            this.btnFetchFromReader.Location = new System.Drawing.Point(12, 77);
            this.btnFetchFromReader.Name = "btnFetchFromReader";
            this.btnFetchFromReader.Size = new System.Drawing.Size(131, 23);
            this.btnFetchFromReader.TabIndex = 8;
            this.btnFetchFromReader.Text = "Fetch from reader";
            this.btnFetchFromReader.UseVisualStyleBackColor = true;
            this.btnFetchFromReader.Click += new System.EventHandler(this.btnFetchFromReader_Click);
            // 
            // btnSendToReader
            // 
            this.btnSendToReader.Location = new System.Drawing.Point(12, 150);
            this.btnSendToReader.Name = "btnSendToReader";
            this.btnSendToReader.Size = new System.Drawing.Size(131, 23);
            this.btnSendToReader.TabIndex = 9;
            this.btnSendToReader.Text = "Send to reader";
            this.btnSendToReader.UseVisualStyleBackColor = true;
            this.btnSendToReader.Click += new System.EventHandler(this.btnSendToReader_Click);
            // 
            // setTagIDsTimer
            // 
            this.setTagIDsTimer.Tick += new System.EventHandler(this.setTagIDsTimer_Tick);
            // 
            // getTagIDsTimer
            // 
            this.getTagIDsTimer.Interval = 600;
            this.getTagIDsTimer.Tick += new System.EventHandler(this.getTagIDsTimer_Tick);
            // 
            // lblForFacilityCode
            // 
            this.lblForFacilityCode.AutoSize = true;
            this.lblForFacilityCode.Location = new System.Drawing.Point(225, 9);
            this.lblForFacilityCode.Name = "lblForFacilityCode";
            this.lblForFacilityCode.Size = new System.Drawing.Size(91, 13);
            this.lblForFacilityCode.TabIndex = 11;
            this.lblForFacilityCode.Text = "For Facility Code: ";
            // 
            // Clear
            // 
            this.Clear.Location = new System.Drawing.Point(12, 227);
            this.Clear.Name = "Clear";
            this.Clear.Size = new System.Drawing.Size(100, 23);
            this.Clear.TabIndex = 12;
            this.Clear.Text = "Clear";
            this.Clear.UseVisualStyleBackColor = true;
            this.Clear.Click += new System.EventHandler(this.Clear_Click);
            // 
            // lblTagsUsed
            // 
            this.lblTagsUsed.AutoSize = true;
            this.lblTagsUsed.Location = new System.Drawing.Point(309, 38);
            this.lblTagsUsed.Name = "lblTagsUsed";
            this.lblTagsUsed.Size = new System.Drawing.Size(59, 13);
            this.lblTagsUsed.TabIndex = 13;
            this.lblTagsUsed.Text = "Tags Used";
            // 
            // TagIDSDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 372);
            this.Controls.Add(this.lblTagsUsed);
            this.Controls.Add(this.Clear);
            this.Controls.Add(this.lblForFacilityCode);
            this.Controls.Add(this.btnSendToReader);
            this.Controls.Add(this.btnFetchFromReader);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblMaxTagIDs);
            this.Controls.Add(this.lbAllowedTagIDs);
            this.Name = "TagIDSDB";
            this.Text = "Allowed Tag IDs";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TagIDSDB_FormClosing);
            this.Load += new System.EventHandler(this.TagIDSDB_Load);
            this.Shown += new System.EventHandler(this.TagIDSDB_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lbAllowedTagIDs;
        private System.Windows.Forms.Label lblMaxTagIDs;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.OpenFileDialog tagIDsOpenFileDialog;
        private System.Windows.Forms.SaveFileDialog tagIDsSaveFileDialog;
        private System.Windows.Forms.Button btnFetchFromReader;
        private System.Windows.Forms.Button btnSendToReader;
        private System.Windows.Forms.Timer setTagIDsTimer;
        private System.Windows.Forms.Timer getTagIDsTimer;
        private System.Windows.Forms.Label lblForFacilityCode;
        private System.Windows.Forms.Button Clear;
        private System.Windows.Forms.Label lblTagsUsed;
    }
}
