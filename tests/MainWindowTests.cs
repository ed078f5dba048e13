/*
 * xUnit builds a new instance for each test, so every test gets its own ReaderPeer, a reader list
 * pointing at it and a main window connected over TCP. The constructor waits for the whole connect
 * query, and Dispose closes the window, then the peer. Tests set the peer's Values or Replies
 * where they need other answers, act on the main window and the dialogs it opens, and check what
 * those dialogs showed. They then check the get and set lines the peer received, using
 * waitForQuery wherever an action should end in a fresh query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalriDor.Tests
{
    /// <summary>
    /// Each job of the main window, over TCP to a peer run by the test, with the dialogs opened as
    /// the main window opens them.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Received on this peer is what every assert on sent lines reads.
        /// </summary>
        readonly ReaderPeer peer = new ReaderPeer();
        readonly MainWindow mainWindow;

        public MainWindowTests()
        {
            // The reader list is written before the connect click, so the TCP connect finds this
            // peer.
            peer.WriteReaderList();
            mainWindow = new MainWindow();
            mainWindow.Show();
            Ui.Click(mainWindow, "btnConnectTCP");
            // Waits here so that no test starts while connect replies are still arriving.
            waitForQuery(null);
        }

        public void Dispose()
        {
            mainWindow.Close();
            peer.Dispose();
        }

        /// <summary>
        /// Waits until the whole query has gone out after sLine (from the start when null) and
        /// its last reply has been read.
        /// </summary>
        void waitForQuery(string sLine)
        {
            Ui.PumpUntil(() =>
            {
                // With sLine given, only lines after it count, so the connect query cannot satisfy
                // a wait for the query a later set should start. A null from After is treated as
                // sLine not yet seen, and the wait goes on.
                string[] after = (null == sLine) ? peer.Received : peer.After(sLine);
                // The query counts as done only when get wifi_port has gone out and its reply is
                // in readerValues; wifi_port is treated as the last value asked.
                return null != after && after.Contains("get wifi_port") &&
                    Ui.Get<Dictionary<string, string>>(mainWindow, "readerValues").ContainsKey("wifi_port");
            });
        }

        [Fact]
        public void ConnectAsksForEachValueOnceAndReaderInformationShowsThem()
        {
            // 38 get lines, all distinct, mean each value was asked for exactly once during
            // connect.
            string[] gets = peer.Received.Where(l => l.StartsWith("get ")).ToArray();
            Assert.Equal(38, gets.Length);
            Assert.Equal(gets.Length, gets.Distinct().Count());
            Assert.Equal("Connected to Peer", Ui.Text(mainWindow, "lblConnectionStatus"));

            Dictionary<string, string> shown = new Dictionary<string, string>();
            bool bOSDPModeShown = false;
            Ui.OnShown<ReaderInformation>(info =>
            {
                foreach (string sLabel in new[] { "lbModelValue", "lbSerialNumberValue", "lblHardwareRevisionValue",
                    "lbFirmwareRevisionValue", "lblFirmwareBuildValue", "lblBoardRevisionValue", "lbRadioTypeValue",
                    "lbOSDPInstallationModeValue" })
                    shown[sLabel] = Ui.Text(info, sLabel);
                // The OSDP installation mode must be visible, not only filled in.
                bOSDPModeShown = Ui.Get<Label>(info, "lbOSDPInstallationModeValue").Visible;
                Ui.Click(info, "btnClose");
            });
            Ui.Click(mainWindow, "btnReaderInformation");

            Assert.Equal(new[] { "900S", "1234", "9505.2", "12", "3.2.5", "3", "UHF Gen2", "off" }, shown.Values.ToArray());
            Assert.True(bOSDPModeShown);
        }

        [Fact]
        public void StatusShowsTheReaderHealthAndClearsTheTemperatureHistory()
        {
            string[] shown = null;
            Ui.OnShown<Status>(status =>
            {
                shown = new[] { "lbRadioStatusValue", "lbRFIDProcessorStatusValue", "lblRFIDTemperatureValue", "lblReconnectionsValue",
                    "lblPowerAtRadioMaxTempValue", "lblIPAddress", "lblMACAddress", "lblTCPPort", "lblWiFiAvailable" }
                    .Select(l => Ui.Text(status, l)).ToArray();
                Ui.Key(status, Keys.Alt | Keys.C, "Status_KeyDown");
                Ui.Click(status, "btnClearTemperatureStats");
                Ui.Click(status, "btnClose");
            });
            Ui.Click(mainWindow, "btnStatus");

            Assert.Equal(new[] { "OK", "Idle", "41°C (105°F)", "2", "27 dBM", "192.168.1.50", "00:1A:2B:3C:4D:5E", "5100", "No" }, shown);
            // Clearing the history must send set clear_temperature_history, and the main window is
            // expected to query again after it.
            waitForQuery("set clear_temperature_history");
        }

        [Fact]
        public void AdditionalOptionsSendsTheChangedValuesAndQueriesAgain()
        {
            string sMACShown = null;
            // Starts true, so the assert fails unless the button was found hidden.
            bool bRFTestOffered = true;
            Ui.OnShown<AdditionalOptions>(options =>
            {
                bRFTestOffered = Ui.Get<Button>(options, "btnRFTestMode").Visible;
                Ui.Key(options, Keys.Alt | Keys.D, "AdditionalOptions_KeyDown");
                Ui.Get<ComboBox>(options, "cbDebugLevel").SelectedIndex = 2;
                Ui.OnShown<IPAddressUpdate>(ip =>
                {
                    sMACShown = Ui.Text(ip, "tbMACAddress");
                    Ui.Get<IPAddressEntry>(ip, "ipAddressEntry").setIPAddress("10.1.2.3");
                    Ui.Get<TextBox>(ip, "tbTCPPort").Text = "6000";
                    Ui.Click(ip, "btnOK");
                });
                Ui.Click(options, "btnSetReaderIPAddress");

                Ui.Key(options, Keys.Alt | Keys.K, "AdditionalOptions_KeyDown");
                Ui.OnShown<OSDPKeyEntry>(key =>
                {
                    // Sixteen fields of A give the sixteen 41s expected in the osdp_key line, 41
                    // being the hex ASCII code of A.
                    for (int i = 0; i < 16; i++)
                        Ui.Get<TextBox>(key, "tbKeyEntry" + i).Text = "A";
                    Ui.Click(key, "btnOK");
                });
                Ui.Click(options, "btnSetOSDPKey");

                Ui.Key(options, Keys.Alt | Keys.U, "AdditionalOptions_KeyDown");
                Ui.OnShown<ReaderID>(id =>
                {
                    Ui.Get<CheckBox>(id, "cbOverride").Checked = true;
                    // The override serial 2001 appears as the third field of the reader_id line
                    // below.
                    Ui.Get<NumericUpDown>(id, "numSerialNumber").Value = 2001;
                    Ui.Click(id, "btnOK");
                });
                Ui.Click(options, "btnReaderID");
                Ui.Click(options, "btnOK");
            });
            Ui.Click(mainWindow, "btnAdditionalOptions");

            // debug_level is the last set expected, so a query after it means every set has gone
            // out.
            waitForQuery("set debug_level 2");
            string[] sets = peer.Received.Where(l => l.StartsWith("set ")).ToArray();
            // The dialogs were used in the order IP, key, reader ID, yet reader_id goes before
            // osdp_key, so the send order is fixed, not the edit order. Netmask and gateway go out
            // unchanged with the new address, and the port goes as ip_port.
            Assert.Equal(new[] { "set ip_address 10.1.2.3", "set ip_netmask 255.255.255.0", "set ip_gateway 192.168.1.1",
                "set ip_port 6000", "set reader_id 3,12,2001,900S,15,1", "set osdp_key " + string.Concat(Enumerable.Repeat("41", 16)),
                "set debug_level 2" }, sets);
            Assert.Equal("00:1A:2B:3C:4D:5E", sMACShown);
            // RF testing writes to the serial port, so it is not offered over TCP.
            Assert.False(bRFTestOffered);
        }

        [Fact]
        public void OnlyAnAcceptedKeyIsSentOnceAndClosingTheWindowCountsAsCancel()
        {
            // Arms the actions first, then opens Additional Options from the main window.
            void showOptions(Action<AdditionalOptions> act)
            {
                Ui.OnShown(act);
                Ui.Click(mainWindow, "btnAdditionalOptions");
            }
            // Fills all sixteen key fields with B and closes the key dialog with the given button,
            // so only btnOK hands the key on.
            void enterKey(AdditionalOptions options, string sKeyButton)
            {
                Ui.Key(options, Keys.Alt | Keys.K, "AdditionalOptions_KeyDown");
                Ui.OnShown<OSDPKeyEntry>(key =>
                {
                    for (int i = 0; i < 16; i++)
                        Ui.Get<TextBox>(key, "tbKeyEntry" + i).Text = "B";
                    Ui.Click(key, sKeyButton);
                });
                Ui.Click(options, "btnSetOSDPKey");
            }

            // A key cancelled in its own dialog, then OK.
            showOptions(options =>
            {
                enterKey(options, "btnCancel");
                Ui.Click(options, "btnOK");
            });
            // After that OK: an IP address and a debug level, then the close box.
            showOptions(options =>
            {
                Ui.Key(options, Keys.Alt | Keys.D, "AdditionalOptions_KeyDown");
                Ui.Get<ComboBox>(options, "cbDebugLevel").SelectedIndex = 2;
                Ui.OnShown<IPAddressUpdate>(ip =>
                {
                    Ui.Get<IPAddressEntry>(ip, "ipAddressEntry").setIPAddress("10.1.2.3");
                    Ui.Click(ip, "btnOK");
                });
                Ui.Click(options, "btnSetReaderIPAddress");
                // Closing the window instead of pressing OK must drop the IP and debug-level
                // changes, as Cancel would.
                options.Close();
            });
            // No query is expected here, so a fixed pump is used instead of waitForQuery before
            // checking that no set line went out.
            Ui.Pump(300);
            Assert.DoesNotContain(peer.Received, l => l.StartsWith("set "));

            // A key accepted with OK goes out once, and not again after the next OK.
            string sKey = "set osdp_key " + string.Concat(Enumerable.Repeat("42", 16));
            showOptions(options =>
            {
                enterKey(options, "btnOK");
                Ui.Click(options, "btnOK");
            });
            // Waiting for a query after the key line shows the send ended in a fresh query.
            waitForQuery(sKey);
            // A second OK with nothing changed must not send the key again.
            showOptions(options => Ui.Click(options, "btnOK"));
            Ui.Pump(300);
            Assert.Equal(new[] { sKey }, peer.Received.Where(l => l.StartsWith("set ")));
        }

        [Fact]
        public void RadioRegionGetsTheReadersRepliesThroughTheMainWindow()
        {
            peer.Values["radio_region"] = "na";
            // The hopping table 3,5,12,7 is expected to show as the channels 5, 12, 7: its first
            // number, 3, is the count of channels that follow and is not listed. na is expected to
            // select index 1.
            peer.Values["radio_hopping_table"] = "3,5,12,7";
            // The region can be set only while fixed channels are in use.
            peer.Values["radio_use_antenna_matching"] = "on";
            string sStatus = null;
            int[] channels = null;
            Ui.OnShown<AdditionalOptions>(options =>
            {
                Ui.Key(options, Keys.Alt | Keys.F, "AdditionalOptions_KeyDown");
                Ui.Click(options, "btnRadioRegion");
            });
            Ui.OnShown<RadioRegion>(radio =>
            {
                ListBox lbChannels = Ui.Get<ListBox>(radio, "lbChannels");
                // Waits for the startup timer to stop and for the antenna-matching box and the
                // three channels to be filled from the peer's replies, which reach the dialog
                // through the main window.
                Ui.PumpUntil(() => !Ui.Get<Timer>(radio, "timerStartup").Enabled &&
                    Ui.Get<CheckBox>(radio, "chkUseAntennaMatching").Checked && 3 == lbChannels.Items.Count);
                channels = lbChannels.Items.Cast<int>().ToArray();
                Assert.Equal(1, Ui.Get<ComboBox>(radio, "cbRadioRegion").SelectedIndex);
                Ui.Click(radio, "btnSetRegion");
                Ui.PumpUntil(() => "Region set" == Ui.Text(radio, "lblUpdateStatusValue"));
                sStatus = Ui.Text(radio, "lblUpdateStatusValue");
                Ui.Click(radio, "btnClose");
            });
            Ui.Click(mainWindow, "btnAdditionalOptions");

            Assert.Equal(new[] { 5, 12, 7 }, channels);
            Assert.Equal("Region set", sStatus);
            // Setting the region must send set radio_region na and be followed by a fresh query.
            waitForQuery("set radio_region na");
        }

        [Fact]
        public void TagIDsFetchesTheTableForTheReadersFacilityCodes()
        {
            // A count of 2 and two tid_data replies, one the range 5-7 and one the single 9, are
            // expected to expand to 5, 6, 7, 9.
            peer.Replies["get tid_count"] = "get tid_count 2";
            peer.Replies["get tid_data 0"] = "get tid_data 0,5-7";
            peer.Replies["get tid_data 1"] = "get tid_data 1,9";
            Button btnTagIDs = Ui.Get<Button>(mainWindow, "btnTagIDs");
            // Checking the box must show the Tag IDs button and save the setting; unchecking it at
            // the end must hide the button again.
            Ui.Get<CheckBox>(mainWindow, "chkUseFacilityDB").Checked = true;
            Assert.True(btnTagIDs.Visible);
            Assert.True(Properties.Settings.Default.UseFacilityDB);

            string sFacilityCodes = null;
            int[] tagIDs = null;
            int[] added = null;
            // One flag per message box, so the final assert shows each box really appeared and was
            // answered.
            bool[] asked = { false, false };
            void answerOK(int nQuestion, string sTitle)
            {
                // The message boxes are matched by title, and each is answered with its OK button.
                Ui.OnShown<Form>(message =>
                {
                    asked[nQuestion] = true;
                    message.Controls.OfType<Button>().Single(b => "OK" == b.Text).PerformClick();
                }, sTitle);
            }
            Ui.OnShown<TagIDSDB>(tags =>
            {
                ListBox lbAllowedTagIDs = Ui.Get<ListBox>(tags, "lbAllowedTagIDs");
                // The get timer stopping marks the table as loaded from the peer.
                Ui.PumpUntil(() => !Ui.Get<Timer>(tags, "getTagIDsTimer").Enabled);
                tagIDs = lbAllowedTagIDs.Items.Cast<int>().ToArray();
                sFacilityCodes = Ui.Text(tags, "lblForFacilityCode");

                // A range that starts at the highest tag ID ends there.
                Ui.OnShown<InputIntegerRange>(range =>
                {
                    Ui.Get<NumericUpDown>(range, "numRangeStart").Value = 65535;
                    // Leave is raised by hand because setting Value does not move focus. The range
                    // then starts at 65535, the highest ID, so it can only end there.
                    Ui.Call(range, "numRangeStart_Leave", range, System.EventArgs.Empty);
                    Ui.Get<CheckBox>(range, "cbEnterRange").Checked = true;
                    Ui.Click(range, "btnOK");
                });
                Ui.Click(tags, "btnAdd");
                // Except drops the IDs already listed, leaving only what the range added: just
                // 65535.
                added = lbAllowedTagIDs.Items.Cast<int>().Except(tagIDs).ToArray();

                // The link drops while the table is sent: the send stops, says so, and the table
                // stays unsaved.
                peer.Dispose();
                // Each answer is armed before the action that raises it: first the send failure,
                // then, on Close, the prompt about unsaved data.
                answerOK(0, "Not sent to reader");
                Ui.Click(tags, "btnSendToReader");
                // Waits for both the answered message and the stopped send timer, so the send is
                // known to have ended.
                Ui.PumpUntil(() => asked[0] && !Ui.Get<Timer>(tags, "setTagIDsTimer").Enabled);
                answerOK(1, "Data not saved");
                Ui.Click(tags, "btnClose");
            });
            btnTagIDs.PerformClick();
            Ui.Get<CheckBox>(mainWindow, "chkUseFacilityDB").Checked = false;

            Assert.Equal(new[] { 5, 6, 7, 9 }, tagIDs);
            Assert.Equal("For Facility Code: 12,40", sFacilityCodes);
            Assert.Equal(new[] { 65535 }, added);
            Assert.Equal(new[] { true, true }, asked);
            Assert.False(btnTagIDs.Visible);
        }

        [Fact]
        public void DefaultsAreSetOnlyAfterYesAndTheReaderIsQueriedAgain()
        {
            // No must send nothing. Yes, with the progress window closed, must send set defaults
            // and lead to a fresh query.
            Ui.OnShown<YNMessageBox>(question => Ui.Click(question, "btnNo"));
            Ui.Click(mainWindow, "btnDefaults");
            Assert.DoesNotContain("set defaults", peer.Received);

            Ui.OnShown<YNMessageBox>(question => Ui.Click(question, "btnYes"));
            Ui.OnShown<SettingDefaults>(progress => progress.Close());
            Ui.Click(mainWindow, "btnDefaults");
            waitForQuery("set defaults");
        }

        [Fact]
        public void TagLinesShowTheFormatAndWhereTheyDecodeTheFacilityCodeAndID()
        {
            Ui.OnShown<AdditionalOptions>(options => Ui.Click(options, "btnTagDataDisplay"));
            Ui.Click(mainWindow, "btnAdditionalOptions");
            // The display is still open after the click returns, so it is found among the open
            // forms.
            TagDataDisplay tagDataDisplay = Application.OpenForms.OfType<TagDataDisplay>().Single();

            string[] show(string sTagLine)
            {
                // The format label is emptied first, so the wait below can tell when the tag line
                // has been handled.
                Ui.Get<Label>(mainWindow, "lblTagFormatValue").Text = "";
                peer.Send(sTagLine);
                Ui.PumpUntil(() => "" != Ui.Text(mainWindow, "lblTagFormatValue"));
                return new[] { "lblTagFormatValue", "lblFacilityCodeValue", "lblTagIDValue" }
                    .Select(l => Ui.Text(mainWindow, l)).ToArray();
            }

            // Format 1 with the full payload decodes as EMX 26-bit, FC 100, ID 4321. Format 99, a
            // short payload and format 2 give question marks, though formats 1 and 2 are still
            // named.
            Assert.Equal(new[] { "EMX 26-bit", "100", "4321" }, show("tag 1 1A32087080"));
            Assert.Equal("FC: 100  ID:  4321", Ui.Text(tagDataDisplay, "lblData"));
            Assert.Equal(new[] { "Unrecognized Format 99", "?", "?" }, show("tag 99 1A32087080"));
            Assert.Equal(new[] { "EMX 26-bit", "?", "?" }, show("tag 1 1A32"));
            Assert.Equal(new[] { "EMX 30-bit", "?", "?" }, show("tag 2 1A32087080"));
            // The failed decodes leave lblData as it was, so the display still shows the last good
            // read.
            Assert.Equal("FC: 100  ID:  4321", Ui.Text(tagDataDisplay, "lblData"));

            // The size grip dragged above and left of the window: the caption, its buttons and the
            // grip keep their room, and the display still paints.
            Ui.Call(tagDataDisplay, "pnlSizeGrip_MouseDown", tagDataDisplay, null);
            Cursor.Position = new System.Drawing.Point(tagDataDisplay.Left - 10, tagDataDisplay.Top - 10);
            Ui.Call(tagDataDisplay, "pnlSizeGrip_MouseMove", tagDataDisplay, null);
            Ui.Call(tagDataDisplay, "pnlSizeGrip_MouseUp", tagDataDisplay, null);
            // Refresh forces a paint at the shrunk size, which must complete without error.
            tagDataDisplay.Refresh();
            Assert.True(Ui.Get<Panel>(tagDataDisplay, "pnlSizeGrip").Top >= Ui.Get<Panel>(tagDataDisplay, "pnlCaption").Bottom);
            Assert.True(0 <= Ui.Get<Panel>(tagDataDisplay, "pnlButtons").Left);
            tagDataDisplay.Close();
        }
    }
}
