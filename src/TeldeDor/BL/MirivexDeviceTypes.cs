/*
 * Builds a fixed in-memory catalogue that maps each device type value to a radio band and a
 * display description, and answers lookups against it. The constructor fills a private list once,
 * and GetDeviceAttributes then searches that list by Type alone. A type that is not listed gets a
 * newly built fallback entry rather than null, so a caller gets an object back either way. Nothing
 * here changes the list after construction, but a found entry is the stored object itself, so
 * changes a caller makes to it are seen by later lookups on the same instance.
 */
using TeldeDor.BL.Contracts.Interfaces;
using TeldeDor.BL.Contracts.POCOs;

using System;
using System.Collections.Generic;
using System.Linq;

namespace TeldeDor.BL
{
    /// <summary>
    /// Each instance owns its own catalogue, built in its constructor, so two instances never share
    /// entries and a change to one instance's returned objects does not reach the other.
    /// </summary>
    public class MirivexDeviceTypes : IMirivexDeviceTypes
    {
        /// <summary>
        /// Holds one entry per device type, kept in insertion order. A lookup returns the first
        /// entry whose Type matches, so if a Type were ever added twice, the earlier entry would
        /// win and the later one would never be returned.
        /// </summary>
        private List<MirivexDeviceAttributesBLO> _listOfMirivexDeviceTypes;
        /// <summary>
        /// Assigns a new list before adding anything, so a second call replaces the catalogue
        /// instead of appending duplicates. The order of the Add calls only matters for duplicate
        /// Types, as the lookup takes the first match.
        /// </summary>
        private void createDeviceAttributesList()
        {
            // Must run before any lookup, because GetDeviceAttributes calls Exists on this field
            // and would fail on a null list.
            _listOfMirivexDeviceTypes = new List<MirivexDeviceAttributesBLO>();
            // The band follows the frequency in the description: 125 kHz, or none stated, maps to
            // R125K, and 13,56 MHz maps to R1356M. A new entry must keep the two
            // consistent.
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.ELINE_TCPIP_125, RadioType = RadioType.R125K, Description = "E-Direct" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.ELINE_TCPIP_125_NEC_CPU, RadioType = RadioType.R125K, Description = "HID-Direct" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.ELINE_TCPIP_1356MHz, RadioType = RadioType.R1356M, Description = "E-Direct 13,56 MHz" });

