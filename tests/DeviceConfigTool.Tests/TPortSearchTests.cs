using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using BroadcastService;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FormatterService;
using TcpClientService;
using TeldeDor.BL;
using TPort.BL;
using TPort.DA;
using TPort.UI;
using TPort.UI.Contracts.Interfaces;
using TPort.UI.Contracts.POCOs;
using TPort.UI.Controller;
using TPortGateway;
using TPortRecords.BL;
using UDS.BL;
using Utils.BL;
using Velnovo.TAS.Logger.Implementation;
using Velnovo.TAS.Utils;
using XmlLibrary.BL;
using XmlLibrary.BL.Contracts.POCOs;
using XmlLibrary.DA;
using Xunit;

namespace DeviceConfigTool.Tests
{
    /// <summary>
    /// Jobs T1-T3 against the gateway stand-in (127.0.0.31 firmware 2.07, 127.0.0.32 firmware 3.05,
    /// 127.0.0.34 factory-new), which hears the broadcast address of the tests' App.config. Classes
    /// that start the stand-in share this collection, so they do not run at the same time.
    /// </summary>
    [Collection("TPort gateway stand-in")]
    public class TPortSearchTests : IDisposable
    {
        readonly List<Gateway> _gateways = TPortGateway.Program.StartGateways(IPAddress.Parse("127.255.255.255"));
        readonly string _xmlPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        // Not the program's local address, so a main window another test opened keeps its replies.
        static readonly IPAddress LocalAddress = IPAddress.Parse("127.0.0.30");

        public void Dispose()
        {
            TPortGateway.Program.Stop(_gateways);
            File.Delete(_xmlPath);
        }

        [Fact]
        public void SearchListsTheGatewaysWritesTheDeviceListAndClearEmptiesTheList()
        {
            TPortInfoUIO focused = null, afterClear = null;
            RunListView(_xmlPath, new Form1NotifierUIO(), true, list =>
            {
                // Read before Clear, this is the focused row; after Clear the same call gives
                // null.
                focused = list.GetSelectedTPortNetworkConfiguration();
                list.Controls.Find("standaloneBarDockControl1", true).Single().Controls.OfType<ToolStrip>()
                    .SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "barBtnClear").PerformClick();
                afterClear = list.GetSelectedTPortNetworkConfiguration();
            });

            // The device list file did not exist before the search.
            var saved = new XmlDeserializerDA().Deserialize(_xmlPath, typeof(List<SystemDeviceList>)) as List<SystemDeviceList>;
            // The file writes MAC addresses with dashes while the list's rows use colons, as the
            // two lookups show.
            SystemDeviceList records = saved.Single(d => d.MacAddress == "40-D8-55-00-00-31");
            Assert.Equal(new[] { "127.0.0.31", "255.0.0.0", "127.0.0.1", "127.0.0.41", "4001", "1001", "310001", "04.10" },
                new[] { records.IP, records.SubnetMask, records.Gateway, records.RemoteServerIP, records.RemoteServerPort, records.ID, records.SerialNo, records.Version });
            SystemDeviceList uds = saved.Single(d => d.MacAddress == "40-D8-55-00-00-32");
            Assert.Equal(new[] { "127.0.0.32", "255.0.0.0", "127.0.0.1", "127.0.0.42", "4002", "1002", "320001", "04.49", "MLR Gateway" },
                new[] { uds.IP, uds.SubnetMask, uds.Gateway, uds.RemoteServerIP, uds.RemoteServerPort, uds.ID, uds.SerialNo, uds.Version, uds.DeviceName });
            Assert.Equal(3, saved.Count);

