/*
 * Drives a radio test mode over an already open serial port with text commands. It turns test mode
 * on when opened, sends power, band, channel and continuous-wave settings on button clicks, and
 * sends a restart when closing. The band choice sets the start frequency, step and channel count
 * used to show the chosen channel's frequency. Incoming serial text goes through SetText, which
 * moves it to the UI thread, buffers partial lines and passes each full line to parseDataReceived.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;

namespace RalriDor
{
    public partial class RFTesting : Form
    {
        private SerialPort serialPort1;
        private SerialDataReceivedEventHandler serialHandler;
        /// <summary>
        /// Text after the last line break seen so far, kept until the rest of its line arrives.
        /// </summary>
        private string sSerialDataRemainder;
        private int nRFPower;
        public enum eBandSelection { eUSA = 0x22, eNA = 0x21 }
        private eBandSelection eBand;
        decimal dStartFrequency;
        decimal dFrequencyIncrement;

        public RFTesting(SerialPort serialPort, int nRFPower)
        {
            InitializeComponent();
            // numRFPower accepts only 10 to 30, so a power outside that range throws here.
            numRFPower.Value = nRFPower;
            this.nRFPower = nRFPower;
            this.serialPort1 = serialPort;
            sSerialDataRemainder = "";
            // Selecting index 0 before setBand makes it choose the USA settings.
            cbBand.SelectedIndex = 0;

            serialPort1.WriteLine("set fcc_test_mode on");
            serialPort1.WriteLine("set fcc_test_set_channel 1");
            eBand = eBandSelection.eUSA;
            setBand();
        }


        private void setBand()
        {
            switch (cbBand.SelectedIndex)
            {
                case 0:
                    eBand = eBandSelection.eUSA;
                    dStartFrequency = 917.1m;
                    dFrequencyIncrement = 0.2m;
                    numRFChannel.Maximum = 25;
                    break;
                case 1:
                    eBand = eBandSelection.eNA;
                    dStartFrequency = 902.75m;
                    dFrequencyIncrement = 0.5m;
                    numRFChannel.Maximum = 50;
                    break;
            }
            // Returning to channel 1 keeps the channel inside the new count, and the label is
            // refreshed from the new start and step.
            numRFChannel.Value = 1;
            lblFrequencyValue.Text = getFrequencyFromChannel().ToString();
        }

        private decimal getFrequencyFromChannel()
        {
            // Channel n maps to start plus n - 1 steps: USA channel 25 gives 917.1 + 24 × 0.2 =
            // 921.9, North America channel 50 gives 902.75 + 49 × 0.5 = 927.25.
            return (dStartFrequency + ((numRFChannel.Value - 1) * dFrequencyIncrement));
        }

        private void parseDataReceived(string sInput)
        {
            String[] sTab;
            char[] delimiterChars = { ' ', '\t' };
            // The first token is ack or nack and the second names the command it answers; the
            // listed names are matched with no further action.
            sTab = sInput.Split(delimiterChars);

            if (sTab[0] == "ack")
            {
                switch (sTab[1])
                {
                    case "fcc_test_set_channel":
                    case "fcc_test_mode":
                    case "rf":
                        break;
                }
            }
            else if (sTab[0] == "nack")
            {
                switch (sTab[1])
                {
                    case "fcc_test_set_channel":
                    case "fcc_test_mode":
                    case "rf":
                        break;
                }
            }
        }


        private delegate void SetTextCallback(string text);

        public void SetText(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (numRFChannel.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                // Calls from another thread are reposted to the UI thread without waiting, so the
                // buffer and controls are touched only there.
                this.BeginInvoke(d, new object[] { text });
            }
            else
            {
                string sTotalText = (sSerialDataRemainder + text);
                sSerialDataRemainder = "";
                char[] delimiterChars = { '\n' };
                // Pieces holding a carriage return are full lines; the rest is kept. For example,
                // ack rf\r\nack fc parses ack rf and keeps ack fc until c_test_mode\r\n completes
                // it.
                foreach (string sLine in sTotalText.Split(delimiterChars))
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
        }

        private void RFTesting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks the device to restart on every close, whichever path closed the form.
            serialPort1.WriteLine("set restart 1");
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            serialPort1.WriteLine("set fcc_test_set_channel " + numRFChannel.Value.ToString() + "," + (numRFPower.Value * 10).ToString());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void numRFChannel_ValueChanged(object sender, EventArgs e)
        {
            lblFrequencyValue.Text = getFrequencyFromChannel().ToString();
        }

        private void cbBand_SelectedIndexChanged(object sender, EventArgs e)
        {
            setBand();
        }

        private void btnSetPower_Click(object sender, EventArgs e)
        {
            // The value is scaled by ten before sending, so 15 is sent as 150.
            serialPort1.WriteLine("set fcc_test_set_power " + (numRFPower.Value * 10).ToString());
        }

        private void btnSetBand_Click(object sender, EventArgs e)
        {
            // setBand runs first so eBand matches the combo box and the channel is back at 1,
            // which the band command is followed by.
            setBand();
            string sBand = "US";
            if (eBandSelection.eNA == eBand)
            {
                sBand = "NA";
            }
            serialPort1.WriteLine("set fcc_test_set_band " + sBand);
            serialPort1.WriteLine("set fcc_test_set_channel " + numRFChannel.Value.ToString());
        }

        private void btnSetChannel_Click(object sender, EventArgs e)
        {
            serialPort1.WriteLine("set fcc_test_set_channel " + numRFChannel.Value.ToString());
        }

        private void btnSetCW_Click(object sender, EventArgs e)
        {
            string sCWMode = "off";
            if (checkBoxContinuousWave.Checked)
            {
                sCWMode = "on";
            }
            serialPort1.WriteLine("set fcc_test_set_cw_mode " + sCWMode);
        }
    }
}
