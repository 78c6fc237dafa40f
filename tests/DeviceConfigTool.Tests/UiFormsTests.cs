/*
 * Opens three of the program's forms, each test on a UI thread of its own through UiThread.Run.
 * Each test checks that the objects given to a form come back through its events or getters: the
 * TPort list and device table, the device data dialog, and the progress view. Some handlers are
 * empty and only give the forms' events a subscriber. An assertion that fails inside the thread is
 * rethrown by Run and fails the test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Notify.UI.Model;
using Notify.UI.View;
using TPort.UI;
using TPort.UI.Contracts.POCOs;
using ViewXmlTable.UI;
using ViewXmlTable.UI.Contracts.POCOs;
using Xunit;

namespace DeviceConfigTool.Tests
{
    /// <summary>
    /// The forms open under a display (DISPLAY, e.g. Xvfb), each test on a thread of its own.
    /// </summary>
    public class UiFormsTests
    {
        [Fact]
        public void RowsBoundThroughTheListViewsComeBackFromTheFocusedRow()
        {
            UiThread.Run(() =>
            {
                var ports = new List<TPortInfoUIO> { new TPortInfoUIO { UID = "1001", Name = "Gate A" }, new TPortInfoUIO { UID = "1002" } };
                var portList = new XUCTPortList { Dock = DockStyle.Top };
                // Does nothing; it only gives LoadEvent a subscriber.
                portList.LoadEvent += (s, e) => { };
                TPortInfoUIO focused = null;
                // Keeps the row the list reports when focus changes.
                portList.FocusedRowChangeEvent += (s, port) => focused = port;
                var devices = new List<DeviceDataUIO> { new DeviceDataUIO { UID = "77", DeviceName = "Door" } };
                var deviceTable = new XUCViewXmlTable { Dock = DockStyle.Bottom };
                DeviceDataUIO deleted = null;
                deviceTable.DeleteEvent += (s, device) => deleted = device;

                // using disposes the form and its controls at the end of the thread's body.
                using (var form = new Form { Width = 800, Height = 600 })
                {
                    form.Controls.Add(portList);
                    form.Controls.Add(deviceTable);
                    form.Show();
                    portList.SetTPortList(ports);
                    deviceTable.LoadTable(devices);

                    // Setting the rows focuses the first one and reports the very object from the
                    // list, not a copy.
                    Assert.Same(ports[0], focused);
                    Assert.Same(ports[0], portList.GetSelectedTPortNetworkConfiguration());
                    // The delete button sits in a ToolStrip inside the docked bar control;
                    // clicking it reports the focused row, here the only device.
                    deviceTable.Controls.Find("standaloneBarDockControl1", true).Single().Controls.OfType<ToolStrip>().Single()
                        .Items["barBtnDelete"].PerformClick();
                    Assert.Same(devices[0], deleted);
                }
            });
        }

        [Fact]
        public void DeviceDataDialogSavesTheValuesItWasOpenedWith()
        {
            UiThread.Run(() =>
            {
                DeviceParametersUIO saved = null;
                var dialog = new XFDeviceData();
                dialog.DeviceModeChangeEvent += (s, mode) => { };
                dialog.EnergizationTimeChangedEvent += (s, ms) => { };
                dialog.FormClosingEvent += (s, bus) => { };
                // Receives the parameters the dialog gathers from its controls.
                dialog.SaveClick += (s, parameters) => saved = parameters;
                // The choice list holds types 1 and 4, so the opened relay function of type 4 can
                // be selected.
                dialog.FillRelayFunction(new List<RelayFunctionUIO> { new RelayFunctionUIO { Type = 1 }, new RelayFunctionUIO { Type = 4 } });
                // Runs once the dialog is visible: save, then close with OK, so ShowDeviceData
                // returns true without user input.
                dialog.Shown += (s, e) =>
                {
                    ((Button)dialog.Controls.Find("btnSave", true).Single()).PerformClick();
                    dialog.CloseDeviceData(DialogResult.OK);
                };

                var opened = new DeviceParametersUIO
                {
                    Description = "Door", RelayFunction = new RelayFunctionUIO { Type = 4 }, DeviceMode = 1,
                    IsMluMleMagnetTypeEnergizedOpen = 2, MluContactLocked = true, EnergizationTime = 1500,
                };
                // Set after the initializer, on the object the property already holds.
                opened.BacklightBehavior.ColorB = 5;
                Assert.True(dialog.ShowDeviceData(opened, false));

                // The saved values match those the dialog was opened with, so they passed through
                // its controls unchanged.
                Assert.Equal("Door", saved.Description);
                Assert.Equal(4, saved.RelayFunction.Type);
                Assert.Equal(1, saved.DeviceMode);
                Assert.Equal(2, saved.IsMluMleMagnetTypeEnergizedOpen);
                Assert.True(saved.MluContactLocked);
                Assert.Equal(1500, saved.EnergizationTime);
                Assert.Equal(5, saved.BacklightBehavior.ColorB);
            });
        }

        [Fact]
        public void ProgressViewStartsItsJobWhenShownAndClosesWhenDone()
        {
            UiThread.Run(() =>
            {
                var view = new XFProgress();
                int steps = 0;
                // Fires when the view is shown; the handler runs the whole job and then closes the
                // view.
                view.StartProgress += (s, e) =>
                {
                    view.SetProgressMaxValue(3);
                    view.PerformStep();
                    view.PerformStep();
                    // Two steps toward a maximum of 3 leave the bar at 2.
                    steps = ((ProgressBar)view.Controls.Find("progressBarControl1", true).Single()).Value;
                    view.CloseView();
                };
                // Returns after CloseView, because the job ran inside the handler.
                view.ShowView(new ProgressInfoUIO { Caption = "Reading", Description = "Device parameters", Info = "" });
                Assert.Equal(2, steps);
            });
        }
    }
}
