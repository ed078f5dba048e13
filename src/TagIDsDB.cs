/*
 * Manages a list box of allowed tag IDs and keeps it in step with a reader reached through the
 * open serial port or, failing that, the TCP sender. Fetching clears the list and lets
 * getTagIDsTimer send one count request and then one entry request per tick. Replies arrive as
 * text through SetText, which rebuilds whole lines and hands them to parseDataReceived to fill the
 * list. Sending sorts the list, collapses it into runs, and lets setTagIDsTimer send one run per
 * tick followed by the count. Add, Delete and Clear edit the list locally and set bDataChanged,
 * which the closing prompt checks and a finished fetch or send clears.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RalriDor
{
    public partial class TagIDSDB : Form
    {
        /// <summary>
        /// The reader's table size; countTagsUsed compares the list count with it, turning Add off
        /// at exactly this many and also turning Send off above it.
        /// </summary>
        const int MAX_TAG_IDS = 100;
        /// <summary>
        /// Shared by both timed sequences: during a fetch it is -1 until the reader's count reply
        /// is parsed, and during a send it is the number of run strings in tagIDsToReader.
        /// </summary>
        private int nTagIDs;
        /// <summary>
        /// Position in the send sequence: 0..nTagIDs-1 select runs, nTagIDs selects the count
        /// message, and one more ends it.
        /// </summary>
        private int nSetParameterIndex;
        /// <summary>
        /// Position in the fetch sequence: 0 means the count request is still to be sent, and a
        /// value k above 0 means entries 0..k-2 have been requested.
        /// </summary>
        private int nGetParameterIndex;
        private List<int> nFacilityCodeList;
        /// <summary>
        /// Port given to the constructor; this form never opens it and only checks IsOpen to choose
        /// it over TCP.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.IO.Ports.SerialDataReceivedEventHandler serialHandler;
        /// <summary>
        /// Text after the last newline of earlier data, held until the rest of its line arrives.
        /// </summary>
        private string sSerialDataRemainder;
        /// <summary>
        /// Run strings built by writeTagIDs, such as "3-5" or "9", which setTagIDsTimer_Tick sends
        /// in order.
        /// </summary>
        private List<string> tagIDsToReader;
        /// <summary>
        /// True after a local edit not yet written to the reader; cleared when a fetch or send
        /// sequence finishes.
        /// </summary>
        private bool bDataChanged;
        private TCPSender tcpSender;

        /// <summary>
        /// tcpSender may be null, and then only the serial port can reach the reader.
        /// </summary>
        public TagIDSDB(System.IO.Ports.SerialPort serialPort, TCPSender tcpSender)
        {
            InitializeComponent();
            this.tcpSender = tcpSender;
            this.serialPort1 = serialPort;
            nTagIDs = 0;
            nSetParameterIndex = 0;
            nGetParameterIndex = 0;
            sSerialDataRemainder = "";
            nFacilityCodeList = new List<int>();
            tagIDsToReader = new List<string>();
            bDataChanged = false;
            lblMaxTagIDs.Text = "Tag ID table size: " + MAX_TAG_IDS.ToString();
        }
        ~TagIDSDB()
        {

        }

        // This is needed for a dynamically allocated TagIDSDB form so that a tcpSender object can be specified
        public void setTCPSender(TCPSender tcpSender)
        {
            this.tcpSender = tcpSender;
        }

        /// <summary>
        /// Copies the given IDs into nFacilityCodeList and shows them comma separated; for 12 and
        /// 40 the label reads "For Facility Code: 12,40", and an empty list leaves just the prefix.
        /// </summary>
        public void setFacilityCode(List<int> nNewList)
        {
            string sFacilityCodeList = "";
            nFacilityCodeList = new List<int>();
            foreach (int nNewItem in nNewList)
            {
                // The string is empty only until the first item is added, so every item but the
                // first gets a leading comma.
                if ("" != sFacilityCodeList)
                {
                    sFacilityCodeList += ",";
                }
                nFacilityCodeList.Add(nNewItem);
                sFacilityCodeList += nNewItem.ToString();
            }
            lblForFacilityCode.Text = "For Facility Code: " + sFacilityCodeList;
        }

        /// <summary>
        /// A non-null TCP sender counts as connected without any check of the link itself, so send
        /// errors only show up later in commWriteLine.
        /// </summary>
        private bool isCommConnected()
        {
            if (serialPort1.IsOpen)
                return true;
            if (null != tcpSender)
                return true;
            return false;
        }

        /// <summary>
        /// The serial port is used whenever it is open; with it closed and no TCP sender, nothing
        /// is written.
        /// </summary>
        private void commWriteLine(string sData)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.WriteLine(sData);
            }
            else
            {
                if (null != tcpSender)
                {
                    // A TCP send error ends the timed sequence and is shown, so the table keeps its
                    // unsaved flag.
                    try
                    {
                        tcpSender.send(sData);
                    }
                    catch (Exception ex)
                    {
                        getTagIDsTimer.Stop();
                        setTagIDsTimer.Stop();
                        Application.UseWaitCursor = false;
                        MessageBox.Show(ex.Message, "Not sent to reader");
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the count label and sets the buttons: below 100 entries both are on, at
        /// exactly 100 Add is off and the label yellow, and above 100, which a range add or a fetch
        /// can reach, Add and Send are off and the label red.
        /// </summary>
        private void countTagsUsed()
        {
            int nTagCount = lbAllowedTagIDs.Items.Count;

            lblTagsUsed.Text = "Tags Used:" + nTagCount;
            lblTagsUsed.ForeColor = Color.Black;

            btnAdd.Enabled = true;
            btnSendToReader.Enabled = true;
            // Note: can't add more than 100, must be 100 or less to send to reader
            if (MAX_TAG_IDS == nTagCount)
            {
                lblTagsUsed.ForeColor = Color.Yellow;
                btnAdd.Enabled = false;
            }
            else if(MAX_TAG_IDS < nTagCount)
            {
                lblTagsUsed.ForeColor = Color.Red;
                btnAdd.Enabled = false;
                btnSendToReader.Enabled = false;
            }
        }

        /// <summary>
        /// Handles one complete reply line split on spaces and tabs. "get tid_count N" stores N in
        /// nTagIDs, which releases the entry requests in getTagIDsTimer_Tick. "get tid_data i,v"
        /// adds v, and "get tid_data i,a-b" adds every ID from a to b. Other lines, including set
        /// replies, are ignored.
        /// </summary>
        private void parseDataReceived(string sInput)
        {
            string[] sInputParts;
            char[] delimiterChars = { ' ', '\t' };

            sInputParts = sInput.Split(delimiterChars);
            // Split always returns at least one element, so index 0 exists even for an empty line.
            switch (sInputParts[0])
            {
                case "get":
                    // Both replies need a keyword and a value after "get"; shorter lines are
                    // skipped.
                    if (sInputParts.Length < 3)
                        break;
                    switch (sInputParts[1])
                    {
                        case "tid_count":      // get tag id count
                            // TryParse leaves nTagIDs at 0 on failure, so an unreadable count
                            // means no tid_data requests are sent.
                            int.TryParse(sInputParts[2], out nTagIDs);
                            break;
                        case "tid_data":       // get tag id
                            {
                                char[] commaChars = { ',' };
                                // The part before the comma is the entry index and is not used;
                                // entries are added in arrival order.
                                string[] sNumbers = sInputParts[2].Split(commaChars);
                                if (sNumbers.Length < 2)
                                    break;
                                // A leading minus also lands here: "-5" splits into an empty start
                                // that fails to parse, so that entry is dropped.
                                if (sNumbers[1].Contains('-'))
                                {
                                    char[] dashChars = { '-' };
                                    string[] sNumberRange = sNumbers[1].Split(dashChars);
                                    int nStart;
                                    int nEnd;
                                    if (sNumberRange.Length < 2 ||
                                        !int.TryParse(sNumberRange[0], out nStart) ||
                                        !int.TryParse(sNumberRange[1], out nEnd))
                                        break;
                                    // Tag IDs are limited to 0..65535
                                    nStart = Math.Max(nStart, 0);
                                    nEnd = Math.Min(nEnd, 65535);
                                    // For "2,3-5" this adds 3, 4 and 5, and "0,10-70000" adds
                                    // 10..65535 after clamping. If start exceeds end, nothing is
                                    // added, and IDs already in the list are added again.
                                    for (int nNumber = nStart; nEnd >= nNumber; nNumber++)
                                    {
                                        lbAllowedTagIDs.Items.Add(nNumber);
                                    }
                                }
                                else
                                {
                                    int nNumber;
                                    if (int.TryParse(sNumbers[1], out nNumber))
                                        lbAllowedTagIDs.Items.Add(nNumber);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case "set":     // response from set command
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Receives raw text from the reader. Off the UI thread it queues itself with BeginInvoke
        /// and returns at once; on the UI thread it joins the held remainder with the new text and
        /// splits it on newlines.
        /// </summary>
        public void SetText(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.lbAllowedTagIDs.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                this.BeginInvoke(d, new object[] { text });
            }
            else
            {
                string sCurrent = sSerialDataRemainder + text;
                char[] delimiterChars = { '\n' };
                string[] sLines = sCurrent.Split(delimiterChars);
                sSerialDataRemainder = "";
                // Only pieces containing '\r' are parsed, so replies must end in "\r\n"; the rest,
                // including the empty tail after a final newline, is kept. Example: remainder "get
                // tid" plus "_count 3\r\nget t" parses "get tid_count 3" and keeps "get t".
                foreach (string sLine in sLines)
                {
                    if (sLine.Contains('\r'))
                    {
                        parseDataReceived(sLine.TrimEnd('\r'));
                    }
                    else
                    {
                        sSerialDataRemainder = sSerialDataRemainder + sLine;
                    }
                }
            }
        }
        private delegate void SetTextCallback(string text);

        // used to close the form and send to main window the "DialogResult.OK" value.
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form and raises FormClosing, where unsaved
            // changes can still cancel the close.
            this.DialogResult = DialogResult.OK;
        }

        // used to close the form and send to main window the "DialogResult.Cancel" value.
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (true == bDataChanged)
            {
                DialogResult res = MessageBox.Show("Changed not written to reader, OK to exit anyway", "Data not saved",
                                   MessageBoxButtons.OKCancel);
                if (DialogResult.OK != res)
                    return; // We don't want to exit...
                bDataChanged = false;  // answered: the closing handler does not ask again
            }

            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs for every close, including the Close button and the window's close box; cancelling
        /// keeps the form open with its edits.
        /// </summary>
        private void TagIDSDB_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (true == bDataChanged)
            {
                DialogResult res = MessageBox.Show("Changed not written to reader, OK to exit anyway", "Data not saved",
                                   MessageBoxButtons.OKCancel);
                if (DialogResult.OK != res)
                    e.Cancel = true; // We don't want to exit...
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            InputIntegerRange iir = new InputIntegerRange("Tag ID", 0, 0, 65535);
            List<int> nSortedTagIDs; 

            DialogResult Result = iir.ShowDialog();
            switch (Result)
            {
                case DialogResult.OK:
                    // IDs already listed are skipped, so adding 5-8 to a list holding 6 adds 5, 7
                    // and 8.
                    if (iir.isDataRange())
                    {
                        int nStart = iir.getStartValue();
                        int nEnd = iir.getEndValue();
                        for (int nNumber = nStart; nEnd >= nNumber; nNumber++)
                        {
                            if (!lbAllowedTagIDs.Items.Contains(nNumber))
                                lbAllowedTagIDs.Items.Add(nNumber);
                        }
                    }
                    else
                    {
                        if (!lbAllowedTagIDs.Items.Contains(iir.getStartValue()))
                            lbAllowedTagIDs.Items.Add(iir.getStartValue());
                    }
                    // Set after any OK, even when every ID was already present.
                    bDataChanged = true;
                    countTagsUsed();
                    break;
                case DialogResult.Cancel:
                default:
                    break;
            }
            // The list is rebuilt in ascending order after every dialog, a cancel included, so new
            // IDs do not stay at the end.
            nSortedTagIDs = new List<int>();
            foreach (int nTagID in lbAllowedTagIDs.Items)
            {
                nSortedTagIDs.Add(nTagID);
            }
            nSortedTagIDs.Sort();
            lbAllowedTagIDs.Items.Clear();
            foreach (int nTagID in nSortedTagIDs)
            {
                lbAllowedTagIDs.Items.Add(nTagID);
                lbAllowedTagIDs.Invalidate();
            }    
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and then the button does nothing.
            if (0 <= lbAllowedTagIDs.SelectedIndex)
            {
                int nDelete = (int)lbAllowedTagIDs.Items[lbAllowedTagIDs.SelectedIndex];
                DialogResult dlgRes = MessageBox.Show("Are you sure?", "Delete " + nDelete, MessageBoxButtons.YesNo);
                if (DialogResult.Yes == dlgRes)
                {
                    lbAllowedTagIDs.Items.Remove(nDelete);
                    lbAllowedTagIDs.Invalidate();
                    bDataChanged = true;
                    countTagsUsed();
                }
            }
        }

        // used to send process of reading tag ids to the reader (to timer process)
        private void readTagIDs()
        {
            // Without a link the list is left as it is; otherwise it is emptied before the replies
            // refill it.
            if (isCommConnected ())
            {
                lbAllowedTagIDs.Items.Clear();
                Application.UseWaitCursor = true;
                nGetParameterIndex = 0;
                // 200 ms replaces the designer's 600 ms and sets the pace of one request per tick.
                getTagIDsTimer.Interval = 200;
                getTagIDsTimer.Start();
            }
        }

        // used to process the sending of get_tag_ids to reader, then the processing of get_tag_id values received from reader
        private void getTagIDsTimer_Tick(object sender, EventArgs e)
        {
            // Send to Reader
            if (isCommConnected())
            {
                // For a count of 3: the first tick sends the count request, later ticks wait while
                // nTagIDs is -1, the next three send entries 0, 1 and 2, and the tick after that
                // stops the timer.
                if (0 == nGetParameterIndex)
                {
                    nTagIDs = -1;  // until the count reply arrives
                    commWriteLine("get tid_count ");
                    nGetParameterIndex++;
                }
                else if (0 > nTagIDs)
                {
                    // The ticks wait for the count before asking for the entries.
                }
                else if ((nGetParameterIndex) < (nTagIDs + 1))
                {
                    // Index k requests entry k-1, because index 0 went to the count request.
                    commWriteLine("get tid_data " + (nGetParameterIndex - 1) );
                    nGetParameterIndex++;
                }
                else
                {
                    // The list now counts as matching the reader, so the flag is cleared and the
                    // buttons are set again.
                    getTagIDsTimer.Stop();
                    countTagsUsed();
                    bDataChanged = false;
                    Application.UseWaitCursor = false;
                }
            }
        }

        // used to send the user table of tag ids to the reader (starts a timed process)
        private void writeTagIDs()
        {
            if (isCommConnected())
            {
                Application.UseWaitCursor = true;
                nSetParameterIndex = 0;
                int nPrevious = -1;
                int nRunStart = -1;
                int nRunEnd = -1;
                List<int> TagIDList = new List<int>();
                foreach (int nTagID in lbAllowedTagIDs.Items)
                {
                    TagIDList.Add(nTagID);
                }
                // The run collapse below needs ascending order.
                TagIDList.Sort();
                tagIDsToReader.Clear();

                // Collapses the sorted IDs into runs from nRunStart to nRunEnd. nPrevious is -1
                // until the first ID is seen. A gap larger than 1 closes the run. For 3,4,5,9 this
                // gives "3-5" and "9". A duplicate does not count as a gap, so it stays inside the
                // run.
                foreach (int nTagID in TagIDList)
                {
                    if (0 > nPrevious)
                    {
                        nPrevious = nTagID;
                        nRunStart = nTagID;
                        nRunEnd = nTagID;
                    }
                    if (nTagID > (nPrevious + 1))
                    {
                        if (nRunEnd > nRunStart)
                        {
                            tagIDsToReader.Add(nRunStart.ToString() + "-" + nRunEnd.ToString());
                        }
                        else
                        {
                            tagIDsToReader.Add(nRunStart.ToString());
                        }
                        nRunStart = nTagID;
                        nRunEnd = nTagID;
                    }
                    else
                    {
                        nRunEnd = nTagID;
                    }
                    nPrevious = nTagID;
                }
                // nPrevious is still -1 only for an empty list; otherwise the last run is still
                // open and is added here.
                if (0 <= nPrevious)
                {
                    if (nRunEnd > nRunStart)
                    {
                        tagIDsToReader.Add(nRunStart.ToString() + "-" + nRunEnd.ToString());
                    }
                    else
                    {
                        tagIDsToReader.Add(nRunStart.ToString());
                    }
                }
                // nTagIDs now counts runs, not IDs: 3,4,5,9 gives 2. An empty list gives 0, and
                // then only "set tid_count 0" is sent.
                nTagIDs = tagIDsToReader.Count;
                setTagIDsTimer.Interval = 200;
                setTagIDsTimer.Start();
            }
        }

        // Used to actually send the set tag id messages to the reader (called from timed process - really overhead)
        private void setTagIDsTimer_Tick(object sender, EventArgs e)
        {
            // One message per tick: for runs "3-5" and "9" the ticks send "set tid_data 0,3-5",
            // "set tid_data 1,9" and "set tid_count 2", and the fourth tick stops the timer.
            if (nSetParameterIndex < nTagIDs)
            {
                string sInput = "set tid_data " + nSetParameterIndex + "," + tagIDsToReader[nSetParameterIndex];
                commWriteLine(sInput);
                nSetParameterIndex++;
            }
            else if (nSetParameterIndex == nTagIDs)
            {
                string sInput = "set tid_count " + nTagIDs;
                commWriteLine(sInput);
                nSetParameterIndex++;
            }
            else
            {
                // Reached only after all messages were sent, so the table counts as written.
                setTagIDsTimer.Stop();
                bDataChanged = false;
                Application.UseWaitCursor = false;
            }
        }

        private void btnSendToReader_Click(object sender, EventArgs e)
        {
            writeTagIDs();
        }

        private void btnFetchFromReader_Click(object sender, EventArgs e)
        {
            readTagIDs();
        }

        private void Clear_Click(object sender, EventArgs e)
        {
            // Only the local table is emptied and marked changed; the reader keeps its entries
            // until Send is used.
            nTagIDs = 0;
            lbAllowedTagIDs.Items.Clear();
            bDataChanged = true;
            countTagsUsed();
        }

        /// <summary>
        /// Each time the form is shown it loads the reader's table, so with a link the list starts
        /// from what the reader holds.
        /// </summary>
        private void TagIDSDB_Shown(object sender, EventArgs e)
        {
            readTagIDs();
        }
        private void TagIDSDB_Load(object sender, EventArgs e)
        {

        }
    }
}
