/*
 * Holds four flags naming which functional roles a device supports.
 */
namespace TPort.BL.Contracts.POCOs
{
    public class DeviceFunctionsBLO
    {
        public bool MluFunctionality { get; set; }
        public bool GatewayFunctionality { get; set; }
        public bool MleFunctionality { get; set; }
        public bool RelayFunctionality { get; set; }
    }
}
