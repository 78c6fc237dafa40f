/*
 * Checks helpers that templates rely on, with no UI or network: AES-128 against the FIPS-197
 * vector, IP address and subnet mask validation, and the formatter's round trip between raw bytes
 * and display text for several format types. Each test builds its own service objects and shares
 * no state.
 */
using System.Collections.Generic;
using Crypting;
using FormatterService;
using FormatterService.Contracts.Interfaces;
using Utils.BL;
using Xunit;

namespace DeviceConfigTool.Tests
{
    public class TemplateHelpersTests
    {
        [Fact]
        public void Aes128MatchesFips197InPlaceBothWays()
        {
            // FIPS-197 appendix C.1, with the key written as a template writes keys.
            byte[] key = new HexEncodingService().GetHexValues("00:01:02:03:04:05:06:07:08:09:0a:0b:0c:0d:0e:0f").ToArray();
            byte[] block = new HexEncodingService().GetHexValues("00112233445566778899aabbccddeeff").ToArray();
            EncryptionService encryption = new EncryptionService(new AesService(), null);

            // Input and output are the same array, so the block is replaced in place and the
            // decryption has to restore it.
            encryption.Aes128Encryption(block, block, key);
            Assert.Equal("69C4E0D86A7B0430D8CDB78070B4C55A", new HexEncodingService().GetAsciiString(new List<byte>(block)));
            encryption.Aes128Decryption(block, block, key);
            Assert.Equal("00112233445566778899AABBCCDDEEFF", new HexEncodingService().GetAsciiString(new List<byte>(block)));
        }

        [Fact]
        public void SubnetMaskNeedsContiguousBits()
        {
            CommonsBL commons = new CommonsBL();
            Assert.True(commons.IsValidSubnetMask("255.255.252.0"));
            Assert.False(commons.IsValidSubnetMask("255.0.255.0"));
            // Three octets are not an IP address.
            Assert.False(commons.IsValidIPAddress("192.168.1"));
        }

        [Theory]
        [InlineData(FormatType.WORD, new byte[] { 0x01, 0x2C }, 2, "f(x) = x*0.1", "f(x) = x*10", 1, "30")]
        [InlineData(FormatType.WORD, new byte[] { 0x7B, 0x00 }, 2, "f(x) = x*0.1", "f(x) = x/0.1", 0, "12.3")]
        [InlineData(FormatType.DWORD, new byte[] { 0x2C, 0x01, 0x00, 0x00 }, 4, "f(x) = (x-40)/2", "f(x) = x*2+40", 0, "130")]
        [InlineData(FormatType.STANDARD, new byte[] { 0x33, 0x2E, 0x30, 0x33 }, 4, "", "", 0, "3.03")]
        [InlineData(FormatType.IPAddress, new byte[] { 0x31, 0x30, 0x2E, 0x30, 0x2E, 0x30, 0x2E, 0x32, 0, 0 }, 10, "", "", 0, "10.0.0.2")]
        public void EachFormatTypeFormatsAndUnformats(FormatType format, byte[] raw, int size, string expression, string invExpression, int byteOrder, string text)
        {
            FormatterServiceTT formatter = new FormatterServiceTT();
            // Row 1 with byte order 1 reads 01 2C as 0x012C = 300, and 300 * 0.1 = 30. Row 2 with
            // order 0 reads 7B 00 as 0x007B = 123, giving 12.3. The DWORD row reads 300, and (300
            // - 40) / 2 = 130.
            Assert.Equal(text, formatter.FormatTo((int)format, raw, size, expression, byteOrder));
            // The reverse uses the inverse expression, for example 30 * 10 = 300 back to 01 2C.
            // STANDARD and IPAddress rows hold ASCII text; the address is padded with zeros to its
            // size of 10.
            Assert.Equal(raw, formatter.UnformatTo((int)format, text, invExpression, size, byteOrder));
        }
    }
}
