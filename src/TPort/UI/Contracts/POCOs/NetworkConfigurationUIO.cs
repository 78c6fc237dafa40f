namespace TPort.UI.Contracts.POCOs
{
    /// <summary>
    /// UIO containing the network parameters of a T-Port.
    /// </summary>
    public class NetworkConfigurationUIO
    {
        /// <summary>
        /// The network parameters for the transfer are: 
        /// the mac address. 
        /// </summary>
        public string MacAddress { get; set; }
        /// <summary>
        /// The network parameters for the transfer are: 
        /// the IP address of the T-Port
        /// </summary>
        public string IPAddress { get; set; }
        /// <summary>
        /// The network parameters for the transfer are: 
        /// the subnetmask of the T-Port.
        /// </summary>
        public string SubnetMask { get; set; }
        /// <summary>
        /// The network parameters for the transfer are: 
        /// the gateway address of the T-Port.
        /// </summary>
        public string GatewayAddress { get; set; }
        /// <summary>
        /// The network parameters for the transfer are: 
        /// the DHCP flag: true = DHCP is used, false = DHCP is not used
        /// </summary>
        public bool UseDHCP { get; set; }
        /// <summary>
        /// The network parameters for the transfer are: 
        /// the software version of the T-Port not used here at this time
        /// </summary>
        public string SWVersion { get; set; }
    }
}
