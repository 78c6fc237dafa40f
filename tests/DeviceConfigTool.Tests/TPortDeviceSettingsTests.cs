using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using TPort.UI;
using TPort.UI.Contracts.POCOs;
using TPortGateway;
using XmlLibrary.BL.Contracts.POCOs;
using XmlLibrary.DA;
using Xunit;

namespace DeviceConfigTool.Tests
{
    /// <summary>
    /// Jobs T6 and T7 from the list's "Device settings" button against the gateway stand-in:
    /// 127.0.0.31 has an MLU reader (type 0x84) on its line, 127.0.0.32 is a type 0x51 gateway with
    /// an MLR4000 (320101) and an MLU (320102) on its bus.
    /// </summary>
    [Collection("TPort gateway stand-in")]
    public class TPortDeviceSettingsTests : IDisposable
    {
        readonly List<Gateway> _gateways = TPortGateway.Program.StartGateways(IPAddress.Parse("127.255.255.255"));
        readonly string _xmlPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        readonly Form1NotifierUIO _notifier = new Form1NotifierUIO();
        /// <summary>
        /// Holds the first exception from an OnDialog action, and later ones do not replace it.
        /// </summary>
        Exception _dialogFailure;

        public void Dispose()
        {
            // Stops every gateway in the list, including one that a test has added and started.
            TPortGateway.Program.Stop(_gateways);
            File.Delete(_xmlPath);
        }

        [Fact]
        public void DeviceSettingsAreReadChangedSavedReadBackAndTheCardsDeleted()
        {
            Device reader = _gateways[0].Device;
            string[] read = null, readBack = null;
            string saved = null, refused = null;
            RunListView(list =>
            {
                OnDialog<XFDeviceData>(dialog =>
                {
                    read = Texts(dialog, "teDeviceUID", "teSerialNumber", "teHeartbeat", "teOpenDuration", "teHandleSoftwareVersion", "teHandleSerialNumber");
                    Find<RadioGroup>(dialog, "rgModes").SelectedIndex = 1;
                    // A heartbeat out of range is refused and the dialog stays open with the edits.
                    Find<TextEdit>(dialog, "teHeartbeat").Text = "0";
                    // The refusal box is modal over the dialog, so its handler is queued before
                    // the click that shows it.
                    OnDialog<XtraMessageBoxForm>(box => { refused = MessageText(box); box.Close(); });
                    Find<SimpleButton>(dialog, "btnSave").PerformClick();
                    // DialogResult None shows that the save was refused without closing the
                    // dialog.
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                    Find<TextEdit>(dialog, "teHeartbeat").Text = "30";
                    Find<TextEdit>(dialog, "teOpenDuration").Text = "9";
                    Find<LookUpEdit>(dialog, "lueBacklightColorB").EditValue = (byte)4;
                    Find<CheckEdit>(dialog, "ceMluAtConnectorStrip").Checked = true;
                    OnDialog<XtraMessageBoxForm>(box => { saved = MessageText(box); box.Close(); });
                    Find<SimpleButton>(dialog, "btnSave").PerformClick();
                });
                // The handler queued above runs inside the modal loop this click starts.
                ClickDeviceSettings(list, "127.0.0.31");
                // Closing the dialog after a save searches again.
                Until(() => !_notifier.IsActive);
                OnDialog<XFDeviceData>(dialog =>
                {
                    // Non-text values are turned into strings with ToString, so the checked box
                    // reads True and the colour reads 4.
                    readBack = Texts(dialog, "teDeviceUID", "teHeartbeat", "teOpenDuration").Concat(new[] { Find<RadioGroup>(dialog, "rgModes").SelectedIndex,
                        Find<LookUpEdit>(dialog, "lueBacklightColorB").EditValue, Find<CheckEdit>(dialog, "ceMluAtConnectorStrip").Checked }.Select(v => v.ToString())).ToArray();
                    // The delete buttons sit in a collapsed group, which is expanded before they
                    // are clicked.
                    Expand(dialog, "Delete cards");
                    foreach (string delete in new[] { "btnDeleteGeneralCard", "btnDeleteGroupCards", "btnDeleteUserCards", "btnDeleteSpFrCard" })
                    {
                        Find<SimpleButton>(dialog, delete).PerformClick();
                    }
                    // Nothing differs from what was read, so Close closes without asking.
                    Find<SimpleButton>(dialog, "btnClose").PerformClick();
                });
                ClickDeviceSettings(list, "127.0.0.31");
                Until(() => !_notifier.IsActive);
            });

            Assert.Equal(new[] { "1001", "310001", "10", "5", "02.03", "770001" }, read);
            Assert.Equal("Der Wert für das Heartbeatintervall muss zwischen 1 und 255 liegen.", refused);
            Assert.Equal("Saved Successfully", saved);
            Assert.Equal(new[] { "0", "30", "9", "1", "4", "True" }, readBack);
            Assert.Equal(0, reader.Uid);
            Assert.Equal(0, reader.UserKeys);
            Assert.All(new[] { 0xD000, 0xD004, 0xD00E, 0xD02C, 0xD030 }, address => Assert.Equal(0, reader.Memory[address]));
        }

