/*
 * Shows a dialog for editing WiFi settings: the constructor fills the controls from the caller's
 * values, the user edits them, and OK or Cancel sets DialogResult, which closes the dialog when it
 * is shown modally. After OK the caller reads the edited values back through the getter methods.
 * The TCP port box accepts only keystrokes that keep it a number no larger than 65535. OK will not
 * close while that box is empty, so getPortNumber always has digits to parse. The address entry is
 * disabled when no address is given or when the mode is not Access Point.
 */
using System.Windows.Forms;

namespace RalriDor
{
    public class WiFiUpdate : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Label lblNetworkName;
        private System.Windows.Forms.TextBox tbNetworkName;
        private System.Windows.Forms.Label lblPasscode;
        private System.Windows.Forms.TextBox tbPasscode;
        private System.Windows.Forms.Label lblIPAddress;
        private RalriDor.IPAddressEntry wifiAddressEntry;
        private System.Windows.Forms.Label lbTCPPort;
        private System.Windows.Forms.TextBox tbTCPPort;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// mode indexes cbMode's two items, 0 for Access Point and 1 for Station; a value above 1
        /// makes setting SelectedIndex throw.
        /// </summary>
        public WiFiUpdate(string ipaddress, string networkName, string passcode, int mode, int ntcpport)
        {
            InitializeComponent();

            if ("" != ipaddress)
            {
                wifiAddressEntry.setIPAddress(ipaddress);
                wifiAddressEntry.Enabled = true;
            }
            else
                wifiAddressEntry.Enabled = false;

            tbTCPPort.Text      = ntcpport.ToString();
            tbNetworkName.Text  = networkName;
            tbPasscode.Text     = passcode;
            cbMode.SelectedIndex = mode;

            // This check runs after the address branch, so Station mode disables the entry even
            // when an address was passed in.
            if (mode != 0 )       // Station
            {
                wifiAddressEntry.Enabled = false;
            }
        }

        public string getWiFiAddress()
        {
            return wifiAddressEntry.getIPAddress();
        }

        public string getNetworkName()
        {
            return tbNetworkName.Text;
        }

        public string getPasscode()
        {
            return tbPasscode.Text;
        }

        /// <summary>
        /// Returns 0 for Access Point or 1 for Station, the same numbering the constructor's mode
        /// argument uses.
        /// </summary>
        public int getMode()
        {
            return cbMode.SelectedIndex;
        }

        public int getPortNumber()
        {
            // int.Parse needs at least one digit, so OK keeps the dialog open while the port box is
            // empty.
            return int.Parse(tbTCPPort.Text);
        }

        /// <summary>
        /// Accepts only digits, and only while the resulting port stays within 0 to 65535. Control
        /// keys such as backspace pass through. IPAddressUpdate's port box uses it too.
        /// </summary>
        internal static void tbTCPPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tbTCPPort = (TextBox)sender;
            if (char.IsControl(e.KeyChar))
                return;

