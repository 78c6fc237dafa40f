/*
 * Wraps a copy of a device's parameters, plus a WithComparison flag, as the argument of the device
 * dialog's CloseClick event.
 */
namespace TPort.UI.Contracts.POCOs
{
    public class DeviceParametersCloseEventArgUIO : DeviceParametersUIO
    {
        /// <summary>
        /// Copies each DeviceParametersUIO property from dParams; dParams and its BacklightBehavior
        /// must not be null. WithComparison stays false until the caller sets it.
        /// </summary>
        public DeviceParametersCloseEventArgUIO(
                                                    DeviceParametersUIO dParams
                                               )
        {
            MacAddress = dParams.MacAddress;
            TPortIPAddress = dParams.TPortIPAddress;
            Uid = dParams.Uid;
            SerialNumber = dParams.SerialNumber;
            Description = dParams.Description;
            HeartbeatTime = dParams.HeartbeatTime;
            FirmwareVersion = dParams.FirmwareVersion;
            HandleFirmwareVersion = dParams.HandleFirmwareVersion;
            IsReleasMode = dParams.IsReleasMode;
            DeviceMode = dParams.DeviceMode; 
            // RelayFunction is a class, so the reference is shared, and edits to its Type or
            // Description show in both objects.
            RelayFunction = dParams.RelayFunction;
            IsMleStandbyLedOn = dParams.IsMleStandbyLedOn;
            MluAtRJ12 = dParams.MluAtRJ12;
            MluAtConnectorStrip = dParams.MluAtConnectorStrip;
            IsMluMleMagnetTypeEnergizedOpen = dParams.IsMluMleMagnetTypeEnergizedOpen;
            MluContactLocked = dParams.MluContactLocked;
            EnergizationTime = dParams.EnergizationTime;
            OpenDuration = dParams.OpenDuration;
            IsMasterCardBehaviorStandard = dParams.IsMasterCardBehaviorStandard;
            TTK_SK_1 = dParams.TTK_SK_1;
            TTK_CC = dParams.TTK_CC;
            IsBusDevice = dParams.IsBusDevice;
            HandleSerialNumber = dParams.HandleSerialNumber;
            // Copies the backlight values byte by byte into this object's own
            // BacklightBehaviorUIO, created by the base initializer. Later changes to dParams'
            // backlight therefore do not reach this copy.
            BacklightBehavior.ColorA = dParams.BacklightBehavior.ColorA;
            BacklightBehavior.ColorB = dParams.BacklightBehavior.ColorB;
            BacklightBehavior.BlinkFrequency = dParams.BacklightBehavior.BlinkFrequency;
        }

        /// <summary>
        /// Flag specifies if the last applied and def. values are to be compared
        /// </summary>
        public bool WithComparison { get; set; }
    }
}
