/*
 * Runs a TCP client on one background thread that connects to a device, drains a send queue and
 * raises DataReceive with whatever bytes arrive. Callers enqueue byte arrays through Send from any
 * thread, and the worker thread takes them out one per loop pass and writes them to the socket.
 * StartTcpClientThread must run first to create the thread with the connection details.
 * StopTcpClientThread sets the shared _stop flag that the loop checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Velnovo.TAS.Utils;
using TPort.DA.Contracts.Interfaces;
using TPort.DA.Contracts.POCOs;

namespace TPort.DA
{
    public class TPortTCPClientDA : ITPortTCPClientDA
    {
        /// <summary>
        /// Holds outgoing payloads in arrival order. It is never cleared, so items left when the
        /// thread ends are sent after the next start.
        /// </summary>
        private Queue<byte[]> _sendQueue = new Queue<byte[]>();
        private Thread _thrTcpClient;
        private bool _stop;

        /// <summary>
        /// Guards every access to _sendQueue, since Send runs on caller threads while the worker
        /// dequeues.
        /// </summary>
        private object _lockSendQueue = new object();

        /// <summary>
        /// Raised on the worker thread with a null sender and a new array holding the bytes read in
        /// one pass.
        /// </summary>
        public event System.EventHandler<byte[]> DataReceive;

        public void Send(byte[] item)
        {
            lock(_lockSendQueue)
            {
                _sendQueue.Enqueue(item);
            }
        }

        public void StartTcpClientThread(TCPConnectionInfoDAO tcpConnectionInfo)
        {
            _stop = false;

            try
            {
                // A thread is created only when none is held, so a thread that ended on its own
                // blocks a restart until StopTcpClientThread clears the reference.
                if (_thrTcpClient == null)
                {
                    _thrTcpClient = new Thread(tcpClient);
                    _thrTcpClient.IsBackground = true;
                    _thrTcpClient.Name = "TCP_Client_Receive_Thread";
                    _thrTcpClient.Start(tcpConnectionInfo);
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, System.Diagnostics.TraceLevel.Error);
            }
        }

        public void StopTcpClientThread()
        {
            _stop = true;
            if (_thrTcpClient != null)
            {
                // Waits at most two seconds, and the reference is dropped even if the thread is
                // still running.
                _thrTcpClient.Join(2000);
                _thrTcpClient = null;
            }
        }

        private void tcpClient (object param)
        {
            TCPConnectionInfoDAO tcpConnectionInfo = param as TCPConnectionInfoDAO;
            if (tcpConnectionInfo != null)
            {
                Socket client = null;
                try
                {
                    client = new Socket(System.Net.Sockets.AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    client.Connect(tcpConnectionInfo.IPAddress, tcpConnectionInfo.Port);

                    Console.WriteLine("Neue Verbindung aufgebaut! ");
                    // Neither blocks nor sleeps, so each pass checks the queue and then the
                    // socket.
                    while (!_stop && client.Connected)
                    {
                        // Only this thread dequeues, so a positive count cannot drop to zero
                        // before getSendQueueItem runs.
                        if (getSendQueueItemCount() > 0)
                        {
                            var sendBuffer = getSendQueueItem();
                            client.Send(sendBuffer); 
                        }

                        if (client.Available > 0)
                        {
                            // Sized to the bytes already buffered, so 12 available bytes give one
                            // 12-byte event.
                            byte[] receiveBuffer = new byte[client.Available];
                            client.Receive(receiveBuffer);
                            DataReceive?.Invoke(null, receiveBuffer);
                        }
                        // Readable with nothing to read means the device has closed the connection.
                        else if (client.Poll(0, SelectMode.SelectRead) && client.Available == 0)
                        {
                            break;
                        }
                    }
                    Console.WriteLine("Verbindung geschlossen!");
                    client.Close();
                }
                catch (Exception ex)
                {
                    // Any failure, including a refused connection, ends the thread after logging
                    // and closing the socket; nothing reconnects here.
                    ServiceTraceListener.doLog(ex, System.Diagnostics.TraceLevel.Error);
                    if (client != null)
                        client.Close();
                }
            }
        }

        private byte[] getSendQueueItem ()
        {
            byte[] item = null;
            lock (_lockSendQueue)
            {
                item = _sendQueue.Dequeue();
            }
            return item;
        }

        private int getSendQueueItemCount()
        {
            int itemCount = 0;
            lock (_lockSendQueue)
            {
                itemCount = _sendQueue.Count();
            }
            return itemCount;
        }
    }
}
