using System.Collections.Generic;

namespace Utils.BL.Contracts
{
    /// <summary>
    /// Converts between hex text ("0A1B") and bytes.
    /// </summary>
    public interface IHexEncodingService
    {
        List<byte> GetHexValues(string HexString);
        string GetAsciiString(List<byte> HexValues);
    }
}
