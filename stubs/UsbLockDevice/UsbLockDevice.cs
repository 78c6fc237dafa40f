// Stand-in for the lock device on the USB HID port (USBDeviceService, ProtocolV4ImplementationUSB
// describes the reports and telegrams). It listens on host:port for the UsbHidPort stand-in, keeps
// its identity and registers, and answers each 65-byte report with one report of the same command:
// - 0xA6, plain: 16 bytes (status, UID MSB, UID LSB, manufacturer, serial number (4), firmware (2),
//   device identifier, 5 zero) and the 2-byte device signature; option 1 writes UID and manufacturer.
// - 0xA8: 2 bytes, then one AES-128 block (ECB) encrypted with the system key, as it came. Telegrams
//   with another device signature or of an unknown type are answered with an error in byte 1.
//   Remote open: type 7 hands out a signature, type 8 opens and takes the new authentication only
//   when the old one matches the kept one (zero as delivered), else answers with an error.
// Start: mono UsbLockDevice.exe <key file> [host:port] (the key file as the program's
//        SystemKeyPath.config names it, AesKey as 32 hex digits; default 127.0.0.51:5151, what the
//        program's UsbDeviceEndPoint setting names). It runs until it is stopped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;

namespace UsbLockDevice
{
    public class UsbLockDevice
    {
        const int ReportLength = 65;
        readonly TcpListener listener;
        readonly byte[] key;

        public byte UidMsb { get; set; } = 0x12;
        public byte UidLsb { get; set; } = 0x34;
        public byte Manufacturer { get; set; } = 0x01;
        public byte Identifier { get; set; } = 0x84;
        public byte[] Signature { get; } = { 0x5A, 0xC3 };
        public byte[] SerialNumber { get; } = { 0x00, 0x01, 0xE2, 0x40 };
        public byte[] Firmware { get; } = { 0x04, 0x10 };

        /// <summary>
        /// Memory banks 0xD0 (cards), 0xD1 (settings), 0xD2 (company code), 0x100 + address for the
        /// internal memory (key).
        /// </summary>
        public Dictionary<int, byte[]> Banks { get; } = new Dictionary<int, byte[]>();

        /// <summary>The remote-open authentication, 4 bytes.</summary>
        public byte[] RemoteOpenAuthentication { get; private set; }

        public UsbLockDevice(IPEndPoint endPoint, byte[] key)
        {
            this.key = key;
            listener = new TcpListener(endPoint);
            Reset();
        }

        public static byte[] ReadKeyFile(string path)
        {
            string hex = Regex.Match(File.ReadAllText(path), "\"AesKey\"\\s*:\\s*\"([0-9A-Fa-f]{32})\"").Groups[1].Value;
            return Enumerable.Range(0, 16).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }

