// Stand-in for one TPort gateway (see Program.cs): its network configuration, firmware, records
// and UDS identifiers, kept as they are set, and its listeners on its own loopback address.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace TPortGateway
{
    public partial class Gateway
    {
        public IPAddress Ip { get; private set; }
        public IPAddress SubnetMask { get; private set; } = IPAddress.Parse("255.0.0.0");
        public IPAddress GatewayAddress { get; private set; } = IPAddress.Parse("127.0.0.1");
        /// <summary>
        /// 12 hex digits, as in the broadcast frames.
        /// </summary>
        public string Mac { get; }
        /// <summary>
        /// 4 digits, "0207" = 2.07, as in the broadcast frames.
        /// </summary>
        public string Firmware { get; }
        /// <summary>
        /// An active gateway answers the search with command B0 instead of FF.
        /// </summary>
        public bool Active { get; }
        public Device Device { get; }
        /// <summary>
        /// A TPort as it comes from the factory: TCP 6000 and 10001 start on the first address set.
        /// </summary>
        public bool FactoryNew { get; set; }
        /// <summary>
        /// Firmware below 3: the record served on TCP 6000 (TPortRecordsBL layout, 53 bytes).
        /// </summary>
        public byte[] Record { get; private set; }
        /// <summary>
        /// Firmware 3 and above: the UDS data identifiers and their values.
        /// </summary>
        public Dictionary<int, byte[]> Identifiers { get; } = new Dictionary<int, byte[]>();
        /// <summary>
        /// UDS request (service id first) to response; a service not listed is refused (7F sid 11),
        /// a null response is not answered.
        /// </summary>
        public Dictionary<byte, Func<byte[], byte[]>> UdsServices { get; } = new Dictionary<byte, Func<byte[], byte[]>>();
        /// <summary>
        /// Device telegram (command byte first, decoded) to reply telegram; a command not listed,
        /// or a null reply, is not answered.
        /// </summary>
        public Dictionary<byte, Func<byte[], byte[]>> DeviceTelegrams { get; } = new Dictionary<byte, Func<byte[], byte[]>>();
        /// <summary>
        /// Datagrams and connections that reached this gateway.
        /// </summary>
        public int Requests;

        private UdpClient _udp;
        private List<TcpListener> _listeners = new List<TcpListener>();

        /// <summary>
        /// A file of its own adds the UDS services beyond ReadDataByIdentifier.
        /// </summary>
        partial void AddUdsServices();

        /// <summary>
        /// A file of its own adds the device telegrams beyond the mode request.
        /// </summary>
        partial void AddDeviceTelegrams();

        public Gateway(IPAddress ip, string mac, string firmware, bool active, IPAddress remoteIp, int remotePort, Device device)
        {
            Ip = ip;
            Mac = mac;
            Firmware = firmware;
            Active = active;
            Device = device;
            setRemoteServer(remoteIp, remotePort);
            UdsServices[0x22] = readDataByIdentifier;
            DeviceTelegrams[0x10] = modeRequest;
            AddUdsServices();
            AddDeviceTelegrams();
        }

        public bool FirmwareBelow3 => int.Parse(Firmware.Substring(0, 2)) < 3;

        public void Start()
        {
            _udp = new UdpClient(new IPEndPoint(Ip, 7777));
            _listeners = FactoryNew ? new List<TcpListener>() : new List<TcpListener> { listen(6000, serveConfig), listen(10001, serveDevice) };
        }

        public void Stop()
        {
            _udp.Close();
            _listeners.ForEach(l => l.Stop());
        }

        /// <summary>
        /// Connections already open stay open. At an address this machine cannot take the gateway
        /// answers broadcasts from any address and its TCP services are unreachable.
        /// </summary>
        public void MoveTo(IPAddress ip)
        {
            Stop();
            Ip = ip;
            FactoryNew = false;
            try
            {
                Start();
            }
            catch (SocketException)
            {
                _udp = new UdpClient();
            }
        }

        private TcpListener listen(int port, Action<NetworkStream> serve)
        {
            TcpListener listener = new TcpListener(Ip, port);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        Interlocked.Increment(ref Requests);
                        new Thread(() =>
                        {
                            try { using (client) serve(client.GetStream()); }
                            catch (Exception) { }
                        }) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        /// <summary>
        /// Whatever one read returns; null once the peer has closed.
        /// </summary>
        private static byte[] read(NetworkStream stream)
        {
            byte[] buffer = new byte[1024];
            int count = stream.Read(buffer, 0, buffer.Length);
            return count > 0 ? buffer.Take(count).ToArray() : null;
        }

        private static void write(NetworkStream stream, byte[] data)
        {
            stream.Write(data, 0, data.Length);
        }
    }
}
