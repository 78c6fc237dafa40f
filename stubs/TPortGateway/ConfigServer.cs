// Stand-in for a TPort's configuration server on TCP 6000.
// - Firmware below 3 (TPortRecordsBL): login 02 "tport8082" 03, answered 02 06 03; then GET
//   (02 "GET" 03) is answered with the record, PUT (02 "PUT" 03) with 02 06 03, and the record
//   that follows is kept. The record's first 12 bytes start as the IP configuration, which a
//   broadcast set writes there too.
// - Firmware 3 and above (UdsClientTCP): raw UDS bytes, one request per read, served from
//   UdsServices. ReadDataByIdentifier (22 id-high id-low) answers 62 id-high id-low data from
//   Identifiers, an unknown identifier 7F 22 31. 0x011E is the remote server IP address (ASCII,
//   40 bytes), 0x0121 the remote server port (2 bytes, high byte first).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace TPortGateway
{
    public partial class Gateway
    {
        private static readonly byte[] Login = { 0x02, 0x74, 0x70, 0x6F, 0x72, 0x74, 0x38, 0x30, 0x38, 0x32, 0x03 };
        private static readonly byte[] Ack = { 0x02, 0x06, 0x03 };
        private static readonly byte[] Get = { 0x02, 0x47, 0x45, 0x54, 0x03 };
        private static readonly byte[] Put = { 0x02, 0x50, 0x55, 0x54, 0x03 };

        /// <summary>
        /// Record offsets: 12 remote IP A, 24 remote port A, 30-33 start/end character "0203",
        /// 38/39/42/45/46 flags as ASCII digits, 43 configuration port 6000, 49 telnet server flag,
        /// 50 bootloader byte, 51 TPort server port 10001; numbers high byte first.
        /// </summary>
        private void setRemoteServer(IPAddress ip, int port)
        {
            Record = new byte[53];
            setRecordAddresses();
            ip.GetAddressBytes().CopyTo(Record, 12);
            Record[24] = (byte)(port >> 8);
            Record[25] = (byte)port;
            Encoding.ASCII.GetBytes("0203").CopyTo(Record, 30);
            Record[38] = Record[39] = Record[42] = Record[45] = Record[49] = (byte)'0';
            Record[46] = (byte)'1';
            Record[43] = 6000 >> 8;
            Record[44] = 6000 & 0xFF;
            Record[51] = 10001 >> 8;
            Record[52] = 10001 & 0xFF;

            byte[] text = new byte[40];
            Encoding.ASCII.GetBytes(ip.ToString()).CopyTo(text, 0);
            Identifiers[0x011E] = text;
            Identifiers[0x0121] = new byte[] { (byte)(port >> 8), (byte)port };
        }

        /// <summary>
        /// Record offsets 0, 4, 8: IP address, subnet mask, gateway.
        /// </summary>
        private void setRecordAddresses()
        {
            Ip.GetAddressBytes().Concat(SubnetMask.GetAddressBytes()).Concat(GatewayAddress.GetAddressBytes()).ToArray().CopyTo(Record, 0);
        }

        private void serveConfig(NetworkStream stream)
        {
            if (FirmwareBelow3)
            {
                serveRecords(stream);
            }
            else
            {
                serveUds(stream);
            }
        }

        private void serveRecords(NetworkStream stream)
        {
            bool loggedIn = false;
            List<byte> putRecord = null;
            byte[] request;
            while ((request = read(stream)) != null)
            {
                if (putRecord != null)
                {
                    putRecord.AddRange(request);
                    if (putRecord.Count >= Record.Length)
                    {
                        Record = putRecord.ToArray();
                        putRecord = null;
                    }
                }
                else if (request.SequenceEqual(Login))
                {
                    loggedIn = true;
                    write(stream, Ack);
                }
                else if (loggedIn && request.SequenceEqual(Get))
                {
                    write(stream, Record);
                }
                else if (loggedIn && request.SequenceEqual(Put))
                {
                    write(stream, Ack);
                    putRecord = new List<byte>();
                }
            }
        }

        private void serveUds(NetworkStream stream)
        {
            byte[] request;
            while ((request = read(stream)) != null)
            {
                Func<byte[], byte[]> service;
                byte[] response = UdsServices.TryGetValue(request[0], out service) ? service(request) : new byte[] { 0x7F, request[0], 0x11 };
                if (response != null)
                {
                    write(stream, response);
                }
            }
        }

        private byte[] readDataByIdentifier(byte[] request)
        {
            byte[] data;
            if (Identifiers.TryGetValue((request[1] << 8) | request[2], out data))
            {
                return new byte[] { 0x62, request[1], request[2] }.Concat(data).ToArray();
            }
            return new byte[] { 0x7F, 0x22, 0x31 };
        }
    }
}
