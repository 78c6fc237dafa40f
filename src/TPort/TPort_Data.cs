/*
 * Data holders for the broadcast exchange: a device's identity, its reported and wanted network
 * settings, a received payload with its sender, and a bound UDP client with its receive flag.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Velnovo.Devices;

namespace TPort
{
    public class TPortData
    {
        /// <summary>
        /// IsDirectReachable starts as true for each new instance.
        /// </summary>
        private Boolean m_isDirectReachable = true;

        /// <summary>
        /// Each instance gets its own TPort_Record and Devices objects, so both are non-null right
        /// after construction.
        /// </summary>
        public TPortData()
        {
            TPortRecord = new TPort_Record();
            device = new Devices();
        }

        public String curIPAddress { get; set; }
        public String RandomNum { get; set; }
        public String MacAddress { get; set; }
        public String TPortSWVersion { get; set; }
        /// <summary>
        /// Command code from the last reply merged into this object; the retry loops reset it to
        /// empty and poll it.
        /// </summary>
        public String Command { get; set; }
        public String UsedDHCP { get; set; }
        public String UsedIPAddress { get; set; }
        public String UsedSubnetMask { get; set; }
        public String UsedGateway { get; set; }
        /// <summary>
        /// Wanted gateway that the send methods read; UsedGateway holds the gateway the device last
        /// reported.
        /// </summary>
        public String NeededGateway { get; set; }
        public String oldGateway { get; set; }
        public Boolean IsDirectReachable { get { return m_isDirectReachable; } set { m_isDirectReachable = value; } }
        public Boolean haveRecords { get; set; }
        public Boolean haveDeviceData { get; set; }
        public TPort_Record TPortRecord { get; set; }
        public Devices device { get; set; }
        public bool IsRedirected { get; set; }        
        public string LastStatus { get; set; }
    }

    public class IPData
    {
        public string IpAddr { get; set; }
        /// <summary>
        /// ASCII text whose fields the parsers read by character position.
        /// </summary>
        public string Data { get; set; }
    }

    public class UdpState
    {
        public IPEndPoint ipEndPoint;
        public UdpClient udpClient;
        public bool DATA_RECEIVED;

        /// <summary>
        /// The client binds in the constructor, so a port already in use throws here rather than on
        /// the first send.
        /// </summary>
        public UdpState(IPAddress ipAddr, int port)
        {
            this.ipEndPoint = new IPEndPoint(ipAddr, port);
            this.udpClient = new UdpClient(this.ipEndPoint);
            this.DATA_RECEIVED = false;
        }
    }
}
