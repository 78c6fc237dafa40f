namespace UDS.BL.Contracts.Interfaces
{
    /// <summary>
    /// The implementation the factory uses gets an EncryptionService built on AesService and
    /// TDesService.
    /// </summary>
    public interface ISecurityAccessService
    {
        byte[] RequestSeed(byte SecurityAccessType);
        byte[] ParseResponseSeed(byte SecurityAccessType, byte[] response);
        byte[] SendKey(byte SecurityAccessType, byte[] Key, byte[] Seed);
    }
}
