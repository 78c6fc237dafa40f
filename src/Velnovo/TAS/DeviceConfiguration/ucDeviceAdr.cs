/*
 * Shows and edits the chosen device's own address settings: IP address, TCP port, gateway and
 * subnet mask, all held in XportRecord0. ShowValues copies the record into the masked boxes.
 * Setting that text fires each box's TextChanged handler, which parses the text and writes it back
 * to the record. Invalid text leaves the record unchanged. The static setters do the same work
 * without a control. Labels turn black on valid input, and only the subnet label turns red on
 * invalid input.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;

using Velnovo.Toolbox;
using Velnovo.Xport_default;
using Velnovo.XPortConfiguration;

namespace Velnovo.TAS.DeviceConfiguration
{
    public partial class ucDeviceAdr : UserControl
    {

        public ucDeviceAdr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any exception ends the method silently. Fields after the failing one keep their old
        /// text, and the labels are reset only if every field succeeds.
        /// </summary>
        public void ShowValues()
        {
            try
            {
                mtbDAIPAdr.Text = Tools.ByteArrayToIPString(Devices.Devices.ChoosedDevice.Xportdevice.XportRecord0.XPortIPAddress); // DA
                // Reads the first two port bytes with BitConverter, so the result follows machine
                // byte order. On little-endian, bytes 0x10,0x27 give 10000.
                mtbDAPort.Text = BitConverter.ToUInt16(Devices.Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.XPortTCPPort, 0).ToString();
                mtbDAStandGw.Text = Tools.ByteArrayToIPString(Devices.Devices.ChoosedDevice.Xportdevice.XportRecord0.GatewayIPAddress);
                // The mask is stored as a bit count in NumberOfHostsBits[0] and converted to
                // dotted form for display.
                mtbDASubnetMask.Text = Tools.ByteArrayToIPString(XPortData.NetMaskBitsToNetMaskFormat(
                    Devices.Devices.ChoosedDevice.Xportdevice.XportRecord0.NumberOfHostsBits[0]));
                lDAIPAdr.ForeColor = Color.Black; // Status ok
                lDAPort.ForeColor = Color.Black; // Status ok
                lDAStandartGateway.ForeColor = Color.Black;
                lDASubnetMaske.ForeColor = Color.Black;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Valid input turns the label black. Invalid input leaves the label colour and the stored
        /// address as they were.
        /// </summary>
        private void mtbDAIPAdr_TextChanged(object sender, EventArgs e)
        {
            if (SetXPortRecord0IpAdr(mtbDAIPAdr.Text))
            {
                lDAIPAdr.ForeColor = Color.Black; // Status ok
            }
        }

        /// <summary>
        /// Returns false and leaves the record unchanged when the text is not an IP address or the
        /// conversion throws.
        /// </summary>
        public static bool SetXPortRecord0IpAdr(string XportIpAdr)
        {
            // test auf gültige IP-Adresse
            if (Tools.IsIPAdresse(XportIpAdr))
            {
                try
                {
                    Tools.IpToByteArray(XportIpAdr).CopyTo(Devices.Devices.ChoosedDevice.Xportdevice.XportRecord0.XPortIPAddress, 0);
                    return true;
                }
                catch
                {
                }
            }
            return false;
        }

        private void mtbDAPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty, non-numeric or too-large text makes Convert.ToUInt16 throw. For example,
                // "70000" overflows, the exception is caught, and the old port stays in the
                // record.
                Tools.UI01(Convert.ToUInt16(mtbDAPort.Text)).CopyTo(Devices.Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.XPortTCPPort, 0);
                lDAPort.ForeColor = Color.Black; // Status ok
            }
            catch
            {
            }
        }

        private void mtbDAStandGw_TextChanged(object sender, EventArgs e)
        {
            if (SetXPortRecord0GwIpAdr(mtbDAStandGw.Text))
            {
                lDAStandartGateway.ForeColor = Color.Black; // Status ok
            }
        }

        public static bool SetXPortRecord0GwIpAdr(string XportGwAdr)
        {
            // test auf gültige IP-Adresse
            if (Tools.IsIPAdresse(XportGwAdr))
            {
                try
                {
                    Tools.IpToByteArray(XportGwAdr).CopyTo(Devices.Devices.ChoosedDevice.Xportdevice.XportRecord0.GatewayIPAddress, 0);

                    return true;
                }
                catch
                {
                }
            }
            return false;
        }

        private void mtbDASubnetMask_TextChanged(object sender, EventArgs e)
        {
            if (SetXPortRecord0SubnetMask(mtbDASubnetMask.Text))
            {
                lDASubnetMaske.ForeColor = Color.Black; // Status ok
            }
            else
            {
                lDASubnetMaske.ForeColor = Color.Red; // Status nok
            }
        }

        /// <summary>
        /// IsOK becomes true, and the record changes, only when the text is an IP address and
        /// NetMaskFormatToNetMaskBits accepts it as a mask.
        /// </summary>
        public static bool SetXPortRecord0SubnetMask(string XportSubnetMask)
        {
            bool IsOK = false;
            if (Tools.IsIPAdresse(XportSubnetMask))
            {
                byte NetBits;
                if (XPortData.NetMaskFormatToNetMaskBits(XportSubnetMask, out NetBits))
                {
                    IsOK = true;
                    Devices.Devices.ChoosedDevice.Xportdevice.XportRecord0.NumberOfHostsBits[0] = NetBits;
                }
            }
            return IsOK;
        }
    }
}
