/*
 * Byte-array client contract: Start takes address, port and IPv6 flag, Send and Recv carry raw
 * bytes, then Stop.
 */
namespace TcpClientService.Contracts.Interfaces
{
    public interface ITcpClientTT
    {
        byte[] Recv();
        void Send(byte[] item);
        void Start(string IpAddress, int Port, bool UseIPv6);
        void Stop();
    }
}
