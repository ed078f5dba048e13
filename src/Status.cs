/*
 * Shows a status dialog built from values passed to the constructor: radio and RFID processor
 * status text, current temperatures, the radio's peak-temperature record, RED5 health counters,
 * and Ethernet and WiFi details. The constructor builds the controls first, then fills the labels,
 * and hides the Ethernet or WiFi group box when its data says unavailable. A hidden Clear History
 * button appears only after Alt+C. Clicking it blanks the history labels and sets a flag that
 * isClearTemperatureHistory reports to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalriDor
{
    public class Status : Form
    {
        /// <summary>
        /// Starts false and becomes true only through the Clear History click; nothing sets it
        /// back, so once set it stays set for this form instance.
        /// </summary>
        private bool bClearTemperatureHistory;

        private System.ComponentModel.IContainer components = null;
        private Label lbRadioStatus;
        private Label lbRFIDProcessorStatus;
        private Label lbRadioStatusValue;
        private Label lbRFIDProcessorStatusValue;
        private Button btnClose;
        private Label lblIPAvailableLbl;
        private Label lblIPAddressLbl;
        private Label lblGatewayLbl;
        private Label lblNetMaskLbl;
        private GroupBox gbIPInfo;
        private Label lblMACAddress;
        private Label lblGateway;
        private Label lblNetmask;
        private Label lblIPAddress;
        private Label lblMACAddressLbl;
        private Label lblEthernetAvailable;
        private Label lblTCPPort;
        private Label lblTCPPortLbl;
        private Label lblRFIDProcessorTemperature;
        private Label lblBoardTemperature;
        private Label lblRFIDTemperatureValue;
        private Label lblBoardTemperatureValue;
        private GroupBox gbTempHistory;
        private Label lblReadTimingAtRadioMaxTempValue;
        private Label lblPowerAtRadioMaxTempValue;
        private Label lblAmbientAtRadioMaxTempValue;
        private Label lblRadioMaxTempValue;
        private Label lblReadTimingAtRadioMaxTemp;
        private Label lblPowerAtRadioMaxTemp;
        private Label lblAmbientAtRadioMaxTemp;
        private Label lblRadioMaxTemp;
        private Button btnClearTemperatureStats;
        private GroupBox gbRed5Health;
        private Label lblReconnectionsValue;
        private Label lblReconnections;
        private GroupBox gbWiFiInfo;
        private Label label7;
        private Label label6;
        private Label lblWiFiTCPPort;
        private Label label3;
        private Label lblWiFiAddress;
        private Label label5;
        private Label lblWiFiAvailableLbl;
        private Label lblWiFiAvailable;
        private Label lblWiFINetwork;
        private Label lblWiFiMode;
        private Label lblUnexpectedResetsValue;
        private Label lblUnexpectedResets;

        public Status(
            string sRadioStatus,
            string sRFIDStatus,
            string sRFIDProcessor,
            int nRadioTemperature,
            int nBoardTemperature,
            int nRadioMaxTemperature,
            int nAmbientTemperatureAtRadioMaxTemp,
            int nPowerAtRadioMaxTemp,
            int nReadTimingAtRadioMaxTemp,
            int nRed5SanityCorrections,
            int nRed5UnrequestedResets,
            IPData ipData,
            WiFiData wiFiData)
        {
            // Must run first, because every label and button field is null until it is created
            // here.
            InitializeComponent();

            bClearTemperatureHistory = false;

            lbRadioStatusValue.Text = sRadioStatus;
            lbRFIDProcessorStatusValue.Text = sRFIDProcessor;

            // Hide this button until needed
            btnClearTemperatureStats.Visible = false;
            // The button is also disabled so it cannot be clicked while hidden; Status_KeyDown is
            // the only code that shows and enables it.
            btnClearTemperatureStats.Enabled = false;

            lblRFIDTemperatureValue.Text = formatDegreesCAndF(nRadioTemperature);
            lblBoardTemperatureValue.Text = formatDegreesCAndF(nBoardTemperature);
            lblReconnectionsValue.Text = nRed5SanityCorrections.ToString();
            lblUnexpectedResetsValue.Text = nRed5UnrequestedResets.ToString();

            // A zero in either the peak or the ambient value counts as no history, and all four
            // history labels show "?". A real reading of 0°C would therefore also show as unknown.
            if(nRadioMaxTemperature != 0 && nAmbientTemperatureAtRadioMaxTemp != 0)
            {
                lblRadioMaxTempValue.Text = formatDegreesCAndF(nRadioMaxTemperature);
                lblAmbientAtRadioMaxTempValue.Text = formatDegreesCAndF(nAmbientTemperatureAtRadioMaxTemp);
                // Integer division truncates toward zero, so 275 shows "27 dBM" and -5 shows "0
                // dBM".
                lblPowerAtRadioMaxTempValue.Text = (nPowerAtRadioMaxTemp / 10).ToString() + " dBM";
                // Converting to decimal before dividing keeps the fraction: 1250 becomes 1.25 and
                // shows "1.25 S", where int division would give 1.
                decimal tempTime = nReadTimingAtRadioMaxTemp;
                tempTime = tempTime / 1000;
                lblReadTimingAtRadioMaxTempValue.Text = tempTime.ToString() + " S";
            }
            else
            {
                lblRadioMaxTempValue.Text = "?";
                lblAmbientAtRadioMaxTempValue.Text = "?";
                lblPowerAtRadioMaxTempValue.Text = "?";
                lblReadTimingAtRadioMaxTempValue.Text = "?";
            }

            // When Ethernet is unavailable, only the Yes/No label changes and the whole group box
            // is hidden, so its labels keep their designer defaults.
            if (ipData.bIsIPAvailable)
            {
                lblEthernetAvailable.Text = "Yes";
                gbIPInfo.Visible = true;
                lblIPAddress.Text = ipData.ipAddress;
                lblTCPPort.Text = ipData.nTCPPort.ToString();
                lblNetmask.Text = ipData.ipNetmask;
                lblGateway.Text = ipData.ipGateway;
                lblMACAddress.Text = ipData.ipMACAddress;
            }
            else
            {
                lblEthernetAvailable.Text = "No";
                gbIPInfo.Visible = false;
            }

            if (wiFiData.bIsWiFiAvailable)
            {
                lblWiFiAvailable.Text = "Yes";
                gbWiFiInfo.Visible = true;
                lblWiFiAddress.Text = wiFiData.wifiAddress;
                lblWiFiTCPPort.Text = wiFiData.nTCPPort.ToString();
                // Mode 0 shows "Access Point"; every other value shows "Station".
                if(wiFiData.wifiMode == 0)
                {
                    lblWiFiMode.Text = "Access Point";
                }
                else
                {
                    lblWiFiMode.Text = "Station";
                }
                lblWiFINetwork.Text = wiFiData.wifiNetworkName;
            }
            else
            {
                lblWiFiAvailable.Text = "No";
                gbWiFiInfo.Visible = false;
            }
        }

        /// <summary>
        /// Multiplies before dividing so integer math stays close: 25 gives 225/5 = 45, plus 32 =
        /// 77, so the text is "25°C (77°F)". Division truncates toward zero, so -7 gives -63/5 =
        /// -12, plus 32 = 20.
        /// </summary>
        private string formatDegreesCAndF(int nDegreesC)
        {
            return string.Format("{0}°C", nDegreesC) + " (" + string.Format("{0}°F", nDegreesC * 9 / 5 + 32) + ")";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and makes ShowDialog
            // return OK.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnClearTemperatureStats_Click(object sender, EventArgs e)
        {
            lblRadioMaxTempValue.Text = "?";
            lblAmbientAtRadioMaxTempValue.Text = "?";
            lblPowerAtRadioMaxTempValue.Text = "?";
            lblReadTimingAtRadioMaxTempValue.Text = "?";
            // Only the display and this flag change here; the stored history is left alone, and
            // isClearTemperatureHistory reports the request.
            bClearTemperatureHistory = true;
            return;
        }

        public bool isClearTemperatureHistory()
        {
            return bClearTemperatureHistory;
        }

        private void Status_KeyDown(object sender, KeyEventArgs e)
        {
            // The A–Z range always holds when KeyCode is C, so in effect only Alt+C matches.
            // KeyPreview lets the form see this key whichever control has focus.
            if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z && e.Alt && e.KeyCode == Keys.C)
            {
                btnClearTemperatureStats.Visible = true;
                btnClearTemperatureStats.Enabled = true;
                // Marking the key handled stops it from reaching the focused control.
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control, puts labels into their group boxes, and wires the
        /// Close, Clear History and KeyDown handlers. Layout is suspended during setup and resumed
        /// at the end, so it is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbRadioStatus = new Label();
            this.lbRFIDProcessorStatus = new Label();
            this.lbRadioStatusValue = new Label();
            this.lbRFIDProcessorStatusValue = new Label();
            this.btnClose = new Button();
            this.lblIPAvailableLbl = new Label();
            this.lblIPAddressLbl = new Label();
            this.lblGatewayLbl = new Label();
            this.lblNetMaskLbl = new Label();
            this.gbIPInfo = new GroupBox();
            this.lblTCPPort = new Label();
            this.lblTCPPortLbl = new Label();
            this.lblMACAddress = new Label();
            this.lblGateway = new Label();
            this.lblNetmask = new Label();
            this.lblIPAddress = new Label();
            this.lblMACAddressLbl = new Label();
            this.lblEthernetAvailable = new Label();
            this.lblRFIDProcessorTemperature = new Label();
            this.lblBoardTemperature = new Label();
            this.lblRFIDTemperatureValue = new Label();
            this.lblBoardTemperatureValue = new Label();
            this.gbTempHistory = new GroupBox();
            this.btnClearTemperatureStats = new Button();
            this.lblReadTimingAtRadioMaxTempValue = new Label();
            this.lblPowerAtRadioMaxTempValue = new Label();
            this.lblAmbientAtRadioMaxTempValue = new Label();
            this.lblRadioMaxTempValue = new Label();
            this.lblReadTimingAtRadioMaxTemp = new Label();
            this.lblPowerAtRadioMaxTemp = new Label();
            this.lblAmbientAtRadioMaxTemp = new Label();
            this.lblRadioMaxTemp = new Label();
            this.gbRed5Health = new GroupBox();
            this.lblReconnectionsValue = new Label();
            this.lblReconnections = new Label();
            this.gbWiFiInfo = new GroupBox();
            this.lblWiFINetwork = new Label();
            this.lblWiFiMode = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.lblWiFiTCPPort = new Label();
            this.label3 = new Label();
            this.lblWiFiAddress = new Label();
            this.label5 = new Label();
            this.lblWiFiAvailableLbl = new Label();
            this.lblWiFiAvailable = new Label();
            this.lblUnexpectedResets = new Label();
            this.lblUnexpectedResetsValue = new Label();
            this.gbIPInfo.SuspendLayout();
            this.gbTempHistory.SuspendLayout();
            this.gbRed5Health.SuspendLayout();
            this.gbWiFiInfo.SuspendLayout();
            this.SuspendLayout();
            //
            // lbRadioStatus
            //
            this.lbRadioStatus.AutoSize = true;
            this.lbRadioStatus.Location = new Point(30, 8);
            this.lbRadioStatus.Name = "lbRadioStatus";
            this.lbRadioStatus.Size = new Size(35, 13);
            this.lbRadioStatus.TabIndex = 0;
            this.lbRadioStatus.Text = "Radio";
            //
            // lbRFIDProcessorStatus
            //
            this.lbRFIDProcessorStatus.AutoSize = true;
            this.lbRFIDProcessorStatus.Location = new Point(34, 32);
            this.lbRFIDProcessorStatus.Name = "lbRFIDProcessorStatus";
            this.lbRFIDProcessorStatus.Size = new Size(82, 13);
            this.lbRFIDProcessorStatus.TabIndex = 1;
            this.lbRFIDProcessorStatus.Text = "RFID Processor";
            //
            // lbRadioStatusValue
            //
            this.lbRadioStatusValue.AutoSize = true;
            this.lbRadioStatusValue.Location = new Point(168, 8);
            this.lbRadioStatusValue.Name = "lbRadioStatusValue";
            this.lbRadioStatusValue.Size = new Size(13, 13);
            this.lbRadioStatusValue.TabIndex = 2;
            this.lbRadioStatusValue.Text = "?";
            //
            // lbRFIDProcessorStatusValue
            //
            this.lbRFIDProcessorStatusValue.AutoSize = true;
            this.lbRFIDProcessorStatusValue.Location = new Point(168, 32);
            this.lbRFIDProcessorStatusValue.Name = "lbRFIDProcessorStatusValue";
            this.lbRFIDProcessorStatusValue.Size = new Size(13, 13);
            this.lbRFIDProcessorStatusValue.TabIndex = 3;
            this.lbRFIDProcessorStatusValue.Text = "?";
            //
            // btnClose
            //
            this.btnClose.Location = new Point(129, 553);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // lblIPAvailableLbl
            //
            this.lblIPAvailableLbl.AutoSize = true;
            this.lblIPAvailableLbl.Location = new Point(35, 333);
            this.lblIPAvailableLbl.Name = "lblIPAvailableLbl";
            this.lblIPAvailableLbl.Size = new Size(93, 13);
            this.lblIPAvailableLbl.TabIndex = 6;
            this.lblIPAvailableLbl.Text = "Ethernet Available";
            //
            // lblIPAddressLbl
            //
            this.lblIPAddressLbl.AutoSize = true;
            this.lblIPAddressLbl.Location = new Point(22, 16);
            this.lblIPAddressLbl.Name = "lblIPAddressLbl";
            this.lblIPAddressLbl.Size = new Size(58, 13);
            this.lblIPAddressLbl.TabIndex = 7;
            this.lblIPAddressLbl.Text = "IP Address";
            //
            // lblGatewayLbl
            //
            this.lblGatewayLbl.AutoSize = true;
            this.lblGatewayLbl.Location = new Point(21, 55);
            this.lblGatewayLbl.Name = "lblGatewayLbl";
            this.lblGatewayLbl.Size = new Size(49, 13);
            this.lblGatewayLbl.TabIndex = 8;
            this.lblGatewayLbl.Text = "Gateway";
            //
            // lblNetMaskLbl
            //
            this.lblNetMaskLbl.AutoSize = true;
            this.lblNetMaskLbl.Location = new Point(21, 42);
            this.lblNetMaskLbl.Name = "lblNetMaskLbl";
            this.lblNetMaskLbl.Size = new Size(49, 13);
            this.lblNetMaskLbl.TabIndex = 9;
            this.lblNetMaskLbl.Text = "Netmask";
            //
            // gbIPInfo
            //
            this.gbIPInfo.Controls.Add(this.lblTCPPort);
            this.gbIPInfo.Controls.Add(this.lblTCPPortLbl);
            this.gbIPInfo.Controls.Add(this.lblMACAddress);
            this.gbIPInfo.Controls.Add(this.lblGateway);
            this.gbIPInfo.Controls.Add(this.lblNetmask);
            this.gbIPInfo.Controls.Add(this.lblIPAddress);
            this.gbIPInfo.Controls.Add(this.lblMACAddressLbl);
            this.gbIPInfo.Controls.Add(this.lblIPAddressLbl);
            this.gbIPInfo.Controls.Add(this.lblGatewayLbl);
            this.gbIPInfo.Controls.Add(this.lblNetMaskLbl);
            this.gbIPInfo.Location = new Point(41, 376);
            this.gbIPInfo.Name = "gbIPInfo";
            this.gbIPInfo.Size = new Size(244, 90);
            this.gbIPInfo.TabIndex = 10;
            this.gbIPInfo.TabStop = false;
            this.gbIPInfo.Text = "Ethernet Information";
            //
            // lblTCPPort
            //
            this.lblTCPPort.AutoSize = true;
            this.lblTCPPort.Location = new Point(108, 29);
            this.lblTCPPort.Name = "lblTCPPort";
            this.lblTCPPort.Size = new Size(13, 13);
            this.lblTCPPort.TabIndex = 16;
            this.lblTCPPort.Text = "0";
            //
            // lblTCPPortLbl
            //
            this.lblTCPPortLbl.AutoSize = true;
            this.lblTCPPortLbl.Location = new Point(21, 29);
            this.lblTCPPortLbl.Name = "lblTCPPortLbl";
            this.lblTCPPortLbl.Size = new Size(50, 13);
            this.lblTCPPortLbl.TabIndex = 15;
            this.lblTCPPortLbl.Text = "TCP Port";
            //
            // lblMACAddress
            //
            this.lblMACAddress.AutoSize = true;
            this.lblMACAddress.Location = new Point(107, 68);
            this.lblMACAddress.Name = "lblMACAddress";
            this.lblMACAddress.Size = new Size(94, 13);
            this.lblMACAddress.TabIndex = 14;
            this.lblMACAddress.Text = "00:00:00:00:00:00";
            //
            // lblGateway
            //
            this.lblGateway.AutoSize = true;
            this.lblGateway.Location = new Point(108, 55);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Size = new Size(40, 13);
            this.lblGateway.TabIndex = 13;
            this.lblGateway.Text = "0.0.0.0";
            //
            // lblNetmask
            //
            this.lblNetmask.AutoSize = true;
            this.lblNetmask.Location = new Point(107, 42);
            this.lblNetmask.Name = "lblNetmask";
            this.lblNetmask.Size = new Size(76, 13);
            this.lblNetmask.TabIndex = 12;
            this.lblNetmask.Text = "255.255.255.0";
            //
            // lblIPAddress
            //
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new Point(107, 16);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new Size(40, 13);
            this.lblIPAddress.TabIndex = 11;
            this.lblIPAddress.Text = "0.0.0.0";
            //
            // lblMACAddressLbl
            //
            this.lblMACAddressLbl.AutoSize = true;
            this.lblMACAddressLbl.Location = new Point(22, 68);
            this.lblMACAddressLbl.Name = "lblMACAddressLbl";
            this.lblMACAddressLbl.Size = new Size(71, 13);
            this.lblMACAddressLbl.TabIndex = 10;
            this.lblMACAddressLbl.Text = "MAC Address";
            //
            // lblEthernetAvailable
            //
            this.lblEthernetAvailable.AutoSize = true;
            this.lblEthernetAvailable.Location = new Point(168, 333);
            this.lblEthernetAvailable.Name = "lblEthernetAvailable";
            this.lblEthernetAvailable.Size = new Size(21, 13);
            this.lblEthernetAvailable.TabIndex = 5;
            this.lblEthernetAvailable.Text = "No";
            //
            // lblRFIDProcessorTemperature
            //
            this.lblRFIDProcessorTemperature.AutoSize = true;
            this.lblRFIDProcessorTemperature.Location = new Point(33, 112);
            this.lblRFIDProcessorTemperature.Name = "lblRFIDProcessorTemperature";
            this.lblRFIDProcessorTemperature.Size = new Size(95, 13);
            this.lblRFIDProcessorTemperature.TabIndex = 11;
            this.lblRFIDProcessorTemperature.Text = "RFID Temperature";
            //
            // lblBoardTemperature
            //
            this.lblBoardTemperature.AutoSize = true;
            this.lblBoardTemperature.Location = new Point(32, 138);
            this.lblBoardTemperature.Name = "lblBoardTemperature";
            this.lblBoardTemperature.Size = new Size(98, 13);
            this.lblBoardTemperature.TabIndex = 12;
            this.lblBoardTemperature.Text = "Board Temperature";
            //
            // lblRFIDTemperatureValue
            //
            this.lblRFIDTemperatureValue.AutoSize = true;
            this.lblRFIDTemperatureValue.Location = new Point(166, 112);
            this.lblRFIDTemperatureValue.Name = "lblRFIDTemperatureValue";
            this.lblRFIDTemperatureValue.Size = new Size(13, 13);
            this.lblRFIDTemperatureValue.TabIndex = 13;
            this.lblRFIDTemperatureValue.Text = "?";
            //
            // lblBoardTemperatureValue
            //
            this.lblBoardTemperatureValue.AutoSize = true;
            this.lblBoardTemperatureValue.Location = new Point(166, 138);
            this.lblBoardTemperatureValue.Name = "lblBoardTemperatureValue";
            this.lblBoardTemperatureValue.Size = new Size(13, 13);
            this.lblBoardTemperatureValue.TabIndex = 14;
            this.lblBoardTemperatureValue.Text = "?";
            //
            // gbTempHistory
            //
            this.gbTempHistory.Controls.Add(this.btnClearTemperatureStats);
            this.gbTempHistory.Controls.Add(this.lblReadTimingAtRadioMaxTempValue);
            this.gbTempHistory.Controls.Add(this.lblPowerAtRadioMaxTempValue);
            this.gbTempHistory.Controls.Add(this.lblAmbientAtRadioMaxTempValue);
            this.gbTempHistory.Controls.Add(this.lblRadioMaxTempValue);
            this.gbTempHistory.Controls.Add(this.lblReadTimingAtRadioMaxTemp);
            this.gbTempHistory.Controls.Add(this.lblPowerAtRadioMaxTemp);
            this.gbTempHistory.Controls.Add(this.lblAmbientAtRadioMaxTemp);
            this.gbTempHistory.Controls.Add(this.lblRadioMaxTemp);
            this.gbTempHistory.Location = new Point(37, 166);
            this.gbTempHistory.Name = "gbTempHistory";
            this.gbTempHistory.Size = new Size(243, 145);
            this.gbTempHistory.TabIndex = 15;
            this.gbTempHistory.TabStop = false;
            this.gbTempHistory.Text = "Temperature History";
            //
            // btnClearTemperatureStats
            //
            this.btnClearTemperatureStats.Location = new Point(88, 116);
            this.btnClearTemperatureStats.Name = "btnClearTemperatureStats";
            this.btnClearTemperatureStats.Size = new Size(75, 23);
            this.btnClearTemperatureStats.TabIndex = 8;
            this.btnClearTemperatureStats.Text = "Clear History";
            this.btnClearTemperatureStats.UseVisualStyleBackColor = true;
            this.btnClearTemperatureStats.Click += new EventHandler(this.btnClearTemperatureStats_Click);
            //
            // lblReadTimingAtRadioMaxTempValue
            //
            this.lblReadTimingAtRadioMaxTempValue.AutoSize = true;
            this.lblReadTimingAtRadioMaxTempValue.Location = new Point(150, 85);
            this.lblReadTimingAtRadioMaxTempValue.Name = "lblReadTimingAtRadioMaxTempValue";
            this.lblReadTimingAtRadioMaxTempValue.Size = new Size(13, 13);
            this.lblReadTimingAtRadioMaxTempValue.TabIndex = 7;
            this.lblReadTimingAtRadioMaxTempValue.Text = "?";
            //
            // lblPowerAtRadioMaxTempValue
            //
            this.lblPowerAtRadioMaxTempValue.AutoSize = true;
            this.lblPowerAtRadioMaxTempValue.Location = new Point(150, 63);
            this.lblPowerAtRadioMaxTempValue.Name = "lblPowerAtRadioMaxTempValue";
            this.lblPowerAtRadioMaxTempValue.Size = new Size(13, 13);
            this.lblPowerAtRadioMaxTempValue.TabIndex = 6;
            this.lblPowerAtRadioMaxTempValue.Text = "?";
            //
            // lblAmbientAtRadioMaxTempValue
            //
            this.lblAmbientAtRadioMaxTempValue.AutoSize = true;
            this.lblAmbientAtRadioMaxTempValue.Location = new Point(150, 41);
            this.lblAmbientAtRadioMaxTempValue.Name = "lblAmbientAtRadioMaxTempValue";
            this.lblAmbientAtRadioMaxTempValue.Size = new Size(13, 13);
            this.lblAmbientAtRadioMaxTempValue.TabIndex = 5;
            this.lblAmbientAtRadioMaxTempValue.Text = "?";
            //
            // lblRadioMaxTempValue
            //
            this.lblRadioMaxTempValue.AutoSize = true;
            this.lblRadioMaxTempValue.Location = new Point(150, 20);
            this.lblRadioMaxTempValue.Name = "lblRadioMaxTempValue";
            this.lblRadioMaxTempValue.Size = new Size(13, 13);
            this.lblRadioMaxTempValue.TabIndex = 4;
            this.lblRadioMaxTempValue.Text = "?";
            //
            // lblReadTimingAtRadioMaxTemp
            //
            this.lblReadTimingAtRadioMaxTemp.AutoSize = true;
            this.lblReadTimingAtRadioMaxTemp.Location = new Point(24, 85);
            this.lblReadTimingAtRadioMaxTemp.Name = "lblReadTimingAtRadioMaxTemp";
            this.lblReadTimingAtRadioMaxTemp.Size = new Size(67, 13);
            this.lblReadTimingAtRadioMaxTemp.TabIndex = 3;
            this.lblReadTimingAtRadioMaxTemp.Text = "Read Timing";
            //
            // lblPowerAtRadioMaxTemp
            //
            this.lblPowerAtRadioMaxTemp.AutoSize = true;
            this.lblPowerAtRadioMaxTemp.Location = new Point(24, 63);
            this.lblPowerAtRadioMaxTemp.Name = "lblPowerAtRadioMaxTemp";
            this.lblPowerAtRadioMaxTemp.Size = new Size(37, 13);
            this.lblPowerAtRadioMaxTemp.TabIndex = 2;
            this.lblPowerAtRadioMaxTemp.Text = "Power";
            //
            // lblAmbientAtRadioMaxTemp
            //
            this.lblAmbientAtRadioMaxTemp.AutoSize = true;
            this.lblAmbientAtRadioMaxTemp.Location = new Point(24, 41);
            this.lblAmbientAtRadioMaxTemp.Name = "lblAmbientAtRadioMaxTemp";
            this.lblAmbientAtRadioMaxTemp.Size = new Size(108, 13);
            this.lblAmbientAtRadioMaxTemp.TabIndex = 1;
            this.lblAmbientAtRadioMaxTemp.Text = "Ambient Temperature";
            //
            // lblRadioMaxTemp
            //
            this.lblRadioMaxTemp.AutoSize = true;
            this.lblRadioMaxTemp.Location = new Point(24, 20);
            this.lblRadioMaxTemp.Name = "lblRadioMaxTemp";
            this.lblRadioMaxTemp.Size = new Size(88, 13);
            this.lblRadioMaxTemp.TabIndex = 0;
            this.lblRadioMaxTemp.Text = "Radio Max Temp";
            //
            // gbRed5Health
            //
            this.gbRed5Health.Controls.Add(this.lblUnexpectedResetsValue);
            this.gbRed5Health.Controls.Add(this.lblUnexpectedResets);
            this.gbRed5Health.Controls.Add(this.lblReconnectionsValue);
            this.gbRed5Health.Controls.Add(this.lblReconnections);
            this.gbRed5Health.Location = new Point(33, 57);
            this.gbRed5Health.Name = "gbRed5Health";
            this.gbRed5Health.Size = new Size(244, 52);
            this.gbRed5Health.TabIndex = 16;
            this.gbRed5Health.TabStop = false;
            this.gbRed5Health.Text = "RED5 Health";
            //
            // lblReconnectionsValue
            //
            this.lblReconnectionsValue.AutoSize = true;
            this.lblReconnectionsValue.Location = new Point(151, 16);
            this.lblReconnectionsValue.Name = "lblReconnectionsValue";
            this.lblReconnectionsValue.Size = new Size(13, 13);
            this.lblReconnectionsValue.TabIndex = 1;
            this.lblReconnectionsValue.Text = "?";
            //
            // lblReconnections
            //
            this.lblReconnections.AutoSize = true;
            this.lblReconnections.Location = new Point(22, 16);
            this.lblReconnections.Name = "lblReconnections";
            this.lblReconnections.Size = new Size(117, 13);
            this.lblReconnections.TabIndex = 0;
            this.lblReconnections.Text = "Reconnection attempts";
            //
            // gbWiFiInfo
            //
            this.gbWiFiInfo.Controls.Add(this.lblWiFINetwork);
            this.gbWiFiInfo.Controls.Add(this.lblWiFiMode);
            this.gbWiFiInfo.Controls.Add(this.label7);
            this.gbWiFiInfo.Controls.Add(this.label6);
            this.gbWiFiInfo.Controls.Add(this.lblWiFiTCPPort);
            this.gbWiFiInfo.Controls.Add(this.label3);
            this.gbWiFiInfo.Controls.Add(this.lblWiFiAddress);
            this.gbWiFiInfo.Controls.Add(this.label5);
            this.gbWiFiInfo.Location = new Point(38, 470);
            this.gbWiFiInfo.Name = "gbWiFiInfo";
            this.gbWiFiInfo.Size = new Size(244, 77);
            this.gbWiFiInfo.TabIndex = 20;
            this.gbWiFiInfo.TabStop = false;
            this.gbWiFiInfo.Text = "WiFi Information";
            //
            // lblWiFINetwork
            //
            this.lblWiFINetwork.AutoSize = true;
            this.lblWiFINetwork.Location = new Point(105, 55);
            this.lblWiFINetwork.Name = "lblWiFINetwork";
            this.lblWiFINetwork.Size = new Size(33, 13);
            this.lblWiFINetwork.TabIndex = 24;
            this.lblWiFINetwork.Text = "None";
            //
            // lblWiFiMode
            //
            this.lblWiFiMode.AutoSize = true;
            this.lblWiFiMode.Location = new Point(105, 42);
            this.lblWiFiMode.Name = "lblWiFiMode";
            this.lblWiFiMode.Size = new Size(40, 13);
            this.lblWiFiMode.TabIndex = 23;
            this.lblWiFiMode.Text = "Station";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new Point(25, 55);
            this.label7.Name = "label7";
            this.label7.Size = new Size(47, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "Network";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new Point(25, 42);
            this.label6.Name = "label6";
            this.label6.Size = new Size(34, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Mode";
            //
            // lblWiFiTCPPort
            //
            this.lblWiFiTCPPort.AutoSize = true;
            this.lblWiFiTCPPort.Location = new Point(104, 29);
            this.lblWiFiTCPPort.Name = "lblWiFiTCPPort";
            this.lblWiFiTCPPort.Size = new Size(13, 13);
            this.lblWiFiTCPPort.TabIndex = 20;
            this.lblWiFiTCPPort.Text = "0";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(24, 29);
            this.label3.Name = "label3";
            this.label3.Size = new Size(50, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "TCP Port";
            //
            // lblWiFiAddress
            //
            this.lblWiFiAddress.AutoSize = true;
            this.lblWiFiAddress.Location = new Point(105, 16);
            this.lblWiFiAddress.Name = "lblWiFiAddress";
            this.lblWiFiAddress.Size = new Size(40, 13);
            this.lblWiFiAddress.TabIndex = 18;
            this.lblWiFiAddress.Text = "0.0.0.0";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new Point(25, 16);
            this.label5.Name = "label5";
            this.label5.Size = new Size(58, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "IP Address";
            //
            // lblWiFiAvailableLbl
            //
            this.lblWiFiAvailableLbl.AutoSize = true;
            this.lblWiFiAvailableLbl.Location = new Point(38, 360);
            this.lblWiFiAvailableLbl.Name = "lblWiFiAvailableLbl";
            this.lblWiFiAvailableLbl.Size = new Size(74, 13);
            this.lblWiFiAvailableLbl.TabIndex = 21;
            this.lblWiFiAvailableLbl.Text = "WiFi Available";
            //
            // lblWiFiAvailable
            //
            this.lblWiFiAvailable.AutoSize = true;
            this.lblWiFiAvailable.Location = new Point(168, 360);
            this.lblWiFiAvailable.Name = "lblWiFiAvailable";
            this.lblWiFiAvailable.Size = new Size(21, 13);
            this.lblWiFiAvailable.TabIndex = 22;
            this.lblWiFiAvailable.Text = "No";
            //
            // lblUnexpectedResets
            //
            this.lblUnexpectedResets.AutoSize = true;
            this.lblUnexpectedResets.Location = new Point(22, 29);
            this.lblUnexpectedResets.Name = "lblUnexpectedResets";
            this.lblUnexpectedResets.Size = new Size(96, 13);
            this.lblUnexpectedResets.TabIndex = 2;
            this.lblUnexpectedResets.Text = "Unexpected resets";
            //
            // lblUnexpectedResetsValue
            //
            this.lblUnexpectedResetsValue.AutoSize = true;
            this.lblUnexpectedResetsValue.Location = new Point(151, 29);
            this.lblUnexpectedResetsValue.Name = "lblUnexpectedResetsValue";
            this.lblUnexpectedResetsValue.Size = new Size(13, 13);
            this.lblUnexpectedResetsValue.TabIndex = 3;
            this.lblUnexpectedResetsValue.Text = "?";
            //
            // Status
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(356, 588);
            this.Controls.Add(this.lblWiFiAvailable);
            this.Controls.Add(this.lblWiFiAvailableLbl);
            this.Controls.Add(this.gbWiFiInfo);
            this.Controls.Add(this.gbRed5Health);
            this.Controls.Add(this.gbTempHistory);
            this.Controls.Add(this.lblBoardTemperatureValue);
            this.Controls.Add(this.lblRFIDTemperatureValue);
            this.Controls.Add(this.lblBoardTemperature);
            this.Controls.Add(this.lblRFIDProcessorTemperature);
            this.Controls.Add(this.gbIPInfo);
            this.Controls.Add(this.lblIPAvailableLbl);
            this.Controls.Add(this.lblEthernetAvailable);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lbRFIDProcessorStatusValue);
            this.Controls.Add(this.lbRadioStatusValue);
            this.Controls.Add(this.lbRFIDProcessorStatus);
            this.Controls.Add(this.lbRadioStatus);
            this.KeyPreview = true;
            this.Name = "Status";
            this.Text = "Status";
            this.KeyDown += new KeyEventHandler(this.Status_KeyDown);
            this.gbIPInfo.ResumeLayout(false);
            this.gbIPInfo.PerformLayout();
            this.gbTempHistory.ResumeLayout(false);
            this.gbTempHistory.PerformLayout();
            this.gbRed5Health.ResumeLayout(false);
            this.gbRed5Health.PerformLayout();
            this.gbWiFiInfo.ResumeLayout(false);
            this.gbWiFiInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
