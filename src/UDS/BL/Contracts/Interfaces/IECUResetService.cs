namespace UDS.BL.Contracts.Interfaces
{
    public interface IECUResetService
    {
        byte[] RequestECUReset(byte ResetType);
        /// <summary>
        /// Each parse call is given the same reset type as its request.
        /// </summary>
        bool ParseResponseECUReset(byte ResetType, byte[] Response);
    }
}
