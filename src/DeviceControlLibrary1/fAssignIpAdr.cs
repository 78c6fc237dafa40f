using System;
using System.Drawing;
using System.Windows.Forms;

using Velnovo.Toolbox;

namespace DeviceControlLibrary1
{
    /// <summary>
    /// Asks for the new address, gateway and subnet mask of the chosen XPort. They are kept in
    /// static properties, so UserControlDevice reads them after the dialog has closed.
    /// </summary>
    public partial class fAssignIpAdr : Form
    {
        public static string AssignIpAdr { get; private set; }
        public static string AssignGateway { get; private set; }
        public static string AssignSubNetMask { get; private set; }

        public fAssignIpAdr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The values are kept without leading zeros ("192.168.1.5"), as IPAddress.Parse and the
        /// arp and telnet arguments need them. The dialog stays open until all three are addresses.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            lIPAdr.ForeColor = Tools.IsIPAdresse(mtbIPAdr.Text) ? Color.Black : Color.Red;
            lGateway.ForeColor = Tools.IsIPAdresse(mtbGateway.Text) ? Color.Black : Color.Red;
            lSubnetMask.ForeColor = Tools.IsIPAdresse(mtbSubnetMask.Text) ? Color.Black : Color.Red;
            if (Tools.IsIPAdresse(mtbIPAdr.Text) && Tools.IsIPAdresse(mtbGateway.Text) && Tools.IsIPAdresse(mtbSubnetMask.Text))
            {
                AssignIpAdr = Tools.ByteArrayToIPStringShort(Tools.IpToByteArray(mtbIPAdr.Text));
                AssignGateway = Tools.ByteArrayToIPStringShort(Tools.IpToByteArray(mtbGateway.Text));
                AssignSubNetMask = Tools.ByteArrayToIPStringShort(Tools.IpToByteArray(mtbSubnetMask.Text));
                DialogResult = DialogResult.OK;
            }
        }
    }
}