        [Fact]
        public void TheGatewayViewListsTheBusDevicesSavesThemAndEditsOne()
        {
            // The second bus device, the MLU with serial 320102 that the edit below changes.
            Device mlu = _gateways[1].BusDevices[1];
            string[] rows = null, shown = null;
            bool heartbeatEditable = true;
            RunListView(list =>
            {
                OnDialog<XFGatewayData>(view =>
                {
                    GridView grid = (GridView)Find<GridControl>(view, "gcDevices").MainView;
                    // Refresh reads the bus devices, and the wait ends when both rows are in and
                    // Edit is enabled.
                    Find<SimpleButton>(view, "btnRefresh").PerformClick();
                    Until(() => grid.RowCount == 2 && Find<SimpleButton>(view, "btnEdit").Enabled);
                    rows = Enumerable.Range(0, 2).Select(i => (DeviceParametersUIO)grid.GetRow(i)).Select(d => d.SerialNumber + " " + d.Description).ToArray();

                    // Queued before Edit is clicked, because the device dialog opens modally on
                    // top of the gateway view.
                    OnDialog<XFDeviceData>(dialog =>
                    {
                        shown = Texts(dialog, "teSerialNumber", "teFirmwareVersion", "teOpenDuration");
                        heartbeatEditable = Find<TextEdit>(dialog, "teHeartbeat").Enabled;
                        Find<TextEdit>(dialog, "teOpenDuration").Text = "12";
                        OnDialog<XtraMessageBoxForm>(box => box.Close());
                        Find<SimpleButton>(dialog, "btnSave").PerformClick();
                    });
                    // Row 1 is the MLU, so Edit opens 320102.
                    grid.FocusedRowHandle = 1;
                    Find<SimpleButton>(view, "btnEdit").PerformClick();
                    // After the save the device is read again into the grid.
                    Until(() => Find<SimpleButton>(view, "btnEdit").Enabled);
                    Find<SimpleButton>(view, "btnClose").PerformClick();
                });
                ClickDeviceSettings(list, "127.0.0.32");
            });

            Assert.Equal(new[] { "320101 MLR4000 - RS485 (125 kHz / 13,56 MHz)", "320102 MLU3000 - RS485-Reader (125 kHz)" }, rows);
            Assert.Equal(new[] { "320102", "04.11", "5" }, shown);
            Assert.False(heartbeatEditable);
            Assert.Equal(12, mlu.Memory[0xD114]);
            // Single throws unless each bus serial appears exactly once in the saved device list.
            var devices = new XmlDeserializerDA().Deserialize(_xmlPath, typeof(List<SystemDeviceList>)) as List<SystemDeviceList>;
            Assert.Equal(new[] { "MLR4000 - RS485 (125 kHz / 13,56 MHz)", "MLU3000 - RS485-Reader (125 kHz)" },
                new[] { "320101", "320102" }.Select(serial => devices.Single(d => d.SerialNo == serial).DeviceName));
        }

