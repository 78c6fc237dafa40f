/*
 * Runs request and response UDS exchanges over a TCP client. Each public method encodes a request
 * through its service object, sends it, and blocks up to WAIT_TIME for a background thread to
 * deliver the reply. The receive thread polls the TCP client, and UdsReceive routes each message
 * by request id into the shared _recvBuffer and sets that id's event. The caller then reads
 * _recvBuffer and decodes it with the same service. StartCommunication must run first so the
 * thread exists, and StopCommunication ends the thread before closing the connection.
 */
using System.Collections.Generic;
using System.Linq;
using TcpClientService.Contracts.Interfaces;
using UDS.BL.Contracts.Interfaces;

namespace UDS.BL
{
    public class UdsClientTCP : IUdsClient
    {
        /// <summary>
        /// Index of the service id in every message; a negative reply puts 0x7F here and the
        /// original request id right after it.
        /// </summary>
        private const int SID_POS = 0;
        private const int WAIT_TIME = 3000; //milisec

        #region Private attributes
        private readonly ITcpClientTT _tcpClient;
        private readonly ISecurityAccessService _serviceSA;
        private readonly IReadDataByIdentifierService _serviceRDBI;
        private readonly IWriteDataByIdentifierService _serviceWDBI;
        private readonly ITesterPresentService _serviceTP;
        private readonly IECUResetService _serviceECUReset;

        /// <summary>
        /// One auto-reset event per service, so a waiting call wakes only for a reply routed to its
        /// id; each Set releases one wait and then clears. _AREReceiveData serves raw sends and
        /// replies with ids the switch does not name.
        /// </summary>
        private System.Threading.AutoResetEvent _AREReceiveData = new System.Threading.AutoResetEvent(false);
        private System.Threading.AutoResetEvent _ARESecurityAccess = new System.Threading.AutoResetEvent(false);
        private System.Threading.AutoResetEvent _AREReadDataByIdentifier = new System.Threading.AutoResetEvent(false);
        private System.Threading.AutoResetEvent _AREWriteDataByIdentifier = new System.Threading.AutoResetEvent(false);
        private System.Threading.AutoResetEvent _ARETesterPresent = new System.Threading.AutoResetEvent(false);
        private System.Threading.AutoResetEvent _AREECUReset = new System.Threading.AutoResetEvent(false);
        
        /// <summary>
        /// Replaced, not appended to, with each incoming message; callers read it only after their
        /// event fires.
        /// </summary>
        private List<byte> _recvBuffer = new List<byte>();
        private System.Threading.Thread _recvThread = null;
        /// <summary>
        /// Polled by the receive loop; setting it true lets the loop finish its current pass and
        /// exit.
        /// </summary>
        private bool _stopRecvTrhead = false;
        #endregion

        public UdsClientTCP(ITcpClientTT tcpClient,
            ISecurityAccessService serviceSecurityAccess,
            IReadDataByIdentifierService serviceReadDataByIdentifier,
            IWriteDataByIdentifierService serviceWDBI,
            ITesterPresentService serviceTesterPresent,
            IECUResetService serviceECUReset
            )
        {
            _tcpClient = tcpClient;
            _serviceSA = serviceSecurityAccess;
            _serviceRDBI = serviceReadDataByIdentifier;
            _serviceWDBI = serviceWDBI;
            _serviceTP = serviceTesterPresent;
            _serviceECUReset = serviceECUReset;
        }
        public void StartCommunication(string IpAddress, int Port, bool UseIPv6) 
        {
            // The connection is opened before the thread starts, so the loop's first Recv runs
            // against a started client.
            _tcpClient.Start(IpAddress, Port, UseIPv6);

            initRecvThread();
        }

        public void StopCommunication() 
        {
            // The thread is stopped before the client, so polling has ended by the time Stop runs.
            uninitRecvThread();
            _tcpClient.Stop();
        }

