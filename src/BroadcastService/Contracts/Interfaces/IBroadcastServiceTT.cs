/*
 * Declares the broadcast service operations: starting and stopping it, sending messages,
 * collecting replies, clearing queued input, and choosing the local address.
 */
using System.Collections.Generic;

namespace BroadcastService.Contracts.Interfaces
{
    public interface IBroadcastServiceTT
    {
        void Start();
        void Stop();
        void Send(POCOs.BroadcastMessage Message);
        List<POCOs.BroadcastMessage> GetResponses();
        void FlushReceiveQueue();
        void SetLocalIPAddress(System.Net.IPAddress IpAddress);
    }
}
