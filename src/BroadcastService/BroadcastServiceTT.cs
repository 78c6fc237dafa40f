/*
 * Runs a background UDP worker that broadcasts queued byte payloads to port 7777 and collects the
 * datagrams it receives. Callers add payloads with Send and drain replies with GetResponses. The
 * worker thread launched by Start sends each queued payload and keeps one asynchronous receive
 * pending. Each received datagram arrives on the I/O callback, which stores it with the sender's
 * address in a receive queue. Each queue has its own lock, because caller threads, the worker and
 * the callback all reach them. Call SetLocalIPAddress before Start, since the worker reads the
 * address once when it builds its socket state.
 */
using BroadcastService.Contracts.POCOs;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BroadcastService.Contracts.Interfaces;
using System.Collections.Generic;
using System.Configuration;

namespace BroadcastService {
    
    public class BroadcastServiceTT : IBroadcastServiceTT {

        /// <summary>
        /// Checked by the worker loop on each pass; Start clears it and Stop sets it.
        /// </summary>
        private bool _stop;
        private IPAddress _localIPAddress;
        /// <summary>
        /// Null means no worker exists, which is how Start avoids launching a second thread.
        /// </summary>
        private Thread _thrBroadcast                     = null;
        private Queue<byte[]> _sendQueue                 = new Queue<byte[]>();
        private Queue<BroadcastMessage> _receiveQueue    = new Queue<BroadcastMessage>();

        /// <summary>
        /// Guards only _sendQueue, while _lockReceiveQueue guards _receiveQueue, so sending and
        /// receiving never wait on each other.
        /// </summary>
        private Object _lockSendQueue        = new object();
        private Object _lockReceiveQueue     = new object();

        //-----------------------------------------------------------------------------------------
        public BroadcastServiceTT() {}
        //-----------------------------------------------------------------------------------------
        public void Start() {
            if (_thrBroadcast == null) {
                _stop = false;
                _thrBroadcast = new Thread(sendReceive);
                // As a background thread, it does not keep the process alive if Stop is never
                // called.
                _thrBroadcast.IsBackground = true;
                _thrBroadcast.Name = "Broadcast_Thread";
                _thrBroadcast.Start();
            }
        }
        //-----------------------------------------------------------------------------------------
        public void Stop() {
            _stop = true;
            if (_thrBroadcast != null){
                // Waits at most two seconds, then clears the reference whether or not the thread
                // has ended, so a later Start creates a fresh thread.
                _thrBroadcast.Join(2000);
                _thrBroadcast       = null;
            }
        }
        //-----------------------------------------------------------------------------------------
        public List<BroadcastMessage> GetResponses() {
            // Takes everything received since the last drain, in arrival order, and returns an
            // empty list when nothing has arrived.
            List<BroadcastMessage> responses = new List<BroadcastMessage>();
            lock (_lockReceiveQueue){
                while (_receiveQueue.Count > 0){
                    responses.Add(_receiveQueue.Dequeue());
                }
            }
            return responses;
        }
        //-----------------------------------------------------------------------------------------
        public void Send(BroadcastMessage bcMsg) {
            lock(_lockSendQueue) {
                // Only the payload bytes are queued; the message's IPAddress plays no part in
                // sending, because every payload goes to the configured broadcast endpoint.
                _sendQueue.Enqueue(bcMsg.Message);
            }
        }
        //-----------------------------------------------------------------------------------------
        public void FlushReceiveQueue() {
            lock (_lockReceiveQueue){
                // Discards responses that GetResponses has not yet collected.
                _receiveQueue.Clear();
            }
        }
        //-----------------------------------------------------------------------------------------
        public void SetLocalIPAddress(IPAddress IpAddress) {
            _localIPAddress = IpAddress;
        }
        //-----------------------------------------------------------------------------------------
        //ENTRY POINT FOR BROADCAST/RECEIVE THREAD
        private void sendReceive() {
            // The target comes from the TPortBroadcastAddress setting (on a LAN 255.255.255.255).
            IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(ConfigurationManager.AppSettings["TPortBroadcastAddress"]), 7777);
            // Built with the address from SetLocalIPAddress; a null address here means it was not
            // set before Start.
            UdpStateDAO udpState = new UdpStateDAO(_localIPAddress, 7777);
            byte[] dataToSend = null;

            udpState.DATA_RECEIVED = true;
            while (!_stop) {
                // Any failure in sending or starting a receive is swallowed, and the loop tries
                // again on its next pass.
                try {
                    // Sends at most one payload per pass, so a backlog of three items takes three
                    // passes. The 1 ms sleep happens only when the queue is empty, which keeps the
                    // loop from spinning.
                    if (getNumberOfSendQueueItems() > 0) {
                        dataToSend = getFromSendQueue();
                        udpState.udpClient.Send(dataToSend, dataToSend.Length, endPoint);
                    }
                    else {
                        Thread.Sleep(1);
                    }
                    // Only one receive is outstanding at a time: the flag starts true so the first
                    // pass arms a receive, and the callback sets it true again after a datagram is
                    // queued or EndReceive throws, so the next pass starts a further receive.
                    if (udpState.DATA_RECEIVED){
                        udpState.DATA_RECEIVED = false;
                        udpState.udpClient.BeginReceive(asyncReceive, udpState);
                    }
                }
                catch(Exception){}
            }
            // Closing the client ends the pending receive; its EndReceive then throws, and the
            // callback's catch absorbs that.
            if (udpState != null && udpState.udpClient != null) {
                udpState.udpClient.Close();
            }
        }
        //-----------------------------------------------------------------------------------------
        //THIS IS A CALLBACK METHOD FROM AN ASYNC IO CALL
        private void asyncReceive(IAsyncResult ar){
            BroadcastMessage bcMsg  = new BroadcastMessage();
            UdpStateDAO udpState    = ar.AsyncState as UdpStateDAO;
            // EndReceive overwrites this placeholder with the sender's address and port.
            IPEndPoint endPoint = new IPEndPoint(IPAddress.Any, 0);

            try{
                bcMsg.Message       = udpState.udpClient.EndReceive(ar, ref endPoint);
                bcMsg.IPAddress     = endPoint.Address;

                putToReceiveQueue(bcMsg);
    
                udpState.DATA_RECEIVED = true;
            }
            catch(Exception){ udpState.DATA_RECEIVED = true; }
        }
        //-----------------------------------------------------------------------------------------
        private byte[] getFromSendQueue() {
            // Returns null if nothing is queued, so the caller must check the count first, as
            // sendReceive does.
            byte[] dataToSend = null;
            lock (_lockSendQueue) {
                if (_sendQueue.Count > 0) {
                    dataToSend = _sendQueue.Dequeue();
                }
            }
            return dataToSend;
        }
        //-----------------------------------------------------------------------------------------
        private int getNumberOfSendQueueItems() {
            int numItemsOnQueue = 0;
            lock (_lockSendQueue) {
                // Reading the count under the lock keeps it consistent with concurrent Send calls.
                numItemsOnQueue = _sendQueue.Count;
            }
            return numItemsOnQueue;
        }
        //-----------------------------------------------------------------------------------------
        private void putToReceiveQueue(BroadcastMessage bcMsg) {
            lock (_lockReceiveQueue) {
                _receiveQueue.Enqueue(bcMsg);
            }
        }
        //-----------------------------------------------------------------------------------------
    }
}
