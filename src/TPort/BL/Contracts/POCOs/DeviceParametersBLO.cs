/*
 * Mutable bag of device settings, read from devices and sent back by PutDeviceParameters. Values
 * are set by property, and nothing checks ranges or consistency between fields.
 */
using System;
using System.Collections.Generic;

namespace TPort.BL.Contracts.POCOs
{
    public class DeviceParametersBLO
    {
        public int Uid { get; set; }
        public int DeviceType { get; set; }
        public int SerialNumber { get; set; }
        public string FirmwareVersion { get; set; }
        public string HandleFirmwareVersion { get; set; }
        public string DeviceDescription { get; set; }
        public bool IsOnline { get; set; }
        /// <summary>
        /// Held as a byte, not a bool, so it can carry values beyond zero and one.
        /// </summary>
        public byte IsMluMleMagnetTypeEnergizedOpen { get; set; }

        public bool IsMleStandbyLedOn { get; set; }

        public int RelayFunction { get; set; }
        public int MluMagnetEquipped { get; set; }
        public int ReleaseMode { get; set; }
        public int HeartbeatTime { get; set; }
        public int OpenDuration { get; set; }
        public bool IsMasterCardBehaviorStandard { get; set; }
        /// <summary>
        /// Both byte lists start out null until assigned, so readers must check before use.
        /// </summary>
        public List<Byte> TTK_SK_1 { get; set; }
        public List<Byte> TTK_CC { get; set; }
        public byte BacklightBehavior { get; set; }
        public Byte EnergizationTime { get; set; }
        public bool MluContactLocked { get; set; }
        public int HandleSerialNumber { get; set; }
    }
}
