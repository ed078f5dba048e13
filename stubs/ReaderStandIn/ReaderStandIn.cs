// Stand-in for the UHF RFID reader, not part of the program: it plays the reader for the
// configuration tool over a serial link (one end of a socat pty pair) and over TCP on 127.0.0.1.
// It answers the text protocol ("get name" -> "get name value", "set name value" -> "ack name"
// or "nack"), plays the STM32 USART bootloader (AN3155) on the serial link after "set fw_update",
// and sends the tag lines typed on its standard input ("tag <formatID> <hex data>") to every link.
//
// mono ReaderStandIn.exe --serial /tmp/ttyREADER --tcp 5100 [--hw-revision 9505.1] [--model 900S]
//     [--ethernet on|off] [--wifi on|off] [--osdp on|off] [--rf-testing on|off] [--flash-dump FILE]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

class ReaderStandIn
{
    const string OnOff = "^(on|off)$";
    const string Number = @"^-?\d+$";
    const string Address = @"^\d{1,3}(\.\d{1,3}){3}$";
    const byte ACK = 0x79, NACK = 0x1F;

    // What a set may store under each name, as a pattern its value must match.
    static readonly Dictionary<string, string> settable = new Dictionary<string, string>
    {
        { "ip_address", Address }, { "ip_netmask", Address }, { "ip_gateway", Address }, { "ip_port", Number },
        { "wifi_address", Address }, { "wifi_network", ".+" }, { "wifi_passcode", ".*" }, { "wifi_mode", "^[01]$" },
        { "wifi_port", Number }, { "debug_level", "^[0-3]$" }, { "osdp_key", "^[0-9A-Fa-f]{32}$" },
        { "osdp_installation_mode", OnOff }, { "radio_region", "^(us|na)$" },
        { "radio_hopping_table", @"^\d+(,\d+)*$" }, { "radio_use_antenna_matching", OnOff },
        { "radio_use_antenna_smartmode", OnOff }, { "radio_antenna_matching_table", @"^\d+,\d+,\d+,\d+$" },
        { "fcc_test_mode", OnOff }, { "fcc_test_set_channel", @"^\d+(,\d+)?$" }, { "fcc_test_set_power", Number },
        { "fcc_test_set_band", "^(US|NA)$" }, { "fcc_test_set_cw_mode", OnOff }, { "restart", "^1?$" },
    };

    static Dictionary<string, string> defaults = new Dictionary<string, string>
    {
        { "model", "900S" }, { "serial_number", "1234" }, { "hw_revision", "9505.2" }, { "board_revision", "3" },
        { "fw_revision", "12" }, { "fw_build", "3.2.5" }, { "optional_features", "15" }, { "radio_type", "UHF Gen2" },
        { "radio_fw", "1.4.2" }, { "osdp_installation_mode", "off" }, { "osdp_in_use", "on" },
        { "rf_testing_allowed", "on" }, { "debug_level", "0" }, { "rf_power", "27" }, { "facility_codes", "12,40" },
        { "radio_status", "OK" }, { "rfid_status", "OK" }, { "rfid_processor", "OK" }, { "radio_temperature", "41" },
        { "board_temperature", "35" }, { "radio_max_temperature", "58" }, { "ambient_at_max_temperature", "31" },
        { "power_at_max_temperature", "275" }, { "read_timing_at_max_temperature", "1500" },
        { "sanity_corrections", "0" }, { "unrequested_resets", "0" }, { "ip_available", "on" },
        { "ip_address", "192.168.1.50" }, { "ip_netmask", "255.255.255.0" }, { "ip_gateway", "192.168.1.1" },
        { "ip_mac", "00:1A:2B:3C:4D:5E" }, { "ip_port", "5100" }, { "wifi_available", "off" },
        { "wifi_address", "192.168.4.1" }, { "wifi_network", "Reader" }, { "wifi_passcode", "secret123" },
        { "wifi_mode", "0" }, { "wifi_port", "5100" }, { "radio_region", "us" }, { "radio_hopping_table", "0" },
        { "radio_use_antenna_matching", "off" }, { "radio_use_antenna_smartmode", "off" },
        { "radio_antenna_matching_table", "1,17,33,42" },
    };

