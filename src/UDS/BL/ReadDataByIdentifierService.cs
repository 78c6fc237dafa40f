/*
 * Encodes a read-by-identifier request and pulls the data record out of its positive reply; the
 * client sends the request and hands the received bytes back here.
 */
using System.Linq;
using UDS.BL.Contracts.Interfaces;

namespace UDS.BL
{
    public class ReadDataByIdentifierService : IReadDataByIdentifierService
    {
        private const byte UDS_SID_READ_DATA_BY_IDENTIFIER = 0x22;
        public byte[] RequestReadDataByIdentifier(int Identifier) 
        {
            // Identifier is split big-endian and only its low 16 bits are used: 0xF190 gives 22 F1
            // 90.
            return new byte[] { UDS_SID_READ_DATA_BY_IDENTIFIER, (byte)(Identifier >> 8), (byte)Identifier };
        }

        public byte[] ParseResponseReadDataByIdentifier(int Identifier, byte[] Response)
        {
            byte[] data = null;
            //Positive response: 0x62 followed by the identifier
            if (Response[0] == (UDS_SID_READ_DATA_BY_IDENTIFIER + 0x40) && Response[1] == (byte)(Identifier >> 8) && Response[2] == (byte)(Identifier))
            {
                // The record is every byte after the three header bytes; a mismatched or negative
                // reply returns null instead.
                data = Response.Skip(3).ToArray();
            }
            return data;
        }
    }
}
