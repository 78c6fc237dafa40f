using System;
using System.Collections.Generic;
using System.Linq;
using TPort;
using TeldeDor.BL.Contracts.Interfaces;
using TeldeDor.BL.Contracts.POCOs;

namespace TeldeDor.BL
{
    /// <summary>
    /// Device telegrams sent through a TPort's server port. The login is the plain frame the
    /// configuration server takes (see TPortRecordsBL), acknowledged with 02 06 03. Every other
    /// telegram travels ASCII-coded (TPort_Utils): 02, the telegram bytes as uppercase hex digits,
    /// 03. A telegram starts with its command byte, and the reply starts with the same command
    /// byte. Numbers are sent high byte first, software versions as two bytes shown in hex
    /// ("04.10").
    /// Mode request (0x10): 10. Reply: 10, repeat, receive timeout, bootloader start, heartbeat
    /// time, anti-collision, max. anti-collision time, radio diagnosis mode, error LED threshold,
    /// radio channel, relay status, serial number (4), manufacturer, device identification,
    /// UID (2), software version (2), block number.
    /// Heartbeat time (0x11): 11, heartbeat time. Reply: 11.
    /// Wake (0x20): 20, UID (2), manufacturer, block number (the mode request's). Reply: 20, the
    /// TCP fields (error code, UID (2), manufacturer, repeat count, run time, radio run time, block
    /// number), then telegram type, option, info, signature (2), serial number (4), software
    /// version (2), device identifier, date and time (4, seconds since 1970).
    /// The telegrams below address the woken device with UID (2), manufacturer, block number and
    /// signature (2), the "device address"; a status below 0x80 means done:
    /// Memory read (0x30): 30, address (2), device address. Reply: 30, address (2), 10 data bytes.
    /// Memory write (0x31): 31, 1 for the internal memory or 0, address (2), option (0x10 plus the
    /// number of bytes written), device address, 10 data bytes. Reply: 31, status.
    /// New UID (0x32): 32, device address, new UID (2); accept it (0x33): 33, device address.
    /// Delete all keys (0x40): 40, device address. Replies: command, status.
    /// Bootloader start (0x50): 50, device address. Reply: 50, option, reader software version (2),
    /// handle software version (2), handle hardware version, bootloader type, signature (2).
    /// Handle serial number (0x52): 52, device address. Reply: 52, serial number (4).
    /// DataTX (0x60), an RS485 telegram on the bus behind a gateway: 60, record number, RS485
    /// command, option, timeout, length, RS485 telegram. The reply repeats the first six bytes with
    /// the answer's length and the answer (length 0: no device answered). RS485 commands: 01 search
    /// mode start, 02 search random (answer: a serial number (4) not yet silenced), 03 search
    /// silence (telegram: the serial number), 04 search mode end, 05 wake by serial number
    /// (telegram: the serial number; answer: the TCP fields without the command, then telegram
    /// type, wake-up source, signature (2), serial number (4), software version (2), device
    /// identifier, date and time (4), 0).
    /// </summary>
    public class MirivexTcpCommandsBL : IMirivexTcpCommandsBL
    {
        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const byte ACK = 0x06;
        private const byte MODE_REQUEST = 0x10;
        private const byte HEARTBEAT_TIME = 0x11;
        private const byte WAKE_REQUEST = 0x20;
        private const byte MEMORY_REQUEST = 0x30;
        private const byte MEMORY_WRITE = 0x31;
        private const byte PUT_UID = 0x32;
        private const byte ACCEPT_UID = 0x33;
        private const byte DELETE_ALL_KEYS = 0x40;
        private const byte BOOTLOADER_START = 0x50;
        private const byte HANDLE_SERIAL_NUMBER = 0x52;
        private const byte DATA_TX = 0x60;
        private const byte SEARCH_MODE_START = 0x01;
        private const byte SEARCH_RND = 0x02;
        private const byte SEARCH_SILENCE = 0x03;
        private const byte SEARCH_MODE_END = 0x04;
        private const byte WAKE_REQUEST_SNR = 0x05;
        private const byte DATA_TX_TIMEOUT = 10;

