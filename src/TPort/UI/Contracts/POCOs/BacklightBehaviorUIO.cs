/*
 * Holds two color bytes and a blink frequency byte describing backlight behavior.
 */
namespace TPort.UI.Contracts.POCOs
{
    public class BacklightBehaviorUIO
    {
        public byte ColorA { get; set; }
        public byte ColorB { get; set; }
        public byte BlinkFrequency { get; set; }
    }
}
