// Stand-in for the device settings of the devices behind a TPort (TPortDeviceDataBL over
// MirivexTcpCommandsBL, TCP 10001; the telegrams are written down in MirivexTcpCommandsBL): the
// heartbeat time, the wake of the device on the TPort's line, and for the device woken last the
// memory read and write, the new UID, the deletion of all keys, the bootloader start (handle
// firmware) and the handle serial number. A type 0x51 gateway has two devices on its RS485 bus,
// reached by DataTX: search mode start/end, search random (the first device not silenced
// answers), search silence, wake by serial number. What is written is kept; the deletes clear the
// master card IDs (memory) and the keys.
using System;
using System.Collections.Generic;
using System.Linq;

namespace TPortGateway
{
    public partial class Device
    {
        /// <summary>
        /// Memory bytes by address (the internal memory shares it); an address not listed holds 0.
        /// The settings start at what a device left unconfigured has, the master card IDs set.
        /// </summary>
        public Dictionary<int, byte> Memory { get; } = new Dictionary<int, byte>
        {
            [0xD112] = 1, // online
            [0xD111] = 3, // normal mode, not released
            [0xD114] = 5, // open duration
            [0xD129] = 0x0A, // backlight: phase A red, phase B green
            [0xD117] = 2, // energization time (steps)
            [0xD12B] = 1, // MLU at RJ12
            [0xD000] = 0xA1, // general master card
            [0xD004] = 0xB1, [0xD00E] = 0xB2, // group master cards
            [0xD02C] = 0xF1, [0xD030] = 0x51 // unlocking and locking card
        };
        public int UserKeys { get; set; } = 25;
        /// <summary>
        /// A device that does not answer the wake (asleep, or another system key).
        /// </summary>
        public bool AnswersWake { get; set; } = true;
        public byte[] HandleFirmware { get; set; } = { 0x02, 0x03 };
        public int HandleSerialNumber { get; set; } = 770001;
        public int Signature => SerialNumber & 0xFFFF;
    }

    public partial class Gateway
    {
        /// <summary>
        /// The devices on the RS485 bus of a type 0x51 gateway.
        /// </summary>
        public List<Device> BusDevices { get; } = new List<Device>();
        private readonly List<Device> _silenced = new List<Device>();
        private Device _woken;
        private int _newUid;

        partial void AddDeviceTelegrams()
        {
            if (Device.DeviceIdentifier == 0x51)
            {
                BusDevices.Add(new Device { SerialNumber = 320101, DeviceIdentifier = 0xAA, Firmware = new byte[] { 0x04, 0x52 } });
                BusDevices.Add(new Device { SerialNumber = 320102, DeviceIdentifier = 0x83, Firmware = new byte[] { 0x04, 0x11 } });
                BusDevices.ForEach(d => d.Memory[0xD112] = 0);
            }
            DeviceTelegrams[0x11] = t => { Device.HeartbeatTime = t[1]; return new byte[] { 0x11 }; };
            DeviceTelegrams[0x20] = t => Device.AnswersWake ? new byte[] { 0x20 }.Concat(wakeRecord(_woken = Device, true)).ToArray() : null;
            DeviceTelegrams[0x30] = t => woken(t, 3, d => new byte[] { 0x30, t[1], t[2] }.Concat(Enumerable.Range((t[1] << 8) | t[2], 10).Select(a => d.Memory.TryGetValue(a, out byte b) ? b : (byte)0)).ToArray());
            DeviceTelegrams[0x31] = t => woken(t, 5, d =>
            {
                for (int i = 0; i < (t[4] & 0x0F); i++)
                {
                    d.Memory[((t[2] << 8) | t[3]) + i] = t[11 + i];
                }
                return new byte[] { 0x31, t[4] };
            });
            DeviceTelegrams[0x32] = t => woken(t, 1, d => { _newUid = (t[7] << 8) | t[8]; return new byte[] { 0x32, 0 }; });
            DeviceTelegrams[0x33] = t => woken(t, 1, d => { d.Uid = _newUid; return new byte[] { 0x33, 0 }; });
            DeviceTelegrams[0x40] = t => woken(t, 1, d => { d.UserKeys = 0; return new byte[] { 0x40, 0 }; });
            DeviceTelegrams[0x50] = t => woken(t, 1, d => new byte[] { 0x50, 0, d.Firmware[0], d.Firmware[1], d.HandleFirmware[0], d.HandleFirmware[1], 1, 0, (byte)(d.Signature >> 8), (byte)d.Signature });
            DeviceTelegrams[0x52] = t => woken(t, 1, d => new byte[] { 0x52 }.Concat(number(d.HandleSerialNumber)).ToArray());
            DeviceTelegrams[0x60] = dataTX;
        }

        /// <summary>
        /// Answers a telegram to the device woken last, when its signature (the last two of the
        /// six address bytes from offset) is that device's.
        /// </summary>
        private byte[] woken(byte[] telegram, int offset, Func<Device, byte[]> answer)
        {
            Device d = _woken;
            return d != null && ((telegram[offset + 4] << 8) | telegram[offset + 5]) == d.Signature ? answer(d) : null;
        }

        /// <summary>
        /// 60, record number, RS485 command, option, timeout, length, RS485 telegram.
        /// </summary>
        private byte[] dataTX(byte[] telegram)
        {
            byte[] rs485 = telegram.Skip(6).Take(telegram[5]).ToArray();
            Device addressed = BusDevices.FirstOrDefault(d => rs485.Length == 4 && number(d.SerialNumber).SequenceEqual(rs485));
            byte[] answer = new byte[0];
            switch (telegram[2])
            {
                case 0x01:
                    _silenced.Clear();
                    break;
                case 0x02:
                    Device next = BusDevices.FirstOrDefault(d => !_silenced.Contains(d));
                    answer = next == null ? answer : number(next.SerialNumber);
                    break;
                case 0x03:
                    _silenced.Add(addressed);
                    break;
                case 0x05:
                    answer = addressed == null || !addressed.AnswersWake ? answer : wakeRecord(_woken = addressed, false);
                    break;
            }
            return telegram.Take(5).Concat(new[] { (byte)answer.Length }).Concat(answer).ToArray();
        }

        /// <summary>
        /// The TCP fields (error code, UID, manufacturer, repeat count, run time, radio run time,
        /// block number) and the wake record: with option and info for the first wake, with the
        /// wake-up source and a closing 0 for the second.
        /// </summary>
        private static byte[] wakeRecord(Device d, bool firstWake)
        {
            IEnumerable<byte> record = new byte[] { 0, (byte)(d.Uid >> 8), (byte)d.Uid, d.Manufacturer, 0, 0, 0, d.BlockNumber, 1 }
                .Concat(firstWake ? new byte[] { 0, 0 } : new byte[] { 2 })
                .Concat(new byte[] { (byte)(d.Signature >> 8), (byte)d.Signature }).Concat(number(d.SerialNumber))
                .Concat(d.Firmware).Concat(new[] { d.DeviceIdentifier }).Concat(number((int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds));
            return (firstWake ? record : record.Concat(new byte[] { 0 })).ToArray();
        }

        private static byte[] number(int value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
