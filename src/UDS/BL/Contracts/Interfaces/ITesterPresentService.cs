namespace UDS.BL.Contracts.Interfaces
{
    public interface ITesterPresentService
    {
        byte[] RequestTesterPresent();
        bool ParseResponseTesterPresent(byte[] Response);
    }
}
