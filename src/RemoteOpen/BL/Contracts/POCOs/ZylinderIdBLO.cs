/*
 * A plain mutable data holder with nine settable properties: five single bytes and four signed
 * 32-bit integers. It has no validation, defaults beyond zero, or behavior of its own.
 */
namespace RemoteOpen.BL.Contracts.POCOs {
    using System;

    public class ZylinderIdBLO
    {
        public byte Option { get; set; }
        public Int32 DeviceUID { get; set; }
        public byte Manufacturer { get; set; }
        public Int32 SerialNumber { get; set; }
        public Int32 FirmwareVersion { get; set; }
        public byte DeviceType { get; set; }
        public byte BootloaderTyp { get; set; }
        public byte ReaderStatus { get; set; }
        public Int32 AesSignature { get; set; }
    }
}
