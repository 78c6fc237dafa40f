/*
 * Declares starting and stopping communication with an address, port and IPv6 flag, plus reading
 * and writing one whole TPortRecordsBLO; one ReadRecords overload takes the address and port
 * itself.
 */
using TPortRecords.BL.Contracts.POCOs;

namespace TPortRecords.BL.Contracts.Interfaces
{
    public interface ITPortRecordsBL
    {
        void StartCommunication(string IpAddress, int Port, bool UseIPv6);
        void StopCommunication();
        TPortRecordsBLO ReadRecords();
        void WriteRecords(TPortRecordsBLO Records);
        TPortRecordsBLO ReadRecords(string IpAddress, int Port);
    }
}