        public void SecurityAccess(byte SecurityAccessType, byte[] Key) 
        {
            List<byte> first_time_data = new List<byte>();

            first_time_data.AddRange(_serviceSA.RequestSeed(SecurityAccessType));
            _tcpClient.Send(first_time_data.ToArray());

            // A timeout throws; a negative reply still wakes this wait, and ParseResponseSeed then
            // returns null, which throws below.
            if (_ARESecurityAccess.WaitOne(WAIT_TIME) == false)
            {
                throw new System.Exception("Security Access Request Seed Failed");
            }

            byte[] Seed = _serviceSA.ParseResponseSeed(SecurityAccessType, _recvBuffer.ToArray());

            if (Seed != null)
            { 
                List<byte> second_time_data = new List<byte>();
                second_time_data.Clear();
                // The same event is waited on again, so the key reply must be routed under the
                // security access id just as the seed reply was.
                second_time_data.AddRange(_serviceSA.SendKey(SecurityAccessType, Key, Seed));
                _tcpClient.Send(second_time_data.ToArray());
                // A rejection (0x7F) throws; the content of a positive reply is not parsed.
                if (_ARESecurityAccess.WaitOne(WAIT_TIME) == false || _recvBuffer[SID_POS] == 0x7F)
                {
                    throw new System.Exception("Security Access Send Key Failed");
                }
            }
            else 
            {
                throw new System.Exception("Security Access Failed");
            }
        }

        public byte[] ReadDataByIdentifier(int Identifier)
        {
            byte[] data = null;
            List<byte> first_time_data = new List<byte>();

            System.Console.WriteLine("Read ID:" + Identifier.ToString("X4") + " ...");

            first_time_data.AddRange(_serviceRDBI.RequestReadDataByIdentifier(Identifier));
            // A reply that came late for an earlier call must not answer this one.
            _AREReadDataByIdentifier.Reset();
            _tcpClient.Send(first_time_data.ToArray());
            // A timeout or a negative reply (7F 22 ...) throws; a positive reply for another
            // identifier passes here and gives null below.
            if (_AREReadDataByIdentifier.WaitOne(WAIT_TIME) == false || _recvBuffer[SID_POS] == 0x7F)
            {
                throw new System.Exception("Read Data by Identifier Request Failed");
            }
            data = _serviceRDBI.ParseResponseReadDataByIdentifier(Identifier, _recvBuffer.ToArray());

            if (data != null)
            {
                System.Console.WriteLine("Read ID:" + Identifier.ToString("X4") + " successfully");
            }
            else
            {
                System.Console.WriteLine("Read ID:" + Identifier.ToString("X4") + " not successfully");
            }

            return data;
        }
        public bool TesterPresent()
        {
            _tcpClient.Send(_serviceTP.RequestTesterPresent());
            // A timeout or a negative reply throws; otherwise the result is the parsed positive
            // check.
            if (_ARETesterPresent.WaitOne(WAIT_TIME) == false || _recvBuffer[SID_POS] == 0x7F)
            {
                throw new System.Exception("Tester Present Request Failed");
            }
            return _serviceTP.ParseResponseTesterPresent(_recvBuffer.ToArray());
        }
        public bool WriteDataByIdentifier(int Identifier, byte[] Data)
        {
            List<byte> first_time_data = new List<byte>();

            first_time_data.AddRange(_serviceWDBI.RequestWriteDataByIdentifier(Identifier, Data));
            _tcpClient.Send(first_time_data.ToArray());
            // A timeout or a negative reply throws; a positive reply still has to echo this
            // identifier to give true.
            if (_AREWriteDataByIdentifier.WaitOne(WAIT_TIME) == false || _recvBuffer[SID_POS] == 0x7F)
            {
                throw new System.Exception("Write Data by Identifier Request Failed");
            }
            return _serviceWDBI.ParseResponseWriteDataByIdentifier(Identifier, _recvBuffer.ToArray());
        }
        public bool ECUReset(byte ResetType)
        {
            List<byte> first_time_data = new List<byte>();

            first_time_data.AddRange(_serviceECUReset.RequestECUReset(ResetType));
            _tcpClient.Send(first_time_data.ToArray());
            // A timeout or a negative reply throws; a positive reply must also echo ResetType to
            // give true.
            if (_AREECUReset.WaitOne(WAIT_TIME) == false || _recvBuffer[SID_POS] == 0x7F)
            {
                throw new System.Exception("ECU Reset Request Failed");
            }
            return _serviceECUReset.ParseResponseECUReset(ResetType, _recvBuffer.ToArray());
        }

