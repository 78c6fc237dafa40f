/*
 * Drives the real main window through its XPort jobs end to end. Each test starts Form1 with an
 * XPortLan on addresses derived from the configured discovery address, runs a search, then works
 * the grid and the dialogs it opens, and finally checks the modules' own state. OnUiThread ties
 * this together: it clears the shared dialogFailure, builds a MainWindow, searches, runs the body
 * and closes the window in finally. Dialog work is armed before the click that opens the dialog.
 * OnDialog's timer then runs it inside the dialog's message loop, and Until pumps events until a
 * condition holds, rethrowing any failure the timer caught.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DeviceControlLibrary1;
using Velnovo.Devices;
using Velnovo.IniFiles;
using Velnovo.ProjectData;
using Velnovo.TAS.DeviceConfiguration;
using Velnovo.TAS.Logger.Implementation;
using Velnovo.Threads;
using Velnovo.Toolbox;
using VelnoVo.DeviceConfigTool;
using XPortDevice;
using Xunit;

namespace DeviceConfigTool.Tests
{
    /// <summary>
    /// Jobs X1-X6 from the main window, against the XPort stand-in started in-process: search
    /// queries go to XPortBroadcastAddress of the tests' App.config, the two modules answer from
    /// the next two addresses. route/arp/telnet are the stand-ins in stubs/bin. Each test runs
    /// the window on a thread of its own; a timer serves the dialogs while they are open.
    /// </summary>
    public class XPortJobsTests
    {
        /// <summary>
        /// Read once when the class loads; a missing or malformed XPortBroadcastAddress makes
        /// IPAddress.Parse throw, so the type initializer fails and every test in the class fails
        /// with it.
        /// </summary>
        static readonly IPAddress Discovery = IPAddress.Parse(ConfigurationManager.AppSettings["XPortBroadcastAddress"]);

        /// <summary>
        /// Runs before the first test touches the class. Prepending stubs/bin makes the commands
        /// the program starts resolve there before any system ones, while the rest of PATH still
        /// works.
        /// </summary>
        static XPortJobsTests()
        {
            string bin = Path.Combine(RepoDir(), "stubs", "bin");
            Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// CallerFilePath fills file with this source file's path at compile time, so two levels up
        /// from tests/DeviceConfigTool.Tests is the repository root of the checkout that was built,
        /// not the output folder.
        /// </summary>
        static string RepoDir([CallerFilePath] string file = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", ".."));

        static IPAddress Loopback(int step)
        {
            byte[] address = Discovery.GetAddressBytes();
            // Only the last byte changes; for example x.y.z.10 with step 2 gives x.y.z.12. Steps 1
            // and 2 are the two modules, and 3, 4 and 8 are free addresses the tests move or point
            // things to.
            address[3] += (byte)step;
            return new IPAddress(address);
        }

        /// <summary>
        /// Goes through bytes so a dialog's zero-padded text can be compared with
        /// IPAddress.ToString(), as the tests do with its result.
        /// </summary>
        static string Short(string maskedIp) => Tools.ByteArrayToIPStringShort(Tools.IpToByteArray(maskedIp));

        /// <summary>As the "000/000/000/000" boxes take an address: three digits a part.</summary>
        static string Masked(IPAddress address) => Tools.ByteArrayToIPString(address.GetAddressBytes());

        /// <summary>
        /// Searches the whole control tree; Single throws if the name is missing or used twice,
        /// failing the test at once rather than acting on the wrong control.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>How often the route stand-in (stubs/bin) has logged "route DELETE" for the address.</summary>
        static int RoutesRemoved(IPAddress address)
            => File.Exists("/tmp/xport-hostcommands.log") ? File.ReadLines("/tmp/xport-hostcommands.log").Count(line => line.EndsWith(" route DELETE " + address)) : 0;

        /// <summary>
        /// Static, so it is shared across tests: a dialog action that throws on the timer sets it,
        /// Until reads it, and OnUiThread resets it at the start of each test.
        /// </summary>
        static Exception dialogFailure;

        /// <summary>Form1 and the stand-in's two modules.</summary>
        class MainWindow
        {
            public readonly Form1 Form = new Form1(new LogContext2());
            /// <summary>
            /// Built together with the window so the modules already answer when Search runs; Close
            /// disposes them.
            /// </summary>
            public readonly XPortLan Lan = new XPortLan(Discovery, Loopback(1), Loopback(2));
            /// <summary>
            /// Looked up on every use through the static UcDevices1, so it follows whatever grid
            /// the control holds now; Single throws if the control or its DataGridView is absent.
            /// </summary>
            public DataGridView Grid => UserControlDevice.UcDevices1.Controls.Find("gridControl1", true).Single().Controls.OfType<DataGridView>().Single();

            public MainWindow()
            {
                Form.Show();
                UiThread.PostThrough(Form);
                // Form1 takes the ini beside the exe, which here is the test host's.
                IniFileContainer.setIniFile(new IniFile(Path.GetDirectoryName(typeof(IniFile).Assembly.Location) + "\\XPORT.ini"));
            }

            /// <summary>The search button of the XPort page.</summary>
            public void Search()
            {
                // Finds the button by its text among all tool strips beside the device control;
                // Single fails if none or several say Search.
                ToolStripItem search = UserControlDevice.UcDevices1.Parent.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Text == "Search");
                search.PerformClick();
                // The search runs on ProgressbarWorker, so the worker going idle is what tells
                // that the grid is filled.
                Until(() => !VelnovoThreads.ProgressbarWorker.IsBusy);
            }

            /// <summary>
            /// Matches the IP column text exactly, so the grid must show the address as
            /// IPAddress.ToString() writes it; Single fails on zero or duplicate rows.
            /// </summary>
            public int Row(IPAddress address) => Enumerable.Range(0, Grid.Rows.Count).Single(r => Cell(r, "dgcXportIPAdr") == address.ToString());

            public string Cell(int row, string field)
                => (string)Grid.Rows[row].Cells[Grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == field).Index].Value;

            /// <summary>The back colour the grid gives a cell when it draws it.</summary>
            public Color CellBackColor(int row, string field)
            {
                int column = Grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == field).Index;
                // Starts from an empty style, so a BackColor the handlers leave alone stays
                // Color.Empty; the tests only compare against Red.
                var e = new DataGridViewCellFormattingEventArgs(column, row, Cell(row, field), typeof(string), new DataGridViewCellStyle());
                // OnCellFormatting is protected, so reflection raises CellFormatting as painting
                // would, running the program's formatting handlers without drawing anything.
                typeof(DataGridView).GetMethod("OnCellFormatting", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(Grid, new object[] { e });
                return e.CellStyle.BackColor;
            }

            /// <summary>A click ("OnClick") or double click ("OnDoubleClick") on a row of the grid.</summary>
            public void ClickRow(int row, string click)
            {
                // CurrentCell selects the row the program's handlers act on; the first visible
                // cell is taken because making a hidden cell current throws.
                Grid.CurrentCell = Grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                // OnClick and OnDoubleClick are protected members of Control, invoked by
                // reflection to raise the events without a real mouse.
                typeof(Control).GetMethod(click, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Grid, new object[] { EventArgs.Empty });
            }

            /// <summary>Reads the module at the address; the "Device Data" dialog gets the action, which closes it.</summary>
            public void Read(IPAddress address, Action<TCPIP_Input> action)
            {
                // Armed before the double click, since the dialog may open inside the click or
                // later when the worker completes; the timer catches it either way.
                OnDialog(action);
                ClickRow(Row(address), "OnDoubleClick");
                // Done only when the worker is idle and no TCPIP_Input is open, so the read, the
                // dialog and any write it started have all ended; 30 s allows for the module round
                // trips.
                Until(() => !VelnovoThreads.ProgressbarWorker.IsBusy && !Application.OpenForms.OfType<TCPIP_Input>().Any(), 30);
            }

            public void Close()
            {
                // Called from OnUiThread's finally, so the modules are disposed even when a test
                // fails.
                Form.Close();
                Lan.Dispose();
            }
        }

        static void Until(Func<bool> done, int seconds = 15)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Polls on the calling thread and pumps messages with DoEvents so timers, dialogs and
            // worker completions keep running; a dialog failure is rethrown before the timeout
            // check so the real cause is reported.
            while (!done())
            {
                if (dialogFailure != null)
                    throw new Exception("dialog action failed", dialogFailure);
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action once on the next open form of type T (modal ones included); what it
        /// throws fails the test from Until.
        /// </summary>
        static void OnDialog<T>(Action<T> action, string typeName = null) where T : Form
        {
            // A WinForms timer ticks on this thread's message loop, which keeps running inside a
            // modal dialog's own loop, so the action can reach a dialog that blocks the code that
            // opened it.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // typeName narrows a base type such as Form to one class by short name; only
                // visible forms count, so a form still being built is left for a later tick.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (typeName == null || f.GetType().Name == typeName));
                if (form != null)
                {
                    // Disposed before the action runs, so it fires once even if the action opens
                    // further modal loops that would keep it ticking.
                    timer.Dispose();
                    // An exception cannot reach the test from a timer tick, so it is parked in
                    // dialogFailure for Until to rethrow.
                    try { action(form); }
                    catch (Exception failure) { dialogFailure = failure; }
                }
            };
            timer.Start();
        }

        /// <summary>Closes the next message box (Mono's MessageBoxForm) and gives back its text.</summary>
        static Func<string> OnMessageBox()
        {
            // Captured by both lambdas and null until the box has been seen, so the returned
            // function must be called after the click that shows it.
            string text = null;
            OnDialog<Form>(box =>
            {
                // Reads Mono's private msgbox_text by reflection; the ?. gives null rather than
                // throwing if the field is not there.
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box);
                box.Close();
            }, "MessageBoxForm");
            return () => text;
        }

        static void OnUiThread(Action<MainWindow> body)
        {
            dialogFailure = null;
            UiThread.Run(() =>
            {
                // Stays null if the constructor throws, hence the ?. in finally.
                MainWindow window = null;
                try
                {
                    window = new MainWindow();
                    window.Search();
                    body(window);
                }
                finally { window?.Close(); }
            }, 90);
        }

        [Fact]
        public void SearchListsTheModulesAndDrawsUnreachableOnesRed()
        {
            // Counted first because the log persists across tests and runs; only its growth is
            // checked.
            int routesRemoved = RoutesRemoved(Loopback(1));
            OnUiThread(window =>
            {
                Assert.Equal(2, window.Grid.Rows.Count);
                int first = window.Row(Loopback(1)), second = window.Row(Loopback(2));
                Assert.Equal("IP-Reader (125kHz)", window.Cell(first, "dgcDevicename"));
                Assert.Equal("MLR Gateway", window.Cell(second, "dgcXportDeviceName"));
                // Expected MAC is a fixed prefix plus the module's last address byte in hex; a
                // module ending in .12 gives 02-00-58-50-00-0c.
                Assert.Equal("02-00-58-50-00-" + Loopback(2).GetAddressBytes()[3].ToString("x2"), window.Cell(second, "dgcMacAdresse"));
                Assert.Equal("06.05", window.Cell(second, "dgcXportSoftwareVersion"));
                Assert.Equal("True", window.Cell(second, "dgcXportReachable"));

                // A module that does not answer the ping: its "Reachable" cell turns red.
                ProjectData.AllDevices.Cast<Devices>().Single(d => d.Xportdevice.XportIPAdr.Equals(Loopback(2))).Reachable = false;
                // The refresh makes the grid show the changed Reachable flag before its formatting
                // is read.
                UserControlDevice.UcDevices1.UserControlDevice_Refresh();
                Assert.Equal(Color.Red, window.CellBackColor(second, "dgcXportReachable"));
                Assert.NotEqual(Color.Red, window.CellBackColor(first, "dgcXportReachable"));

                // A module that refuses the configuration read: the route set for the read is removed all the same.
                ((TcpListener)typeof(XPortModule).GetField("Tcp", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window.Lan.Modules[0])).Stop();
                window.Search();
                // Two more DELETE lines are awaited for that address: one from the opening search
                // and one from this failed read.
                Until(() => RoutesRemoved(Loopback(1)) >= routesRemoved + 2);
            });
        }

        [Fact]
        public void WrittenDeviceAddressAndServerPortAreReadBack()
        {
            OnUiThread(window =>
            {
                IPAddress moved = Loopback(3);
                window.Read(Loopback(1), dialog =>
                {
                    Find<MaskedTextBox>(dialog, "mtbDAIPAdr").Text = Masked(moved);
                    Find<MaskedTextBox>(dialog, "mtbServerPort").Text = "7001";
                    // An address that is no net mask leaves the module's mask as it is.
                    Find<MaskedTextBox>(dialog, "mtbDASubnetMask").Text = "255.000.255.000";
                    Find<Button>(dialog, "bWriteEthernetCfg").PerformClick();
                });
                // Checked on the module itself, so the write is shown to have reached it, not only
                // to have left the dialog.
                Assert.Equal(moved, window.Lan.Modules[0].Address);
                Assert.Equal(7001, window.Lan.Modules[0].ServerPort);
                Assert.Equal(8, window.Lan.Modules[0].Records[0][10]); // host bits: 255.255.255.0

                // A new search lists the module at its moved address so Read can find its row.
                window.Search();
                string deviceIp = null, serverPort = null;
                window.Read(moved, dialog =>
                {
                    deviceIp = Find<MaskedTextBox>(dialog, "mtbDAIPAdr").Text;
                    serverPort = Find<MaskedTextBox>(dialog, "mtbServerPort").Text;
                    dialog.Close();
                });
                Assert.Equal(moved.ToString(), Short(deviceIp));
                Assert.Equal("7001", serverPort);
            });
        }

        [Fact]
        public void DefaultValuesComeFromTheShippedIni()
        {
            OnUiThread(window =>
            {
                string port = null, mask = null, serverPort = null;
                window.Read(Loopback(1), dialog =>
                {
                    // Non-default values go in first, so the checks prove the button replaced
                    // them.
                    Find<MaskedTextBox>(dialog, "mtbDAPort").Text = "10005";
                    Find<MaskedTextBox>(dialog, "mtbDASubnetMask").Text = "255.255.000.000";
                    Find<MaskedTextBox>(dialog, "mtbServerPort").Text = "7005";
                    Find<Button>(dialog, "bXportDefaultValues").PerformClick();
                    port = Find<MaskedTextBox>(dialog, "mtbDAPort").Text;
                    mask = Find<MaskedTextBox>(dialog, "mtbDASubnetMask").Text;
                    serverPort = Find<MaskedTextBox>(dialog, "mtbServerPort").Text;
                    dialog.Close();
                });
                // The expected values are what the button loads from the ini set in MainWindow's
                // constructor.
                Assert.Equal("10001", port);
                Assert.Equal("255.255.255.0", Short(mask));
                Assert.Equal("7000", serverPort);
            });
        }

        [Fact]
        public void DeviceIpEqualToServerIpIsRefused()
        {
            OnUiThread(window =>
            {
                Func<string> sameAddress = null, emptyAddress = null;
                window.Read(Loopback(1), dialog =>
                {
                    // Server address set to the module's own address, which the dialog must
                    // refuse.
                    Find<MaskedTextBox>(dialog, "mtbServerAdr").Text = Masked(Loopback(1));
                    // Armed before the click because the message box is modal and PerformClick
                    // does not return until it closes.
                    sameAddress = OnMessageBox();
                    Find<Button>(dialog, "bWriteEthernetCfg").PerformClick();

                    // An empty device address counts as the module's own one, which the record keeps.
                    Find<MaskedTextBox>(dialog, "mtbDAIPAdr").Text = "";
                    emptyAddress = OnMessageBox();
                    Find<Button>(dialog, "bWriteEthernetCfg").PerformClick();
                    dialog.Close();
                });
                Assert.Equal(TCPIP_Input.EqualIPAdress, sameAddress());
                Assert.Equal(TCPIP_Input.EqualIPAdress, emptyAddress());
                // Neither write went through: the chosen record keeps the module's address and the
                // module's server IP is still IPAddress.Any.
                Assert.Equal(Loopback(1).GetAddressBytes(), Devices.ChoosedDevice.Xport_Record0.XPortIPAddress);
                Assert.Equal(IPAddress.Any, window.Lan.Modules[0].ServerIp);
            });
        }

        [Fact]
        public void AssignedAddressMovesTheModule()
        {
            OnUiThread(window =>
            {
                IPAddress assigned = Loopback(4);
                // A single click selects the second module as the target of the assign job.
                window.ClickRow(window.Row(Loopback(2)), "OnClick");
                // Armed before the tool button whose click opens fAssignIpAdr.
                OnDialog<fAssignIpAdr>(dialog =>
                {
                    Find<MaskedTextBox>(dialog, "mtbIPAdr").Text = Masked(assigned);
                    Find<MaskedTextBox>(dialog, "mtbGateway").Text = "000.000.000.000";
                    Find<MaskedTextBox>(dialog, "mtbSubnetMask").Text = "255.255.255.000";
                    Find<Button>(dialog, "bOK").PerformClick();
                });
                UserControlDevice.UcDevices1.Controls.Find("toolStrip1", true).OfType<ToolStrip>().Single().Items["tsbAssignIPAdr"].PerformClick();
                // Waits up to 30 s for any row to show the new address, which needs the move and
                // the listing that follows it.
                Until(() => Enumerable.Range(0, window.Grid.Rows.Count).Any(r => window.Cell(r, "dgcXportIPAdr") == assigned.ToString()), 30);
                Assert.Equal(assigned, window.Lan.Modules[1].Address);
                Assert.Equal("True", window.Cell(window.Row(assigned), "dgcXportReachable"));
            });
        }

        [Fact]
        public void RawViewWritesAStringFieldBack()
        {
            OnUiThread(window =>
            {
                // As DebugMode 1 in the program's config sets it (Form1 takes the tests' 0).
                ProjectData.DebugMode = 1;
                // Record 2's first string (bytes 31-63) as modules keep it: text, then 0xFF fill.
                byte[] string1 = Enumerable.Repeat((byte)0xFF, 33).ToArray();
                // The ASCII copy leaves the 0xFF fill after the four letters.
                Encoding.ASCII.GetBytes("COM1").CopyTo(string1, 0);
                string1.CopyTo(window.Lan.Modules[0].Records[2], 31);
                // With DebugMode set, the double click is expected to open fXportCfgData, so this
                // waits for that form rather than Device Data.
                OnDialog<fXportCfgData>(form =>
                {
                    Find<TextBox>(form, "tbOEMString1").Text = "Lobby";
                    // Send character typed as hex; it must land as 0x0D in record 3, byte 79.
                    Find<TextBox>(form, "tbSendChar").Text = "0D";
                    Find<Button>(form, "bWriteConfuguration").PerformClick();
                    form.Close();
                });
                window.ClickRow(window.Row(Loopback(1)), "OnDoubleClick");
                Until(() => !VelnovoThreads.ProgressbarWorker.IsBusy && !Application.OpenForms.OfType<fXportCfgData>().Any(), 30);
                Assert.Equal("Lobby", window.Lan.Modules[0].Name);
                Assert.Equal(0x0D, window.Lan.Modules[0].Records[3][79]);
                // Record 2's string bytes, fill included, must come back unchanged although only
                // the name and send character were edited.
                Assert.Equal(string1, window.Lan.Modules[0].Records[2].Skip(31).Take(33));
            });
        }

        [Fact]
        public void DefaultValuesAskForTheServerAddressInConfigMode()
        {
            OnUiThread(window =>
            {
                // As ConfigMode 1 in the program's config sets it; the stand-in's module names are none of the five known ones.
                ProjectData.ConfigMode = 1;
                IPAddress server = Loopback(8);
                string serverIp = null;
                window.Read(Loopback(1), dialog =>
                {
                    // Armed inside the Device Data action, so it only waits while that dialog is
                    // open; the default button opens fServerIPPort.
                    OnDialog<fServerIPPort>(ask =>
                    {
                        Find<MaskedTextBox>(ask, "mtbServerAdr").Text = Masked(server);
                        Find<Button>(ask, "bOK").PerformClick();
                    });
                    Find<Button>(dialog, "bXportDefaultValues").PerformClick();
                    // Read after the default click returns, so it shows the address entered in
                    // fServerIPPort.
                    serverIp = Find<MaskedTextBox>(dialog, "mtbServerAdr").Text;
                    Find<Button>(dialog, "bWriteEthernetCfg").PerformClick();
                });
                Assert.Equal(server.ToString(), Short(serverIp));
                Assert.Equal(server, window.Lan.Modules[0].ServerIp);
            });
        }
    }
}
