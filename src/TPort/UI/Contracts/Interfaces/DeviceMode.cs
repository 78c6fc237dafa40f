namespace TPort.UI.Contracts.Interfaces
{
    /// <summary>
    /// Operating mode of a device; the value is the index of the mode in the device settings.
    /// </summary>
    public enum DeviceMode
    {
        Online = 0,
        OfflineBusMode = 1
    }
}
