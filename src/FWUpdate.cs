/*
 * Loads a firmware update file, checks its header and CRC, and sends it to a reader by one of two
 * paths chosen by the hardware revision given to the constructor. On revision "9505.1", UploadFile
 * hands the serial port to the STBoot bootloader, which erases flash pages, writes the binary
 * image at a fixed address and jumps to it. Otherwise OfflineUpdate starts a command exchange that
 * sends the hex image as numbered records. Replies come in through SetText, which splits them into
 * lines for parseDataReceived, and a timer drives the erase progress and record retries. Button
 * enabling and eUpdateState carry the sequence between these handlers.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Globalization;
using STBootLib;

namespace RalriDor
{
    public partial class FWUpdate : Form
    {
        /// <summary>
        /// Full path of the chosen update file; openFile sets it before calling parseFile, which
        /// reads from this field.
        /// </summary>
        private string fileName;
        /// <summary>
        /// portName and baudRate are filled by UploadFile just before the serial port is handed to
        /// STBoot.
        /// </summary>
        private string portName;
        private uint baudRate;
        /// <summary>
        /// Used as both the write address and the jump address on the bootloader path.
        /// </summary>
        private const uint baseAddress = 0x08000000;

        /// <summary>
        /// Binary image: the bytes after the '#' in the update file, checked against the header CRC
        /// and written by the bootloader path.
        /// </summary>
        private byte[] theBinFile;
        /// <summary>
        /// Hex image: the bytes between '%' and '#'; the record-upload path reads it line by line
        /// through theHexFileStream.
        /// </summary>
        private byte[] theHexFile;
        /// <summary>
        /// Reader over theHexFile for the record upload; it is replaced by a fresh reader before
        /// the verify pass so reading starts again at the beginning.
        /// </summary>
        private StreamReader theHexFileStream;
        /// <summary>
        /// Header text before the first '%', with fields separated by ':'; field 0 selects the
        /// format.
        /// </summary>
        string szFileInformation;
        string sHWRevision;
        /// <summary>
        /// Tail of received text that has not yet ended in a line break; SetText puts it in front
        /// of the next chunk.
        /// </summary>
        string sSerialDataRemainder;
        /// <summary>
        /// Last record payload sent, kept so the timer can resend it unchanged.
        /// </summary>
        string szLastSentHexLine;
        SerialPort serialPort1 = null;
        TCPSender tcpSender = null;
        string sCurrentModel;
        /// <summary>
        /// True when the hardware revision is anything other than "9505.1"; selects the
        /// record-upload path instead of the bootloader.
        /// </summary>
        bool bOfflineUpdate;

        int nUpdateFileFormat;
        /// <summary>
        /// Number of the record awaiting acknowledgement; records are numbered from 1 on each pass.
        /// </summary>
        int nLastUpdateRecordID;
        /// <summary>
        /// Characters of hex text sent so far, including '|' separators, measured against the byte
        /// length of the hex image for the progress bar.
        /// </summary>
        long nBytesRead;
        long nHexBytesInFile;
        /// <summary>
        /// Resends left for the current record before the timer declares a timeout.
        /// </summary>
        int nUpdateRecordRetries;
        UpdateState eUpdateState;

        /// <summary>
        /// Read by the caller through wasUpdateSuccessful, and used by btnClose_Click to choose the
        /// dialog result.
        /// </summary>
        bool bUpdateSuccessful;
        bool bParametersChanged;
        /// <summary>
        /// Erase progress estimate: one sector per 4096 bytes of hex image, with one sector counted
        /// per timer tick.
        /// </summary>
        long nSectorsToErase;
        long nSectorsErased;

        private delegate void SetTextCallback(string text);

        /// <summary>
        /// Record-upload state. It goes to erase after the begin command and to write once the
        /// device acknowledges. It becomes verify for the second pass, returns to none when verify
        /// ends, and is set to committed after the commit acknowledgement. The bootloader path does
        /// not use it.
        /// </summary>
        private enum UpdateState
        {
            none,
            erase,
            write,
            verify,
            committed
        }

        public FWUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The port and sender are stored, not opened. Any hardware revision string other than
        /// "9505.1" switches to the record-upload path and relabels the Update button to Upload.
        /// </summary>
        public FWUpdate(SerialPort serialPort1, TCPSender tcpSender, string sHWRevision, string sFWBuild, string sModel)
        {
            InitializeComponent();
            this.tcpSender = tcpSender;
            this.serialPort1 = serialPort1;
            this.theBinFile = new byte[10];
            this.theHexFile = new byte[10];
            this.theHexFileStream = null;
            this.szFileInformation = "";
            this.nUpdateFileFormat = 0;

            this.nLastUpdateRecordID = 0;
            this.nBytesRead = 0;
            this.nHexBytesInFile = 0;
            this.nUpdateRecordRetries = 0;
            this.eUpdateState = UpdateState.none;
            this.nSectorsToErase = 0;
            this.nSectorsErased = 0;
            this.szLastSentHexLine = "";
            this.sHWRevision = sHWRevision;
            this.sSerialDataRemainder = "";
            sCurrentModel = sModel;
            this.bUpdateSuccessful = false;
            this.bParametersChanged = false;
            this.lblFirmwareBuildValue.Text = sFWBuild;
            this.bOfflineUpdate = false;

            if("9505.1" != sHWRevision)
            {
                this.bOfflineUpdate = true;
                this.btnUpdate.Text = "Upload";
            }

            // Commit starts disabled; the upload handlers enable it.
            btnCommit.Enabled = false;
        }

        private bool isCommConnected()
        {
            return (serialPort1.IsOpen || tcpSender != null);
        }

        /// <summary>
        /// Serial is used when the port is open; otherwise the text goes to the TCP sender. Any
        /// exception from the sender is swallowed, so a failed send shows up only as a missing
        /// reply and the timer's retries.
        /// </summary>
        private void commWriteLine(string sData)
        {
            
            if (serialPort1.IsOpen)
            {
                serialPort1.WriteLine(sData);
            }
            else if(null != tcpSender)
            {
                try
                {
                    tcpSender.send(sData);
                }
                catch { }
            }
        }

        public bool wasUpdateSuccessful()
        {
            return bUpdateSuccessful;
        }

        public bool didParametersChange()
        {
            return bParametersChanged;
        }

        /// <summary>
        /// Splits the file into header, hex and binary images and shows the header fields. It
        /// returns true only if the format is 1, 2 or 3, the model checks pass, and the CRC16 of
        /// the binary image equals the header's hex CRC. Any exception, such as a missing header
        /// field or a non-numeric format, gives false.
        /// </summary>
        private bool parseFile(string szFileName)
        {
            bool bSuccess = false;
            bool bModelMismatch = false;

            szFileInformation = "";

            try
            {
                // Reads the path in the fileName field, which openFile sets just before calling.
                byte[] theFile = ReadFile(fileName);
                int nBinBegin = 0;
                int nHexEndLine = 0;
                int nAscii = 0;
                int n16ByteHex = 0;
                bool bHexBlock = false;
                bool bParseHeader = false;

                // Layout: header text before the first '%' holds the colon-separated file
                // information. Bytes between the '%' and the '#' become the hex image, and the bytes
                // past the '#' become the binary image. Without a '%' the header runs up to the
                // '#'.
                foreach (byte b in theFile)
                {
                    // Example: "1:A:B:C%xyz#bin" gives the header "1:A:B:C" and nHexEndLine 8
                    // (seven header bytes plus the '%'). It also gives n16ByteHex 3 and nBinBegin
                    // 12, so the hex image is "xyz" and the binary image is "bin".
                    if ('%' == b)
                    {
                        nBinBegin++;
                        nHexEndLine++;
                        bHexBlock = true;
                        bParseHeader = true;
                        continue;
                    }
                    // The '#' ends the scan, so a '%' or '#' inside the binary part is kept as
                    // data. With no '#', the whole file is scanned and the binary image ends up
                    // empty.
                    if (('#' == b))
                    {
                        nBinBegin++;
                        break;
                    }

                    nBinBegin++;
                    if (!bHexBlock)
                    {
                        nHexEndLine++;
                    }
                    else
                    {
                        n16ByteHex++;
                    }

                    // Once a '%' is seen, nothing more goes into the header text.
                    if (!bParseHeader)
                    {
                        szFileInformation += Convert.ToChar(b).ToString();
                    }
                }

                // Without a '%', the hex image keeps whatever it held before.
                if (bHexBlock)
                {
                    theHexFile = new byte[n16ByteHex];
                    for (int i = nHexEndLine; i < n16ByteHex + nHexEndLine; i++)
                    {
                        theHexFile[i - nHexEndLine] = theFile[i];
                    }
                }

                // last part is the bin file
                theBinFile = new byte[theFile.Length - nBinBegin];
                for (int n = nBinBegin; n < theFile.Length; n++)
                {
                    theBinFile[n - nBinBegin] = theFile[n];
                }

                char[] delimiterChars = { ':' };
                string[] bits = szFileInformation.Split(delimiterChars);

                // Field 0 is the format number; any value other than 1, 2 or 3 leaves bSuccess
                // false.
                nUpdateFileFormat = Convert.ToInt32(bits[0]);
                switch(nUpdateFileFormat)
                {
                    // Format 1: build, date and CRC, with no model check.
                    case 1:
                        lblBuildValue.Text = bits[1];
                        lbBuildDate.Text = bits[2];
                        lbCRC.Text = bits[3];

                        // The header CRC is parsed as hex, so "1A2B" becomes 6699, and it is
                        // compared with the CRC16 of the binary image only.
                        ushort nCRC = UInt16.Parse(bits[3], NumberStyles.HexNumber);
                        uint uicomputedCRC = Crc16.ComputeChecksum(theBinFile);
                        if (nCRC == uicomputedCRC)
                        {
                            bSuccess = true;
                        }
                        break;

                    // Format 2: build, date, model name and CRC. A model other than "Selvaro900s"
                    // needs the user to press OK. On the record-upload path this format is always
                    // refused.
                    case 2:
                        lblBuildValue.Text = bits[1];
                        lbBuildDate.Text = bits[2];
                        lblModelValue.Text = bits[3];
                        lbCRC.Text = bits[4];

                        if("Selvaro900s" != lblModelValue.Text)
                        {
                            if (System.Windows.Forms.DialogResult.OK != MessageBox.Show(lblModelValue.Text, "Not Selvaro Reader", MessageBoxButtons.OKCancel))
                            {
                                bModelMismatch = true;
                            }
                        }
                        if ( true == bOfflineUpdate )
                        {
                            MessageBox.Show(lblModelValue.Text, "Out of date update format", MessageBoxButtons.OK);
                            bModelMismatch = true;
                        }
                        if (false == bModelMismatch)
                        {
                            ushort nCRCV2 = UInt16.Parse(bits[4], NumberStyles.HexNumber);
                            uint uicomputedCRCV2 = Crc16.ComputeChecksum(theBinFile);
                            if (nCRCV2 == uicomputedCRCV2)
                            {
                                bSuccess = true;
                            }
                        }
                        break;
                    // Format 3: build, date, model code and CRC. A model code other than "900S"
                    // (case-insensitive) needs the user to confirm. The shown model name comes
                    // from the model code passed to the constructor and stays "??" for codes not
                    // listed.
                    case 3:
                        lblBuildValue.Text = bits[1];
                        lbBuildDate.Text = bits[2];
                        lblModelValue.Text = "??";
                        lbCRC.Text = bits[4];

                        if(String.Compare(bits[3], "900S", StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            if (System.Windows.Forms.DialogResult.OK != MessageBox.Show(bits[3], "Not SELVARO Reader", MessageBoxButtons.OKCancel))
                            {
                                bModelMismatch = true;
                            }
                        }

                        if(false == bModelMismatch)
                        {                            
                            switch(sCurrentModel)
                            {
                                case "900S": lblModelValue.Text = "Patriot E"; break;
                                case "900L": lblModelValue.Text = "Patriot L"; break;
                                case "900M": lblModelValue.Text = "Patriot M"; break;
                            }

                            ushort nCRCV3 = UInt16.Parse(bits[4], NumberStyles.HexNumber);
                            uint uicomputedCRCV3 = Crc16.ComputeChecksum(theBinFile);
                            if (nCRCV3 == uicomputedCRCV3)
                            {
                                bSuccess = true;
                            }
                        }
                        break;
                }
                
            }
            catch
            {
                // eat it
            }
            return bSuccess;
        }

        /// <summary>
        /// Enables Update only when parseFile succeeds; Commit is turned off in both cases.
        /// </summary>
        private void openFile()
        {
            if (ofdOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tbFileName.Text = ofdOpen.SafeFileName;
                ttToolTip.SetToolTip(tbFileName, ofdOpen.FileName);
                fileName = ofdOpen.FileName;
                if (parseFile(fileName) == true)
                {
                    btnUpdate.Enabled = true;
                    btnCommit.Enabled = false;
                }
                else
                {
                    UpdateStatus(true, "File Error");
                    btnUpdate.Enabled = false;
                    btnCommit.Enabled = false;
                }
            }
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            openFile();
        }

        /// <summary>
        /// Clicking the file name box opens the same dialog as the button.
        /// </summary>
        private void tbFileName_MouseClick(object sender, MouseEventArgs e)
        {
            openFile();
        }

        /// <summary>
        /// Disables the controls while an update runs. On the bootloader path they come back in
        /// finally, whether the upload worked or not. On the record-upload path they stay off until
        /// parseDataReceived or the timer re-enables them.
        /// </summary>
        private async void btnUpdate_Click(object sender, EventArgs e)
        {
            btnUpdate.Enabled = false;
            btnCommit.Enabled = false;
            btnClose.Enabled = false;
            btnOpenFile.Enabled = false;

            uint uiAddr = baseAddress;

            if(!bOfflineUpdate)
            {
                try
                {
                    bUpdateSuccessful = false;
                    bParametersChanged = false;

                    // Asks the running firmware to enter update mode, then waits 1.5 s and drops
                    // any buffered serial data before the bootloader takes the port.
                    commWriteLine("set fw_update");

                    await Task.Delay(1500);
                    serialPort1.DiscardInBuffer();
                    serialPort1.DiscardOutBuffer();
                    await UploadFile(theBinFile, uiAddr, uiAddr);
                    // Reached only when UploadFile finishes without throwing; any exception is
                    // shown in the status bar instead.
                    bUpdateSuccessful = true;
                }
                catch (Exception ex)
                {
                    UpdateStatus(true, ex.Message);
                }
                finally
                {
                    btnUpdate.Enabled = true;
                    btnCommit.Enabled = true;
                    btnClose.Enabled = true;
                    btnOpenFile.Enabled = true;
                }
            }
            else
            {
                OfflineUpdate(theHexFile);
            }
        }

        /// <summary>
        /// Sends the commit command and marks the update successful at once, without waiting for
        /// the acknowledgement, which parseDataReceived handles.
        /// </summary>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            commWriteLine("set fw_update_commit");
            bUpdateSuccessful = true;
        }

        /// <summary>
        /// Reads the whole file into an array sized from the stream length.
        /// </summary>
        private byte[] ReadFile(string fname)
        {
            byte[] theFileToRead;
            using (System.IO.FileStream fileStream = new System.IO.FileStream(fname, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                theFileToRead = new byte[fileStream.Length];
                fileStream.Read(theFileToRead, 0, theFileToRead.Length);
            }
            return theFileToRead;
        }

        /// <summary>
        /// Runs every 320 ms during erase and every 5000 ms during write and verify.
        /// </summary>
        private void timerHexFileUpload_Tick(object sender, EventArgs e)
        {
            switch (eUpdateState)
            {
                // Erase: each tick counts one more sector as erased, so a 40960-byte hex image (10
                // sectors) reaches 100% after ten ticks. Progress is clamped if ticks continue
                // until the device answers.
                case UpdateState.erase:
                    nSectorsErased++;
                    UpdateProgress(nSectorsErased, nSectorsToErase);
                    break;
                case UpdateState.write:
                case UpdateState.verify:
                    // Write or verify: no acknowledgement arrived within the interval. With 3
                    // retries the record is resent on three ticks, and the fourth tick gives up,
                    // stops the timer and restores the buttons.
                    if (nUpdateRecordRetries-- > 0)
                    {
                        commWriteLine("set fw_upload_record " + nLastUpdateRecordID.ToString() + "," + szLastSentHexLine);
                    }
                    else
                    {
                        MessageBox.Show("Update failed Timeout");
                        timerHexFileUpload.Stop();
                        btnUpdate.Enabled = true;
                        btnCommit.Enabled = true;
                        btnClose.Enabled = true;
                        btnOpenFile.Enabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Starts the record-upload path. It opens a reader over the hex image and sends the begin
        /// command with the hex length, the binary length and the header CRC. It then starts the
        /// erase timer, and parseDataReceived continues once the device acknowledges.
        /// </summary>
        private void OfflineUpdate(byte[] theHexFile)
        {
            Stream s = new MemoryStream(theHexFile);

            nHexBytesInFile = s.Length;
            theHexFileStream = new StreamReader(s);
            
            nLastUpdateRecordID = 0;
            lbUpdateState.Text = "Clearing Space";
            eUpdateState = UpdateState.erase;
            // The CRC label holds hex text, so it is parsed back and sent in decimal: "1A2B" is
            // sent as 6699.
            commWriteLine("set fw_upload_begin WRITE,V1," + theHexFile.Length.ToString() + "," + theBinFile.Length.ToString() + "," +
                                UInt16.Parse( lbCRC.Text, NumberStyles.HexNumber ).ToString());
            UpdateProgress(0);
            // Integer division by 4096, so an image of 10000 bytes counts as 2 sectors.
            nSectorsToErase = s.Length / 4096;
            nSectorsErased = 0;

            timerHexFileUpload.Interval = 320;
            timerHexFileUpload.Start();
        }

        /// <summary>
        /// Handles one complete reply line, split on spaces and tabs. An "ack" line advances the
        /// upload according to the command named in its second word. A "nack" line aborts the
        /// upload in any state.
        /// </summary>
        private void parseDataReceived(string sInput)
        {
            char[] splitChar = { ' ', '\t' };
            string[] sInputParts = sInput.Split(splitChar);

            if (sInputParts[0] == "ack")
            {
                int nLineID;
                switch (sInputParts[1])
                {
                    // The device is ready. In erase state this starts the write pass; otherwise it
                    // starts the verify pass. Either way the first record is sent from the start
                    // of the hex image.
                    case "fw_upload_begin":
                        if(UpdateState.erase == eUpdateState)
                        {
                            lbUpdateState.Text = "Sending update file";
                            eUpdateState = UpdateState.write;
                        }
                        else
                        {
                            lbUpdateState.Text = "Verifying update file";
                        }
                        // A record is up to five hex lines joined with '|'; fewer are taken at the
                        // end of the image.
                        szLastSentHexLine = theHexFileStream.ReadLine();
                        for (int i = 0; i < 4; i++)
                        {
                            if (false == theHexFileStream.EndOfStream)
                            {
                                szLastSentHexLine += "|";
                                szLastSentHexLine += theHexFileStream.ReadLine();
                            }
                        }

                        // Progress counts characters including the '|' separators, so it can
                        // exceed the image length; UpdateProgress clamps it at 100.
                        nBytesRead = szLastSentHexLine.Length;
                        nLastUpdateRecordID = 1;
                        commWriteLine("set fw_upload_record " + nLastUpdateRecordID.ToString() + "," + szLastSentHexLine);
                        UpdateProgress(nBytesRead, nHexBytesInFile);
                        // Arms the retry timer: three resends, 5 s apart, before a timeout.
                        nUpdateRecordRetries = 3;

                        timerHexFileUpload.Interval = 5000;
                        timerHexFileUpload.Start();
                        break;

                    case "fw_upload_record":
                        // The record number is the first comma-separated part of the third word. A
                        // reply for any other number is ignored and only the progress is
                        // refreshed, leaving the timer to resend.
                        int.TryParse(sInputParts[2].Split(' ', ',')[0], out nLineID);
                        if (nLineID == nLastUpdateRecordID)
                        {
                            timerHexFileUpload.Stop();
                            // After the last record the end command is sent; the timer is already
                            // stopped, so the end command is not retried.
                            if (theHexFileStream.EndOfStream)
                            {
                                commWriteLine("set fw_upload_end ");
                            }
                            else
                            {
                                szLastSentHexLine = theHexFileStream.ReadLine();
                                for (int i = 0; i < 4; i++)
                                {
                                    if (false == theHexFileStream.EndOfStream)
                                    {
                                        szLastSentHexLine += "|";
                                        szLastSentHexLine += theHexFileStream.ReadLine();
                                    }
                                }
                                nBytesRead += szLastSentHexLine.Length;
                                nLastUpdateRecordID++;
                                commWriteLine("set fw_upload_record " + nLastUpdateRecordID.ToString() + "," + szLastSentHexLine);
                                nUpdateRecordRetries = 3;
                                timerHexFileUpload.Interval = 5000;
                                timerHexFileUpload.Start();
                            }
                        }
                        UpdateProgress(nBytesRead, nHexBytesInFile);
                        break;

                    // End of the write pass: sends a VERIFY begin and replaces the reader so the
                    // same records are sent again. The state stays verify until this case runs a
                    // second time, which finishes the update and enables Commit.
                    case "fw_upload_end":
                        timerHexFileUpload.Stop();
                        if (UpdateState.write == eUpdateState)
                        {
                            commWriteLine("set fw_upload_begin VERIFY,V1," + theHexFile.Length.ToString() + "," + theBinFile.Length.ToString() + "," +
                                            UInt16.Parse(lbCRC.Text, NumberStyles.HexNumber).ToString());
                            theHexFileStream.Close();
                            Stream s = new MemoryStream(theHexFile);
                            theHexFileStream = new StreamReader(s);
                            
                            UpdateProgress(0);
                            lbUpdateState.Text = "Verifying";
                            eUpdateState = UpdateState.verify;
                        }
                        else
                        {
                            btnUpdate.Enabled = true;
                            btnCommit.Enabled = true;
                            btnClose.Enabled = true;
                            btnOpenFile.Enabled = true;

                            UpdateProgress(100);
                            eUpdateState = UpdateState.none;
                            lbUpdateState.Text = "Verified, Click commit to complete the update";
                            btnCommit.Enabled = true;
                        }
                        break;

                    // The device accepted the commit; it is told to restart, and the Update and
                    // Commit buttons are turned off.
                    case "fw_update_commit":
                        lbUpdateState.Text = "Committing update. Reader will restart when complete";
                        btnUpdate.Enabled = false;
                        btnCommit.Enabled = false;
                        eUpdateState = UpdateState.committed;
                        commWriteLine("set restart");
                        break;

                    default:
                        break;
                }
            }
            else if (sInputParts[0] == "nack")
            {
                // Any negative reply stops the timer and resets the state, so the next Update
                // starts again from the begin command.
                timerHexFileUpload.Stop();
                eUpdateState = UpdateState.none;
                lbUpdateState.Text = "Upload failed, try again";
                btnUpdate.Enabled = true;
                btnCommit.Enabled = true;
                btnClose.Enabled = true;
                btnOpenFile.Enabled = true;
            }
        }

        /// <summary>
        /// Entry point for received text. Calls from another thread are queued with BeginInvoke
        /// onto the form's thread, so the buffer and upload state are only touched there.
        /// </summary>
        public void SetText(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.lblFileName.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                this.BeginInvoke(d, new object[] { text });
            }
            else
            {
                // process the serial data
                string sBuffer = sSerialDataRemainder + text;
                sSerialDataRemainder = "";
                char[] splitChar = { '\n' };
                // Only pieces that contain '\r' count as complete lines; the rest is kept.
                // Example: "ack fw_up" is held, then "load_begin\r\n" completes "ack
                // fw_upload_begin", and the empty piece after '\n' adds nothing to the remainder.
                foreach (string sLine in sBuffer.Split(splitChar))
                {
                    if (sLine.Contains('\r'))
                    {
                        string sLineProc = sLine.TrimEnd('\r');
                        //handle the parsing
                        parseDataReceived(sLineProc);
                    }
                    else
                    {
                        sSerialDataRemainder += sLine;
                    }
                }
            }
        }

        /// <summary>
        /// Bootloader path. After STBoot connects and reports its version and product ID, it erases
        /// pages 0 to 7 and writes the whole binary image at address with live progress. It then
        /// jumps to jumpAddress. Exceptions propagate to btnUpdate_Click.
        /// </summary>
        async Task UploadFile(byte[] bin, uint address, uint jumpAddress)
        {
            portName = serialPort1.PortName;
            baudRate = 115200;
            // The port is closed so STBoot can open it by name, and it is reopened when the
            // bootloader is done, after the jump or after a failed step. The bootloader always runs
            // at 115200 baud, whatever the port was set to.
            serialPort1.Close();   // close the comm port
            try
            {
                using (STBoot stBoot = new STBoot())
                {
                    stBoot.Open(portName, baudRate);
                    await stBoot.Initialize();

                    UpdateStatus(false, string.Format("Connected: Ver: {0}, PID: 0x{1:X4}", stBoot.Version, stBoot.ProductID));
                
                    await Task.Delay(500);

                    UpdateStatus(false, "Erasing...");
                    // The percentages after each page erase are fixed steps, not measured ones.
                    await stBoot.ErasePage(0);
                    UpdateProgress(3);
                    await stBoot.ErasePage(1);
                    UpdateProgress(6);
                    await stBoot.ErasePage(2);
                    UpdateProgress(12);
                    await stBoot.ErasePage(3);
                    UpdateProgress(18);
                    await stBoot.ErasePage(4);
                    UpdateProgress(20);
                    await stBoot.ErasePage(5);
                    UpdateProgress(46);
                    await stBoot.ErasePage(6);
                    UpdateProgress(73);
                    await stBoot.ErasePage(7);
                    UpdateProgress(100);
                
               
                    UpdateStatus(false, "Programming...");
                    // The Progress object is created on the UI thread, so its reports reach
                    // UpdateProgress on that thread.
                    var progressHandler = new Progress<STBootProgress>(UpdateProgress);
                    await stBoot.WriteMemory(address, bin, 0, bin.Length, progressHandler, CancellationToken.None);
                    UpdateStatus(false, string.Format("Success: {0} bytes written", bin.Length));
                    await stBoot.Jump(jumpAddress);
                    stBoot.Close();
                }
            }
            finally
            {
                serialPort1.Open();
            }
        }

        /// <summary>
        /// Integer percentage of bootloader bytes written, truncated: 1023 of 2048 gives 49.
        /// </summary>
        private void UpdateProgress(STBootProgress p)
        {
            int iPercentage = 100 * p.bytesProcessed / p.bytesTotal;
            if (100 < iPercentage)
            {
                iPercentage = 100;
            }
            if (0 > iPercentage)
            {
                iPercentage = 0;
            }
            UpdateProgress(iPercentage);
        }

        /// <summary>
        /// Clamps the value to 0 to 100, the progress bar's default range, before showing it.
        /// </summary>
        private void UpdateProgress(int percent)
        {
            if (100 < percent)
            {
                percent = 100;
            }
            if (0 > percent)
            {
                percent = 0;
            }
            pbProgress.Value = percent;
            lProgress.Text = percent.ToString() + "%";
        }

        /// <summary>
        /// Computes the percentage in double and truncates it: 1500 of 6000 gives 25. Values over
        /// 100, such as counts that include separators, are clamped.
        /// </summary>
        private void UpdateProgress(long nSent, long nTotal)
        {
            int iPercentage;

            double dblSent = nSent;
            double dblTotal = nTotal;
            iPercentage = (int)(100d * (dblSent / dblTotal));
            if (100 < iPercentage)
            {
                iPercentage = 100;
            }
            if (0 > iPercentage)
            {
                iPercentage = 0;
            }
            pbProgress.Value = iPercentage;
            lProgress.Text = iPercentage.ToString() + "%";
        }

        /// <summary>
        /// Shows text in the status strip and plays the exclamation sound when ding is true, as it
        /// is for errors.
        /// </summary>
        private void UpdateStatus(bool ding, string text)
        {
            tsslStatus.Text = text;
            if (ding) System.Media.SystemSounds.Exclamation.Play();
        }

        private void FWUpdate_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Setting DialogResult closes a modally shown form; the caller gets OK only if an update
        /// or commit was marked successful.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (bUpdateSuccessful)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Stops the upload timer so no tick fires after the form closes.
        /// </summary>
        private void FWUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerHexFileUpload.Stop();
        }
    }

}
