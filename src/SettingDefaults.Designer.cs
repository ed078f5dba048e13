namespace RalriDor
{
    partial class SettingDefaults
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
            this.pbSettingDefaults = new System.Windows.Forms.ProgressBar();
            this.lblSettingDefaults = new System.Windows.Forms.Label();
            this.settingDefaultsTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // pbSettingDefaults
            // 
            this.pbSettingDefaults.Location = new System.Drawing.Point(23, 77);
            this.pbSettingDefaults.Maximum = 10;
            this.pbSettingDefaults.Name = "pbSettingDefaults";
            this.pbSettingDefaults.Size = new System.Drawing.Size(217, 23);
            this.pbSettingDefaults.TabIndex = 0;
            // 
            // lblSettingDefaults
            // 
            this.lblSettingDefaults.AutoSize = true;
            this.lblSettingDefaults.Location = new System.Drawing.Point(87, 30);
            this.lblSettingDefaults.Name = "lblSettingDefaults";
            this.lblSettingDefaults.Size = new System.Drawing.Size(82, 13);
            this.lblSettingDefaults.TabIndex = 1;
            this.lblSettingDefaults.Text = "Setting Defaults";
            // 
            // settingDefaultsTimer
            // 
            this.settingDefaultsTimer.Tick += new System.EventHandler(this.settingDefaultsTimer_Tick);
            // 
            // SettingDefaults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(261, 172);
            this.Controls.Add(this.lblSettingDefaults);
            this.Controls.Add(this.pbSettingDefaults);
            this.Name = "SettingDefaults";
            this.Text = "SettingDefaults";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ProgressBar pbSettingDefaults;
        private System.Windows.Forms.Label lblSettingDefaults;
        private System.Windows.Forms.Timer settingDefaultsTimer;
    }
}
