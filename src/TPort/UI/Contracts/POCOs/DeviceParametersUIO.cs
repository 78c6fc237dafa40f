namespace TPort.UI.Contracts.POCOs
{
    /// <summary>
    /// This UIO is used to hold the current configured values of a device in a structure but also
    /// is used for the user interface to display these values and to send changed values from
    /// the user interface back to the business logic.
    /// </summary>
    public class DeviceParametersUIO
    {
        /// <summary>
        /// the mac address of the device
        /// </summary>
        public string MacAddress { get; set; }
        /// <summary>
        /// the ip address of the device
        /// </summary>
        public string TPortIPAddress { get; set; }
        /// <summary>
        /// the unique id of the device
        /// </summary>
        public string Uid { get; set; }
        /// <summary>
        /// the serial number of the device
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// PMC3_3.3 Test mode only.
        /// The description of the device, everything above 80 charactes is removed.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// PMC3_3.3 Test mode only.
        /// the heartbeat time of the device
        /// </summary>
        public string HeartbeatTime { get; set; }
        /// <summary>
        /// the firmware version of the device
        /// </summary>
        public string FirmwareVersion { get; set; }
        /// <summary>
        /// the handle firmware version
        /// </summary>
        public string HandleFirmwareVersion { get; set; }
        /// <summary>
        /// the device mode flag: false=Test mode, true=Release mode
        /// </summary>
        public bool IsReleasMode { get; set; }
        /// <summary>
        /// the configuration of the relay of the device: lock, unlock, both, ...
        /// </summary>
        public RelayFunctionUIO RelayFunction { get; set; }
        /// <summary>
        /// the standby led on mle flag
        /// </summary>
        public bool IsMleStandbyLedOn { get; set; }
        /// <summary>
        /// checks if the mlu is at rj12 connector = true or at pmc3_3 connector strip = false
        /// </summary>
        public bool MluAtRJ12 { get; set; } 
        /// <summary>
        /// checks if the mlu is at the pmc3_3 connector strip = true or at rj12
        /// </summary>
        public bool MluAtConnectorStrip { get; set; }
        /// <summary>
        /// checks if the magnet type is energized open = 0 or energized closed = 1
        /// </summary>
        public byte IsMluMleMagnetTypeEnergizedOpen { get; set; }
        /// <summary>
        /// the flag indiciating that contact is blocked or not
        /// </summary>
        public bool MluContactLocked { get; set; }
        /// <summary>
        /// the energization time of the electric strikeplate in seconds
        /// </summary>
        public int EnergizationTime { get; set; }
        /// <summary>
        /// PMC3_3.3 Test mode only.
        /// the open duration of the door in seconds
        /// </summary>
        public string OpenDuration { get; set; }
        /// <summary>
        /// PMC3_3.3 Test mode only.
        /// the master card behavior flag: standard = true, programming = false, programming does not work yet
        /// </summary>
        public bool IsMasterCardBehaviorStandard { get; set; }
        /// <summary>
        /// PMC3_3.3 Test mode only.
        /// TTK_SK_1, an SK_1 protected keyfile
        /// </summary>
        public string TTK_SK_1 { get; set; }
        /// <summary>
        /// PMC3_3.3 Test mode only.
        /// TTK_CC, an SK_1 protected common certificate
        /// </summary>
        public string TTK_CC { get; set; }
        /// <summary>
        /// the device mode: 0: Standard, 1: Secure optical, 2: Secure non-optical
        /// </summary>
        public int DeviceMode { get; set; }
        /// <summary>
        /// the BUS move device on address movement device
        /// </summary>
        public bool IsBusDevice { get; set; }
        /// <summary>
        /// the handle serial number
        /// </summary>
        public int HandleSerialNumber { get; set; }

        /// <summary>
        /// Created by the initializer so that BacklightBehavior is never null right after
        /// construction. The copy constructor of DeviceParametersCloseEventArgUIO writes into it
        /// without creating it. A setter call with null can still replace it.
        /// </summary>
        public BacklightBehaviorUIO BacklightBehavior { get; set; } = new BacklightBehaviorUIO();
    }
}
