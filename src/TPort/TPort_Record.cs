/*
 * Holds one TPort device configuration as text properties and moves it over TCP port 6000 as a
 * fixed 49-byte binary record. GetTPortRecord logs in, sends a GET frame and decodes the reply
 * through AsciiArrayToRecord. The SetTPortRecord overloads first encode a record through
 * recordToByteAsciiArray, then log in, send a PUT frame and, after a second acknowledgement, write
 * the record. Encoder and decoder share one layout: six IPv4 addresses at offsets 0–23, big-endian
 * 16-bit numbers kept as decimal text, two-character hex strings, and flags stored as ASCII
 * digits. Each network call opens and closes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Velnovo.TAS.Utils;

namespace TPort
{
    public class TPort_Record
    {
        /// <summary>
        /// Sent between 0x02 and 0x03 as the login frame; each network method here logs in with it
        /// before sending its command.
        /// </summary>
        private const string LoginPassword = "TPORT_LOGIN_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Dotted-decimal text stored as four raw bytes at record offsets 0–3; SubnetMask, Gateway
        /// and RemoteIPA, RemoteIPB and RemoteIPC follow at offsets 4, 8, 12, 16 and 20.
        /// </summary>
        public string IpAddress
        {
            get;
            set;
        }
        public string SubnetMask
        {
            get;
            set;
        }
        public string Gateway
        {
            get;
            set;
        }
        /// <summary>
        /// Single digit kept as text; on the wire it is the byte at offset 46, the digit plus 0x30,
        /// so "1" travels as 0x31.
        /// </summary>
        public string ConnectOnData
        {
            get;
            set;
        }
        /// <summary>
        /// Decimal text of an unsigned 16-bit value in bytes 47–48, most significant byte first.
        /// </summary>
        public string DisconnectOnNoData
        {
            get;
            set;
        }
        public string RemoteIPA
        {
            get;
            set;
        }
        /// <summary>
        /// Decimal text of a 16-bit value at offsets 24–25; RemotePortB and RemotePortC use 26–27
        /// and 28–29. Encoding fails unless the text parses to 0–65535.
        /// </summary>
        public string RemotePortA
        {
            get;
            set;
        }
        public string RemoteIPB
        {
            get;
            set;
        }
        public string RemotePortB
        {
            get;
            set;
        }
        public string RemoteIPC
        {
            get;
            set;
        }
        public string RemotePortC
        {
            get;
            set;
        }
        /// <summary>
        /// Two lowercase hex digits naming one byte: wire bytes '0','D' decode to "0d". Encoding
        /// writes the first two characters back as ASCII bytes 30–31, which round-trips that text,
        /// so the string needs at least two characters. EndCharacter uses bytes 32–33.
        /// </summary>
        public string StartCharacter
        {
            get;
            set;
        }
        public string EndCharacter
        {
            get;
            set;
        }
        /// <summary>
        /// Unsigned 16-bit decimal text at offsets 34–35; RetryTimeout uses 36–37.
        /// </summary>
        public string SendTimeout
        {
            get;
            set;
        }
        public string RetryTimeout
        {
            get;
            set;
        }
        /// <summary>
        /// Flag digit at offset 38. UseTelnetPassword, UseDHCP and UseIncrementSourcePort sit at
        /// offsets 39, 42 and 45 in the same digit-plus-0x30 form.
        /// </summary>
        public string ReturnToMainRemoteStation
        {
            get;
            set;
        }
        public string UseTelnetPassword
        {
            get;
            set;
        }
        /// <summary>
        /// Carried as a 16-bit number in bytes 40–41, so only decimal text from 0 to 65535 can be
        /// encoded.
        /// </summary>
        public string TelnetPassword
        {
            get;
            set;
        }
        /// <summary>
        /// 16-bit decimal text in bytes 43–44.
        /// </summary>
        public string ConfigurationServerPort
        {
            get;
            set;
        }
        public string UseDHCP
        {
            get;
            set;
        }
        public string UseIncrementSourcePort
        {
            get;
            set;
        }
        /// <summary>
        /// Not part of the 49-byte record: neither the encoder nor the decoder touches it, so every
        /// decoded record carries this default.
        /// </summary>
        public string ServerPort = "10001";

        /// <summary>
        /// Fills tpData.TPortRecord from the device at tpData.curIPAddress. Returns true only when
        /// the login was acknowledged and the reply to GET was exactly 49 bytes. Any exception is
        /// logged and gives false, and TPortRecord is then left as it was. Stream and client are
        /// closed on every path.
        /// </summary>
        public static bool GetTPortRecord(TPortData tpData)
        {
            byte[] arrCmdLogin = Encoding.ASCII.GetBytes("\u0002" + LoginPassword + "\u0003");
            // Command frame sent after a good login, framed by 0x02 and 0x03 like the login frame.
            byte[] arrCmdGet = { 0x02, 0x47, 0x45, 0x54, 0x03 };
            // 50 bytes, so one Read can hold the whole 49-byte record. The same buffer first
            // receives the three-byte acknowledgement.
            byte[] arrRecvData = new byte[50];
            // Expected reply to the login, and in the set path also to PUT: exactly these three
            // bytes.
            byte[] arrAck = { 0x02, 0x06, 0x03 };
            bool getOk = false;
            TcpClient tcpSocket = null;
            NetworkStream tcpStream = null;
            try
            {
                tcpSocket = new TcpClient(tpData.curIPAddress, 6000);
                tcpStream = tcpSocket.GetStream();

                // The login frame must go first; the device has to acknowledge it before any
                // command is sent.
                tcpStream.Write(arrCmdLogin, 0, arrCmdLogin.Length);
                ServiceTraceListener.doLog(String.Format("Send LOGIN message to TPort server ({0})", tpData.curIPAddress), System.Diagnostics.TraceLevel.Info);
                // A single Read must return exactly three bytes matching arrAck. Any other count
                // or content skips the GET and leaves getOk false.
                if (tcpStream.Read(arrRecvData, 0, arrRecvData.Length) == 3 && arrRecvData[0] == arrAck[0] && arrRecvData[1] == arrAck[1] && arrRecvData[2] == arrAck[2])
                {
                    ServiceTraceListener.doLog(String.Format("Receive ACK from TPort server ({0})", tpData.curIPAddress), System.Diagnostics.TraceLevel.Info);
                    tcpStream.Write(arrCmdGet, 0, arrCmdGet.Length);
                    ServiceTraceListener.doLog(String.Format("Send GET message to TPort server ({0})", tpData.curIPAddress), System.Diagnostics.TraceLevel.Info);
                    if (tcpStream.CanRead)
                    {
                        // Only a read of exactly 49 bytes is decoded; the 50th slot stays unused,
                        // and any other count falls through to false.
                        if (tcpStream.Read(arrRecvData, 0, arrRecvData.Length) == 49)
                        {
                            tpData.TPortRecord = AsciiArrayToRecord(arrRecvData);
                            ServiceTraceListener.doLog(String.Format("Receive RECORD form TPort server({0})", tpData.curIPAddress), System.Diagnostics.TraceLevel.Info);
                            getOk = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, System.Diagnostics.TraceLevel.Error);
            }
            finally
            {
                // The null checks cover the case where the TcpClient constructor threw before
                // either object existed.
                if (tcpStream != null)
                    tcpStream.Close();
                if (tcpSocket != null)
                    tcpSocket.Close();
            }
            return getOk;
        }


        /// <summary>
        /// Writes tpRecord to the device at ipAddress in five steps: login, acknowledgement, PUT
        /// frame, acknowledgement, then the 49 encoded bytes. Returns true as soon as the record is
        /// written; no reply to the record itself is read. A missing or wrong acknowledgement
        /// returns false before the record is sent.
        /// </summary>
        public static bool SetTPortRecord(string ipAddress, TPort_Record tpRecord)
        {
            bool setOk = false;
            byte[] arrCmdLogin = Encoding.ASCII.GetBytes("\u0002" + LoginPassword + "\u0003");
            byte[] arrCmdPut = { 0x02, 0x50, 0x55, 0x54, 0x03 };
            // Three bytes, so each Read takes at most one acknowledgement frame.
            byte[] arrRecvData = new byte[3];
            // Replaced by the encoder's result before it is used.
            byte[] arrSendData = new byte[49];
            byte[] arrAck = { 0x02, 0x06, 0x03 };
            Int32 bytes = 0;
            TcpClient tcpSocket = null;
            NetworkStream tcpStream = null;
            try
            {
                // The record is encoded before connecting. An encoding error is logged and passed
                // on by the encoder, so nothing is sent and the method returns false.
                arrSendData = recordToByteAsciiArray(tpRecord);
                tcpSocket = new TcpClient(ipAddress, 6000);
                tcpStream = tcpSocket.GetStream();

                tcpStream.Write(arrCmdLogin, 0, arrCmdLogin.Length);
                ServiceTraceListener.doLog(String.Format("Send LOGIN message to TPort server ({0})", ipAddress), System.Diagnostics.TraceLevel.Info);
                bytes = tcpStream.Read(arrRecvData, 0, arrRecvData.Length);
                if (bytes == 3 && arrRecvData[0] == arrAck[0] && arrRecvData[1] == arrAck[1] && arrRecvData[2] == arrAck[2])
                {
                    ServiceTraceListener.doLog(String.Format("Receive ACK from TPort server ({0})", ipAddress), System.Diagnostics.TraceLevel.Info);
                    tcpStream.Write(arrCmdPut, 0, arrCmdPut.Length);
                    ServiceTraceListener.doLog(String.Format("Send PUT message to TPort server ({0})", ipAddress), System.Diagnostics.TraceLevel.Info);
                    // The PUT must be acknowledged too; only then is the record body written.
                    bytes = tcpStream.Read(arrRecvData, 0, arrRecvData.Length);
                    if (bytes == 3 && arrRecvData[0] == arrAck[0] && arrRecvData[1] == arrAck[1] && arrRecvData[2] == arrAck[2])
                    {
                        ServiceTraceListener.doLog(String.Format("Receive ACK from TPort server ({0})", ipAddress), System.Diagnostics.TraceLevel.Info);
                        tcpStream.Write(arrSendData, 0, arrSendData.Length);
                        ServiceTraceListener.doLog(String.Format("Send RECORD to TPort server({0})", ipAddress), System.Diagnostics.TraceLevel.Info);
                        setOk = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, System.Diagnostics.TraceLevel.Error);
            }
            finally
            {
                if (tcpStream != null)
                    tcpStream.Close();
                if (tcpSocket != null)
                    tcpSocket.Close();
            }
            return setOk;
        }

        /// <summary>
        /// Same exchange as the overload above, with address and record both taken from tpData. A
        /// null tpData or a null TPortRecord throws inside the try, is logged, and returns false.
        /// </summary>
        public static bool SetTPortRecord(TPortData tpData)
        {
            bool setOk = false;
            byte[] arrCmdLogin = Encoding.ASCII.GetBytes("\u0002" + LoginPassword + "\u0003");
            byte[] arrCmdPut = { 0x02, 0x50, 0x55, 0x54, 0x03 };
            byte[] arrRecvData = new byte[3];
            byte[] arrSendData = new byte[49];
            byte[] arrAck = { 0x02, 0x06, 0x03 };
            Int32 bytes = 0;
            TcpClient tcpSocket = null;
            NetworkStream tcpStream = null;
            try
            {
                arrSendData = recordToByteAsciiArray(tpData.TPortRecord);
                tcpSocket = new TcpClient(tpData.curIPAddress, 6000);
                tcpStream = tcpSocket.GetStream();

                tcpStream.Write(arrCmdLogin, 0, arrCmdLogin.Length);
                ServiceTraceListener.doLog(String.Format("Send LOGIN message to TPort server ({0})", tpData.curIPAddress), System.Diagnostics.TraceLevel.Info);
                bytes = tcpStream.Read(arrRecvData, 0, arrRecvData.Length);
                if (bytes == 3 && arrRecvData[0] == arrAck[0] && arrRecvData[1] == arrAck[1] && arrRecvData[2] == arrAck[2])
                {
                    ServiceTraceListener.doLog(String.Format("Receive ACK from TPort server ({0})", tpData.curIPAddress), System.Diagnostics.TraceLevel.Info);
                    tcpStream.Write(arrCmdPut, 0, arrCmdPut.Length);
                    ServiceTraceListener.doLog(String.Format("Send PUT message to TPort server ({0})", tpData.curIPAddress), System.Diagnostics.TraceLevel.Info);
                    bytes = tcpStream.Read(arrRecvData, 0, arrRecvData.Length);
                    if (bytes == 3 && arrRecvData[0] == arrAck[0] && arrRecvData[1] == arrAck[1] && arrRecvData[2] == arrAck[2])
                    {
                        ServiceTraceListener.doLog(String.Format("Receive ACK from TPort server ({0})", tpData.curIPAddress), System.Diagnostics.TraceLevel.Info);
                        tcpStream.Write(arrSendData, 0, arrSendData.Length);
                        ServiceTraceListener.doLog(String.Format("Send RECORD to TPort server({0})", tpData.curIPAddress), System.Diagnostics.TraceLevel.Info);
                        setOk = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, System.Diagnostics.TraceLevel.Error);
            }
            finally
            {
                if (tcpStream != null)
                    tcpStream.Close();
                if (tcpSocket != null)
                    tcpSocket.Close();
            }
            return setOk;
        }

        /// <summary>
        /// Decodes the fixed layout by offset, so the order of the assignments does not matter.
        /// 16-bit numbers are big-endian through TwoBytesToString: 0x00,0x1E gives "30". If data is
        /// shorter than 49 bytes, the range error is logged and the record is returned with the
        /// fields assigned so far; the rest stay null.
        /// </summary>
        private static TPort_Record AsciiArrayToRecord(byte[] data)
        {
            TPort_Record tpRecord = new TPort_Record();
            List<byte> lByte = new List<byte>();
            try
            {
                lByte = data.ToList();
                // GetRange copies four bytes starting at the given offset; IPHexToIPString formats
                // them as dotted decimal.
                tpRecord.IpAddress = TPort_Utils.IPHexToIPString(lByte.GetRange(0, 4).ToArray());
                tpRecord.SubnetMask = TPort_Utils.IPHexToIPString(lByte.GetRange(4, 4).ToArray());
                tpRecord.Gateway = TPort_Utils.IPHexToIPString(lByte.GetRange(8, 4).ToArray());
                tpRecord.RemoteIPA = TPort_Utils.IPHexToIPString(lByte.GetRange(12, 4).ToArray());
                tpRecord.RemoteIPB = TPort_Utils.IPHexToIPString(lByte.GetRange(16, 4).ToArray());
                tpRecord.RemoteIPC = TPort_Utils.IPHexToIPString(lByte.GetRange(20, 4).ToArray());
                tpRecord.RemotePortA = TPort_Utils.TwoBytesToString(lByte[24], lByte[25]);
                tpRecord.RemotePortB = TPort_Utils.TwoBytesToString(lByte[26], lByte[27]);
                tpRecord.RemotePortC = TPort_Utils.TwoBytesToString(lByte[28], lByte[29]);
                tpRecord.StartCharacter = TPort_Utils.AsciiToHexString(lByte[30], lByte[31]);
                tpRecord.EndCharacter = TPort_Utils.AsciiToHexString(lByte[32], lByte[33]);
                tpRecord.SendTimeout = TPort_Utils.TwoBytesToString(lByte[34], lByte[35]);
                tpRecord.RetryTimeout = TPort_Utils.TwoBytesToString(lByte[36], lByte[37]);
                // Flag bytes are ASCII digits: 0x31 minus 0x30 gives "1". A byte that is not a
                // digit yields another number, so 0x00 gives "-48".
                tpRecord.ReturnToMainRemoteStation = (lByte[38] - 0x30).ToString();
                // ConnectOnData and DisconnectOnNoData are read here but sit at the end of the
                // record, offsets 46–48.
                tpRecord.ConnectOnData = (lByte[46] - 0x30).ToString();
                tpRecord.DisconnectOnNoData = TPort_Utils.TwoBytesToString(lByte[47], lByte[48]);
                tpRecord.UseTelnetPassword = (lByte[39] - 0x30).ToString();
                tpRecord.TelnetPassword = TPort_Utils.TwoBytesToString(lByte[40], lByte[41]);
                tpRecord.UseDHCP = (lByte[42] - 0x30).ToString();
                tpRecord.ConfigurationServerPort = TPort_Utils.TwoBytesToString(lByte[43], lByte[44]);
                tpRecord.UseIncrementSourcePort = (lByte[45] - 0x30).ToString();
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, System.Diagnostics.TraceLevel.Error);
            }
            return tpRecord;
        }

        /// <summary>
        /// Builds the 49-byte record by appending in wire order. Unlike in the decoder, the order
        /// of the Add calls is the layout itself, so moving a line shifts every later offset. Any
        /// failure is logged and rethrown, so a caller gets either a full 49-byte array or an
        /// exception.
        /// </summary>
        private static byte[] recordToByteAsciiArray(TPort_Record tpRecord)
        {
            List<byte> lbAscii = new List<byte>();
            Int16 iIn = 0;
            try
            {
                // IPStringToHex throws on a bad address, so no later offset is shifted.
                lbAscii.AddRange(TPort_Utils.IPStringToHex(tpRecord.IpAddress));
                lbAscii.AddRange(TPort_Utils.IPStringToHex(tpRecord.SubnetMask));
                lbAscii.AddRange(TPort_Utils.IPStringToHex(tpRecord.Gateway));
                lbAscii.AddRange(TPort_Utils.IPStringToHex(tpRecord.RemoteIPA));
                lbAscii.AddRange(TPort_Utils.IPStringToHex(tpRecord.RemoteIPB));
                lbAscii.AddRange(TPort_Utils.IPStringToHex(tpRecord.RemoteIPC));
                // Two-byte values are unsigned: Convert.ToUInt16 throws for values above 65535 or
                // for null. The exception is logged and passed on, so no partial record is
                // returned. Port 10001 becomes 0x27,0x11.
                iIn = (Int16)Convert.ToUInt16(tpRecord.RemotePortA);
                lbAscii.Add((byte)((iIn >> 8) & 0xFF));
                lbAscii.Add((byte)(iIn & 0xFF));
                iIn = (Int16)Convert.ToUInt16(tpRecord.RemotePortB);
                lbAscii.Add((byte)((iIn >> 8) & 0xFF));
                lbAscii.Add((byte)(iIn & 0xFF));
                iIn = (Int16)Convert.ToUInt16(tpRecord.RemotePortC);
                lbAscii.Add((byte)((iIn >> 8) & 0xFF));
                lbAscii.Add((byte)(iIn & 0xFF));
                // Each character is taken as its UTF-16 code unit and masked to its low byte. A
                // string shorter than two characters throws IndexOutOfRangeException here.
                iIn = Convert.ToInt16(tpRecord.StartCharacter[0]);
                lbAscii.Add((byte)(iIn & 0xFF));
                iIn = Convert.ToInt16(tpRecord.StartCharacter[1]);
                lbAscii.Add((byte)(iIn & 0xFF));
                iIn = Convert.ToInt16(tpRecord.EndCharacter[0]);
                lbAscii.Add((byte)(iIn & 0xFF));
                iIn = Convert.ToInt16(tpRecord.EndCharacter[1]);
                lbAscii.Add((byte)(iIn & 0xFF));
                iIn = (Int16)Convert.ToUInt16(tpRecord.SendTimeout);
                lbAscii.Add((byte)((iIn >> 8) & 0xFF));
                lbAscii.Add((byte)(iIn & 0xFF));
                iIn = (Int16)Convert.ToUInt16(tpRecord.RetryTimeout);
                lbAscii.Add((byte)((iIn >> 8) & 0xFF));
                lbAscii.Add((byte)(iIn & 0xFF));
                // Flags are parsed as signed decimal and written as the digit plus 0x30, so "1"
                // becomes 0x31, the inverse of the decoder's subtraction.
                iIn = Convert.ToInt16(tpRecord.ReturnToMainRemoteStation);
                lbAscii.Add((byte)(iIn + 0x30));
                iIn = Convert.ToInt16(tpRecord.UseTelnetPassword);
                lbAscii.Add((byte)(iIn + 0x30));
                iIn = (Int16)Convert.ToUInt16(tpRecord.TelnetPassword);
                lbAscii.Add((byte)((iIn >> 8) & 0xFF));
                lbAscii.Add((byte)(iIn & 0xFF));
                iIn = Convert.ToInt16(tpRecord.UseDHCP);
                lbAscii.Add((byte)(iIn + 0x30));
                iIn = (Int16)Convert.ToUInt16(tpRecord.ConfigurationServerPort);
                lbAscii.Add((byte)((iIn >> 8) & 0xFF));
                lbAscii.Add((byte)(iIn & 0xFF));
                iIn = Convert.ToInt16(tpRecord.UseIncrementSourcePort);
                lbAscii.Add((byte)(iIn + 0x30));
                iIn = Convert.ToInt16(tpRecord.ConnectOnData);
                lbAscii.Add((byte)(iIn + 0x30));
                // The final two bytes, offsets 47 and 48, complete the record at 49 bytes.
                iIn = (Int16)Convert.ToUInt16(tpRecord.DisconnectOnNoData);
                lbAscii.Add((byte)((iIn >> 8) & 0xFF));
                lbAscii.Add((byte)(iIn & 0xFF));
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, System.Diagnostics.TraceLevel.Error);
                throw;
            }
            return lbAscii.ToArray();
        }
    }
}
