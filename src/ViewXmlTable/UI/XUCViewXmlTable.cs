/*
 * Shows a list of device records in a grid and offers three user actions around it. LoadTable is
 * the entry point: it applies localized captions, binds the list and sizes the columns to their
 * content. Each check item in the "View" submenu shows or hides one column; items and columns all
 * start checked and visible, so the two stay in step. The Delete button raises DeleteEvent for the
 * focused row, and a right-click anywhere in the grid opens a one-item menu that best-fits every
 * column.
 */
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ViewXmlTable.UI.Contracts.Interfaces;
using ViewXmlTable.UI.Contracts.POCOs;
using Velnovo.TAS.Language;

namespace ViewXmlTable.UI
{
    public partial class XUCViewXmlTable : DevExpress.XtraEditors.XtraUserControl,IViewXmlTableUI
    {
        /// <summary>
        /// Raised only by barBtnDelete_ItemClick, with null as sender and the focused row as data;
        /// the control removes nothing from the grid itself, so the grid changes only if the
        /// subscriber changes or reloads the bound list.
        /// </summary>
        public event EventHandler<DeviceDataUIO> DeleteEvent;
        public XUCViewXmlTable()
        {
            // Builds the grid, bar and layout, and wires every handler below to its bar item or
            // grid event.
            InitializeComponent();
        }

        /// <summary>
        /// Method is called from Presenter
        /// </summary>
        public void LoadTable(List<DeviceDataUIO> listOfDeviceData)
        {
            // Captions are re-read on every load, so a reload picks up whatever the language
            // resources return at that moment.
            setUIChanges();
            // Columns find their values by FieldName, so a row type must expose properties such as
            // DeviceName, Date and Version for those columns to fill.
            gcDeviceTable.DataSource = listOfDeviceData;
            // Runs after binding so widths are measured from the new rows; ColumnAutoWidth is off,
            // so these widths stay until the next best fit.
            gvDeviceTable.BestFitColumns();
        }

        #region Events
        /// <summary>
        /// The item's new Checked state becomes the column's Visible state; if sender is not a
        /// BarCheckItem, nothing changes.
        /// </summary>
        private void bciUID_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var menuItem = sender as DevExpress.XtraBars.BarCheckItem;
            if (menuItem != null)
            {
                if (menuItem.Checked)
                    gColUID.Visible = true;
                else
                    gColUID.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern for the column bound to DeviceName.
        /// </summary>
        private void bciName_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var menuItem = sender as DevExpress.XtraBars.BarCheckItem;
            if (menuItem != null)
            {
                if (menuItem.Checked)
                    gColName.Visible = true;
                else
                    gColName.Visible = false;
            }
        }

        private void bciIpAddress_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var menuItem = sender as DevExpress.XtraBars.BarCheckItem;
            if (menuItem != null)
            {
                if (menuItem.Checked)
                    gColIPAddress.Visible = true;
                else
                    gColIPAddress.Visible = false;
            }
        }

