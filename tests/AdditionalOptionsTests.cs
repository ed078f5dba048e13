/*
 * Drives AdditionalOptions on its own, without the main window: each test sets its IP or Wi-Fi
 * data, states what to do in the sub-dialog, then calls the button handler that opens that dialog.
 * Afterwards the test reads back the getters and changed flags, or checks whether a key press was
 * left unhandled.
 */
using System.Windows.Forms;
using Xunit;

namespace RalriDor.Tests
{
    /// <summary>
    /// The rules of Additional Options that the main window reads back after OK.
    /// </summary>
    public class AdditionalOptionsTests
    {
        /// <summary>
        /// Builds a new IPData on each call, so no test shares an instance. bIsIPAvailable is true
        /// here, whereas the Wi-Fi test passes a default IPData, which leaves it false.
        /// </summary>
        static IPData readerIP()
        {
            return new IPData { bIsIPAvailable = true, ipAddress = "192.168.1.50", ipNetmask = "255.255.255.0",
                ipGateway = "192.168.1.1", ipMACAddress = "00:1A:2B:3C:4D:5E", nTCPPort = 5100 };
        }

        [Fact]
        public void CancelledIPDialogLeavesTheIPDataUnchanged()
        {
            AdditionalOptions options = new AdditionalOptions();
            options.setIPData(readerIP());
            // The address is edited before Cancel is pressed, so the asserts below show that the
            // edit is dropped, not merely that nothing was typed.
            Ui.OnShown<IPAddressUpdate>(ip =>
            {
                Ui.Get<IPAddressEntry>(ip, "ipAddressEntry").setIPAddress("10.1.2.3");
                Ui.Click(ip, "btnCancel");
            });
            Ui.Call(options, "btnSetReaderIPAddress_Click", options, System.EventArgs.Empty);

            Assert.False(options.hasIPDataChanged());
            // The untouched MAC address is checked as well, to show the whole record is kept, not
            // only the edited field.
            Assert.Equal("192.168.1.50", options.getIPData().ipAddress);
            Assert.Equal("00:1A:2B:3C:4D:5E", options.getIPData().ipMACAddress);
            options.Dispose();
        }

        [Fact]
        public void WithoutWiredIPTheWiFiDialogEditsTheWiFiData()
        {
            AdditionalOptions options = new AdditionalOptions();
            options.setIPData(new IPData());
            options.setWiFiData(new WiFiData { bIsWiFiAvailable = true, wifiAddress = "192.168.4.1",
                wifiNetworkName = "Reader", wifiPasscode = "secret123", wifiMode = 0, nTCPPort = 5100 });
            // Starts at OK, so the assert below fails unless the first OK, pressed with an empty
            // port, really leaves the dialog without a result.
            DialogResult emptyPortResult = DialogResult.OK;
            Ui.OnShown<WiFiUpdate>(wifi =>
            {
                Ui.Get<TextBox>(wifi, "tbNetworkName").Text = "Gate";
                TextBox tbTCPPort = Ui.Get<TextBox>(wifi, "tbTCPPort");
                // With the port empty, OK must be refused and the dialog must stay open. The
                // second OK, with 7000 entered, is the one that closes it.
                tbTCPPort.Text = "";
                Ui.Click(wifi, "btnOK");
                emptyPortResult = wifi.DialogResult;
                tbTCPPort.Text = "7000";
                Ui.Click(wifi, "btnOK");
            });
            Ui.Call(options, "btnSetReaderIPAddress_Click", options, System.EventArgs.Empty);

            Assert.Equal(DialogResult.None, emptyPortResult);
            Assert.True(options.hasWiFiDataChanged());
            Assert.False(options.hasIPDataChanged());
            Assert.Equal("Gate", options.getWiFiData().wifiNetworkName);
            Assert.Equal(7000, options.getWiFiData().nTCPPort);
            options.Dispose();
        }

        [Fact]
        public void ReaderIPListTakesADigitTypedOverTheSelectedPort()
        {
            AdditionalOptions options = new AdditionalOptions();
            // The same args object is kept so Handled can still be read after the dialog closes.
            // Handled being false means the typed 7 is let through to replace the selected 5100.
            KeyPressEventArgs key = new KeyPressEventArgs('7');
            Ui.OnShown<ReaderIP>(list =>
            {
                Ui.Click(list, "btnNew");
                // The whole port, 5100, selected and 7 typed over it.
                TextBox tbPortNum = Ui.Get<TextBox>(list, "tbPortNum");
                tbPortNum.Text = "5100";
                tbPortNum.SelectAll();
                Ui.Call(list, "tbPortNum_KeyPress", tbPortNum, key);
                Ui.Click(list, "btnCancel");
            });
            Ui.Call(options, "btnReaderIP_Click", options, System.EventArgs.Empty);

            Assert.False(key.Handled);
            options.Dispose();
        }
    }
}
