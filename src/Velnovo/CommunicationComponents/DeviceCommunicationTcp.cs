using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Velnovo.CommunicationComponents
{
    /// <summary>
    /// Device link as a TCP server that only receives: the devices connect to it, and each read
    /// from one of them is handed on as one telegram through DataReceived, with the sender in
    /// Data.Endpoint.
    /// </summary>
    public class DeviceCommunicationTcp : IDeviceCommunication, IProtocolImplementationTcp
    {
        private TcpListener listener;
        private readonly List<TcpClient> clients = new List<TcpClient>();

        /// <summary> Port to listen on from the next Open; Tcpip_Input gives the XPorts 7000 as their server port </summary>
        public int Port { get; set; }

        /// <summary> Is called for each telegram received </summary>
        public event DataReceivedEventhandler DataReceived;

        public bool IsOpen => listener != null;

        /// <summary> Start listening unless it listens; 0 means success, -1 that the port could not be opened </summary>
        public int Open()
        {
            if (listener != null)
            {
                return 0;
            }
            try
            {
                listener = new TcpListener(IPAddress.Any, Port);
                listener.Start();
            }
            catch (SocketException)
            {
                listener = null;
                return -1;
            }
            new Thread(Accept) { IsBackground = true }.Start(listener);
            return 0;
        }

        public int Close()
        {
            listener?.Stop();
            listener = null;
            lock (clients)
            {
                clients.ForEach(client => client.Close());
                clients.Clear();
            }
            return 0;
        }

        private void Accept(object server)
        {
            try
            {
                while (true)
                {
                    TcpClient client = ((TcpListener)server).AcceptTcpClient();
                    lock (clients) clients.Add(client);
                    new Thread(Receive) { IsBackground = true }.Start(client);
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException) { }
        }

        private void Receive(object tcpClient)
        {
            TcpClient client = (TcpClient)tcpClient;
            IPEndPoint endpoint = (IPEndPoint)client.Client.RemoteEndPoint;
            byte[] buffer = new byte[1024];
            int length;
            try
            {
                while ((length = client.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                {
                    TransmitData data = GetTransmitData(buffer.Take(length).ToArray());
                    data.Endpoint = endpoint;
                    DataReceived?.Invoke(this, new DataReceivedEventArgs(data));
                }
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is ObjectDisposedException) { }
            lock (clients) clients.Remove(client);
            client.Close();
        }

        public int SendAsync(TransmitData data, int timeout, int retrycount)
        {
            throw new NotSupportedException(ReceiveOnly);
        }

        public int SendAsync(int command, byte[] data, int timeout, int retrycount)
        {
            throw new NotSupportedException(ReceiveOnly);
        }

        public DataReceivedStatus Send(TransmitData data, int timeout, int retrycount, out TransmitData receivedData)
        {
            throw new NotSupportedException(ReceiveOnly);
        }

        public DataReceivedStatus Send(int command, byte[] data, int timeout, int retrycount, out TransmitData receivedData)
        {
            throw new NotSupportedException(ReceiveOnly);
        }

        private const string ReceiveOnly = "The TCP server only receives.";

        /// <summary> There is no settings form for the server </summary>
        public bool ShowSettingsDialog()
        {
            return false;
        }

        public TransmitData GetTransmitData(byte[] data)
        {
            return new TransmitData { Data = data };
        }

        public byte[] GetBytesToSend(TransmitData transmitData)
        {
            return transmitData.Data;
        }
    }
}
