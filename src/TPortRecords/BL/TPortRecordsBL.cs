/*
 * Reads and writes a TPort device's configuration record over a TCP client. StartCommunication
 * opens the connection and starts a background thread that polls the client for incoming frames.
 * tcpClientReceive sorts each frame: a three-byte acknowledgement sets signalTPortLoginAck, and a
 * frame of at least 49 bytes is stored in _receiveData and sets signalGetTPortParameter.
 * ReadRecords and WriteRecords send frames and block on these events for up to one second each, so
 * StartCommunication must run first. Record bytes are unpacked into a TPortRecordsBLO at fixed
 * offsets and packed back in the same byte order, with three trailing fields present only in
 * longer records.
 */
using System;
using TPortRecords.BL.Contracts.Exceptions;
using System.Net.NetworkInformation;
using System.Net;
using System.Threading;
using TPortRecords.BL.Contracts.Interfaces;
using TPortRecords.BL.Contracts.POCOs;
using System.Linq;
using TcpClientService.Contracts.Interfaces;
using System.Collections.Generic;

namespace TPortRecords.BL
{
    /// <summary>
    /// Holds one connection and one receive thread at a time, so a single instance serves one
    /// device session at a time.
    /// </summary>
    public class TPortRecordsBL : ITPortRecordsBL
    {
        #region Private constant

        /// <summary>
        /// Milliseconds uninitRecvThread waits for the receive loop to exit before it aborts the
        /// thread.
        /// </summary>
        private const int WAIT_TIME = 3000;
        private const int PING_WAIT_TIME = 1000;
        private const int SIGNAL_WAIT_TIME = 1000;
        /// <summary>
        /// Record lengths double as byte indexes: a 49-byte record has only the base fields, 50
        /// adds DisableTelnetServer at index 49, 51 adds the bootloader byte at index 50, and 53
        /// adds a two-byte server port at indexes 51 and 52.
        /// </summary>
        private const int TPORT_V0109_RECORD_LENGTH = 49;
        private const int TPORT_V0110_RECORD_LENGTH = 50;
        private const int TPORT_V0204_RECORD_LENGTH = 51;
        private const int TPORT_V0207_RECORD_LENGTH = 53;

        #endregion

        #region Variable

        private readonly ITcpClientTT _tcpClient;

        /// <summary>
        /// Written by the receive thread and read by ReadRecords only after signalGetTPortParameter
        /// has been set.
        /// </summary>
        private byte[] _receiveData;
        private AutoResetEvent signalTPortLoginAck = new AutoResetEvent(false);
        private AutoResetEvent signalGetTPortParameter = new AutoResetEvent(false);
        private List<byte> _recvBuffer = new List<byte>();
        private Thread _recvThread = null;
        /// <summary>
        /// Polled by the receive loop on each pass, so a stop takes effect within one Recv call
        /// plus a 10 ms sleep.
        /// </summary>
        private bool _stopRecvTrhead = false;

        #endregion

        #region Constructor

