/*
 * Checks that the main window assembles its three tab contents. Also checks that the password
 * check stores the first password given and afterwards compares against it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceControlLibrary1;
using TPort.UI;
using Velnovo.TAS.Logger.Implementation;
using Velnovo.TAS.Utils;
using VelnoVo.DeviceConfigTool;
using VelnoVo.DeviceConfigTool.Password;
using ViewXmlTable.UI;
using Xunit;

namespace DeviceConfigTool.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowHostsTheXPortGridTheTPortListAndTheDeviceList()
        {
            UiThread.Run(() =>
            {
                using (var form = new Form1(new LogContext2()))
                {
                    form.Show();
                    // Collects the controls placed directly on each page of the window's single
                    // TabControl.
                    Control[] parts = form.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>()
                        .SelectMany(page => page.Controls.Cast<Control>()).ToArray();
                    // The device page must hold the static UcDevices1 instance itself, not another
                    // UserControlDevice.
                    Assert.Same(UserControlDevice.UcDevices1, parts.OfType<UserControlDevice>().Single());
                    Assert.Single(parts.OfType<XUCTPortList>());
                    Assert.Single(parts.OfType<XUCViewXmlTable>());
                    // After the window is shown, the global address string is the loopback
                    // address.
                    Assert.Equal("127.0.0.1", Globals.IpAdressAsString);
                }
            });
        }

        [Fact]
        public void TheFirstPasswordIsStoredAndAWrongOneIsRefusedAfterwards()
        {
            // A fresh folder means no Password.xml exists yet, so the first check with helper is
            // accepted and stored.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                string file = Path.Combine(folder, "Password.xml");
                Assert.True(PasswordDlg.CheckPassword(new PasswordStore(new XMLFileSerializer(), file), "helper"));

                // A new store on the same file reads helper back, so wrong is refused and helper
                // still passes.
                var store = new PasswordStore(new XMLFileSerializer(), file);
                Assert.False(PasswordDlg.CheckPassword(store, "wrong"));
                Assert.True(PasswordDlg.CheckPassword(store, "helper"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
