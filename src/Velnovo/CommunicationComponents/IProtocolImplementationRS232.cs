namespace Velnovo.CommunicationComponents
{
    using System.IO;
    /// <summary>
    /// Serial protocol that is fed received bytes one at a time; ReceivedData is meaningful once
    /// ProcessReceivedData returns Completed, and reading it resets the state for the next block.
    /// </summary>
    public interface IProtocolImplementationRS232
    {
        /// <summary>
        /// process the received data from the lower layer
        /// </summary>
        /// <param name="data">The data from the lower layer</param>
        /// <returns>Status of the data in the buffer</returns> 
        DataReceivedStatus ProcessReceivedData(byte data);

        /// <summary>
        /// Wrap the transmitdata in a package and write it to the stream
        /// </summary>
        /// <param name="data">TransmitData to send</param>
        /// <param name="binaryWriter">Stream to write the data to</param>
        void Send(TransmitData data, BinaryWriter binaryWriter);
        /// <summary>
        /// returns received data to the upper layer
        /// and prepare for receiving next data block
        /// </summary>
        TransmitData ReceivedData { get; }
    }
}
