/*
 * Drives the TPort settings dialog end to end against gateways started for each test: record bytes
 * are checked on _gateways[0] and UDS identifiers on _gateways[1]. Each test calls OpenSettings,
 * which runs the dialog's factory on a UI thread of its own. There a 100 ms WinForms timer moves
 * message box texts into _messages, feeds the dialog the given steps in turn, and closes it after
 * the last step. The constructor points the remembered-template config file at Sample.tttemp
 * beside the test binaries, and Dispose restores or deletes that file. The assertions then compare
 * the dialog's lists, the collected messages and the bytes the gateways hold.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DiagnoseTemplate.UI;
using DiagnoseTemplate.UI.Contracts.POCOs;
using TPortGateway;
using TPortParametersFactory.UI;
using TPortRecords.BL.Contracts.Exceptions;
using TPortRecords.UI;
using TPortRecords.UI.Contracts.Interfaces;
using TPortRecords.UI.Contracts.POCOs;
using TcpClientService;
using UDS.BL;
using Velnovo.TAS.Logger.Implementation;
using Xunit;

namespace DeviceConfigTool.Tests
{
    /// <summary>
    /// Jobs T4/T5: the "TPort settings" dialog, opened through the factory as TPortUIController
    /// opens it, against the gateway stand-in (127.0.0.31 records, 127.0.0.32 UDS). The diagnose
    /// template screen finds the sample template through the path it remembers.
    /// </summary>
    [Collection("TPort gateway stand-in")]
    public class TPortSettingsTests : IDisposable
    {
        /// <summary>
        /// Started anew for each test, since xUnit builds a new instance per test, and stopped in
        /// Dispose. The Collection attribute keeps these tests from running in parallel with others
        /// of the same collection, which would contend for the same loopback endpoints.
        /// </summary>
        readonly List<Gateway> _gateways = TPortGateway.Program.StartGateways(IPAddress.Parse("127.255.255.255"));
        /// <summary>
        /// Texts of the message boxes in the order the timer closed them. Tests compare the whole
        /// list, so an extra or a missing box fails the assertion.
        /// </summary>
        readonly List<string> _messages = new List<string>();
        /// <summary>
        /// Lives in the parent directory of CommonAppDataPath, outside the test folder, hence the
        /// save and restore around each test.
        /// </summary>
        readonly string _templatePathConfig = Path.GetDirectoryName(Application.CommonAppDataPath) + @"\TTTempPath.config";
        /// <summary>
        /// Earlier content of the config file, or null when it did not exist, so Dispose knows
        /// whether to rewrite the file or delete it.
        /// </summary>
        readonly string _rememberedTemplate;

        public TPortSettingsTests()
        {
            // Read before the next line overwrites the file; without this the earlier path would
            // be lost.
            _rememberedTemplate = File.Exists(_templatePathConfig) ? File.ReadAllText(_templatePathConfig) : null;
            // A test that wants a missing template overwrites this again.
            File.WriteAllText(_templatePathConfig, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample.tttemp"));
        }

        public void Dispose()
        {
            // Stop the gateways first so their endpoints are free for the next test's constructor.
            TPortGateway.Program.Stop(_gateways);
            if (_rememberedTemplate != null)
                File.WriteAllText(_templatePathConfig, _rememberedTemplate);
            else
                File.Delete(_templatePathConfig);
        }

        [Fact]
        public void TheFactoryShowsTheRecordsBelowFirmware3AndTheDiagnoseTemplateFrom3On()
        {
            Control below3 = null, from3 = null;
            // The step is true as soon as the dialog has a first child, so the dialog closes on
            // the first tick that finds it.
            OpenSettings("127.0.0.31", 2.07, dialog => (below3 = dialog.Controls[0]) != null);
            // Here the step also waits for btnReadParameters to be enabled; until then it returns
            // false and the timer retries on the next tick.
            OpenSettings("127.0.0.32", 3.05, dialog => (from3 = dialog.Controls[0]) != null && Button(dialog, "btnReadParameters").Enabled);

            // Only the software version differs between the two calls, and it decides which
            // control the factory places first.
            Assert.IsType<XUCTPortRecords>(below3);
            Assert.IsType<XUCDiagnoseTemplate>(from3);
        }

        [Fact]
        public void TheRecordsScreenReadsTheRecordWritesAChangedValueAndReadsItBack()
        {
            List<TPortRecordsUIO> records = null;
            OpenSettings("127.0.0.31", 2.07,
                dialog =>
                {
                    // The entries are edited in place on the list the control hands out;
                    // IsValueChanged flags the entry alongside its new text.
                    records = ((XUCTPortRecords)dialog.Controls[0]).GetTPortRecordsList();
                    TPortRecordsUIO gateway = records.Single(r => r.RecordNumber == TPortRecordNumber.GatewayAddress);
                    gateway.FormattedValue = "127.0.0.9";
                    gateway.IsValueChanged = true;
                    // The click starts the write and the step returns at once; the next step waits
                    // until btnWriteRecords is enabled again.
                    Button(dialog, "btnWriteRecords").PerformClick();
                    return true;
                },
                dialog =>
                {
                    if (!Button(dialog, "btnWriteRecords").Enabled)
                        return false;
                    // A fresh read makes the final list come from the device rather than from the
                    // edited objects.
                    Button(dialog, "btnReadRecords").PerformClick();
                    return true;
                },
                dialog => Button(dialog, "btnReadRecords").Enabled && (records = ((XUCTPortRecords)dialog.Controls[0]).GetTPortRecordsList()) != null);

            // Values in the order of the record numbers listed. Only GatewayAddress was changed;
            // the rest are what the gateway already held.
            Assert.Equal(new[] { "127.0.0.31", "127.0.0.9", "127.0.0.41", "4001", "02", "6000", "1", "10001" }, new[] { TPortRecordNumber.IPAddress,
                TPortRecordNumber.GatewayAddress, TPortRecordNumber.RemoteIPAddressA, TPortRecordNumber.RemotePortA, TPortRecordNumber.StartCharacter,
                TPortRecordNumber.ConfigurationServerPort, TPortRecordNumber.ConnectOnData, TPortRecordNumber.TPortServerPort }
                .Select(n => records.Single(r => r.RecordNumber == n).FormattedValue));
            // One box, from the write; the reads raised none.
            Assert.Equal(new[] { "Parameter erfolgreich übernommen" }, _messages);
            // Bytes 8 to 11 of the stored record hold the gateway address as written: 127.0.0.9.
            Assert.Equal(new byte[] { 127, 0, 0, 9 }, _gateways[0].Record.Skip(8).Take(4));
            // Byte 46 holds the ASCII character '1', matching the ConnectOnData text read back.
            Assert.Equal((byte)'1', _gateways[0].Record[46]);
        }

        [Fact]
        public void WithoutALoginTheRecordsScreenIsNotShownAndTheCallerLearnsWhy()
        {
            // With no steps, the factory call itself must throw. UiThread.Run rethrows that
            // exception wrapped in a plain Exception, which Assert.Throws<Exception> matches
            // exactly, so the login exception is the inner one.
            var failure = Assert.Throws<Exception>(() => OpenSettings("127.0.0.39", 2.07));

            Assert.IsType<TPortRecordsLoginException>(failure.InnerException);
        }

        [Fact]
        public void TheDiagnoseTemplateReadsThroughSecurityAccessWritesAChangedValueAndResets()
        {
            List<TemplateItemUIO> items = null;
            byte[] written = null;
            // Three steps: write port 4012; save the gateway's bytes and write 4002 back; then
            // wait for the write button before closing.
            OpenSettings("127.0.0.32", 3.05,
                dialog => WriteRemotePort(dialog, "4012", ref items),
                dialog =>
                {
                    // Captured before the second write overwrites the identifier.
                    written = _gateways[1].Identifiers[0x0121];
                    // Back to the value read at the start: the device holds 4012 now, so it is written.
                    return WriteRemotePort(dialog, "4002", ref items);
                },
                dialog => Button(dialog, "btnWriteParameters").Enabled);

            // items is the list taken in the second write step, after its port entry was set to
            // 4002. The other values are those the initial read produced.
            Assert.Equal(new[] { "3.05", "127.0.0.42", "4002", "10", "8760" }, items.Select(i => i.FormattedValue));
            Assert.Equal("R", items.Single(i => i.Id == "F195").Access);
            Assert.Equal(new[] { "Parameter erfolgreich übernommen", "Parameter erfolgreich übernommen" }, _messages);
            // 4012 = 0x0FAC, high byte first.
            Assert.Equal(new byte[] { 0x0F, 0xAC }, written);
            // 4002 = 0x0FA2 after the second write.
            Assert.Equal(new byte[] { 0x0F, 0xA2 }, _gateways[1].Identifiers[0x0121]);
            // The gateway counted two resets, matching the two writes.
            Assert.Equal(2, _gateways[1].EcuResets);
        }

        [Fact]
        public void WithTheRememberedTemplateGoneALevelCanBeChosenAndAReadAsksForATemplate()
        {
            // Replaces the path set by the constructor with a file that does not exist; Dispose
            // still restores the original content.
            File.WriteAllText(_templatePathConfig, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Gone.tttemp"));

            OpenSettings("127.0.0.32", 3.05, dialog =>
            {
                if (!Button(dialog, "btnReadParameters").Enabled)
                    return false;
                ((LookUpEdit)dialog.Controls.Find("lueSecurityAccessLevel", true).Single()).EditValue = "NONE";
                // BeginInvoke posts the click instead of running it inside the Tick handler. The
                // step therefore returns true and step advances before the click handler opens its
                // boxes, which the timer then closes.
                dialog.BeginInvoke(new Action(Button(dialog, "btnReadParameters").PerformClick));
                return true;
            }, dialog => _messages.Count > 0);

            // Both boxes are collected because a tick that closes a box returns before running a
            // step. The closing step therefore only runs on a tick that finds no box open.
            Assert.Equal(new[] { "Es konnte kein Template gefunden werden. Bitte laden Sie ein gültiges Template", "Bitte laden Sie eine .tttemp-Datei" }, _messages);
        }

        [Fact]
        public void AnIdentifierTheTPortDoesNotKnowFailsTheReadWithAMessage()
        {
            // Removing 0x0122 from the UDS gateway makes the dialog's initial read hit an
            // identifier it does not know.
            _gateways[1].Identifiers.Remove(0x0122);

            // The only step waits for the read button to come back enabled after the failed read.
            OpenSettings("127.0.0.32", 3.05, dialog => Button(dialog, "btnReadParameters").Enabled);

            // The failure reaches the user as exactly one box.
            Assert.Equal(new[] { "Read Data by Identifier Request Failed" }, _messages);
        }

        [Fact]
        public void ARefusedReadFailsAtOnceAndLeavesNoReplyForTheNextRawRequest()
        {
            // Built directly, without the dialog, to test how the UDS client handles a negative
            // reply; SecurityAccessService gets null.
            var uds = new UdsClientTCP(new TcpClientTT(), new SecurityAccessService(null), new ReadDataByIdentifierService(),
                new WriteDataByIdentifierService(), new TesterPresentService(), new ECUResetService());
            // Port 6000, as OpenSettings passes to the factory.
            uds.StartCommunication("127.0.0.32", 6000, false);
            try
            {
                // The stand-in refuses an identifier it does not know (7F 22 31) and a service it
                // does not serve (7F 10 11).
                Stopwatch watch = Stopwatch.StartNew();
                Assert.Equal("Read Data by Identifier Request Failed", Assert.Throws<Exception>(() => uds.ReadDataByIdentifier(0x0999)).Message);
                // The refusal must end the wait within three seconds.
                Assert.InRange(watch.ElapsedMilliseconds, 0, 2999);
                // The next raw request gets its own refusal back, so the earlier negative reply
                // was consumed and not left queued.
                Assert.Equal(new byte[] { 0x7F, 0x10, 0x11 }, uds.SendUdsRawData(new byte[] { 0x10, 0x01 }));
            }
            finally
            {
                // Close the connection even when an assertion has failed.
                uds.StopCommunication();
            }
        }

        /// <summary>
        /// Searches the whole tree below the dialog. Single throws if the name is missing or found
        /// twice; inside a step, that failure ends OpenSettings with an exception.
        /// </summary>
        static Button Button(Control dialog, string name) => (Button)dialog.Controls.Find(name, true).Single();

        /// <summary>
        /// Returns false until btnWriteParameters is enabled, so the tick handler retries;
        /// otherwise it edits entry 0121, clicks write and returns true. The list goes out through
        /// ref so the test can assert on the last one taken.
        /// </summary>
        static bool WriteRemotePort(Control dialog, string port, ref List<TemplateItemUIO> items)
        {
            if (!Button(dialog, "btnWriteParameters").Enabled)
                return false;
            items = ((XUCDiagnoseTemplate)dialog.Controls[0]).GetTemplateItems();
            TemplateItemUIO remotePort = items.Single(i => i.Id == "0121");
            remotePort.FormattedValue = port;
            remotePort.IsValueChanged = true;
            Button(dialog, "btnWriteParameters").PerformClick();
            return true;
        }

        /// <summary>
        /// Opens the settings dialog on a UI thread of its own. A timer closes each message box
        /// (its text goes to _messages) and runs the steps in turn on the dialog, each until it
        /// returns true; after the last the dialog closes.
        /// </summary>
        void OpenSettings(string ipAddress, double softwareVersion, params Func<Form, bool>[] steps)
        {
            // Set on the UI thread and read after Run returns; Run joins that thread first, so the
            // write is visible here.
            Exception failure = null;
            UiThread.Run(() =>
            {
                // Created on this thread so its handle belongs to it before PostThrough routes
                // continuations through it.
                var postTo = new Control();
                postTo.CreateControl();
                UiThread.PostThrough(postTo);
                // Index of the next step; it only moves forward.
                int step = 0;
                // A WinForms timer ticks through this thread's message loop, so the handler only
                // runs while that thread is pumping messages, for instance while a dialog is open.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Only boxes owned by this thread, where InvokeRequired is false; forms of
                    // other threads, possibly left by earlier tests, are skipped.
                    var boxes = Application.OpenForms.OfType<XtraMessageBoxForm>().Where(f => !f.InvokeRequired).ToList();
                    foreach (XtraMessageBoxForm box in boxes)
                    {
                        // Single: each box must hold exactly one label somewhere in its tree.
                        _messages.Add(Texts(box).Single());
                        // Setting DialogResult on a modal form closes it.
                        box.DialogResult = DialogResult.OK;
                    }
                    Form dialog = Application.OpenForms.OfType<XFTPortParameters>().FirstOrDefault(f => !f.InvokeRequired && f.Visible);
                    // A tick that closed a box, or that finds no dialog yet, runs no step, so a
                    // step never sees a box over the dialog.
                    if (boxes.Count > 0 || dialog == null)
                        return;
                    try
                    {
                        // A step that returns false is retried on the next tick.
                        if (step < steps.Length && steps[step](dialog))
                            step++;
                    }
                    catch (Exception ex)
                    {
                        // Record the exception and jump past the last step, so the dialog closes
                        // and the factory call can return; OpenSettings then rethrows the
                        // exception.
                        failure = ex;
                        step = steps.Length;
                    }
                    // Also true for an empty steps array, which closes the dialog on the first
                    // tick that finds it.
                    if (step == steps.Length)
                        dialog.Close();
                };
                timer.Start();
                // The dialog opened here runs the message loop that drives the timer.
                new TPortParametersFactoryController(new ConsoleLogger()).LoadTPortParametersUI(ipAddress, 6000, false, softwareVersion);
                // Stops the timer so it does not tick on this thread again.
                timer.Dispose();
            }, 30);
            // A step's failure is wrapped here; an exception from the factory itself is wrapped by
            // UiThread.Run instead.
            if (failure != null)
                throw new Exception("UI thread failed", failure);
        }

        /// <summary>
        /// Collects label texts depth first; a control that is not a label contributes only its
        /// children's labels.
        /// </summary>
        static IEnumerable<string> Texts(Control control)
            => control.Controls.Cast<Control>().SelectMany(c => c is Label ? new[] { c.Text } : Texts(c));
    }
}
