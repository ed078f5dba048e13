/*
 * Runs both firmware-update paths from the main window, opening FWUpdate through Additional
 * Options. The serial path connects to a StandIn over its tool link, and its button reads Update.
 * The record-upload path connects over TCP, uses a format-3 header with a model field and a hex
 * block, and its button reads Upload. updateFirmware sets the file and enables Update, hands the
 * dialog to the test, then presses Close. The asserts then read the StandIn's output lines and
 * flash dump, or the lines a ReaderPeer received.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalriDor.Tests
{
    /// <summary>
    /// Both firmware-update paths, through FWUpdate as the main window opens it from Additional
    /// Options, with the reader stand-in as the peer.
    /// </summary>
    public class FirmwareUpdateTests
    {
        /// <summary>
        /// Opens FWUpdate from the main window, takes the file as its Open File button would,
        /// runs act on it and closes it.
        /// </summary>
        static void updateFirmware(MainWindow mainWindow, string sFile, Action<FWUpdate> act)
        {
            // Waits for wifi_port to appear in readerValues, which the tests take as the end of
            // the connect query, so Additional Options opens with the reader's values in place.
            Ui.PumpUntil(() => Ui.Get<Dictionary<string, string>>(mainWindow, "readerValues").ContainsKey("wifi_port"));
            // In Additional Options, only Update Firmware is pressed; everything below runs in the
            // FWUpdate dialog that this press opens.
            Ui.OnShown<AdditionalOptions>(options => Ui.Click(options, "btnUpdateFirmware"));
            Ui.OnShown<FWUpdate>(fwUpdate =>
            {
                // fileName is private, so it is set by reflection in place of the Open File
                // button. parseFile must accept the file, and Update is enabled by hand because no
                // file dialog ran.
                typeof(FWUpdate).GetField("fileName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(fwUpdate, sFile);
                Assert.True((bool)Ui.Call(fwUpdate, "parseFile", sFile));
                Ui.Get<Button>(fwUpdate, "btnUpdate").Enabled = true;
                act(fwUpdate);
                // Close is pressed as soon as act returns, so act must itself wait for anything
                // the update is still doing.
                Ui.Click(fwUpdate, "btnClose");
            });
            Ui.Click(mainWindow, "btnAdditionalOptions");
        }

        static MainWindow connectSerial(StandIn standIn)
        {
            MainWindow mainWindow = new MainWindow();
            mainWindow.Show();
            Ui.Get<ComboBox>(mainWindow, "cbSerialPort").Text = standIn.ToolLink;
            Ui.Click(mainWindow, "btnConnectSerial");
            return mainWindow;
        }

        static string state(FWUpdate fwUpdate)
        {
            return Ui.Text(fwUpdate, "lbUpdateState");
        }

        [Fact]
        public void SerialBootloaderWritesTheWholeImageAtTheBaseAndJumpsThere()
        {
            // 598 is not a multiple of 4 (598 = 4 × 149 + 2), so the last block needs the 2
            // padding bytes checked in the flash dump below.
            byte[] image = FWUpdateFileTests.Image.Take(598).ToArray();
            string sFile = FWUpdateFileTests.WriteFile("1:3.3.0:2026-12-01:" + Crc16.ComputeChecksum(image).ToString("X4"), null, image);
            // The StandIn reports hardware revision 9505.1, and with that revision the test
            // expects the serial bootloader path, as the Update button text shows.
            using (StandIn standIn = new StandIn("--hw-revision", "9505.1"))
            {
                MainWindow mainWindow = connectSerial(standIn);
                string sStatus = null;
                updateFirmware(mainWindow, sFile, fwUpdate =>
                {
                    Assert.Equal("Update", Ui.Text(fwUpdate, "btnUpdate"));
                    Ui.Click(fwUpdate, "btnUpdate");
                    // Close being enabled again marks the end of the update; up to 30 seconds are
                    // allowed.
                    Ui.PumpUntil(() => Ui.Get<Button>(fwUpdate, "btnClose").Enabled, 30000);
                    sStatus = Ui.Get<StatusStrip>(fwUpdate, "statusStrip1").Items[0].Text;
                });
                Assert.Equal("Success: 598 bytes written", sStatus);
                // The reader is asked again, over the serial port reopened after the jump.
                Ui.PumpUntil(() => Ui.Get<System.Windows.Forms.Timer>(mainWindow, "timerStartup").Enabled);
                Ui.PumpUntil(() => !Ui.Get<System.Windows.Forms.Timer>(mainWindow, "timerStartup").Enabled);
                mainWindow.Close();

                List<string> output = standIn.Output;
                // The bootloader must report erasing pages 0 through 7, in that order, and no
                // others.
                Assert.Equal(Enumerable.Range(0, 8).Select(p => "bootloader: erased page " + p),
                    output.Where(l => l.StartsWith("bootloader: erased")));
                // 600 bytes written = 598 bytes of image + 2 bytes of padding.
                Assert.Contains("bootloader: go 0x08000000, 600 bytes written", output);
                // The last block is padded to whole 32-bit words.
                Assert.Equal(image.Concat(new byte[] { 0xFF, 0xFF }), File.ReadAllBytes(standIn.FlashDump));
            }
            File.Delete(sFile);
        }

        [Fact]
        public void ABootloaderThatStopsAnsweringGivesTheSerialPortBack()
        {
            byte[] image = FWUpdateFileTests.Image.Take(598).ToArray();
            string sFile = FWUpdateFileTests.WriteFile("1:3.3.0:2026-12-01:" + Crc16.ComputeChecksum(image).ToString("X4"), null, image);
            using (StandIn standIn = new StandIn("--hw-revision", "9505.1"))
            {
                MainWindow mainWindow = connectSerial(standIn);
                string sStatus = null;
                updateFirmware(mainWindow, sFile, fwUpdate =>
                {
                    Ui.Click(fwUpdate, "btnUpdate");
                    // The StandIn is paused only after its bootloader has started, so the silence
                    // falls in the middle of the update, not before it.
                    Ui.PumpUntil(() => standIn.Output.Contains("bootloader started on the serial link"));
                    standIn.Pause();
                    // The same 30-second wait: the update has to give up by itself once the reader
                    // stops answering.
                    Ui.PumpUntil(() => Ui.Get<Button>(fwUpdate, "btnClose").Enabled, 30000);
                    sStatus = Ui.Get<StatusStrip>(fwUpdate, "statusStrip1").Items[0].Text;
                });
                // Read while the main window is still open; an open port shows the serial link was
                // handed back after the failed update.
                bool bPortOpen = Ui.Get<System.IO.Ports.SerialPort>(mainWindow, "serialPort1").IsOpen;
                mainWindow.Close();

                Assert.DoesNotContain("Success", sStatus);
                Assert.True(bPortOpen);
            }
            File.Delete(sFile);
        }

        [Fact]
        public void RecordUploadWritesVerifiesAndCommits()
        {
            byte[] image = FWUpdateFileTests.Image;
            // A format-3 header with a model field plus a hex block is the shape FWUpdateFileTests
            // accepts for record upload.
            string sFile = FWUpdateFileTests.WriteFile("3:3.3.0:2026-12-01:900S:" + Crc16.ComputeChecksum(image).ToString("X4"),
                FWUpdateFileTests.HexLines(image), image);
            using (StandIn standIn = new StandIn())
            using (ReaderPeer readerList = new ReaderPeer())
            {
                readerList.WriteReaderList();
                // The reader list is rewritten in place, swapping readerList's port for the
                // StandIn's, so the TCP connect reaches the StandIn and readerList itself is never
                // contacted.
                File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/ReaderIP.xml",
                    File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/ReaderIP.xml")
                        .Replace(readerList.Port.ToString(), standIn.Port.ToString()));
                MainWindow mainWindow = new MainWindow();
                mainWindow.Show();
                Ui.Click(mainWindow, "btnConnectTCP");
                updateFirmware(mainWindow, sFile, fwUpdate =>
                {
                    Assert.Equal("Upload", Ui.Text(fwUpdate, "btnUpdate"));
                    Ui.Click(fwUpdate, "btnUpdate");
                    // Verified is awaited before Commit is pressed, so both the write pass and the
                    // verify pass have ended first.
                    Ui.PumpUntil(() => state(fwUpdate).StartsWith("Verified"), 30000);
                    Ui.Click(fwUpdate, "btnCommit");
                    Ui.PumpUntil(() => state(fwUpdate).StartsWith("Committing"));
                });
                mainWindow.Close();

                List<string> output = standIn.Output;
                // Both the WRITE pass and the VERIFY pass must cover 8 records and end with
                // fw_upload_end.
                Assert.Contains("fw_upload_end after WRITE of 8 records", output);
                Assert.Contains("fw_upload_end after VERIFY of 8 records", output);
                // IndexOf finds the first commit line, and the line right after it must be the
                // restart.
                Assert.Equal(new[] { "update committed", "set restart" }, output.Skip(output.IndexOf("update committed")).Take(2));
            }
            File.Delete(sFile);
        }

        [Fact]
        public void ANackEndsTheRecordUploadWithTheButtonsEnabled()
        {
            byte[] image = FWUpdateFileTests.Image;
            string sFile = FWUpdateFileTests.WriteFile("3:3.3.0:2026-12-01:900S:" + Crc16.ComputeChecksum(image).ToString("X4"),
                FWUpdateFileTests.HexLines(image), image);
            using (ReaderPeer peer = new ReaderPeer())
            {
                // Record 1 is acked and record 2 is nacked, so the upload fails partway through.
                peer.Replies["set fw_upload_record 1,"] = "ack fw_upload_record 1";
                peer.Replies["set fw_upload_record 2,"] = "nack";
                peer.WriteReaderList();
                MainWindow mainWindow = new MainWindow();
                mainWindow.Show();
                Ui.Click(mainWindow, "btnConnectTCP");
                bool[] buttons = null;
                updateFirmware(mainWindow, sFile, fwUpdate =>
                {
                    Ui.Click(fwUpdate, "btnUpdate");
                    Ui.PumpUntil(() => "Upload failed, try again" == state(fwUpdate));
                    // The buttons are read inside the dialog, before Close is pressed, so they
                    // show the state right after the nack.
                    buttons = new[] { "btnUpdate", "btnCommit", "btnClose", "btnOpenFile" }.Select(b => Ui.Get<Button>(fwUpdate, b).Enabled).ToArray();
                });
                mainWindow.Close();

                Assert.Equal(new[] { true, true, true, true }, buttons);
                // The peer's last line must be record 2's, so nothing was sent after the nack. 23
                // is the length of "set fw_upload_record 2,".
                Assert.Equal("set fw_upload_record 2,", peer.Received.Last().Substring(0, 23));
            }
            File.Delete(sFile);
        }
    }
}
