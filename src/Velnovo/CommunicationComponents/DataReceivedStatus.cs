namespace Velnovo.CommunicationComponents
{
    /// <summary>
    /// Result of a send or of processing received data; only Completed means a full response is
    /// available.
    /// </summary>
    public enum DataReceivedStatus
    {
        /// <summary>Response completed </summary>
        Completed = 0,
        /// <summary> Device is busy </summary>
        Busy = 1,
        /// <summary> NAK </summary>
        NAK = 2, 
        /// <summary> CRC Error </summary>
        CrcError = 3,
        /// <summary> Protocol Error, e.g. 2 bytes command is send but 1 byte respose is received
        /// In this case ReceivedData.Data[0] contains the response code returned from the device</summary>
        ProtocolError = 4,
        /// <summary> No Response received </summary>
        Timeout = 5,
        /// <summary> Buffer too small </summary>
        BufferTooSmall = 6, 
        /// <summary> unknown </summary>
        Unknown = 7
    };
}
