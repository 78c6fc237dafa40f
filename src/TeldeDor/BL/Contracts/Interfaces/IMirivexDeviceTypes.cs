/*
 * Names one-byte device type codes as MirivexDeviceType members and declares a single lookup that
 * turns such a code into a MirivexDeviceAttributesBLO carrying its radio type and description. The
 * codes are grouped into ranges with gaps between them, so a raw byte cast to the enum may match
 * no named member.
 */
using TeldeDor.BL.Contracts.POCOs;

namespace TeldeDor.BL.Contracts.Interfaces
{
    public enum MirivexDeviceType
    {
        /// <summary>
        /// Zero is the enum's default value, so an unassigned MirivexDeviceType field or a zero
        /// byte reads as this member.
        /// </summary>
        UNKONWN_DEVICE = 0x00,

        ELINE_TCPIP_125 = 0x47,
        ELINE_TCPIP_125_NEC_CPU = 0x48,
        ELINE_TCPIP_1356MHz = 0x49,
        ELINE_485_125 = 0x4C,
        ELINE_485_125_NEC_CPU = 0x4D,
        ELINE_485_1356MHz = 0x4E,

        GATEWAY_IP_485 = 0x50,
        GATEWAY_MLR4000 = 0x51,

        MLx_IP_485_BOOTLOADER = 0x6E,
        MLR_TCPIP_125 = 0x70,
        MLR_RS485_125 = 0x71,
        MLR_TCPIP_1356 = 0x72,
        MLR_RS485_1356 = 0x73,
        MLR_TCPIP_125_KEYPAD = 0x74,
        MLR_RS485_125_KEYPAD = 0x75,
        MLR_TCPIP_1356_KEYPAD = 0x76,
        MLR_RS485_1356_KEYPAD = 0x77,
        MLR_TCPIP_1356_SE = 0x78,
        MLR_RS485_1356_SE = 0x79,
        MLR_TCPIP_1356_KEYPAD_SE = 0x7A,
        MLR_RS485_1356_KEYPAD_SE = 0x7B,

        MLE_TCPIP_125_KEYPAD = 0x80,
        MLE_RS485_125_KEYPAD = 0x81,

        MLU_TCPIP_125 = 0x82,
        MLU_RS485_125 = 0x83,
        MLU_TCPIP_1356 = 0x84,
        MLU_RS485_1356 = 0x85,
        MLU_TCPIP_125_KEYPAD = 0x86,
        MLU_RS485_125_KEYPAD = 0x87,
        MLU_TCPIP_1356_KEYPAD = 0x88,
        MLU_RS485_1356_KEYPAD = 0x89,
        MLE_TCPIP_125_OUTDOOR = 0x8A,
        MLE_TCPIP_1356_OUTDOOR = 0x8B,

        MLU_TCPIP_1356_SE = 0x8C,     //140
        MLU_RS485_1356_SE = 0x8D,
        MLU_TCPIP_1356_KEYPAD_SE = 0x8E,
        MLU_RS485_1356_KEYPAD_SE = 0x8F,

        MLE_RS485_125_OUTDOOR = 0x90,  //144
        MLE_RS485_1356_OUTDOOR = 0x91,

        MLE_TCPIP_1356_KEYPAD = 0x92,
        MLE_RS485_1356_KEYPAD = 0x93,

        /// <summary>
        /// The hybrid codes step by two (0xAA, 0xAC, 0xAE, 0xB0), so the odd values between them
        /// have no name.
        /// </summary>
        MLR4000_RS485_HYBRID = 0xAA,
        MLR4000_RS485_SE_HYBRID = 0xAC,
        MLR4000_RS485_KEYPAD_HYBRID = 0xAE,
        MLR4000_RS485_SE_KEYPAD_HYBRID = 0xB0

    }

    public interface IMirivexDeviceTypes
    {
        MirivexDeviceAttributesBLO GetDeviceAttributes(MirivexDeviceType DeviceType);
    }


}
