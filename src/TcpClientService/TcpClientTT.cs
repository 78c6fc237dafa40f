using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using TcpClientService.Contracts.Interfaces;

namespace TcpClientService
{
    /// <summary>
    /// TCP Client tt
    /// </summary>
    public class TcpClientTT : ITcpClientTT
    {
        /// <summary>
        /// _thrTcpClient
        /// </summary>
        private Thread _thrTcpClient;
        /// <summary>
        /// _stop
        /// </summary>
        private bool _stop;
        /// <summary>
        /// _sendQueue
        /// </summary>
        private Queue<byte[]> _sendQueue = new Queue<byte[]>();
        /// <summary>
        /// _recvQueue
        /// </summary>
        private Queue<byte[]> _recvQueue = new Queue<byte[]>();
        /// <summary>
        /// _lockSendQueue
        /// </summary>
        private object _lockSendQueue = new object();
        /// <summary>
        /// _lockRecvQueue
        /// </summary>
        private object _lockRecvQueue = new object();
        /// <summary>
        /// _ipAddress
        /// </summary>
        private string _ipAddress = string.Empty;
        /// <summary>
        /// _port
        /// </summary>
        private int _port = 0;
        /// <summary>
        /// _useIPv6
        /// </summary>
        private bool _useIPv6 = false;

        /// <summary>
        /// TCP Client TT
        /// </summary>
        public TcpClientTT()
        {

        }

        /// <summary>
        /// Receive data from remote
        /// </summary>
        /// <returns>Data received from remote</returns>
        public byte[] Recv()
        {
            byte[] receive = null;
            lock (_lockRecvQueue)
            {
                // Returns null when nothing has been received, so callers poll until a non-null
                // result.
                if (_recvQueue.Count > 0)
                {
                    receive = _recvQueue.Dequeue();
                }
            }
            return receive;
        }

        /// <summary>
        /// Send data to remote
        /// </summary>
        /// <param name="item">Data</param>
        public void Send(byte[] item)
        {
            lock (_lockSendQueue)
            {
                _sendQueue.Enqueue(item);
            }
        }

        /// <summary>
        /// Start TCP client TT
        /// </summary>
        /// <param name="IpAddress">IP address of remote</param>
        /// <param name="Port">Port of remote</param>
        /// <param name="UseIPv6">if enable IPv6 ?</param>
        public void Start(string IpAddress, int Port, bool UseIPv6)
        {
            _ipAddress = IpAddress;
            _port = Port;
            _useIPv6 = UseIPv6;
            _stop = false;
            // Packets queued before Start are discarded; the receive queue is kept.
            lock (_lockSendQueue)
            {
                _sendQueue.Clear();
            }

            // A second Start while a thread exists only updates the fields above, and the running
            // connection keeps its original target.
            if (_thrTcpClient == null)
            {
                _thrTcpClient = new Thread(tcpClient);
                _thrTcpClient.IsBackground = true;
                _thrTcpClient.Name = "TCP_Client_Receive_Thread " + _ipAddress;
                _thrTcpClient.Start();
            }
        }

        /// <summary>
        /// Stop tt
        /// </summary>
        public void Stop()
        {
            _stop = true;
            if (_thrTcpClient != null)
            {
                // Waits at most 2000 ms; because the worker drains the send queue first, it may
                // still be running when this returns.
                _thrTcpClient.Join(2000);
                // Cleared even if the worker has not finished, so a later Start creates a new
                // thread; the old worker then ends at its next pass.
                _thrTcpClient = null;
            }
        }

        /// <summary>
        /// TCP Client
        /// </summary>
        /// <param name="param">Parameters</param>
        private void tcpClient(object param)
        {
            // With no address or a zero port, the thread ends at once and nothing is sent or
            // received.
            if (!string.IsNullOrEmpty(_ipAddress) && _port != 0)
            {
                Socket tcpClient = null;
                try
                {
                    if (_useIPv6)
                    {
                        tcpClient = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
                    }
                    else
                    {
                        tcpClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    }
                    tcpClient.Connect(_ipAddress, _port);
                    // Runs while connected, still this client's worker and not stopped; after Stop,
                    // keeps running until every queued packet has been sent, so queued data is
                    // drained before the socket closes.
                    while (tcpClient.Connected && _thrTcpClient == Thread.CurrentThread && (!_stop || getSendQueueItemCount() > 0))
                    {
                        // At most one queued packet is sent per pass, so with the 10 ms sleep, 50
                        // queued packets take at least about 500 ms to drain.
                        if (getSendQueueItemCount() > 0)
                        {
                            byte[] sendData = getSendQueueItem();
                            tcpClient.Send(sendData);
                        }
                        if (tcpClient.Available > 0)
                        {
                            // The buffer is sized to the bytes already waiting, so each received
                            // item is whatever arrived since the last poll, not a message
                            // boundary; one sent packet may come back split or merged with others.
                            byte[] recvData = new byte[tcpClient.Available];
                            tcpClient.Receive(recvData);
                            putItemToRecvQueue(recvData);
                        }
                        // Readable with nothing to read means the remote side has closed.
                        else if (tcpClient.Poll(0, SelectMode.SelectRead) && tcpClient.Available == 0)
                        {
                            break;
                        }
                        // Polling pause between passes; it bounds both send rate and receive
                        // latency to roughly one pass every 10 ms plus work time.
                        Thread.Sleep(10);
                    }
                    // Reached only when the loop ends normally; any socket error jumps to the
                    // catch, which closes the socket, and the thread then exits without recording
                    // the error.
                    tcpClient.Shutdown(SocketShutdown.Both);
                    tcpClient.Close();
                }
                catch (Exception)
                {
                    if (tcpClient != null)
                        tcpClient.Close();
                }
            }
        }

        /// <summary>
        /// Get send queue item
        /// </summary>
        /// <returns>Send queue item</returns>
        private byte[] getSendQueueItem()
        {
            byte[] item = null;
            lock (_lockSendQueue)
            {
                // Called only after a positive count; this is the only place that removes send
                // items, so the queue cannot be empty here.
                item = _sendQueue.Dequeue();
            }
            return item;
        }

        /// <summary>
        /// Get send queue item count
        /// </summary>
        /// <returns>Send queue item count</returns>
        private int getSendQueueItemCount()
        {
            int count = 0;
            lock (_lockSendQueue)
            {
                count = _sendQueue.Count;
            }
            return count;
        }

        /// <summary>
        /// Put item to receive queue
        /// </summary>
        /// <param name="item">Packet item</param>
        private void putItemToRecvQueue(byte[] item)
        {
            lock (_lockRecvQueue)
            {
                _recvQueue.Enqueue(item);
            }
        }
    }
}
