namespace Velnovo.TAS.Crypting.Contracts.Interfaces
{
    public interface ITTCrypter
    {
        string decryptAesKey(string encryptedKey);
    }
}
