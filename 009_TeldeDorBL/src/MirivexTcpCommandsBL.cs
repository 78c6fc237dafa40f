using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TeldeDor.BL.Contracts.Interfaces;
using TeldeDor.BL.Contracts.POCOs;

namespace TeldeDor.BL
{
    /// <summary>
    /// Device telegrams sent through a TPort's server port. The login is the plain frame the
    /// configuration server takes (see TPortRecordsBL), acknowledged with 02 06 03. Every other telegram travels ASCII-coded:
    /// 02, the telegram bytes as uppercase hex digits, 03. A telegram starts with its command byte,
    /// and the reply starts with the same command byte. Numbers are sent high byte first, software
    /// versions as two bytes shown in hex ("04.10").
    /// Mode request (0x10): 10. Reply: 10, repeat, receive timeout, bootloader start, heartbeat
    /// time, anti-collision, max. anti-collision time, radio diagnosis mode, error LED threshold,
    /// radio channel, relay status, serial number (4), manufacturer, device identification,
    /// UID (2), software version (2), block number.
    /// </summary>
    public class MirivexTcpCommandsBL : IMirivexTcpCommandsBL
    {
        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const byte ACK = 0x06;
        private const byte MODE_REQUEST = 0x10;

        private readonly IMirivexDeviceTypes _mirivexDeviceTypes;
        private readonly List<byte> _receiveBuffer = new List<byte>();
        private bool _waitingForResponse;
        private bool _tportLoginResponse;
        private ModeRequestDataBLO _modeRequestResponse;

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

        public bool GetTPortLoginResponse()
        {
            return _tportLoginResponse;
        }

        public ModeRequestDataBLO GetModeRequestResponse()
        {
            return _modeRequestResponse;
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
                        parseTelegram(decode(frame));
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
            }
        }

        private static byte[] encode(params byte[] telegram)
        {
            return new byte[] { STX }.Concat(Encoding.ASCII.GetBytes(string.Concat(telegram.Select(b => b.ToString("X2"))))).Concat(new byte[] { ETX }).ToArray();
        }

        private static byte[] decode(byte[] asciiCoded)
        {
            string hex = Encoding.ASCII.GetString(asciiCoded);
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        #region Device settings (NotSupportedException until the device settings are built)

        public byte[] GetDataTX_SEARCH_MODE_START_Request(int Satznummer) { throw new NotSupportedException(); }
        public byte[] GetDataTX_SEARCH_MODE_END_Request(int Satznummer) { throw new NotSupportedException(); }
        public byte[] GetDataTX_SEARCH_RND_Request(int Satznummer) { throw new NotSupportedException(); }
        public byte[] GetWakeRequest(ModeRequestDataBLO modeRequestData) { throw new NotSupportedException(); }
        public byte[] GetMemoryRequest(MemoryParameterType memParam, int Uid, int Manufacturer, int BlockNumber, int Signature) { throw new NotSupportedException(); }
        public byte[] GetBootLoaderStartRequest(int Uid, int Manufacturer, int BlockNumber, int Signature) { throw new NotSupportedException(); }
        public byte[] SetHeartbeatTime(int HeartbeatTime) { throw new NotSupportedException(); }
        public byte[] SetMemoryParameter(MemoryWriteDataBLO memWriteData) { throw new NotSupportedException(); }
        public byte[] IOMemoryParameter(MemoryWriteDataBLO memWriteData) { throw new NotSupportedException(); }
        public byte[] DeleteAllKeys(int Uid, int Manufacturer, int BlockNumber, int Signature) { throw new NotSupportedException(); }
        public byte[] PutUidToDeviceBuffer(int Uid, int Manufacturer, int BlockNumber, int Signature, int newUid) { throw new NotSupportedException(); }
        public byte[] AcceptNewUid(int Uid, int Manufacturer, int BlockNumber, int Signature) { throw new NotSupportedException(); }
        public WakeRequestDataBLO GetWakeRequestResponse() { throw new NotSupportedException(); }
        public MemoryRequestDataBLO GetMemoryRequestResponse() { throw new NotSupportedException(); }
        public BootLoaderStartRequestDataBLO GetBootloaderStartResponse() { throw new NotSupportedException(); }
        public bool GetEEPROMWriteResponse() { throw new NotSupportedException(); }
        public bool GetDeleteAllKeysResponse() { throw new NotSupportedException(); }
        public DataTXRequestDataBLO GetDataTXRequestResponse() { throw new NotSupportedException(); }
        public DataTXRequestDataBLO GetDataTX_SEARCH_RND_RequestResponse() { throw new NotSupportedException(); }
        public DataTXRequestDataBLO GetDataTX_SEARCH_MODE_TIMEOUT_RequestResponse() { throw new NotSupportedException(); }
        public DataTXRequestDataBLO GetDataTX_SEARCH_SILENCE_Response() { throw new NotSupportedException(); }
        public List<byte[]> GetFoundDevicesAsByteArray() { throw new NotSupportedException(); }
        public void ClearFoundDevicesList() { throw new NotSupportedException(); }
        public byte[] GetDataTX_WAKE_REQUEST_SNR_Request(byte[] bytes, int satznummer) { throw new NotSupportedException(); }
        public Wake2RequestDataBLO Get_WAKE_2_Response() { throw new NotSupportedException(); }
        public int GetNumberOfFoundDevices() { throw new NotSupportedException(); }
        public byte[] GetDataTX_SEARCH_SILENCE_Request(int satznummer, byte[] serial) { throw new NotSupportedException(); }
        public byte[] GetHandleSerialNumberRequest(int Uid, int Manufacturer, int BlockNumber, int Signature) { throw new NotSupportedException(); }
        public int GetHandleSerialNumberResponse() { throw new NotSupportedException(); }

        #endregion
    }
}
