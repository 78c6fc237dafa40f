using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using TeldeDor.BL.Contracts.Interfaces;
using TeldeDor.BL.Contracts.POCOs;
using TPort.BL.Contracts.Interfaces;
using TPort.BL.Contracts.POCOs;
using TPort.DA.Contracts.Interfaces;
using TPort.DA.Contracts.POCOs;

namespace TPort.BL
{
    /// <summary>
    /// Reads and writes the device behind a TPort: the IMirivexTcpCommandsBL telegrams go over
    /// the TPort's server port, one connection per call, opened with the TPort login. The members
    /// other than GetUIDAndDescription throw NotSupportedException until the device settings are
    /// built.
    /// </summary>
    public class TPortDeviceDataBL : ITPortDeviceDataBL
    {
        private const int TPORT_SERVER_PORT = 10001;
        private const int RESPONSE_WAIT_TIME = 2000;
        /// <summary>
        /// The lowest TPort software that passes device telegrams (message S00382).
        /// </summary>
        private const double MIN_TPORT_SW_VERSION = 1.8;

        private readonly ITPortTCPClientDA _daTPortTcpClient;
        private readonly IMirivexTcpCommandsBL _blMirivexTcpCommands;
        private readonly ITPortUtilsBL _blTPortUtils;

        public TPortDeviceDataBL(ITPortTCPClientDA daTPortTcpClient, IMirivexTcpCommandsBL blMirivexTcpCommands, ITPortUtilsBL blTPortUtils)
        {
            _daTPortTcpClient = daTPortTcpClient;
            _blMirivexTcpCommands = blMirivexTcpCommands;
            _blTPortUtils = blTPortUtils;
            _daTPortTcpClient.DataReceive += _blMirivexTcpCommands.DataReceiveHandler;
        }

        /// <summary>
        /// The mode request is answered by the device on the TPort's line.
        /// </summary>
        public ReadErrors GetUIDAndDescription(string IpAddress, double SWVersion, ref int Uid, ref string Description, ref int DeviceIdentifier, ref string SoftwareVersion, ref int SerialNumber)
        {
            if (SWVersion < MIN_TPORT_SW_VERSION)
            {
                return ReadErrors.TPORT_FIRMWARE_TOO_LOW;
            }
            if (!_blTPortUtils.IsTPortReachable(IpAddress))
            {
                return ReadErrors.PING_FAILED;
            }
            try
            {
                if (!connect(IpAddress))
                {
                    return ReadErrors.TPORT_SERVER_ERROR;
                }
                ModeRequestDataBLO mode = sendAndWait(_blMirivexTcpCommands.GetModeRequest()) ? _blMirivexTcpCommands.GetModeRequestResponse() : null;
                if (mode == null)
                {
                    return ReadErrors.DeviceNotResponding;
                }
                Uid = mode.Uid;
                Description = mode.Description;
                DeviceIdentifier = mode.DeviceIdentification;
                SoftwareVersion = mode.SoftwareVerison;
                SerialNumber = mode.SerialNumber;
                return ReadErrors.READED;
            }
            finally
            {
                _daTPortTcpClient.StopTcpClientThread();
            }
        }

        private bool connect(string ipAddress)
        {
            _daTPortTcpClient.StartTcpClientThread(new TCPConnectionInfoDAO { IPAddress = ipAddress, Port = TPORT_SERVER_PORT });
            return sendAndWait(_blMirivexTcpCommands.GetTPortLogin()) && _blMirivexTcpCommands.GetTPortLoginResponse();
        }

        /// <summary>
        /// False when no reply came within RESPONSE_WAIT_TIME.
        /// </summary>
        private bool sendAndWait(byte[] telegram)
        {
            _blMirivexTcpCommands.Set_WaitingForResponse(true);
            _daTPortTcpClient.Send(telegram);
            Stopwatch waited = Stopwatch.StartNew();
            while (_blMirivexTcpCommands.Get_WaitingForResponse() && waited.ElapsedMilliseconds < RESPONSE_WAIT_TIME)
            {
                Thread.Sleep(10);
            }
            return !_blMirivexTcpCommands.Get_WaitingForResponse();
        }

        #region Device settings (NotSupportedException until the device settings are built)

        public DeviceParametersBLO GetDeviceParameters(string IpAddress) { throw new NotSupportedException(); }
        public DeviceParametersBLO GetGatewayParameters(string IpAddress) { throw new NotSupportedException(); }
        public Task PutDeviceParameters(string IpAddress, DeviceParametersBLO DeviceParams, bool IsBUSDevice) { throw new NotSupportedException(); }
        public void DeleteGeneralCard(string Uid, string SerialNumber, string IpAddress, bool IsBUSDevice) { throw new NotSupportedException(); }
        public void DeleteGroupCards(string Uid, string SerialNumber, string IpAddress, bool IsBUSDevice) { throw new NotSupportedException(); }
        public void DeleteUserCard(string Uid, string SerialNumber, string IpAddress, bool IsBUSDevice) { throw new NotSupportedException(); }
        public void DeleteReleaseAndBlockingCard(string Uid, string SerialNumber, string IpAddress, bool IsBUSDevice) { throw new NotSupportedException(); }
        public DeviceFunctionsBLO GetDeviceFunctions(DeviceParametersBLO DeviceParams) { throw new NotSupportedException(); }
        public List<int> GetListOfAvailableRelayFunctions(DeviceParametersBLO DeviceParams) { throw new NotSupportedException(); }
        public Task<List<DeviceParametersBLO>> GetListOfDevicesBehindGateway(string IpAddress, Func<string, string> UpdateNumberOfFoundDevicesInGUI, Func<string, string> UpdateSearchCyclesInGUI) { throw new NotSupportedException(); }
        public Task<DeviceParametersBLO> GetDeviceDataBehindGatewayParameters(string IpAddress, string serialNumber, string uid) { throw new NotSupportedException(); }
        public bool isMLR4000Device(int deviceType) { throw new NotSupportedException(); }

        #endregion
    }
}
