/*
 * Carries the address, port and IPv6 flag passed with LoadEvent.
 */
namespace TPortRecords.UI.Contracts.POCOs
{
    public class TPortUIO
    {
        public string IpAddress { get; set; }
        public int Port { get; set; }
        public bool UseIPv6 { get; set; }
    }
}