            // Only a digit parses as a one-character number, so letters, signs and other symbols
            // fall to the else branch and are swallowed.
            if (int.TryParse(e.KeyChar.ToString(), out int result))
            {
                // Builds the text as it would look with the digit in place of the selection, or at
                // the caret. For example, "6553" plus "6" at the end gives 65536, which is rejected.
                string sNewStr = tbTCPPort.Text.Substring(0, tbTCPPort.SelectionStart) + result + tbTCPPort.Text.Substring(tbTCPPort.SelectionStart + tbTCPPort.SelectionLength);
                int nTCPValue = 0;
                int.TryParse(sNewStr, out nTCPValue);
                // 0xffff is 65535, the largest TCP port number.
                if (nTCPValue > 0xffff)
                    e.Handled = true;
            }
            else
                e.Handled = true;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if ("" == tbTCPPort.Text)
            {
                tbTCPPort.Focus();
                return;
            }
            // update value
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // get rid of value
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// InitializeComponent never creates a container, so components stays null and only the
        /// base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires tbTCPPort to the shared static KeyPress filter and both buttons to their click
        /// handlers; tab order follows TabIndex 0 through 11.
        /// </summary>
        private void InitializeComponent()
        {
            lblMode = new Label();
            cbMode = new ComboBox();
            lblNetworkName = new Label();
            tbNetworkName = new TextBox();
            lblPasscode = new Label();
            tbPasscode = new TextBox();
            lblIPAddress = new Label();
            wifiAddressEntry = new IPAddressEntry();
            lbTCPPort = new Label();
            tbTCPPort = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // lblMode
            // 
            lblMode.AutoSize = true;
            lblMode.Location = new System.Drawing.Point(22, 13);
            lblMode.Name = "lblMode";
            lblMode.Size = new System.Drawing.Size(34, 13);
            lblMode.TabIndex = 0;
            lblMode.Text = "Mode";
            // 
            // cbMode
            // 
            cbMode.FormattingEnabled = true;
            cbMode.Items.AddRange(new object[] { "Access Point", "Station" });
            cbMode.Location = new System.Drawing.Point(116, 13);
            cbMode.Name = "cbMode";
            cbMode.Size = new System.Drawing.Size(121, 21);
            cbMode.TabIndex = 1;
            // 
            // lblNetworkName
            // 
            lblNetworkName.AutoSize = true;
            lblNetworkName.Location = new System.Drawing.Point(22, 59);
            lblNetworkName.Name = "lblNetworkName";
            lblNetworkName.Size = new System.Drawing.Size(76, 13);
            lblNetworkName.TabIndex = 2;
            lblNetworkName.Text = "Network name";
            // 
            // tbNetworkName
            // 
            tbNetworkName.Location = new System.Drawing.Point(116, 56);
            tbNetworkName.Name = "tbNetworkName";
            tbNetworkName.Size = new System.Drawing.Size(100, 20);
            tbNetworkName.TabIndex = 3;
            // 
            // lblPasscode
            // 
            lblPasscode.AutoSize = true;
            lblPasscode.Location = new System.Drawing.Point(22, 97);
            lblPasscode.Name = "lblPasscode";
            lblPasscode.Size = new System.Drawing.Size(58, 13);
            lblPasscode.TabIndex = 4;
            lblPasscode.Text = "Pass Code";
            // 
            // tbPasscode
            // 
            tbPasscode.Location = new System.Drawing.Point(116, 90);
            tbPasscode.Name = "tbPasscode";
            tbPasscode.Size = new System.Drawing.Size(100, 20);
            tbPasscode.TabIndex = 5;
            // 
            // lblIPAddress
            // 
            lblIPAddress.AutoSize = true;
            lblIPAddress.Location = new System.Drawing.Point(22, 160);
            lblIPAddress.Name = "lblIPAddress";
            lblIPAddress.Size = new System.Drawing.Size(58, 13);
            lblIPAddress.TabIndex = 6;
            lblIPAddress.Text = "IP Address";
            // 
            // wifiAddressEntry
            // 
            wifiAddressEntry.Location = new System.Drawing.Point(116, 160);
            wifiAddressEntry.Name = "wifiAddressEntry";
            wifiAddressEntry.Size = new System.Drawing.Size(207, 31);
            wifiAddressEntry.TabIndex = 7;
            // 
            // lbTCPPort
            // 
            lbTCPPort.AutoSize = true;
            lbTCPPort.Location = new System.Drawing.Point(25, 126);
            lbTCPPort.Name = "lbTCPPort";
            lbTCPPort.Size = new System.Drawing.Size(50, 13);
            lbTCPPort.TabIndex = 8;
            lbTCPPort.Text = "TCP Port";
            // 
            // tbTCPPort
            // 
            tbTCPPort.Location = new System.Drawing.Point(116, 126);
            tbTCPPort.Name = "tbTCPPort";
            tbTCPPort.Size = new System.Drawing.Size(100, 20);
            tbTCPPort.TabIndex = 9;
            tbTCPPort.KeyPress += tbTCPPort_KeyPress;
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(69, 210);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 10;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(188, 210);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 11;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // WiFiUpdate
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(349, 296);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(tbTCPPort);
            Controls.Add(lbTCPPort);
            Controls.Add(wifiAddressEntry);
            Controls.Add(lblIPAddress);
            Controls.Add(tbPasscode);
            Controls.Add(lblPasscode);
            Controls.Add(tbNetworkName);
            Controls.Add(lblNetworkName);
            Controls.Add(cbMode);
            Controls.Add(lblMode);
            Name = "WiFiUpdate";
            Text = "WiFiUpdate";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
