namespace Crypting.Contracts.Interfaces
{
    /// <summary>
    /// AES-128 on one 16-byte block (ECB); input and output may be the same array.
    /// </summary>
    public interface IAesService
    {
        void InitCipher(byte[] Key);
        void Cipher(byte[] Input, byte[] Output);
        void InvCipher(byte[] Input, byte[] Output);
    }
}