        private readonly IMirivexDeviceTypes _mirivexDeviceTypes;
        private readonly List<byte> _receiveBuffer = new List<byte>();
        private bool _waitingForResponse;
        private bool _tportLoginResponse;
        private ModeRequestDataBLO _modeRequestResponse;
        private WakeRequestDataBLO _wakeRequestResponse;
        private MemoryRequestDataBLO _memoryRequestResponse;
        private BootLoaderStartRequestDataBLO _bootloaderStartResponse;
        private bool _eepromWriteResponse;
        private bool _deleteAllKeysResponse;
        private int _handleSerialNumberResponse;
        private DataTXRequestDataBLO _searchRndResponse;
        private Wake2RequestDataBLO _wake2Response;
        private readonly List<byte[]> _foundDevices = new List<byte[]>();

        public MirivexTcpCommandsBL(IMirivexDeviceTypes mirivexDeviceTypes)
        {
            _mirivexDeviceTypes = mirivexDeviceTypes;
        }

        public byte[] GetTPortLogin()
        {
            _tportLoginResponse = false;
            return new byte[] { STX, 0x74, 0x70, 0x6F, 0x72, 0x74, 0x38, 0x30, 0x38, 0x32, ETX };
        }

        public byte[] GetModeRequest()
        {
            _modeRequestResponse = null;
            return encode(MODE_REQUEST);
        }

        public byte[] SetHeartbeatTime(int HeartbeatTime)
        {
            return encode(HEARTBEAT_TIME, (byte)HeartbeatTime);
        }

        public byte[] GetWakeRequest(ModeRequestDataBLO modeRequestData)
        {
            _wakeRequestResponse = null;
            return encode(WAKE_REQUEST, (byte)(modeRequestData.Uid >> 8), (byte)modeRequestData.Uid, (byte)modeRequestData.Manufacturer, (byte)modeRequestData.BlockNumber);
        }

        public byte[] GetMemoryRequest(MemoryParameterType memParam, int Uid, int Manufacturer, int BlockNumber, int Signature)
        {
            _memoryRequestResponse = null;
            return encode(new byte[] { MEMORY_REQUEST, (byte)((int)memParam >> 8), (byte)memParam }.Concat(deviceAddress(Uid, Manufacturer, BlockNumber, Signature)).ToArray());
        }

        public byte[] SetMemoryParameter(MemoryWriteDataBLO memWriteData)
        {
            _eepromWriteResponse = false;
            return encode(new byte[] { MEMORY_WRITE, (byte)(memWriteData.IsInternalMemory ? 1 : 0), (byte)((int)memWriteData.MemoryParameterType >> 8), (byte)memWriteData.MemoryParameterType, memWriteData.OptionByte }
                .Concat(deviceAddress(memWriteData.Uid, memWriteData.Manufacturer, memWriteData.BlockNumber, memWriteData.Signature))
                .Concat(new byte[] { memWriteData.DataByte0, memWriteData.DataByte1, memWriteData.DataByte2, memWriteData.DataByte3, memWriteData.DataByte4, memWriteData.DataByte5, memWriteData.DataByte6, memWriteData.DataByte7, memWriteData.DataByte8, memWriteData.DataByte9 }).ToArray());
        }

        public byte[] PutUidToDeviceBuffer(int Uid, int Manufacturer, int BlockNumber, int Signature, int newUid)
        {
            _eepromWriteResponse = false;
            return encode(new byte[] { PUT_UID }.Concat(deviceAddress(Uid, Manufacturer, BlockNumber, Signature)).Concat(new byte[] { (byte)(newUid >> 8), (byte)newUid }).ToArray());
        }

        public byte[] AcceptNewUid(int Uid, int Manufacturer, int BlockNumber, int Signature)
        {
            _eepromWriteResponse = false;
            return encode(new byte[] { ACCEPT_UID }.Concat(deviceAddress(Uid, Manufacturer, BlockNumber, Signature)).ToArray());
        }

