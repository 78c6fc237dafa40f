using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using UsbLibrary;
using Velnovo.TAS.Logger.Contracts;

namespace Velnovo.CommunicationComponents
{
    /// <summary>
    /// Link to the lock device on a USB HID port. The port's received reports are handed in
    /// through QuReceivedTelegrams (USBDeviceService.Enqueue); Send writes a report and waits there
    /// for the reply to the same command.
    /// </summary>
    public class DeviceCommunicationUSB : IDeviceCommunication
    {
        private readonly ILogger _logger;
        private readonly UsbHidPort _usbDevicePort;
        private readonly IProtocolImplementationUSB_HID _protocol = new ProtocolV4ImplementationUSB();

        public DeviceCommunicationUSB(ILogger logger, UsbHidPort usbDevicePort)
        {
            _logger = logger;
            _usbDevicePort = usbDevicePort;
        }

        /// <summary> Received HID reports, oldest first </summary>
        public ConcurrentQueue<byte[]> QuReceivedTelegrams { get; } = new ConcurrentQueue<byte[]>();

        public event DataReceivedEventhandler DataReceived;

        public Boolean IsOpen => _usbDevicePort.SpecifiedDevice != null;

        /// <summary> 0 when the device is present </summary>
        public Int32 Open()
        {
            _usbDevicePort.CheckDevicePresent();
            return IsOpen ? 0 : -1;
        }

        public Int32 Close()
        {
            return 0;
        }

        public int SendAsync(TransmitData data, Int32 timeout, Int32 retrycount)
        {
            Task.Run(() =>
            {
                if (Send(data, timeout, retrycount, out TransmitData receivedData) == DataReceivedStatus.Completed)
                    DataReceived?.Invoke(this, new DataReceivedEventArgs(receivedData));
            });
            return 0;
        }

        public int SendAsync(int command, Byte[] data, Int32 timeout, Int32 retrycount)
        {
            return SendAsync(new TransmitData() { Data = new byte[] { (byte)command }.Concat(data).ToArray() }, timeout, retrycount);
        }

        /// <summary>
        /// data.Data and receivedData.Data start with the command byte. Each attempt waits up to
        /// timeout ms for a report with that command.
        /// </summary>
        public DataReceivedStatus Send(TransmitData data, Int32 timeout, Int32 retrycount, out TransmitData receivedData)
        {
            receivedData = new TransmitData();
            for (int attempt = 0; attempt < retrycount; attempt++) {
                while (QuReceivedTelegrams.TryDequeue(out byte[] stale)) { }
                _protocol.Send(data, _usbDevicePort);

                Stopwatch watch = Stopwatch.StartNew();
                while (watch.ElapsedMilliseconds < timeout) {
                    if (QuReceivedTelegrams.TryDequeue(out byte[] report)
                        && _protocol.ProcessReceivedData(report) == DataReceivedStatus.Completed) {
                        TransmitData received = _protocol.ReceivedData;
                        if (received.Data[0] == data.Data[0]) {
                            receivedData = received;
                            return DataReceivedStatus.Completed;
                        }
                    }
                    Thread.Sleep(1);
                }
                _logger.Warning($"USB: no response to command {data.Data[0]:X2}, attempt {attempt + 1}");
            }
            return DataReceivedStatus.Timeout;
        }

        /// <summary> receivedData.Data holds the reply without the command byte </summary>
        public DataReceivedStatus Send(int command, Byte[] data, Int32 timeout, Int32 retrycount, out TransmitData receivedData)
        {
            DataReceivedStatus status = Send(new TransmitData() { Data = new byte[] { (byte)command }.Concat(data).ToArray() }, timeout, retrycount, out TransmitData received);
            receivedData = new TransmitData() { Data = received.Data?.Skip(1).ToArray() };
            return status;
        }

        /// <summary> A HID port has no settings </summary>
        public Boolean ShowSettingsDialog()
        {
            return false;
        }
    }
}
