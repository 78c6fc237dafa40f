namespace UDS.BL.Contracts.Interfaces
{
    public interface IWriteDataByIdentifierService
    {
        byte[] RequestWriteDataByIdentifier(int Identifier, byte[] Data);
        /// <summary>
        /// Each parse call is given the same identifier as its request.
        /// </summary>
        bool ParseResponseWriteDataByIdentifier(int Identifier, byte[] Response);
    }
}
