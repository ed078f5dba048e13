/*
 * Lets the user edit a reader's wired address, netmask, gateway and TCP port, with the MAC address
 * shown read-only, and hands the edited values back through the getters. The constructor fills the
 * controls that InitializeComponent has just created. OK closes the dialog only once the port box
 * holds text, and Cancel always closes it, so a caller should read the getters only after an OK
 * result.
 */
using System.Windows.Forms;

namespace RalriDor
{
    /// <summary>
    /// Dialog for editing wired network settings. The MAC address is shown but can't be edited. A
    /// caller reads the results through the getters after OK.
    /// </summary>
    public class IPAddressUpdate : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblIPAddress;
        private RalriDor.IPAddressEntry ipAddressEntry;
        private System.Windows.Forms.Label lblNetmask;
        private RalriDor.IPAddressEntry netmaskEntry;
        private System.Windows.Forms.Label lblGateway;
        private RalriDor.IPAddressEntry gatewayEntry;
        private System.Windows.Forms.Label lblMACAddress;
        private System.Windows.Forms.TextBox tbMACAddress;
        private System.Windows.Forms.Label lbTCPPort;
        private System.Windows.Forms.TextBox tbTCPPort;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public IPAddressUpdate(string ipaddress, string netmask, string gateway, string macaddress, int ntcpport)
        {
            // Must come first: every control field is null until InitializeComponent creates it.
            InitializeComponent();

            // IPAddressEntry can't show an empty address, so an empty one leaves its boxes blank.
            if ("" != ipaddress)
                ipAddressEntry.setIPAddress(ipaddress);
            if ("" != netmask)
                netmaskEntry.setIPAddress(netmask);
            if ("" != gateway)
                gatewayEntry.setIPAddress(gateway);

            tbMACAddress.Text = macaddress;
            // Written as decimal text so that getPortNumber can parse the same value back
            // unchanged.
            tbTCPPort.Text    = ntcpport.ToString();
        }

        public string getIPAddress()
        {
            return ipAddressEntry.getIPAddress();
        }

        public string getNetmask()
        {
            return netmaskEntry.getIPAddress();
        }

        public string getGateway()
        {
            return gatewayEntry.getIPAddress();
        }

        public int getPortNumber()
        {
            // int.Parse needs at least one digit, so OK keeps the dialog open while the port box is
            // empty.
            return int.Parse(tbTCPPort.Text);
        }

        /// <summary>
        /// Only emptiness is checked here; any other text in the port box passes through to
        /// getPortNumber.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if ("" == tbTCPPort.Text)
            {
                // Returning without setting DialogResult keeps the modal dialog open, with focus
                // on the box that needs a value.
                tbTCPPort.Focus();
                return;
            }
            // On a modal form, setting DialogResult closes it and makes ShowDialog return this
            // value.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblIPAddress = new Label();
            ipAddressEntry = new IPAddressEntry();
            lblNetmask = new Label();
            netmaskEntry = new IPAddressEntry();
            lblGateway = new Label();
            gatewayEntry = new IPAddressEntry();
            lblMACAddress = new Label();
            tbMACAddress = new TextBox();
            lbTCPPort = new Label();
            tbTCPPort = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // lblIPAddress
            // 
            lblIPAddress.AutoSize = true;
            lblIPAddress.Location = new System.Drawing.Point(22, 16);
            lblIPAddress.Name = "lblIPAddress";
            lblIPAddress.Size = new System.Drawing.Size(58, 13);
            lblIPAddress.TabIndex = 0;
            lblIPAddress.Text = "IP Address";
            // 
            // ipAddressEntry
            // 
            ipAddressEntry.Location = new System.Drawing.Point(116, 13);
            ipAddressEntry.Name = "ipAddressEntry";
            ipAddressEntry.Size = new System.Drawing.Size(207, 31);
            ipAddressEntry.TabIndex = 1;
            // 
            // lblNetmask
            // 
            lblNetmask.AutoSize = true;
            lblNetmask.Location = new System.Drawing.Point(22, 56);
            lblNetmask.Name = "lblNetmask";
            lblNetmask.Size = new System.Drawing.Size(48, 13);
            lblNetmask.TabIndex = 2;
            lblNetmask.Text = "Netmask";
            // 
            // netmaskEntry
            // 
            netmaskEntry.Location = new System.Drawing.Point(116, 53);
            netmaskEntry.Name = "netmaskEntry";
            netmaskEntry.Size = new System.Drawing.Size(207, 31);
            netmaskEntry.TabIndex = 3;
            // 
            // lblGateway
            // 
            lblGateway.AutoSize = true;
            lblGateway.Location = new System.Drawing.Point(22, 96);
            lblGateway.Name = "lblGateway";
            lblGateway.Size = new System.Drawing.Size(49, 13);
            lblGateway.TabIndex = 4;
            lblGateway.Text = "Gateway";
            // 
            // gatewayEntry
            // 
            gatewayEntry.Location = new System.Drawing.Point(116, 93);
            gatewayEntry.Name = "gatewayEntry";
            gatewayEntry.Size = new System.Drawing.Size(207, 31);
            gatewayEntry.TabIndex = 5;
            // 
            // lblMACAddress
            // 
            lblMACAddress.AutoSize = true;
            lblMACAddress.Location = new System.Drawing.Point(22, 136);
            lblMACAddress.Name = "lblMACAddress";
            lblMACAddress.Size = new System.Drawing.Size(71, 13);
            lblMACAddress.TabIndex = 6;
            lblMACAddress.Text = "MAC Address";
            // 
            // tbMACAddress
            // 
            tbMACAddress.Location = new System.Drawing.Point(116, 133);
            tbMACAddress.Name = "tbMACAddress";
            tbMACAddress.ReadOnly = true;
            tbMACAddress.Size = new System.Drawing.Size(121, 20);
            tbMACAddress.TabIndex = 7;
            // 
            // lbTCPPort
            // 
            lbTCPPort.AutoSize = true;
            lbTCPPort.Location = new System.Drawing.Point(22, 170);
            lbTCPPort.Name = "lbTCPPort";
            lbTCPPort.Size = new System.Drawing.Size(50, 13);
            lbTCPPort.TabIndex = 8;
            lbTCPPort.Text = "TCP Port";
            // 
            // tbTCPPort
            // 
            tbTCPPort.Location = new System.Drawing.Point(116, 167);
            tbTCPPort.Name = "tbTCPPort";
            tbTCPPort.Size = new System.Drawing.Size(100, 20);
            tbTCPPort.TabIndex = 9;
            tbTCPPort.KeyPress += WiFiUpdate.tbTCPPort_KeyPress;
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
            // IPAddressUpdate
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(349, 256);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(tbTCPPort);
            Controls.Add(lbTCPPort);
            Controls.Add(tbMACAddress);
            Controls.Add(lblMACAddress);
            Controls.Add(gatewayEntry);
            Controls.Add(lblGateway);
            Controls.Add(netmaskEntry);
            Controls.Add(lblNetmask);
            Controls.Add(ipAddressEntry);
            Controls.Add(lblIPAddress);
            Name = "IPAddressUpdate";
            Text = "IP Address";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
