using TPort.UI.Contracts.Interfaces;

namespace TPort.UI.Contracts.POCOs
{
    /// <summary>
    /// The UIO containing the informations to a T-Port.
    /// </summary>
    public class TPortInfoUIO
    {
        /// <summary>
        /// TPort.Device.Element identification.
        /// </summary>
        public int DeviceIdentification { get; set; }
        /// <summary>
        /// The UID of the T-Port.
        /// </summary>
        public string UID { get; set; }
        /// <summary>
        /// A Description of the T-Port.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// The IP Address of the T-Port.
        /// </summary>
        public string IPAddress { get; set; }
        /// <summary>
        /// The subnetmask of the T-Port.
        /// </summary>
        public string SubnetMask { get; set; }
        /// <summary>
        /// The gateway IP Address of the T-Port.
        /// </summary>
        public string GatewayAddress { get; set; }
        /// <summary>
        /// Not implemented now. Remote IP Address of the T-Port.
        /// </summary>
        public string RemoteIPAddress { get; set; }
        /// <summary>
        /// Not implemented now. Remote port of the T-Port.
        /// </summary>
        public string RemotePort { get; set; }
        /// <summary>
        /// The mac address of the T-Port.
        /// </summary>
        public string MacAddress { get; set; }
        /// <summary>
        /// The time of the last received Udp telegram of any type of the T-Port.
        /// </summary>
        public string LastOnlineTime { get; set; }
        /// <summary>
        /// The software version of the T-Port.
        /// </summary>
        public string SoftwareVersion { get; set; }
        /// <summary>
        /// Kept next to SoftwareVersion as a separate value. Neither setter fills the other.
        /// </summary>
        public string TPortSoftwareVersion { get; set; }
        public string LinkLocalAddress { get; set; }
        /// <summary>
        /// Defaults to TPortStatus.NONE, the enum member with value 0, until it is set.
        /// </summary>
        public TPortStatus Status { get; set; }
        /// <summary>
        /// An int here, while DeviceParametersUIO keeps its SerialNumber as a string. Callers that
        /// move the value between the two must convert it.
        /// </summary>
        public int SerialNumber { get; set; }
        public string Random { get; set; }
    }
}
