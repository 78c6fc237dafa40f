/*
 * Each public call connects to the TPort, acts on one device and stops the client thread in a
 * finally block. open first checks the stored software version and the ping, then connect logs in.
 * Replies reach the commands object through DataReceiveHandler, which the constructor hooks to the
 * client once. sendAndWait polls that object's waiting flag, and the Get...Response methods read
 * what it parsed. woken stores the device address in _uid, _manufacturer, _blockNumber and
 * _signature, and every later memory, key or UID telegram is built from them, so such telegrams
 * must follow a wake on the same connection. GetUIDAndDescription reports failures as ReadErrors
 * values; the other calls throw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TeldeDor.BL.Contracts.Exceptions;
using TeldeDor.BL.Contracts.Interfaces;
using TeldeDor.BL.Contracts.POCOs;
using TPort.BL.Contracts.Exceptions;
using TPort.BL.Contracts.Interfaces;
using TPort.BL.Contracts.POCOs;
using TPort.DA.Contracts.Interfaces;
using TPort.DA.Contracts.POCOs;

namespace TPort.BL
{
    /// <summary>
    /// Reads and writes the device behind a TPort: the IMirivexTcpCommandsBL telegrams go over
    /// the TPort's server port, one connection per call, opened with the TPort login. A device is
    /// woken before its memory is read or written: the one on a TPort's line with the data of its
    /// mode request, one on the RS485 bus behind a gateway by its serial number. One memory value
    /// is Byte0 of its address (IsOnline and the LED standby: 1 for true; master card behaviour: 0
    /// for standard, as USBDeviceService reads it); the MLU contact's state when locked is
    /// bit 7 of the MLU magnet type.
    /// </summary>
    public class TPortDeviceDataBL : ITPortDeviceDataBL
    {
        /// <summary>
        /// Every connection goes to this port; only the address changes from call to call.
        /// </summary>
        private const int TPORT_SERVER_PORT = 10001;
        /// <summary>
        /// Milliseconds sendAndWait waits for a reply; with 10 ms polling that is about 200 checks
        /// at most.
        /// </summary>
        private const int RESPONSE_WAIT_TIME = 2000;
        /// <summary>
        /// The lowest TPort software that passes device telegrams (message S00382).
        /// </summary>
        private const double MIN_TPORT_SW_VERSION = 1.8;
        /// <summary>
        /// The search behind a gateway ends at the first search random nobody answers, or after
        /// this many cycles.
        /// </summary>
        private const int MAX_SEARCH_CYCLES = 50;

        /// <summary>
        /// One client serves every call: each public method starts its thread through connect and
        /// stops it in a finally block.
        /// </summary>
        private readonly ITPortTCPClientDA _daTPortTcpClient;
        /// <summary>
        /// Builds the telegrams and holds the state of the last reply: the waiting flag, the parsed
        /// responses and the list of devices found in a search.
        /// </summary>
        private readonly IMirivexTcpCommandsBL _blMirivexTcpCommands;
        /// <summary>
        /// Only its reachability check is used here, and it runs before any login.
        /// </summary>
        private readonly ITPortUtilsBL _blTPortUtils;
        /// <summary>
        /// The TPort software versions GetUIDAndDescription was given, by address.
        /// </summary>
        private readonly Dictionary<string, double> _tportSWVersions = new Dictionary<string, double>();
        /// <summary>
        /// Telegram number for the DataTX telegrams. Each telegram takes the current value, which
        /// is then incremented, and it is never reset, so the numbering runs on across calls.
        /// </summary>
        private int _satznummer;
        /// <summary>
        /// The device address of the device woken last.
        /// </summary>
        private int _uid, _manufacturer, _blockNumber, _signature;

        /// <summary>
        /// Subscribing once here means every connection opened later routes its received data to
        /// the handler without subscribing again.
        /// </summary>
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
            // Stored before the version check, so a TPort found too old here makes later open
            // calls to the same address throw TPortSWVExceptionBL instead of connecting.
            _tportSWVersions[IpAddress] = SWVersion;
            // The comparison is numeric: 1.75 is rejected and 1.8 or 2.0 pass. A rejected version
            // sends nothing on the network.
            if (SWVersion < MIN_TPORT_SW_VERSION)
            {
                return ReadErrors.TPORT_FIRMWARE_TOO_LOW;
            }
            if (!_blTPortUtils.IsTPortReachable(IpAddress))
            {
                return ReadErrors.PING_FAILED;
            }
            // The finally stops the client thread on each path after this point, including the
            // early returns for a failed login or a missing reply.
            try
            {
                if (!connect(IpAddress))
                {
                    return ReadErrors.TPORT_SERVER_ERROR;
                }
                // A reply that does not come in time gives null here, and a null from
                // GetModeRequestResponse is treated the same way.
                ModeRequestDataBLO mode = sendAndWait(_blMirivexTcpCommands.GetModeRequest()) ? _blMirivexTcpCommands.GetModeRequestResponse() : null;
                if (mode == null)
                {
                    return ReadErrors.DeviceNotResponding;
                }
                // The ref outputs are set only on success; with any error code they keep the
                // caller's values.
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
            // The login is sent only after the client thread has started on this address and port.
            _daTPortTcpClient.StartTcpClientThread(new TCPConnectionInfoDAO { IPAddress = ipAddress, Port = TPORT_SERVER_PORT });
            // True only when a reply arrives in time and the commands object reports the login as
            // accepted; a late reply counts as a failure.
            return sendAndWait(_blMirivexTcpCommands.GetTPortLogin()) && _blMirivexTcpCommands.GetTPortLoginResponse();
        }

        /// <summary>
        /// False when no reply came within RESPONSE_WAIT_TIME.
        /// </summary>
        private bool sendAndWait(byte[] telegram)
        {
            // The flag is raised before sending, so a reply that clears it at once is not
            // overwritten afterwards.
            _blMirivexTcpCommands.Set_WaitingForResponse(true);
            _daTPortTcpClient.Send(telegram);
            // Polls every 10 ms until the flag drops or 2000 ms pass. A reply after 35 ms ends the
            // loop within about 40 ms, and the calling thread blocks the whole time.
            Stopwatch waited = Stopwatch.StartNew();
            while (_blMirivexTcpCommands.Get_WaitingForResponse() && waited.ElapsedMilliseconds < RESPONSE_WAIT_TIME)
            {
                Thread.Sleep(10);
            }
            // Reads the flag again instead of trusting the loop's exit reason, so a reply that
            // lands just as time runs out still counts.
            return !_blMirivexTcpCommands.Get_WaitingForResponse();
        }

        public DeviceParametersBLO GetDeviceParameters(string IpAddress)
        {
            try
            {
                // Serial number 0 and false take the line path, which wakes the device through its
                // mode request. Any exception from waking or reading reaches the caller after the
                // finally.
                return readDeviceParameters(wakeDevice(IpAddress, 0, false));
            }
            finally
            {
                _daTPortTcpClient.StopTcpClientThread();
            }
        }

        /// <summary>
        /// The gateway answers the mode request itself; it is not woken.
        /// </summary>
        public DeviceParametersBLO GetGatewayParameters(string IpAddress)
        {
            try
            {
                // open throws before anything is sent when the TPort is known to be too old or
                // does not answer.
                open(IpAddress);
                ModeRequestDataBLO mode = modeRequest(IpAddress);
                // Only fields from the mode request are filled. No memory is read, so settings
                // such as IsOnline keep their defaults.
                return new DeviceParametersBLO { Uid = mode.Uid, DeviceType = mode.DeviceIdentification, SerialNumber = mode.SerialNumber, FirmwareVersion = mode.SoftwareVerison, DeviceDescription = mode.Description, HeartbeatTime = mode.HeartbeatTime };
            }
            finally
            {
                _daTPortTcpClient.StopTcpClientThread();
            }
        }

        /// <summary>
        /// The heartbeat time goes to the TPort, not to a bus device; the UID last, since the
        /// device answers to it.
        /// </summary>
        public Task PutDeviceParameters(string IpAddress, DeviceParametersBLO DeviceParams, bool IsBUSDevice)
        {
            // Runs on a pool thread. An exception from any write ends the sequence there and ends
            // the returned task with it; the writes already done stay in place.
            return Task.Run(() =>
            {
                try
                {
                    // The returned device carries the UID the device reported when woken, which is
                    // compared with the requested one below.
                    DeviceParametersBLO device = wakeDevice(IpAddress, DeviceParams.SerialNumber, IsBUSDevice);
                    // Booleans are written as 1 or 0, matching how readDeviceParameters decodes
                    // them; master card behaviour is the inverse and writes 0 for standard.
                    writeMemory(MemoryParameterType.OnlineOrStandAloneStatus, (byte)(DeviceParams.IsOnline ? 1 : 0));
                    writeMemory(MemoryParameterType.ReleaseMode, (byte)DeviceParams.ReleaseMode);
                    writeMemory(MemoryParameterType.OpenDuration, (byte)DeviceParams.OpenDuration);
                    writeMemory(MemoryParameterType.MasterCardBehavior, (byte)(DeviceParams.IsMasterCardBehaviorStandard ? 0 : 1));
                    writeMemory(MemoryParameterType.BacklightBehavior, DeviceParams.BacklightBehavior);
                    writeMemory(MemoryParameterType.Nachbestromung, DeviceParams.EnergizationTime);
                    writeMemory(MemoryParameterType.RelayFunction, (byte)DeviceParams.RelayFunction);
                    writeMemory(MemoryParameterType.MluMagnetEquipped, (byte)DeviceParams.MluMagnetEquipped);
                    // The low seven bits hold the magnet type and bit 7 the locked contact. Type 1
                    // with a locked contact writes 0x81; type 1 unlocked writes 0x01.
                    writeMemory(MemoryParameterType.MluMagnetType, (byte)(DeviceParams.IsMluMleMagnetTypeEnergizedOpen | (DeviceParams.MluContactLocked ? 0x80 : 0)));
                    writeMemory(MemoryParameterType.LedStandbyFunction, (byte)(DeviceParams.IsMleStandbyLedOn ? 1 : 0));
                    // The key spans 16 bytes from its address, written ten at a time.
                    if (DeviceParams.TTK_SK_1 != null)
                    {
                        // The first chunk holds bytes 0 to 9 with option byte 0x1A. The following
                        // address takes the rest: six bytes for a 16-byte key, option byte 0x16,
                        // with DataByte6 to 9 set to zero.
                        writeMemory(MemoryParameterType.TTK_SK_1, DeviceParams.TTK_SK_1.Take(10).ToArray());
                        writeMemory(MemoryParameterType.TTK_SK_1 + 10, DeviceParams.TTK_SK_1.Skip(10).ToArray());
                    }
                    if (DeviceParams.TTK_CC != null)
                    {
                        // Written in one telegram; writeMemory has no data field beyond the tenth
                        // byte, so later bytes are not sent.
                        writeMemory(MemoryParameterType.TTK_CC, DeviceParams.TTK_CC.ToArray());
                    }
                    if (!IsBUSDevice)
                    {
                        // A reply is required but its content is not checked; no reply throws
                        // NoResponseFromGatewayException.
                        send(_blMirivexTcpCommands.SetHeartbeatTime(DeviceParams.HeartbeatTime), IpAddress);
                    }
                    // Skipped when the UID is unchanged. Both telegrams are still addressed with
                    // the old UID held in _uid, and each needs a positive EEPROM write response,
                    // or TPortDataWriteExceptionBL ends the task.
                    if (DeviceParams.Uid != device.Uid)
                    {
                        write(_blMirivexTcpCommands.PutUidToDeviceBuffer(_uid, _manufacturer, _blockNumber, _signature, DeviceParams.Uid));
                        write(_blMirivexTcpCommands.AcceptNewUid(_uid, _manufacturer, _blockNumber, _signature));
                    }
                }
                finally
                {
                    _daTPortTcpClient.StopTcpClientThread();
                }
            });
        }

        public void DeleteGeneralCard(string Uid, string SerialNumber, string IpAddress, bool IsBUSDevice)
        {
            // Four zero bytes clear the master ID, sent with option byte 0x14.
            onDevice(IpAddress, SerialNumber, IsBUSDevice, () => writeMemory(MemoryParameterType.A_Master_ID, new byte[4]));
        }

        public void DeleteGroupCards(string Uid, string SerialNumber, string IpAddress, bool IsBUSDevice)
        {
            // Clears the four group master slots in order, ten zero bytes each; a failed write
            // leaves the later slots untouched.
            onDevice(IpAddress, SerialNumber, IsBUSDevice, () =>
            {
                foreach (MemoryParameterType bMaster in new[] { MemoryParameterType.B_Master_ID0, MemoryParameterType.B_Master_ID1, MemoryParameterType.B_Master_ID2, MemoryParameterType.B_Master_ID3 })
                {
                    writeMemory(bMaster, new byte[10]);
                }
            });
        }

        public void DeleteUserCard(string Uid, string SerialNumber, string IpAddress, bool IsBUSDevice)
        {
            onDevice(IpAddress, SerialNumber, IsBUSDevice, () =>
            {
                // One telegram clears every key on the device, not a single card. No reply or a
                // negative response throws.
                if (!sendAndWait(_blMirivexTcpCommands.DeleteAllKeys(_uid, _manufacturer, _blockNumber, _signature)) || !_blMirivexTcpCommands.GetDeleteAllKeysResponse())
                {
                    throw new TPortDataWriteExceptionBL();
                }
            });
        }

        public void DeleteReleaseAndBlockingCard(string Uid, string SerialNumber, string IpAddress, bool IsBUSDevice)
        {
            onDevice(IpAddress, SerialNumber, IsBUSDevice, () =>
            {
                // The release master is cleared before the blocking master; if the first write
                // fails, the second is not attempted.
                writeMemory(MemoryParameterType.FR_Master_ID, new byte[4]);
                writeMemory(MemoryParameterType.SP_Master_ID, new byte[4]);
            });
        }

        /// <summary>
        /// By device type: the gateways, the MLU and MLE models, and the readers (E-Line, MLR,
        /// MLR4000) with the relay.
        /// </summary>
        public DeviceFunctionsBLO GetDeviceFunctions(DeviceParametersBLO DeviceParams)
        {
            // A pure mapping from the type number with no device traffic. Each flag is set
            // independently, so a type can have several functions or none.
            int type = DeviceParams.DeviceType;
            // Each range compares the enum's numeric values, so any type whose value lies between
            // the two named ends gets that function too. The MLR4000 hybrids join the relay flag
            // through isMLR4000Device.
            return new DeviceFunctionsBLO
            {
                GatewayFunctionality = type == (int)MirivexDeviceType.GATEWAY_IP_485 || type == (int)MirivexDeviceType.GATEWAY_MLR4000,
                MluFunctionality = (type >= (int)MirivexDeviceType.MLU_TCPIP_125 && type <= (int)MirivexDeviceType.MLU_RS485_1356_KEYPAD) || (type >= (int)MirivexDeviceType.MLU_TCPIP_1356_SE && type <= (int)MirivexDeviceType.MLU_RS485_1356_KEYPAD_SE),
                MleFunctionality = type == (int)MirivexDeviceType.MLE_TCPIP_125_KEYPAD || type == (int)MirivexDeviceType.MLE_RS485_125_KEYPAD || type == (int)MirivexDeviceType.MLE_TCPIP_125_OUTDOOR || type == (int)MirivexDeviceType.MLE_TCPIP_1356_OUTDOOR || (type >= (int)MirivexDeviceType.MLE_RS485_125_OUTDOOR && type <= (int)MirivexDeviceType.MLE_RS485_1356_KEYPAD),
                RelayFunctionality = (type >= (int)MirivexDeviceType.ELINE_TCPIP_125 && type <= (int)MirivexDeviceType.ELINE_485_1356MHz) || (type >= (int)MirivexDeviceType.MLR_TCPIP_125 && type <= (int)MirivexDeviceType.MLR_RS485_1356_KEYPAD_SE) || isMLR4000Device(type)
            };
        }

        /// <summary>
        /// The relay functions 0 to 6 (TPortUIController names them).
        /// </summary>
        public List<int> GetListOfAvailableRelayFunctions(DeviceParametersBLO DeviceParams)
        {
            // The list does not depend on DeviceParams; Range(0, 7) yields seven values.
            return Enumerable.Range(0, 7).ToList();
        }

        /// <summary>
        /// Search mode start, then search random until nobody answers, silencing each device
        /// found, search mode end; then each device found is woken by its serial number.
        /// </summary>
        public Task<List<DeviceParametersBLO>> GetListOfDevicesBehindGateway(string IpAddress, Func<string, string> UpdateNumberOfFoundDevicesInGUI, Func<string, string> UpdateSearchCyclesInGUI)
        {
            // Runs on a pool thread, so both callbacks are invoked from it, and their return
            // values are ignored.
            return Task.Run(() =>
            {
                try
                {
                    open(IpAddress);
                    // Empties the list the commands object fills while searching, so devices from
                    // an earlier search are not woken again.
                    _blMirivexTcpCommands.ClearFoundDevicesList();
                    send(_blMirivexTcpCommands.GetDataTX_SEARCH_MODE_START_Request(_satznummer++), IpAddress);
                    // Each cycle number, starting at 1, is reported before its search random. The
                    // loop ends after cycle 50 even if devices still answer.
                    for (int cycle = 1; cycle <= MAX_SEARCH_CYCLES; cycle++)
                    {
                        UpdateSearchCyclesInGUI(cycle.ToString());
                        send(_blMirivexTcpCommands.GetDataTX_SEARCH_RND_Request(_satznummer++), IpAddress);
                        DataTXRequestDataBLO found = _blMirivexTcpCommands.GetDataTX_SEARCH_RND_RequestResponse();
                        // No reply at all throws from send instead. A reply without telegram data
                        // means no unsilenced device is left.
                        if (found == null || found.TelegramLength == 0)
                        {
                            break;
                        }
                        UpdateNumberOfFoundDevicesInGUI(_blMirivexTcpCommands.GetNumberOfFoundDevices().ToString());
                        // Silencing the found device with its own RS485 telegram keeps it from
                        // answering the next search random, so each cycle can find another device.
                        send(_blMirivexTcpCommands.GetDataTX_SEARCH_SILENCE_Request(_satznummer++, found.RS485_Telegram), IpAddress);
                    }
                    // Search mode is also ended after the cycle limit, and always before any
                    // device is woken.
                    send(_blMirivexTcpCommands.GetDataTX_SEARCH_MODE_END_Request(_satznummer++), IpAddress);
                    // Each serial number is woken in turn on this connection, and _uid ends up
                    // holding the last one. ToList runs inside the try, so one device that does
                    // not answer throws NoWAKE2FromDeviceException and no list is returned.
                    return _blMirivexTcpCommands.GetFoundDevicesAsByteArray().Select(serial => wakeBySerialNumber(serial)).ToList();
                }
                finally
                {
                    _daTPortTcpClient.StopTcpClientThread();
                }
            });
        }

        public Task<DeviceParametersBLO> GetDeviceDataBehindGatewayParameters(string IpAddress, string serialNumber, string uid)
        {
            return Task.Run(() =>
            {
                try
                {
                    // int.Parse runs before connecting, so a serial number that is not numeric
                    // throws FormatException and the task ends with it.
                    return readDeviceParameters(wakeDevice(IpAddress, int.Parse(serialNumber), true));
                }
                finally
                {
                    _daTPortTcpClient.StopTcpClientThread();
                }
            });
        }

        public bool isMLR4000Device(int deviceType)
        {
            // Also feeds the relay flag in GetDeviceFunctions.
            return deviceType == (int)MirivexDeviceType.MLR4000_RS485_HYBRID || deviceType == (int)MirivexDeviceType.MLR4000_RS485_SE_HYBRID || deviceType == (int)MirivexDeviceType.MLR4000_RS485_KEYPAD_HYBRID || deviceType == (int)MirivexDeviceType.MLR4000_RS485_SE_KEYPAD_HYBRID;
        }

        /// <summary>
        /// Opens the connection: TPortSWVExceptionBL when the TPort's software version is too low,
        /// TPortReachableExceptionBL when it does not answer the ping or the login.
        /// </summary>
        private void open(string ipAddress)
        {
            double swVersion;
            // An address that GetUIDAndDescription never saw passes this check, because its
            // version is unknown.
            if (_tportSWVersions.TryGetValue(ipAddress, out swVersion) && swVersion < MIN_TPORT_SW_VERSION)
            {
                throw new TPortSWVExceptionBL();
            }
            // The ping runs first, so an unreachable TPort is rejected before a client thread
            // starts. A failed login after that also throws, and the caller's finally stops the
            // thread.
            if (!_blTPortUtils.IsTPortReachable(ipAddress) || !connect(ipAddress))
            {
                throw new TPortReachableExceptionBL();
            }
        }

        /// <summary>
        /// Connects and wakes the device: on the TPort's line, with the data of its mode request
        /// (WakeRequestException when it does not answer); on the bus, by its serial number.
        /// </summary>
        private DeviceParametersBLO wakeDevice(string ipAddress, int serialNumber, bool isBUSDevice)
        {
            open(ipAddress);
            if (isBUSDevice)
            {
                // The serial number is split most significant byte first, so 0x12345678 gives 12
                // 34 56 78.
                return wakeBySerialNumber(new byte[] { (byte)(serialNumber >> 24), (byte)(serialNumber >> 16), (byte)(serialNumber >> 8), (byte)serialNumber });
            }
            // A missing mode reply throws NoResponseFromGatewayException from send.
            ModeRequestDataBLO mode = modeRequest(ipAddress);
            WakeRequestDataBLO wake = sendAndWait(_blMirivexTcpCommands.GetWakeRequest(mode)) ? _blMirivexTcpCommands.GetWakeRequestResponse() : null;
            // Any nonzero error code in the reply is treated like no answer.
            if (wake == null || wake.TcpDataTelegram.ErrorCode != 0)
            {
                throw new WakeRequestException();
            }
            DeviceParametersBLO device = woken(wake.TcpDataTelegram, wake.RadioAESSignature, wake.SerialNumber, wake.SoftwareVersion, wake.DeviceIdentifier);
            // Only the line path fills the heartbeat time, taken from the mode request; devices
            // woken by serial number keep the default.
            device.HeartbeatTime = mode.HeartbeatTime;
            return device;
        }

        private DeviceParametersBLO wakeBySerialNumber(byte[] serialNumber)
        {
            // Takes the next telegram number; no reply in time or a nonzero error code leads to
            // the exception below.
            Wake2RequestDataBLO wake = sendAndWait(_blMirivexTcpCommands.GetDataTX_WAKE_REQUEST_SNR_Request(serialNumber, _satznummer++)) ? _blMirivexTcpCommands.Get_WAKE_2_Response() : null;
            if (wake == null || wake.TcpDataTelegram.ErrorCode != 0)
            {
                // BitConverter formats the serial number as hex pairs, for example 00-12-34-56.
                throw new NoWAKE2FromDeviceException("The device " + BitConverter.ToString(serialNumber) + " does not answer.");
            }
            return woken(wake.TcpDataTelegram, wake.RadioAESSignature, wake.SerialNumber, wake.SoftwareVersion, wake.DeviceIdentifier);
        }

        private DeviceParametersBLO woken(TcpDataTelegramBLO tcpData, int signature, int serialNumber, string softwareVersion, int deviceIdentifier)
        {
            // Overwrites the shared address, so every later telegram goes to this device until the
            // next wake.
            _uid = tcpData.Uid;
            _manufacturer = tcpData.Manufacturer;
            _blockNumber = tcpData.BlockNumber;
            _signature = signature;
            // Only identity fields are set; callers that need the settings pass the result on to
            // readDeviceParameters.
            return new DeviceParametersBLO { Uid = tcpData.Uid, SerialNumber = serialNumber, FirmwareVersion = softwareVersion, DeviceType = deviceIdentifier, DeviceDescription = _blMirivexTcpCommands.GetDeviceDescription(deviceIdentifier) };
        }

        /// <summary>
        /// The settings in the woken device's memory, its handle's firmware ("00.00" when the
        /// handle does not answer) and serial number.
        /// </summary>
        private DeviceParametersBLO readDeviceParameters(DeviceParametersBLO device)
        {
            // Each setting is its own request; a missing reply throws TPortDataReadExceptionBL,
            // and the remaining settings are not read.
            device.IsOnline = readMemory(MemoryParameterType.OnlineOrStandAloneStatus).Byte0 != 0;
            device.ReleaseMode = readMemory(MemoryParameterType.ReleaseMode).Byte0;
            device.OpenDuration = readMemory(MemoryParameterType.OpenDuration).Byte0;
            device.IsMasterCardBehaviorStandard = readMemory(MemoryParameterType.MasterCardBehavior).Byte0 == 0;
            device.BacklightBehavior = readMemory(MemoryParameterType.BacklightBehavior).Byte0;
            device.EnergizationTime = readMemory(MemoryParameterType.Nachbestromung).Byte0;
            device.RelayFunction = readMemory(MemoryParameterType.RelayFunction).Byte0;
            device.MluMagnetEquipped = readMemory(MemoryParameterType.MluMagnetEquipped).Byte0;
            byte magnet = readMemory(MemoryParameterType.MluMagnetType).Byte0;
            // 0x81 splits into type 1 and a locked contact, mirroring how PutDeviceParameters
            // packs the byte.
            device.IsMluMleMagnetTypeEnergizedOpen = (byte)(magnet & 0x7F);
            device.MluContactLocked = (magnet & 0x80) != 0;
            device.IsMleStandbyLedOn = readMemory(MemoryParameterType.LedStandbyFunction).Byte0 == 1;
            // The two handle requests never throw; a missing reply falls back to the defaults.
            BootLoaderStartRequestDataBLO handle = sendAndWait(_blMirivexTcpCommands.GetBootLoaderStartRequest(_uid, _manufacturer, _blockNumber, _signature)) ? _blMirivexTcpCommands.GetBootloaderStartResponse() : null;
            device.HandleFirmwareVersion = handle == null ? "00.00" : handle.SoftwareVersionHandle;
            // 0 when the handle does not reply in time.
            device.HandleSerialNumber = sendAndWait(_blMirivexTcpCommands.GetHandleSerialNumberRequest(_uid, _manufacturer, _blockNumber, _signature)) ? _blMirivexTcpCommands.GetHandleSerialNumberResponse() : 0;
            return device;
        }

        private void onDevice(string ipAddress, string serialNumber, bool isBUSDevice, Action action)
        {
            try
            {
                // int.Parse runs before waking, so a serial number that is not numeric throws
                // FormatException; the finally still calls StopTcpClientThread.
                wakeDevice(ipAddress, int.Parse(serialNumber), isBUSDevice);
                // The action runs only after a successful wake, so its telegrams use the woken
                // device's address.
                action();
            }
            finally
            {
                _daTPortTcpClient.StopTcpClientThread();
            }
        }

        private ModeRequestDataBLO modeRequest(string ipAddress)
        {
            // A missing reply throws; otherwise the response is returned as the commands object
            // parsed it.
            send(_blMirivexTcpCommands.GetModeRequest(), ipAddress);
            return _blMirivexTcpCommands.GetModeRequestResponse();
        }

        private MemoryRequestDataBLO readMemory(MemoryParameterType memParam)
        {
            // The request is addressed to the device woken last; no reply or a null response
            // throws.
            if (!sendAndWait(_blMirivexTcpCommands.GetMemoryRequest(memParam, _uid, _manufacturer, _blockNumber, _signature)) || _blMirivexTcpCommands.GetMemoryRequestResponse() == null)
            {
                throw new TPortDataReadExceptionBL();
            }
            // Reads the response a second time; it comes from the reply just checked.
            return _blMirivexTcpCommands.GetMemoryRequestResponse();
        }

        /// <summary>
        /// TTK_SK_1 lies in the internal memory.
        /// </summary>
        private void writeMemory(MemoryParameterType memParam, params byte[] data)
        {
            // Indexes beyond the data read as zero, so a single byte fills DataByte0 and zeroes
            // DataByte1 to 9.
            Func<int, byte> at = i => i < data.Length ? data[i] : (byte)0;
            // OptionByte is 0x10 plus the byte count: 0x11 for one byte, 0x1A for ten. The memory
            // counts as internal when the parameter's enum value lies below A_Master_ID.
            write(_blMirivexTcpCommands.SetMemoryParameter(new MemoryWriteDataBLO
            {
                MemoryParameterType = memParam,
                IsInternalMemory = memParam < MemoryParameterType.A_Master_ID,
                OptionByte = (byte)(0x10 + data.Length),
                Uid = _uid,
                Manufacturer = _manufacturer,
                BlockNumber = _blockNumber,
                Signature = _signature,
                DataByte0 = at(0), DataByte1 = at(1), DataByte2 = at(2), DataByte3 = at(3), DataByte4 = at(4),
                DataByte5 = at(5), DataByte6 = at(6), DataByte7 = at(7), DataByte8 = at(8), DataByte9 = at(9)
            }));
        }

        private void write(byte[] telegram)
        {
            // Needs both a reply in time and a positive EEPROM write response; if either fails,
            // TPortDataWriteExceptionBL is thrown.
            if (!sendAndWait(telegram) || !_blMirivexTcpCommands.GetEEPROMWriteResponse())
            {
                throw new TPortDataWriteExceptionBL();
            }
        }

        /// <summary>
        /// NoResponseFromGatewayException when no reply came.
        /// </summary>
        private void send(byte[] telegram, string ipAddress)
        {
            // Only the arrival of a reply is checked here; callers read the parsed content
            // themselves.
            if (!sendAndWait(telegram))
            {
                throw new NoResponseFromGatewayException("No response from the TPort " + ipAddress + ".");
            }
        }
    }
}
