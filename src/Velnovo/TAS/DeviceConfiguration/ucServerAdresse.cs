/*
 * Shows and edits the server address and port stored in the chosen device's
 * XportRecord0.SetupChannel1 as RemoteIPAddress and RemoteTCPPort. ShowValues fills the boxes from
 * the record, and each box's TextChanged handler writes valid text back into it. Invalid text is
 * ignored.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;

using Velnovo.Toolbox;
using Velnovo.Xport_default;
using Velnovo.ProjectData;
using Velnovo.Devices;

namespace Velnovo.TAS.DeviceConfiguration
{
    public partial class ucServerAdresse : UserControl
    {

        public ucServerAdresse()
        {
            InitializeComponent();
        }

        public void ShowValues()
        {
            try
            {
                // user control Server
                mtbServerAdr.Text = Tools.ByteArrayToIPString(Devices.Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.RemoteIPAddress);   // SA

                // If the stored address converts to an empty string, the project's IP address is
                // shown. Its TextChanged handler then stores it in the record if it is a valid
                // address.
                if (mtbServerAdr.Text.CompareTo("") == 0)
                {
                    mtbServerAdr.Text = ProjectData.ProjectData.IpAdresse;
                }
                // Uses BitConverter, so the result follows machine byte order, as the device port
                // does in ucDeviceAdr.
                mtbServerPort.Text = BitConverter.ToUInt16(Devices.Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.RemoteTCPPort, 0).ToString();
                lSAIPAdr.ForeColor = Color.Black; // Status ok
                lSAPort.ForeColor = Color.Black; // Status ok
            }
            catch
            {
            }
        }

        private void mtbServerAdr_TextChanged(object sender, EventArgs e)
        {
            // test auf gültige IP-Adresse
            if (Tools.IsIPAdresse(mtbServerAdr.Text))
            {
                try
                {
                    Tools.IpToByteArray(mtbServerAdr.Text).CopyTo(Devices.Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.RemoteIPAddress, 0);
                    lSAIPAdr.ForeColor = Color.Black; // Status ok
                }
                catch
                {
                }
            }
        }

        private void mtbServerPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text that is empty, non-numeric or above 65535 throws and is ignored, leaving
                // the stored port unchanged.
                Tools.UI01(Convert.ToUInt16(mtbServerPort.Text)).CopyTo(Devices.Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.RemoteTCPPort, 0);
                lSAPort.ForeColor = Color.Black; // Status ok
            }
            catch
            {
            }
        }


    }
}
