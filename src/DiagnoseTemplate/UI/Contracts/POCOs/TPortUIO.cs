/*
 * Connection settings: address text, port number and IPv6 flag, sent with LoadUIEvent.
 */
namespace DiagnoseTemplate.UI.Contracts.POCOs
{
	public class TPortUIO
	{
        public string IpAddress { get; set; }
        public int Port { get; set; }
        public bool UseIPv6 { get; set; }
    }
}
