/*
 * Builds the two-byte ECU reset request (0x11 plus reset type) and checks that the reply is 0x51
 * echoing the same reset type.
 */
using System.Collections.Generic;
using UDS.BL.Contracts.Interfaces;

namespace UDS.BL
{
    public class ECUResetService : IECUResetService
    {
        private const byte UDS_SID_ECU_RESET = 0x11;
        public byte[] RequestECUReset(byte ResetType)
        {
            List<byte> request = new List<byte>();

            request.Add(UDS_SID_ECU_RESET);
            request.Add(ResetType);
            return request.ToArray();

        }

        public bool ParseResponseECUReset(byte ResetType, byte[] Response)
        {
            bool status = false;
            // Response needs at least two bytes; a negative reply such as 7F 11 22 fails the first
            // test and gives false.
            if (Response[0] == (UDS_SID_ECU_RESET + 0x40) && Response[1] == ResetType)
            {
                status = true;
            }
            return status;
        }
    }
}
