/*
 * Holds a device's wired network settings as strings, plus a TCP port and an availability flag;
 * the constructor starts every string empty, the port at zero and the flag false.
 */
using System;

namespace RalriDor
{
    public class IPData
    {
        public string ipAddress { get; set; }
        public string ipGateway { get; set; }
        public string ipNetmask { get; set; }
        public string ipMACAddress { get; set; }
        public int nTCPPort { get; set; }
        public Boolean bIsIPAvailable { get; set; }

        public IPData ( )
        {
            bIsIPAvailable = false;
            ipAddress = "";
            ipGateway = "";
            ipNetmask = "";
            ipMACAddress = "";
            nTCPPort = 0;
        }

    }
}