            // Which row has focus is not fixed, so any of the three MAC addresses is accepted.
            Assert.Contains(focused.MacAddress, new[] { "40:D8:55:00:00:31", "40:D8:55:00:00:32", "40:D8:55:00:00:34" });
            Assert.Equal(TPortStatus.NEW, focused.Status);
            // The link-local address follows from the MAC as a modified EUI-64. For
            // 40:D8:55:00:00:31, bit 0x02 of the first byte flips 40 to 42 and ff:fe is inserted,
            // giving fe80::42d8:55ff:fe00:31. The prefix matches each of the three.
            Assert.StartsWith("fe80::42d8:55ff:fe00:3", focused.LinkLocalAddress);
            Assert.Null(afterClear);
        }

        [Fact]
        public void WithoutLicenceTheSearchFindsAndSendsNothing()
        {
            TPortInfoUIO focused = null;
            // The licence flag is false, so the search leaves no focused row.
            RunListView(_xmlPath, new Form1NotifierUIO(), false, list => focused = list.GetSelectedTPortNetworkConfiguration());

            Assert.Null(focused);
            // No gateway counted a request, and no device-list file was written.
            Assert.All(_gateways, g => Assert.Equal(0, g.Requests));
            Assert.False(File.Exists(_xmlPath));
        }

