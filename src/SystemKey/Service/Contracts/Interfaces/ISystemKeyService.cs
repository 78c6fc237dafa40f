namespace SystemKey.Service.Contracts.Interfaces
{
    /// <summary>
    /// AES-128 on one 16-byte block with the system key currently configured.
    /// </summary>
    public interface ISystemKeyService
    {
        byte[] EncryptWithSystemKey(byte[] Plain);
        byte[] DecryptWithSystemKey(byte[] Encrypted);
    }
}
