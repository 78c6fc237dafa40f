/*
 * Carries one device's broadcast reply, from GetResponses or SearchTPorts. Every field except
 * DHCPEnabled is a string, so callers parse addresses and versions themselves.
 */
using System;

namespace TPort.BL.Contracts.POCOs
{
    public class TPortBroadcastBLO

    {
        public string Random { get; set; }
        public string IPv4Address { get; set; }
        public string Subnetmask { get; set; }
        public string GatewayAddress { get; set; }
        public bool DHCPEnabled { get; set; }
        public string LinkLocalAddress { get; set; }
        public string MacAddress { get; set; }

        public string SWVersion { get; set; }

        /// <summary>
        /// Stored as a string, not as TPortBroadcastCommandBL.
        /// </summary>
        public string Command { get; set; }
    }
}
