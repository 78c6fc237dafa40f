// Stand-in for XPort network modules on the LAN: the device side of Devices (search, read) and
// XPortData (write), on loopback addresses (127.0.0.x) instead of a network.
// - UDP 30718: a search query 00 01 00 F6 sent to the discovery address (what the program's
//   XPortBroadcastAddress setting names in place of 255.255.255.255) is answered by every module,
//   each from its own address, with the 30-byte reply (F7, version, MAC) to the sender's address
//   and port.
// - TCP 30718: E0/E2/E3/E4 read records 0/2/3/4 (answered with header D0/D2/D3/D4); C4/C1/C2/C3
//   and FD write records 4/1/2/3/0 (acked B4/B1/B2/B3/FB). What is written is kept, so a second
//   read shows it. The IP-SETUP reset (00 00 00 FC "IP-SETUP" 00 00, two MAC bytes, new address)
//   moves the module to the address written in record 0, if that is a free loopback address.
// Start: mono XPortDevice.exe [discovery address [module address...]]
//        (defaults: 127.0.0.2, modules 127.0.0.3 and 127.0.0.4); it runs until it is stopped.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace XPortDevice
{
    /// <summary>
    /// One module: its address, its MAC and setup records 0 to 4 as the byte images sent on the wire.
    /// </summary>
    public class XPortModule
    {
        public IPAddress Address { get; internal set; }
        public byte[] Mac { get; }
        public byte[][] Records { get; } = { new byte[124], new byte[130], new byte[130], new byte[130], new byte[130] };
        internal Socket Udp;
        internal TcpListener Tcp;

        public XPortModule(IPAddress address, string name)
        {
            Address = address;
            byte last = address.GetAddressBytes()[3];
            Mac = new byte[] { 0x02, 0x00, 0x58, 0x50, 0x00, last };
            byte[] r0 = Records[0];
            address.GetAddressBytes().CopyTo(r0, 4);
            r0[10] = 8;                                         // host bits: 255.255.255.0
            r0[20] = 0x4C; r0[21] = 2; r0[32] = 0xC5;           // channel 1: interface mode, 9600 baud, connect mode
            r0[24] = 0x11; r0[25] = 0x27;                       // device port 10001, low byte first
            r0[26] = 0x58; r0[27] = 0x1B;                       // server port 7000
            Mac.CopyTo(Records[4], 8);
            Encoding.ASCII.GetBytes(name).CopyTo(Records[4], 37); // OEM string 1: the device name
        }

        public string Name => Encoding.ASCII.GetString(Records[4], 37, 31).TrimEnd('\0');
        public IPAddress ServerIp => new IPAddress(Records[0].Skip(28).Take(4).ToArray());
        public int ServerPort => Records[0][26] | Records[0][27] << 8;

        /// <summary>The 30-byte search reply.</summary>
        internal byte[] SearchReply()
        {
            byte[] reply = new byte[30];
            reply[3] = 0xF7;
            reply[6] = 0x06; reply[7] = 0x05;                   // firmware version 06.05
            Mac.CopyTo(reply, 24);
            return reply;
        }
    }

    /// <summary>
    /// The modules on one "LAN" and the discovery address that stands for its broadcast address.
    /// </summary>
    public class XPortLan : IDisposable
    {
        public const int Port = 30718;
        readonly IPAddress discovery;
        readonly Socket discoverySocket;
        volatile bool stopped;

        public List<XPortModule> Modules { get; } = new List<XPortModule>();

        public XPortLan(IPAddress discovery, params IPAddress[] addresses)
        {
            this.discovery = discovery;
            string[] names = { "IP-Reader (125kHz)", "MLR Gateway", "E-Direct" };
            for (int i = 0; i < addresses.Length; i++)
                Modules.Add(new XPortModule(addresses[i], names[i % names.Length]));
            discoverySocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            discoverySocket.Bind(new IPEndPoint(discovery, Port));
            Listen();
            foreach (XPortModule module in Modules)
                Open(module);
        }

        static void Log(string text) => Console.WriteLine("XPortDevice: " + text);

        void Open(XPortModule module)
        {
            module.Udp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            module.Udp.Bind(new IPEndPoint(module.Address, Port));
            module.Tcp = new TcpListener(module.Address, Port);
            module.Tcp.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            module.Tcp.Start();
            TcpListener listener = module.Tcp;
            Start(() =>
            {
                while (!stopped)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    Start(() => Serve(module, client));
                }
            });
            Log($"module {module.Name} at {module.Address}, MAC {BitConverter.ToString(module.Mac)}");
        }

        void Close(XPortModule module)
        {
            module.Tcp.Stop();
            module.Udp.Close();
        }

        static void Start(ThreadStart body) => new Thread(body) { IsBackground = true }.Start();

        /// <summary>Search queries: every module answers, from its own address.</summary>
        void Listen()
        {
            Start(() =>
            {
                byte[] query = new byte[64];
                while (!stopped)
                {
                    EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                    int length;
                    try { length = discoverySocket.ReceiveFrom(query, ref sender); }
                    catch (Exception) { return; }
                    if (length != 4 || query[0] != 0 || query[1] != 1 || query[2] != 0 || query[3] != 0xF6)
                        continue;
                    foreach (XPortModule module in Modules.ToArray())
                    {
                        try { module.Udp.SendTo(module.SearchReply(), sender); }
                        catch (Exception e) { Log("search reply failed: " + e.Message); }
                    }
                    Log($"search from {sender} answered");
                }
            });
        }

        static bool Read(NetworkStream stream, byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int n = stream.Read(buffer, offset, count);
                if (n == 0)
                    return false;
                offset += n;
                count -= n;
            }
            return true;
        }

        void Serve(XPortModule module, TcpClient client)
        {
            client.NoDelay = true;
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                byte[] header = new byte[4];
                try
                {
                    while (!stopped && Read(stream, header, 0, 4))
                    {
                        byte code = header[3];
                        int record = Array.IndexOf(new byte[] { 0xE0, 0, 0xE2, 0xE3, 0xE4 }, code);
                        int written = Array.IndexOf(new byte[] { 0xFD, 0xC1, 0xC2, 0xC3, 0xC4 }, code);
                        if (header[1] == 1 && record >= 0)
                        {
                            byte[] image = (byte[])module.Records[record].Clone();
                            image[0] = 0; image[1] = 1; image[2] = 0; image[3] = (byte)(0xD0 + record);
                            stream.Write(image, 0, image.Length);
                            Log($"{module.Address}: record {record} read");
                        }
                        else if (header[1] == 1 && written >= 0)
                        {
                            byte[] image = new byte[module.Records[written].Length];
                            header.CopyTo(image, 0);
                            if (!Read(stream, image, 4, image.Length - 4))
                                return;
                            image.CopyTo(module.Records[written], 0);
                            byte ack = written == 0 ? (byte)0xFB : (byte)(0xB0 + written);
                            stream.Write(new byte[] { 0, 1, 0, ack }, 0, 4);
                            Log($"{module.Address}: record {written} written");
                        }
                        else if (header[1] == 0 && code == 0xFC)
                        {
                            byte[] reset = new byte[16];
                            if (!Read(stream, reset, 0, 16))
                                return;
                            if (Encoding.ASCII.GetString(reset, 0, 8) == "IP-SETUP" && reset[10] == module.Mac[4] && reset[11] == module.Mac[5])
                                Reset(module, new IPAddress(reset.Skip(12).Take(4).ToArray()));
                        }
                        else
                            Log($"{module.Address}: unknown command {BitConverter.ToString(header)}");
                    }
                }
                catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException)
                {
                }
            }
        }

        /// <summary>The module restarts at its new address, when that is a free loopback address.</summary>
        void Reset(XPortModule module, IPAddress address)
        {
            lock (Modules)
            {
                if (address.Equals(module.Address))
                {
                    Log($"{module.Address}: reset");
                    return;
                }
                if (!IPAddress.IsLoopback(address) || address.Equals(discovery) || Modules.Any(m => m.Address.Equals(address)))
                {
                    Log($"{module.Address}: reset to {address} refused, the stand-in keeps to free loopback addresses");
                    return;
                }
                Log($"{module.Address}: reset, now at {address}");
                Close(module);
                module.Address = address;
                Open(module);
            }
        }

        public void Dispose()
        {
            stopped = true;
            discoverySocket.Close();
            foreach (XPortModule module in Modules)
                Close(module);
        }

        static void Main(string[] args)
        {
            IPAddress[] addresses = (args.Length > 0 ? args : new[] { "127.0.0.2", "127.0.0.3", "127.0.0.4" }).Select(IPAddress.Parse).ToArray();
            if (addresses.Length == 1)
                addresses = new[] { addresses[0], IPAddress.Parse("127.0.0.3"), IPAddress.Parse("127.0.0.4") };
            new XPortLan(addresses[0], addresses.Skip(1).ToArray());
            Log($"search queries at {addresses[0]}:{Port}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
