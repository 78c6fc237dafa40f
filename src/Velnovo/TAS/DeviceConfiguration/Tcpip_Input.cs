/*
 * Edits the Ethernet settings of the device held in Devices.Devices.ChoosedDevice. The embedded
 * user controls copy every valid edit straight into that device's XportRecord0, so this form
 * mostly decides when to show values and when to send them. The write button checks that the
 * device and server addresses differ, then passes
 * DeviceControlLibrary1.UserControlDevice.WriteEthernetConfiguration and a completion callback to
 * VelnovoThreads.ThreadWorking. The callback closes the form only on success. Closing the form
 * refreshes the device list, and the defaults button reloads the record from default data before
 * redrawing both address controls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;

using Velnovo.Toolbox;
using Velnovo.TAS;
using Velnovo.TAS.Utils;
using Velnovo.Xport_default;
using Velnovo.XPortConfiguration;
using Velnovo.TAS.Language;
using Velnovo.Devices;

using System.Data.SqlClient;
using Velnovo.Threads;
using Velnovo.ProjectData;

namespace Velnovo.TAS.DeviceConfiguration
{
    public partial class TCPIP_Input : Form
    {
        /// <summary>
        /// Static, so the static WriteEthernetCfg can show it and the EqualIPAdress setter can
        /// replace it for every instance at once.
        /// </summary>
        private static string equalIPAdress = "Geräte-IP-Adresse und Server-IP-Adresse müssen verschieden sein!";

        public static string EqualIPAdress
        {
            get { return equalIPAdress; }
            set { equalIPAdress = value; }
        }


        #region init, ladeparameter, backup

        public TCPIP_Input()
        {
            InitializeComponent();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Bit 0 of Deviceinterface decides whether the Ethernet tab is shown. The Contains check
        /// keeps the tab from being added twice when the form is loaded again.
        /// </summary>
        private void TCPIP_Input_Load(object sender, EventArgs e)
        {
            int i;
            int cbxIndex = 0;
            string deviceName;

            // Ethernet-Schnittstelle
            if ((Devices.Devices.ChoosedDevice.Deviceinterface & 1) == 1)
            {
                // Tab Control einfügen
                if (!tabControl1.TabPages.Contains(tabPage1))
                    tabControl1.TabPages.Add(tabPage1);
            }
            else
            {
                // Removing the tab hides its controls, but the ShowValues calls below still run
                // and fill them.
                tabControl1.TabPages.Remove(tabPage1);
            }


            // Titel setzen
            this.Text = "Device: " + Devices.Devices.ChoosedDevice.Devicename;

            // User Control ucDA
            ucDeviceAdr1.ShowValues();

            // User Control ucSA
            ucServerAdresse1.ShowValues();

            // User Control ucEthernetData
            ucEthernetData1.ShowValues();


            // Only a master account sees the device-name combo. Otherwise it stays empty and its
            // TextChanged handler never writes a name.
            if (ProjectData.ProjectData.CheckMasterAccount())
            {
                lXportDeviceName.Visible = true;
                cbXportDeviceName.Visible = true;

                // Tries every byte code from 0 to 255 and skips names reported as "Unknown
                // Device Type". So cbxIndex is a position among the listed names, not the code. If the
                // current name is not listed, the first entry is selected.
                for (i = 0; i < 256; i++)
                {
                    // i stays within 0..255, so Convert.ToByte never overflows.
                    deviceName = Devices.Devices.GetDeviceCode(Convert.ToByte(i));

                    // test auf unknown
                    if (deviceName.CompareTo("Unknown Device Type") != 0)
                    {
                        cbXportDeviceName.Items.Add(deviceName);
                        if (Devices.Devices.ChoosedDevice.Devicename.CompareTo(deviceName) == 0)
                        {
                            // Count - 1 is the index of the item just added. If codes 0 and 2 give
                            // names and code 1 is unknown, the name for code 2 sits at index 1.
                            cbxIndex = cbXportDeviceName.Items.Count - 1;
                        }
                    }
                }

                if (cbXportDeviceName.Items.Count != 0)
                {
                    // Selecting an item changes the combo text, so cbXportDeviceName_TextChanged
                    // writes that name into the record during load.
                    cbXportDeviceName.SelectedIndex = cbxIndex;
                }
            }
            else
            {
                lXportDeviceName.Visible = false;
                cbXportDeviceName.Visible = false;
            }
        }

        public void SetLanguage()
        {
        }

        #endregion init, ladeparameter, backup

        #region Methoden

        /// <summary>
        /// The button is disabled only while WriteEthernetCfg runs on this thread. When the
        /// addresses are equal it returns without starting any work, so the callback is not called.
        /// </summary>
        private void bWriteEthernetCfg_Click(object sender, EventArgs e)
        {
            bWriteEthernetCfg.Enabled = false;
            WriteEthernetCfg(ucDeviceAdr1.mtbDAIPAdr.Text, ucServerAdresse1.mtbServerAdr.Text, WriteEthernetCfg_Ready);
            bWriteEthernetCfg.Enabled = true;
        }

        /// <summary>
        /// Runs when the write has finished. A nonzero WorkingResult leaves the form open with its
        /// values, so the user can try again.
        /// </summary>
        private void WriteEthernetCfg_Ready()
        {
            // Auswertung der Ergebnisse
            if (Velnovo.Threads.VelnovoThreads.WorkingResult == 0)
            {
                Close();
                DeviceControlLibrary1.UserControlDevice.UcDevices1.UserControlDevice_Refresh();
            }
        }

        /// <summary>
        /// Schreibt Ethernet-IP-Adresse, Subnetmaske, Gateway, Datenport, Servereinstellung IP-Adr.
        /// </summary>
        /// <param name="XportIpAdr"></param>
        /// <param name="PcIpAdr"></param>
        /// <param name="DoAfterWorkMethode"></param>
        public static void WriteEthernetCfg(string XportIpAdr, string PcIpAdr, Velnovo.Threads.VelnovoThreads.GenericFunction DoAfterWorkMethode)
        {
            // These arrays are the targets for the fallback copies below. A successful parse
            // replaces them with the parsed array.
            byte[] xportAdr = new byte[4];
            byte[] pcAdr = new byte[4];

            try
            {
                xportAdr = Tools.IpToByteArray(XportIpAdr);
            }
            catch
            {
                // If the text cannot be parsed, the address already stored in the record is used
                // for the comparison.
                Devices.Devices.ChoosedDevice.Xportdevice.XportRecord0.XPortIPAddress.CopyTo(xportAdr, 0);
            }
            try
            {
                pcAdr = Tools.IpToByteArray(PcIpAdr);
            }
            catch
            {
                Devices.Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.RemoteIPAddress.CopyTo(pcAdr, 0);
            }
            if ((xportAdr[0] == pcAdr[0]) && (xportAdr[1] == pcAdr[1]) && (xportAdr[2] == pcAdr[2]) && (xportAdr[3] == pcAdr[3]))
            {
                MessageBox.Show(equalIPAdress);
                return;
            }

            // The parsed arrays are used only for the check above. What is written is the record
            // that the user controls' TextChanged handlers have already updated.
            VelnovoThreads.ThreadWorking(new VelnovoThreads.GenericFunction(DeviceControlLibrary1.UserControlDevice.WriteEthernetConfiguration), DoAfterWorkMethode);
        }


        /// <summary>
        /// Runs on every close, including Cancel and the Close in WriteEthernetCfg_Ready.
        /// </summary>
        private void TCPIP_Input_FormClosing(object sender, FormClosingEventArgs e)
        {
            DeviceControlLibrary1.UserControlDevice.UcDevices1.UserControlDevice_Refresh();
        }

        /// <summary>
        /// Every branch below sets the server port to 7000. Only with ConfigMode bit 0 set and a
        /// device name outside the five listed ones is the fServerIPPort dialog shown first. It is
        /// shown modally and disposed at the end of its block.
        /// </summary>
        private void bXportDefaultValues_Click(object sender, EventArgs e)
        {
            int changeValues = 65535;
            string s_b = "B&B_Electronics";
            string s_f = "Melvolor";
            string s_g = "Dorbelia";
            string s_k = "Miberix";
            string s_w = "Lorrobex";

            XportDefaultValue xdv = new XportDefaultValue();

            if ((ProjectData.ProjectData.ConfigMode & 1) == 1)
            {
                if (Velnovo.Devices.Devices.ChoosedDevice.XportDeviceName1.CompareTo(s_b) == 0)
                {
                    ucServerAdresse1.mtbServerPort.Text = "7000";
                }
                else if (Velnovo.Devices.Devices.ChoosedDevice.XportDeviceName1.CompareTo(s_f) == 0)
                {
                    ucServerAdresse1.mtbServerPort.Text = "7000";
                }
                else if (Velnovo.Devices.Devices.ChoosedDevice.XportDeviceName1.CompareTo(s_g) == 0)
                {
                    ucServerAdresse1.mtbServerPort.Text = "7000";
                }
                else if (Velnovo.Devices.Devices.ChoosedDevice.XportDeviceName1.CompareTo(s_k) == 0)
                {
                    ucServerAdresse1.mtbServerPort.Text = "7000";
                }
                else if (Velnovo.Devices.Devices.ChoosedDevice.XportDeviceName1.CompareTo(s_w) == 0)
                {
                    ucServerAdresse1.mtbServerPort.Text = "7000";
                }
                else
                {
                    using DeviceControlLibrary1.fServerIPPort setIPPort = new DeviceControlLibrary1.fServerIPPort();
                    setIPPort.ShowDialog();
                    ucServerAdresse1.mtbServerPort.Text = "7000";
                }

            }
            else
            {
                ucServerAdresse1.mtbServerPort.Text = "7000";
            }

            // Daten hinein laden
            if (!xdv.defaultXportCfgData(Velnovo.Devices.Devices.ChoosedDevice.Xportdevice,
                changeValues, ucServerAdresse1.mtbServerPort.Text, false))
            {
                ServiceTraceListener.doLog("Could not read XPORT ini-file!", System.Diagnostics.TraceLevel.Error);
                MessageBox.Show(Velnovo.TAS.Language.Resources.GetString("S00145", "Fehler beim Schreiben der XPort-Daten!"), Velnovo.TAS.Language.Resources.GetString("S00137", "Fehler"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Redraws both address controls from the record whether or not loading the defaults
            // succeeded.
            ucDeviceAdr1.ShowValues();
            ucServerAdresse1.ShowValues();
        }


        #endregion Methoden

        /// <summary>
        /// Fires on every keystroke as well as on selection, so the record follows each edit of the
        /// name.
        /// </summary>
        private void cbXportDeviceName_TextChanged(object sender, EventArgs e)
        {
            // The name is written as ASCII into OEMString1 and read back, so XportDeviceName1
            // holds what the record actually stores.
            Tools.StringToAsciiByte(cbXportDeviceName.Text, Devices.Devices.ChoosedDevice.Xportdevice.XportRecord4.OEMString1, 0);
            Devices.Devices.ChoosedDevice.Xportdevice.XportDeviceName1 = Tools.AsciiByteToString(Devices.Devices.ChoosedDevice.Xportdevice.XportRecord4.OEMString1);
        }

    }
}
