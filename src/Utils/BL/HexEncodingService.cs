using System;
using System.Collections.Generic;
using Utils.BL.Contracts;

namespace Utils.BL
{
    public class HexEncodingService : IHexEncodingService
    {
        /// <summary>
        /// Two hex digits per byte, with or without colons: "0A:1B" and "0a1b" give {0x0A, 0x1B}.
        /// </summary>
        public List<byte> GetHexValues(string HexString)
        {
            string hex = HexString.Replace(":", "");
            List<byte> values = new List<byte>();
            for (int i = 0; i < hex.Length; i += 2)
            {
                values.Add(Convert.ToByte(hex.Substring(i, 2), 16));
            }
            return values;
        }

        /// <summary>
        /// The bytes as hex text: {0x0A, 0x1B} gives "0A1B".
        /// </summary>
        public string GetAsciiString(List<byte> HexValues)
        {
            return BitConverter.ToString(HexValues.ToArray()).Replace("-", "");
        }
    }
}
