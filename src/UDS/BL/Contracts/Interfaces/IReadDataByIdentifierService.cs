namespace UDS.BL.Contracts.Interfaces
{
    public interface IReadDataByIdentifierService
    {
        byte[] RequestReadDataByIdentifier(int Identifier);
        /// <summary>
        /// Each parse call is given the same identifier as its request.
        /// </summary>
        byte[] ParseResponseReadDataByIdentifier(int Identifier, byte[] Response);
    }
}
