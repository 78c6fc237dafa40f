/*
 * Round-trips a device list through XmlSerializerDA and XmlDeserializerDA via a temp file,
 * checking that set fields, an unset Port and a null slot all survive.
 */
using System.Collections.Generic;
using System.IO;
using XmlLibrary.BL.Contracts.POCOs;
using XmlLibrary.DA;
using Xunit;

namespace DeviceConfigTool.Tests
{
    public class XmlLibraryTests
    {
        [Fact]
        public void DeviceListSurvivesSerializeAndDeserializeIncludingEmptySlots()
        {
            // GetTempFileName creates an empty file; finally deletes it whether or not the asserts
            // pass.
            string path = Path.GetTempFileName();
            try
            {
                // A null entry is what DeleteDevice leaves in place of a removed device.
                var devices = new List<SystemDeviceList>
                {
                    new SystemDeviceList { MacAddress = "40-D8-55-01-02-03", IP = "127.0.0.2", SerialNo = "4711", DeviceName = "Tür" },
                    null
                };
                new XmlSerializerDA().Serialize(typeof(List<SystemDeviceList>), devices, path);
                var read = new XmlDeserializerDA().Deserialize(path, typeof(List<SystemDeviceList>)) as List<SystemDeviceList>;

                Assert.Equal(2, read.Count);
                Assert.Equal("40-D8-55-01-02-03", read[0].MacAddress);
                Assert.Equal("127.0.0.2", read[0].IP);
                Assert.Equal("4711", read[0].SerialNo);
                // The non-ASCII ü checks that the text encoding survives the round trip.
                Assert.Equal("Tür", read[0].DeviceName);
                Assert.Null(read[0].Port);
                // The null slot must remain an entry so the list keeps its length and positions.
                Assert.Null(read[1]);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
