/*
 * Hosts the device list table in a shown form and checks how it shows, deletes and hides device
 * rows read from a device-list XML file. WithTable gives each test an XML handler, a fresh temp
 * path and a factory for the controller. A test can therefore write the file first and only then
 * build the controller that reads it. The file is deleted afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ViewXmlTable.UI;
using XmlLibrary.BL;
using XmlLibrary.BL.Contracts.POCOs;
using XmlLibrary.DA;
using Xunit;

namespace DeviceConfigTool.Tests
{
    /// <summary>
    /// The device list table (XUCViewXmlTable + ViewXmlTableController) on the device-list XML the
    /// TPort search writes. The table opens under a display (DISPLAY, e.g. Xvfb).
    /// </summary>
    public class DeviceListTableTests
    {
        /// <summary>
        /// The path is unique per call, and the file exists only if the body saves to it.
        /// File.Delete in the finally block does not throw when the file is missing, which the
        /// empty-table test relies on.
        /// </summary>
        static void WithTable(Action<XmlHandlerBL, string, Func<ViewXmlTableController>, XUCViewXmlTable, GridView> body)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                UiThread.Run(() =>
                {
                    var xmlHandler = new XmlHandlerBL(new XmlDeserializerDA(), new XmlSerializerDA(), null);
                    var table = new XUCViewXmlTable { Dock = DockStyle.Fill };
                    // Single throws unless exactly one control named gcDeviceTable exists, so a
                    // renamed grid fails here rather than at a later assertion.
                    var view = (GridView)((GridControl)table.Controls.Find("gcDeviceTable", true).Single()).MainView;
                    using (var form = new Form { Width = 800, Height = 400 })
                    {
                        form.Controls.Add(table);
                        form.Show();
                        // The controller is built only when the body calls startController, which
                        // comes after the form is shown and after any SaveDevices calls.
                        body(xmlHandler, path, () => new ViewXmlTableController(table, xmlHandler, path), table, view);
                    }
                });
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void SavedDevicesShowAsRowsAndDeleteRemovesOneFromTableAndFile()
        {
            WithTable((xmlHandler, path, startController, table, view) =>
            {
                xmlHandler.SaveDevices(path, new List<SystemDeviceList>
                {
                    new SystemDeviceList { MacAddress = "40-D8-55-00-00-01", SerialNo = "1", ID = "101", IP = "127.0.0.2" },
                    new SystemDeviceList { MacAddress = "40-D8-55-00-00-02", SerialNo = "2", ID = "102", IP = "127.0.0.3" },
                }, false);
                // A device behind a gateway is saved without a MAC address.
                xmlHandler.SaveDevices(path, new List<SystemDeviceList> { new SystemDeviceList { SerialNo = "3", ID = "103" } }, true);

                // The test expects three rows, so the second SaveDevices call with true kept the
                // two devices saved before it. Rows follow the saved order, which is why row 2 is
                // the MAC-less device 103.
                startController();
                Assert.Equal(3, view.RowCount);
                Assert.Equal("127.0.0.3", view.GetRowCellValue(1, view.Columns["IPAddress"]));
                Assert.Equal("103", view.GetRowCellValue(2, view.Columns["UID"]));

                // Focusing row 2 makes the delete act on device 103, leaving 101 and 102 in both
                // the grid and the file.
                view.FocusedRowHandle = 2;
                var bar = table.Controls.Find("standaloneBarDockControl1", true).Single().Controls.OfType<ToolStrip>().Single();
                bar.Items["barBtnDelete"].PerformClick();

                Assert.Equal(2, view.RowCount);
                Assert.Equal(new[] { "101", "102" }, xmlHandler.GetSystemDeviceList(path).Where(d => d != null).Select(d => d.ID));

                // The view menu's UID item hides and shows the UID column.
                var uidItem = (ToolStripMenuItem)((ToolStripDropDownButton)bar.Items["barSubItemView"]).DropDownItems["bciUID"];
                // Each click toggles the column, so two clicks leave it visible as before.
                uidItem.PerformClick();
                Assert.False(view.Columns["UID"].Visible);
                uidItem.PerformClick();
                Assert.True(view.Columns["UID"].Visible);
            });
        }

        [Fact]
        public void TableIsEmptyBeforeTheFirstSearchHasWrittenTheFile()
        {
            WithTable((xmlHandler, path, startController, table, view) =>
            {
                startController();
                // No file has been written, so the controller finds no rows.
                Assert.Equal(0, view.RowCount);
            });
        }
    }
}
