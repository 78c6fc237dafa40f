/*
 * Parses a text IP address and asks the injected data-access object whether that host is
 * reachable.
 */
using System.Net;
using TPort.BL.Contracts.Interfaces;
using TPort.DA.Contracts.Interfaces;

namespace TPort.BL
{
    public class TPortUtilsBL : ITPortUtilsBL
    {
        private readonly ITPortUtilsDA _daTPortUtils;
        public TPortUtilsBL(ITPortUtilsDA daTPortUtils)
        {
            _daTPortUtils = daTPortUtils;
        }

        public bool IsTPortReachable(string strIPAddress)
        {
            // Parse throws on null or malformed text, so the data layer is never called then.
            return _daTPortUtils.IsTPortReachable(IPAddress.Parse(strIPAddress));
        }
    }
}
