using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using Xunit;

namespace RalriDor.Tests
{
    /// <summary>
    /// FWUpdate's check of an update file: a header of colon-separated fields (format, build,
    /// date, [model,] CRC), for the record upload a hex block after '%', then '#' and the binary
    /// image, whose CRC-16 the header carries.
    /// </summary>
    public class FWUpdateFileTests
    {
        public static readonly byte[] Image = Enumerable.Range(0, 600).Select(i => (byte)(i * 7 + 3)).ToArray();

        /// <summary>
        /// Writes an update file and gives its path. sHex is the hex block, or null for none.
        /// </summary>
        public static string WriteFile(string sHeader, string sHex, byte[] image)
        {
            string sPath = Path.GetTempFileName();
            using (FileStream file = File.Create(sPath))
            {
                byte[] head = Encoding.ASCII.GetBytes(sHeader + ((null == sHex) ? "#" : "%" + sHex + "#"));
                file.Write(head, 0, head.Length);
                file.Write(image, 0, image.Length);
            }
            return sPath;
        }

        public static string HexLines(byte[] image)
        {
            StringBuilder hex = new StringBuilder();
            for (int i = 0; i < image.Length; i += 16)
                hex.AppendFormat(":10{0:X4}00{1}\r\n", i, string.Concat(image.Skip(i).Take(16).Select(b => b.ToString("X2"))));
            return hex.ToString();
        }

        [Fact]
        public void TheCRCIsCRC16ARC()
        {
            Assert.Equal(0xBB3D, Crc16.ComputeChecksum(Encoding.ASCII.GetBytes("123456789")));
            Assert.Equal(0, Crc16.ComputeChecksum(new byte[0]));
        }

        [Theory]
        [InlineData("1:3.3.0:2026-12-01:{0:X4}", false, true)]
        [InlineData("3:3.3.0:2026-12-01:900S:{0:X4}", true, true)]
        [InlineData("1:3.3.0:2026-12-01:{1:X4}", false, false)]
        [InlineData("3:3.3.0:2026-12-01:900S:{1:X4}", true, false)]
        [InlineData("7:3.3.0:2026-12-01:{0:X4}", false, false)]
        [InlineData("1:3.3.0:{0:X4}", false, false)]
        [InlineData("1:3.3.0:2026-12-01:XYZ", false, false)]
        public void OnlyAKnownFormatWithTheImagesCRCPasses(string sHeader, bool bHexBlock, bool bPasses)
        {
            ushort nCRC = Crc16.ComputeChecksum(Image);
            string sPath = WriteFile(string.Format(sHeader, nCRC, nCRC ^ 0x0100), bHexBlock ? HexLines(Image) : null, Image);
            using (SerialPort serialPort = new SerialPort())
            {
                FWUpdate fwUpdate = new FWUpdate(serialPort, null, "9505.2", "3.2.5", "900S");
                typeof(FWUpdate).GetField("fileName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(fwUpdate, sPath);
                Assert.Equal(bPasses, (bool)Ui.Call(fwUpdate, "parseFile", sPath));
                // The binary image is the bytes after '#', whole; the hex block runs from '%' to '#'.
                if (bPasses)
                    Assert.Equal(Image, Ui.Get<byte[]>(fwUpdate, "theBinFile"));
                if (bPasses && bHexBlock)
                    Assert.Equal(HexLines(Image), Encoding.ASCII.GetString(Ui.Get<byte[]>(fwUpdate, "theHexFile")));
                fwUpdate.Dispose();
            }
            File.Delete(sPath);
        }
    }
}
