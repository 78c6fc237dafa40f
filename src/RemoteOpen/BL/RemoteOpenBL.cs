using System.Text;
using RemoteOpen.BL.Contracts.Exceptions;
using RemoteOpen.BL.Contracts.Interfaces;
using Velnovo.CommunicationComponents;

namespace RemoteOpen.BL
{
    /// <summary>
    /// Remote open of the lock on the USB port. The authentication is the 4 bytes the remote-open
    /// telegram carries: the password's UTF-8 bytes folded into them by XOR, so the empty password
    /// gives zero, the authentication as delivered.
    /// </summary>
    public class RemoteOpenBL : IRemoteOpenBL
    {
        /// <summary>
        /// Zylinder ID (device signature), remote open signature, then remote open with the
        /// password's authentication as old and new one.
        /// </summary>
        public void RemoteOpen(USBDeviceService UsbDeviceSVC, string Password)
        {
            if (UsbDeviceSVC.ReadDeviceUID(out TransmitData response, out byte[] deviceSignature, out int deviceIdentifier, out byte[] deviceId) != DataReceivedStatus.Completed)
                throw new ZylinderIdRequestException();
            byte[] authentication = GetRemoteOpenAuthentication(Password);
            UsbDeviceSVC.GetRemoteOpenSignature(deviceSignature, out byte[] remoteOpenSignature);
            if (remoteOpenSignature == null || UsbDeviceSVC.RemoteOpen(0x01, remoteOpenSignature, authentication, authentication, deviceSignature, out bool handleIsOpen) != DataReceivedStatus.Completed || !handleIsOpen)
                throw new RemoteOpenAuthException();
        }

        public byte[] GetRemoteOpenAuthentication(string Password)
        {
            byte[] authentication = new byte[4];
            byte[] password = Encoding.UTF8.GetBytes(Password);
            for (int i = 0; i < password.Length; i++)
                authentication[i % 4] ^= password[i];
            return authentication;
        }
    }
}
