using System;
using System.Windows.Forms;

namespace DeviceControlLibrary1
{
    /// <summary>
    /// Shows the identity read from the USB lock device (UID, manufacturer, device type, signature,
    /// software version); UID and manufacturer can be edited to give the device a new ID.
    /// </summary>
    public class ucDeviceParameter : UserControl
    {
        private readonly TextBox tbUid = new TextBox();
        private readonly TextBox tbManufacturer = new TextBox();
        private readonly TextBox tbDeviceType = new TextBox() { ReadOnly = true };
        private readonly TextBox tbSignature = new TextBox() { ReadOnly = true };
        private readonly TextBox tbSoftwareVersion = new TextBox() { ReadOnly = true };

        public ucDeviceParameter()
        {
            TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            AddRow(table, "Device ID (UID)", tbUid);
            AddRow(table, "Manufacturer", tbManufacturer);
            AddRow(table, "Device type", tbDeviceType);
            AddRow(table, "Signature", tbSignature);
            AddRow(table, "Software version", tbSoftwareVersion);
            Controls.Add(table);
        }

        private static void AddRow(TableLayoutPanel table, string caption, TextBox textBox)
        {
            textBox.Dock = DockStyle.Fill;
            table.Controls.Add(new Label() { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(textBox);
        }

        /// <summary>
        /// deviceId: UID MSB, UID LSB, manufacturer.
        /// </summary>
        public void ShowValues(byte[] deviceId, int deviceIdentifier, byte[] deviceSignature, string softwareVersion)
        {
            tbUid.Text = (deviceId[0] << 8 | deviceId[1]).ToString();
            tbManufacturer.Text = deviceId[2].ToString();
            tbDeviceType.Text = deviceIdentifier.ToString("X2");
            tbSignature.Text = Velnovo.Toolbox.Tools.ByteArrayToHexString(deviceSignature, ':', true);
            tbSoftwareVersion.Text = softwareVersion;
        }

        /// <summary>
        /// The new ID as entered: UID MSB, UID LSB, manufacturer. Text that is no number throws.
        /// </summary>
        public byte[] DeviceId
        {
            get
            {
                ushort uid = Convert.ToUInt16(tbUid.Text);
                return new byte[] { (byte)(uid >> 8), (byte)uid, Convert.ToByte(tbManufacturer.Text) };
            }
        }
    }
}
