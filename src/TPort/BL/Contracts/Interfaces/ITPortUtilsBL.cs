/*
 * Declares one reachability check for a device at an address string.
 */
namespace TPort.BL.Contracts.Interfaces
{
    public interface ITPortUtilsBL
    {
        bool IsTPortReachable(string IPAddress);
    }
}
