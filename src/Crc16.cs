namespace RalriDor
{
    /// <summary>
    /// CRC-16/ARC (also called CRC-16/IBM): polynomial 0x8005 processed bit-reversed as 0xA001,
    /// initial value 0, no final XOR. The update file header carries this CRC of its binary image.
    /// </summary>
    public static class Crc16
    {
        public static ushort ComputeChecksum(byte[] bytes)
        {
            ushort nCRC = 0;
            foreach (byte b in bytes)
            {
                nCRC ^= b;
                for (int nBit = 0; nBit < 8; nBit++)
                {
                    nCRC = (ushort)((nCRC & 1) != 0 ? (nCRC >> 1) ^ 0xA001 : nCRC >> 1);
                }
            }
            return nCRC;
        }
    }
}
