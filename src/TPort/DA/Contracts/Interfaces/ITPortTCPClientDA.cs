/*
 * Contract for a TCP client that is started with connection info, sends bytes and raises received
 * bytes as an event.
 */
using System;
using TPort.DA.Contracts.POCOs;

namespace TPort.DA.Contracts.Interfaces
{
    public interface ITPortTCPClientDA
    {
        event EventHandler<Byte[]> DataReceive;
        void StartTcpClientThread(TCPConnectionInfoDAO tcpConnectionInfo);
        void Send(Byte[] message);
        void StopTcpClientThread();
    }
}
