/*
 * Checks the XPort helper code through raw images of the device setup records. Byte arrays are
 * marshalled into the record structures and back, so tests can set and check bytes at fixed
 * offsets. The tests cover IP and port conversion in Tools, the parsing of a device reply into a
 * Devices object, and defaults loaded from the shipped XPORT.ini. IniFileContainer holds the ini
 * as static state, which the last test sets twice.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Velnovo.IniFiles;
using Velnovo.Toolbox;
using Velnovo.Xport_default;
using Velnovo.XPortConfiguration;
using Xunit;

namespace DeviceConfigTool.Tests
{
    public class XPortHelpersTests
    {
        // The ini shipped beside the program, named as the program names it (a Windows-style path).
        private static readonly string XportIni = Path.GetDirectoryName(typeof(IniFile).Assembly.Location) + "\\XPORT.ini";

        private static T FromBytes<T>(byte[] image)
        {
            // Pinned so the address stays fixed while the structure is copied out; the image must
            // be at least the size of T.
            GCHandle handle = GCHandle.Alloc(image, GCHandleType.Pinned);
            try { return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T)); }
            finally { handle.Free(); }
        }

        private static byte[] ToBytes<T>(T record)
        {
            // Sized by Marshal.SizeOf, so the image matches the structure layout. false because
            // the fresh buffer holds no earlier structure to free.
            byte[] image = new byte[Marshal.SizeOf(typeof(T))];
            GCHandle handle = GCHandle.Alloc(image, GCHandleType.Pinned);
            try { Marshal.StructureToPtr(record, handle.AddrOfPinnedObject(), false); }
            finally { handle.Free(); }
            return image;
        }

        [Fact]
        public void Record0AddressesAndPortsConvertBothWays()
        {
            // Record 0: device IP at bytes 4-7, channel 1 port at 24-25 (low byte first), server IP at 28-31.
            byte[] image = new byte[124];
            new byte[] { 192, 168, 1, 5 }.CopyTo(image, 4);
            // 0x2711 = 10001, low byte first.
            new byte[] { 0x11, 0x27 }.CopyTo(image, 24);
            XPortData.XPortSetupRecord_0 record = FromBytes<XPortData.XPortSetupRecord_0>(image);

            // The long form pads each octet to three digits.
            Assert.Equal("192.168.001.005", Tools.ByteArrayToIPString(record.XPortIPAddress));
            Assert.Equal("192.168.1.5", Tools.ByteArrayToIPStringShort(record.XPortIPAddress));
            // An all-zero address gives an empty string.
            Assert.Equal("", Tools.ByteArrayToIPString(record.SetupChannel1.RemoteIPAddress));
            // UI01 writes low byte first: 10001 = 0x2711 gives 11 27.
            Assert.Equal(new byte[] { 0x11, 0x27 }, Tools.UI01(10001));

            // What a masked box gives back (en-US shows '/' as separator) goes into the record.
            Assert.True(Tools.IsIPAdresse("010/000/000/002"));
            // A box with separators but no digits is rejected.
            Assert.False(Tools.IsIPAdresse("   /   /   /"));
            Tools.IpToByteArray("010/000/000/002").CopyTo(record.SetupChannel1.RemoteIPAddress, 0);
            Tools.UI01(7000).CopyTo(record.SetupChannel1.RemoteTCPPort, 0);
            byte[] written = ToBytes(record);
            // Bytes 26 and 27 hold remote port 7000 = 0x1B58, low byte first, and bytes 28 to 31
            // the remote address 10.0.0.2.
            Assert.Equal(new byte[] { 0x58, 0x1B, 10, 0, 0, 2 }, new ArraySegment<byte>(written, 26, 6));
        }

        [Fact]
        public void DeviceReplyGivesIdSerialNumberAndVersion()
        {
            // Reply bytes 1..10: id MSB, id LSB, manufacturer, serial number (4, MSB first), version (2), device.
            byte[] reply = { 0x00, 0x01, 0x02, 0x01, 0x00, 0x01, 0xE2, 0x40, 0x01, 0x23, 0x03 };
            byte[] deviceData = new byte[10];
            // Skip the first reply byte and pass the next ten.
            Buffer.BlockCopy(reply, 1, deviceData, 0, 10);

            Velnovo.Devices.Devices device = new Velnovo.Devices.Devices(0, 0, deviceData, new XPortData(), true);

            // Id 0x0102 = 258, serial 0x0001E240 = 123456, and version bytes 01 23 become 01.23.
            Assert.Equal("258", device.Devicezylid);
            Assert.Equal("123456", device.SerielNumber);
            Assert.Equal("01.23", device.DeviceSWV);
            Assert.Equal("VelnoVo", device.Manufacturer);
        }

        [Fact]
        public void ShippedXportIniIsReadThroughIniFileAndXportDefaultValue()
        {
            IniFile ini = new IniFile(XportIni);
            Assert.Equal("7000", ini.ReadValue("XPORT", "DefaultRemotePort", 4));
            // A missing key returns the key name itself.
            Assert.Equal("NoSuchKey", ini.ReadValue("XPORT", "NoSuchKey", 4));

            XPortData xport = new XPortData();
            // Zeroed records of 124 and 130 bytes give the defaults a known base.
            xport.XportRecord0 = FromBytes<XPortData.XPortSetupRecord_0>(new byte[124]);
            xport.XportRecord3 = FromBytes<XPortData.XPortSetupRecord_3>(new byte[130]);
            // Static holder: the ini set here stays in effect for later default reads.
            IniFileContainer.setIniFile(ini);

            Assert.True(new XportDefaultValue().defaultXportCfgData(xport, 0xFFFF, "", false));
            // Channel 1 local port 10001 (11 27) and remote port 7000 from the ini (58 1B), both
            // low byte first.
            Assert.Equal(new byte[] { 0x11, 0x27 }, xport.XportRecord0.SetupChannel1.XPortTCPPort);
            Assert.Equal(new byte[] { 0x58, 0x1B }, xport.XportRecord0.SetupChannel1.RemoteTCPPort);
            Assert.Equal(8, xport.XportRecord0.NumberOfHostsBits[0]);
            Assert.Equal(0x4C, xport.XportRecord0.SetupChannel1.LineInterfaceMode[0]);
            Assert.Equal(2, xport.XportRecord0.SetupChannel1.LineSpeed[0]);

            // A five-digit remote port, common on device servers, is read whole.
            string dir = Path.GetTempPath(), name = Guid.NewGuid() + ".ini";
            // A temp ini with a unique name that holds only the remote port.
            File.WriteAllText(Path.Combine(dir, name), "[XPORT]\nDefaultRemotePort=10002\n");
            try
            {
                // Joined with a backslash, as the shipped ini's path is.
                IniFileContainer.setIniFile(new IniFile(dir + "\\" + name));
                new XportDefaultValue().defaultXportCfgData(xport, 0x0200, "", false);
                // 10002 = 0x2712, low byte first.
                Assert.Equal(new byte[] { 0x12, 0x27 }, xport.XportRecord0.SetupChannel1.RemoteTCPPort);
            }
            finally { File.Delete(Path.Combine(dir, name)); }
        }
    }
}
