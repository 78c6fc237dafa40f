using UsbLibrary;

namespace Velnovo.CommunicationComponents
{
    /// <summary>
    /// USB HID protocol that is fed whole received reports; ReceivedData is meaningful once
    /// ProcessReceivedData returns Completed, and reading it resets the state for the next block.
    /// </summary>
    public interface IProtocolImplementationUSB_HID
    {
        /// <summary>
        /// process the received data from the lower layer
        /// </summary>
        /// <param name="data">The data from the lower layer</param>
        /// <returns>Status of the data in the buffer</returns> 
        DataReceivedStatus ProcessReceivedData(byte[] data);

        /// <summary>
        /// Wrap the transmitdata in an Usb Hid Packet and write it to the port
        /// </summary>
        /// <param name="data">TransmitData to send</param>
        /// <param name="usbDevicePort">Port to write the data to</param>
        void Send(TransmitData data, UsbHidPort usbDevicePort);

        /// <summary>
        /// returns received data to the upper layer
        /// and prepare for receiving next data block
        /// </summary>
        TransmitData ReceivedData { get; }
    }
}