    static readonly object sync = new object();
    static Dictionary<string, string> values;
    static List<string> tagIDs = new List<string>();
    static List<Stream> links = new List<Stream>();
    // Record upload: the WRITE pass's records by number, and the pass under way.
    static Dictionary<string, string> records = new Dictionary<string, string>();
    static string sUploadPass = "";
    static bool bVerified;
    // Bootloader: on after "set fw_update" until GO; flash keeps every byte written at its address.
    static volatile bool bBootloader;
    static SortedDictionary<uint, byte> flash = new SortedDictionary<uint, byte>();
    static string sFlashDump;

    static void Main(string[] args)
    {
        string sSerial = null;
        int nTCPPort = 0;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            string sValue = args[i + 1];
            switch (args[i])
            {
                case "--serial": sSerial = sValue; break;
                case "--tcp": nTCPPort = int.Parse(sValue); break;
                case "--hw-revision": defaults["hw_revision"] = sValue; break;
                case "--model": defaults["model"] = sValue; break;
                case "--ethernet": defaults["ip_available"] = sValue; break;
                case "--wifi": defaults["wifi_available"] = sValue; break;
                case "--osdp": defaults["osdp_in_use"] = sValue; break;
                case "--rf-testing": defaults["rf_testing_allowed"] = sValue; break;
                case "--flash-dump": sFlashDump = sValue; break;
                default: Console.Error.WriteLine("unknown option " + args[i]); return;
            }
        }
        values = new Dictionary<string, string>(defaults);

        if (null != sSerial)
        {
            // Two streams on the pty, so that tag lines can be written while a read waits.
            Stream input = new FileStream(sSerial, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            Stream output = new FileStream(sSerial, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            start(() => serve(input, output, true));
            Console.WriteLine("serial link on " + sSerial);
        }
        if (0 != nTCPPort)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, nTCPPort);
            listener.Start();
            start(() =>
            {
                while (true)
                {
                    NetworkStream stream = listener.AcceptTcpClient().GetStream();
                    Console.WriteLine("tcp link connected");
                    start(() => serve(stream, stream, false));
                }
            });
            Console.WriteLine("tcp link on 127.0.0.1:" + nTCPPort);
        }

