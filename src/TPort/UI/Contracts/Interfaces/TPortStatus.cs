/*
 * Enumerates the status values held in TPortInfoUIO.Status; NONE is the default value 0.
 */
namespace TPort.UI.Contracts.Interfaces
{
    public enum TPortStatus
    {
        NONE,
        ONLINE,
        BOOTLOADER,
        NEW,
        NOTREACHABLE,
        Active,
        NotActive,
        Disconnected,
        Connected,
        ServerConnected,
        Connecting,
        Error
    }
}
