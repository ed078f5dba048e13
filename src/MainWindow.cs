/*
 * Talks to a reader over an open serial port or a TCPSender and caches its settings in
 * readerValues. Connecting clears the cache and starts timerStartup, which sends one "get" per
 * tick through commWriteLine without waiting for replies. timerRead polls whichever link is open,
 * passes each raw chunk first to the open dialog's SetText and then to SetText here. That SetText
 * rebuilds whole lines: "get" replies fill the cache and "tag" lines update the last-tag labels.
 * The button handlers build their dialogs from the cache, send "set" commands for what changed,
 * and restart the query so the cache is refilled.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace RalriDor
{
    /// <summary>
    /// Connects to a reader over serial or TCP, reads its values and opens every dialog with
    /// them. Replies are "get name value", "ack name" or "nack"; tag reads arrive unasked as
    /// "tag formatID hexdata".
    /// </summary>
    public partial class MainWindow : Form
    {
        /// <summary>
        /// One "get" goes out per startup tick, in this order.
        /// </summary>
        private static readonly string[] sQueryNames = {
            "model", "serial_number", "hw_revision", "board_revision", "fw_revision", "fw_build",
            "optional_features", "radio_type", "radio_fw", "osdp_installation_mode", "osdp_in_use",
            "rf_testing_allowed", "debug_level", "rf_power", "facility_codes",
            "radio_status", "rfid_status", "rfid_processor", "radio_temperature", "board_temperature",
            "radio_max_temperature", "ambient_at_max_temperature", "power_at_max_temperature",
            "read_timing_at_max_temperature", "sanity_corrections", "unrequested_resets",
            "ip_available", "ip_address", "ip_netmask", "ip_gateway", "ip_mac", "ip_port",
            "wifi_available", "wifi_address", "wifi_network", "wifi_passcode", "wifi_mode", "wifi_port" };

        /// <summary>
        /// Null when no TCP link is open; set by btnConnectTCP_Click and cleared by
        /// btnDisconnect_Click.
        /// </summary>
        private TCPSender tcpSender;
        /// <summary>
        /// Mirrors the state last passed to setConnected.
        /// </summary>
        private bool bConnected;
        /// <summary>
        /// Position in sQueryNames of the next "get" to send; startQuery resets it to 0.
        /// </summary>
        private int nQueryIndex;
        /// <summary>
        /// Text after the last '\n' that has not yet formed a complete line, carried between
        /// timerRead ticks for either link.
        /// </summary>
        private string sSerialDataRemainder;
        /// <summary>
        /// Latest value per name from "get" replies; a repeated reply overwrites the earlier one,
        /// and setConnected empties it.
        /// </summary>
        private Dictionary<string, string> readerValues;
        /// <summary>
        /// One {Name, IP, Port} array per reader, in the same order as the cbReaderIP items, so a
        /// selected index picks its entry.
        /// </summary>
        private List<string[]> readerIPList;
        private AdditionalOptions additionalOptions;
        // SetText of the dialog that is open, or null.
        private Action<string> dialogSetText;

        public MainWindow()
        {
            InitializeComponent();
            // WriteLine ends each command with this CR LF; reading does not use NewLine, because
            // SetText splits the lines itself.
            serialPort1.NewLine = "\r\n";
            sSerialDataRemainder = "";
            readerValues = new Dictionary<string, string>();
            // One for the whole run, so its tag display goes on updating after it closes.
            additionalOptions = new AdditionalOptions();
            // Port names are taken once, at startup; the list is not refreshed afterwards.
            cbSerialPort.Items.AddRange(SerialPort.GetPortNames());
            chkUseFacilityDB.Checked = Properties.Settings.Default.UseFacilityDB;
            btnTagIDs.Visible = chkUseFacilityDB.Checked;
            loadReaderIPList();
            // Disables the reader buttons and empties the cache before anything has been read.
            setConnected(false, "Not connected");
            // Runs for the whole life of the window; a tick does nothing while neither link is
            // open.
            timerRead.Start();
        }

        /// <summary>
        /// Fills the reader list from the ReaderIP.xml that Additional Options keeps.
        /// </summary>
        private void loadReaderIPList()
        {
            // Rebuilt from scratch on each call so that the list and the combo items stay
            // index-aligned.
            readerIPList = new List<string[]>();
            cbReaderIP.Items.Clear();
            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                xmlDocument.Load(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/ReaderIP.xml");
                foreach (XmlNode readerNode in xmlDocument.SelectNodes("/Readers/Reader"))
                {
                    // A Reader node without Name, IP or Port gives a null element here, and the
                    // exception ends the loop; readers added before it are kept.
                    string[] sReader = { readerNode["Name"].InnerText, readerNode["IP"].InnerText, readerNode["Port"].InnerText };
                    readerIPList.Add(sReader);
                    cbReaderIP.Items.Add(sReader[0] + " (" + sReader[1] + ":" + sReader[2] + ")");
                }
            }
            catch (Exception)  // missing or broken file: no readers to offer
            {
            }
            // With no readers SelectedIndex stays -1, which btnConnectTCP_Click treats as nothing
            // to connect to.
            if (0 < cbReaderIP.Items.Count)
            {
                cbReaderIP.SelectedIndex = 0;
            }
        }

        private void setConnected(bool bState, string sStatus)
        {
            bConnected = bState;
            lblConnectionStatus.Text = sStatus;
            btnConnectSerial.Enabled = !bState;
            btnConnectTCP.Enabled = !bState;
            btnDisconnect.Enabled = bState;
            btnReaderInformation.Enabled = bState;
            btnStatus.Enabled = bState;
            btnTagIDs.Enabled = bState;
            btnDefaults.Enabled = bState;
            // Cleared on connect and on disconnect alike, so the dialogs show "?" until fresh
            // replies arrive.
            readerValues.Clear();
            if (bState)
            {
                startQuery();
            }
        }

        private void btnConnectSerial_Click(object sender, EventArgs e)
        {
            try
            {
                // The serial combo is editable, so typed text is used as the port name; an Open
                // failure shows its message and leaves the state unchanged.
                serialPort1.PortName = cbSerialPort.Text;
                serialPort1.Open();
            }
            catch (Exception ex)
            {
                lblConnectionStatus.Text = ex.Message;
                return;
            }
            setConnected(true, "Connected to " + serialPort1.PortName);
        }

        private void btnConnectTCP_Click(object sender, EventArgs e)
        {
            // -1 means no reader is selected.
            if (0 > cbReaderIP.SelectedIndex)
            {
                return;
            }
            string[] sReader = readerIPList[cbReaderIP.SelectedIndex];
            try
            {
                // A non-numeric port in the XML throws inside the same try, so it is reported in
                // the status label like a failed connection.
                tcpSender = new TCPSender(sReader[1], int.Parse(sReader[2]));
            }
            catch (Exception ex)
            {
                lblConnectionStatus.Text = ex.Message;
                return;
            }
            setConnected(true, "Connected to " + sReader[0]);
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            // Both links are closed, since either one may be the open one.
            serialPort1.Close();
            if (null != tcpSender)
            {
                tcpSender.Close();
                tcpSender = null;
            }
            setConnected(false, "Not connected");
        }

        private void commWriteLine(string sData)
        {
            // Serial is used when it is open, and TCP send errors are swallowed, as in the dialogs.
            if (serialPort1.IsOpen)
            {
                serialPort1.WriteLine(sData);
            }
            else if (null != tcpSender)
            {
                try
                {
                    tcpSender.send(sData);
                }
                catch { }
            }
        }

        private void startQuery()
        {
            // Calling this again, for example after a "set", restarts the sequence from the first
            // name.
            nQueryIndex = 0;
            timerStartup.Start();
        }

        private void timerStartup_Tick(object sender, EventArgs e)
        {
            // sQueryNames holds 38 names, so at the 50 ms interval a full run takes about 1.9 s
            // and the 39th tick stops the timer. A dialog opened before then sees "?" for the
            // names not yet answered.
            if (nQueryIndex < sQueryNames.Length)
            {
                commWriteLine("get " + sQueryNames[nQueryIndex]);
                nQueryIndex++;
            }
            else
            {
                timerStartup.Stop();
            }
        }

        /// <summary>
        /// Mono never raises SerialPort.DataReceived, so the open link is polled. While FWUpdate
        /// has closed the port for the bootloader, nothing is read from it.
        /// </summary>
        private void timerRead_Tick(object sender, EventArgs e)
        {
            string sData = "";
            if (serialPort1.IsOpen)
            {
                if (0 < serialPort1.BytesToRead)
                {
                    sData = serialPort1.ReadExisting();
                }
            }
            else if (null != tcpSender)
            {
                sData = tcpSender.ReadExisting();
            }
            if ("" == sData)
            {
                return;
            }
            // The open dialog sees the raw chunk first, and the cache is still updated afterwards,
            // so get replies and tag reads are not lost while a dialog is open.
            if (null != dialogSetText)
            {
                dialogSetText(sData);
            }
            SetText(sData);
        }

        /// <summary>
        /// Only pieces holding '\r' are complete lines; the rest waits for the next chunk.
        /// </summary>
        private void SetText(string text)
        {
            // Example: remainder "get mo" plus chunk "del 900S\r\nget ser" gives the pieces "get
            // model 900S\r" and "get ser". The first is parsed as "get model 900S" and the second
            // becomes the new remainder. A chunk that ends in "\r\n" leaves an empty last piece,
            // so the remainder stays "".
            string sBuffer = sSerialDataRemainder + text;
            sSerialDataRemainder = "";
            foreach (string sLine in sBuffer.Split('\n'))
            {
                if (sLine.Contains('\r'))
                {
                    parseDataReceived(sLine.TrimEnd('\r'));
                }
                else
                {
                    sSerialDataRemainder += sLine;
                }
            }
        }

        private void parseDataReceived(string sInput)
        {
            // The value is the rest of the line, so it may hold spaces.
            string[] sInputParts = sInput.Split(new char[] { ' ' }, 3);
            // "ack name" and "nack" split into fewer than three parts and are dropped here, as is
            // a "get" reply with no value.
            if (3 > sInputParts.Length)
            {
                return;
            }
            if ("get" == sInputParts[0])
            {
                readerValues[sInputParts[1]] = sInputParts[2];
            }
            else if ("tag" == sInputParts[0])
            {
                showTag(sInputParts[1], sInputParts[2]);
            }
        }

        /// <summary>
        /// Shows the format's name, and the facility code and ID where the data decodes.
        /// </summary>
        private void showTag(string sFormatID, string sHexData)
        {
            int nFormatID;
            int nFacilityCode = -1;
            int nTagID = -1;
            bool bDecoded = false;
            // A non-numeric format ID drops the read and leaves the labels as they were.
            if (!int.TryParse(sFormatID, out nFormatID))
            {
                return;
            }
            TagFormat tagFormat = TagFormat.getFormatByID(nFormatID);
            try
            {
                // Two hex digits per byte, e.g. "1A2B" gives {0x1A, 0x2B}; with an odd length the
                // last digit is ignored.
                byte[] data = new byte[sHexData.Length / 2];
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = Convert.ToByte(sHexData.Substring(i * 2, 2), 16);
                }
                bDecoded = tagFormat.Decode(data, out nFacilityCode, out nTagID);
            }
            catch (Exception)  // not hex, or too short for the format
            {
            }
            lblTagFormatValue.Text = tagFormat.Name;
            // "?" covers both a Decode that returns false and one that throws.
            lblFacilityCodeValue.Text = bDecoded ? nFacilityCode.ToString() : "?";
            lblTagIDValue.Text = bDecoded ? nTagID.ToString() : "?";
            if (bDecoded)
            {
                // Only decoded reads reach AdditionalOptions, so its display keeps the last good
                // values.
                additionalOptions.setTagDataDisplayValues(nFacilityCode, nTagID);
            }
        }

        /// <summary>
        /// "?" for a value the reader has not given.
        /// </summary>
        private string getValue(string sName)
        {
            string sValue;
            return readerValues.TryGetValue(sName, out sValue) ? sValue : "?";
        }

        private int getInt(string sName)
        {
            int nValue;
            // -1 stands for a name that is missing ("?") or not a whole number.
            return int.TryParse(getValue(sName), out nValue) ? nValue : -1;
        }

        private bool isOn(string sName)
        {
            return "on" == getValue(sName);
        }

        /// <summary>
        /// The reader names its model as "900S", "900M" or "900L"; anything else is unknown.
        /// </summary>
        private EModel getModel()
        {
            EModel eModel;
            // When parsing fails, eModel keeps the enum's default value, which is what is
            // returned.
            Enum.TryParse("eModel" + getValue("model"), out eModel);
            return eModel;
        }

        private IPData getIPData()
        {
            IPData ipData = new IPData();
            ipData.bIsIPAvailable = isOn("ip_available");
            ipData.ipAddress = getValue("ip_address");
            ipData.ipNetmask = getValue("ip_netmask");
            ipData.ipGateway = getValue("ip_gateway");
            ipData.ipMACAddress = getValue("ip_mac");
            // -1 when the reader has not reported a port.
            ipData.nTCPPort = getInt("ip_port");
            return ipData;
        }

        private WiFiData getWiFiData()
        {
            WiFiData wifiData = new WiFiData();
            wifiData.bIsWiFiAvailable = isOn("wifi_available");
            wifiData.wifiAddress = getValue("wifi_address");
            wifiData.wifiNetworkName = getValue("wifi_network");
            wifiData.wifiPasscode = getValue("wifi_passcode");
            wifiData.wifiMode = getInt("wifi_mode");
            wifiData.nTCPPort = getInt("wifi_port");
            return wifiData;
        }

        private DialogResult showReaderDialog(Form dialog, Action<string> setText)
        {
            // Set before ShowDialog because timerRead keeps ticking in the modal loop, and cleared
            // after it so the closed dialog receives no more text.
            dialogSetText = setText;
            DialogResult result = dialog.ShowDialog();
            dialogSetText = null;
            return result;
        }

        private void btnReaderInformation_Click(object sender, EventArgs e)
        {
            ReaderInformation readerInformation = new ReaderInformation(getValue("model"),
                getValue("serial_number"), getValue("hw_revision"), getValue("fw_revision"),
                getValue("fw_build"), getValue("board_revision"), getValue("radio_type"), getValue("radio_fw"));
            readerInformation.setOSDPInstallationMode(getValue("osdp_installation_mode"));
            readerInformation.setModelNumber(getModel());
            // Opened with plain ShowDialog, so this dialog only shows the cached values and gets
            // no link text.
            readerInformation.ShowDialog();
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            Status status = new Status(getValue("radio_status"), getValue("rfid_status"),
                getValue("rfid_processor"), getInt("radio_temperature"), getInt("board_temperature"),
                getInt("radio_max_temperature"), getInt("ambient_at_max_temperature"),
                getInt("power_at_max_temperature"), getInt("read_timing_at_max_temperature"),
                getInt("sanity_corrections"), getInt("unrequested_resets"), getIPData(), getWiFiData());
            status.ShowDialog();
            // Checked after the dialog closes; the query is restarted so the temperature values
            // are read again.
            if (status.isClearTemperatureHistory())
            {
                commWriteLine("set clear_temperature_history");
                startQuery();
            }
        }

        private void btnAdditionalOptions_Click(object sender, EventArgs e)
        {
            additionalOptions.setReaderID(getInt("board_revision"), getInt("fw_revision"),
                getInt("serial_number"), getModel(), getInt("optional_features"), getValue("fw_build"));
            additionalOptions.setIPData(getIPData());
            additionalOptions.setWiFiData(getWiFiData());
            additionalOptions.setOSDPInUse(isOn("osdp_in_use"));
            // RFTesting writes to the serial port itself, so it is offered on a serial link only.
            additionalOptions.setRFTestingAllowed(isOn("rf_testing_allowed") && serialPort1.IsOpen);
            additionalOptions.setDebugLevel(getInt("debug_level"));
            additionalOptions.setConnected(bConnected);
            additionalOptions.setIsConnected(bConnected);

            // Under Mono a close box hands back the result left from the last OK; None makes it a Cancel.
            additionalOptions.DialogResult = DialogResult.None;
            DialogResult result = additionalOptions.ShowDialog();
            // The reader list may have been edited there.
            loadReaderIPList();
            if (DialogResult.OK != result)
            {
                return;
            }

            // Taken before getOSDPKeyData clears the key's changed flag.
            bool bReaderChanged = additionalOptions.hasIPDataChanged() || additionalOptions.hasWiFiDataChanged() ||
                additionalOptions.hasReaderIDChanged() || additionalOptions.hasOSDPKeyDataChanged() ||
                additionalOptions.getDebugLevel() != getInt("debug_level") ||
                additionalOptions.isOSDPInstallationModeRequest();
            // Each group of "set" commands goes out only when its own changed flag is set.
            if (additionalOptions.hasIPDataChanged())
            {
                IPData ipData = additionalOptions.getIPData();
                commWriteLine("set ip_address " + ipData.ipAddress);
                commWriteLine("set ip_netmask " + ipData.ipNetmask);
                commWriteLine("set ip_gateway " + ipData.ipGateway);
                commWriteLine("set ip_port " + ipData.nTCPPort);
            }
            if (additionalOptions.hasWiFiDataChanged())
            {
                WiFiData wifiData = additionalOptions.getWiFiData();
                commWriteLine("set wifi_address " + wifiData.wifiAddress);
                commWriteLine("set wifi_network " + wifiData.wifiNetworkName);
                commWriteLine("set wifi_passcode " + wifiData.wifiPasscode);
                commWriteLine("set wifi_mode " + wifiData.wifiMode);
                commWriteLine("set wifi_port " + wifiData.nTCPPort);
            }
            if (additionalOptions.hasReaderIDChanged())
            {
                // Fields are joined with commas in getter order, and the enum name loses its
                // "eModel" prefix; e.g. eModel900M becomes "900M", giving a line like "set
                // reader_id 3,12,1234,900M,5,0".
                commWriteLine("set reader_id " + additionalOptions.getHWRevision() + "," +
                    additionalOptions.getFWVersion() + "," + additionalOptions.getSerialNumber() + "," +
                    additionalOptions.getModelNumber().ToString().Substring("eModel".Length) + "," +
                    additionalOptions.getOptionalFeaturesBM() + "," + (additionalOptions.getReaderIDForce() ? 1 : 0));
            }
            if (additionalOptions.hasOSDPKeyDataChanged())
            {
                commWriteLine("set osdp_key " + additionalOptions.getOSDPKeyData());
            }
            // Compared with the cached value, so leaving the level unchanged sends nothing.
            if (additionalOptions.getDebugLevel() != getInt("debug_level"))
            {
                commWriteLine("set debug_level " + additionalOptions.getDebugLevel());
            }

            if (additionalOptions.isOSDPInstallationModeRequest())
            {
                commWriteLine("set osdp_installation_mode on");
            }
            // At most one tool dialog opens per OK, and a firmware update takes precedence over RF
            // testing and radio region.
            if (additionalOptions.isFirmwareUpdateRequest())
            {
                FWUpdate fwUpdate = new FWUpdate(serialPort1, tcpSender, getValue("hw_revision"),
                    getValue("fw_build"), getValue("model"));
                showReaderDialog(fwUpdate, fwUpdate.SetText);
                bReaderChanged |= fwUpdate.wasUpdateSuccessful() || fwUpdate.didParametersChange();
            }
            else if (additionalOptions.isRFTestModeRequested())
            {
                // RFTesting receives only the serial port, not tcpSender.
                RFTesting rfTesting = new RFTesting(serialPort1, getInt("rf_power"));
                showReaderDialog(rfTesting, rfTesting.SetText);
                bReaderChanged = true;
            }
            else if (additionalOptions.isRadioRegionRequested())
            {
                RadioRegion radioRegion = new RadioRegion(serialPort1, tcpSender);
                showReaderDialog(radioRegion, radioRegion.SetText);
                bReaderChanged = true;
            }

            // The re-query runs once, after every "set" and any tool dialog has finished.
            if (bReaderChanged && bConnected)
            {
                startQuery();
            }
        }

        private void btnTagIDs_Click(object sender, EventArgs e)
        {
            TagIDSDB tagIDSDB = new TagIDSDB(serialPort1, tcpSender);
            List<int> nFacilityCodeList = new List<int>();
            // Entries that are not numbers are skipped: "12,abc,34" gives [12, 34], and an unread
            // value "?" gives an empty list.
            foreach (string sFacilityCode in getValue("facility_codes").Split(','))
            {
                int nFacilityCode;
                if (int.TryParse(sFacilityCode, out nFacilityCode))
                {
                    nFacilityCodeList.Add(nFacilityCode);
                }
            }
            tagIDSDB.setFacilityCode(nFacilityCodeList);
            showReaderDialog(tagIDSDB, tagIDSDB.SetText);
        }

        private void btnDefaults_Click(object sender, EventArgs e)
        {
            YNMessageBox ynMessageBox = new YNMessageBox("Set the reader to factory defaults", "Continue?");
            if (DialogResult.Yes != ynMessageBox.ShowDialog())
            {
                return;
            }
            commWriteLine("set defaults");
            // Shows progress while the reader resets.
            new SettingDefaults().ShowDialog();
            // Re-reads the reader once the progress dialog has closed.
            startQuery();
        }

        private void chkUseFacilityDB_CheckedChanged(object sender, EventArgs e)
        {
            // Saved at once, so the constructor restores the choice on the next start.
            Properties.Settings.Default.UseFacilityDB = chkUseFacilityDB.Checked;
            Properties.Settings.Default.Save();
            btnTagIDs.Visible = chkUseFacilityDB.Checked;
        }
    }
}