        /// <summary>
        /// Sends the bytes as given and waits only on the catch-all event, which UdsReceive sets
        /// for ids outside its named cases; a reply routed to a named service's event leaves this
        /// wait to time out and throw.
        /// </summary>
        public byte[] SendUdsRawData(byte[] RawData)
        {
            List<byte> first_time_data = new List<byte>();

            first_time_data.AddRange(RawData);
            _tcpClient.Send(first_time_data.ToArray());
            if (_AREReceiveData.WaitOne(WAIT_TIME) == false)
            {
                throw new System.Exception("Get Raw Data Response Failed");
            }
            // The whole reply is returned undecoded, including a 7F negative reply.
            return _recvBuffer.ToArray();
        }

        private void uninitRecvThread()
        {
            // Waits up to WAIT_TIME for the loop to see the stop flag and aborts the thread if
            // Join times out; either way the field is cleared so initRecvThread can start a new
            // thread.
            if (_recvThread != null)
            {
                _stopRecvTrhead = true;
                if (_recvThread.Join(WAIT_TIME))
                {
                    _recvThread = null;
                }
                else
                {
                    _recvThread.Abort();
                    _recvThread = null;
                }
            }
        }

        private void initRecvThread()
        {
            _stopRecvTrhead = false;
            // A thread still held in the field is kept rather than duplicated; clearing the stop
            // flag first keeps it looping.
            if (_recvThread == null)
            {
                _recvThread = new System.Threading.Thread(recvThread);
                _recvThread.IsBackground = true;
                _recvThread.Name = "CAN_RECV_THREAD";
                _recvThread.Start();
            }
        }
        private void recvThread()
        {
            // A null from Recv means nothing arrived; the 10 ms sleep keeps the poll from
            // spinning. Each non-null Recv result is treated as one whole UDS message.
            while (_stopRecvTrhead == false)
            {
                byte[] data = _tcpClient.Recv();
                if (data != null)
                {
                    // Sender is unused; the list itself becomes the new _recvBuffer.
                    UdsReceive(null, data.ToList());
                }
                System.Threading.Thread.Sleep(10);
            }
        }
        private void UdsReceive(object Sender, List<byte> Data)
        {
            // Positive replies carry request id + 0x40, so subtracting recovers the request id:
            // 0x62 gives 0x22. A negative reply (0x7F) names the request id next: 7F 22 31 gives
            // 0x22. Data must not be empty.
            byte sid = (byte)(Data[SID_POS] == 0x7F ? Data[SID_POS + 1] : Data[SID_POS] - 0x40);

            // Each case stores the message before setting the event, so the woken caller reads
            // this message.
            switch (sid)
            {
                case (byte)UDS_SID.UDS_SID_WRITE_DATA_BY_IDENTIFIER:
                    _recvBuffer = Data;
                    _AREWriteDataByIdentifier.Set();
                    break;
                case (byte)UDS_SID.UDS_SID_READ_DATA_BY_IDENTIFIER:
                    _recvBuffer = Data;
                    _AREReadDataByIdentifier.Set();
                    break;
                case (byte)UDS_SID.UDS_SID_SECURITY_ACCESS:
                    _recvBuffer = Data;
                    _ARESecurityAccess.Set();
                    break;
                case (byte)UDS_SID.UDS_SID_TESTER_PRESENT:
                    _recvBuffer = Data;
                    _ARETesterPresent.Set();
                    break;
                case (byte)UDS_SID.UDS_SID_ECU_RESET:
                    _recvBuffer = Data;
                    _AREECUReset.Set();
                    break;
                // Unknown ids, and negative replies to them, land here.
                default:
                    _recvBuffer = Data;
                    _AREReceiveData.Set();
                    break;
            }
        }
    }
}
