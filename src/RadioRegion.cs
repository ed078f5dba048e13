/*
 * A Windows Forms dialog that configures a radio over a serial port or, when that port is closed,
 * a TCP sender. It exchanges one-line text commands of the form "get <name>" and "set <name>
 * <value>". The settings are region, hopping channel table, antenna tuning mode and fixed-channel
 * minimums, plus a read-only count of smart hopping channels in use. Replies come in through
 * SetText, which marshals them onto the UI thread, joins them into complete lines and passes each
 * line to parseDataReceived, which updates the controls. Timers pace multi-command sequences one
 * command per tick, with a per-timer step counter that must be reset to 0 before each Start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace RalriDor
{
    /// <summary>
    /// Modal dialog. Clicking Close sets DialogResult to OK, which ends ShowDialog for the caller.
    /// </summary>
    public class RadioRegion : Form
    {
        /// <summary>
        /// Received text that has not yet been ended by a '\r'. SetText prepends it to the next
        /// chunk so a reply split across two reads is parsed as one line.
        /// </summary>
        private string sSerialDataRemainder;

        /// <summary>
        /// Preferred transport. While it is open, commands go here and tcpSender is ignored.
        /// </summary>
        private SerialPort serialPort1;
        /// <summary>
        /// Fallback transport, used only when the serial port is closed and this reference is
        /// non-null.
        /// </summary>
        TCPSender tcpSender;

        /// <summary>
        /// Step counters for the four timer sequences. Each tick runs the case for the current
        /// value and increments it; once the value passes the last case, the default branch stops
        /// that timer.
        /// </summary>
        private int nStartupCommandIndex;
        private int nSetAntennaMatchingCommandIndex;
        private int nSetAntennaSmartHoppingCommandIndex;
        private int nSetAntennaNoModeCommandIndex;

        /// <summary>
        /// Both transports are supplied by the caller and kept for the dialog's lifetime; the
        /// dialog itself never opens or closes them.
        /// </summary>
        public RadioRegion(SerialPort serialPort1, TCPSender tcpSender)
        {
            InitializeComponent();

            this.serialPort1  = serialPort1;
            this.tcpSender    = tcpSender;

            // Index 0 (USA) is only a placeholder until the "get radio_region" reply selects the
            // device's actual region.
            cbRadioRegion.SelectedIndex = 0;
            nStartupCommandIndex = 0;
            nSetAntennaMatchingCommandIndex = 0;
            nSetAntennaSmartHoppingCommandIndex = 0;
            nSetAntennaNoModeCommandIndex = 0;
            // The timer is started before the checkbox assignments below. Their CheckedChanged
            // handlers skip the "Unsaved changes" marker while timerStartup.Enabled is true.
            // Setting chkNoAntennaTuning to true also clears the other two boxes and disables both
            // group boxes.
            timerStartup.Start();
            chkUseAntennaMatching.Checked = false;
            chkUseAntennaSmartmode.Checked = false;
            chkNoAntennaTuning.Checked = true;
            lblNotSaved.Text = "";
        }

        /// <summary>
        /// True when either transport is available: an open serial port or a non-null TCP sender.
        /// </summary>
        private bool isCommConnected()
        {
            return serialPort1.IsOpen || tcpSender != null;
        }

        /// <summary>
        /// Sends one command line. If the serial port is closed and there is no TCP sender, the
        /// command is silently dropped. Exceptions from the TCP send are swallowed, so a failed
        /// write looks the same as a successful one.
        /// </summary>
        private void commWriteLine(string sData)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.WriteLine(sData);
            }
            else if (tcpSender != null)
            {
                try
                {
                    tcpSender.send(sData);
                }
                catch { }
            }
        }

        /// <summary>
        /// Handles one complete reply line, split on spaces and tabs. Three forms are recognised:
        /// "ack &lt;name&gt;" updates the status label, "nack" reports failure, and "get
        /// &lt;name&gt; &lt;value&gt;" (at least three tokens) loads the value into the controls.
        /// Any other line is ignored.
        /// </summary>
        private void parseDataReceived(String sData)
        {
            char[] delims = { ' ', '\t' };
            string[] tokens = sData.Split(delims);

            if (tokens[0]=="ack")
            {
                switch (tokens[1])
                {
                    case "radio_region":
                        lblUpdateStatusValue.Text = "Region set";
                        break;
                    case "radio_hopping_table":
                        // An empty local list means the "set radio_hopping_table 0" sent by
                        // btnSetChannels_Click was acknowledged, so the device falls back to its
                        // default table.
                        if (0 < lbChannels.Items.Count)
                        {
                            lblUpdateStatusValue.Text = "Hopping table set";
                        }
                        else
                        {
                            lblUpdateStatusValue.Text = "Hopping table set to default";
                        }
                        break;
                }
            }
            else if (tokens[0] == "nack")
            {
                lblUpdateStatusValue.Text = "Action failed";
            }
            else if (tokens[0]== "get" && 2<tokens.Length)
            {
                switch (tokens[1])
                {
                    case "radio_region":
                        {
                            // Matching is case-insensitive: "us" selects index 0 and "na" selects
                            // index 1. Any other value leaves the current selection unchanged.
                            string sRegion = tokens[2].ToLower();
                            switch (sRegion)
                            {
                                case "us":
                                    {
                                        cbRadioRegion.SelectedIndex = 0;
                                    }
                                    break;
                                case "na":
                                    {
                                        cbRadioRegion.SelectedIndex = 1;
                                    }
                                    break;
                            }
                        }
                        break;

                    case "radio_hopping_table":
                        {
                            // The value is "count,ch1,ch2,…". For example, "3,5,12,7" fills the
                            // list with 5, 12, 7. Unparsable or non-positive entries are skipped.
                            // The status reads "Stored Hopping Table" only if at least one channel
                            // was added, otherwise "Default Hopping Table".
                            lbChannels.Items.Clear();
                            lblUpdateStatusValue.Text = "Default Hopping Table";

                            char[] delimiters = { ',' };
                            string[] subTokens = tokens[2].Split(delimiters);
                            if (0 < subTokens.Length)
                            {
                                int nNumChannels = 0;
                                int.TryParse(subTokens[0], out nNumChannels);
                                for (int nChannelIndex = 0; nChannelIndex < nNumChannels; nChannelIndex++)
                                {
                                    int nChannelValue = 0;
                                    int.TryParse(subTokens[nChannelIndex + 1], out nChannelValue);
                                    if (0 < nChannelValue)
                                    {
                                        lbChannels.Items.Add(nChannelValue);
                                    }
                                }
                                if (0 < lbChannels.Items.Count)
                                {
                                    lblUpdateStatusValue.Text = "Stored Hopping Table";
                                }
                            }
                        }
                        break;

                    case "radio_use_antenna_smartmode":
                        {
                            // Setting Checked here fires the CheckedChanged handlers, which keep
                            // the three tuning boxes mutually exclusive. Any value other than "on"
                            // only clears smart mode. If matching is also clear, its handler then
                            // checks None.
                            chkUseAntennaSmartmode.Enabled = true;
                            string sUseSmartMode = tokens[2].ToLower();
                            switch (sUseSmartMode)
                            {
                                case "on":
                                    {
                                        chkUseAntennaSmartmode.Checked = true;
                                        chkUseAntennaMatching.Checked = false;
                                        chkNoAntennaTuning.Checked = false;
                                    }
                                    break;

                                case "off":
                                default:
                                    {
                                        chkUseAntennaSmartmode.Checked = false;
                                    }
                                    break;
                            }
                        }
                        break;

                    case "radio_use_antenna_matching":
                        {
                            // Mirrors the smart mode case. "on" selects matching and clears the
                            // other two; any other value only clears matching.
                            string sUseAntennaMatchingTuning = tokens[2].ToLower();
                            switch (sUseAntennaMatchingTuning)
                            {
                                case "on":
                                    {
                                        chkUseAntennaMatching.Checked = true;
                                        chkUseAntennaSmartmode.Checked = false;
                                        chkNoAntennaTuning.Checked = false;
                                    }
                                    break;

                                case "off":
                                default:
                                    {
                                        chkUseAntennaMatching.Checked = false;
                                    }
                                    break;
                            }
                        }
                        break;

                    case "radio_antenna_matching_table":
                        {

                            // The first comma field is skipped and fields 1 to 4 fill the four
                            // minimum-channel controls in order. For example, "4,1,17,33,42" sets
                            // them to 1, 17, 33, 42. A value outside range 1's Minimum..Maximum
                            // (1..50 in the designer, the same for all four controls) leaves that
                            // control unchanged.
                            char[] delimiters = { ',' };
                            string[] subTokens = tokens[2].Split(delimiters);
                            if (0 < subTokens.Length)
                            {
                                for (int nRangeIndex = 0; nRangeIndex < 4; nRangeIndex++)
                                {
                                    int nTuningChannel = 0;
                                    int.TryParse(subTokens[nRangeIndex + 1], out nTuningChannel);
                                    if ((numMinChannelRange1.Minimum <= nTuningChannel) && (nTuningChannel <= numMinChannelRange1.Maximum))
                                    {

                                        switch (nRangeIndex)
                                        {
                                            case 0: { numMinChannelRange1.Value = nTuningChannel; } break;
                                            case 1: { numMinChannelRange2.Value = nTuningChannel; } break;
                                            case 2: { numMinChannelRange3.Value = nTuningChannel; } break;
                                            case 3: { numMinChannelRange4.Value = nTuningChannel; } break;
                                            default: break;
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case "radio_num_channels_in_use":
                        {
                            // The device reports "-1" when the count is unknown; it is shown as
                            // "?", the same placeholder btnRefresh_Click shows while waiting.
                            tbNumChannels.Text = tokens[2].ToLower();
                            if (tbNumChannels.Text == "-1")
                                tbNumChannels.Text = "?";
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        delegate void SetTextCallback(string text);
        /// <summary>
        /// Entry point for received text. When called off the UI thread, BeginInvoke queues the
        /// call onto the UI thread and returns at once. Parsing therefore always runs on the UI
        /// thread, the only place sSerialDataRemainder is touched.
        /// </summary>
        public void SetText(string text)
        {
            if (this.lbChannels.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                this.BeginInvoke(d, new object[] { text});
            }
            else
            {
                // Example: after "ack radio_region\r\nget rad", the first piece contains '\r' and
                // is parsed, and "get rad" is kept. The next chunk "io_region us\r\n" completes
                // "get radio_region us". A piece with no '\r', including the empty piece after a
                // trailing '\n', is appended to the remainder rather than parsed.
                string sData = sSerialDataRemainder + text;
                sSerialDataRemainder = "";

                char[] delim = { '\n' };
                string[] sDataList = sData.Split(delim);
                foreach (string entry in sDataList)
                {
                    if (entry.Contains('\r'))
                    {
                        string sLine = entry.TrimEnd(new char[] { '\r' });
                        parseDataReceived(sLine);
                    }
                    else
                    {
                        sSerialDataRemainder += entry;
                    }
                }
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnSetRegion_Click(object sender, EventArgs e)
        {
            // Any index other than 1 sends "us", including -1 when nothing is selected.
            string sCommand = "us";
            if (1 == cbRadioRegion.SelectedIndex)
            {
                sCommand = "na";
            }
            commWriteLine("set radio_region " + sCommand);
        }

        /// <summary>
        /// Sends the list in display order. For example, 5, 12, 7 becomes "set radio_hopping_table
        /// 3,5,12,7". An empty list sends "0".
        /// </summary>
        private void btnSetChannels_Click(object sender, EventArgs e)
        {
            int nNumChannels = lbChannels.Items.Count;
            string sCommand = nNumChannels.ToString();
            for (int nChannelIndex = 0; nChannelIndex < nNumChannels; nChannelIndex++)
            {
                sCommand = sCommand + "," + lbChannels.Items[nChannelIndex].ToString();
            }
            commWriteLine("set radio_hopping_table " + sCommand);
        }

        /// <summary>
        /// Loads the format written by btnSaveToFile_Click. Only the first line is read, because of
        /// the break at the end of the loop body. Its first field "usa" or "na" selects the region,
        /// and every later field that parses to a positive integer becomes a channel. Errors go
        /// only to debug output.
        /// </summary>
        private void btnReadFromFile_Click(object sender, EventArgs e)
        {
            List<int> channelList = new List<int>();

            try
            {
                ofdChannels.CheckFileExists = true;
                DialogResult openResult = ofdChannels.ShowDialog();
                // CheckFileExists makes the dialog itself refuse names that do not exist. The
                // File.Exists test then covers the file vanishing after selection.
                if ((DialogResult.OK == openResult) && File.Exists(ofdChannels.FileName))
                {
                    FileStream fileStream = new FileStream(ofdChannels.FileName, FileMode.Open, FileAccess.Read);
                    // The list is cleared before any line is read, so a file with no valid
                    // channels leaves it empty.
                    lbChannels.Items.Clear();

                    using (var streamReader = new StreamReader(fileStream, Encoding.UTF8))
                    {
                        string sLine;
                        while ((sLine = streamReader.ReadLine()) != null)
                        {

                            System.Diagnostics.Debug.WriteLine("File Line: " + sLine);
                            var sFields = sLine.Split(',');
                            if (0 < sFields.Length)
                            {
                                if( "usa"== sFields[0])
                                {
                                    cbRadioRegion.SelectedIndex = 0;
                                }
                                else if ("na" == sFields[0])
                                {
                                    cbRadioRegion.SelectedIndex = 1;
                                }
                                for(int  nChannelIndex=0; nChannelIndex< (sFields.Length-1); nChannelIndex++)
                                {
                                    int nChannelValue = -1;
                                    int.TryParse(sFields[nChannelIndex+1], out nChannelValue);
                                    if (0 < nChannelValue)
                                    {
                                        lbChannels.Items.Add(nChannelValue);
                                    }
                                }
                            }
                            break;
                        }
                    }
                    fileStream.Close();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Reuses the open-file dialog with CheckFileExists off so a new file name can be entered.
        /// It writes one line such as "usa,5,12,7", replacing any existing file. The file uses
        /// "usa" where the device command uses "us"; the reader expects "usa". Failures are shown
        /// in a message box.
        /// </summary>
        private void btnSaveToFile_Click(object sender, EventArgs e)
        {
            try
            {
                ofdChannels.CheckFileExists = false;
                DialogResult saveResult     = ofdChannels.ShowDialog();
                if (DialogResult.OK == saveResult)
                {
                    string sCommand = "";
                    if (0 == cbRadioRegion.SelectedIndex)
                    {
                        sCommand = "usa";
                    }
                    else
                    {
                        sCommand = "na";
                    }
                    for (int nChannelIndex = 0; nChannelIndex < lbChannels.Items.Count; nChannelIndex++)
                    {
                        sCommand = sCommand + "," + lbChannels.Items[nChannelIndex].ToString();
                    }

                    FileStream fileStream = new FileStream(ofdChannels.FileName, FileMode.Create, FileAccess.Write);

                    using (var streamWriter = new StreamWriter(fileStream, Encoding.UTF8))
                    {
                            streamWriter.WriteLine(sCommand);
                    }
                    fileStream.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Channels not saved");
            }
        }

        /// <summary>
        /// Static, so all instances of the dialog share one generator for shuffling.
        /// </summary>
        static private Random rng = new Random();

        /// <summary>
        /// The upper bound passed to the input dialog depends on the region: 25 for index 0, 50 for
        /// index 1, and 25 for anything else. For a range, every value from start to end inclusive
        /// is appended (3..6 adds 3, 4, 5, 6). No duplicate check is made against channels already
        /// listed.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            int nMaxChannel = 25;
            int nTableSizeIndication = cbRadioRegion.SelectedIndex;
            switch (nTableSizeIndication)
            {
                case 0: nMaxChannel = 25; break;
                case 1: nMaxChannel = 50; break;
            }

            InputIntegerRange inputIntegerRange = new InputIntegerRange("Channel ", 1, 0, nMaxChannel);
            DialogResult dlgResult = inputIntegerRange.ShowDialog();
            
            if(dlgResult == DialogResult.OK)
            {
                if (inputIntegerRange.isDataRange())
                {
                    int nStartChannel = inputIntegerRange.getStartValue();
                    int nEndChannel = inputIntegerRange.getEndValue();
                    for (int nChannelIndex = nStartChannel; nChannelIndex <= nEndChannel; nChannelIndex++)
                    {
                        lbChannels.Items.Add(nChannelIndex);
                    }
                }
                else
                {
                    lbChannels.Items.Add(inputIntegerRange.getStartValue());
                }
            }
        }

        /// <summary>
        /// Items are boxed ints, so the cast holds only while every insertion path adds int values.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (-1 < lbChannels.SelectedIndex)
            {
                int nChannelValue = (int)lbChannels.Items[lbChannels.SelectedIndex];
                DialogResult dlgResult = MessageBox.Show("Are you sure?", "Delete " + nChannelValue.ToString(), MessageBoxButtons.YesNo);
                if (DialogResult.Yes == dlgResult)
                {
                    lbChannels.Items.RemoveAt(lbChannels.SelectedIndex);
                    lbChannels.Invalidate();
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            lbChannels.Items.Clear();
        }

        /// <summary>
        /// Swaps the selected item with the one above it. Index 0 and no selection (-1) are
        /// ignored.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            int nCurrentMatch = lbChannels.SelectedIndex;
            if (0 < nCurrentMatch)
            {
                int nCurrentValue = (int)lbChannels.Items[nCurrentMatch];
                int nPreviousValue = (int)lbChannels.Items[nCurrentMatch - 1];
                lbChannels.Items[nCurrentMatch - 1] = nCurrentValue;
                lbChannels.Items[nCurrentMatch] = nPreviousValue;
            }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            int nCurrentMatch = lbChannels.SelectedIndex;
            // Both ends are excluded: no selection, and the last item, which has no successor.
            if (0 <= nCurrentMatch && nCurrentMatch < lbChannels.Items.Count - 1)
            {
                int nCurrentValue = (int)lbChannels.Items[nCurrentMatch];
                int nSuccessorValue = (int)lbChannels.Items[nCurrentMatch + 1];
                lbChannels.Items[nCurrentMatch + 1] = nCurrentValue;
                lbChannels.Items[nCurrentMatch] = nSuccessorValue;
            }
        }

        /// <summary>
        /// Fisher–Yates shuffle. Walking from the last index down, each slot is swapped with a
        /// random index from 0 to itself; Next's upper bound is exclusive, hence n + 1. With three
        /// items, n = 2 draws k in 0..2 and then n = 1 draws k in 0..1.
        /// </summary>
        private void btnRandom_Click(object sender, EventArgs e)
        {
            int n = lbChannels.Items.Count;

            while (n > 1)
            {
                n--;
                int k = rng.Next(n + 1);
                int value = (int)lbChannels.Items[k];
                lbChannels.Items[k] = lbChannels.Items[n];
                lbChannels.Items[n] = value;
            }
        }

        private void RadioRegion_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The three tuning checkboxes act as a radio group. Each handler clears the others when
        /// checked, and when unchecked makes sure another one becomes checked. Recursion stops
        /// because setting Checked to its current value raises no event. Checking matching is the
        /// only path that re-enables the two group boxes.
        /// </summary>
        private void chkUseAntennaMatching_CheckedChanged(object sender, EventArgs e)
        {
            // The marker is suppressed only while the startup queries are running. Any later
            // change, including one caused by a late device reply, marks the settings unsaved.
            if (!timerStartup.Enabled)
                lblNotSaved.Text = "Unsaved changes";

            if (chkUseAntennaMatching.Checked)
            {
                numMinChannelRange1.Enabled = true;
                numMinChannelRange2.Enabled = true;
                numMinChannelRange3.Enabled = true;
                numMinChannelRange4.Enabled = true;
                chkUseAntennaSmartmode.Checked = false;
                chkNoAntennaTuning.Checked = false;

                gbAntennaMatching.Enabled = true;
                gbRegionAndChannels.Enabled = true;

            }
            else
            {
                numMinChannelRange1.Enabled = false;
                numMinChannelRange2.Enabled = false;
                numMinChannelRange3.Enabled = false;
                numMinChannelRange4.Enabled = false;

                if (!chkUseAntennaSmartmode.Checked)
                    chkNoAntennaTuning.Checked = true;
            }
        }

        /// <summary>
        /// Priority is matching, then smart mode, then none. Exactly one sequence is started, and
        /// Close stays disabled until that sequence's default branch re-enables it. The unsaved
        /// marker is cleared as soon as the sequence starts, not when the device acknowledges.
        /// </summary>
        private void btnSetAntennaTuning_Click(object sender, EventArgs e)
        {
            if (chkUseAntennaMatching.Checked)
            {
                nSetAntennaMatchingCommandIndex = 0;
                timerSetAntennaMatching.Start();
            }
            else if (chkUseAntennaSmartmode.Checked)
            {
                nSetAntennaSmartHoppingCommandIndex = 0;
                timerSetAntennaSmartHopping.Start();
            }
            else
            {
                nSetAntennaNoModeCommandIndex = 0;
                timerSetAntennaNoMode.Start();
            }
            lblNotSaved.Text = "";
            btnClose.Enabled = false;
        }

        /// <summary>
        /// Sends one query per tick: region, hopping table, matching flag, matching table, smart
        /// mode flag, channels in use. Replies are handled whenever SetText delivers them. The
        /// seventh tick stops the timer, which also ends the window in which checkbox handlers
        /// suppress the unsaved marker.
        /// </summary>
        private void timerStartup_Tick(object sender, EventArgs e)
        {
            switch (nStartupCommandIndex)
            {
                case 0:
                    {
                        commWriteLine("get radio_region");
                        nStartupCommandIndex = nStartupCommandIndex + 1;
                    }
                    break;

                case 1:
                    {
                        commWriteLine("get radio_hopping_table");
                        nStartupCommandIndex = nStartupCommandIndex + 1;
                    }
                    break;

                case 2:
                    {
                        commWriteLine("get radio_use_antenna_matching");
                        nStartupCommandIndex = nStartupCommandIndex + 1;
                    }
                    break;

                case 3:
                    {
                        commWriteLine("get radio_antenna_matching_table");
                        nStartupCommandIndex = nStartupCommandIndex + 1;
                    }
                    break;

                case 4:
                    {
                        commWriteLine("get radio_use_antenna_smartmode");
                        nStartupCommandIndex = nStartupCommandIndex + 1;
                    }
                    break;

                case 5:
                    {
                        commWriteLine("get radio_num_channels_in_use");
                        nStartupCommandIndex = nStartupCommandIndex + 1;
                    } break;

                default:
                    {
                        timerStartup.Stop();
                        lblNotSaved.Text = "";
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs at the designer's 400 ms interval. Smart mode is switched off before matching is
        /// switched on. The table is sent as four values, for example "1,17,33,42" with the
        /// designer defaults. Steps 3–5 send nothing and only add three ticks of delay before Close
        /// returns.
        /// </summary>
        private void timerSetAntennaMatching_Tick(object sender, EventArgs e)
        {
            switch (nSetAntennaMatchingCommandIndex)
            {
                case 0:
                    {
                        btnClose.Enabled = false;
                        commWriteLine("set radio_use_antenna_smartmode off");
                        nSetAntennaMatchingCommandIndex = nSetAntennaMatchingCommandIndex + 1;
                    }
                    break;

                case 1:
                    {
                        commWriteLine("set radio_use_antenna_matching on");
                        nSetAntennaMatchingCommandIndex = nSetAntennaMatchingCommandIndex + 1;
                    }
                    break;

                case 2:
                    {
                        commWriteLine("set radio_antenna_matching_table "
                                + numMinChannelRange1.Value.ToString() + ","
                                + numMinChannelRange2.Value.ToString() + ","
                                + numMinChannelRange3.Value.ToString() + ","
                                + numMinChannelRange4.Value.ToString());
                        nSetAntennaMatchingCommandIndex = nSetAntennaMatchingCommandIndex + 1;
                    }
                    break;

                case 3:
                    {
                        nSetAntennaMatchingCommandIndex = nSetAntennaMatchingCommandIndex + 1;
                    }
                    break;

                case 4:
                    {
                        nSetAntennaMatchingCommandIndex = nSetAntennaMatchingCommandIndex + 1;
                    }
                    break;

                case 5:
                    {
                        nSetAntennaMatchingCommandIndex = nSetAntennaMatchingCommandIndex + 1;
                    }
                    break;

                default:
                    {
                        timerSetAntennaMatching.Stop();
                        btnClose.Enabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Turns matching off, then smart mode on. Steps 2–3 are idle ticks before Close is
        /// re-enabled.
        /// </summary>
        private void timerSetAntennaSmartHopping_Tick(object sender, EventArgs e)
        {
            switch (nSetAntennaSmartHoppingCommandIndex)
            {
                case 0:
                    {
                        btnClose.Enabled = false;
                        commWriteLine("set radio_use_antenna_matching off");
                        nSetAntennaSmartHoppingCommandIndex = nSetAntennaSmartHoppingCommandIndex + 1;
                    }
                    break;

                case 1:
                    {
                        commWriteLine("set radio_use_antenna_smartmode on");
                        nSetAntennaSmartHoppingCommandIndex = nSetAntennaSmartHoppingCommandIndex + 1;
                    }
                    break;

                case 2:
                    {
                        nSetAntennaSmartHoppingCommandIndex = nSetAntennaSmartHoppingCommandIndex + 1;
                    }
                    break;

                case 3:
                    {
                        nSetAntennaSmartHoppingCommandIndex = nSetAntennaSmartHoppingCommandIndex + 1;
                    }
                    break;

                default:
                    {
                        btnClose.Enabled = true;
                        timerSetAntennaSmartHopping.Stop();
                    }
                    break;
            }
        }

        /// <summary>
        /// Turns both device modes off, smart mode first. Steps 2–3 are idle ticks.
        /// </summary>
        private void timerSetAntennaNoMode_Tick(object sender, EventArgs e)
        {
            switch (nSetAntennaNoModeCommandIndex)
            {
                case 0:
                    {
                        btnClose.Enabled = false;
                        commWriteLine("set radio_use_antenna_smartmode off");
                        nSetAntennaNoModeCommandIndex = nSetAntennaNoModeCommandIndex + 1;
                    }
                    break;

                case 1:
                    {
                        commWriteLine("set radio_use_antenna_matching off");
                        nSetAntennaNoModeCommandIndex = nSetAntennaNoModeCommandIndex + 1;
                    }
                    break;

                case 2:
                    {
                        nSetAntennaNoModeCommandIndex = nSetAntennaNoModeCommandIndex + 1;
                    }
                    break;

                case 3:
                    {
                        nSetAntennaNoModeCommandIndex = nSetAntennaNoModeCommandIndex + 1;
                    }
                    break;

                default:
                    {
                        btnClose.Enabled = true;
                        timerSetAntennaNoMode.Stop();
                    }
                    break;
            }
        }

        /// <summary>
        /// Smart mode disables both group boxes, so the channel list and fixed-channel minimums
        /// cannot be edited while it is selected.
        /// </summary>
        private void chkUseAntennaSmartmode_CheckedChanged(object sender, EventArgs e)
        {
            if (!timerStartup.Enabled)
                lblNotSaved.Text = "Unsaved changes";

            if (chkUseAntennaSmartmode.Checked)
            {
                chkNoAntennaTuning.Checked = false;
                chkUseAntennaMatching.Checked = false;
                gbAntennaMatching.Enabled = false;
                gbRegionAndChannels.Enabled = false;
            }
            else
            {
                if (!chkUseAntennaMatching.Checked)
                    chkNoAntennaTuning.Checked = true;
            }
        }

        private void chkNoAntennaTuning_CheckedChanged(object sender, EventArgs e)
        {
            if (!timerStartup.Enabled)
                lblNotSaved.Text = "Unsaved changes";

            if (chkNoAntennaTuning.Checked)
            {
                chkUseAntennaMatching.Checked = false;
                chkUseAntennaSmartmode.Checked = false;
                gbAntennaMatching.Enabled = false;
                gbRegionAndChannels.Enabled = false;
            }
            else
            {
                // Unchecking None while matching is unchecked selects smart mode, so one option
                // always stays checked.
                if (!chkUseAntennaMatching.Checked)
                    chkUseAntennaSmartmode.Checked = true;
            }
        }

        /// <summary>
        /// Shows "?" until the "get radio_num_channels_in_use" reply is parsed.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            tbNumChannels.Text = "?";
            commWriteLine("get radio_num_channels_in_use");
        }

        /// <summary>
        /// Container that owns the timers created in InitializeComponent, so Dispose releases them
        /// with the form.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their event handlers. The four
        /// minimum-channel controls are limited to 1..50 with defaults 1, 17, 33, 42. The three
        /// apply timers tick every 400 ms. timerStartup keeps the Timer's default interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblRadioRegion = new Label();
            this.cbRadioRegion = new ComboBox();
            this.lblChannels = new Label();
            this.btnSetRegion = new Button();
            this.lbChannels = new ListBox();
            this.btnSetChannels = new Button();
            this.btnClose = new Button();
            this.lblUpdateStatus = new Label();
            this.lblUpdateStatusValue = new Label();
            this.btnReadFromFile = new Button();
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.btnClear = new Button();
            this.ofdChannels = new OpenFileDialog();
            this.btnSaveToFile = new Button();
            this.btnMoveUp = new Button();
            this.btnMoveDown = new Button();
            this.btnRandom = new Button();
            this.chkUseAntennaMatching = new CheckBox();
            this.numMinChannelRange1 = new NumericUpDown();
            this.numMinChannelRange2 = new NumericUpDown();
            this.numMinChannelRange3 = new NumericUpDown();
            this.numMinChannelRange4 = new NumericUpDown();
            this.lblAntennaMatchingRange1 = new Label();
            this.gbRegionAndChannels = new GroupBox();
            this.gbAntennaMatching = new GroupBox();
            this.lblRFPowerRange = new Label();
            this.lblMinChannel = new Label();
            this.lblAntennaMatchingRange4 = new Label();
            this.lblAntennaMatchingRange3 = new Label();
            this.lblAntennaMatchingRange2 = new Label();
            this.btnSetAntennaMatching = new Button();
            this.timerStartup = new Timer(this.components);
            this.chkUseAntennaSmartmode = new CheckBox();
            this.gbAntennaTuning = new GroupBox();
            this.lblNotSaved = new Label();
            this.chkNoAntennaTuning = new CheckBox();
            this.timerSetAntennaMatching = new Timer(this.components);
            this.timer2 = new Timer(this.components);
            this.timerSetAntennaSmartHopping = new Timer(this.components);
            this.timer1 = new Timer(this.components);
            this.timerSetAntennaNoMode = new Timer(this.components);
            this.tbNumChannels = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.btnRefresh = new Button();
            this.groupBox1 = new GroupBox();
            ((ISupportInitialize)(this.numMinChannelRange1)).BeginInit();
            ((ISupportInitialize)(this.numMinChannelRange2)).BeginInit();
            ((ISupportInitialize)(this.numMinChannelRange3)).BeginInit();
            ((ISupportInitialize)(this.numMinChannelRange4)).BeginInit();
            this.gbRegionAndChannels.SuspendLayout();
            this.gbAntennaMatching.SuspendLayout();
            this.gbAntennaTuning.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRadioRegion
            // 
            this.lblRadioRegion.AutoSize = true;
            this.lblRadioRegion.Location = new Point(21, 78);
            this.lblRadioRegion.Name = "lblRadioRegion";
            this.lblRadioRegion.Size = new Size(41, 13);
            this.lblRadioRegion.TabIndex = 0;
            this.lblRadioRegion.Text = "Region";
            // 
            // cbRadioRegion
            // 
            this.cbRadioRegion.FormattingEnabled = true;
            this.cbRadioRegion.Items.AddRange(new object[] {
            "USA",
            "North America"});
            this.cbRadioRegion.Location = new Point(110, 75);
            this.cbRadioRegion.Name = "cbRadioRegion";
            this.cbRadioRegion.Size = new Size(121, 21);
            this.cbRadioRegion.TabIndex = 1;
            // 
            // lblChannels
            // 
            this.lblChannels.AutoSize = true;
            this.lblChannels.Location = new Point(21, 116);
            this.lblChannels.Name = "lblChannels";
            this.lblChannels.Size = new Size(51, 13);
            this.lblChannels.TabIndex = 2;
            this.lblChannels.Text = "Channels";
            // 
            // btnSetRegion
            // 
            this.btnSetRegion.Location = new Point(250, 75);
            this.btnSetRegion.Name = "btnSetRegion";
            this.btnSetRegion.Size = new Size(99, 23);
            this.btnSetRegion.TabIndex = 3;
            this.btnSetRegion.Text = "Set Region";
            this.btnSetRegion.UseVisualStyleBackColor = true;
            this.btnSetRegion.Click += new EventHandler(this.btnSetRegion_Click);
            // 
            // lbChannels
            // 
            this.lbChannels.FormattingEnabled = true;
            this.lbChannels.Location = new Point(110, 116);
            this.lbChannels.Name = "lbChannels";
            this.lbChannels.Size = new Size(121, 147);
            this.lbChannels.TabIndex = 4;
            // 
            // btnSetChannels
            // 
            this.btnSetChannels.Location = new Point(123, 269);
            this.btnSetChannels.Name = "btnSetChannels";
            this.btnSetChannels.Size = new Size(99, 23);
            this.btnSetChannels.TabIndex = 5;
            this.btnSetChannels.Text = "Set Channels";
            this.btnSetChannels.UseVisualStyleBackColor = true;
            this.btnSetChannels.Click += new EventHandler(this.btnSetChannels_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(355, 387);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblUpdateStatus
            // 
            this.lblUpdateStatus.AutoSize = true;
            this.lblUpdateStatus.Location = new Point(70, 25);
            this.lblUpdateStatus.Name = "lblUpdateStatus";
            this.lblUpdateStatus.Size = new Size(37, 13);
            this.lblUpdateStatus.TabIndex = 7;
            this.lblUpdateStatus.Text = "Status";
            // 
            // lblUpdateStatusValue
            // 
            this.lblUpdateStatusValue.AutoSize = true;
            this.lblUpdateStatusValue.Location = new Point(201, 25);
            this.lblUpdateStatusValue.Name = "lblUpdateStatusValue";
            this.lblUpdateStatusValue.Size = new Size(53, 13);
            this.lblUpdateStatusValue.TabIndex = 8;
            this.lblUpdateStatusValue.Text = "No action";
            // 
            // btnReadFromFile
            // 
            this.btnReadFromFile.Location = new Point(8, 316);
            this.btnReadFromFile.Name = "btnReadFromFile";
            this.btnReadFromFile.Size = new Size(99, 23);
            this.btnReadFromFile.TabIndex = 9;
            this.btnReadFromFile.Text = "Read From File";
            this.btnReadFromFile.UseVisualStyleBackColor = true;
            this.btnReadFromFile.Click += new EventHandler(this.btnReadFromFile_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(5, 132);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(79, 23);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(5, 162);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(79, 23);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new Point(5, 207);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(79, 23);
            this.btnClear.TabIndex = 12;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // ofdChannels
            // 
            this.ofdChannels.DefaultExt = "csv";
            this.ofdChannels.FileName = "channelData";
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.Location = new Point(250, 316);
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Size = new Size(99, 23);
            this.btnSaveToFile.TabIndex = 13;
            this.btnSaveToFile.Text = "Save To File";
            this.btnSaveToFile.UseVisualStyleBackColor = true;
            this.btnSaveToFile.Click += new EventHandler(this.btnSaveToFile_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Location = new Point(250, 132);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new Size(79, 23);
            this.btnMoveUp.TabIndex = 14;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Location = new Point(250, 162);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new Size(79, 23);
            this.btnMoveDown.TabIndex = 15;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new EventHandler(this.btnMoveDown_Click);
            // 
            // btnRandom
            // 
            this.btnRandom.Location = new Point(250, 207);
            this.btnRandom.Name = "btnRandom";
            this.btnRandom.Size = new Size(79, 23);
            this.btnRandom.TabIndex = 16;
            this.btnRandom.Text = "Randomize";
            this.btnRandom.UseVisualStyleBackColor = true;
            this.btnRandom.Click += new EventHandler(this.btnRandom_Click);
            // 
            // chkUseAntennaMatching
            // 
            this.chkUseAntennaMatching.AutoSize = true;
            this.chkUseAntennaMatching.Location = new Point(6, 54);
            this.chkUseAntennaMatching.Name = "chkUseAntennaMatching";
            this.chkUseAntennaMatching.Size = new Size(134, 17);
            this.chkUseAntennaMatching.TabIndex = 17;
            this.chkUseAntennaMatching.Text = "Enable Fixed Channels";
            this.chkUseAntennaMatching.UseVisualStyleBackColor = true;
            this.chkUseAntennaMatching.CheckedChanged += new EventHandler(this.chkUseAntennaMatching_CheckedChanged);
            // 
            // numMinChannelRange1
            // 
            this.numMinChannelRange1.Location = new Point(101, 40);
            this.numMinChannelRange1.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numMinChannelRange1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMinChannelRange1.Name = "numMinChannelRange1";
            this.numMinChannelRange1.Size = new Size(58, 20);
            this.numMinChannelRange1.TabIndex = 18;
            this.numMinChannelRange1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numMinChannelRange2
            // 
            this.numMinChannelRange2.Location = new Point(101, 69);
            this.numMinChannelRange2.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numMinChannelRange2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMinChannelRange2.Name = "numMinChannelRange2";
            this.numMinChannelRange2.Size = new Size(58, 20);
            this.numMinChannelRange2.TabIndex = 19;
            this.numMinChannelRange2.Value = new decimal(new int[] { 17, 0, 0, 0 });
            // 
            // numMinChannelRange3
            // 
            this.numMinChannelRange3.Location = new Point(101, 93);
            this.numMinChannelRange3.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numMinChannelRange3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMinChannelRange3.Name = "numMinChannelRange3";
            this.numMinChannelRange3.Size = new Size(58, 20);
            this.numMinChannelRange3.TabIndex = 20;
            this.numMinChannelRange3.Value = new decimal(new int[] { 33, 0, 0, 0 });
            // 
            // numMinChannelRange4
            // 
            this.numMinChannelRange4.Location = new Point(101, 121);
            this.numMinChannelRange4.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numMinChannelRange4.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMinChannelRange4.Name = "numMinChannelRange4";
            this.numMinChannelRange4.Size = new Size(58, 20);
            this.numMinChannelRange4.TabIndex = 21;
            this.numMinChannelRange4.Value = new decimal(new int[] { 42, 0, 0, 0 });
            // 
            // lblAntennaMatchingRange1
            // 
            this.lblAntennaMatchingRange1.AutoSize = true;
            this.lblAntennaMatchingRange1.Location = new Point(7, 42);
            this.lblAntennaMatchingRange1.Name = "lblAntennaMatchingRange1";
            this.lblAntennaMatchingRange1.Size = new Size(67, 13);
            this.lblAntennaMatchingRange1.TabIndex = 22;
            this.lblAntennaMatchingRange1.Text = "Power 10-15";
            // 
            // gbRegionAndChannels
            // 
            this.gbRegionAndChannels.Controls.Add(this.lbChannels);
            this.gbRegionAndChannels.Controls.Add(this.lblRadioRegion);
            this.gbRegionAndChannels.Controls.Add(this.cbRadioRegion);
            this.gbRegionAndChannels.Controls.Add(this.lblUpdateStatus);
            this.gbRegionAndChannels.Controls.Add(this.lblUpdateStatusValue);
            this.gbRegionAndChannels.Controls.Add(this.btnReadFromFile);
            this.gbRegionAndChannels.Controls.Add(this.btnSaveToFile);
            this.gbRegionAndChannels.Controls.Add(this.lblChannels);
            this.gbRegionAndChannels.Controls.Add(this.btnSetRegion);
            this.gbRegionAndChannels.Controls.Add(this.btnSetChannels);
            this.gbRegionAndChannels.Controls.Add(this.btnAdd);
            this.gbRegionAndChannels.Controls.Add(this.btnRandom);
            this.gbRegionAndChannels.Controls.Add(this.btnDelete);
            this.gbRegionAndChannels.Controls.Add(this.btnMoveDown);
            this.gbRegionAndChannels.Controls.Add(this.btnClear);
            this.gbRegionAndChannels.Controls.Add(this.btnMoveUp);
            this.gbRegionAndChannels.Location = new Point(358, 22);
            this.gbRegionAndChannels.Name = "gbRegionAndChannels";
            this.gbRegionAndChannels.Size = new Size(371, 347);
            this.gbRegionAndChannels.TabIndex = 23;
            this.gbRegionAndChannels.TabStop = false;
            this.gbRegionAndChannels.Text = "Region and Channels";
            // 
            // gbAntennaMatching
            // 
            this.gbAntennaMatching.Controls.Add(this.lblRFPowerRange);
            this.gbAntennaMatching.Controls.Add(this.lblMinChannel);
            this.gbAntennaMatching.Controls.Add(this.lblAntennaMatchingRange4);
            this.gbAntennaMatching.Controls.Add(this.lblAntennaMatchingRange3);
            this.gbAntennaMatching.Controls.Add(this.lblAntennaMatchingRange2);
            this.gbAntennaMatching.Controls.Add(this.numMinChannelRange1);
            this.gbAntennaMatching.Controls.Add(this.lblAntennaMatchingRange1);
            this.gbAntennaMatching.Controls.Add(this.numMinChannelRange2);
            this.gbAntennaMatching.Controls.Add(this.numMinChannelRange4);
            this.gbAntennaMatching.Controls.Add(this.numMinChannelRange3);
            this.gbAntennaMatching.Location = new Point(18, 184);
            this.gbAntennaMatching.Name = "gbAntennaMatching";
            this.gbAntennaMatching.Size = new Size(311, 155);
            this.gbAntennaMatching.TabIndex = 24;
            this.gbAntennaMatching.TabStop = false;
            this.gbAntennaMatching.Text = "Fixed Channels";
            // 
            // lblRFPowerRange
            // 
            this.lblRFPowerRange.AutoSize = true;
            this.lblRFPowerRange.Location = new Point(7, 17);
            this.lblRFPowerRange.Name = "lblRFPowerRange";
            this.lblRFPowerRange.Size = new Size(89, 13);
            this.lblRFPowerRange.TabIndex = 27;
            this.lblRFPowerRange.Text = "RF Power Range";
            // 
            // lblMinChannel
            // 
            this.lblMinChannel.AutoSize = true;
            this.lblMinChannel.Location = new Point(98, 17);
            this.lblMinChannel.Name = "lblMinChannel";
            this.lblMinChannel.Size = new Size(90, 13);
            this.lblMinChannel.TabIndex = 26;
            this.lblMinChannel.Text = "Minimum Channel";
            // 
            // lblAntennaMatchingRange4
            // 
            this.lblAntennaMatchingRange4.AutoSize = true;
            this.lblAntennaMatchingRange4.Location = new Point(7, 121);
            this.lblAntennaMatchingRange4.Name = "lblAntennaMatchingRange4";
            this.lblAntennaMatchingRange4.Size = new Size(67, 13);
            this.lblAntennaMatchingRange4.TabIndex = 25;
            this.lblAntennaMatchingRange4.Text = "Power 26-30";
            // 
            // lblAntennaMatchingRange3
            // 
            this.lblAntennaMatchingRange3.AutoSize = true;
            this.lblAntennaMatchingRange3.Location = new Point(7, 95);
            this.lblAntennaMatchingRange3.Name = "lblAntennaMatchingRange3";
            this.lblAntennaMatchingRange3.Size = new Size(67, 13);
            this.lblAntennaMatchingRange3.TabIndex = 24;
            this.lblAntennaMatchingRange3.Text = "Power 21-25";
            // 
            // lblAntennaMatchingRange2
            // 
            this.lblAntennaMatchingRange2.AutoSize = true;
            this.lblAntennaMatchingRange2.Location = new Point(7, 69);
            this.lblAntennaMatchingRange2.Name = "lblAntennaMatchingRange2";
            this.lblAntennaMatchingRange2.Size = new Size(67, 13);
            this.lblAntennaMatchingRange2.TabIndex = 23;
            this.lblAntennaMatchingRange2.Text = "Power 16-20";
            // 
            // btnSetAntennaMatching
            // 
            this.btnSetAntennaMatching.Location = new Point(82, 132);
            this.btnSetAntennaMatching.Name = "btnSetAntennaMatching";
            this.btnSetAntennaMatching.Size = new Size(157, 23);
            this.btnSetAntennaMatching.TabIndex = 28;
            this.btnSetAntennaMatching.Text = "Set Antenna Tuning";
            this.btnSetAntennaMatching.UseVisualStyleBackColor = true;
            this.btnSetAntennaMatching.Click += new EventHandler(this.btnSetAntennaTuning_Click);
            // 
            // timerStartup
            // 
            this.timerStartup.Tick += new EventHandler(this.timerStartup_Tick);
            // 
            // chkUseAntennaSmartmode
            // 
            this.chkUseAntennaSmartmode.AutoSize = true;
            this.chkUseAntennaSmartmode.Location = new Point(6, 19);
            this.chkUseAntennaSmartmode.Name = "chkUseAntennaSmartmode";
            this.chkUseAntennaSmartmode.Size = new Size(159, 17);
            this.chkUseAntennaSmartmode.TabIndex = 25;
            this.chkUseAntennaSmartmode.Text = "Enable Smart hopping mode";
            this.chkUseAntennaSmartmode.UseVisualStyleBackColor = true;
            this.chkUseAntennaSmartmode.CheckedChanged += new EventHandler(this.chkUseAntennaSmartmode_CheckedChanged);
            // 
            // gbAntennaTuning
            // 
            this.gbAntennaTuning.Controls.Add(this.lblNotSaved);
            this.gbAntennaTuning.Controls.Add(this.chkNoAntennaTuning);
            this.gbAntennaTuning.Controls.Add(this.chkUseAntennaSmartmode);
            this.gbAntennaTuning.Controls.Add(this.btnSetAntennaMatching);
            this.gbAntennaTuning.Controls.Add(this.chkUseAntennaMatching);
            this.gbAntennaTuning.Location = new Point(12, 12);
            this.gbAntennaTuning.Name = "gbAntennaTuning";
            this.gbAntennaTuning.Size = new Size(317, 166);
            this.gbAntennaTuning.TabIndex = 29;
            this.gbAntennaTuning.TabStop = false;
            this.gbAntennaTuning.Text = "Antenna Tuning";
            // 
            // lblNotSaved
            // 
            this.lblNotSaved.AutoSize = true;
            this.lblNotSaved.Location = new Point(106, 113);
            this.lblNotSaved.Name = "lblNotSaved";
            this.lblNotSaved.Size = new Size(0, 13);
            this.lblNotSaved.TabIndex = 30;
            // 
            // chkNoAntennaTuning
            // 
            this.chkNoAntennaTuning.AutoSize = true;
            this.chkNoAntennaTuning.Location = new Point(6, 91);
            this.chkNoAntennaTuning.Name = "chkNoAntennaTuning";
            this.chkNoAntennaTuning.Size = new Size(52, 17);
            this.chkNoAntennaTuning.TabIndex = 29;
            this.chkNoAntennaTuning.Text = "None";
            this.chkNoAntennaTuning.UseVisualStyleBackColor = true;
            this.chkNoAntennaTuning.CheckedChanged += new EventHandler(this.chkNoAntennaTuning_CheckedChanged);
            // 
            // timerSetAntennaMatching
            // 
            this.timerSetAntennaMatching.Interval = 400;
            this.timerSetAntennaMatching.Tick += new EventHandler(this.timerSetAntennaMatching_Tick);
            // 
            // timerSetAntennaSmartHopping
            // 
            this.timerSetAntennaSmartHopping.Interval = 400;
            this.timerSetAntennaSmartHopping.Tick += new EventHandler(this.timerSetAntennaSmartHopping_Tick);
            // 
            // timerSetAntennaNoMode
            // 
            this.timerSetAntennaNoMode.Interval = 400;
            this.timerSetAntennaNoMode.Tick += new EventHandler(this.timerSetAntennaNoMode_Tick);
            // 
            // tbNumChannels
            // 
            this.tbNumChannels.Location = new Point(192, 13);
            this.tbNumChannels.Name = "tbNumChannels";
            this.tbNumChannels.ReadOnly = true;
            this.tbNumChannels.Size = new Size(27, 20);
            this.tbNumChannels.TabIndex = 30;
            this.tbNumChannels.Text = "?";
            this.tbNumChannels.TextAlign = HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(180, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "No. of smart hopping channels used:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(224, 16);
            this.label2.Name = "label2";
            this.label2.Size = new Size(70, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "/50 channels";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new Point(227, 32);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(75, 23);
            this.btnRefresh.TabIndex = 33;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnRefresh);
            this.groupBox1.Controls.Add(this.tbNumChannels);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(21, 345);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(308, 65);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Smart Hopping Channels";
            // 
            // RadioRegion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(741, 419);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbAntennaTuning);
            this.Controls.Add(this.gbAntennaMatching);
            this.Controls.Add(this.gbRegionAndChannels);
            this.Controls.Add(this.btnClose);
            this.Name = "RadioRegion";
            this.Text = "Radio Region";
            this.Activated += new EventHandler(this.RadioRegion_Activated);
            ((ISupportInitialize)(this.numMinChannelRange1)).EndInit();
            ((ISupportInitialize)(this.numMinChannelRange2)).EndInit();
            ((ISupportInitialize)(this.numMinChannelRange3)).EndInit();
            ((ISupportInitialize)(this.numMinChannelRange4)).EndInit();
            this.gbRegionAndChannels.ResumeLayout(false);
            this.gbRegionAndChannels.PerformLayout();
            this.gbAntennaMatching.ResumeLayout(false);
            this.gbAntennaMatching.PerformLayout();
            this.gbAntennaTuning.ResumeLayout(false);
            this.gbAntennaTuning.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Label lblRadioRegion;
        /// <summary>
        /// Index 0 ("USA") maps to "us" on the device and "usa" in files; index 1 ("North America")
        /// maps to "na" in both.
        /// </summary>
        private ComboBox cbRadioRegion;
        private Label lblChannels;
        private Button btnSetRegion;
        /// <summary>
        /// Holds boxed int channel values; the move, delete and shuffle handlers cast items back to
        /// int.
        /// </summary>
        private ListBox lbChannels;
        private Button btnSetChannels;
        private Button btnClose;
        private Label lblUpdateStatus;
        private Label lblUpdateStatusValue;
        private Button btnReadFromFile;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnClear;
        private OpenFileDialog ofdChannels;
        private Button btnSaveToFile;
        private Button btnMoveUp;
        private Button btnMoveDown;
        private Button btnRandom;
        private CheckBox chkUseAntennaMatching;
        private NumericUpDown numMinChannelRange1;
        private NumericUpDown numMinChannelRange2;
        private NumericUpDown numMinChannelRange3;
        private NumericUpDown numMinChannelRange4;
        private Label lblAntennaMatchingRange1;
        private GroupBox gbRegionAndChannels;
        private GroupBox gbAntennaMatching;
        private Label lblRFPowerRange;
        private Label lblMinChannel;
        private Label lblAntennaMatchingRange4;
        private Label lblAntennaMatchingRange3;
        private Label lblAntennaMatchingRange2;
        private Button btnSetAntennaMatching;
        /// <summary>
        /// Its Enabled state doubles as a "loading from device" flag that the checkbox handlers
        /// read.
        /// </summary>
        private Timer timerStartup;
        private CheckBox chkUseAntennaSmartmode;
        private GroupBox gbAntennaTuning;
        private CheckBox chkNoAntennaTuning;
        private Label lblNotSaved;
        private Timer timerSetAntennaMatching;
        private Timer timer2;
        private Timer timerSetAntennaSmartHopping;
        private Timer timer1;
        private Timer timerSetAntennaNoMode;
        private TextBox tbNumChannels;
        private Label label1;
        private Label label2;
        private Button btnRefresh;
        private GroupBox groupBox1;
    }
}