        /// <summary>The settings as delivered: master cards A, B and the unlocking/locking cards set.</summary>
        void Reset()
        {
            foreach (int bank in new[] { 0xD0, 0xD1, 0xD2, 0x100 })
                Banks[bank] = new byte[256];
            for (int i = 0; i < 0x34; i++)
                Banks[0xD0][i] = (byte)(0xA0 + i);
            byte[] settings = Banks[0xD1];
            settings[0x11] = 0x03; // opening times: normal
            settings[0x14] = 5;    // open duration
            settings[0x29] = 0x12; // backlight
            settings[0x66] = 0x01; // OSDP address
            RemoteOpenAuthentication = new byte[4];
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop() => listener.Stop();

        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    BinaryReader reader = new BinaryReader(stream);
                    for (byte[] report; (report = reader.ReadBytes(ReportLength)).Length == ReportLength;)
                    {
                        byte[] reply = new byte[ReportLength];
                        reply[1] = report[1];
                        byte[] payload = report[1] == 0xA6 ? ZylinderId(report.Skip(2).Take(16).ToArray()) : Encrypted(report.Skip(2).Take(18).ToArray());
                        Buffer.BlockCopy(payload, 0, reply, 2, payload.Length);
                        lock (this)
                            stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        byte[] ZylinderId(byte[] request)
        {
            if (request[0] == 1)
            {
                UidMsb = request[1];
                UidLsb = request[2];
                Manufacturer = request[3];
            }
            byte[] reply = new byte[18];
            reply[1] = UidMsb;
            reply[2] = UidLsb;
            reply[3] = Manufacturer;
            Buffer.BlockCopy(SerialNumber, 0, reply, 4, 4);
            Buffer.BlockCopy(Firmware, 0, reply, 8, 2);
            reply[10] = Identifier;
            Buffer.BlockCopy(Signature, 0, reply, 16, 2);
            return reply;
        }

        byte[] Encrypted(byte[] request)
        {
            byte[] reply = new byte[18];
            reply[0] = request[0];
            reply[1] = request[1];
            byte[] answer;
            lock (this)
                answer = Answer(Aes(request.Skip(2).ToArray(), false));
            Buffer.BlockCopy(Aes(answer, true), 0, reply, 2, 16);
            return reply;
        }

        /// <summary>Telegram: [0] type, [1] command, [2..13] address and data, [14..15] signature.</summary>
        byte[] Answer(byte[] t)
        {
            byte[] r = new byte[16];
            r[0] = t[0];
            r[1] = t[1];
            Buffer.BlockCopy(Signature, 0, r, 14, 2);
            if (t[14] != Signature[0] || t[15] != Signature[1])
            {
                r[1] = 0x82;
                return r;
            }
            switch (t[0])
            {
                case 0x01: // memory
                case 0x02: // internal memory
                    int bank = t[0] == 0x02 ? 0x100 + t[2] : t[2], count = t[1] & 0x0F;
                    if (!Banks.ContainsKey(bank) || t[3] + count > 256)
                        r[1] = 0x81;
                    else if ((t[1] & 0x10) != 0)
                        Buffer.BlockCopy(t, 4, Banks[bank], t[3], count);
                    else
                        Buffer.BlockCopy(Banks[bank], t[3], r, 4, Math.Min(count, 10));
                    break;
                case 0x03: // keys: command 3 deletes all user keys (the stand-in holds none)
                    if (t[1] != 3)
                        r[1] = 0x81;
                    break;
                case 0x04: // data reset
                    Reset();
                    break;
                case 0x05: // activate: accepted
                    break;
                case 0x06: // bootloader start: handle software version
                    Buffer.BlockCopy(Firmware, 0, r, 5, 2);
                    break;
                case 0x07: // remote open signature
                    RandomNumberGenerator.Create().GetBytes(r, 2, 4);
                    break;
                case 0x08: // remote open: [6..9] old, [10..13] new authentication
                    if (!t.Skip(6).Take(4).SequenceEqual(RemoteOpenAuthentication))
                        r[1] = 0x83;
                    else
                    {
                        RemoteOpenAuthentication = t.Skip(10).Take(4).ToArray();
                        Console.WriteLine("Opened by remote open");
                    }
                    break;
                default:
                    r[1] = 0x8F;
                    break;
            }
            return r;
        }

        byte[] Aes(byte[] block, bool encrypt)
        {
            using (Aes aes = System.Security.Cryptography.Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                aes.Key = key;
                using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                    return transform.TransformFinalBlock(block, 0, 16);
            }
        }

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: UsbLockDevice.exe <key file> [host:port]");
                return;
            }
            string[] endPoint = (args.Length > 1 ? args[1] : "127.0.0.51:5151").Split(':');
            new UsbLockDevice(new IPEndPoint(IPAddress.Parse(endPoint[0]), int.Parse(endPoint[1])), ReadKeyFile(args[0])).Start();
            Console.WriteLine("USB lock device stand-in listening on " + string.Join(":", endPoint));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
