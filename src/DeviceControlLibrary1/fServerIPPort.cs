using System;
using System.Windows.Forms;

namespace DeviceControlLibrary1
{
    /// <summary>
    /// Asks for the server address of a device whose name is not one of the known ones. The
    /// server control stores what is entered in record 0 of ChoosedDevice as it is typed.
    /// </summary>
    public partial class fServerIPPort : Form
    {

        public fServerIPPort()
        {
            InitializeComponent();
        }

        private void fServerIPPort_Load(object sender, EventArgs e)
        {
            ucServerAdresse1.ShowValues();
        }
    }
}
