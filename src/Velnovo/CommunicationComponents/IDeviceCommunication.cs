using SystemKey.Service.Contracts;
using System;
using System.Windows.Forms;

namespace Velnovo.CommunicationComponents
{
    /// <summary>
    /// Common contract for a device link over serial line, USB HID or network. SendAsync returns at
    /// once and reports the response through DataReceived, while Send blocks until a response
    /// arrives or the timeout runs out, retrying up to retrycount times, and returns the response
    /// through receivedData.
    /// </summary>
    public interface IDeviceCommunication
    {
        /// <summary> Open the communication </summary>
        Int32 Open();

        /// <summary> Close the communication </summary>
        Int32 Close();

        /// <summary>
        /// Reports whether the link is currently open; sending is expected only while this is true.
        /// </summary>
        Boolean IsOpen { get; }

        /// <summary> Send the data and call the DataReceived event after successfully response </summary>
        int SendAsync(TransmitData data, Int32 timeout, Int32 retrycount);

        /// <summary> Send the data and call the DataReceived event after successfully response </summary>
        int SendAsync(int command, Byte[] data, Int32 timeout, Int32 retrycount);

        /// <summary> Send the data and wait until the response is available or the communication times out </summary>
        DataReceivedStatus Send(TransmitData data, Int32 timeout, Int32 retrycount, out TransmitData receivedData);

        /// <summary> Send the data and wait until the response is available or the communication times out </summary>
        DataReceivedStatus Send(int command, Byte[] data, Int32 timeout, Int32 retrycount, out TransmitData receivedData);

        /// <summary> Is called if a response is available </summary>
        event DataReceivedEventhandler DataReceived;

        /// <summary>
        /// Show the settings form for the port and parameters
        /// </summary>
        Boolean ShowSettingsDialog();
    }
}