        string sLine;
        while (null != (sLine = Console.ReadLine()))
        {
            if (sLine.StartsWith("tag "))
            {
                lock (sync)
                {
                    foreach (Stream link in links.ToArray())
                    {
                        send(link, sLine);
                    }
                }
            }
        }
        // Standard input closed: go on serving until killed.
        Thread.Sleep(Timeout.Infinite);
    }

    static void start(ThreadStart body)
    {
        new Thread(body) { IsBackground = true }.Start();
    }

    static void send(Stream output, string sLine)
    {
        byte[] data = Encoding.ASCII.GetBytes(sLine + "\r\n");
        write(output, data);
    }

    static void write(Stream output, params byte[] data)
    {
        lock (output)
        {
            try
            {
                output.Write(data, 0, data.Length);
                output.Flush();
            }
            catch (IOException)  // link gone: serve drops it
            {
            }
        }
    }

    static void serve(Stream input, Stream output, bool bSerial)
    {
        lock (sync)
        {
            links.Add(output);
        }
        StringBuilder line = new StringBuilder();
        try
        {
            int b;
            while (0 <= (b = input.ReadByte()))
            {
                if (bSerial && bBootloader)
                {
                    bootloaderCommand(b, input, output);
                }
                else if ('\n' == b)
                {
                    string sReply;
                    lock (sync)
                    {
                        sReply = answer(line.ToString().Trim());
                    }
                    send(output, sReply);
                    line.Clear();
                }
                else
                {
                    line.Append((char)b);
                }
            }
        }
        catch (IOException)
        {
        }
        lock (sync)
        {
            links.Remove(output);
        }
        Console.WriteLine((bSerial ? "serial" : "tcp") + " link closed");
    }

    static string answer(string sLine)
    {
        string[] sParts = sLine.Split(new char[] { ' ' }, 3);
        string sName = (1 < sParts.Length) ? sParts[1] : "";
        string sValue = (2 < sParts.Length) ? sParts[2].Trim() : "";
        int nIndex;

        if ("get" == sParts[0])
        {
            switch (sName)
            {
                case "tid_count":
                    return "get tid_count " + tagIDs.Count;
                case "tid_data":
                    if (int.TryParse(sValue, out nIndex) && 0 <= nIndex && nIndex < tagIDs.Count)
                        return "get tid_data " + nIndex + "," + tagIDs[nIndex];
                    return "nack";
                case "radio_antenna_matching_table":
                    return "get " + sName + " 4," + values[sName];
                case "radio_num_channels_in_use":
                    int nChannels = int.Parse(values["radio_hopping_table"].Split(',')[0]);
                    return "get " + sName + " " + (0 == nChannels ? 50 : nChannels);
            }
            return values.ContainsKey(sName) ? "get " + sName + " " + values[sName] : "nack";
        }
        if ("set" != sParts[0])
            return "nack";

        Console.WriteLine(sLine);
        string[] sFields = sValue.Split(',');
        switch (sName)
        {
            case "tid_data":
                if (!Regex.IsMatch(sValue, @"^\d+,\d+(-\d+)?$") || (nIndex = int.Parse(sFields[0])) >= 100)
                    return "nack";
                while (tagIDs.Count <= nIndex)
                    tagIDs.Add("0");
                tagIDs[nIndex] = sFields[1];
                return "ack tid_data";
            case "tid_count":
                if (!int.TryParse(sValue, out nIndex) || nIndex < 0 || nIndex > 100)
                    return "nack";
                while (tagIDs.Count < nIndex)
                    tagIDs.Add("0");
                tagIDs.RemoveRange(nIndex, tagIDs.Count - nIndex);
                return "ack tid_count";
            case "reader_id":
                if (!Regex.IsMatch(sValue, @"^\d+,\d+,\d+,900[SML],\d+,[01]$"))
                    return "nack";
                values["board_revision"] = sFields[0];
                values["fw_revision"] = sFields[1];
                values["serial_number"] = sFields[2];
                values["model"] = sFields[3];
                values["optional_features"] = sFields[4];
                return "ack reader_id";
            case "defaults":
                values = new Dictionary<string, string>(defaults);
                tagIDs.Clear();
                return "ack defaults";
            case "clear_temperature_history":
                values["radio_max_temperature"] = "0";
                values["ambient_at_max_temperature"] = "0";
                values["power_at_max_temperature"] = "0";
                values["read_timing_at_max_temperature"] = "0";
                return "ack clear_temperature_history";
            case "fw_update":
                flash.Clear();
                bBootloader = true;
                Console.WriteLine("bootloader started on the serial link");
                return "ack fw_update";
            case "fw_upload_begin":
                if (!Regex.IsMatch(sValue, @"^(WRITE|VERIFY),V1,\d+,\d+,\d+$") || ("VERIFY" == sFields[0] && "WRITE" != sUploadPass))
                    return "nack";
                sUploadPass = sFields[0];
                if ("WRITE" == sUploadPass)
                {
                    records.Clear();
                    bVerified = false;
                }
                return "ack fw_upload_begin";
            case "fw_upload_record":
                nIndex = sValue.IndexOf(',');
                if (0 > nIndex || "" == sUploadPass)
                    return "nack";
                string sNumber = sValue.Substring(0, nIndex);
                string sRecord = sValue.Substring(nIndex + 1);
                if ("WRITE" == sUploadPass)
                    records[sNumber] = sRecord;
                else if (!records.ContainsKey(sNumber) || records[sNumber] != sRecord)
                    return "nack";
                return "ack fw_upload_record " + sNumber;
            case "fw_upload_end":
                if ("" == sUploadPass)
                    return "nack";
                Console.WriteLine("fw_upload_end after " + sUploadPass + " of " + records.Count + " records");
                bVerified = "VERIFY" == sUploadPass;
                return "ack fw_upload_end";
            case "fw_update_commit":
                if (!bVerified)
                    return "nack";
                Console.WriteLine("update committed");
                return "ack fw_update_commit";
        }
        if (!settable.ContainsKey(sName) || !Regex.IsMatch(sValue, settable[sName]))
            return "nack";
        values[sName] = sValue;
        return "ack " + sName;
    }

    static int readByte(Stream input)
    {
        int b = input.ReadByte();
        if (0 > b)
            throw new IOException("link closed");
        return b;
    }

    static byte[] readBytes(Stream input, int nCount)
    {
        byte[] data = new byte[nCount];
        for (int i = 0; i < nCount; i++)
            data[i] = (byte)readByte(input);
        return data;
    }

    // Reads nCount bytes and their XOR checksum; null when the checksum is wrong.
    static byte[] readChecked(Stream input, int nCount, byte nSeed)
    {
        byte[] data = readBytes(input, nCount);
        byte nChecksum = nSeed;
        foreach (byte b in data)
            nChecksum ^= b;
        return (nChecksum == readByte(input)) ? data : null;
    }

    static uint readAddress(Stream input)
    {
        byte[] address = readChecked(input, 4, 0);
        if (null == address)
            throw new InvalidDataException("address checksum");
        return (uint)(address[0] << 24 | address[1] << 16 | address[2] << 8 | address[3]);
    }

    static void bootloaderCommand(int nCommand, Stream input, Stream output)
    {
        try
        {
            if (0x7F == nCommand)
            {
                Console.WriteLine("bootloader: start");
                write(output, ACK);
                return;
            }
            if (0xFF != (nCommand ^ readByte(input)))
            {
                write(output, NACK);
                return;
            }
            switch (nCommand)
            {
                case 0x00:  // GET: version 2.2, then the commands it takes
                    // The list is fixed to Get, Get ID, Go, Write Memory and Erase, while a real
                    // STM32 bootloader also lists commands such as Get Version and Read Memory and
                    // answers them.
                    write(output, ACK, 5, 0x22, 0x00, 0x02, 0x21, 0x31, 0x43, ACK);
                    break;
                case 0x02:  // GET_ID
                    // The same product ID is always returned, whereas a real bootloader reports
                    // the ID of its own chip.
                    write(output, ACK, 1, 0x04, 0x10, ACK);
                    break;
                case 0x43:  // ERASE: count - 1, then the pages
                {
                    write(output, ACK);
                    // A first byte of 0xFF asks a real bootloader for a global erase followed by a
                    // 0x00 checksum; here it is read as a count of 256 pages instead.
                    int nCount = readByte(input) + 1;
                    byte[] pages = readChecked(input, nCount, (byte)(nCount - 1));
                    if (null == pages)
                    {
                        write(output, NACK);
                        break;
                    }
                    // Pages are only logged and flash keeps its bytes, whereas a real erase sets
                    // the page contents to 0xFF.
                    foreach (byte nPage in pages)
                        Console.WriteLine("bootloader: erased page " + nPage);
                    write(output, ACK);
                    break;
                }
                case 0x31:  // WRITE_MEMORY
                {
                    write(output, ACK);
                    uint nAddress = readAddress(input);
                    // Any address is acknowledged here, whereas a real bootloader answers NACK to
                    // an address outside memory it can write.
                    write(output, ACK);
                    int nLength = readByte(input) + 1;
                    byte[] data = readChecked(input, nLength, (byte)(nLength - 1));
                    if (null == data)
                    {
                        write(output, NACK);
                        break;
                    }
                    // Bytes are stored over whatever flash already holds at those addresses, with
                    // no need for a prior erase.
                    for (int i = 0; i < nLength; i++)
                        flash[nAddress + (uint)i] = data[i];
                    Console.WriteLine("bootloader: wrote " + nLength + " bytes at 0x" + nAddress.ToString("X8"));
                    write(output, ACK);
                    break;
                }
                case 0x21:  // GO
                {
                    write(output, ACK);
                    uint nAddress = readAddress(input);
                    // As with WRITE, any address is acknowledged here; a real bootloader sends
                    // NACK for an invalid one.
                    write(output, ACK);
                    Console.WriteLine("bootloader: go 0x" + nAddress.ToString("X8") + ", " + flash.Count + " bytes written");
                    // A real bootloader jumps to the code at this address; here, instead, every
                    // written byte at or above it is dumped in address order, with unwritten gaps
                    // dropped, and the link goes back to text commands.
                    if (null != sFlashDump)
                        File.WriteAllBytes(sFlashDump, flash.Where(p => p.Key >= nAddress).Select(p => p.Value).ToArray());
                    bBootloader = false;
                    break;
                }
                default:
                    write(output, NACK);
                    break;
            }
        }
        catch (InvalidDataException)
        {
            write(output, NACK);
        }
    }
}
