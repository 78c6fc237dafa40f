/*
 * Holds one device record as eighteen string properties, with an empty constructor and a copy
 * constructor that duplicates another record field by field.
 */
using System;

namespace XmlLibrary.BL.Contracts.POCOs
{
    /// <summary>
    /// Formatters that require this attribute can serialize instances; since every member is a
    /// public string auto-property, the whole state is included.
    /// </summary>
    [Serializable]
    public class SystemDeviceList
    {
        /// <summary>
        /// Every property starts null; a public parameterless constructor is what serializers such
        /// as XmlSerializer need to create instances.
        /// </summary>
        public SystemDeviceList()
        {

        }

        /// <summary>
        /// Copies each of the eighteen properties; strings are immutable, so later changes to
        /// either object don't affect the other. A null Device throws NullReferenceException at the
        /// first read.
        /// </summary>
        public SystemDeviceList(SystemDeviceList Device)
        {
            Date = Device.Date;
            DeviceName = Device.DeviceName;
            Gateway = Device.Gateway;
            HandleSWV = Device.HandleSWV;
            ID = Device.ID;
            IP = Device.IP;
            MacAddress = Device.MacAddress;
            Manufacturer = Device.Manufacturer;
            Port = Device.Port;
            RemoteServerIP = Device.RemoteServerIP;
            RemoteServerPort = Device.RemoteServerPort;
            SerialNo = Device.SerialNo;
            ServerIP = Device.ServerIP;
            SubnetMask = Device.SubnetMask;
            SystemName = Device.SystemName;
            Type = Device.Type;
            Version = Device.Version;
            XPortFWV = Device.XPortFWV;
        }

        /// <summary>
        /// Values are kept as strings, even numeric-looking ones such as Port, so nothing is parsed
        /// or validated here.
        /// </summary>
        public string SerialNo { get; set; }
        public string ID { get; set; }
        public string Version { get; set; }
        public string Type { get; set; }
        public string IP { get; set; }
        public string ServerIP { get; set; }
        public string Port { get; set; }
        public string Date { get; set; }
        public string SystemName { get; set; }
        public string DeviceName { get; set; }
        public string Gateway { get; set; }
        public string SubnetMask { get; set; }
        public string MacAddress { get; set; }
        public string RemoteServerIP { get; set; }
        public string RemoteServerPort { get; set; }
        public string XPortFWV { get; set; }
        public string Manufacturer { get; set; }
        public string HandleSWV { get; set; }

    }

}