        public TPortRecordsBL(ITcpClientTT tcpClient)
        {
            _tcpClient = tcpClient;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The client is started before the thread, so the loop polls an open connection from its
        /// first pass.
        /// </summary>
        public void StartCommunication(string IpAddress, int Port, bool UseIPv6)
        {
            _tcpClient.Start(IpAddress, Port, UseIPv6);
            initRecvThread();
        }

        /// <summary>
        /// The thread is stopped first, so polling ends before the client it polls is stopped.
        /// </summary>
        public void StopCommunication()
        {
            uninitRecvThread();
            _tcpClient.Stop();
        }

        /// <summary>
        /// Throws the login exception if no acknowledgement arrives within one second, or the read
        /// exception if no record of at least 49 bytes arrives within one second of the request.
        /// </summary>
        public TPortRecordsBLO ReadRecords()
        {
            _tcpClient.Send(getTPortConfigurationServerLogin());
            if(!signalTPortLoginAck.WaitOne(SIGNAL_WAIT_TIME))
            {
                signalTPortLoginAck.Reset();
                throw new TPortRecordsLoginException();
            }

            // A record that came late for an earlier read must not answer this one.
            signalGetTPortParameter.Reset();
            _tcpClient.Send(getGetTPortParameters());
            if (!signalGetTPortParameter.WaitOne(SIGNAL_WAIT_TIME))
            {
                signalGetTPortParameter.Reset();
                throw new TPortRecordsReadException();
            }
            // Parses whatever record the receive thread stored last.
            return buildTPortParametersForFromResponse(_receiveData);
        }

        /// <summary>
        /// The write request is acknowledged with the same three-byte frame as the login, so both
        /// waits use signalTPortLoginAck. The packed record is then sent without waiting for any
        /// reply.
        /// </summary>
        public void WriteRecords(TPortRecordsBLO Records)
        {
            _tcpClient.Send(getTPortConfigurationServerLogin());
            if (!signalTPortLoginAck.WaitOne(SIGNAL_WAIT_TIME))
            {
                signalTPortLoginAck.Reset();
                throw new TPortRecordsLoginException();
            }

            _tcpClient.Send(getSetTPortParameters());
            if (!signalTPortLoginAck.WaitOne(SIGNAL_WAIT_TIME))
            {
                signalTPortLoginAck.Reset();
                throw new TPortRecordsWriteException();
            }
            _tcpClient.Send(buildTPortParametersMesssage(Records));
        }

        /// <summary>
        /// Uses IPv4 and always stops communication, even when the read throws. The exception still
        /// reaches the caller, so a null return is not reached on failure.
        /// </summary>
        public TPortRecordsBLO ReadRecords(string IpAddress, int Port)
        {
            TPortRecordsBLO records = null;
            try
            {
                StartCommunication(IpAddress, Port, false);
                records = ReadRecords();
            }
            finally
            {
                StopCommunication();
            }
            return records;
        }

        #endregion

        #region Private method

        /// <summary>
        /// Fixed login frame. The same leading and trailing bytes also frame the acknowledgement
        /// that tcpClientReceive matches.
        /// </summary>
        byte[] getTPortConfigurationServerLogin()
        {
            return
                new byte[]
                {
                    0x02,
                    0x74, 0x70, 0x6F, 0x72, 0x74, 0x38, 0x30, 0x38,
                    0x32,
                    0x03
                };
        }

        byte[] getGetTPortParameters()
        {
            return new byte[]
            {
                0x02,
                0x47, 0x45, 0x54,
                0x03
            };
        }

        byte[] getSetTPortParameters()
        {
            return new byte[]
            {
                0x02,
                0x50, 0x55, 0x54,
                0x03
            };
        }

        /// <summary>
        /// Splits the record by fixed offsets. Flag bytes at indexes 38, 39, 42, 45 and 46 hold
        /// ASCII digits, so subtracting '0' turns 0x31 into 1. For a 49-byte response, all three
        /// optional fields end up null. For a 53-byte response, all three are filled.
        /// </summary>
        TPortRecordsBLO buildTPortParametersForFromResponse(byte[] response)
        {
            var records = new TPortRecordsBLO();

            records.IPAddress = response.Take(4).ToArray();
            records.SubnetMask = response.Skip(4).Take(4).ToArray();
            records.GatewayAddress = response.Skip(8).Take(4).ToArray();
            records.RemoteIPAddressA = response.Skip(12).Take(4).ToArray();
            records.RemoteIPAddressB = response.Skip(16).Take(4).ToArray();
            records.RemoteIPAddressC = response.Skip(20).Take(4).ToArray();
            records.RemotePortA = response.Skip(24).Take(2).ToArray();
            records.RemotePortB = response.Skip(26).Take(2).ToArray();
            records.RemotePortC = response.Skip(28).Take(2).ToArray();
            records.StartCharacter = response.Skip(30).Take(2).ToArray();
            records.EndCharacter = response.Skip(32).Take(2).ToArray();
            records.SendTimeout = response.Skip(34).Take(2).ToArray();
            records.RetryTimeout = response.Skip(36).Take(2).ToArray();
            records.ReturnToMainRemoteStation = new byte[] { (byte)(response[38] - '0') };
            records.ConnectOnData = new byte[] { (byte)(response[46] - '0') };
            records.DisconnectOnNoDataTimeout = response.Skip(47).Take(2).ToArray();
            records.UseTelnetPassword = new byte[] { (byte)(response[39] - '0') };
            records.TelnetPassword = response.Skip(40).Take(2).ToArray();
            records.UseDHCP = new byte[] { (byte)(response[42] - '0') };
            records.ConfigurationServerPort = response.Skip(43).Take(2).ToArray();
            records.UseIncrementSourcePort = new byte[] { (byte)(response[45] - '0') };
            // Index 49 exists only when the response has at least 50 bytes.
            if (response.Length < TPORT_V0110_RECORD_LENGTH)
            {
                //This is a v0.9 TPort it does not support the disable telenet server feature
                records.DisableTelnetServer = null;
            }
            else
            {
                records.DisableTelnetServer = new byte[] { (byte)(response[TPORT_V0109_RECORD_LENGTH] - '0') };
            }
            if (response.Length < TPORT_V0204_RECORD_LENGTH)
            {
                //This is a v0.9 or v1.0 TPort it does not support the BOOTLOADER Byte
                records.SetBootloaderByte = null;
            }
            else
            {
                // Unlike the flag bytes, the bootloader byte is copied raw, with no digit
                // conversion.
                records.SetBootloaderByte = new byte[] { response[TPORT_V0110_RECORD_LENGTH] };
            }
            if (response.Length < TPORT_V0207_RECORD_LENGTH)
            {
                //This is a v0.9, v1.0, v2.03 TPort it does not support the TPort server port
                records.TPortServerPort = null;
            }
            else
            {
                // Takes bytes 51 and 52.
                records.TPortServerPort = response.Skip(TPORT_V0204_RECORD_LENGTH).Take(2).ToArray();
            }

            return records;
        }

        /// <summary>
        /// Mirrors the read offsets. Digit flags get '0' added back, so 1 becomes 0x31. When the
        /// arrays keep the lengths they had when read, the base part is 49 bytes, and a record read
        /// from a 49-byte device is written back as 49 bytes.
        /// </summary>
        byte[] buildTPortParametersMesssage(TPortRecordsBLO records)
        {
            var message = new List<byte>();
            message.AddRange(records.IPAddress);
            message.AddRange(records.SubnetMask);
            message.AddRange(records.GatewayAddress);
            message.AddRange(records.RemoteIPAddressA);
            message.AddRange(records.RemoteIPAddressB);
            message.AddRange(records.RemoteIPAddressC);
            message.AddRange(records.RemotePortA);
            message.AddRange(records.RemotePortB);
            message.AddRange(records.RemotePortC);
            message.AddRange(records.StartCharacter);
            message.AddRange(records.EndCharacter);
            message.AddRange(records.SendTimeout);
            message.AddRange(records.RetryTimeout);
            message.Add((byte)(records.ReturnToMainRemoteStation[0] + '0'));
            message.Add((byte)(records.UseTelnetPassword[0] + '0'));
            message.AddRange(records.TelnetPassword);
            message.Add((byte)(records.UseDHCP[0] + '0'));
            message.AddRange(records.ConfigurationServerPort);
            message.Add((byte)(records.UseIncrementSourcePort[0] + '0'));
            message.Add((byte)(records.ConnectOnData[0] + '0'));
            message.AddRange(records.DisconnectOnNoDataTimeout);
            // Optional fields are appended only when they are present with their expected length.
            // A missing DisableTelnetServer combined with a present bootloader byte would move
            // that byte to index 49.
            if (records.DisableTelnetServer != null
                && records.DisableTelnetServer.Length == 1)
            {
                message.Add((byte)(records.DisableTelnetServer[0] + '0'));
            }
            if (records.SetBootloaderByte != null
                && records.SetBootloaderByte.Length == 1)
            {
                message.Add(records.SetBootloaderByte[0]);
            }
            if (records.TPortServerPort != null
                && records.TPortServerPort.Length == 2)
            {
                message.AddRange(records.TPortServerPort);
            }
            return message.ToArray();
        }

        bool isTPortReachable(IPAddress ipAddress)
        {
            try
            {
                var pingSender = new Ping();

                //Send the ping
                PingReply reply = pingSender.Send(ipAddress, PING_WAIT_TIME);

                //Check if the pinf was Suceesful
                if (reply.Status == IPStatus.Success)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Whether the thread exits within three seconds or is aborted, the field is cleared, so
        /// the next initRecvThread creates a fresh thread.
        /// </summary>
        void uninitRecvThread()
        {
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

        /// <summary>
        /// The stop flag is cleared before the null check, so a thread that still exists keeps
        /// running and no second thread is started.
        /// </summary>
        void initRecvThread()
        {
            _stopRecvTrhead = false;
            if (_recvThread == null)
            {
                _recvThread = new System.Threading.Thread(recvThread);
                _recvThread.IsBackground = true;
                _recvThread.Name = "CAN_RECV_THREAD";
                _recvThread.Start();
            }
        }

        /// <summary>
        /// A null from Recv means nothing arrived on that pass. The loop sleeps 10 ms on every pass
        /// either way.
        /// </summary>
        void recvThread()
        {
            while (!_stopRecvTrhead)
            {
                var bytearrayBuffer = _tcpClient.Recv();
                if (bytearrayBuffer != null)
                {
                    tcpClientReceive(null, bytearrayBuffer);
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Frames are classified by length and content only. The sender argument is not used.
        /// </summary>
        private void tcpClientReceive(object sender, byte[] response)
        {
            // Only the exact three-byte acknowledgement matches here. Since it is shorter than 49
            // bytes, at most one of the two events is set per frame.
            if (response.Length == 3
                && response[0] == 0x02
                && response[1] == 0x06
                && response[2] == 0x03)
            {
                signalTPortLoginAck.Set();
            }
            // Any frame of 49 bytes or more counts as a record, without a framing check. Frames of
            // 4 to 48 bytes, and other three-byte frames, set neither event.
            if (response.Length >= TPORT_V0109_RECORD_LENGTH)
            {
                _receiveData = response;
                signalGetTPortParameter.Set();
            }
        }
        #endregion
    }
}
