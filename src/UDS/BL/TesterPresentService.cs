/*
 * Builds the tester present request 3E 00 and treats any reply whose first byte is 0x7E as
 * positive, without looking at further bytes.
 */
using UDS.BL.Contracts.Interfaces;

namespace UDS.BL
{
    public class TesterPresentService : ITesterPresentService
    {
        private const byte UDS_SID_TESTER_PRESENT = 0x3E;
        public bool ParseResponseTesterPresent(byte[] Response)
        {
            bool status = false;
            if (Response[0] == (UDS_SID_TESTER_PRESENT + 0x40))
            {
                status = true;
            }
            return status;
        }

        public byte[] RequestTesterPresent()
        {
            return new byte[] { UDS_SID_TESTER_PRESENT , 0x00 };
        }
    }
}
