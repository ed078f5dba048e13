namespace RalriDor
{
    partial class InputIntegerRange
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStartData = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbEnterRange = new System.Windows.Forms.CheckBox();
            this.lblEndData = new System.Windows.Forms.Label();
            this.numRangeStart = new System.Windows.Forms.NumericUpDown();
            this.numRangeEnd = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStartData
            // 
            this.lblStartData.AutoSize = true;
            this.lblStartData.Location = new System.Drawing.Point(12, 64);
            this.lblStartData.Name = "lblStartData";
            this.lblStartData.Size = new System.Drawing.Size(62, 13);
            this.lblStartData.TabIndex = 1;
            this.lblStartData.Text = "Range start";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(32, 106);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(244, 106);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbEnterRange
            // 
            this.cbEnterRange.AutoSize = true;
            this.cbEnterRange.Location = new System.Drawing.Point(15, 22);
            this.cbEnterRange.Name = "cbEnterRange";
            this.cbEnterRange.Size = new System.Drawing.Size(117, 17);
            this.cbEnterRange.TabIndex = 4;
            this.cbEnterRange.Text = "Enter range of data";
            this.cbEnterRange.UseVisualStyleBackColor = true;
            this.cbEnterRange.CheckedChanged += new System.EventHandler(this.cbEnterRange_CheckedChanged);
            // 
            // lblEndData
            // 
            this.lblEndData.AutoSize = true;
            this.lblEndData.Location = new System.Drawing.Point(189, 64);
            this.lblEndData.Name = "lblEndData";
            this.lblEndData.Size = new System.Drawing.Size(60, 13);
            this.lblEndData.TabIndex = 5;
            this.lblEndData.Text = "Range end";
            // 
            // numRangeStart
            // 
            this.numRangeStart.Location = new System.Drawing.Point(91, 62);
            this.numRangeStart.Name = "numRangeStart";
            this.numRangeStart.Size = new System.Drawing.Size(66, 20);
            this.numRangeStart.TabIndex = 6;
            this.numRangeStart.Leave += new System.EventHandler(this.numRangeStart_Leave);
            // 
            // numRangeEnd
            // 
            this.numRangeEnd.Location = new System.Drawing.Point(268, 62);
            this.numRangeEnd.Name = "numRangeEnd";
            this.numRangeEnd.Size = new System.Drawing.Size(66, 20);
            this.numRangeEnd.TabIndex = 7;
            // 
            // InputIntegerRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 159);
            this.Controls.Add(this.numRangeEnd);
            this.Controls.Add(this.numRangeStart);
            this.Controls.Add(this.lblEndData);
            this.Controls.Add(this.cbEnterRange);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblStartData);
            this.Name = "InputIntegerRange";
            this.Text = "Input Range";
            ((System.ComponentModel.ISupportInitialize)(this.numRangeStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeEnd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblStartData;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox cbEnterRange;
        private System.Windows.Forms.Label lblEndData;
        private System.Windows.Forms.NumericUpDown numRangeStart;
        private System.Windows.Forms.NumericUpDown numRangeEnd;
    }
}
