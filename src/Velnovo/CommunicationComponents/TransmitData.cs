using System.Net;

namespace Velnovo.CommunicationComponents
{
    /// <summary>
    /// A block of data sent to or received from a device; Endpoint names the network peer
    /// (null on serial and USB links).
    /// </summary>
    public class TransmitData
    {
        /// <summary> The payload </summary>
        public byte[] Data { get; set; }

        /// <summary> Network peer the data came from </summary>
        public IPEndPoint Endpoint { get; set; }
    }
}
