using System.Collections.Generic;

namespace Utils.BL.Contracts
{
    /// <summary>
    /// Common checks and conversions for network settings and hex text.
    /// </summary>
    public interface ICommonsBL
    {
        List<byte> GetHexValues(string HexString);
        bool IsValidIPAddress(string IPAddress);
        bool IsValidSubnetMask(string SubnetMask);
    }
}
