using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace Velnovo.CommunicationComponents
{
    /// <summary>
    /// Device link over a serial port. A block on the line is one length byte followed by that
    /// many data bytes; a request's data starts with its command byte. Each block received raises
    /// DataReceived.
    /// </summary>
    public class DeviceCommunicationRS232 : IDeviceCommunication, IProtocolImplementationRS232
    {
        private readonly SerialPort serialPort = new SerialPort();
        private readonly AutoResetEvent responseReceived = new AutoResetEvent(false);
        private TransmitData response;
        private byte[] block;
        private int blockLength;

        /// <summary> Serial port to open, e.g. COM1 </summary>
        public string PortName { get => serialPort.PortName; set => serialPort.PortName = value; }

        /// <summary> Is called if a response is available </summary>
        public event DataReceivedEventhandler DataReceived;

        public bool IsOpen => serialPort.IsOpen;

        /// <summary> Open the port unless it is open; 0 means success, -1 that it could not be opened </summary>
        public int Open()
        {
            if (serialPort.IsOpen)
            {
                return 0;
            }
            try
            {
                serialPort.ReadTimeout = 100; // short, so Receive notices a Close
                serialPort.Open();
            }
            catch (Exception)
            {
                return -1;
            }
            new Thread(Receive) { IsBackground = true }.Start();
            return 0;
        }

        public int Close()
        {
            serialPort.Close();
            return 0;
        }

        private void Receive()
        {
            while (serialPort.IsOpen)
            {
                try
                {
                    if (ProcessReceivedData((byte)serialPort.ReadByte()) == DataReceivedStatus.Completed)
                    {
                        response = ReceivedData;
                        responseReceived.Set();
                        DataReceived?.Invoke(this, new DataReceivedEventArgs(response));
                    }
                }
                catch (TimeoutException) { }
                catch (Exception) when (!serialPort.IsOpen) { }
            }
        }

        public int SendAsync(TransmitData data, int timeout, int retrycount)
        {
            ThreadPool.QueueUserWorkItem(o => Send(data, timeout, retrycount, out TransmitData receivedData));
            return 0;
        }

        public int SendAsync(int command, byte[] data, int timeout, int retrycount)
        {
            return SendAsync(Telegram(command, data), timeout, retrycount);
        }

        /// <summary> retrycount is the number of attempts, each waiting up to timeout ms </summary>
        public DataReceivedStatus Send(TransmitData data, int timeout, int retrycount, out TransmitData receivedData)
        {
            for (int attempt = 0; attempt < retrycount; attempt++)
            {
                responseReceived.Reset();
                Send(data, new BinaryWriter(serialPort.BaseStream));
                if (responseReceived.WaitOne(timeout))
                {
                    receivedData = response;
                    return DataReceivedStatus.Completed;
                }
            }
            receivedData = new TransmitData();
            return DataReceivedStatus.Timeout;
        }

        public DataReceivedStatus Send(int command, byte[] data, int timeout, int retrycount, out TransmitData receivedData)
        {
            return Send(Telegram(command, data), timeout, retrycount, out receivedData);
        }

        private static TransmitData Telegram(int command, byte[] data)
        {
            return new TransmitData { Data = new[] { (byte)command }.Concat(data).ToArray() };
        }

        /// <summary> There is no settings form for the serial port; its name comes from PortName </summary>
        public bool ShowSettingsDialog()
        {
            return false;
        }

        public DataReceivedStatus ProcessReceivedData(byte data)
        {
            if (block == null)
            {
                block = new byte[data];
                blockLength = 0;
            }
            else
            {
                block[blockLength++] = data;
            }
            return blockLength == block.Length ? DataReceivedStatus.Completed : DataReceivedStatus.Unknown;
        }

        public void Send(TransmitData data, BinaryWriter binaryWriter)
        {
            binaryWriter.Write((byte)data.Data.Length);
            binaryWriter.Write(data.Data);
            binaryWriter.Flush();
        }

        public TransmitData ReceivedData
        {
            get
            {
                TransmitData data = new TransmitData { Data = block };
                block = null;
                return data;
            }
        }
    }
}