        public byte[] DeleteAllKeys(int Uid, int Manufacturer, int BlockNumber, int Signature)
        {
            _deleteAllKeysResponse = false;
            return encode(new byte[] { DELETE_ALL_KEYS }.Concat(deviceAddress(Uid, Manufacturer, BlockNumber, Signature)).ToArray());
        }

        public byte[] GetBootLoaderStartRequest(int Uid, int Manufacturer, int BlockNumber, int Signature)
        {
            _bootloaderStartResponse = null;
            return encode(new byte[] { BOOTLOADER_START }.Concat(deviceAddress(Uid, Manufacturer, BlockNumber, Signature)).ToArray());
        }

        public byte[] GetHandleSerialNumberRequest(int Uid, int Manufacturer, int BlockNumber, int Signature)
        {
            _handleSerialNumberResponse = 0;
            return encode(new byte[] { HANDLE_SERIAL_NUMBER }.Concat(deviceAddress(Uid, Manufacturer, BlockNumber, Signature)).ToArray());
        }

        public byte[] GetDataTX_SEARCH_MODE_START_Request(int Satznummer)
        {
            return dataTX(Satznummer, SEARCH_MODE_START);
        }

        public byte[] GetDataTX_SEARCH_RND_Request(int Satznummer)
        {
            _searchRndResponse = null;
            return dataTX(Satznummer, SEARCH_RND);
        }

        public byte[] GetDataTX_SEARCH_SILENCE_Request(int satznummer, byte[] serial)
        {
            return dataTX(satznummer, SEARCH_SILENCE, serial);
        }

        public byte[] GetDataTX_SEARCH_MODE_END_Request(int Satznummer)
        {
            return dataTX(Satznummer, SEARCH_MODE_END);
        }

        public byte[] GetDataTX_WAKE_REQUEST_SNR_Request(byte[] bytes, int satznummer)
        {
            _wake2Response = null;
            return dataTX(satznummer, WAKE_REQUEST_SNR, bytes);
        }

        public bool GetTPortLoginResponse()
        {
            return _tportLoginResponse;
        }

        public ModeRequestDataBLO GetModeRequestResponse()
        {
            return _modeRequestResponse;
        }

        public WakeRequestDataBLO GetWakeRequestResponse()
        {
            return _wakeRequestResponse;
        }

        public MemoryRequestDataBLO GetMemoryRequestResponse()
        {
            return _memoryRequestResponse;
        }

        public bool GetEEPROMWriteResponse()
        {
            return _eepromWriteResponse;
        }

        public bool GetDeleteAllKeysResponse()
        {
            return _deleteAllKeysResponse;
        }

        public BootLoaderStartRequestDataBLO GetBootloaderStartResponse()
        {
            return _bootloaderStartResponse;
        }

        public int GetHandleSerialNumberResponse()
        {
            return _handleSerialNumberResponse;
        }

        public DataTXRequestDataBLO GetDataTX_SEARCH_RND_RequestResponse()
        {
            return _searchRndResponse;
        }

        public Wake2RequestDataBLO Get_WAKE_2_Response()
        {
            return _wake2Response;
        }

        /// <summary>
        /// The serial numbers (4 bytes) the search random answers brought, each once.
        /// </summary>
        public List<byte[]> GetFoundDevicesAsByteArray()
        {
            return _foundDevices.ToList();
        }

        public int GetNumberOfFoundDevices()
        {
            return _foundDevices.Count;
        }

        public void ClearFoundDevicesList()
        {
            _foundDevices.Clear();
        }

