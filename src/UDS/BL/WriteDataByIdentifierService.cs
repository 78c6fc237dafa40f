/*
 * Encodes a write-by-identifier request and confirms that the ECU acknowledged the same
 * identifier.
 */
using System.Collections.Generic;
using UDS.BL.Contracts.Interfaces;

namespace UDS.BL
{
    public class WriteDataByIdentifierService : IWriteDataByIdentifierService
    {
        private const byte UDS_SID_WRITE_DATA_BY_IDENTIFIER = 0x2E;
        public byte[] RequestWriteDataByIdentifier(int Identifier, byte[] Data)
        {
            List<byte> request = new List<byte>();

            request.Add(UDS_SID_WRITE_DATA_BY_IDENTIFIER);
            // Identifier is written big-endian with only its low 16 bits used: 0x0101 with data AA
            // BB gives 2E 01 01 AA BB.
            request.Add((byte)(Identifier >> 8));
            request.Add((byte)Identifier);
            request.AddRange(Data);
            return request.ToArray();
        }

        public bool ParseResponseWriteDataByIdentifier(int Identifier, byte[] Response)
        {
            bool status = false;
            // Response needs at least three bytes; 6E followed by the echoed identifier gives
            // true, and any other reply, including a negative one, gives false.
            if (Response[0] == (UDS_SID_WRITE_DATA_BY_IDENTIFIER + 0x40) && Response[1] == (byte)(Identifier >> 8) && Response[2] == (byte)Identifier)
            {
                status = true;
            }
            return status;
        }
    }
}