        private void bciSubnetmask_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var menuItem = sender as DevExpress.XtraBars.BarCheckItem;
            if (menuItem != null)
            {
                if (menuItem.Checked)
                    gColSubnetMask.Visible = true;
                else
                    gColSubnetMask.Visible = false;
            }
        }

        private void bciGateway_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var menuItem = sender as DevExpress.XtraBars.BarCheckItem;
            if (menuItem != null)
            {
                if (menuItem.Checked)
                    gColGatewayAddress.Visible = true;
                else
                    gColGatewayAddress.Visible = false;
            }
        }


        /// <summary>
        /// Server IP maps to the column bound to RemoteIPAddress.
        /// </summary>
        private void bciServerIP_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var menuItem = sender as DevExpress.XtraBars.BarCheckItem;
            if (menuItem != null)
            {
                if (menuItem.Checked)
                    gColRemoteIPAddress.Visible = true;
                else
                    gColRemoteIPAddress.Visible = false;
            }
        }

        /// <summary>
        /// Server Port maps to the column bound to RemotePort.
        /// </summary>
        private void bciServerPort_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var menuItem = sender as DevExpress.XtraBars.BarCheckItem;
            if (menuItem != null)
            {
                if (menuItem.Checked)
                    gColRemotePort.Visible = true;
                else
                    gColRemotePort.Visible = false;
            }
        }

        private void bciMacAddress_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var menuItem = sender as DevExpress.XtraBars.BarCheckItem;
            if (menuItem != null)
            {
                if (menuItem.Checked)
                    gColMacAddress.Visible = true;
                else
                    gColMacAddress.Visible = false;
            }
        }

        /// <summary>
        /// Last online time maps to the column bound to Date.
        /// </summary>
        private void bciLastOnlineTime_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var menuItem = sender as DevExpress.XtraBars.BarCheckItem;
            if (menuItem != null)
            {
                if (menuItem.Checked)
                    gColLastOnlineTime.Visible = true;
                else
                    gColLastOnlineTime.Visible = false;
            }
        }

        /// <summary>
        /// Maps to the Version column, whose designer caption is replaced by setUIChanges on each
        /// load.
        /// </summary>
        private void bciSoftwareVersion_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var menuItem = sender as DevExpress.XtraBars.BarCheckItem;
            if (menuItem != null)
            {
                if (menuItem.Checked)
                    gColSoftwareVersion.Visible = true;
                else
                    gColSoftwareVersion.Visible = false;
            }
        }


        private void barBtnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // FocusedRowHandle names the row under focus; when no data row is focused, GetRow
            // yields nothing castable and row stays null.
            DeviceDataUIO row = gvDeviceTable.GetRow(gvDeviceTable.FocusedRowHandle) as DeviceDataUIO;

            if(row != null)
            {
                // Only fires when a DeviceDataUIO row was found, so an empty grid raises nothing.
                DeleteEvent(null, row);
            }
        }

        private void gvDeviceTable_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
        }

        private void gvDeviceTable_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            // Left or middle clicks fall through to the grid's default handling.
            if (view != null && e.Button == MouseButtons.Right)
            {
                // A fresh menu is built on each right-click and holds only the best-fit entry.
                GridViewColumnMenu menu = new GridViewColumnMenu(view);
                menu.Items.Add(CreateBestFitColumnItem());
                // e.X and e.Y are relative to the grid, so the menu opens at the cursor.
                menu.Show(new System.Drawing.Point(e.X, e.Y));
            }
        }
        private void bestFitEvent(object sender, EventArgs e)
        {

            // Same sizing pass as LoadTable, triggered from the context menu.
            gvDeviceTable.BestFitColumns();
        }

       

        #endregion

        /// <summary>
        /// Method is called to set language sensitive strings for the UI
        /// </summary>
        private void setUIChanges()
        {
            // Column Visibility

            bciUID.Caption = Resources.GetString("S00417", "UID");
            // Each caption comes from Resources.GetString with a key and a fallback text; a check
            // item and its column share one key, e.g. S00419 for both IP address entries, so the
            // menu entry and header always read alike.
            bciName.Caption = Resources.GetString("S00418", "Name");
            bciIpAddress.Caption = Resources.GetString("S00419", "IP address");
            bciSubnetmask.Caption = Resources.GetString("S00420", "Subnetmask");
            bciGateway.Caption = Resources.GetString("S00421", "Gateway address");
            bciMacAddress.Caption = Resources.GetString("S00422", "MAC address");
            bciLastOnlineTime.Caption = Resources.GetString("S00423", "Last online time");
            bciServerIP.Caption = Resources.GetString("S00424", "Server IP");
            bciServerPort.Caption = Resources.GetString("S00425", "Server Port");
            bciSoftwareVersion.Caption = Resources.GetString("S00426", "Software version");
            bciSerialNo.Caption = Resources.GetString("S00031", "Seriennummer");

            // Caption for the submenu that holds the column check items.
            barSubItemView.Caption = Resources.GetString("S00030", "Sichtbarkeit");

            //Columns
            gColUID.Caption = Resources.GetString("S00417", "UID")  ;
            // Column headers reuse the keys above; changing a key in only one list makes menu and
            // header differ.
            gColName.Caption = Resources.GetString("S00418", "Name");
            gColIPAddress.Caption = Resources.GetString("S00419", "IP address");
            gColSubnetMask.Caption = Resources.GetString("S00420", "Subnetmask");
            gColGatewayAddress.Caption = Resources.GetString("S00421", "Gateway address");
            gColMacAddress.Caption = Resources.GetString("S00422", "MAC address");
            gColLastOnlineTime.Caption = Resources.GetString("S00423", "Last online time");
            gColRemoteIPAddress.Caption = Resources.GetString("S00424", "Server IP");
            gColRemotePort.Caption = Resources.GetString("S00425", "Server Port");
            gColSoftwareVersion.Caption = Resources.GetString("S00426", "Software version");
            gColSerialNo.Caption = Resources.GetString("S00031", "Seriennummer");
            // Delete Button
            barBtnDelete.Caption = Resources.GetString("S00427", "Delete");

            //Title and description
            lcCaption.Text = Resources.GetString("S00028", "Geräteliste");
            // Replaces the designer's description text, so edits to that text belong here.
            lcDescription.Text = Resources.GetString("S00029", "Die Liste beinhaltet alle Geräte Ihrer Anlage. Über die Suchen Funktion können Sie  Geräte aufnehmen und konfigurieren.");
        }

        private DevExpress.Utils.Menu.DXMenuItem CreateBestFitColumnItem()
        {
            // The entry's caption is localized like the rest; choosing it calls bestFitEvent.
            return new DevExpress.Utils.Menu.DXMenuItem(Resources.GetString("S00433", "Best Fit (all columns)"), bestFitEvent);
        }

        /// <summary>
        /// Serial number toggle, following the same Checked-to-Visible pattern as the other check
        /// items.
        /// </summary>
        private void bciSerialNo_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var menuItem = sender as DevExpress.XtraBars.BarCheckItem;
            if (menuItem != null)
            {
                if (menuItem.Checked)
                    gColSerialNo.Visible = true;
                else
                    gColSerialNo.Visible = false;
            }
        }
    }
}
