namespace UDS.BL.Contracts.Interfaces
{
    /// <summary>
    /// UdsClientTCP, which the factory uses, takes a TCP client and five UDS services.
    /// </summary>
    public interface IUdsClient
    {
        void StartCommunication(string IpAddress, int Port, bool UseIPv6);
        void StopCommunication();
        void SecurityAccess(byte SecurityAccessType, byte[] Key);
        byte[] ReadDataByIdentifier(int Identifier);
        bool TesterPresent();
        bool WriteDataByIdentifier(int Identifier, byte[] Data);
        bool ECUReset(byte ResetType);
    }
}
