// Stand-in for the TPort broadcast protocol (UDP 7777, ASCII text; see TPortBroadcastService):
// requests are 8 token characters, 2 command characters, then the fields (IPv4 addresses as 8 hex
// digits, the MAC as 12). Every gateway hears the broadcast address; one that is addressed (its
// MAC and its latest token) answers from its own address to the sender.
// - Search "466F7449FF": a new token; firmware below 3 answers with the 52-character frame
//   (token, FF or B0, IP, subnet mask, gateway, DHCP "30", MAC, firmware), firmware 3 and above
//   with the 26-character frame (token, FF or B0, MAC, firmware).
// - 04 + MAC (firmware 3 and above): the 52-character frame with command 04.
// - 01 + IP + subnet mask + gateway + MAC: keeps them (also in the record), moves to the new IP
//   address and answers with the 52-character frame with command 01.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TPortGateway
{
    public partial class Gateway
    {
        private static UdpClient _broadcastListener;
        private string _token = newToken();

        /// <summary>
        /// Other listeners on the same broadcast address (another stand-in) still hear it.
        /// </summary>
        public static void StartBroadcastListener(IPAddress address, List<Gateway> gateways)
        {
            UdpClient udp = new UdpClient { ExclusiveAddressUse = false };
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Client.Bind(new IPEndPoint(address, 7777));
            _broadcastListener = udp;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        IPEndPoint sender = null;
                        string frame = Encoding.ASCII.GetString(udp.Receive(ref sender));
                        gateways.ForEach(g => g.answer(frame, sender));
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public static void StopBroadcastListener()
        {
            _broadcastListener.Close();
        }

        private void answer(string frame, IPEndPoint sender)
        {
            Interlocked.Increment(ref Requests);
            string command = frame.Length >= 10 ? frame.Substring(8, 2) : string.Empty;
            string searchCommand = Active ? "B0" : "FF";
            if (frame.Length == 10 && command == "FF")
            {
                _token = newToken();
                reply(FirmwareBelow3 ? configurationFrame(searchCommand) : _token + searchCommand + Mac + Firmware, sender);
            }
            else if (frame.Length == 22 && command == "04" && isAddressed(frame, 10) && !FirmwareBelow3)
            {
                reply(configurationFrame(command), sender);
            }
            else if (frame.Length == 46 && command == "01" && isAddressed(frame, 34))
            {
                SubnetMask = hexToIP(frame.Substring(18, 8));
                GatewayAddress = hexToIP(frame.Substring(26, 8));
                IPAddress ip = hexToIP(frame.Substring(10, 8));
                if (!ip.Equals(Ip) || FactoryNew)
                {
                    MoveTo(ip);
                }
                setRecordAddresses();
                reply(configurationFrame(command), sender);
            }
        }

        private bool isAddressed(string frame, int macPosition)
        {
            return frame.Substring(0, 8) == _token && frame.Substring(macPosition, 12) == Mac;
        }

        private string configurationFrame(string command)
        {
            return _token + command + ipToHex(Ip) + ipToHex(SubnetMask) + ipToHex(GatewayAddress) + "30" + Mac + Firmware;
        }

        private void reply(string frame, IPEndPoint sender)
        {
            byte[] data = Encoding.ASCII.GetBytes(frame);
            _udp.Send(data, data.Length, sender);
        }

        private static string newToken()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
        }

        private static string ipToHex(IPAddress ip)
        {
            return string.Concat(ip.GetAddressBytes().Select(b => b.ToString("X2")));
        }

        private static IPAddress hexToIP(string hex)
        {
            return new IPAddress(Enumerable.Range(0, 4).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray());
        }
    }
}
