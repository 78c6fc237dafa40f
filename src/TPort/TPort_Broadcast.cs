/*
 * Runs a UDP broadcast exchange on port 7777 with devices that are identified and configured by
 * MAC address. Callers build fixed-layout ASCII command datagrams and queue them. One background
 * thread, started and stopped through StartSendReceiveThread and StopSendReceiveThread, broadcasts
 * those datagrams and keeps a single asynchronous receive pending; its callback queues each reply
 * as text with the sender's address. GetTPortDataList drains that queue on the caller's thread and
 * merges recognised replies into a TPortData list keyed by MAC. GetTPortIPConfig and
 * SetTPortGateway combine sending and polling into retried request/reply exchanges, so they only
 * get answers while the thread runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using Velnovo.Devices;
using Velnovo.TAS.Utils;

namespace TPort
{
    /// <summary>
    /// All state is static, so the program has one send queue, one receive queue and at most one
    /// referenced worker thread. Every method catches its own exceptions, logs them through
    /// ServiceTraceListener and does not rethrow, so failures show up only in the log and in
    /// results such as null, zero or false.
    /// </summary>
    public static class TPort_Broadcast
    {
        /// <summary>
        /// Worker running sendReceive. It is null before the first start and after
        /// StopSendReceiveThread, and that null is what lets StartSendReceiveThread create a new
        /// worker.
        /// </summary>
        static Thread thrSendReceive = null;
        /// <summary>
        /// Outgoing datagrams. The Send methods fill it from any thread, and sendReceive removes
        /// one datagram per loop pass; lockSendQueue guards it.
        /// </summary>
        static Queue<byte[]> sendQueue = new Queue<byte[]>();
        /// <summary>
        /// Replies queued by asyncReceive on a thread-pool thread and drained by GetTPortDataList.
        /// It has its own lock, separate from the send queue's, so senders and receivers do not
        /// block each other.
        /// </summary>
        static Queue<IPData> receiveQueue = new Queue<IPData>();
        static object lockSendQueue = new object();
        static object lockReceiveQueue = new object();
        /// <summary>
        /// Checked by the worker loop on each pass. StartSendReceiveThread clears it and
        /// StopSendReceiveThread sets it.
        /// </summary>
        static bool _stop = false;

        #region generic methodes

        /// <summary>
        /// Stores the array reference as given and broadcasts it later, so the caller must not
        /// change the array after queuing it.
        /// </summary>
        private static void putToSendQueue(byte[] data)
        {
            try
            {
                lock (lockSendQueue)
                {
                    sendQueue.Enqueue(data);
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
        }

        /// <summary>
        /// Returns the oldest datagram, or null when the queue is empty. The check and the dequeue
        /// happen under one lock, so the count cannot change between them.
        /// </summary>
        private static byte[] getFromSendQueue()
        {
            byte[] retData = null;
            try
            {
                lock (lockSendQueue)
                {
                    if (sendQueue.Count > 0)
                    {
                        retData = sendQueue.Dequeue();
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return retData;
        }

        /// <summary>
        /// The count can be stale as soon as the lock is released, which does not matter here
        /// because only the worker dequeues.
        /// </summary>
        private static int numOfSendQueueItems()
        {
            int numOfData = 0;
            try
            {
                lock (lockSendQueue)
                {
                    numOfData = sendQueue.Count;
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return numOfData;
        }

        private static void putToReceiveQueue(IPData ipData)
        {
            try
            {
                lock (lockReceiveQueue)
                {
                    receiveQueue.Enqueue(ipData);
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
        }

        /// <summary>
        /// Returns the oldest reply, or null when the queue is empty; GetTPortDataList calls it
        /// until the count reaches zero.
        /// </summary>
        private static IPData getFromReceiveQueue()
        {
            IPData retData = null;
            try
            {
                lock (lockReceiveQueue)
                {
                    if (receiveQueue.Count > 0)
                    {
                        retData = receiveQueue.Dequeue();
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return retData;
        }

        private static int numOfReceiveQueueItems()
        {
            int numOfData = 0;
            try
            {
                lock (lockReceiveQueue)
                {
                    numOfData = receiveQueue.Count;
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return numOfData;
        }

        /// <summary>
        /// Drops replies not yet read, so a following request only sees answers that arrive after
        /// it. Both retry loops call it before each send.
        /// </summary>
        public static void ClearReceiveQueue()
        {
            try
            {
                lock (lockReceiveQueue)
                {
                    receiveQueue.Clear();
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
        }

        /// <summary>
        /// Does nothing while a worker reference exists, so repeated calls start only one thread.
        /// The thread is a background thread and does not keep the process alive on exit.
        /// </summary>
        public static void StartSendReceiveThread()
        {
            try
            {
                if (thrSendReceive == null)
                {
                    _stop = false;
                    thrSendReceive = new Thread(new ThreadStart(sendReceive));
                    thrSendReceive.IsBackground = true;
                    thrSendReceive.Name = "";
                    thrSendReceive.Start();
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
        }

        /// <summary>
        /// Worker loop: every 5 ms it sends at most one queued datagram and, if no receive is
        /// pending, starts one. Sending one datagram per pass limits output to about 200 datagrams
        /// per second, so 10 queued commands take at least 50 ms to go out.
        /// </summary>
        private static void sendReceive()
        {
            byte[] data = null;
            UdpState udpState = null;
            try
            {
                IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Broadcast, 7777);
                // Binding to port 7777 on all local addresses lets this same socket receive the
                // replies. If the port is taken, the constructor throws, the catch logs the error
                // and the thread ends.
                udpState = new UdpState(IPAddress.Any, 7777);
                // Set to true first so that the first pass starts the first receive.
                udpState.DATA_RECEIVED = true;

                while (!_stop)
                {
                    if (numOfSendQueueItems() > 0)
                    {
                        data = getFromSendQueue();
                        udpState.udpClient.Send(data, data.Length, ipEndPoint);
                    }
                    // This flag is a handshake with asyncReceive: it is cleared here before
                    // BeginReceive and set again by the callback, so at most one receive is
                    // outstanding at a time.
                    if (udpState.DATA_RECEIVED)
                    {
                        udpState.DATA_RECEIVED = false;
                        udpState.udpClient.BeginReceive(new AsyncCallback(asyncReceive), udpState);
                    }
                    Thread.Sleep(5);
                }

                // The socket is closed here when the loop ends through _stop, and in the catch
                // when an exception leaves the loop.
                udpState.udpClient.Client.Close();
                udpState.udpClient.Close();
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
                if (udpState != null)
                    udpState.udpClient.Close();
            }
        }

        /// <summary>
        /// Completion callback for BeginReceive, run on a thread-pool thread. EndReceive fills
        /// ipEndPoint with the sender's address. The payload is decoded as ASCII text, where bytes
        /// above 0x7F become '?', and queued together with the sender's address.
        /// </summary>
        private static void asyncReceive(IAsyncResult ar)
        {
            UdpState udpState = ar.AsyncState as UdpState;
            IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Any, 0);
            IPData ipData = new IPData();

            try
            {
                // After the worker closes the client, the pending receive completes and this call
                // throws; the catch below logs that exception.
                byte[] receive = udpState.udpClient.EndReceive(ar, ref ipEndPoint);
                ipData.Data = System.Text.Encoding.ASCII.GetString(receive);
                ipData.IpAddr = ipEndPoint.Address.ToString();

                // Writes the sender's address for every reply, including replies that
                // GetTPortDataList later discards.
                Console.WriteLine("Empfangen von: " + ipEndPoint.Address.ToString());

                putToReceiveQueue(ipData);

                udpState.DATA_RECEIVED = true;
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
                // A failed receive also lets the send loop start the next one.
                udpState.DATA_RECEIVED = true;
            }
        }

        /// <summary>
        /// Signals the worker and waits up to 2000 ms for it. The reference is cleared even if the
        /// thread has not finished yet, and the worker closes its socket itself once it sees the
        /// flag.
        /// </summary>
        public static void StopSendReceiveThread()
        {
            try
            {
                _stop = true;
                if (thrSendReceive != null)
                {
                    thrSendReceive.Join(2000);
                    thrSendReceive = null;
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
        }

        /// <summary>
        /// Turns the device's random-number text into header bytes: StringToByteArray, then
        /// AsciiToHex, then the first four bytes are XORed with mask. The converted array must have
        /// at least four bytes. If a step throws, the exception is logged and Rand is returned as
        /// it stood, which is null if the first conversion failed.
        /// </summary>
        private static byte[] decodeRandom(string random)
        {
            byte[] mask = { 0x00, 0x00, 0x00, 0x00 };
            byte[] Rand = null;

            try
            {
                Rand = TPort_Utils.StringToByteArray(random);
                if (Rand != null)
                {
                    Rand = TPort_Utils.AsciiToHex(Rand);
                    for (int i = 0; i < 4; i++)
                    {
                        Rand[i] ^= mask[i];
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return Rand;
        }

        #endregion

        #region send methodes

        /// <summary>
        /// Queues the fixed ten-byte datagram below as it is. It takes no TPortData, so unlike the
        /// other Send methods its content does not depend on any device.
        /// </summary>
        public static void SendBroadcastBackMessage()
        {
            byte[] data = { 0x34, 0x36, 0x36, 0x46, 0x37, 0x34, 0x34, 0x39, 0x46, 0x46 };

            try
            {
                putToSendQueue(data);
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
        }

        /// <summary>
        /// Builds the 22-byte request: bytes 0–7 come from the device's RandomNum, 8–9 are the
        /// command and 10–21 are the MAC address without hyphens. RandomNum and MacAddress must
        /// already hold values from an earlier reply. A conversion result that is too short throws
        /// when indexed; the exception is logged and nothing is queued.
        /// </summary>
        public static void SendGetIPConfiguration(TPortData tpData)
        {
            byte[] data = new byte[22];
            byte[] tmp1 = new byte[8];
            byte[] tmp2 = new byte[12];

            try
            {
                tmp1 = TPort_Utils.HexToAscii(decodeRandom(tpData.RandomNum));
                data[0] = tmp1[0];
                data[1] = tmp1[1];
                data[2] = tmp1[2];
                data[3] = tmp1[3];
                data[4] = tmp1[4];
                data[5] = tmp1[5];
                data[6] = tmp1[6];
                data[7] = tmp1[7];
                data[8] = 0x30; //30 04 GetIP
                data[9] = 0x34;
                tmp2 = TPort_Utils.StringToByteArray(TPort_Utils.GetMacWithoutHyphen(tpData.MacAddress));
                data[10] = tmp2[0];
                data[11] = tmp2[1];
                data[12] = tmp2[2];
                data[13] = tmp2[3];
                data[14] = tmp2[4];
                data[15] = tmp2[5];
                data[16] = tmp2[6];
                data[17] = tmp2[7];
                data[18] = tmp2[8];
                data[19] = tmp2[9];
                data[20] = tmp2[10];
                data[21] = tmp2[11];

                putToSendQueue(data);
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
        }

        /// <summary>
        /// Builds the 46-byte command: token in 0–7, command in 8–9, then three eight-byte fields
        /// from IPStringToAscii for curIPAddress (10–17), UsedSubnetMask (18–25) and NeededGateway
        /// (26–33), and the MAC in 34–45. The caller puts the wanted address, mask and gateway into
        /// those three properties before calling.
        /// </summary>
        public static void SendSetIPConfiguration(TPortData tpData)
        {
            byte[] data = new byte[46];
            byte[] tmp;

            try
            {
                tmp = decodeRandom(tpData.RandomNum);
                tmp = TPort_Utils.HexToAscii(tmp);
                data[0] = tmp[0];
                data[1] = tmp[1];
                data[2] = tmp[2];
                data[3] = tmp[3];
                data[4] = tmp[4];
                data[5] = tmp[5];
                data[6] = tmp[6];
                data[7] = tmp[7];
                data[8] = 0x30;	// 30 01 set TPort IP Configuration
                data[9] = 0x31;
                // Each address takes eight bytes, matching the eight-character address fields that
                // catchGetIPConfigurationMessage reads from replies.
                tmp = TPort_Utils.IPStringToAscii(tpData.curIPAddress);
                data[10] = tmp[0];
                data[11] = tmp[1];
                data[12] = tmp[2];
                data[13] = tmp[3];
                data[14] = tmp[4];
                data[15] = tmp[5];
                data[16] = tmp[6];
                data[17] = tmp[7];
                tmp = TPort_Utils.IPStringToAscii(tpData.UsedSubnetMask);
                data[18] = tmp[0];
                data[19] = tmp[1];
                data[20] = tmp[2];
                data[21] = tmp[3];
                data[22] = tmp[4];
                data[23] = tmp[5];
                data[24] = tmp[6];
                data[25] = tmp[7];
                tmp = TPort_Utils.IPStringToAscii(tpData.NeededGateway);
                data[26] = tmp[0];
                data[27] = tmp[1];
                data[28] = tmp[2];
                data[29] = tmp[3];
                data[30] = tmp[4];
                data[31] = tmp[5];
                data[32] = tmp[6];
                data[33] = tmp[7];
                //Mac address
                tmp = TPort_Utils.StringToByteArray(TPort_Utils.GetMacWithoutHyphen(tpData.MacAddress));
                data[34] = tmp[0];
                data[35] = tmp[1];
                data[36] = tmp[2];
                data[37] = tmp[3];
                data[38] = tmp[4];
                data[39] = tmp[5];
                data[40] = tmp[6];
                data[41] = tmp[7];
                data[42] = tmp[8];
                data[43] = tmp[9];
                data[44] = tmp[10];
                data[45] = tmp[11];

                putToSendQueue(data);
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
        }

        /// <summary>
        /// Builds the 30-byte command: token in 0–7, command in 8–9, NeededGateway as eight bytes
        /// in 10–17 and the MAC in 18–29. SetTPortGateway sets NeededGateway before it calls this
        /// method.
        /// </summary>
        public static void SendSetGatewayPerRunTime(TPortData tpData)
        {
            byte[] data = new byte[30];
            byte[] tmp;

            try
            {
                tmp = decodeRandom(tpData.RandomNum);
                tmp = TPort_Utils.HexToAscii(tmp);
                data[0] = tmp[0];
                data[1] = tmp[1];
                data[2] = tmp[2];
                data[3] = tmp[3];
                data[4] = tmp[4];
                data[5] = tmp[5];
                data[6] = tmp[6];
                data[7] = tmp[7];
                data[8] = 0x30;	// 30 05 set TPort Gateway per runtime
                data[9] = 0x35;
                tmp = TPort_Utils.IPStringToAscii(tpData.NeededGateway);
                data[10] = tmp[0];
                data[11] = tmp[1];
                data[12] = tmp[2];
                data[13] = tmp[3];
                data[14] = tmp[4];
                data[15] = tmp[5];
                data[16] = tmp[6];
                data[17] = tmp[7];
                //Mac address
                tmp = TPort_Utils.StringToByteArray(TPort_Utils.GetMacWithoutHyphen(tpData.MacAddress));
                data[18] = tmp[0];
                data[19] = tmp[1];
                data[20] = tmp[2];
                data[21] = tmp[3];
                data[22] = tmp[4];
                data[23] = tmp[5];
                data[24] = tmp[6];
                data[25] = tmp[7];
                data[26] = tmp[8];
                data[27] = tmp[9];
                data[28] = tmp[10];
                data[29] = tmp[11];

                putToSendQueue(data);
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
        }

        #endregion

        #region receive methodes
        /// <summary>
        /// Drains every queued reply and merges the recognised ones into listTPorts. A reply is
        /// recognised only by its exact text length together with the command characters at
        /// positions 8–9; any other reply is dequeued and dropped. For example, a 52-character
        /// reply with "05" there matches no branch and is lost.
        /// </summary>
        public static void GetTPortDataList(List<TPortData> listTPorts)
        {
            IPData ipData = new IPData();
            try
            {
                while (numOfReceiveQueueItems() > 0)
                {
                    ipData = getFromReceiveQueue();
                    // Length is tested first so that reading positions 8 and 9 cannot go out of
                    // range. 26 = 8 random + 2 command + 12 MAC + 4 version; 52 adds three
                    // 8-character addresses and a 2-character DHCP field; 34 adds one 8-character
                    // gateway.
                    if (ipData.Data.Length == 26 && ((ipData.Data[8] == '0' && ipData.Data[9] == '2') || (ipData.Data[8] == 'F' && ipData.Data[9] == 'F')))
                    {
                        catchStartupAndSendBroadcastBackMessage(ipData, listTPorts);
                    }
                    else if (ipData.Data.Length == 52 && ipData.Data[8] == '0' && ipData.Data[9] == '4')
                    {
                        catchGetIPConfigurationMessage(ipData, listTPorts);
                    }
                    else if (ipData.Data.Length == 34 && ipData.Data[8] == '0' && ipData.Data[9] == '5')
                    {
                        catchGetGatewayPerRunTime(ipData, listTPorts);
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
        }

        /// <summary>
        /// Parses the 26-character reply at fixed offsets and merges it by MAC. An unknown MAC is
        /// appended as a new entry. For a known MAC, the address, random number, version and
        /// command of that entry are overwritten in place, so a caller holding the same object sees
        /// the new Command.
        /// </summary>
        private static void catchStartupAndSendBroadcastBackMessage(IPData ipData, List<TPortData> tportDataList)
        {
            TPortData tpData = new TPortData();
            try
            {
                tpData.curIPAddress = ipData.IpAddr;
                tpData.RandomNum = ipData.Data.Substring(0, 8);
                tpData.Command = ipData.Data.Substring(8, 2);
                tpData.MacAddress = TPort_Utils.GetMacWithHyphen((ipData.Data.Substring(10, 12)));
                tpData.TPortSWVersion = ipData.Data.Substring(22, 4);

                if (!tportDataList.Exists(x => x.MacAddress == tpData.MacAddress))
                {
                    tportDataList.Add(tpData);
                }
                else
                {
                    TPortData tportData = tportDataList.Find(x => x.MacAddress == tpData.MacAddress);
                    tportData.curIPAddress = tpData.curIPAddress;
                    tportData.RandomNum = tpData.RandomNum;
                    tportData.TPortSWVersion = tpData.TPortSWVersion;
                    tportData.Command = tpData.Command;
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
        }

        /// <summary>
        /// Parses the 52-character configuration reply. Each eight-character address goes through
        /// asciiStringToHex and IPHexToIPString. UsedDHCP becomes "0" when characters 34–35 are
        /// "30" and "1" for any other pair.
        /// </summary>
        private static void catchGetIPConfigurationMessage(IPData ipData, List<TPortData> tportDataList)
        {
            TPortData tpData = new TPortData();
            byte[] tmp = null;

            try
            {
                tpData.curIPAddress = ipData.IpAddr;
                tpData.RandomNum = ipData.Data.Substring(0, 8);
                tpData.Command = ipData.Data.Substring(8, 2);
                tmp = TPort_Utils.asciiStringToHex(ipData.Data.Substring(10, 8));
                tpData.UsedIPAddress = TPort_Utils.IPHexToIPString(tmp);
                tmp = TPort_Utils.asciiStringToHex(ipData.Data.Substring(18, 8));
                tpData.UsedSubnetMask = TPort_Utils.IPHexToIPString(tmp);
                tmp = TPort_Utils.asciiStringToHex(ipData.Data.Substring(26, 8));
                tpData.UsedGateway = TPort_Utils.IPHexToIPString(tmp);
                tpData.UsedDHCP = (ipData.Data.Substring(34, 2) == "30") ? "0" : "1";
                tpData.MacAddress = TPort_Utils.GetMacWithHyphen((ipData.Data.Substring(36, 12)));
                tpData.TPortSWVersion = ipData.Data.Substring(48, 4);

                // Updating the object already in the list keeps references held elsewhere valid.
                // Fields this reply does not carry, such as NeededGateway or the record data, stay
                // as they were.
                if (!tportDataList.Exists(x => x.MacAddress == tpData.MacAddress))
                {
                    tportDataList.Add(tpData);
                }
                else
                {
                    TPortData tportData = tportDataList.Find(x => x.MacAddress == tpData.MacAddress);
                    tportData.curIPAddress = tpData.curIPAddress;
                    tportData.RandomNum = tpData.RandomNum;
                    tportData.Command = tpData.Command;
                    tportData.UsedIPAddress = tpData.UsedIPAddress;
                    tportData.UsedSubnetMask = tpData.UsedSubnetMask;
                    tportData.UsedGateway = tpData.UsedGateway;
                    tportData.UsedDHCP = tpData.UsedDHCP;
                    tportData.TPortSWVersion = tpData.TPortSWVersion;
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
        }

        /// <summary>
        /// Parses the 34-character reply (gateway at 10–17, MAC at 18–29, version at 30–33) and
        /// merges it by MAC, changing only the address, random number, command, gateway and
        /// version.
        /// </summary>
        private static void catchGetGatewayPerRunTime(IPData ipData, List<TPortData> tportDataList)
        {
            TPortData tpData = new TPortData();
            byte[] tmp = null;

            try
            {
                tpData.curIPAddress = ipData.IpAddr;
                tpData.RandomNum = ipData.Data.Substring(0, 8);
                tpData.Command = ipData.Data.Substring(8, 2);
                tmp = TPort_Utils.asciiStringToHex(ipData.Data.Substring(10, 8));
                tpData.UsedGateway = TPort_Utils.IPHexToIPString(tmp);
                tpData.MacAddress = TPort_Utils.GetMacWithHyphen((ipData.Data.Substring(18, 12)));
                tpData.TPortSWVersion = ipData.Data.Substring(30, 4);

                if (!tportDataList.Exists(x => x.MacAddress == tpData.MacAddress))
                {
                    tportDataList.Add(tpData);
                }
                else
                {
                    TPortData tportData = tportDataList.Find(x => x.MacAddress == tpData.MacAddress);
                    tportData.curIPAddress = tpData.curIPAddress;
                    tportData.RandomNum = tpData.RandomNum;
                    tportData.Command = tpData.Command;
                    tportData.UsedGateway = tpData.UsedGateway;
                    tportData.TPortSWVersion = tpData.TPortSWVersion;
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
        }

        #endregion

        #region reaction methodes 

        /// <summary>
        /// Asks one device for its IP configuration, with up to four tries. Each try queues the
        /// request and polls replies every 50 ms for about 250 ms; a failed try adds a 1 s pause,
        /// so a silent device costs roughly 4 × (250 + 1000) ms ≈ 5 s. Success shows only as
        /// tpd.Command becoming "04", which happens only if tpd is the very object held in listTPD,
        /// because replies update list entries.
        /// </summary>
        public static bool GetTPortIPConfig(TPortData tpd, List<TPortData> listTPD)
        {
            Boolean getconfig = false;
            Stopwatch onTime = new Stopwatch();
            int numberOfTries = 0;

            try
            {
                do
                {
                    ServiceTraceListener.doLog(String.Format("Get TPort ({1}) ip config. try {0}", numberOfTries + 1, tpd.curIPAddress), TraceLevel.Info);

                    // Cleared so that a "04" left from an earlier exchange cannot count as this
                    // try's answer.
                    tpd.Command = string.Empty;
                    // Old replies are dropped here, but replies from other devices that arrive
                    // during the poll are still merged into listTPD.
                    ClearReceiveQueue();
                    SendGetIPConfiguration(tpd);
                    onTime.Restart();

                    do
                    {
                        Thread.Sleep(50);
                        GetTPortDataList(listTPD);
                        if (tpd.Command.Equals("04"))
                        {
                            getconfig = true;
                            break;
                        }
                    }
                    while (onTime.ElapsedMilliseconds < 250);
                    onTime.Stop();
                    if (!getconfig)
                    {
                        // This pause also follows the last failed try, before the method returns.
                        Thread.Sleep(1000);
                    }
                    if (getconfig)
                    {
                        break;
                    }
                    numberOfTries++;
                }
                while (numberOfTries < 4);

                if (getconfig)
                {
                    ServiceTraceListener.doLog(String.Format("Get TPort ({0}) ip conifg. successfully", tpd.curIPAddress), TraceLevel.Info);
                }
                else
                {
                    ServiceTraceListener.doLog(String.Format("Get TPort ({0}) ip config. failed", tpd.curIPAddress), TraceLevel.Info);
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }

            return getconfig;
        }

        /// <summary>
        /// Sends a runtime gateway change to one device and confirms it, with up to four tries
        /// using the same 50 ms polling, 250 ms window and 1 s pause as GetTPortIPConfig. Polling
        /// stops early once Command is "05". Success is judged by tpd.UsedGateway equalling the
        /// requested string exactly, so a reply that reports a different gateway counts as a failed
        /// try. As before, tpd must be the object held in listTPD.
        /// </summary>
        public static bool SetTPortGateway(string gateway, TPortData tpd, List<TPortData> listTPD)
        {
            Boolean setGateway = false;
            Stopwatch onTime = new Stopwatch();
            int numberOfTries = 0;

            try
            {
                // Stored on tpd because SendSetGatewayPerRunTime reads the gateway from
                // NeededGateway.
                tpd.NeededGateway = gateway;
                do
                {
                    ServiceTraceListener.doLog(String.Format("Change TPort ({1}) gateway try {0}", numberOfTries + 1, tpd.curIPAddress), TraceLevel.Info);

                    tpd.Command = string.Empty;
                    ClearReceiveQueue();
                    SendSetGatewayPerRunTime(tpd);
                    onTime.Restart();

                    do
                    {
                        Thread.Sleep(50);
                        GetTPortDataList(listTPD);
                    }
                    while (!tpd.Command.Equals("05") && onTime.ElapsedMilliseconds < 250);
                    onTime.Stop();
                    if (tpd.UsedGateway == gateway)
                    {
                        setGateway = true;
                    }
                    else
                    {
                        Thread.Sleep(1000);
                    }
                    if (setGateway)
                    {
                        break;
                    }
                    numberOfTries++;
                }
                while (numberOfTries < 4);

                if (setGateway)
                {
                    ServiceTraceListener.doLog(String.Format("Change TPort ({0}) gateway successfully", tpd.curIPAddress), TraceLevel.Info);
                }
                else
                {
                    ServiceTraceListener.doLog(String.Format("Change TPort ({0}) gateway failed", tpd.curIPAddress), TraceLevel.Info);
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }

            return setGateway;
        }
        #endregion

    }
}
