/*
 * Declares TDes encryption and decryption with a per-call key; the output array is passed by ref.
 */
namespace Crypting.Contracts.Interfaces
{
    public interface ITDesService
    {
        void TDesDecryption(byte[] Encrypted, ref byte[] Plain, byte[] Key);
        void TDesEncryption(byte[] Plain, ref byte[] Encrypted, byte[] Key);
    }
}
