using TeldeDor.BL.Contracts.Interfaces;
using TeldeDor.BL.Contracts.POCOs;

using System;
using System.Collections.Generic;
using System.Linq;

namespace TeldeDor.BL
{
    /// <summary>
    /// Maps a hardware model to its radio band and display text. A model that is not listed gets an
    /// "Unknown Device Type" entry instead of an exception.
    /// </summary>
    public class MirivexDeviceTypes : IMirivexDeviceTypes
    {
        private List<MirivexDeviceAttributesBLO> _listOfMirivexDeviceTypes;
        /// <summary>
        /// Rebuilds the whole list on each call. It is called only from the constructor, so each
        /// instance holds its own catalogue and nothing is shared between instances.
        /// </summary>
        private void createDeviceAttributesList()
        {
            _listOfMirivexDeviceTypes = new List<MirivexDeviceAttributesBLO>();
            // The band follows the frequency in the description: 125 kHz, or none stated, maps to
            // Low_Frequency, and 13,56 MHz maps to High_Frequency. A new entry must keep the two
            // consistent.
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.eDirect, RadioType = RadioType.Low_Frequency, Description = "E-Direct" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.hidDirect, RadioType = RadioType.Low_Frequency, Description = "HID-Direct" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.eDirect_13_56MHz, RadioType = RadioType.High_Frequency, Description = "E-Direct 13,56 MHz" });

            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.e485, RadioType = RadioType.Low_Frequency, Description = "E-485" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.HID485, RadioType = RadioType.Low_Frequency, Description = "HID-485" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.e485_13_56MHz, RadioType = RadioType.High_Frequency, Description = "E-485 13,56 MHz" });

            // Gateways carry no reader, so their band is NOT_DEFINED instead of a frequency.
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLRGateway_TCPIP, RadioType = RadioType.NOT_DEFINED, Description = "Gateway TCP/IP - RS485" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR_GATEWAY, RadioType = RadioType.NOT_DEFINED, Description = "MLR Gateway" });
            // Uses Undefined rather than NOT_DEFINED, which the gateways use. Code that compares
            // against one of these values will not match the other.
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.BOOTLOADER, RadioType = RadioType.Undefined, Description = "Device in bootloader mode!" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.IP_Reader, RadioType = RadioType.Low_Frequency, Description = "IP-Reader (125kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader, RadioType = RadioType.Low_Frequency, Description = "RS485-Reader (125kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.IP_Reader_13_56MHz, RadioType = RadioType.High_Frequency, Description = "IP-Reader (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader_13_56MHz, RadioType = RadioType.High_Frequency, Description = "RS485-Reader (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.TCPIP_Reader_Keypad, RadioType = RadioType.Low_Frequency, Description = "MLR-Reader TCP/IP - KEYPAD (125kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader_Keypad, RadioType = RadioType.Low_Frequency, Description = "MLR-Reader RS485 - KEYPAD (125kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.TCPIP_Reader_Keypad_13_56MHz, RadioType = RadioType.High_Frequency, Description = "MLR-Reader TCP/IP - KEYPAD (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader_Keypad_13_56MHz, RadioType = RadioType.High_Frequency, Description = "MLR-Reader RS485 - KEYPAD (13,56 MHz)" });
            // These SE entries are High_Frequency even though their enum names have no 13_56MHz
            // suffix. Do not infer the band from the name alone.
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.TCPIP_Reader_13_56MHz_SE, RadioType = RadioType.High_Frequency, Description = "MLR5000 - TCP/IP (13,56 MHz) SE" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader_SE, RadioType = RadioType.High_Frequency, Description = "MLR5000 - RS485 (13,56 MHz) SE" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.TCPIP_Reader_Keypad_SE, RadioType = RadioType.High_Frequency, Description = "MLR5000 - KEYPAD - TCP/IP (13,56 MHz) SE" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader_Keypad_SE, RadioType = RadioType.High_Frequency, Description = "MLR3000 - KEYPAD - RS485 (13,56 MHz) SE" });


            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.TCPIP_Reader_Keypad_MLE5000, RadioType = RadioType.Low_Frequency, Description = "MLE5000 - KEYPAD - TCP/IP (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader_Keypad_MLE3000, RadioType = RadioType.Low_Frequency, Description = "MLE3000 - KEYPAD - RS485 (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.IP_Reader_MLU5000, RadioType = RadioType.Low_Frequency, Description = "MLU5000 - IP-Reader (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader_MLU3000, RadioType = RadioType.Low_Frequency, Description = "MLU3000 - RS485-Reader (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.IP_Reader_13_56MHz_MLU5000, RadioType = RadioType.High_Frequency, Description = "MLU5000 - IP-Reader (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader_13_56MHz_MLU3000, RadioType = RadioType.High_Frequency, Description = "MLU300 - RS485-Reader (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.TCPIP_Reader_Keypad_MLU5000, RadioType = RadioType.Low_Frequency, Description = "MLU5000 - KEYPAD - TCP/IP (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader_Keypad_MLU3000, RadioType = RadioType.Low_Frequency, Description = "MLU3000 - KEYPAD - RS485 (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.TCPIP_Reader_13_56MHz_Keypad_MLU5000, RadioType = RadioType.High_Frequency, Description = "MLU5000 - KEYPAD - TCP/IP (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader_13_56MHz_Keypad_MLU3000, RadioType = RadioType.High_Frequency, Description = "MLU3000  KEYPAD - RS485 (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.TCPIP_Reader_Keypad_MLE5000_nonSE, RadioType = RadioType.Low_Frequency, Description = "MLE5000 - TCP/IP (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.TCPIP_Reader_Keypad_MLE5000_13_56MHz_nonSE, RadioType = RadioType.High_Frequency, Description = "MLE5000 - TCP/IP (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.IP_Reader_MLU5000_13_56MHz_SE, RadioType = RadioType.High_Frequency, Description = "MLU5000 - TCP/IP (13,56 MHz) SE" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader_MLU3000_13_56MHz_SE, RadioType = RadioType.High_Frequency, Description = "MLU3000 - RS485 (13,56 MHz) SE" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.TCPIP_Reader_Keypad_MLU5000_13_56MHz_SE, RadioType = RadioType.High_Frequency, Description = "MLU5000 - KEYPAD - TCP/IP (13,56 MHz) SE" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader_Keypad_MLU3000_13_56MHz, RadioType = RadioType.High_Frequency, Description = "MLU3000 - KEYPAD - RS485 (13,56 MHz)" });


            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader_MLE3000, RadioType = RadioType.Low_Frequency, Description = "MLE3000 - RS485 (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader_MLE3000_13_56MHz, RadioType = RadioType.High_Frequency, Description = "MLE3000 - RS485 (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.TCPIP_Reader_Keypad_MLE5000_13_56MHz, RadioType = RadioType.High_Frequency, Description = "MLE5000 - KEYPAD - TCP/IP (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.RS485_Reader_Keypad_MLE3000_13_56MHz, RadioType = RadioType.High_Frequency, Description = "MLE3000 - KEYPAD - RS485 (13,56 MHz)" });

            // Readers listed with both 125 kHz and 13,56 MHz are Dual_Frequency. This is the only
            // place that value appears in the catalogue.
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR4000_RS485_125_13_56, RadioType = RadioType.Dual_Frequency, Description = "MLR4000 - RS485 (125 kHz / 13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR4000_RS485_125_13_56_SE, RadioType = RadioType.Dual_Frequency, Description = "MLR4000 - RS485 (125 kHz / 13,56 MHz) SE" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR4000_Keypad_RS485_125_13_56, RadioType = RadioType.Dual_Frequency, Description = "MLR4000 - KEYPAD - RS485 (125 kHz / 13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR4000_Keypad_RS485_125_13_56_SE, RadioType = RadioType.Dual_Frequency, Description = "MLR4000 - KEYPAD - RS485 (125 kHz / 13,56 MHz) SE" });
        }

        public MirivexDeviceTypes()
        {
            // Must run before any lookup, because GetDeviceAttributes dereferences the list
            // without a null check.
            createDeviceAttributesList();
        }
        /// <summary>
        /// Looks up a device model by its type. A match returns the stored entry, and a miss
        /// returns a fresh entry with Type and RadioType both set to Undefined.
        /// </summary>
        public MirivexDeviceAttributesBLO GetDeviceAttributes(MirivexDeviceType DeviceType)
        {
            MirivexDeviceAttributesBLO deviceAttributes = null;

            // Exists and FirstOrDefault each scan the list, so a hit costs two linear passes. The
            // Exists check keeps the fallback branch from ever seeing a null.
            if (_listOfMirivexDeviceTypes.Exists(x => x.Type == DeviceType))
            {
                // Returns the catalogue's own instance, not a copy, so a caller that changes its
                // fields changes what every later lookup on this object returns. If a type were
                // added twice, the first entry added would win.
                deviceAttributes = _listOfMirivexDeviceTypes.FirstOrDefault(x => x.Type == DeviceType);                                
            }
            else
            {
                // A new object is built on every miss, so unknown lookups never share state with
                // each other or with the catalogue. The result is never null.
                deviceAttributes = new MirivexDeviceAttributesBLO();
                deviceAttributes.Type = MirivexDeviceType.Undefined;
                // Undefined is also the band of the bootloader entry, so a caller must check Type,
                // not RadioType, to tell a bootloader device from an unknown one.
                deviceAttributes.RadioType = RadioType.Undefined;
                deviceAttributes.Description = "Unknown Device Type";
            }

            return deviceAttributes;
        }
    }
}
