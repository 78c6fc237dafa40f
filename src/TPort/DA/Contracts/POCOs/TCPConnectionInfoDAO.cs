/*
 * Holds a TCP endpoint: the address as text and the port.
 */
using System;

namespace TPort.DA.Contracts.POCOs
{
    public class TCPConnectionInfoDAO
    {
        public String IPAddress { get; set; }
        public Int32 Port { get; set; }
    }
}
