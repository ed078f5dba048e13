/*
 * Checks TagFormat lookup and Decode. Each known ID yields a format of the expected name and base
 * flag, whose Decode reads facility 100 and tag 4321 from its sample bytes. It must fail on the
 * same bytes with one bit of the leading byte flipped. An unknown ID yields a TagFormatUnknown
 * that never decodes, and data shorter than a format's fields throws rather than returning false.
 */
using System;
using System.Linq;
using Xunit;

namespace RalriDor.Tests
{
    /// <summary>
    /// The decoding rules that the main window's tag reads rest on.
    /// </summary>
    public class TagFormatTests
    {
        static byte[] bytes(string sHex)
        {
            // Turns each pair of hex digits into a byte, so "1A32" gives 0x1A, 0x32; an odd
            // trailing digit is dropped.
            return Enumerable.Range(0, sHex.Length / 2).Select(i => Convert.ToByte(sHex.Substring(i * 2, 2), 16)).ToArray();
        }

        [Theory]
        [InlineData(1, "EMX 26-bit", true, "1A32087080")]
        [InlineData(2, "EMX 30-bit", true, "1E32008708")]
        [InlineData(3, "EMX 33-bit", true, "21640010E1")]
        [InlineData(4, "EMX 34-bit", true, "224384026000")]
        [InlineData(5, "EMX 35-bit", true, "230190043840")]
        [InlineData(6, "EMX 37-bit", true, "256400010E10")]
        [InlineData(12, "Nedap", false, "4E000032087080")]
        [InlineData(14, "Infinity RFID", false, "AC00000000000000006410E1")]
        [InlineData(19, "Rosslare", false, "000000006410E1")]
        public void EachFormatDecodesItsOwnLayoutAndRefusesAnotherLeadingByte(int nFormatID, string sName, bool bBase, string sHex)
        {
            TagFormat format = TagFormat.getFormatByID(nFormatID);
            Assert.Equal(sName, format.Name);
            Assert.Equal(bBase, format.IsBase);

            Assert.True(format.Decode(bytes(sHex), out int nFacilityCode, out int nTagID));
            Assert.Equal(100, nFacilityCode);
            Assert.Equal(4321, nTagID);

            byte[] other = bytes(sHex);
            // Flips only the lowest bit of the first byte; a failed Decode must also set both
            // outputs to -1.
            other[0] ^= 0x01;
            Assert.False(format.Decode(other, out nFacilityCode, out nTagID));
            Assert.Equal(-1, nFacilityCode);
            Assert.Equal(-1, nTagID);
        }

        [Fact]
        public void AnUnknownIDGivesAFormatThatNamesItAndNeverDecodes()
        {
            TagFormat format = TagFormat.getFormatByID(0);
            Assert.IsType<TagFormatUnknown>(format);
            Assert.Equal(0, format.FormatID);
            Assert.Equal("Unrecognized Format 0", format.Name);
            Assert.False(format.Decode(bytes("1A32087080"), out int nFacilityCode, out int nTagID));
            Assert.Equal(-1, nFacilityCode);
        }

        [Theory]
        [InlineData(1, "1A32")]
        [InlineData(4, "2243840260")]
        [InlineData(14, "AC000000000000000064")]
        public void DataTooShortForTheFieldsThrows(int nFormatID, string sHex)
        {
            // Each sample is a leading part of a valid row above, cut off before the fields end.
            Assert.Throws<ArgumentOutOfRangeException>(() => TagFormat.getFormatByID(nFormatID).Decode(bytes(sHex), out _, out _));
        }
    }
}
