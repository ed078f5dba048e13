namespace RalriDor
{
    partial class RFTesting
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
            this.lblRFPower = new System.Windows.Forms.Label();
            this.numRFPower = new System.Windows.Forms.NumericUpDown();
            this.lblRFChannel = new System.Windows.Forms.Label();
            this.numRFChannel = new System.Windows.Forms.NumericUpDown();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblDBM = new System.Windows.Forms.Label();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.lblFrequencyValue = new System.Windows.Forms.Label();
            this.lblBand = new System.Windows.Forms.Label();
            this.cbBand = new System.Windows.Forms.ComboBox();
            this.btnSetPower = new System.Windows.Forms.Button();
            this.btnSetBand = new System.Windows.Forms.Button();
            this.btnSetChannel = new System.Windows.Forms.Button();
            this.checkBoxContinuousWave = new System.Windows.Forms.CheckBox();
            this.btnSetCW = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numRFPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRFChannel)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRFPower
            // 
            this.lblRFPower.AutoSize = true;
            this.lblRFPower.Location = new System.Drawing.Point(33, 42);
            this.lblRFPower.Name = "lblRFPower";
            this.lblRFPower.Size = new System.Drawing.Size(54, 13);
            this.lblRFPower.TabIndex = 0;
            this.lblRFPower.Text = "RF Power";
            // 
            // numRFPower
            // 
            this.numRFPower.Location = new System.Drawing.Point(105, 39);
            this.numRFPower.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numRFPower.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numRFPower.Name = "numRFPower";
            this.numRFPower.Size = new System.Drawing.Size(62, 20);
            this.numRFPower.TabIndex = 1;
            this.numRFPower.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblRFChannel
            // 
            this.lblRFChannel.AutoSize = true;
            this.lblRFChannel.Location = new System.Drawing.Point(33, 123);
            this.lblRFChannel.Name = "lblRFChannel";
            this.lblRFChannel.Size = new System.Drawing.Size(46, 13);
            this.lblRFChannel.TabIndex = 2;
            this.lblRFChannel.Text = "Channel";
            // 
            // numRFChannel
            // 
            this.numRFChannel.Location = new System.Drawing.Point(105, 120);
            this.numRFChannel.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numRFChannel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRFChannel.Name = "numRFChannel";
            this.numRFChannel.Size = new System.Drawing.Size(61, 20);
            this.numRFChannel.TabIndex = 3;
            this.numRFChannel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRFChannel.ValueChanged += new System.EventHandler(this.numRFChannel_ValueChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(124, 226);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblDBM
            // 
            this.lblDBM.AutoSize = true;
            this.lblDBM.Location = new System.Drawing.Point(170, 46);
            this.lblDBM.Name = "lblDBM";
            this.lblDBM.Size = new System.Drawing.Size(29, 13);
            this.lblDBM.TabIndex = 6;
            this.lblDBM.Text = "dBM";
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(33, 154);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(57, 13);
            this.lblFrequency.TabIndex = 7;
            this.lblFrequency.Text = "Frequency";
            // 
            // lblFrequencyValue
            // 
            this.lblFrequencyValue.AutoSize = true;
            this.lblFrequencyValue.Location = new System.Drawing.Point(102, 154);
            this.lblFrequencyValue.Name = "lblFrequencyValue";
            this.lblFrequencyValue.Size = new System.Drawing.Size(13, 13);
            this.lblFrequencyValue.TabIndex = 8;
            this.lblFrequencyValue.Text = "?";
            // 
            // lblBand
            // 
            this.lblBand.AutoSize = true;
            this.lblBand.Location = new System.Drawing.Point(33, 81);
            this.lblBand.Name = "lblBand";
            this.lblBand.Size = new System.Drawing.Size(32, 13);
            this.lblBand.TabIndex = 9;
            this.lblBand.Text = "Band";
            // 
            // cbBand
            // 
            this.cbBand.FormattingEnabled = true;
            this.cbBand.Items.AddRange(new object[] {
            "USA",
            "North America"});
            this.cbBand.Location = new System.Drawing.Point(105, 81);
            this.cbBand.Name = "cbBand";
            this.cbBand.Size = new System.Drawing.Size(94, 21);
            this.cbBand.TabIndex = 10;
            // 
            // btnSetPower
            // 
            this.btnSetPower.Location = new System.Drawing.Point(216, 36);
            this.btnSetPower.Name = "btnSetPower";
            this.btnSetPower.Size = new System.Drawing.Size(75, 23);
            this.btnSetPower.TabIndex = 11;
            this.btnSetPower.Text = "Set Power";
            this.btnSetPower.UseVisualStyleBackColor = true;
            this.btnSetPower.Click += new System.EventHandler(this.btnSetPower_Click);
            // 
            // btnSetBand
            // 
            this.btnSetBand.Location = new System.Drawing.Point(216, 81);
            this.btnSetBand.Name = "btnSetBand";
            this.btnSetBand.Size = new System.Drawing.Size(75, 23);
            this.btnSetBand.TabIndex = 12;
            this.btnSetBand.Text = "Set Band";
            this.btnSetBand.UseVisualStyleBackColor = true;
            this.btnSetBand.Click += new System.EventHandler(this.btnSetBand_Click);
            // 
            // btnSetChannel
            // 
            this.btnSetChannel.Location = new System.Drawing.Point(216, 123);
            this.btnSetChannel.Name = "btnSetChannel";
            this.btnSetChannel.Size = new System.Drawing.Size(75, 23);
            this.btnSetChannel.TabIndex = 13;
            this.btnSetChannel.Text = "Set Channel";
            this.btnSetChannel.UseVisualStyleBackColor = true;
            this.btnSetChannel.Click += new System.EventHandler(this.btnSetChannel_Click);
            // 
            // checkBoxContinuousWave
            // 
            this.checkBoxContinuousWave.AutoSize = true;
            this.checkBoxContinuousWave.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxContinuousWave.Checked = true;
            this.checkBoxContinuousWave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxContinuousWave.Location = new System.Drawing.Point(36, 182);
            this.checkBoxContinuousWave.Name = "checkBoxContinuousWave";
            this.checkBoxContinuousWave.Size = new System.Drawing.Size(111, 17);
            this.checkBoxContinuousWave.TabIndex = 14;
            this.checkBoxContinuousWave.Text = "Continuous Wave";
            this.checkBoxContinuousWave.UseVisualStyleBackColor = true;
            // 
            // btnSetCW
            // 
            this.btnSetCW.Location = new System.Drawing.Point(216, 182);
            this.btnSetCW.Name = "btnSetCW";
            this.btnSetCW.Size = new System.Drawing.Size(75, 23);
            this.btnSetCW.TabIndex = 15;
            this.btnSetCW.Text = "Set CW";
            this.btnSetCW.UseVisualStyleBackColor = true;
            this.btnSetCW.Click += new System.EventHandler(this.btnSetCW_Click);
            // 
            // RFTesting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 261);
            this.Controls.Add(this.btnSetCW);
            this.Controls.Add(this.checkBoxContinuousWave);
            this.Controls.Add(this.btnSetChannel);
            this.Controls.Add(this.btnSetBand);
            this.Controls.Add(this.btnSetPower);
            this.Controls.Add(this.cbBand);
            this.Controls.Add(this.lblBand);
            this.Controls.Add(this.lblFrequencyValue);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.lblDBM);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.numRFChannel);
            this.Controls.Add(this.lblRFChannel);
            this.Controls.Add(this.numRFPower);
            this.Controls.Add(this.lblRFPower);
            this.Name = "RFTesting";
            this.Text = "RFTesting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RFTesting_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numRFPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRFChannel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblRFPower;
        private System.Windows.Forms.NumericUpDown numRFPower;
        private System.Windows.Forms.Label lblRFChannel;
        private System.Windows.Forms.NumericUpDown numRFChannel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblDBM;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.Label lblFrequencyValue;
        private System.Windows.Forms.Label lblBand;
        private System.Windows.Forms.ComboBox cbBand;
        private System.Windows.Forms.Button btnSetPower;
        private System.Windows.Forms.Button btnSetBand;
        private System.Windows.Forms.Button btnSetChannel;
        private System.Windows.Forms.CheckBox checkBoxContinuousWave;
        private System.Windows.Forms.Button btnSetCW;
    }
}
