/*
 * Holds the parsed mode reply for one device. This covers repeat and timing settings,
 * anti-collision and radio diagnosis values, channel and relay status, and the identity fields
 * SerialNumber, Manufacturer, DeviceIdentification, Uid and BlockNumber. GetWakeRequest takes this
 * object back as its input.
 */
namespace TeldeDor.BL.Contracts.POCOs
{
    public class ModeRequestDataBLO
    {
        public int Repeat { get; set; }
        public int ReceiveTimeout { get; set; }
        public bool BootloaderStart { get; set; }
        public int HeartbeatTime { get; set; }
        public int AntiCollision { get; set; }
        public int MaxAntiCollisionTime { get; set; }
        public int RadioDiagnosisMode { get; set; }
        public int ThresholdForErrorLED { get; set; }
        public int RadioChannel { get; set; }
        public int RelayStatus { get; set; }
        public int SerialNumber { get; set; }
        public int Manufacturer { get; set; }
        public int DeviceIdentification { get; set; }
        public int Uid { get; set; }
        public string SoftwareVerison { get; set; }
        public int BlockNumber { get; set; }
        public string Description { get; set; }

    }
}
