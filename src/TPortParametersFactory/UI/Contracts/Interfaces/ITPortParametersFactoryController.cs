/*
 * Declares a controller contract that loads a parameters UI from connection settings and a
 * software version.
 */
namespace TPortParametersFactory.UI.Contracts.Interfaces
{
    public interface ITPortParametersFactoryController
    {
        void LoadTPortParametersUI(string IpAddress, int Port, bool UseIPv6, double SoftwareVersion);
    }
}
