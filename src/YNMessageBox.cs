/*
 * Asks a yes-or-no question in a dialog. The two-string constructor puts the operation text in the
 * upper label and the prompt in the lower one. The Yes and No buttons set DialogResult to Yes or
 * No. The control box is turned off, so the title bar offers no close button.
 */
using System.Windows.Forms;

namespace RalriDor
{
    public class YNMessageBox : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblTitle1;
        private System.Windows.Forms.Label lblTitle2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnYes;

        /// <summary>
        /// This constructor leaves the placeholder label texts Title1 and Title2 on show.
        /// </summary>
        public YNMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// sTitle1 fills the larger upper label and sTitle2 the lower one; both labels center their
        /// text.
        /// </summary>
        public YNMessageBox(string sTitle1, string sTitle2)
        {
            InitializeComponent();
            // Title 1:  The Operation:
            lblTitle1.Text = sTitle1;
            // Title 2:  Continue or Cancel
            lblTitle2.Text = sTitle2;
        }

        private void btnYes_Click(object sender, System.EventArgs e)
        {
            // accept, continue
            DialogResult = DialogResult.Yes;
        }

        private void btnNo_Click(object sender, System.EventArgs e)
        {
            // no accept and cancel
            DialogResult = DialogResult.No;
        }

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
            lblTitle1 = new Label();
            lblTitle2 = new Label();
            panel1 = new Panel();
            panel2 = new Panel();
            btnNo = new Button();
            btnYes = new Button();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // lblTitle1
            // 
            lblTitle1.Dock = DockStyle.Fill;
            lblTitle1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblTitle1.Location = new System.Drawing.Point(0, 0);
            lblTitle1.Margin = new Padding(4, 0, 4, 0);
            lblTitle1.Name = "lblTitle1";
            lblTitle1.Size = new System.Drawing.Size(352, 76);
            lblTitle1.TabIndex = 0;
            lblTitle1.Text = "Title1";
            lblTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle2
            // 
            lblTitle2.Dock = DockStyle.Fill;
            lblTitle2.Location = new System.Drawing.Point(0, 0);
            lblTitle2.Margin = new Padding(4, 0, 4, 0);
            lblTitle2.Name = "lblTitle2";
            lblTitle2.Size = new System.Drawing.Size(348, 60);
            lblTitle2.TabIndex = 1;
            lblTitle2.Text = "Title2";
            lblTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            panel1.Controls.Add(lblTitle1);
            panel1.Location = new System.Drawing.Point(12, 33);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(352, 76);
            panel1.TabIndex = 4;
            // 
            // panel2
            // 
            panel2.Controls.Add(lblTitle2);
            panel2.Location = new System.Drawing.Point(16, 115);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(348, 60);
            panel2.TabIndex = 5;
            // 
            // btnNo
            // 
            btnNo.Location = new System.Drawing.Point(34, 236);
            btnNo.Name = "btnNo";
            btnNo.Size = new System.Drawing.Size(97, 39);
            btnNo.TabIndex = 6;
            btnNo.Text = "No";
            btnNo.UseVisualStyleBackColor = true;
            btnNo.Click += btnNo_Click;
            // 
            // btnYes
            // 
            btnYes.Location = new System.Drawing.Point(242, 236);
            btnYes.Name = "btnYes";
            btnYes.Size = new System.Drawing.Size(86, 39);
            btnYes.TabIndex = 7;
            btnYes.Text = "Yes";
            btnYes.UseVisualStyleBackColor = true;
            btnYes.Click += btnYes_Click;
            // 
            // YNMessageBox
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(376, 287);
            ControlBox = false;
            Controls.Add(btnYes);
            Controls.Add(btnNo);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Margin = new Padding(4, 5, 4, 5);
            Name = "YNMessageBox";
            Text = "YNMessageBox";
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
