/*
 * Declares an asynchronous contract for finding devices by broadcast and changing their IP and MAC
 * settings, plus an enum of broadcast command codes. StartCommunication takes a local interface
 * address and StopCommunication takes nothing, so the open channel is state held by the
 * implementation. Results come back as TPortBroadcastBLO records.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using TPort.BL.Contracts.POCOs;

namespace TPort.BL.Contracts.Interfaces
{
    public interface ITPortBroadcastService
    {
        Task StartCommunication(IPAddress NetworkInterfaceAddress);
        Task StopCommunication();
        Task<List<TPortBroadcastBLO>> GetResponses();
        Task SendSearchTPortRequest();
        /// <summary>
        /// Each request names its target by a MAC string and a random string rather than by IP
        /// address.
        /// </summary>
        Task SendSetTPortIPRequest(string TargetMacAddress, string TargetRandom, IPAddress IP, IPAddress SubnetMask, IPAddress GatewayAddress);
        Task SendSetTPortIPRequestOld(string TargetMacAddress, string TargetRandom, IPAddress IP, IPAddress SubnetMask, IPAddress GatewayAddress);
        Task SendSetTPortMACRequest(string TargetMacAddress, string TargetRandom, string MacAddress);

        Task SendSetTPortMACRequestOld(string TargetMacAddress, string TargetRandom, string MacAddress);
        Task SendSetTPortBLByteRequest(string TargetMacAddress, string TargetRandom);
        Task SendIPConfigurationRequestOld(string TargetMacAddress, string TargetRandom);

        /// <summary>
        /// Repeats the search up to NumberOfTries times and returns the collected replies.
        /// </summary>
        Task<List<TPortBroadcastBLO>> SearchTPorts(int NumberOfTries);
        Task<TPortBroadcastBLO> GetIPConfiguration(TPortBroadcastBLO TPortBroadcast);
        /// <summary>
        /// Unlike the Send methods, all addresses here are plain strings and success comes back as
        /// a bool.
        /// </summary>
        Task<bool> SetIPConfiguration(string IpAddress, string Subnetmask, string GatewayAddress, string MacAddress, int NumberOfTries);
    }

    /// <summary>
    /// The codes are not sequential, so new members need explicit values.
    /// </summary>
    public enum TPortBroadcastCommandBL
    {
        SearchTPortRequest = 0xFF,
        SetTPortIPRequest = 0x01,
        SetTPortMACRequest = 0x02,
        SetTPortMACRequest_OLD = 0x03,
        IPConfigurationRequest_OLD = 0x04,

        SetTPortBLByteRequest = 0xB0
    }
}
