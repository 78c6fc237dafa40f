/*
 * Bundles a UdpClient bound to the given local address and port with that endpoint and a
 * received-data flag, and enables broadcast on the socket at construction.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace BroadcastService.Contracts.POCOs
{
    public class UdpStateDAO
    {
        public IPEndPoint ipEndPoint;
        public UdpClient udpClient;
        public bool DATA_RECEIVED;

        public UdpStateDAO(IPAddress ipAddr, int port)
        {
            try
            {
                ipEndPoint = new IPEndPoint(ipAddr, port);
                udpClient = new UdpClient(ipEndPoint);
                Socket socket = udpClient.Client;
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                // DontRoute keeps outgoing datagrams on directly attached networks instead of
                // passing them through routing.
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontRoute, 1);
                DATA_RECEIVED = false;
            }
            catch (Exception) { throw; }
        }
    }
}
