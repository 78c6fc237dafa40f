/*
 * Shared as TcpDataTelegram by both wake reply types: command, error code, Uid, Manufacturer,
 * BlockNumber, a repeat count and two run times, all held as ints.
 */
namespace TeldeDor.BL.Contracts.POCOs
{
    public class TcpDataTelegramBLO
    {
        public int Command { get; set; }
        public int ErrorCode { get; set; }
        public int Uid { get; set; }
        public int Manufacturer { get; set; }
        public int RepeatCount { get; set; }
        public int RunTime { get; set; }
        public int RadioRunTime { get; set; }
        public int BlockNumber { get; set; }

    }
}
