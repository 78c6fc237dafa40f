/*
 * Declares the contract for building and reading device telegrams, plus enums for radio kinds and
 * 16-bit memory parameter addresses. Requests are built as byte arrays by one set of methods, and
 * results are read back through separate parameterless Get...Response methods that return bools or
 * the POCO reply types. Incoming bytes enter through DataReceiveHandler. A waiting flag is exposed
 * through a getter and setter, and a found-devices list can be counted, read as byte arrays or
 * cleared.
 */
using TeldeDor.BL.Contracts.POCOs;
using System.Collections.Generic;

namespace TeldeDor.BL.Contracts.Interfaces
{
    /// <summary>
    /// NONE is zero, so an unset RadioType is NONE rather than UNKNOWN.
    /// </summary>
    public enum RadioType
    {
        NONE = 0,
        R125K = 1,
        R1356M = 2,
        HYBRID = 3,
        UNKNOWN = 4,
        RF_GATE = 5,
        RF_masterGATE = 6
    }

    public enum MemoryParameterType
    {
        OnlineOrStandAloneStatus = 0xD112,
        MluMagnetType = 0xD12A,
        LedStandbyFunction = 0xD12C,
        RelayFunction = 0xD11C,
        MluMagnetEquipped = 0xD12B,
        ReleaseMode = 0xD111,
        A_Master_ID = 0xD000,
        /// <summary>
        /// The four B master IDs sit 0x0A apart: 0xD004, 0xD00E, 0xD018, 0xD022.
        /// </summary>
        B_Master_ID0 = 0xD004,
        B_Master_ID1 = 0xD00E,
        B_Master_ID2 = 0xD018,
        B_Master_ID3 = 0xD022,
        FR_Master_ID = 0xD02C,
        SP_Master_ID = 0xD030,
        OpenDuration = 0xD114,
        MasterCardBehavior = 0xD12F,
        TTK_SK_1 = 0x0070,
        TTK_CC = 0xD204,
        BacklightBehavior = 0xD129,
        Nachbestromung = 0xD117
    }

    public interface IMirivexTcpCommandsBL
    {
        byte[] GetTPortLogin();
        byte[] GetModeRequest();
        byte[] GetDataTX_SEARCH_MODE_START_Request(int Satznummer);
        byte[] GetDataTX_SEARCH_MODE_END_Request(int Satznummer);
        byte[] GetDataTX_SEARCH_RND_Request(int Satznummer);
        byte[] GetWakeRequest(ModeRequestDataBLO modeRequestData);
        /// <summary>
        /// Uid, Manufacturer, BlockNumber and Signature recur as one group in the methods here that
        /// address a single device.
        /// </summary>
        byte[] GetMemoryRequest(MemoryParameterType memParam, int Uid, int Manufacturer, int BlockNumber, int Signature);
        byte[] GetBootLoaderStartRequest(int Uid, int Manufacturer, int BlockNumber, int Signature);
        byte[] SetHeartbeatTime(int HeartbeatTime);
        byte[] SetMemoryParameter(MemoryWriteDataBLO memWriteData);
        byte[] IOMemoryParameter(MemoryWriteDataBLO memWriteData);
        byte[] DeleteAllKeys(int Uid, int Manufacturer, int BlockNumber, int Signature);
        byte[] PutUidToDeviceBuffer(int Uid, int Manufacturer, int BlockNumber, int Signature, int newUid);
        byte[] AcceptNewUid(int Uid, int Manufacturer, int BlockNumber, int Signature);
        bool GetTPortLoginResponse();
        ModeRequestDataBLO GetModeRequestResponse();
        WakeRequestDataBLO GetWakeRequestResponse();
        MemoryRequestDataBLO GetMemoryRequestResponse();
        BootLoaderStartRequestDataBLO GetBootloaderStartResponse();
        bool GetEEPROMWriteResponse();
        bool GetDeleteAllKeysResponse();
        /// <summary>
        /// The (object sender, byte[]) signature matches EventHandler&lt;byte[]&gt;, so this method
        /// can be subscribed directly to a byte-array receive event.
        /// </summary>
        void DataReceiveHandler(object sender, byte[] asciiCodedBytes);
        DataTXRequestDataBLO GetDataTXRequestResponse();
        DataTXRequestDataBLO GetDataTX_SEARCH_RND_RequestResponse();
        DataTXRequestDataBLO GetDataTX_SEARCH_MODE_TIMEOUT_RequestResponse();
        DataTXRequestDataBLO GetDataTX_SEARCH_SILENCE_Response();
        List<byte[]> GetFoundDevicesAsByteArray();
        void ClearFoundDevicesList();
        byte[] GetDataTX_WAKE_REQUEST_SNR_Request(byte[] bytes, int satznummer);
        Wake2RequestDataBLO Get_WAKE_2_Response();
        string GetDeviceDescription(int deviceIdentifier);
        int GetNumberOfFoundDevices();
        byte[] GetDataTX_SEARCH_SILENCE_Request(int satznummer, byte[] serial);
        /// <summary>
        /// Getter and setter for a single flag, declared as methods because an interface property
        /// is not used here.
        /// </summary>
        bool Get_WaitingForResponse();
        void Set_WaitingForResponse(bool value);
        byte[] GetHandleSerialNumberRequest(int Uid, int Manufacturer, int BlockNumber, int Signature);
        int GetHandleSerialNumberResponse();
    }

}
