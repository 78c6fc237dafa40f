// Stand-in for a TPort's server port TCP 10001 and the device behind it (MirivexTcpCommandsBL):
// login 02 "tport8082" 03, answered 02 06 03; then telegrams ASCII-coded as 02, the bytes as
// hex digits, 03. A telegram starts with its command byte, and so does the reply; numbers go high
// byte first. Mode request 10 is answered: 10, repeat, receive timeout, bootloader start,
// heartbeat time, anti-collision, max. anti-collision time, radio diagnosis mode, error LED
// threshold, radio channel, relay status, serial number (4), manufacturer, device identification,
// UID (2), software version (2, shown in hex: 04 10 = "04.10"), block number.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace TPortGateway
{
    /// <summary>
    /// The device on the gateway's line.
    /// </summary>
    public partial class Device
    {
        public int Uid { get; set; }
        public int SerialNumber { get; set; }
        public byte DeviceIdentifier { get; set; }
        public byte Manufacturer { get; set; } = 1;
        public byte BlockNumber { get; set; }
        public byte HeartbeatTime { get; set; } = 10;
        /// <summary>
        /// Two bytes shown in hex: 04 10 = "04.10".
        /// </summary>
        public byte[] Firmware { get; set; }
    }

    public partial class Gateway
    {
        private void serveDevice(NetworkStream stream)
        {
            bool loggedIn = false;
            List<byte> buffer = new List<byte>();
            byte[] received;
            while ((received = read(stream)) != null)
            {
                buffer.AddRange(received);
                int end;
                while ((end = buffer.IndexOf(0x03)) >= 0)
                {
                    byte[] frame = buffer.Take(end + 1).SkipWhile(b => b != 0x02).ToArray();
                    buffer.RemoveRange(0, end + 1);
                    if (frame.SequenceEqual(Login))
                    {
                        loggedIn = true;
                        write(stream, Ack);
                    }
                    else if (loggedIn && frame.Length > 3)
                    {
                        byte[] telegram = decode(frame);
                        Func<byte[], byte[]> answer;
                        byte[] reply = DeviceTelegrams.TryGetValue(telegram[0], out answer) ? answer(telegram) : null;
                        if (reply != null)
                        {
                            write(stream, encode(reply));
                        }
                    }
                }
            }
        }

        private byte[] modeRequest(byte[] telegram)
        {
            Device d = Device;
            return new byte[] { 0x10, 3, 10, 0, d.HeartbeatTime, 0, 0, 0, 0, 1, 0,
                (byte)(d.SerialNumber >> 24), (byte)(d.SerialNumber >> 16), (byte)(d.SerialNumber >> 8), (byte)d.SerialNumber,
                d.Manufacturer, d.DeviceIdentifier, (byte)(d.Uid >> 8), (byte)d.Uid, d.Firmware[0], d.Firmware[1], d.BlockNumber };
        }

        /// <summary>
        /// 02, hex digits, 03 to telegram bytes.
        /// </summary>
        private static byte[] decode(byte[] frame)
        {
            string hex = Encoding.ASCII.GetString(frame, 1, frame.Length - 2);
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        private static byte[] encode(byte[] telegram)
        {
            return new byte[] { 0x02 }.Concat(Encoding.ASCII.GetBytes(string.Concat(telegram.Select(b => b.ToString("X2"))))).Concat(new byte[] { 0x03 }).ToArray();
        }
    }
}
