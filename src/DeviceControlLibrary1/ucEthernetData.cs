using System;
using System.Windows.Forms;

namespace DeviceControlLibrary1
{
    public partial class ucEthernetData : UserControl
    {

        public ucEthernetData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the MAC address and XPort software version of ChoosedDevice, as the search
        /// reported them. Both fields are read-only.
        /// </summary>
        public void ShowValues()
        {
            tbMacAdresse.Text = Velnovo.Devices.Devices.ChoosedDevice.MacAdresse;
            tbXportSWV.Text = Velnovo.Devices.Devices.ChoosedDevice.XportSoftwareVersion;
        }
    }
}
