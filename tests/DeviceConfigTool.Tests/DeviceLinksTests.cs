using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DeviceControlLibrary1;
using HeartbeatSender;
using SerialDevice;
using Velnovo.Devices;
using Velnovo.ProjectData;
using Velnovo.TAS.Logger.Implementation;
using VelnoVo.DeviceConfigTool;
using Xunit;

namespace DeviceConfigTool.Tests
{
    /// <summary>
    /// Jobs D1 and D2 from the main window: heartbeats from the stand-in reach TT_TCP.Server, which
    /// Form1 opens; the serial device stand-in sits on a pseudo-terminal pair (socat) whose other end
    /// is the tests' SerialPortName. Opening a pty needs libptysignals.so preloaded (test.runsettings).
    /// </summary>
    public class DeviceLinksTests
    {
        /// <summary>
        /// Single throws when no control or several controls are named gridControl1, so renaming
        /// the grid breaks both tests.
        /// </summary>
        static DataTable Grid => (DataTable)((GridControl)UserControlDevice.UcDevices1.Controls.Find("gridControl1", true).Single()).DataSource;

        static void Until(Func<bool> done)
        {
            // The 15-second limit turns a hang into a failed assertion.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                // The loop runs on the UI thread, so without DoEvents the form could not handle
                // its queued work and the condition would never turn true.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>The tool strip button with this text, anywhere in the window.</summary>
        static ToolStripItem Button(Control parent, string text)
            => parent.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).FirstOrDefault(i => i.Text == text)
               ?? parent.Controls.Cast<Control>().Select(c => Button(c, text)).FirstOrDefault(i => i != null);

        static void OnMainWindow(Action<Form1> body)
        {
            UiThread.Run(() =>
            {
                using (var form = new Form1(new LogContext2()))
                {
                    form.Show();
                    body(form);
                }
            });
        }

        /// <summary>An XPort as the search lists it: its address in record 0.</summary>
        static Devices XPort(string address)
        {
            Devices xport = Devices.GetConnectedDevices(new byte[18]);
            IPAddress.Parse(address).GetAddressBytes().CopyTo(xport.Xportdevice.XportRecord0.XPortIPAddress, 0);
            xport.Xportdevice.XportIPAdr = IPAddress.Parse(address);
            return xport;
        }

        [Fact]
        public void AHeartbeatUpdatesTheRowOfTheXPortItComesFrom()
        {
            OnMainWindow(form =>
            {
                ProjectData.AllDevices = new ArrayList { XPort("127.0.0.24"), XPort("127.0.0.23") };
                UserControlDevice.UcDevices1.UserControlDevice_Refresh();

                var server = new IPEndPoint(IPAddress.Loopback, int.Parse(ConfigurationManager.AppSettings["HeartbeatPort"]));
                // Version 0x0105 should appear as "01.05", the high byte before the low one.
                Heartbeat.Send(IPAddress.Parse("127.0.0.23"), server, 12345678, 0x0105, 1, TimeSpan.Zero);

                Until(() => (string)Grid.Rows[1]["dgcSerialnumber"] == "12345678");
                Assert.Equal("01.05", Grid.Rows[1]["dgcDeviceSWV"]);
                // The other XPort keeps "0", which shows the heartbeat was matched by its source
                // address.
                Assert.Equal("0", Grid.Rows[0]["dgcSerialnumber"]);
            });
        }

        [Fact]
        public void ASerialDeviceAnswerAddsARowWithItsTypeName()
        {
            string port = ConfigurationManager.AppSettings["SerialPortName"];
            string device = port + "-device";
            // Links a killed socat left behind would point at other pseudo-terminals.
            File.Delete(port);
            File.Delete(device);
            using (Process pair = Process.Start("socat", $"pty,raw,echo=0,link={port} pty,raw,echo=0,link={device}"))
            {
                try
                {
                    // socat creates its links only after it has started, so the test waits for
                    // both.
                    Until(() => File.Exists(port) && File.Exists(device));
                    // Killing socat closes the pseudo-terminal, and the IOException that follows
                    // only ends the device thread.
                    new Thread(() => { try { Device.Run(device, 0x71); } catch (IOException) { } }) { IsBackground = true }.Start();
                    OnMainWindow(form =>
                    {
                        ProjectData.AllDevices = new ArrayList();
                        Button(form, "Serial device").PerformClick();

                        // Exactly one row is expected, because the list is emptied just before the
                        // click.
                        Until(() => Grid.Rows.Count == 1);
                        Assert.Equal("RS485-Reader (125kHz)", Grid.Rows[0]["dgcDevicename"]);
                        Assert.Equal("123456", Grid.Rows[0]["dgcSerialnumber"]);
                    });
                }
                finally
                {
                    // Killing socat and deleting the links leaves nothing for the next run to trip
                    // over.
                    pair.Kill();
                    File.Delete(port);
                    File.Delete(device);
                }
            }
        }
    }
}
