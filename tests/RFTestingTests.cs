/*
 * Drives the main window over the serial link of a StandIn. It connects through the tool end of
 * the pty pair and waits for reader values, then opens the options dialog and from it RF test
 * mode. There it reads the power shown, sets it and closes. Last it checks that the reader got
 * exactly the RF test commands in order, ending with a restart.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalriDor.Tests
{
    /// <summary>
    /// RF test mode, offered on a serial link only, with the reader stand-in on a socat pty.
    /// </summary>
    public class RFTestingTests
    {
        [Fact]
        public void RFTestModeRunsOverTheSerialLinkAndRestartsTheReader()
        {
            using (StandIn standIn = new StandIn())
            {
                MainWindow mainWindow = new MainWindow();
                mainWindow.Show();
                Ui.Get<ComboBox>(mainWindow, "cbSerialPort").Text = standIn.ToolLink;
                Ui.Click(mainWindow, "btnConnectSerial");
                Ui.PumpUntil(() => Ui.Get<Dictionary<string, string>>(mainWindow, "readerValues").ContainsKey("wifi_port"));

                decimal nPowerShown = 0;
                // Both handlers are armed before the click on btnAdditionalOptions, since that
                // click does not return until the modal dialogs close, and their timers tick
                // inside the dialogs' own message loops.
                Ui.OnShown<AdditionalOptions>(options => Ui.Click(options, "btnRFTestMode"));
                Ui.OnShown<RFTesting>(rfTesting =>
                {
                    nPowerShown = Ui.Get<NumericUpDown>(rfTesting, "numRFPower").Value;
                    Ui.Click(rfTesting, "btnSetPower");
                    Ui.Click(rfTesting, "btnClose");
                });
                Ui.Click(mainWindow, "btnAdditionalOptions");
                Ui.PumpUntil(() => standIn.Output.Contains("set restart 1"));
                mainWindow.Close();

                Assert.Equal(27, nPowerShown);
                // The power shown as 27 goes out as 270, ten times the shown value; only lines
                // starting with "set " are compared, so other printed lines do not matter.
                Assert.Equal(new[] { "set fcc_test_mode on", "set fcc_test_set_channel 1", "set fcc_test_set_power 270", "set restart 1" },
                    standIn.Output.Where(l => l.StartsWith("set ")));
            }
        }
    }
}
