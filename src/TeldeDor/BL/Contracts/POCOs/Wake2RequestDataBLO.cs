/*
 * Reply type of Get_WAKE_2_Response: the shared TcpDataTelegram header plus telegram type, wake-up
 * source, serial number, software version string, device identifier, a DateTime and a radio
 * signature.
 */
using System;

namespace TeldeDor.BL.Contracts.POCOs
{
    public class Wake2RequestDataBLO
    {
        public TcpDataTelegramBLO TcpDataTelegram { get; set; }
        public int TelegramType { get; set; }
        public int WakeUpSource { get; set; }
        public int SerialNumber { get; set; }
        public string SoftwareVersion { get; set; }
        public int DeviceIdentifier { get; set; }
        public DateTime DateTime { get; set; }
        public int RadioAESSignature { get; set; }
    }


}
