namespace Velnovo.CommunicationComponents
{
    // Responsible for sending and receiving data to/from the "Lower layer" i.e the network layer
    public interface IProtocolImplementationTcp
    {
        /// <summary>
        /// process the received data from the lower layer
        /// </summary>
        /// <param name="data">The complete received package (buffer)</param>
        /// <returns>TransmitData with the extracted receivedData</returns>
        TransmitData GetTransmitData(byte[] data);

        /// <summary>
        /// convert transmit data object to byte buffer
        /// </summary>
        /// <param name="transmitData">transmit data object</param>
        /// <returns>returns a byte buffer</returns>
        byte[] GetBytesToSend(TransmitData transmitData);
    }
}
