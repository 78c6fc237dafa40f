using System;
using System.Collections.Generic;
using System.Linq;
using XmlLibrary.BL.Contracts.Interfaces;
using XmlLibrary.BL.Contracts.POCOs;
using XmlLibrary.DA.Contracts.Interfaces;
using Velnovo.TAS.Logger.Contracts;

namespace XmlLibrary.BL
{
    public class XmlHandlerBL : IXmlHandlerBL
    {

        #region Class Fields

        private readonly IXmlDeserializerDA _daXmlDeserializer;
        private readonly IXmlSerializerDA _daXmlSerializer;
        private ILogger _logger;

        /// <summary>
        /// Vendor MAC prefixes used by GetListOfTPorts.
        /// </summary>
        private const string _TPortMacAddressSection0 = "40-D8-55";
        private const string _TPortMacAddressSection1 = "40-ED-98-9";

        #endregion  

        #region Class Constructors

        /// <summary>
        /// Primary Constructor
        /// </summary>
        /// <param name="daXmlDeserializer">IXmlDeserializerDA: A file system Deserializer to deserialize Xml files</param>
        /// <param name="daXmlSerializer">IXmlSerializerDA: A file system Serializer to serialize Xml files</param>
        /// <param name="logger">ILogger: Logger for errors</param>

        public XmlHandlerBL(IXmlDeserializerDA daXmlDeserializer, IXmlSerializerDA daXmlSerializer, ILogger logger)
        {
            _daXmlDeserializer = daXmlDeserializer;
            _daXmlSerializer = daXmlSerializer;
            _logger = logger;
        }

        #endregion

        #region Intrface Implementation

        /// <summary>
        /// Get List Of T-Port Devices
        /// </summary>
        public List<SystemDeviceList> GetListOfTPorts(string path)
        {
            var ListOfDevices = _daXmlDeserializer.Deserialize(path, typeof(List<SystemDeviceList>)) as List<SystemDeviceList>;
            if (ListOfDevices != null)
            {
                // Keep devices whose MAC starts with either prefix, compared ordinally, so the
                // case and the dash separators must match exactly. The second prefix stops
                // mid-octet ("40-ED-98-9"), so only part of that address block matches.
                return ListOfDevices.Where(x => x != null && x.MacAddress != null &&
                   (x.MacAddress.StartsWith(_TPortMacAddressSection0, StringComparison.Ordinal) ||
                   x.MacAddress.StartsWith(_TPortMacAddressSection1, StringComparison.Ordinal))).ToList();
            }
            else
            {
                // Returns null, not an empty list, when the file does not deserialize to a list.
                return ListOfDevices;
            }
        }

        /// <summary>
        /// Delete systemDeviceList from the config file
        /// </summary>
        public void DeleteDevice(string Path, SystemDeviceList device)
        {
            var ListOfDevices = _daXmlDeserializer.Deserialize(Path, typeof(List<SystemDeviceList>)) as List<SystemDeviceList>;
            if (ListOfDevices != null)
            {
                // Devices behind a gateway have no MAC address, so the serial number is matched too.
                var d = ListOfDevices.Find(x => x != null && x.MacAddress == device.MacAddress && x.SerialNo == device.SerialNo);
                // A null entry takes the place of the removed device, so the list keeps its length
                // and SaveDevices can later reuse the slot.
                if (ListOfDevices.Remove(d))
                    ListOfDevices.Add(null);
                _daXmlSerializer.Serialize(typeof(List<SystemDeviceList>), ListOfDevices, Path);
            }
        }

        /// <summary>
        /// Save Devices to Config File
        /// </summary>
        public void SaveDevices(string Path, List<SystemDeviceList> ListOfDevices, bool BUSDevices)
        {
            var oldListOfDevices = System.IO.File.Exists(Path) ? _daXmlDeserializer.Deserialize(Path, typeof(List<SystemDeviceList>)) as List<SystemDeviceList> : new List<SystemDeviceList>();

            // If the file does not deserialize to a list, nothing is written and the incoming
            // devices are dropped.
            if (oldListOfDevices != null)
            {
                foreach (SystemDeviceList sdl in ListOfDevices)
                {
                    SystemDeviceList s;
                    if (!BUSDevices)
                    {
                        // Non-BUS devices are matched by MAC address and BUS devices by serial
                        // number. Null entries and entries without the key never match.
                        s = oldListOfDevices.Find(x => x != null && x.MacAddress != null && x.MacAddress == sdl.MacAddress);
                    }
                    else
                    {
                        s = oldListOfDevices.Find(x => x != null && x.SerialNo != null && x.SerialNo == sdl.SerialNo);
                    }

                    if (s != null)
                    {
                        // Every field is overwritten, including the matching key, so a null value
                        // in sdl replaces the stored value.
                        s.Date = sdl.Date;
                        s.DeviceName = sdl.DeviceName;
                        s.Gateway = sdl.Gateway;
                        s.HandleSWV = sdl.HandleSWV;
                        s.ID = sdl.ID;
                        s.IP = sdl.IP;
                        s.MacAddress = sdl.MacAddress;
                        s.Manufacturer = sdl.Manufacturer;
                        s.Port = sdl.Port;
                        s.RemoteServerIP = sdl.RemoteServerIP;
                        s.RemoteServerPort = sdl.RemoteServerPort;
                        s.SerialNo = sdl.SerialNo;
                        s.ServerIP = sdl.ServerIP;
                        s.SubnetMask = sdl.SubnetMask;
                        s.SystemName = sdl.SystemName;
                        s.Type = sdl.Type;
                        s.Version = sdl.Version;
                        s.XPortFWV = sdl.XPortFWV;
                    }
                    else if (oldListOfDevices.Any(x => x == null))
                    {
                        // Fill the first null slot with the new device: insert at its index, which
                        // pushes the null to index + 1, then remove it there. The list length
                        // stays unchanged.
                        s = oldListOfDevices.FirstOrDefault(x => x == null);
                        var index = oldListOfDevices.IndexOf(s);
                        oldListOfDevices.Insert(index, sdl);
                        oldListOfDevices.RemoveAt(index + 1);
                    }
                    else
                    {
                        // Append only when the list has no free null slot.
                        oldListOfDevices.Add(sdl);
                    }
                }

                // The whole updated list replaces the file contents.
                _daXmlSerializer.Serialize(typeof(List<SystemDeviceList>), oldListOfDevices, Path);
            }
        }

        /// <summary>
        /// Get a Boolean value for a UID. specifies that the UID exists with another serial number
        /// </summary>
        /// <param name="Path">Path of the config file</param>
        /// <param name="Uid">UID number </param>
        /// <param name="SerialNumber">Serial number</param>
        public bool DoesUidExistWithAnotherSerialNumber(string Path, string Uid, string SerialNumber)
        {
            var result = false;

            try
            {
                var ListOfDevices = _daXmlDeserializer.Deserialize(Path, typeof(List<SystemDeviceList>)) as List<SystemDeviceList>;
                if (ListOfDevices != null)
                {
                    // True only when a non-null entry has this ID and a different serial number;
                    // an entry without a serial number counts as a different one.
                    result = ListOfDevices.Exists(x => x != null && x.ID != null && (x.ID.Equals(Uid) && x.SerialNo != SerialNumber));
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex) { _logger.Error(ex); }
            
            return result;
        }

        public List<SystemDeviceList> GetSystemDeviceList(string Path)
        {
            return _daXmlDeserializer.Deserialize(Path, typeof(List<SystemDeviceList>)) as List<SystemDeviceList>;
        }
        #endregion


    }
}
