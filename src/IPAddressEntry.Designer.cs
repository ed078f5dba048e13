namespace RalriDor
{
    partial class IPAddressEntry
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
            this.tbAddr1 = new System.Windows.Forms.TextBox();
            this.tbAddr2 = new System.Windows.Forms.TextBox();
            this.tbAddr3 = new System.Windows.Forms.TextBox();
            this.tbAddr4 = new System.Windows.Forms.TextBox();
            this.lblDot1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbAddr1
            // 
            this.tbAddr1.Location = new System.Drawing.Point(7, 3);
            this.tbAddr1.Name = "tbAddr1";
            this.tbAddr1.Size = new System.Drawing.Size(29, 20);
            this.tbAddr1.TabIndex = 0;
            this.tbAddr1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAddr1_KeyPress);
            // 
            // tbAddr2
            // 
            this.tbAddr2.Location = new System.Drawing.Point(58, 3);
            this.tbAddr2.Name = "tbAddr2";
            this.tbAddr2.Size = new System.Drawing.Size(29, 20);
            this.tbAddr2.TabIndex = 1;
            this.tbAddr2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAddr2_KeyPress);
            // 
            // tbAddr3
            // 
            this.tbAddr3.Location = new System.Drawing.Point(109, 3);
            this.tbAddr3.Name = "tbAddr3";
            this.tbAddr3.Size = new System.Drawing.Size(29, 20);
            this.tbAddr3.TabIndex = 2;
            this.tbAddr3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAddr3_KeyPress);
            // 
            // tbAddr4
            // 
            this.tbAddr4.Location = new System.Drawing.Point(160, 3);
            this.tbAddr4.Name = "tbAddr4";
            this.tbAddr4.Size = new System.Drawing.Size(29, 20);
            this.tbAddr4.TabIndex = 3;
            this.tbAddr4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAddr4_KeyPress);
            // 
            // lblDot1
            // 
            this.lblDot1.AutoSize = true;
            this.lblDot1.Location = new System.Drawing.Point(42, 10);
            this.lblDot1.Name = "lblDot1";
            this.lblDot1.Size = new System.Drawing.Size(10, 13);
            this.lblDot1.TabIndex = 4;
            this.lblDot1.Text = ".";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(93, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = ".";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(144, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = ".";
            // 
            // IPAddressEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDot1);
            this.Controls.Add(this.tbAddr4);
            this.Controls.Add(this.tbAddr3);
            this.Controls.Add(this.tbAddr2);
            this.Controls.Add(this.tbAddr1);
            this.Name = "IPAddressEntry";
            this.Size = new System.Drawing.Size(207, 31);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox tbAddr1;
        private System.Windows.Forms.TextBox tbAddr2;
        private System.Windows.Forms.TextBox tbAddr3;
        private System.Windows.Forms.TextBox tbAddr4;
        private System.Windows.Forms.Label lblDot1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