        /// <summary>
        /// Collects the bytes until a frame is complete, since a frame may arrive in pieces.
        /// </summary>
        public void DataReceiveHandler(object sender, byte[] asciiCodedBytes)
        {
            lock (_receiveBuffer)
            {
                _receiveBuffer.AddRange(asciiCodedBytes);
                int end;
                while ((end = _receiveBuffer.IndexOf(ETX)) >= 0)
                {
                    byte[] frame = _receiveBuffer.Take(end).SkipWhile(b => b != STX).Skip(1).ToArray();
                    _receiveBuffer.RemoveRange(0, end + 1);
                    if (frame.Length == 1 && frame[0] == ACK)
                    {
                        _tportLoginResponse = true;
                    }
                    else if (frame.Length > 1)
                    {
                        parseTelegram(TPort_Utils.AsciiToHex(frame));
                    }
                    _waitingForResponse = false;
                }
            }
        }

        public string GetDeviceDescription(int deviceIdentifier)
        {
            return _mirivexDeviceTypes.GetDeviceAttributes((MirivexDeviceType)deviceIdentifier).Description;
        }

        public bool Get_WaitingForResponse()
        {
            return _waitingForResponse;
        }

        public void Set_WaitingForResponse(bool value)
        {
            _waitingForResponse = value;
        }

        private void parseTelegram(byte[] telegram)
        {
            switch (telegram[0])
            {
                case MODE_REQUEST:
                    _modeRequestResponse = new ModeRequestDataBLO
                    {
                        Repeat = telegram[1],
                        ReceiveTimeout = telegram[2],
                        BootloaderStart = telegram[3] != 0,
                        HeartbeatTime = telegram[4],
                        AntiCollision = telegram[5],
                        MaxAntiCollisionTime = telegram[6],
                        RadioDiagnosisMode = telegram[7],
                        ThresholdForErrorLED = telegram[8],
                        RadioChannel = telegram[9],
                        RelayStatus = telegram[10],
                        SerialNumber = (telegram[11] << 24) | (telegram[12] << 16) | (telegram[13] << 8) | telegram[14],
                        Manufacturer = telegram[15],
                        DeviceIdentification = telegram[16],
                        Uid = (telegram[17] << 8) | telegram[18],
                        SoftwareVerison = telegram[19].ToString("X2") + "." + telegram[20].ToString("X2"),
                        BlockNumber = telegram[21],
                        Description = GetDeviceDescription(telegram[16])
                    };
                    break;
                case WAKE_REQUEST:
                    _wakeRequestResponse = new WakeRequestDataBLO
                    {
                        TcpDataTelegram = tcpDataTelegram(WAKE_REQUEST, telegram, 1),
                        TelegramType = telegram[9],
                        Option = telegram[10],
                        Info = telegram[11],
                        RadioAESSignature = number(telegram, 12, 2),
                        SerialNumber = number(telegram, 14, 4),
                        SoftwareVersion = softwareVersion(telegram, 18),
                        DeviceIdentifier = telegram[20],
                        DateTime = dateTime(telegram, 21)
                    };
                    break;
                case MEMORY_REQUEST:
                    _memoryRequestResponse = new MemoryRequestDataBLO
                    {
                        MemoryParameter = (MemoryParameterType)number(telegram, 1, 2),
                        Byte0 = telegram[3], Byte1 = telegram[4], Byte2 = telegram[5], Byte3 = telegram[6], Byte4 = telegram[7],
                        Byte5 = telegram[8], Byte6 = telegram[9], Byte7 = telegram[10], Byte8 = telegram[11], Byte9 = telegram[12]
                    };
                    break;
                case MEMORY_WRITE:
                case PUT_UID:
                case ACCEPT_UID:
                    _eepromWriteResponse = telegram[1] < 0x80;
                    break;
                case DELETE_ALL_KEYS:
                    _deleteAllKeysResponse = telegram[1] < 0x80;
                    break;
                case BOOTLOADER_START:
                    _bootloaderStartResponse = new BootLoaderStartRequestDataBLO
                    {
                        Option = telegram[1],
                        SoftwareVersionReader = softwareVersion(telegram, 2),
                        SoftwareVersionHandle = softwareVersion(telegram, 4),
                        HardwareVersionHandle = telegram[6],
                        BootloaderType = telegram[7],
                        RadioAESSignature = number(telegram, 8, 2)
                    };
                    break;
                case HANDLE_SERIAL_NUMBER:
                    _handleSerialNumberResponse = number(telegram, 1, 4);
                    break;
                case DATA_TX:
                    parseDataTX(new DataTXRequestDataBLO
                    {
                        Satznummer = telegram[1],
                        Command = telegram[2],
                        Option = telegram[3],
                        Timeout = telegram[4],
                        TelegramLength = telegram[5],
                        RS485_Telegram = telegram.Skip(6).Take(telegram[5]).ToArray()
                    });
                    break;
            }
        }

