/*
 * Carries addresses as strings; UseDHCP is a separate flag beside them.
 */
namespace TPort.BL.Contracts.POCOs
{
        public class NetworkConfigurationBLO
        {
            public string IPAddress { get; set; }
            public string SubnetMask { get; set; }
            public string GatewayAddress { get; set; }
            public bool UseDHCP { get; set; }
        }
}
