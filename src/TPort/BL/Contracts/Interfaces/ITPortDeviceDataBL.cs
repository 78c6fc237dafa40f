/*
 * Declares the contract for reading, writing and deleting data on devices reached by IP address,
 * including devices behind a gateway. Reads mostly return DeviceParametersBLO;
 * GetUIDAndDescription instead returns a ReadErrors status and fills its ref arguments. The
 * gateway search is asynchronous and reports progress through two string callbacks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TPort.BL.Contracts.POCOs;

namespace TPort.BL.Contracts.Interfaces
{
    /// <summary>
    /// READED is the only success value; the others name a failure cause.
    /// </summary>
    public enum ReadErrors
    {
        READED,
        TPORT_FIRMWARE_TOO_LOW,
        PING_FAILED,
        TPORT_SERVER_ERROR,
        DeviceNotResponding
    }

    public interface ITPortDeviceDataBL
    {
        /// <summary>
        /// Because the outputs are ref parameters, callers must assign every variable before the
        /// call.
        /// </summary>
        ReadErrors GetUIDAndDescription(string IpAddress, double SWVersion, ref int Uid, ref string Description, ref int DeviceIdentifier, ref string SoftwareVersion, ref int SerialNumber);
        DeviceParametersBLO GetDeviceParameters(string IpAddress);
        DeviceParametersBLO GetGatewayParameters(string IpAddress);
        Task PutDeviceParameters(string IpAddress, DeviceParametersBLO DeviceParams, bool IsBUSDevice);
        /// <summary>
        /// Uid and SerialNumber are strings here but ints in DeviceParametersBLO, so callers
        /// convert them.
        /// </summary>
        void DeleteGeneralCard(string Uid, string SerialNumber, string IpAddress, bool IsBUSDevice);
        void DeleteGroupCards(string Uid, string SerialNumber, string IpAddress, bool IsBUSDevice);
        void DeleteUserCard(string Uid, string SerialNumber, string IpAddress, bool IsBUSDevice);
        void DeleteReleaseAndBlockingCard(string Uid, string SerialNumber, string IpAddress, bool IsBUSDevice);
        /// <summary>
        /// Derives the function flags from parameters already read, with no address argument.
        /// </summary>
        DeviceFunctionsBLO GetDeviceFunctions(DeviceParametersBLO DeviceParams);
        List<int> GetListOfAvailableRelayFunctions(DeviceParametersBLO DeviceParams);
        Task<List<DeviceParametersBLO>> GetListOfDevicesBehindGateway(string IpAddress, Func<string, string> UpdateNumberOfFoundDevicesInGUI, Func<string, string> UpdateSearchCyclesInGUI);
        Task<DeviceParametersBLO> GetDeviceDataBehindGatewayParameters(string IpAddress, string serialNumber, string uid);
        bool isMLR4000Device(int deviceType);
    }
}
