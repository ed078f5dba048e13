/*
 * Shows a dotted address as four boxes. setIPAddress parses a string and spreads its bytes over
 * the boxes, and getIPAddress joins the box texts back with dots. Each box has its own KeyPress
 * handler that admits only digits keeping that box at 255 or below; the four handlers differ only
 * in the box they read.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace RalriDor
{
    public partial class IPAddressEntry : UserControl
    {
        /// <summary>
        /// Holds the last address given to setIPAddress; getIPAddress does not read it and rebuilds
        /// the string from the boxes instead.
        /// </summary>
        private IPAddress ipAddress;
        public IPAddressEntry()
        {
            InitializeComponent();
        }

        public void setIPAddress(string sIPAddress)
        {
            // IPAddress.Parse throws FormatException on text it cannot read.
            ipAddress = IPAddress.Parse(sIPAddress);
            byte[] bAddress = ipAddress.GetAddressBytes();
            tbAddr1.Text = bAddress[0].ToString();
            tbAddr2.Text = bAddress[1].ToString();
            tbAddr3.Text = bAddress[2].ToString();
            tbAddr4.Text = bAddress[3].ToString();
        }

        public string getIPAddress()
        {
            // The box texts are joined without checks, so an empty second box gives a string like
            // 10..0.1.
            return (tbAddr1.Text + "." + tbAddr2.Text + "." + tbAddr3.Text + "." + tbAddr4.Text);
        }
        private void tbAddr1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace and other control characters pass through untouched so the box can still
            // be edited.
            if (Char.IsControl(e.KeyChar))
            {
                return;
            }
            int i;
            if (Int32.TryParse(e.KeyChar.ToString(), out i))
            {
                // Builds the text the box would hold if the key were accepted, with the digit
                // replacing any selection. For example, text 25 with the caret at the end plus 6
                // gives 256, which is rejected, while 5 gives 255, which is accepted.
                string sTestString = tbAddr1.Text.Substring(0, tbAddr1.SelectionStart) + i.ToString() + tbAddr1.Text.Substring(tbAddr1.SelectionStart + tbAddr1.SelectionLength);
                int iResult = 0;
                Int32.TryParse(sTestString,out iResult);
                if (iResult > 255)
                {
                    e.Handled = true;
                }
            }
            else
            {
                // Any key that is not a single digit, such as a dot or a letter, is swallowed.
                e.Handled = true;
            }
        }

        private void tbAddr2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                return;
            }
            int i;
            if (Int32.TryParse(e.KeyChar.ToString(), out i))
            {
                string sTestString = tbAddr2.Text.Substring(0, tbAddr2.SelectionStart) + i.ToString() + tbAddr2.Text.Substring(tbAddr2.SelectionStart + tbAddr2.SelectionLength);
                int iResult = 0;
                Int32.TryParse(sTestString, out iResult);
                if (iResult > 255)
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tbAddr3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                return;
            }
            int i;
            if (Int32.TryParse(e.KeyChar.ToString(), out i))
            {
                string sTestString = tbAddr3.Text.Substring(0, tbAddr3.SelectionStart) + i.ToString() + tbAddr3.Text.Substring(tbAddr3.SelectionStart + tbAddr3.SelectionLength);
                int iResult = 0;
                Int32.TryParse(sTestString,out iResult);
                if (iResult > 255)
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tbAddr4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                return;
            }
            int i;
            if (Int32.TryParse(e.KeyChar.ToString(), out i))
            {
                string sTestString = tbAddr4.Text.Substring(0, tbAddr4.SelectionStart) + i.ToString() + tbAddr4.Text.Substring(tbAddr4.SelectionStart + tbAddr4.SelectionLength);
                int iResult = 0;
                Int32.TryParse(sTestString, out iResult);
                if (iResult > 255)
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }


    }
}