        [Fact]
        public void PreConfigSetsANewAddressReadsTheDeviceThereAndResets()
        {
            var notifier = new Form1NotifierUIO();
            var messages = new List<string>();
            TPortStatus status = TPortStatus.NEW;
            bool preConfig = false, deviceButtons = false;
            IPAddress moved = null;
            RunListView(_xmlPath, notifier, true, list =>
            {
                GridView rows = (GridView)((GridControl)list.Controls.Find("gridControlTPortList", true).Single()).MainView;
                rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).Single(i => ((TPortInfoUIO)rows.GetRow(i)).IPAddress == "127.0.0.34");
                status = ((TPortInfoUIO)rows.GetRow(rows.FocusedRowHandle)).Status;
                ToolStripItem button = list.Controls.Find("standaloneBarDockControl1", true).Single().Controls.OfType<ToolStrip>()
                    .SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "barBtnSetNetworkConfig");
                // The pre-configuration button state is read before it is clicked.
                preConfig = button.Enabled;
                // Each tick closes a message box (its text to messages) or takes the dialog's next step.
                int step = 0;
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Message boxes are handled first on every tick, so a dialog step runs only
                    // when no box is open.
                    var box = Application.OpenForms.OfType<XtraMessageBoxForm>().FirstOrDefault(f => !f.InvokeRequired);
                    // SingleOrDefault throws if two visible configuration dialogs exist on this
                    // thread.
                    var dialog = Application.OpenForms.OfType<XFTPortNetworkConfiguration>().SingleOrDefault(f => !f.InvokeRequired && f.Visible);
                    Func<string, Control> find = name => dialog.Controls.Find(name, true).Single();
                    if (box != null)
                    {
                        messages.Add(box.Controls[0].Controls.OfType<Label>().First().Text);
                        box.Close();
                    }
                    else if (dialog != null && step == 0)
                    {
                        // Step 0 enters a temporary address and mask and applies them. Steps 1 and
                        // 2 act only once btnClose is enabled again.
                        find("teTempIPAddress").Text = "127.0.0.35";
                        find("teTempSubnetMask").Text = "255.0.0.0";
                        ((Button)find("btnChangeNetConfig")).PerformClick();
                        step++;
                    }
                    else if (dialog != null && step == 1 && find("btnClose").Enabled)
                    {
                        moved = _gateways[2].Ip;
                        deviceButtons = find("btnDeviceSettings").Enabled;
                        ((Button)find("btnResetNetworkConfig")).PerformClick();
                        step++;
                    }
                    else if (dialog != null && step == 2 && find("btnClose").Enabled)
                    {
                        // Disposing the timer ends the sequence before the dialog is closed.
                        timer.Dispose();
                        dialog.Close();
                    }
                };
                timer.Start();
                // Opens the dialog modally, and the timer above drives it from inside that loop.
                button.PerformClick();
                // Closing the dialog searches again.
                while (notifier.IsActive)
                    Application.DoEvents();
            });

            // Before pre-configuration the factory-new device showed as not reachable, yet its
            // button was enabled.
            Assert.Equal(TPortStatus.NOTREACHABLE, status);
            Assert.True(preConfig);
            Assert.Equal(IPAddress.Parse("127.0.0.35"), moved);
            Assert.True(deviceButtons);
            // One box after the change and one after the reset, in that order.
            Assert.Equal(new[] { "Changed network settings successfully", "Einstellungen wurden erfolgreich übernommen" }, messages);
            Assert.Equal(IPAddress.Parse("127.0.0.34"), _gateways[2].Ip);
        }

        /// <summary>
        /// Hosts the list view with the controller built as the program builds it; the view starts
        /// a search when it loads. Once no search runs, then(view) runs and the window closes.
        /// </summary>
        internal static void RunListView(string xmlPath, Form1NotifierUIO notifier, bool license, Action<XUCTPortList> then)
        {
            // Set on the UI thread and thrown here, on the caller's thread, once UiThread.Run has
            // returned.
            Exception failure = null;
            UiThread.Run(() =>
            {
                var logger = new ConsoleLogger();
                // As Form1 sets it: TPortTCPClientDA logs a refused connection through it.
                ServiceTraceListener._Logger = logger;
                var broadcast = new TPortBroadcastService(new BroadcastServiceTT());
                // The broadcast service is started on LocalAddress and waited for before the
                // controller is built with it.
                broadcast.StartCommunication(LocalAddress).Wait();
                var tpUtils = new TPortUtilsBL(new TPortUtilsDA());
                var list = new XUCTPortList { Dock = DockStyle.Fill };
                new TPortUIController(logger, list, xmlPath, notifier,
                    new TPortDeviceDataBL(new TPortTCPClientDA(), new MirivexTcpCommandsBL(new MirivexDeviceTypes()), tpUtils),
                    new XFDeviceData(), new XFGatewayData(), new XFTPortNetworkConfiguration(), new CommonsBL(),
                    new XmlHandlerBL(new XmlDeserializerDA(), new XmlSerializerDA(), logger), license, new MirivexDeviceTypes(),
                    broadcast, tpUtils,
                    new UdsClientTCP(new TcpClientTT(), new SecurityAccessService(null), new ReadDataByIdentifierService(), new WriteDataByIdentifierService(), new TesterPresentService(), new ECUResetService()),
                    new FormatterServiceTT(), new TPortRecordsBL(new TcpClientTT()), null);
                using (var form = new Form { Width = 900, Height = 400 })
                {
                    UiThread.PostThrough(form);
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        // A message the controller shows during the search is a failure; closing
                        // it lets the search end.
                        var box = Application.OpenForms.OfType<XtraMessageBoxForm>().FirstOrDefault(f => !f.InvokeRequired);
                        if (box != null)
                        {
                            // Only the first failure is kept; a later box or a failure in then
                            // does not replace it.
                            failure = failure ?? new Exception("message: " + box.Controls[0].Controls.OfType<Label>().First().Text);
                            box.Close();
                        }
                        else if (!notifier.IsActive)
                        {
                            // Stopped before then runs, so ticks during any message loop inside
                            // then do not start it a second time.
                            timer.Stop();
                            try { then(list); }
                            catch (Exception ex) { failure = failure ?? ex; }
                            // Closing the form ends Application.Run below.
                            form.Close();
                        }
                    };
                    form.Controls.Add(list);
                    // Starting the timer on Shown means the first check comes after the list has
                    // loaded and started its search.
                    form.Shown += (s, e) => timer.Start();
                    Application.Run(form);
                }
                // Stopped after the form's message loop has ended.
                broadcast.StopCommunication().Wait();
            }, 120);
            if (failure != null)
                throw new Exception("UI thread failed", failure);
        }
    }
}