        [Fact]
        public void ADeviceThatDoesNotAnswerAndATPortBelow1_8AreReported()
        {
            _gateways.Add(new Gateway(IPAddress.Parse("127.0.0.33"), "40D855000033", "0107", false, IPAddress.Parse("127.0.0.43"), 4003,
                new Device { Uid = 1003, SerialNumber = 330001, DeviceIdentifier = 0x84, Firmware = new byte[] { 0x04, 0x10 } }));
            // It was added after the constructor ran, so it must be started here. Because it is in
            // _gateways, Dispose stops it too.
            _gateways[3].Start();
            _gateways[0].Device.AnswersWake = false;
            var messages = new List<string>();
            RunListView(list =>
            {
                foreach (string ipAddress in new[] { "127.0.0.31", "127.0.0.33" })
                {
                    // Each click gets its own handler, queued first, so messages holds the two
                    // texts in address order.
                    OnDialog<XtraMessageBoxForm>(box => { messages.Add(MessageText(box)); box.Close(); });
                    ClickDeviceSettings(list, ipAddress);
                }
            });

            Assert.Equal(new[] { "Das Gerät antwortet nicht. Möglicherweise wird der falsche Anlagenschlüssel verwendet",
                "Die TPort-Softwareversion ist zu niedrig! Die Softwareversion sollte größer gleich 1.8 sein." }, messages);
        }

        /// <summary>
        /// The list view as in TPortSearchTests (licence true), failing also on a dialog step.
        /// </summary>
        void RunListView(Action<XUCTPortList> then)
        {
            // A dialog-step failure is checked after the window has closed, so it is reported even
            // when the list view itself ran without error.
            TPortSearchTests.RunListView(_xmlPath, _notifier, true, then);
            if (_dialogFailure != null)
                throw new Exception("UI thread failed", _dialogFailure);
        }

        /// <summary>
        /// Focuses the row of the TPort at ipAddress and clicks "Device settings"; returns once the
        /// dialogs it opens have closed.
        /// </summary>
        static void ClickDeviceSettings(XUCTPortList list, string ipAddress)
        {
            GridView rows = (GridView)Find<GridControl>(list, "gridControlTPortList").MainView;
            // Single throws if the address is missing from the list or appears twice.
            rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).Single(i => ((TPortInfoUIO)rows.GetRow(i)).IPAddress == ipAddress);
            // Toolbar buttons are ToolStripItems inside standaloneBarDockControl1, so they are
            // searched by name across its tool strips.
            list.Controls.Find("standaloneBarDockControl1", true).Single().Controls.OfType<ToolStrip>()
                .SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "barBtnDeviceData").PerformClick();
        }

        /// <summary>
        /// Runs the action once on the next open form of type T (modal ones included).
        /// </summary>
        void OnDialog<T>(Action<T> action) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, also inside a modal dialog's message
            // loop, so it can reach a dialog shown with ShowDialog.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms owned by this thread qualify, so a form not yet shown is
                // skipped until a later tick.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !f.InvokeRequired);
                if (form != null)
                {
                    // Disposed before the action so that it runs once, even when the action opens
                    // another modal loop in which the timer would tick again.
                    timer.Dispose();
                    // On failure the first exception is kept and the form is closed, so its modal
                    // loop ends instead of leaving the test waiting.
                    try { action(form); }
                    catch (Exception failure) { _dialogFailure = _dialogFailure ?? failure; form.Close(); }
                }
            };
            timer.Start();
        }

        static void Until(Func<bool> done)
        {
            // Gives up after 60 seconds. DoEvents keeps the UI, the timers and the dialog handlers
            // running while it waits.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The control of that name, or the one group box with that caption.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control
        {
            // The name search covers all descendants and throws if two share the name. Only when
            // none matches does it fall back to the single descendant of type T with that text.
            return (T)parent.Controls.Find(name, true).SingleOrDefault() ?? All(parent).OfType<T>().Single(c => c.Text == name);
        }

        static IEnumerable<Control> All(Control parent)
        {
            // Depth first, with each control listed before its own children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Opens a collapsed group of the layout with its "+" button.
        /// </summary>
        static void Expand(Control parent, string group)
        {
            Find<GroupBox>(parent, group).Controls.OfType<Button>().Single(b => b.Text == "+").PerformClick();
        }

        static string[] Texts(Control parent, params string[] names)
        {
            return names.Select(name => Find<Control>(parent, name).Text).ToArray();
        }

        static string MessageText(Form box)
        {
            // The label is looked for among the box's grandchildren and must be the only one
            // there.
            return box.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Label>().Single().Text;
        }
    }
}
