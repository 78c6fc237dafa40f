/*
 * Holds one device's identity, firmware and network settings as plain strings. Each property reads
 * and writes its backing field with no checking or conversion. Values such as IP, Port or Date are
 * kept exactly as assigned, and any that are never set stay null.
 */
namespace VelnoVo.DeviceConfigTool
{
    /// <summary>
    /// Serializers that honour this attribute store the private fields below, so renaming a field
    /// changes the serialized form.
    /// </summary>
    [System.Serializable]
    public class SystemDeviceList
    {
        private string serialNo;
        private string iD;
        private string version;
        private string type;
        private string iP;
        private string serverIP;
        /// <summary>
        /// Port and RemoteServerPort are strings, so no range check applies here, and a value such
        /// as "abc" is stored as given.
        /// </summary>
        private string port;
        private string date;
        private string systemName;
        private string deviceName;
        private string gateway;
        private string subnetMask;
        private string macAddress;
        private string remoteServerIP;
        private string remoteServerPort;
        private string xPortFWV;
        private string manufacturer;
        private string handleSWV;

        public string SerialNo { get => serialNo; set => serialNo = value; }
        public string ID { get => iD; set => iD = value; }
        public string Version { get => version; set => version = value; }
        public string Type { get => type; set => type = value; }
        public string IP { get => iP; set => iP = value; }
        public string ServerIP { get => serverIP; set => serverIP = value; }
        public string Port { get => port; set => port = value; }
        public string Date { get => date; set => date = value; }
        public string SystemName { get => systemName; set => systemName = value; }
        public string DeviceName { get => deviceName; set => deviceName = value; }
        public string Gateway { get => gateway; set => gateway = value; }
        public string SubnetMask { get => subnetMask; set => subnetMask = value; }
        public string MacAddress { get => macAddress; set => macAddress = value; }
        public string RemoteServerIP { get => remoteServerIP; set => remoteServerIP = value; }
        public string RemoteServerPort { get => remoteServerPort; set => remoteServerPort = value; }
        public string XPortFWV { get => xPortFWV; set => xPortFWV = value; }
        public string Manufacturer { get => manufacturer; set => manufacturer = value; }
        public string HandleSWV { get => handleSWV; set => handleSWV = value; }
    }
}
