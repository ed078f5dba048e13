/*
 * Holds a device's WiFi settings: address, network name, passcode, a numeric mode, TCP port and
 * availability flag. The constructor starts the strings empty, the numbers at zero and the flag
 * false.
 */
using System;

namespace RalriDor
{
    public class WiFiData
    {
        public string  wifiAddress { get; set; }
        public string  wifiNetworkName { get; set; }
        public string  wifiPasscode { get; set; }
        public int     wifiMode { get; set; }
        public int     nTCPPort { get; set; }
        public Boolean bIsWiFiAvailable { get; set; }

        public WiFiData ( )
        {
            bIsWiFiAvailable = false;
            wifiAddress = "";
            wifiNetworkName = "";
            wifiPasscode = "";
            wifiMode = 0;
            nTCPPort = 0;
        }

    }
}