            // Same three variants as the group above, with RS485 in place of TCP/IP, and each
            // keeps the band of its TCP/IP counterpart.
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.ELINE_485_125, RadioType = RadioType.R125K, Description = "E-485" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.ELINE_485_125_NEC_CPU, RadioType = RadioType.R125K, Description = "HID-485" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.ELINE_485_1356MHz, RadioType = RadioType.R1356M, Description = "E-485 13,56 MHz" });

            // Gateways carry no reader, so their band is NONE instead of a frequency.
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.GATEWAY_IP_485, RadioType = RadioType.NONE, Description = "Gateway TCP/IP - RS485" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.GATEWAY_MLR4000, RadioType = RadioType.NONE, Description = "MLR Gateway" });
            // Uses UNKNOWN rather than NONE, which the gateways use. Code that compares
            // against one of these values will not match the other.
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLx_IP_485_BOOTLOADER, RadioType = RadioType.UNKNOWN, Description = "Device in bootloader mode!" });
            // From here on, each model appears once per interface, TCP/IP and RS485. The band for
            // each entry is set by hand from its description, not derived from the Type name.
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR_TCPIP_125, RadioType = RadioType.R125K, Description = "IP-Reader (125kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR_RS485_125, RadioType = RadioType.R125K, Description = "RS485-Reader (125kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR_TCPIP_1356, RadioType = RadioType.R1356M, Description = "IP-Reader (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR_RS485_1356, RadioType = RadioType.R1356M, Description = "RS485-Reader (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR_TCPIP_125_KEYPAD, RadioType = RadioType.R125K, Description = "MLR-Reader TCP/IP - KEYPAD (125kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR_RS485_125_KEYPAD, RadioType = RadioType.R125K, Description = "MLR-Reader RS485 - KEYPAD (125kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR_TCPIP_1356_KEYPAD, RadioType = RadioType.R1356M, Description = "MLR-Reader TCP/IP - KEYPAD (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR_RS485_1356_KEYPAD, RadioType = RadioType.R1356M, Description = "MLR-Reader RS485 - KEYPAD (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR_TCPIP_1356_SE, RadioType = RadioType.R1356M, Description = "MLR5000 - TCP/IP (13,56 MHz) SE" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR_RS485_1356_SE, RadioType = RadioType.R1356M, Description = "MLR5000 - RS485 (13,56 MHz) SE" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR_TCPIP_1356_KEYPAD_SE, RadioType = RadioType.R1356M, Description = "MLR5000 - KEYPAD - TCP/IP (13,56 MHz) SE" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR_RS485_1356_KEYPAD_SE, RadioType = RadioType.R1356M, Description = "MLR3000 - KEYPAD - RS485 (13,56 MHz) SE" });


            // Description is display text only, and lookups never compare it. Editing a
            // description therefore changes what users see without changing which entry a Type
            // resolves to.
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLE_TCPIP_125_KEYPAD, RadioType = RadioType.R125K, Description = "MLE5000 - KEYPAD - TCP/IP (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLE_RS485_125_KEYPAD, RadioType = RadioType.R125K, Description = "MLE3000 - KEYPAD - RS485 (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLU_TCPIP_125, RadioType = RadioType.R125K, Description = "MLU5000 - IP-Reader (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLU_RS485_125, RadioType = RadioType.R125K, Description = "MLU3000 - RS485-Reader (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLU_TCPIP_1356, RadioType = RadioType.R1356M, Description = "MLU5000 - IP-Reader (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLU_RS485_1356, RadioType = RadioType.R1356M, Description = "MLU300 - RS485-Reader (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLU_TCPIP_125_KEYPAD, RadioType = RadioType.R125K, Description = "MLU5000 - KEYPAD - TCP/IP (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLU_RS485_125_KEYPAD, RadioType = RadioType.R125K, Description = "MLU3000 - KEYPAD - RS485 (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLU_TCPIP_1356_KEYPAD, RadioType = RadioType.R1356M, Description = "MLU5000 - KEYPAD - TCP/IP (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLU_RS485_1356_KEYPAD, RadioType = RadioType.R1356M, Description = "MLU3000  KEYPAD - RS485 (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLE_TCPIP_125_OUTDOOR, RadioType = RadioType.R125K, Description = "MLE5000 - TCP/IP (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLE_TCPIP_1356_OUTDOOR, RadioType = RadioType.R1356M, Description = "MLE5000 - TCP/IP (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLU_TCPIP_1356_SE, RadioType = RadioType.R1356M, Description = "MLU5000 - TCP/IP (13,56 MHz) SE" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLU_RS485_1356_SE, RadioType = RadioType.R1356M, Description = "MLU3000 - RS485 (13,56 MHz) SE" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLU_TCPIP_1356_KEYPAD_SE, RadioType = RadioType.R1356M, Description = "MLU5000 - KEYPAD - TCP/IP (13,56 MHz) SE" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLU_RS485_1356_KEYPAD_SE, RadioType = RadioType.R1356M, Description = "MLU3000 - KEYPAD - RS485 (13,56 MHz)" });


            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLE_RS485_125_OUTDOOR, RadioType = RadioType.R125K, Description = "MLE3000 - RS485 (125 kHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLE_RS485_1356_OUTDOOR, RadioType = RadioType.R1356M, Description = "MLE3000 - RS485 (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLE_TCPIP_1356_KEYPAD, RadioType = RadioType.R1356M, Description = "MLE5000 - KEYPAD - TCP/IP (13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLE_RS485_1356_KEYPAD, RadioType = RadioType.R1356M, Description = "MLE3000 - KEYPAD - RS485 (13,56 MHz)" });

            // Readers listed with both 125 kHz and 13,56 MHz are HYBRID. This is the only
            // place that value appears in the catalogue.
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR4000_RS485_HYBRID, RadioType = RadioType.HYBRID, Description = "MLR4000 - RS485 (125 kHz / 13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR4000_RS485_SE_HYBRID, RadioType = RadioType.HYBRID, Description = "MLR4000 - RS485 (125 kHz / 13,56 MHz) SE" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR4000_RS485_KEYPAD_HYBRID, RadioType = RadioType.HYBRID, Description = "MLR4000 - KEYPAD - RS485 (125 kHz / 13,56 MHz)" });
            _listOfMirivexDeviceTypes.Add(new MirivexDeviceAttributesBLO() { Type = MirivexDeviceType.MLR4000_RS485_SE_KEYPAD_HYBRID, RadioType = RadioType.HYBRID, Description = "MLR4000 - KEYPAD - RS485 (125 kHz / 13,56 MHz) SE" });
        }

        /// <summary>
        /// Builds the catalogue eagerly, so every lookup on this instance runs against a complete
        /// list with no lazy setup.
        /// </summary>
        public MirivexDeviceTypes()
        {
            createDeviceAttributesList();
        }
        /// <summary>
        /// Looks up a device model by its type. A match returns the stored entry, and a miss
        /// returns a fresh entry with Type UNKONWN_DEVICE and RadioType UNKNOWN.
        /// </summary>
        public MirivexDeviceAttributesBLO GetDeviceAttributes(MirivexDeviceType DeviceType)
        {
            // Starts as null, but each branch below assigns it, so the method never returns null.
            MirivexDeviceAttributesBLO deviceAttributes = null;

            // Exists and FirstOrDefault each scan the list with the same predicate, so a hit walks
            // the list twice. The check is what decides between the stored entry and the fallback.
            if (_listOfMirivexDeviceTypes.Exists(x => x.Type == DeviceType))
            {
                // Returns the stored object, not a copy, because the entry type is a reference
                // type. A caller that sets Description or RadioType on the result changes what
                // later lookups for that Type return.
                deviceAttributes = _listOfMirivexDeviceTypes.FirstOrDefault(x => x.Type == DeviceType);                                
            }
            else
            {
                // Builds a new fallback on each miss, so callers can modify it without affecting
                // each other or the catalogue. For example, two misses for the same unlisted value
                // yield two separate objects with equal fields.
                deviceAttributes = new MirivexDeviceAttributesBLO();
                // Type is replaced with UNKONWN_DEVICE rather than left as the requested value, so
                // the caller cannot read back which unlisted type was asked for from this result.
                deviceAttributes.Type = MirivexDeviceType.UNKONWN_DEVICE;
                // UNKNOWN is also the band of the bootloader entry, so a caller must check Type,
                // not RadioType, to tell a bootloader device from an unknown one.
                deviceAttributes.RadioType = RadioType.UNKNOWN;
                // A fixed text, so every unlisted type shows the same description no matter which
                // value was requested.
                deviceAttributes.Description = "Unknown Device Type";
            }

            // Reached by both branches: the stored entry on a match, or the fresh fallback on a
            // miss.
            return deviceAttributes;
        }
    }
}
