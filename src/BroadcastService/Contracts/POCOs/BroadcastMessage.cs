/*
 * Pairs a raw byte payload with an IP address for broadcast traffic.
 */
namespace BroadcastService.Contracts.POCOs
{
    public class BroadcastMessage
    {
        public System.Net.IPAddress IPAddress { get; set; }
        public byte[] Message { get; set; }
    }
}
