/*
 * Holds a DataTX exchange: byte-sized command, length, timeout and option, the raw RS485_Telegram
 * bytes, and an int Satznummer.
 */
namespace TeldeDor.BL.Contracts.POCOs
{
    public class DataTXRequestDataBLO
    {
        public byte Command { get; set; }
        public byte TelegramLength { get; set; }
        public byte Timeout { get; set; }
        public byte[] RS485_Telegram { get; set; }
        public int Satznummer { get; set; }
        public byte Option { get; set; }
    }
}
