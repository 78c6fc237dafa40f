// Stand-in for a device behind an XPort sending heartbeats: its XPort connects from its own address to
// the server address and port in its record 0 (the program's TT_TCP server, HeartbeatPort) and sends the
// telegram UserControlDevice.HeartbeatData reads: 8 bytes, 00 08 (not read by the program), the
// serial number (4 bytes, most significant first) and the software version (2 bytes, shown as "01.05").
// Start: mono HeartbeatSender.exe [module address [server address [port [serial [version hex [seconds]]]]]]
//        (defaults: 127.0.0.3, 127.0.0.1, 7000 (the HeartbeatPort setting), 12345678, 0105, 5); it sends
//        until it is stopped.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace HeartbeatSender
{
    public static class Heartbeat
    {
        /// <summary>Connects from the module address to the server and sends count heartbeats, one each interval.</summary>
        public static void Send(IPAddress module, IPEndPoint server, uint serial, ushort version, int count, TimeSpan interval)
        {
            using (TcpClient client = new TcpClient(new IPEndPoint(module, 0)))
            {
                client.Connect(server);
                byte[] telegram = { 0x00, 0x08, (byte)(serial >> 24), (byte)(serial >> 16), (byte)(serial >> 8), (byte)serial,
                                    (byte)(version >> 8), (byte)version };
                for (int i = 0; i < count; i++)
                {
                    if (i > 0) Thread.Sleep(interval);
                    client.GetStream().Write(telegram, 0, telegram.Length);
                    Console.WriteLine("{0} -> {1} heartbeat {2}", module, server, BitConverter.ToString(telegram));
                }
            }
        }

        public static void Main(string[] args)
        {
            IPAddress module = IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.3");
            IPEndPoint server = new IPEndPoint(IPAddress.Parse(args.Length > 1 ? args[1] : "127.0.0.1"), args.Length > 2 ? int.Parse(args[2]) : 7000);
            uint serial = args.Length > 3 ? uint.Parse(args[3]) : 12345678;
            ushort version = args.Length > 4 ? Convert.ToUInt16(args[4], 16) : (ushort)0x0105;
            int seconds = args.Length > 5 ? int.Parse(args[5]) : 5;
            Send(module, server, serial, version, int.MaxValue, TimeSpan.FromSeconds(seconds));
        }
    }
}
