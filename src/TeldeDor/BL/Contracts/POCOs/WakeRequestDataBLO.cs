/*
 * Reply returned by GetWakeRequestResponse. It matches Wake2RequestDataBLO except that Option and
 * Info replace WakeUpSource, and it keeps the TcpDataTelegram header, identity and version fields,
 * DateTime and radio signature.
 */
using System;

namespace TeldeDor.BL.Contracts.POCOs
{
    public class WakeRequestDataBLO
    {
        public TcpDataTelegramBLO TcpDataTelegram { get; set; }
        public int TelegramType { get; set; }
        public int Option { get; set; }
        public int Info { get; set; }
        public int SerialNumber { get; set; }
        public string SoftwareVersion { get; set; }
        public int DeviceIdentifier { get; set; }
        public DateTime DateTime { get; set; }
        public int RadioAESSignature { get; set; }
    }
}
