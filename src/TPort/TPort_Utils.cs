/*
 * Static helpers for the TPort code. They manage host routes through the route command, check
 * reachability by TCP connect and by ICMP ping, and convert between bytes, hex digits and text;
 * TPort_Record uses several of these converters for its record. Most methods wrap their body in
 * try/catch, log any exception through ServiceTraceListener and return a fallback: false, null, an
 * empty string or a partly filled result. IPStringToHex rethrows after logging, and IsSubnetmask
 * parses outside any try, so those two can throw to the caller. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Velnovo.TAS.Utils;

namespace TPort
{
    public static class TPort_Utils
    {
        public static bool AddRoute(string tportIPAddress, string ownIPAdress)
        {
            bool bStatus = false;
            try
            {
                IPAddress tportIp;
                IPAddress ownIp;
                if (!IPAddress.TryParse(tportIPAddress, out tportIp) || !IPAddress.TryParse(ownIPAdress, out ownIp))
                {
                    ServiceTraceListener.doLog("Add TPort-Root failed!", TraceLevel.Error);
                    return false;
                }
                string strCmd = String.Format("ADD {0} MASK 255.255.255.255 {1}", tportIp, ownIp);
                ServiceTraceListener.doLog("Add TPort-Root: " + strCmd, TraceLevel.Info);
                // True here only means that the route process started; executeDosCommand does not
                // check its outcome.
                bStatus = executeDosCommand(strCmd);
                if (!bStatus)
                    ServiceTraceListener.doLog("Add TPort-Root failed!", TraceLevel.Error);
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return bStatus;
        }

        /// <summary>
        /// Tries an IPv4 TCP connect to ip:port and reports whether the connection was up within
        /// two seconds. An unparsable ip or port throws inside the try, is logged and gives false.
        /// The socket is closed afterwards either way.
        /// </summary>
        public static bool IsTPortReachable(string ip, string port)
        {
            bool bReachable = false;
            Socket s = null;
            IPEndPoint ep = null;
            try
            {
                s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                ep = new IPEndPoint(IPAddress.Parse(ip), Int32.Parse(port));
                //Set the Timeout for Connecting to the Socket
                s.BeginConnect(ep, null, null).AsyncWaitHandle.WaitOne(2000, true);
                if (s.Connected)
                {
                    bReachable = true;
                    ServiceTraceListener.doLog(String.Format("TPort port {0} is reachable ...", port), System.Diagnostics.TraceLevel.Info);
                }
                else
                {
                    bReachable = false;
                    ServiceTraceListener.doLog(String.Format("TPort port {0} is not reachable ...", port), System.Diagnostics.TraceLevel.Info);
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, System.Diagnostics.TraceLevel.Error);
            }
            finally
            {
                if (s != null)
                    s.Close();
            }
            return bReachable;
        }
            
        /// <summary>
        /// Removes routes to the address with "DELETE &lt;address&gt;". As in AddRoute, the address
        /// must parse first, and success only means that the route process started.
        /// </summary>
        public static bool DeleteRoute(string tportIPAddress)
        {
            bool bStatus = false;
            try
            {
                IPAddress tportIp;
                if (!IPAddress.TryParse(tportIPAddress, out tportIp))
                {
                    ServiceTraceListener.doLog("Delete TPort-Root failed!", TraceLevel.Error);
                    return false;
                }
                string strCmd = String.Format("DELETE {0}", tportIp);
                ServiceTraceListener.doLog("Delete TPort-Root: " + strCmd, TraceLevel.Info);
                bStatus = executeDosCommand(strCmd);
                if (!bStatus)
                    ServiceTraceListener.doLog("Delete TPort-Root failed!", TraceLevel.Error);
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return bStatus;
        }

        /// <summary>
        /// Sends one ICMP echo with a 2000 ms timeout. Any status other than Success gives false,
        /// as does an exception such as a host name that cannot be resolved. The Ping object is
        /// disposed in finally.
        /// </summary>
        public static bool Ping(string tportIPAddress)
        {
            bool bStatus = false;
            Ping pingSender = new Ping();
            try
            {
                ServiceTraceListener.doLog("Ping TPort: " + tportIPAddress, TraceLevel.Info);
                if (pingSender.Send(tportIPAddress, 2000).Status == IPStatus.Success)
                {
                    ServiceTraceListener.doLog("Ping TPort successfully", TraceLevel.Info);
                    bStatus = true;
                }
                else
                    ServiceTraceListener.doLog("Ping TPort failed", TraceLevel.Error);
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            finally
            {
                pingSender.Dispose();
            }
            return bStatus;
        }

        /// <summary>
        /// Runs the route executable with cmd as its arguments, without a shell or a window.
        /// Returns Process.Start's result. The method neither waits for the process nor reads its
        /// exit code, so a route command that starts but then fails still yields true.
        /// </summary>
        private static bool executeDosCommand(string cmd)
        {
            bool bStatus = false;
            try
            {
                Process proc = new Process
                               {
                                   EnableRaisingEvents = false,
                                   StartInfo = { FileName = "route", Arguments = cmd, UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden }
                               };
                bStatus = proc.Start();
                // Dispose releases only the Process handle; the started route process keeps
                // running.
                proc.Dispose();
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return bStatus;
        }

        #region conversion methods

        /// <summary>
        /// One byte per character: "AB" gives 0x41,0x42. A character above 255 makes Convert.ToByte
        /// throw; that is logged and the array comes back with its remaining slots zero. A null
        /// string returns null.
        /// </summary>
        public static byte[] StringToByteArray(string str)
        {
            byte[] bStrings = null;
            try
            {
                bStrings = new byte[str.Length];
                for (int i = 0; i < str.Length; i++)
                {
                    bStrings[i] = Convert.ToByte(str[i]);
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return bStrings;
        }

        /// <summary>
        /// Appends each byte's decimal text with no separators, so {1,23} and {12,3} both give
        /// "123".
        /// </summary>
        public static string ByteArrayToString(byte[] arrByte, int index, int length)
        {
            string strByte = string.Empty;
            try
            {
                for (int i = index; i < length; i++)
                {
                    strByte += arrByte[i].ToString();
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return strByte;
        }

        /// <summary>
        /// The result is interpreted as UInt16, so bytes 0x80,0x00 give "32768".
        /// </summary>
        public static string TwoBytesToString(Byte b_MSByte, Byte b_LSByte)
        {
            // Big-endian: 0x27,0x11 gives 0x2711, which is "10001", the inverse of the shifts in
            // TPort_Record's encoder.
            UInt16 iIn = (UInt16)(((b_MSByte << 8) & 0xFF00) | (b_LSByte & 0x00FF));
            return Convert.ToString(iIn);
        }

        /// <summary>
        /// Reads two ASCII hex digits as one byte and returns it as two lowercase hex digits:
        /// 'A','b' gives "ab" and '0','D' gives "0d". A byte that is not a hex digit adds no
        /// nibble, so '5','Z' gives "05".
        /// </summary>
        public static string AsciiToHexString(Byte msb, Byte lsb)
        {
            string strY = string.Empty;
            try
            {
                byte[] arrAscii = new byte[2];
                byte b = 0;
                byte bisY = 0;
                try
                {
                    arrAscii[0] = msb;
                    arrAscii[1] = lsb;
                    for (int i = 0; i < arrAscii.Length; i++)
                    {
                        b = arrAscii[i];
                        if (b >= '0' && b <= '9')
                        {
                            bisY = (byte)((bisY << 4) | (b - '0'));
                        }
                        else if (b >= 'A' && b <= 'F')
                        {
                            // b - 'F' + 15 equals b - 'A' + 10; for 'D' (0x44) that is 0x44 - 0x46
                            // + 15 = 13.
                            bisY = (byte)((bisY << 4) | (b - 'F' + 15));
                        }
                        else if (b >= 'a' && b <= 'f')
                        {
                            bisY = (byte)((bisY << 4) | (b - 'f' + 15));
                        }
                    }
                }
                catch (Exception ex)
                {
                    ServiceTraceListener.doLog(ex, TraceLevel.Error);
                }
                return String.Format("{0:x02}", bisY);
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return strY;
        }

        /// <summary>
        /// Packs pairs of ASCII hex digits into bytes and stores one after each odd index: "1A2B"
        /// gives 0x1A,0x2B. The output has Length/2 slots, so a trailing odd digit is dropped. bisY
        /// is not reset between pairs; the two 4-bit shifts and the byte cast push the previous
        /// pair out. A null array is logged and returns null.
        /// </summary>
        public static byte[] AsciiToHex(byte[] arrAscii)
        {
            byte[] arrY = null;
            byte b = 0;
            byte bisY = 0;
            int count = 0;
            try
            {
                arrY = new byte[arrAscii.Length / 2];
                for (int i = 0; i < arrAscii.Length; i++)
                {
                    b = arrAscii[i];
                    if (b >= '0' && b <= '9')
                    {
                        bisY = (byte)((bisY << 4) | (b - '0'));
                    }
                    else if (b >= 'A' && b <= 'F')
                    {
                        bisY = (byte)((bisY << 4) | (b - 'F' + 15));
                    }
                    else if (b >= 'a' && b <= 'f')
                    {
                        bisY = (byte)((bisY << 4) | (b - 'f' + 15));
                    }
                    if (i % 2 != 0)
                    {
                        arrY[count++] = bisY;
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return arrY;
        }

        /// <summary>
        /// Same pairing as AsciiToHex, but over the characters of a string; a null string is logged
        /// and returns null.
        /// </summary>
        public static byte[] asciiStringToHex(string str)
        {
            byte[] arrY = null;
            byte bisY = 0;
            char[] ascii = null;
            char ch;
            int j = 0;
            try
            {
                ascii = str.ToCharArray();
                arrY = new byte[ascii.Length / 2];
                for (int i = 0; i < ascii.Length; i++)
                {
                    ch = ascii[i];
                    if (ch >= '0' && ch <= '9')
                    {
                        bisY = (byte)((bisY << 4) | (ch - '0'));
                    }
                    else if (ch >= 'A' && ch <= 'F')
                    {
                        bisY = (byte)((bisY << 4) | (ch - 'F' + 15));
                    }
                    else if (ch >= 'a' && ch <= 'f')
                    {
                        bisY = (byte)((bisY << 4) | (ch - 'f' + 15));
                    }
                    if (i % 2 != 0)
                    {
                        arrY[j++] = bisY;
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return arrY;
        }

        /// <summary>
        /// Expands each byte into two uppercase ASCII hex digits, high nibble first, so 0x1A gives
        /// '1','A' and the output is twice as long as the input. A null array returns null.
        /// </summary>
        public static byte[] HexToAscii(byte[] arrHex)
        {
            byte[] arrY = null;
            byte b = 0;
            int j = 0;
            try
            {
                arrY = new byte[arrHex.Length * 2];
                for (int i = 0; i < arrHex.Length; i++)
                {
                    b = (byte)(arrHex[i] >> 4);
                    // Nibbles 10–15 map to 'A'–'F' through b - 10 + 'A'.
                    arrY[j++] = (byte)(b < 10 ? b + '0' : b - 10 + 'A');
                    b = (byte)(arrHex[i] & 0x0F);
                    arrY[j++] = (byte)(b < 10 ? b + '0' : b - 10 + 'A');
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return arrY;
        }

        /// <summary>
        /// Single-byte form of the same expansion, always a two-byte array: 0xC0 gives 'C','0'.
        /// </summary>
        public static byte[] HexToAscii(byte Hex)
        {
            byte[] arrY = new byte[2];
            byte b = 0;
            try
            {
                b = (byte)(Hex >> 4);
                arrY[0] = (byte)(b < 10 ? b + '0' : b - 10 + 'A');
                b = (byte)(Hex & 0x0F);
                arrY[1] = (byte)(b < 10 ? b + '0' : b - 10 + 'A');
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return arrY;
        }

        /// <summary>
        /// Formats the first four bytes as dotted decimal and ignores any later bytes. A shorter or
        /// null array is logged and gives an empty string.
        /// </summary>
        public static string IPHexToIPString(byte[] arrHex)
        {
            string sIp = string.Empty;
            try
            {
                sIp = String.Format("{0}.{1}.{2}.{3}", arrHex[0], arrHex[1], arrHex[2], arrHex[3]);
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return sIp;
        }

        /// <summary>
        /// Dotted decimal to four bytes. An octet above 255 or a missing octet is logged and
        /// thrown on, so no shorter array is returned. Extra octets are ignored.
        /// </summary>
        public static byte[] IPStringToHex(string str)
        {
            string[] arrS = null;
            List<byte> bIp = new List<byte>();
            try
            {
                // A null string or a non-numeric octet also throws here; TPort_Record's encoder
                // depends on this so that it stops before anything is sent.
                arrS = str.Split(new Char[] { '.' });
                bIp.Add(Byte.Parse(arrS[0]));
                bIp.Add(Byte.Parse(arrS[1]));
                bIp.Add(Byte.Parse(arrS[2]));
                bIp.Add(Byte.Parse(arrS[3]));
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
                throw;
            }
            return bIp.ToArray();
        }

        /// <summary>
        /// Turns each of four decimal octets into two uppercase hex ASCII digits, for eight bytes
        /// in all: octet 192 becomes 'C','0'. Unlike IPStringToHex it does not rethrow; on a bad or
        /// missing octet it returns the bytes gathered so far, so the result can be shorter than
        /// eight.
        /// </summary>
        public static byte[] IPStringToAscii(string str)
        {
            string[] arrS = null;
            List<byte> bIp = new List<byte>();
            try
            {
                arrS = str.Split(new Char[] { '.' });
                bIp.AddRange(HexToAscii(byte.Parse(arrS[0])));
                bIp.AddRange(HexToAscii(byte.Parse(arrS[1])));
                bIp.AddRange(HexToAscii(byte.Parse(arrS[2])));
                bIp.AddRange(HexToAscii(byte.Parse(arrS[3])));
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return bIp.ToArray();
        }

        /// <summary>
        /// Returns a new List holding the same elements in the same order, so adding to or removing
        /// from one list leaves the other unchanged. A null list is logged and returns null.
        /// </summary>
        public static List<TPortData> cloneList(List<TPortData> list)
        {
            TPortData[] array = null;
            try
            {
                array = new TPortData[list.Count];
                list.CopyTo(array);
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            if (array == null)
                return null;
            else
                return array.ToList();
        }

        /// <summary>
        /// Turns a 12-character string into six pairs joined by hyphens, 17 characters in all. Any
        /// other length is returned unchanged, and null is logged and returned as null.
        /// </summary>
        public static string GetMacWithHyphen(string strMac)
        {
            try
            {
                if (strMac.Length == 12)
                {
                    // Insertions run from the right, so each lower index (10, 8, 6, 4, 2) still
                    // points into the unchanged prefix.
                    strMac = strMac.Insert(10, "-");
                    strMac = strMac.Insert(8, "-");
                    strMac = strMac.Insert(6, "-");
                    strMac = strMac.Insert(4, "-");
                    strMac = strMac.Insert(2, "-");
                }
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return strMac;
        }

        /// <summary>
        /// Only a 17-character string is split on '-' and rejoined, turning six hyphenated pairs
        /// back into 12 characters. Other lengths are returned as given, and null is logged and
        /// gives an empty string.
        /// </summary>
        public static string GetMacWithoutHyphen(string strMac)
        {
            string strResult = string.Empty;
            try
            {
                if (strMac.Length == 17)
                {
                    foreach (var arrStr in strMac.Split('-'))
                    {
                        strResult = strResult + arrStr;
                    }
                }
                else
                    strResult = strMac;
            }
            catch (Exception ex)
            {
                ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
            return strResult;
        }

        /// <summary>
        /// Checks that the four octets form one contiguous run of one bits followed only by zeros.
        /// There is no try/catch, so a non-numeric or out-of-range octet makes Convert.ToByte throw
        /// to the caller. The last octet must be at most 252, so masks ending in 254 or 255 are
        /// rejected before the bit scan.
        /// </summary>
        public static bool IsSubnetmask(string strSubnet_Oktett0, string strSubnet_Oktett1, string strSubnet_Oktett2, string strSubnet_Oktett3)
        {
            int i = 0;
            int j = 0;
            bool hasBeenOne = false;
            bool hasBeenZero = false;
            bool bSubnetmask = true;
            byte[] subnetmask = new byte[4];

            subnetmask[0] = Convert.ToByte(strSubnet_Oktett0);
            subnetmask[1] = Convert.ToByte(strSubnet_Oktett1);
            subnetmask[2] = Convert.ToByte(strSubnet_Oktett2);
            subnetmask[3] = Convert.ToByte(strSubnet_Oktett3);

            if (subnetmask[3] <= 252)
            {
                for (i = 0; i < 4; i++)
                {
                    for (j = 0; j < 8; j++)
                    {
                        if ((subnetmask[i] & 0x80) == 0x80)
                        {
                            if (!hasBeenZero)
                                hasBeenOne = true;
                            else
                                bSubnetmask = false;
                        }
                        else
                        {
                            if (hasBeenOne)
                                hasBeenZero = true;
                            else
                                bSubnetmask = false;
                        }
                        subnetmask[i] <<= 1;
                    }
                }
                i = 0;
            }
            else
                bSubnetmask = false;
            return bSubnetmask;
        }

        #endregion conversion methods

    }
}
