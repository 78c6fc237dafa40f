using System;
using System.Collections.Generic;
using Utils.BL.Contracts;

namespace Utils.BL
{
    public class CommonsBL : ICommonsBL
    {
        public List<byte> GetHexValues(string HexString)
        {
            return new HexEncodingService().GetHexValues(HexString);
        }

        /// <summary>
        /// Dotted IPv4 address: four decimal parts from 0 to 255.
        /// </summary>
        public bool IsValidIPAddress(string IPAddress)
        {
            string[] parts = IPAddress.Split('.');
            byte part;
            return parts.Length == 4 && Array.TrueForAll(parts, p => p.Length <= 3 && byte.TryParse(p, System.Globalization.NumberStyles.None, null, out part));
        }

        /// <summary>
        /// A valid address whose set bits all come before its clear bits, such as 255.255.252.0;
        /// 0.0.0.0 is no mask.
        /// </summary>
        public bool IsValidSubnetMask(string SubnetMask)
        {
            if (!IsValidIPAddress(SubnetMask))
            {
                return false;
            }
            uint mask = 0;
            foreach (string part in SubnetMask.Split('.'))
            {
                mask = (mask << 8) | byte.Parse(part);
            }
            uint hostBits = ~mask;
            return mask != 0 && (hostBits & (hostBits + 1)) == 0;
        }
    }
}
