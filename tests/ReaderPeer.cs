/*
 * Plays the reader on a loopback TCP port chosen by the system. The constructor loads Values from
 * the Reader pairs and starts a background thread that accepts a single client, records each
 * trimmed line and answers it. Replies are checked first, so a test can override any command by
 * prefix. Tests read the record through Received or After and may push unprompted lines with Send,
 * and Dispose ends both the listener and the link.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace RalriDor.Tests
{
    /// <summary>
    /// The reader end of a TCP link, run by the test: it records every line it gets, answers
    /// "get name" from Values, a line that starts with a key of Replies with that reply, and any
    /// other "set name ..." with "ack name".
    /// </summary>
    sealed class ReaderPeer : IDisposable
    {
        /// <summary>
        /// Flat list of key and value pairs, so it must have an even length; the constructor copies
        /// each pair into Values.
        /// </summary>
        public static readonly string[] Reader = {
            "model", "900S", "serial_number", "1234", "hw_revision", "9505.2", "board_revision", "3",
            "fw_revision", "12", "fw_build", "3.2.5", "optional_features", "15", "radio_type", "UHF Gen2",
            "radio_fw", "1.4.2", "osdp_installation_mode", "off", "osdp_in_use", "on", "rf_testing_allowed", "on",
            "debug_level", "0", "rf_power", "27", "facility_codes", "12,40", "radio_status", "OK",
            "rfid_status", "Running", "rfid_processor", "Idle", "radio_temperature", "41", "board_temperature", "35",
            "radio_max_temperature", "58", "ambient_at_max_temperature", "31", "power_at_max_temperature", "275",
            "read_timing_at_max_temperature", "1500", "sanity_corrections", "2", "unrequested_resets", "1",
            "ip_available", "on", "ip_address", "192.168.1.50", "ip_netmask", "255.255.255.0",
            "ip_gateway", "192.168.1.1", "ip_mac", "00:1A:2B:3C:4D:5E", "ip_port", "5100",
            "wifi_available", "off", "wifi_address", "192.168.4.1", "wifi_network", "Reader",
            "wifi_passcode", "secret123", "wifi_mode", "0", "wifi_port", "5100" };

        public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        public readonly Dictionary<string, string> Replies = new Dictionary<string, string>();
        private readonly List<string> received = new List<string>();
        private readonly TcpListener listener;
        private NetworkStream stream;

        public ReaderPeer()
        {
            // Steps by two: Reader[0] becomes a key and Reader[1] its value, and so on; a repeated
            // key would overwrite the earlier value.
            for (int i = 0; i < Reader.Length; i += 2)
                Values[Reader[i]] = Reader[i + 1];
            // Port 0 lets the system pick a free port, which Port reads back from the bound
            // endpoint.
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Puts this peer in the reader list that the main window offers for TCP.
        /// </summary>
        public void WriteReaderList()
        {
            // Overwrites ReaderIP.xml in the user profile with one entry on the loopback address
            // and this peer's Port.
            File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/ReaderIP.xml",
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Readers><Reader><Name>Peer</Name><IP>127.0.0.1</IP><Port>" +
                Port + "</Port><Notes /></Reader></Readers>");
        }

        public string[] Received
        {
            // Returns a copy taken under the lock, so callers can enumerate it while the serving
            // thread keeps adding lines.
            get { lock (received) return received.ToArray(); }
        }

        /// <summary>
        /// Lines received after the first one equal to sLine; null until it has come.
        /// </summary>
        public string[] After(string sLine)
        {
            string[] lines = Received;
            // Only the first match counts: for a record a, b, c, b, After("b") gives c, b, and
            // After("x") gives null rather than an empty array.
            int nIndex = Array.IndexOf(lines, sLine);
            return (0 > nIndex) ? null : lines.Skip(nIndex + 1).ToArray();
        }

        public void Send(string sLine)
        {
            // Needs a connected client, because stream stays null until serve has accepted one;
            // every line is sent with CR LF appended.
            byte[] data = Encoding.ASCII.GetBytes(sLine + "\r\n");
            stream.Write(data, 0, data.Length);
        }

        private void serve()
        {
            try
            {
                stream = listener.AcceptTcpClient().GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string sLine;
                // ReadLine returns null once the tool closes its end, which ends serving.
                while (null != (sLine = reader.ReadLine()))
                {
                    sLine = sLine.Trim();
                    lock (received)
                        received.Add(sLine);
                    string[] sParts = sLine.Split(' ');
                    // A Replies key that the line starts with wins over the get and set rules; a
                    // get for a name not in Values, and any line other than get or set, gets no
                    // answer.
                    string sKey = Replies.Keys.FirstOrDefault(k => sLine.StartsWith(k));
                    if (null != sKey)
                        Send(Replies[sKey]);
                    else if ("get" == sParts[0] && Values.ContainsKey(sParts[1]))
                        Send("get " + sParts[1] + " " + Values[sParts[1]]);
                    else if ("set" == sParts[0])
                        Send("ack " + sParts[1]);
                }
            }
            catch (Exception)  // link closed
            {
            }
        }

        public void Dispose()
        {
            // Stopping the listener makes a pending accept fail and closing the stream makes
            // ReadLine fail; either way the catch in serve ends the thread quietly.
            listener.Stop();
            if (null != stream)
                stream.Close();
        }
    }
}
