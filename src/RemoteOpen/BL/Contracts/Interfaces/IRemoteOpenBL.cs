namespace RemoteOpen.BL.Contracts.Interfaces
{
    using Velnovo.CommunicationComponents;

    /// <summary>
    /// Opening needs a connected USB device service; the authentication bytes are derived from the
    /// password alone.
    /// </summary>
    public interface IRemoteOpenBL
    {
        /// <summary>
        /// Calls the set of function required to execute the Remote Open IO function sequence.
        /// </summary>
        void RemoteOpen(USBDeviceService UsbDeviceSVC, string Password);

        /// <summary>
        /// Get the expected remote Open authentication string.
        /// </summary>
        byte[] GetRemoteOpenAuthentication(string Password);
    }
}
