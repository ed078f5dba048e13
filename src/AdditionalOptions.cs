/*
 * A settings dialog that the caller fills through setters (reader identity, IP and WiFi data,
 * connection state, tag values), shows, and then queries through getters and request flags. Some
 * buttons only set a request flag and close the dialog with OK, so the caller decides what to do.
 * Others open a sub-dialog and keep its result in fields here. The Activated handler clears every
 * request flag and rebuilds button visibility each time the form is activated, so flags must be
 * read right after the dialog returns. IP and WiFi settings are held as an original and an edited
 * set, and change checks compare the two.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace RalriDor
{
    public partial class AdditionalOptions : Form
    {
        // Form Data
        private bool bConnected;        
        /// <summary>
        /// The non-modal tag window; only valid while bShowingTagDataDisplay is true.
        /// </summary>
        private TagDataDisplay tagDataDisplay;
        private bool bShowingTagDataDisplay;

        // Reader Data
        private int nFacilityCode;
        private int nTagID;

        /// <summary>
        /// Constructor sets these three to -1 for unknown; Activated offers the Reader ID button
        /// when any of them is still -1.
        /// </summary>
        private int nHWRevision;
        private int nFWVersion;
        private int nSerialNumber;

        private EModel eModelNumber;
        private int nOptionalFeaturesBM;

        /// <summary>
        /// Edited IP settings; the Set IP Address dialog writes here, while ipOriginalData stays
        /// the baseline for hasIPDataChanged.
        /// </summary>
        private IPData ipUpdatedData;
        private IPData ipOriginalData;

        /// <summary>
        /// Same original/edited pair as the IP fields, used by hasWiFiDataChanged.
        /// </summary>
        private WiFiData wifiUpdatedData;
        private WiFiData wifiOriginalData;

        /// <summary>
        /// Gates firmware update, the Reader ID button and the Alt shortcuts; unlike bConnected,
        /// which only enables the debug level box.
        /// </summary>
        private bool bIsConnected;
        /// <summary>
        /// Set true by OK and false by Cancel; FormClosing prompts about unsaved IP edits only
        /// while this is false.
        /// </summary>
        private bool bIPDataSaved;

        /// <summary>
        /// Request flags set by their buttons and cleared in Activated; the caller reads them
        /// through the is... methods after the dialog closes.
        /// </summary>
        private bool bFirmwareUpdateRequested;
        private bool bOSDPInstallationModeRequested;
        private bool bIsRFTestModeRequested;
        private bool bIsRadioRegionRequested;

        private bool specialtyTagSelectionAllowed;

        /// <summary>
        /// Created once and reused, so it keeps its values between openings; the getHWRevision
        /// family reads from it.
        /// </summary>
        private ReaderID readerIDForm;
        private bool bReaderDataChanged;

        private OSDPKeyEntry osdpKeyEntryForm;
        private bool bOSDPKeyDataChanged;
        private string osdpKeyData; // OSDP Key to send to the 
                                    // reader in hex string form


        public AdditionalOptions()
        {
            // Controls must exist before the next line sets the combo box index.
            InitializeComponent();

            // Index 0 is "Off" in the combo box item list.
            cbDebugLevel.SelectedIndex = 0;            // Default debug level
            bShowingTagDataDisplay = false;

            nFacilityCode = 0;
            nTagID = 0;

            nHWRevision = -1;
            nFWVersion = -1;
            nSerialNumber = -1;
            eModelNumber = EModel.eModelUnkown;
            nOptionalFeaturesBM = 15;
            ipOriginalData = new IPData();
            ipUpdatedData = new IPData();
            wifiOriginalData = new WiFiData();
            wifiUpdatedData = new WiFiData();
            // Keeps Set IP Address disabled in Activated until setIPData or setWiFiData reports an
            // available interface.
            ipUpdatedData.bIsIPAvailable = false;
            bIPDataSaved = false;

            bReaderDataChanged = false;
            readerIDForm = new ReaderID();

            bOSDPKeyDataChanged = false;
            osdpKeyEntryForm = new OSDPKeyEntry();
            osdpKeyData = "";

            bFirmwareUpdateRequested = false;
            bOSDPInstallationModeRequested = false;
            // These buttons start hidden; setOSDPInUse, setRFTestingAllowed and the Alt key
            // shortcuts reveal them.
            btnOSDPInstallationMode.Visible = false;
            btnSetOSDPKey.Visible = false;
            btnRFTestMode.Visible = false;
            btnRadioRegion.Visible = false;
            bIsRFTestModeRequested = false;
            bIsRadioRegionRequested = false;

            specialtyTagSelectionAllowed = true; // Allow Specialty Tag Format by default

            bIsConnected = false;
        }

        public bool isFirmwareUpdateRequest()           // had to do it this way because of coupling
        {                                               // issues with controls
            // Set by btnUpdateFirmware_Click and cleared on each activation.
            return bFirmwareUpdateRequested;
        }
        public void setOSDPInUse(bool bState)           // Sets the visibity of the reader commissioning button
        {
            btnOSDPInstallationMode.Visible = bState;
        }

        public bool isRFTestModeRequested()
        {
            return bIsRFTestModeRequested;
        }
        public bool isRadioRegionRequested()
        {
            return bIsRadioRegionRequested;
        }
        /// <summary>
        /// Activated never touches this button, so the visibility set here lasts across
        /// activations.
        /// </summary>
        public void setRFTestingAllowed(bool bAllowed)
        {
            if (bAllowed)
            {
                btnRFTestMode.Visible = true;
                return;
            }

            btnRFTestMode.Visible = false;
        }

        public bool isOSDPInstallationModeRequest()
        {
            return bOSDPInstallationModeRequested;
        }

        public void setIsConnected(bool bIsConnected)
        {
            this.bIsConnected = bIsConnected;
        }

        /// <summary>
        /// Stores the reader identity and pushes it into the reusable Reader ID form, then clears
        /// bReaderDataChanged so the firmware update button works again.
        /// </summary>
        public void setReaderID(int nHWRevision, int nFWVersion, int nSerialNumber, EModel eModelNumber,
                                int nOptionalFeaturesBM, string sFirmwareBuild)
        {
            this.nHWRevision = nHWRevision;
            this.nFWVersion = nFWVersion;
            this.nSerialNumber = nSerialNumber;
            this.eModelNumber = eModelNumber;
            this.nOptionalFeaturesBM = nOptionalFeaturesBM;

            readerIDForm.setReaderID(nHWRevision, nFWVersion, nSerialNumber, 
                eModelNumber, nOptionalFeaturesBM, sFirmwareBuild);

            bReaderDataChanged = false;
        }

        public void setIPData(IPData ipData)
        {
            // Edited set is built field by field from the caller's data; the dialog edits go
            // there, and the caller's data becomes the baseline.
            ipUpdatedData = new IPData();
            ipUpdatedData.bIsIPAvailable = ipData.bIsIPAvailable;
            ipUpdatedData.ipAddress = ipData.ipAddress;
            ipUpdatedData.ipGateway = ipData.ipGateway;
            ipUpdatedData.ipNetmask = ipData.ipNetmask;
            ipUpdatedData.ipMACAddress = ipData.ipMACAddress;
            ipUpdatedData.nTCPPort = ipData.nTCPPort;
            ipOriginalData = ipData;
        }
        public IPData getIPData()
        {
            return ipUpdatedData;
        }
        public bool hasIPDataChanged()
        {
            // Only address, gateway, netmask and port are compared; MAC address and availability
            // are not. Example: port edited from 5000 to 5001 gives true.
            if (ipOriginalData.ipAddress == ipUpdatedData.ipAddress &&
                ipOriginalData.ipGateway == ipUpdatedData.ipGateway &&
                ipOriginalData.ipNetmask == ipUpdatedData.ipNetmask &&
                ipOriginalData.nTCPPort == ipUpdatedData.nTCPPort)
            {
                return false;
            }
            return true;
        }

        public void setWiFiData(WiFiData wifiData)
        {
            wifiUpdatedData = new WiFiData();
            wifiUpdatedData.bIsWiFiAvailable = wifiData.bIsWiFiAvailable;
            wifiUpdatedData.wifiAddress = wifiData.wifiAddress;
            wifiUpdatedData.wifiNetworkName = wifiData.wifiNetworkName;
            wifiUpdatedData.wifiPasscode = wifiData.wifiPasscode;
            wifiUpdatedData.wifiMode = wifiData.wifiMode;
            wifiUpdatedData.nTCPPort = wifiData.nTCPPort;
            wifiOriginalData = wifiData;
        }

        public WiFiData getWiFiData()
        {
            return wifiUpdatedData;
        }
        public bool hasWiFiDataChanged()
        {
            // Compares five settings but not the availability flag.
            if (wifiOriginalData.wifiAddress == wifiUpdatedData.wifiAddress &&
                wifiOriginalData.wifiNetworkName == wifiUpdatedData.wifiNetworkName &&
                wifiOriginalData.wifiPasscode == wifiUpdatedData.wifiPasscode &&
                wifiOriginalData.wifiMode == wifiUpdatedData.wifiMode &&
                wifiOriginalData.nTCPPort == wifiUpdatedData.nTCPPort)
            {
                return false;
            }
            return true;
        }

        public bool hasReaderIDChanged()
        {
            // Set only when the Reader ID dialog returns OK with a differing value; setReaderID
            // clears it.
            return bReaderDataChanged;
        }
        public bool getReaderIDForce()
        {
            // Read straight from the Reader ID form; nothing here stores it.
            return readerIDForm.getReaderIDForce();
        }

        /// <summary>
        /// The key last accepted with OK in the key dialog. Reading it clears the changed flag, so
        /// hasOSDPKeyDataChanged returns false afterwards. Check that first, then read.
        /// </summary>
        public string getOSDPKeyData()
        {
            bOSDPKeyDataChanged = false;  // Clear the changed flag

            return osdpKeyData;
        }
        public bool hasOSDPKeyDataChanged()
        {
            return bOSDPKeyDataChanged;
        }

        public int getHWRevision()
        {
            // These getters read the Reader ID form rather than this form's fields, so they return
            // whatever that form currently holds.
            return readerIDForm.getHWRevision();
        }
        public int getSerialNumber()
        {
            return readerIDForm.getSerialNumber();
        }
        public int getFWVersion()
        {
            return readerIDForm.getFWVersion();
        }
        public EModel getModelNumber()
        {
            return readerIDForm.getModelNumber();
        }
        public int getOptionalFeaturesBM()
        {
            return readerIDForm.getOptionalFeaturesBM();
        }

        /// <summary>
        /// Only the debug level combo box follows this state.
        /// </summary>
        public void setConnected(bool bState)
        {
            bConnected = bState;
            if (bConnected)
            {
                cbDebugLevel.Enabled = true;
                return;
            }

            cbDebugLevel.Enabled = false;
        }

        /// <summary>
        /// Values are stored even when no tag window is open, so a window opened later starts with
        /// the latest ones; an open window is updated at once.
        /// </summary>
        public void setTagDataDisplayValues(int nFacilityCode, int nTagID)
        {

            this.nFacilityCode = nFacilityCode;
            this.nTagID = nTagID;
            if (bShowingTagDataDisplay)
            {
                tagDataDisplay.setDisplayData(this.nFacilityCode, this.nTagID);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Marks IP edits as accepted so FormClosing does not prompt; setting DialogResult
            // closes the modal dialog.
            bIPDataSaved = true;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves IP edits unaccepted, so FormClosing asks before closing if they differ from
            // the originals.
            bIPDataSaved = false;
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Index maps to Off, Normal, Verbose, Extremely Verbose (0 to 3); other values besides -1
        /// make the ComboBox throw.
        /// </summary>
        public void setDebugLevel(int nDebugLevel)
        {
            cbDebugLevel.SelectedIndex = nDebugLevel;
        }

        public int getDebugLevel()
        {
            return cbDebugLevel.SelectedIndex;
        }

        /// <summary>
        /// Toggles the tag window: closes it if open, otherwise opens a new one with the stored
        /// facility code and tag ID.
        /// </summary>
        private void btnTagDataDisplay_Click(object sender, EventArgs e)
        {
            if (bShowingTagDataDisplay)
            {
                tagDataDisplay.Close();
                btnTagDataDisplay.Text = "Open Tag Display";
                bShowingTagDataDisplay = false;
            }
            else
            {                
                tagDataDisplay = new TagDataDisplay();
                // Keeps the flag and button text in step when the user closes the tag window
                // directly.
                tagDataDisplay.FormClosed += new FormClosedEventHandler(tagDataDisplayClosed);
                tagDataDisplay.setDisplayData(nFacilityCode, nTagID);
                // Shown without an owner, so closing this dialog leaves the tag window open.
                tagDataDisplay.Show();
                btnTagDataDisplay.Text = "Close Tag Display";
                bShowingTagDataDisplay = true;
            }

            // Closes this dialog with OK after either toggle.
            this.DialogResult = DialogResult.OK;
        }
        private void tagDataDisplayClosed(Object sender, FormClosedEventArgs e)
        {
            btnTagDataDisplay.Text = "Open Tag Display";
            bShowingTagDataDisplay = false;
        }

        private void btnReaderIP_Click(object sender, EventArgs e)
        {

            // The reader list lives as ReaderIP.xml in the user's profile folder.
            string path = Environment.GetFolderPath(
                    Environment.SpecialFolder.UserProfile) + "/ReaderIP.xml";
            XmlDocument xmlDocumentReadIn = new XmlDocument();

            try
            {
                xmlDocumentReadIn.Load(path);
            }
            catch (Exception)  //Basic error, file may get corrupted or missing
            {
                // Any load failure (missing or unreadable file) falls back to a document holding
                // only the XML declaration; DocumentElement is null, so InsertBefore just adds the
                // declaration.
                xmlDocumentReadIn = new XmlDocument();
                XmlDeclaration xmldecl;
                xmldecl = xmlDocumentReadIn.CreateXmlDeclaration("1.0", "UTF-8", null);
                XmlElement EmptyRoot = xmlDocumentReadIn.DocumentElement;
                xmlDocumentReadIn.InsertBefore(xmldecl, EmptyRoot);
            }


            // ReaderIP edits the list in its own dialog; only OK leads to a write.
            ReaderIP readerIp = new ReaderIP(xmlDocumentReadIn);
            DialogResult result = readerIp.ShowDialog();
            //we only need to do something if the user clicks OK, the rest is handled within Reader IP (also defaulting to saving the lastly connected reader)
            if (result != DialogResult.OK)
            {
                readerIp.Dispose();
                return;
            }

            // If result is ok, save to the xml file in the user directory, so it doesn't have to do this every time
            xmlDocumentReadIn = new XmlDocument();
            XmlDeclaration xmldecl1;
            xmldecl1 = xmlDocumentReadIn.CreateXmlDeclaration("1.0", "UTF-8", null);
            XmlElement EmptyRoot1 = xmlDocumentReadIn.DocumentElement;
            xmlDocumentReadIn.InsertBefore(xmldecl1, EmptyRoot1);

            // Each row is read as four subitems in the order name, IP, port, notes.
            ListView.ListViewItemCollection data = readerIp.getData();
            XmlElement readers = xmlDocumentReadIn.CreateElement("Readers");
            xmlDocumentReadIn.AppendChild(readers);

            foreach (ListViewItem item in data)
            {   //Skip the last "empty" row
                // Rows with an empty name are not written. Example: two filled rows plus a blank
                // one give two Reader elements.
                if (item.SubItems[0].Text == "")
                {
                    continue;
                }

                XmlElement reader = xmlDocumentReadIn.CreateElement("Reader");
                readers.AppendChild(reader);

                XmlElement name = xmlDocumentReadIn.CreateElement("Name");
                name.InnerText = item.SubItems[0].Text;
                reader.AppendChild(name);

                XmlElement ip = xmlDocumentReadIn.CreateElement("IP");
                ip.InnerText = item.SubItems[1].Text;
                reader.AppendChild(ip);

                XmlElement port = xmlDocumentReadIn.CreateElement("Port");
                port.InnerText = item.SubItems[2].Text;
                reader.AppendChild(port);

                XmlElement notes = xmlDocumentReadIn.CreateElement("Notes");
                notes.InnerText = item.SubItems[3].Text;
                reader.AppendChild(notes);


                readers.AppendChild(reader);
            }
            readerIp.Dispose();
            //Save this as a record of what readers we are read into
            xmlDocumentReadIn.Save(path);
        }

        private void btnSetReaderIPAddress_Click(object sender, EventArgs e)
        {
            // The wired IP path wins: when the original data reports IP, the WiFi dialog is never
            // offered. Availability is checked on the original data here, but on the edited data
            // in Activated.
            if (ipOriginalData.bIsIPAvailable)
            {
                // Dialog is seeded from the edited values, so reopening it shows earlier unsaved
                // edits.
                IPAddressUpdate ipAddressUpdate = new IPAddressUpdate(
                    ipUpdatedData.ipAddress, ipUpdatedData.ipNetmask, ipUpdatedData.ipGateway,
                    ipUpdatedData.ipMACAddress, ipUpdatedData.nTCPPort);
                DialogResult result = ipAddressUpdate.ShowDialog();

                if (result != DialogResult.OK)
                {
                    return;
                }

                // MAC address goes into the dialog but is not read back.
                ipUpdatedData.ipAddress = ipAddressUpdate.getIPAddress();
                ipUpdatedData.ipGateway = ipAddressUpdate.getGateway();
                ipUpdatedData.ipNetmask = ipAddressUpdate.getNetmask();

                ipUpdatedData.nTCPPort = ipAddressUpdate.getPortNumber();
                // Return keeps the WiFi branch from running after an IP edit.
                return;
            }

            if (wifiOriginalData.bIsWiFiAvailable)
            {
                WiFiUpdate wifiUpdate = new WiFiUpdate(
                    wifiUpdatedData.wifiAddress, wifiUpdatedData.wifiNetworkName,
                    wifiUpdatedData.wifiPasscode, wifiUpdatedData.wifiMode, wifiUpdatedData.nTCPPort);
                DialogResult result = wifiUpdate.ShowDialog();

                if (result != DialogResult.OK)
                {
                    return;
                }

                wifiUpdatedData.wifiAddress = wifiUpdate.getWiFiAddress();
                wifiUpdatedData.wifiNetworkName = wifiUpdate.getNetworkName();
                wifiUpdatedData.wifiPasscode = wifiUpdate.getPasscode();
                wifiUpdatedData.wifiMode = wifiUpdate.getMode();

                wifiUpdatedData.nTCPPort = wifiUpdate.getPortNumber();
            }
        }

        private void AdditionalOptions_Activated(object sender, EventArgs e)
        {
            // Flags cleared on every activation, so a request only survives until the form is
            // activated again.
            bFirmwareUpdateRequested = false;
            bOSDPInstallationModeRequested = false;
            bIsRFTestModeRequested = false;
            bIsRadioRegionRequested = false;

            // Buttons revealed by Alt shortcuts are hidden again here on every activation.
            btnReaderID.Enabled = false;
            btnReaderID.Visible = false;

            btnRadioRegion.Visible = false;
            btnRadioRegion.Enabled = false;

            btnSetOSDPKey.Visible = false;
            btnSetOSDPKey.Enabled = false;


            if (ipUpdatedData.bIsIPAvailable || wifiUpdatedData.bIsWiFiAvailable)
            {
                btnSetReaderIPAddress.Enabled = true;
            }
            else
            {
                btnSetReaderIPAddress.Enabled = false;
            }

            btnReaderID.Enabled = false;
            // Reader ID is offered only while any of hardware revision, firmware version or serial
            // number is unknown (-1). Example: firmware -1 and connected shows it; disconnected
            // hides it below.
            if (-1 == nHWRevision || -1 == nFWVersion || -1 == nSerialNumber)
            {
                btnReaderID.Enabled = true;
                btnReaderID.Visible = true;
            }

            // Without a connection, firmware update and Reader ID are always unavailable,
            // overriding the check above.
            if (!bIsConnected)
            {
                btnUpdateFirmware.Enabled = false;
                btnReaderID.Enabled = false;
                btnReaderID.Visible = false;
            }
            else
            {
                btnUpdateFirmware.Enabled = true;
            }

            bIsRFTestModeRequested = false;
            bIsRadioRegionRequested = false;
        }

        private void AdditionalOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for OK, Cancel, the window close box and any button that sets DialogResult.
            // Only IP edits are checked; WiFi edits close without a prompt.
            if (hasIPDataChanged() && !bIPDataSaved)
            {
                DialogResult result = MessageBox.Show("IP address changes not written to reader, OK to exit anyway", 
                    "Data not saved", MessageBoxButtons.OKCancel);

                if (result != DialogResult.OK)
                {
                    // Cancelling the close keeps the dialog open with its edits.
                    e.Cancel = true;
                }
            }
        }

        private void btnReaderID_Click(object sender, EventArgs e)
        {
            // Reader ID form is modal and shared, so its contents persist across openings.
            DialogResult result = readerIDForm.ShowDialog();

            if (result != DialogResult.OK)
            {                
                return;     // Leave things alone, user chose cancel
            }

            // All five values are copied back and the changed flag set only if at least one
            // differs, so OK with no edits leaves hasReaderIDChanged false.
            if(nHWRevision != readerIDForm.getHWRevision() ||
               nFWVersion != readerIDForm.getFWVersion() ||
               nSerialNumber != readerIDForm.getSerialNumber() ||
               eModelNumber != readerIDForm.getModelNumber() ||
               nOptionalFeaturesBM != readerIDForm.getOptionalFeaturesBM())
            {                
                nHWRevision = readerIDForm.getHWRevision();
                nSerialNumber = readerIDForm.getSerialNumber();
                nFWVersion = readerIDForm.getFWVersion();
                eModelNumber = readerIDForm.getModelNumber();
                nOptionalFeaturesBM = readerIDForm.getOptionalFeaturesBM();
                // While set, btnUpdateFirmware_Click does nothing until setReaderID clears it.
                bReaderDataChanged = true;
            }
        }

        private void AdditionalOptions_KeyDown(object sender, KeyEventArgs e)
        {
            // Form receives keys before its controls because KeyPreview is on. Shortcuts need Alt
            // and a live connection.
            if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z)
			{
                if (e.Alt && bIsConnected)
                {
                    // Alt+U reveals the Reader ID button even when the reader's identity is known.
                    if (e.KeyCode == Keys.U)
                    {
                        btnReaderID.Enabled = true;
                        btnReaderID.Visible = true;
                        e.Handled = true;
                        return;
                    }

                    if (e.KeyCode == Keys.F)
                    {
                        btnRadioRegion.Visible = true;
                        btnRadioRegion.Enabled = true;
                        e.Handled = true;
                        return;
                    }

                    if (e.KeyCode == Keys.K)
                    {
                        btnSetOSDPKey.Visible = true;
                        btnSetOSDPKey.Enabled = true;
                        e.Handled = true;
                        return;
                    }

                    // Alt+D shows the debug level controls; unlike the other shortcuts it leaves
                    // Handled unset, and Activated never hides these again.
                    if (e.KeyCode == Keys.D)
                    {
                        cbDebugLevel.Visible = true;
                        lblDebugLevel.Visible = true;
                    }
                }
            }
        }

        private void btnUpdateFirmware_Click(object sender, EventArgs e)
        {
            // Ignored while an edited reader ID is pending, so firmware update cannot run on stale
            // identity data.
            if (!bReaderDataChanged)
            {
                bFirmwareUpdateRequested = true;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnOSDPInstallationMode_Click(object sender, EventArgs e)
        {
            // Closes the dialog so the caller can act on the request.
            bOSDPInstallationModeRequested = true;
            this.DialogResult = DialogResult.OK;
        }

        private void btnRFTestMode_Click(object sender, EventArgs e)
        {
            bIsRFTestModeRequested = true;
            this.DialogResult = DialogResult.OK;
        }

        private void btnRadioRegion_Click(object sender, EventArgs e)
        {
            bIsRadioRegionRequested = true;
            this.DialogResult = DialogResult.OK;
        }

        private void btnSetOSDPKey_Click(object sender, EventArgs e)
        {
            // Key form is modal and reused, so it keeps its last entry.
            DialogResult result = osdpKeyEntryForm.ShowDialog();

            if (result != DialogResult.OK)
            {
                return;     // Leave things alone, user chose cancel
            }

            // Only a valid key is stored; an invalid key accepted with OK leaves the previous key
            // and flag untouched.
            if (osdpKeyEntryForm.isKeyValid())
            {
                bOSDPKeyDataChanged = true;
                osdpKeyData = osdpKeyEntryForm.getOSDPKeyData();
            }
        }

        private void AdditionalOptions_Load(object sender, EventArgs e)
        {
        }
    }
}
