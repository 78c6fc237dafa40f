/*
 * Declares AES-128 encryption and decryption, with the key passed on each call.
 */
namespace Crypting.Contracts.Interfaces
{
    public interface IEncryptionService
    {
        void Aes128Decryption(byte[] Encrypted, byte[] Plain, byte[] Key);
        void Aes128Encryption(byte[] Plain, byte[] Encrypted, byte[] Key);
    }
}
