/*
 * Shows and edits the Xport configuration of the device in Devices.ChoosedDevice. Loading formats
 * record 0 and its channel 1 setup into text and combo boxes as hex, decimal, dotted IP or plain
 * text, and adds the record 2 strings, the record 3 start character and three device names. Only
 * the string, OEM and start-character boxes have handlers here; each change copies their text
 * straight back into the record arrays, so the records follow the typing. The write button then
 * hands the configuration to UserControlDevice.WriteEthernetConfiguration. ChoosedDevice and its
 * Xportdevice must be set before the form loads, or loading throws NullReferenceException.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms; 
using Velnovo.Toolbox;

using DeviceControlLibrary1;
using Velnovo.Devices;
using Velnovo.IniFiles;

namespace Velnovo.TAS.DeviceConfiguration
{
    using Devices = Velnovo.Devices.Devices;

    public partial class fXportCfgData : Form
    {
        
         
        public fXportCfgData()
        {
            // Creates the controls, so it must run before anything that touches them.
            InitializeComponent();
            SetLanguage();
        }

       
        private void fXportCfgData_Load(object sender, EventArgs e)
        {
            // ASCII decodes the record 2 strings below.
            System.Text.Encoding enc = System.Text.Encoding.ASCII;

            // Header line in a read-only box. It repeats the IP address that the editable field
            // below also shows.
            tbChoosedXport.Text = "MAC: " + Devices.ChoosedDevice.Xportdevice.Macadresse + " IP Adresse " + Tools.ByteArrayToIPString(Devices.ChoosedDevice.Xportdevice.XportRecord0.XPortIPAddress) + " Software Version " + Devices.ChoosedDevice.Xportdevice.Swv;

            tbXPortIPADr.Text = Tools.ByteArrayToIPString(Devices.ChoosedDevice.Xportdevice.XportRecord0.XPortIPAddress);
            tbReserve.Text = Tools.ByteArrayToHexString(Devices.ChoosedDevice.Xportdevice.XportRecord0.Reserved);
            tbFlagByte.Text = Tools.ByteArrayToHexString(Devices.ChoosedDevice.Xportdevice.XportRecord0.FlagByte);
            tbNetmask.Text = Tools.ByteArrayToDezString(Devices.ChoosedDevice.Xportdevice.XportRecord0.NumberOfHostsBits);
            tbTCPKeepAlive.Text = Tools.ByteArrayToDezString(Devices.ChoosedDevice.Xportdevice.XportRecord0.TCPKeepAlive);
            tbTelenetPassword.Text = Tools.ByteArrayToString(Devices.ChoosedDevice.Xportdevice.XportRecord0.TelnetConfigurationPassword);
            tbGatewayIPAdr.Text = Tools.ByteArrayToIPString(Devices.ChoosedDevice.Xportdevice.XportRecord0.GatewayIPAddress);
            tbInterfaceMode.Text = Tools.ByteArrayToHexString(Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.LineInterfaceMode);

            // The raw byte is used as the list index, so the list order is the code table: 0 shows
            // "38400", 8 shows "115200". A byte of 14 or more throws ArgumentOutOfRangeException,
            // and an empty array throws IndexOutOfRangeException; both select the last item,
            // "unknown". A byte of 13 also shows "unknown".
            try { cbLineSpeed.SelectedIndex = Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.LineSpeed[0]; }
            catch { cbLineSpeed.SelectedIndex = cbLineSpeed.Items.Count - 1; }
            // Same scheme with five items: 0 is "No Flow Control", 2 is "Hardware handshake", and
            // 5 or more falls back to index 4, "unknown".
            try { cbFlowControl.SelectedIndex = Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.FlowControl[0]; }
            catch { cbFlowControl.SelectedIndex = cbFlowControl.Items.Count - 1; }
            tbReservedCh1.Text = Tools.ByteArrayToHexString(Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.Reserved);
            // BitConverter uses the machine's byte order; on little-endian Windows the bytes
            // {0x10, 0x27} give 0x2710 = 10000.
            tbXPortTcpPortNr.Text = BitConverter.ToUInt16(Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.XPortTCPPort, 0).ToString();
            tbRemoteIPPort.Text = BitConverter.ToUInt16(Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.RemoteTCPPort, 0).ToString();
            tbRemoteIPAdr.Text = Tools.ByteArrayToIPString(Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.RemoteIPAddress);
            tbConnectCfg.Text = Tools.ByteArrayToHexString(Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.ConnectConfiguration);
            tbDiscTimeoutMin.Text = Tools.ByteArrayToDezString(Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.DisconnectInactivityTimeoutMin);
            tbDiscTimeoutSec.Text = Tools.ByteArrayToDezString(Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.DisconnectInactivityTimeoutSec);
            tbTriggerChar.Text = Tools.ByteArrayToHexString(Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.TriggerCharacters);
            tbFlushMode.Text = Tools.ByteArrayToHexString(Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.FlushMode);
            tbPackCtrlByte.Text = Tools.ByteArrayToHexString(Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.PackControlByte);
            tbCustomizedUDP.Text = Tools.ByteArrayToHexString(Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.ReservedForCustomizedUDP);
            tbSocketPassword.Text = Tools.ByteArrayToHexString(Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.TerminalNameORSocketPassword);
            tbDisconnectCfg.Text = Tools.ByteArrayToHexString(Devices.ChoosedDevice.Xportdevice.XportRecord0.SetupChannel1.DisconnectConfiguration);  
            tbEthernetHardware.Text = Tools.ByteArrayToHexString(Devices.ChoosedDevice.Xportdevice.XportRecord0.EthernetHardware);
            // Formats as two uppercase hex digits, matching the box's limit of two characters: 2
            // shows "02" and 27 shows "1B". Setting the text fires tbSendChar_TextChanged, which
            // parses it back into the same byte.
            tbSendChar.Text = Devices.ChoosedDevice.Xportdevice.XportRecord3.StartCharSerialChannel1[0].ToString("X2");

            // The text ends at the first 0xFF fill byte, which the TextChanged handler writes back
            // as fill. Other bytes above 0x7F come out as '?', and the handler then writes the
            // text back into the same array.
            tbString1.Text = (enc.GetString(Devices.ChoosedDevice.Xportdevice.XportRecord2.StringSerPort1.TakeWhile(b => b != 255).ToArray())) ;
            tbString2.Text = (enc.GetString(Devices.ChoosedDevice.Xportdevice.XportRecord2.StringSerPort2.TakeWhile(b => b != 255).ToArray()));
            tbApplDevice.Text = (enc.GetString(Devices.ChoosedDevice.Xportdevice.XportRecord2.StringDevice.TakeWhile(b => b != 255).ToArray()));

            // Each assignment fires the matching OEM handler, which writes the name into the
            // record 4 arrays.
            tbOEMString1.Text = Devices.ChoosedDevice.Xportdevice.XportDeviceName1;
            tbOEMString2.Text = Devices.ChoosedDevice.Xportdevice.XportDeviceName2;
            tbOEMString3.Text = Devices.ChoosedDevice.Xportdevice.XportDeviceName3;

            // Runs again after loading, as well as from the constructor.
            SetLanguage();
        }

        private void SetLanguage()
        {
            IniFile ini = new IniFile("Language.txt");
        }

        /// <summary>
        /// Fires on every keystroke and also once during loading. The 255 passed in is the same
        /// fill byte at which loading cuts the text off.
        /// </summary>
        private void tbString1_TextChanged(object sender, EventArgs e)
        {
            Velnovo.Toolbox.Tools.StringToAsciiByte(tbString1.Text, Velnovo.Devices.Devices.ChoosedDevice.Xportdevice.XportRecord2.StringSerPort1, 255);
        }

     

        private void tbString2_TextChanged(object sender, EventArgs e)
        {
            Velnovo.Toolbox.Tools.StringToAsciiByte(tbString2.Text, Velnovo.Devices.Devices.ChoosedDevice.Xportdevice.XportRecord2.StringSerPort2, 255);
        }

    

        private void tbApplDevice_TextChanged(object sender, EventArgs e)
        {
            Velnovo.Toolbox.Tools.StringToAsciiByte(tbApplDevice.Text, Velnovo.Devices.Devices.ChoosedDevice.Xportdevice.XportRecord2.StringDevice, 255);
        }

        /// <summary>
        /// Passes 0, where the record 2 handlers pass 255. The box holds at most 30 characters.
        /// </summary>
        private void tbOEMString1_TextChanged(object sender, EventArgs e)
        {
            Velnovo.Toolbox.Tools.StringToAsciiByte(tbOEMString1.Text, Velnovo.Devices.Devices.ChoosedDevice.Xportdevice.XportRecord4.OEMString1,0);
        }

        private void tbOEMString2_TextChanged(object sender, EventArgs e)
        {
            Velnovo.Toolbox.Tools.StringToAsciiByte(tbOEMString2.Text, Velnovo.Devices.Devices.ChoosedDevice.Xportdevice.XportRecord4.OEMString2,0);
        }

        private void tbOEMString3_TextChanged(object sender, EventArgs e)
        {
            Velnovo.Toolbox.Tools.StringToAsciiByte(tbOEMString3.Text, Velnovo.Devices.Devices.ChoosedDevice.Xportdevice.XportRecord4.OEMString3,0);
        }

        /// <summary>
        /// A single digit also parses, so "7" stores 7. Empty text throws and is ignored, so
        /// clearing the box keeps the old byte.
        /// </summary>
        private void tbSendChar_TextChanged(object sender, EventArgs e)
        {
            // Two hex digits, as loading shows them; other text leaves the record unchanged.
            try { Velnovo.Devices.Devices.ChoosedDevice.Xportdevice.XportRecord3.StartCharSerialChannel1[0] = Convert.ToByte(tbSendChar.Text, 16); }
            catch { }
        }

        private void bWriteConfuguration_Click(object sender, EventArgs e)
        {
            // The write runs on the UI thread; the button is enabled again even when it throws.
            bWriteConfuguration.Enabled = false;
            try
            {
                // Boxes with no handler in this form, such as the IP addresses, ports and
                // timeouts, are not copied into the records before this call, so edits made in
                // them go nowhere.
                UserControlDevice.WriteEthernetConfiguration();
            }
            finally
            {
                bWriteConfuguration.Enabled = true;
            }
        }
    }
}