        private void parseDataTX(DataTXRequestDataBLO dataTX)
        {
            byte[] answer = dataTX.RS485_Telegram;
            switch (dataTX.Command)
            {
                case SEARCH_RND:
                    if (answer.Length == 4 && !_foundDevices.Any(x => x.SequenceEqual(answer)))
                    {
                        _foundDevices.Add(answer);
                    }
                    _searchRndResponse = dataTX;
                    break;
                case WAKE_REQUEST_SNR:
                    _wake2Response = answer.Length < 24 ? null : new Wake2RequestDataBLO
                    {
                        TcpDataTelegram = tcpDataTelegram(DATA_TX, answer, 0),
                        TelegramType = answer[8],
                        WakeUpSource = answer[9],
                        RadioAESSignature = number(answer, 10, 2),
                        SerialNumber = number(answer, 12, 4),
                        SoftwareVersion = softwareVersion(answer, 16),
                        DeviceIdentifier = answer[18],
                        DateTime = dateTime(answer, 19)
                    };
                    break;
            }
        }

        private static TcpDataTelegramBLO tcpDataTelegram(byte command, byte[] telegram, int offset)
        {
            return new TcpDataTelegramBLO
            {
                Command = command,
                ErrorCode = telegram[offset],
                Uid = number(telegram, offset + 1, 2),
                Manufacturer = telegram[offset + 3],
                RepeatCount = telegram[offset + 4],
                RunTime = telegram[offset + 5],
                RadioRunTime = telegram[offset + 6],
                BlockNumber = telegram[offset + 7]
            };
        }

        /// <summary>
        /// High byte first.
        /// </summary>
        private static int number(byte[] telegram, int offset, int length)
        {
            return telegram.Skip(offset).Take(length).Aggregate(0, (n, b) => (n << 8) | b);
        }

        private static string softwareVersion(byte[] telegram, int offset)
        {
            return telegram[offset].ToString("X2") + "." + telegram[offset + 1].ToString("X2");
        }

        private static DateTime dateTime(byte[] telegram, int offset)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds((uint)number(telegram, offset, 4));
        }

        private static byte[] deviceAddress(int uid, int manufacturer, int blockNumber, int signature)
        {
            return new byte[] { (byte)(uid >> 8), (byte)uid, (byte)manufacturer, (byte)blockNumber, (byte)(signature >> 8), (byte)signature };
        }

        private static byte[] dataTX(int satznummer, byte command, params byte[] rs485Telegram)
        {
            return encode(new byte[] { DATA_TX, (byte)satznummer, command, 0, DATA_TX_TIMEOUT, (byte)rs485Telegram.Length }.Concat(rs485Telegram).ToArray());
        }

        private static byte[] encode(params byte[] telegram)
        {
            return new byte[] { STX }.Concat(TPort_Utils.HexToAscii(telegram)).Concat(new byte[] { ETX }).ToArray();
        }

        #region Not called (NotSupportedException)

        public byte[] IOMemoryParameter(MemoryWriteDataBLO memWriteData) { throw new NotSupportedException(); }
        public DataTXRequestDataBLO GetDataTXRequestResponse() { throw new NotSupportedException(); }
        public DataTXRequestDataBLO GetDataTX_SEARCH_MODE_TIMEOUT_RequestResponse() { throw new NotSupportedException(); }
        public DataTXRequestDataBLO GetDataTX_SEARCH_SILENCE_Response() { throw new NotSupportedException(); }

        #endregion
    }
}
