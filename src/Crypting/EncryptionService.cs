/*
 * Passes AES and Triple DES requests to injected cipher services. The AES methods load the key
 * into the shared AES service before a single cipher call. The Triple DES methods pass straight
 * through and get a new output array back by reference.
 */
using Crypting.Contracts.Interfaces;

namespace Crypting
{
    public class EncryptionService : IEncryptionService
    {
        private readonly IAesService _aesService;
        private readonly ITDesService _tDesService;

        public EncryptionService(
            IAesService blAes,
            ITDesService blTDes)
        {
            _aesService = blAes;
            _tDesService = blTDes;
        }

        public void Aes128Decryption(byte[] Encrypted, byte[] Plain, byte[] Key)
        {
            // Setting the key first means each call uses its own Key rather than one left on the
            // shared service by an earlier call.
            _aesService.InitCipher(Key);
            _aesService.InvCipher(Encrypted, Plain);
        }

        public void Aes128Encryption(byte[] Plain, byte[] Encrypted, byte[] Key)
        {
            _aesService.InitCipher(Key);
            _aesService.Cipher(Plain, Encrypted);
        }

        public void TDesDecryption(byte[] Encrypted, ref byte[] Plain, byte[] Key)
        {
            _tDesService.TDesDecryption(Encrypted, ref Plain, Key);
        }

        public void TDesEncryption(byte[] Plain, ref byte[] Encrypted, byte[] Key)
        {
            _tDesService.TDesEncryption(Plain, ref Encrypted, Key);
        }
    }
}
