// Stands in for UsbLibrary's UsbHidPort (a USB HID port component, not served by any package
// registry), with only the members the program calls. "The device" is the USB lock stand-in
// (stubs/UsbLockDevice) at the UsbDeviceEndPoint setting (host:port) instead of a device on the
// USB bus; whole 65-byte reports go both ways over one TCP connection.
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace UsbLibrary
{
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);

    public class DataRecievedEventArgs : EventArgs
    {
        public byte[] data;

        public DataRecievedEventArgs(byte[] data)
        {
            this.data = data;
        }
    }

    public class UsbHidPort : Component
    {
        public UsbHidPort(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>The device found by CheckDevicePresent, null while there is none.</summary>
        public SpecifiedDevice SpecifiedDevice { get; private set; }

        /// <summary>Raised on a reader thread with each report the device sends.</summary>
        public event DataRecievedEventHandler OnDataRecieved;

        public void CheckDevicePresent()
        {
            if (SpecifiedDevice != null)
                return;
            string[] endPoint = ConfigurationManager.AppSettings["UsbDeviceEndPoint"].Split(':');
            try
            {
                SpecifiedDevice = new SpecifiedDevice(new TcpClient(endPoint[0], int.Parse(endPoint[1])),
                    report => OnDataRecieved?.Invoke(this, new DataRecievedEventArgs(report)), () => SpecifiedDevice = null);
            }
            catch (SocketException)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            SpecifiedDevice?.Dispose();
            base.Dispose(disposing);
        }
    }

    public class SpecifiedDevice : IDisposable
    {
        const int ReportLength = 65;
        readonly TcpClient client;

        internal SpecifiedDevice(TcpClient client, Action<byte[]> received, Action removed)
        {
            this.client = client;
            new Thread(() =>
            {
                try
                {
                    BinaryReader reader = new BinaryReader(client.GetStream());
                    for (byte[] report; (report = reader.ReadBytes(ReportLength)).Length == ReportLength;)
                        received(report);
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
                removed();
            }) { IsBackground = true }.Start();
        }

        public void SendData(byte[] data)
        {
            client.GetStream().Write(data, 0, data.Length);
        }

        public void Dispose()
        {
            client.Close();
        }
    }
}
