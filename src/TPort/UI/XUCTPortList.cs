/*
 * Shows a list of TPortInfoUIO records in a grid under a toolbar and reports what the user does
 * through plain events, for a listener on the other side of ITPortListUI. Data comes in through
 * SetTPortList, which binds a list, and UpdateTPortList, which repaints after that same list's
 * contents change. The focused record goes out through FocusedRowChangeEvent and can be read back
 * with GetSelectedTPortNetworkConfiguration. Toolbar clicks and the Load event are forwarded with
 * a null sender, and the Enable methods let the listener gray out buttons. Each View check item
 * toggles one grid column, row colors follow each record's Status, and the Notify methods show
 * modal message boxes owned by this control.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Notify.Contracts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Velnovo.TAS.Language;
using TPort.UI.Contracts.Interfaces;
using TPort.UI.Contracts.POCOs;

namespace TPort.UI
{
    public partial class XUCTPortList : XtraUserControl, ITPortListUI, INotify
    {
        /// <summary>
        /// All these events are raised with a null sender and null or record-only arguments, by
        /// calling Invoke on the field directly, so a handler has to be attached before the
        /// matching action happens or a NullReferenceException is thrown.
        /// </summary>
        public event EventHandler LoadEvent;
        public event EventHandler SearchTPortClick;
        public event EventHandler TPortDataClick;
        public event EventHandler TPortNetworkConfigClick;
        public event EventHandler DeviceDataClick;
        /// <summary>
        /// Carries the focused record itself as the argument and is raised only when the focused
        /// row maps to a TPortInfoUIO.
        /// </summary>
        public event EventHandler<TPortInfoUIO> FocusedRowChangeEvent;
        public event EventHandler ClearListEvent;

        public XUCTPortList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binding replaces whatever list was shown before. BestFitColumns sizes each column once
        /// to the content present now; the view has ColumnAutoWidth off, so later changes to the
        /// data do not resize columns until a best fit is run again.
        /// </summary>
        public void SetTPortList(List<TPortInfoUIO> listOfGdiUIO)
        {
            gridControlTPortList.DataSource = listOfGdiUIO;
            gvTPortList.BestFitColumns();
        }

        /// <summary>
        /// RefreshDataSource rereads the list already bound by SetTPortList, so entries added,
        /// removed or edited in that same list instance appear without rebinding; a new list still
        /// needs SetTPortList.
        /// </summary>
        public void UpdateTPortList()
        {
            MethodInvoker invoker = delegate
            {
                gridControlTPortList.RefreshDataSource();
            };

            /*
             * If we aren't inside InvokeRequired, refresh the GridControl. 
             * Separated out this way because in most cases InvokeRequired will be false. 
             */
            if (InvokeRequired)
            {
                //Force the action to run on the UI thread.
                Invoke(invoker);
            }
            else
            {
                //We are on the UI thread, invoke the code.
                invoker();
            }
        }

        public void EnableDeviceSettingsButtons(bool enable)
        {
            barBtnDeviceData.Enabled = enable;
        }

        public void EnableTPortSettingsButtons(bool enable)
        {
            barBtnTPortData.Enabled = enable;
        }

        /// <summary>
        /// Sets both settings buttons together; EnableDeviceSettingsButtons and
        /// EnableTPortSettingsButtons set one each.
        /// </summary>
        public void EnableTPortAndDeviceSettingsButtons(bool enable)
        {
            barBtnDeviceData.Enabled = enable;
            barBtnTPortData.Enabled = enable;
        }

        public void EnablePreviewSettingsButton(bool enable)
        {
            barBtnSetNetworkConfig.Enabled = enable;
        }

        /// <summary>
        /// Search, Clear and the View submenu are enabled or disabled only here, so turning
        /// everything off also stops column visibility from changing until this is called again
        /// with true.
        /// </summary>
        public void EnableAllButtons(bool enable)
        {
            barBtnSearchTPort.Enabled = enable;
            barBtnTPortData.Enabled = enable;
            barBtnDeviceData.Enabled = enable;
            barBtnSetNetworkConfig.Enabled = enable;
            barBtnClear.Enabled = enable;
            barSubItemView.Enabled = enable;
        }

        /// <summary>
        /// Returns null when no row is focused, for example while the list is empty, or when the
        /// focused row is not a TPortInfoUIO; callers must check for null before using the result.
        /// </summary>
        public TPortInfoUIO GetSelectedTPortNetworkConfiguration()
        {
            return gvTPortList.GetRow(gvTPortList.FocusedRowHandle) as TPortInfoUIO;
        }

        /// <summary>
        /// Lets a non-UI caller start a search exactly as the Search button does; the handler runs
        /// on the UI thread so it may touch controls.
        /// </summary>
        public void SearchTPorts()
        {
            MethodInvoker invoker = delegate
            {
                SearchTPortClick.Invoke(null, null);
            };

            /*
             * If we aren't inside InvokeRequired, start the search. 
             * Separated out this way because in most cases InvokeRequired will be false. 
             */
            if (InvokeRequired)
            {
                //Force the action to run on the UI thread.
                Invoke(invoker);
            }
            else
            {
                //We are on the UI thread, invoke the code.
                invoker();
            }
        }

        /// <summary>
        /// Sends the current focused record again without the focus having to move, under the same
        /// rule as focusedRowChangeEvent that nothing is raised when no record is focused.
        /// </summary>
        public void TriggerFocusedRowChangeEvent()
        {
            focusedRowChangeEvent();
        }

        /// <summary>
        /// Shows a modal box with a single OK button, centered on its parent and owned by this
        /// control; the dialog result is ignored.
        /// </summary>
        public void Notify(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            XtraMessageBoxForm frmNotify = new XtraMessageBoxForm();
            frmNotify.StartPosition = FormStartPosition.CenterParent;

            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Text = msg;
            args.Caption = msgCaption;
            args.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.OK };
            args.Owner = this;
            // Levels other than Error, Warning and Info fall through with no icon set.
            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    args.Icon = StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Error);
                    break;
                case NotifyLevel.Warning:
                    args.Icon = StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Warning);
                    break;
                case NotifyLevel.Info:
                    args.Icon = StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Information);
                    break;
            }
            frmNotify.ShowMessageBoxDialog(args);
        }

        /// <summary>
        /// Returns true only when OK is chosen. Cancel gives false, and any other result, such as
        /// the box being closed another way, also leaves sel at its initial false.
        /// </summary>
        public bool NotifyWithInteraction(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            bool sel = false;
            XtraMessageBoxForm frmNotify = new XtraMessageBoxForm();
            frmNotify.StartPosition = FormStartPosition.CenterParent;

            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Text = msg;
            args.Caption = msgCaption;
            args.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.OK, System.Windows.Forms.DialogResult.Cancel };
            args.Owner = this;
            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    args.Icon = StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Error);
                    break;
                case NotifyLevel.Warning:
                    args.Icon = StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Warning);
                    break;
                case NotifyLevel.Info:
                    args.Icon = StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Information);
                    break;
            }
            var result = frmNotify.ShowMessageBoxDialog(args);

            if (result == DialogResult.OK)
            {
                sel = true;
            }
            else if (result == DialogResult.Cancel)
            {
                sel = false;
            }

            return sel;
        }

        /// <summary>
        /// Same shape as NotifyWithInteraction but with Yes and No buttons: Yes returns true, No or
        /// any other result returns false.
        /// </summary>
        public bool NotifyYesNoInteraction(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            bool sel = false;
            XtraMessageBoxForm frmNotify = new XtraMessageBoxForm();
            frmNotify.StartPosition = FormStartPosition.CenterParent;

            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Text = msg;
            args.Caption = msgCaption;
            args.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No };
            args.Owner = this;
            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    args.Icon = StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Error);
                    break;
                case NotifyLevel.Warning:
                    args.Icon = StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Warning);
                    break;
                case NotifyLevel.Info:
                    args.Icon = StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Information);
                    break;
            }
            var result = frmNotify.ShowMessageBoxDialog(args);

            if (result == DialogResult.Yes)
            {
                sel = true;
            }
            else if (result == DialogResult.No)
            {
                sel = false;
            }

            return sel;
        }


        /// <summary>
        /// Each bci*_CheckedChanged handler maps one View check item onto one grid column's Visible
        /// flag. The items and their columns both start checked and visible in the designer, so
        /// menu and grid agree at load. If the sender is not a BarCheckItem, nothing changes.
        /// </summary>
        private void bciUID_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = sender as BarCheckItem;
            if (check != null)
            {
                if (check.Checked)
                {
                    gColUID.Visible = true;
                }
                else
                {
                    gColUID.Visible = false;
                }
            }
        }

        private void bciName_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = sender as BarCheckItem;
            if (check != null)
            {
                if (check.Checked)
                {
                    gColName.Visible = true;
                }
                else
                {
                    gColName.Visible = false;
                }
            }
        }

        private void bciIpAddress_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = sender as BarCheckItem;
            if (check != null)
            {
                if (check.Checked)
                {
                    gColIPAddress.Visible = true;
                }
                else
                {
                    gColIPAddress.Visible = false;
                }
            }
        }

        private void bciSubnetmask_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = sender as BarCheckItem;
            if (check != null)
            {
                if (check.Checked)
                {
                    gColSubnetMask.Visible = true;
                }
                else
                {
                    gColSubnetMask.Visible = false;
                }
            }
        }

        private void bciGateway_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = sender as BarCheckItem;
            if (check != null)
            {
                if (check.Checked)
                {
                    gColGatewayAddress.Visible = true;
                }
                else
                {
                    gColGatewayAddress.Visible = false;
                }
            }
        }

        private void bciServerIP_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = sender as BarCheckItem;
            if (check != null)
            {
                if (check.Checked)
                {
                    gColRemoteIPAddress.Visible = true;
                }
                else
                {
                    gColRemoteIPAddress.Visible = false;
                }
            }
        }

        private void bciServerPort_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = sender as BarCheckItem;
            if (check != null)
            {
                if (check.Checked)
                {
                    gColRemotePort.Visible = true;
                }
                else
                {
                    gColRemotePort.Visible = false;
                }
            }
        }

        private void bciMacAddress_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = sender as BarCheckItem;
            if (check != null)
            {
                if (check.Checked)
                {
                    gColMacAddress.Visible = true;
                }
                else
                {
                    gColMacAddress.Visible = false;
                }
            }
        }

        private void bciLastTimeOnline_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = sender as BarCheckItem;
            if (check != null)
            {
                if (check.Checked)
                {
                    gColLastOnlineTime.Visible = true;
                }
                else
                {
                    gColLastOnlineTime.Visible = false;
                }
            }
        }

        /// <summary>
        /// The Link local column was given visible index 11 in the designer, so it first shows
        /// after the serial number column.
        /// </summary>
        private void bciLinkLocalAddress_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = sender as BarCheckItem;
            if (check != null)
            {
                if (check.Checked)
                {
                    gColLinkLocalAddress.Visible = true;
                }
                else
                {
                    gColLinkLocalAddress.Visible = false;
                }
            }
        }

        private void bciSoftwareVersion_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = sender as BarCheckItem;
            if (check != null)
            {
                if (check.Checked)
                {
                    gColSoftwareVersion.Visible = true;
                }
                else
                {
                    gColSoftwareVersion.Visible = false;
                }
            }
        }

        /// <summary>
        /// Forwards focus changes made by the user or by rebinding to the listener through the
        /// shared helper.
        /// </summary>
        private void gvTPortList_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            focusedRowChangeEvent();
        }

        /// <summary>
        /// RowHandle is checked to be zero or more so only data rows are colored; group and other
        /// special rows have negative handles. The Status column is never visible, but
        /// GetRowCellValue still reads the value from the bound record, and it is unboxed to
        /// TPortStatus. For example, a record whose Status is Connecting gets a light yellow
        /// background.
        /// </summary>
        private void gvTPortList_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.RowHandle >= 0)
            {
                // Statuses outside the five cases below keep the grid's default background.
                switch ((TPort.UI.Contracts.Interfaces.TPortStatus)view.GetRowCellValue(e.RowHandle, gColStatus))
                {
                    case TPort.UI.Contracts.Interfaces.TPortStatus.Disconnected:
                        e.Appearance.BackColor = Color.LightGray;
                        break;
                    case TPort.UI.Contracts.Interfaces.TPortStatus.Connected:
                        e.Appearance.BackColor = Color.LightBlue;
                        break;
                    case TPort.UI.Contracts.Interfaces.TPortStatus.ServerConnected:
                        e.Appearance.BackColor = Color.LightGreen;
                        break;
                    case TPort.UI.Contracts.Interfaces.TPortStatus.Connecting:
                        e.Appearance.BackColor = Color.LightYellow;
                        break;
                    case TPort.UI.Contracts.Interfaces.TPortStatus.Error:
                        e.Appearance.BackColor = Color.LightSalmon;
                        break;
                }
            }
        }

        /// <summary>
        /// Captions are localized before LoadEvent fires, so anything the listener does on load
        /// already sees the final texts.
        /// </summary>
        private void XUTPortList_Load(object sender, EventArgs e)
        {
            setUIChanges();
            LoadEvent.Invoke(null, null);
        }

        /// <summary>
        /// These click handlers pass no data; the listener reads the selection back through
        /// GetSelectedTPortNetworkConfiguration when it needs it.
        /// </summary>
        private void barBtnSearchTPort_ItemClick(object sender, ItemClickEventArgs e)
        {
            SearchTPortClick.Invoke(null, null);
        }

        private void barBtnTPortData_ItemClick(object sender, ItemClickEventArgs e)
        {
            TPortDataClick.Invoke(null, null);
        }

        private void barBtnDeviceData_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeviceDataClick.Invoke(null, null);
        }

        private void barBtnSetNetworkConfig_ItemClick(object sender, ItemClickEventArgs e)
        {
            TPortNetworkConfigClick.Invoke(null, null);
        }

        /// <summary>
        /// The list is not cleared here; the listener handles ClearListEvent and then updates the
        /// list it owns.
        /// </summary>
        private void barBtnClear_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClearListEvent.Invoke(null, null);
        }

        /// <summary>
        /// Left empty, so the grid's own popup menu is shown unchanged in addition to the one built
        /// in gvTPortList_MouseDown.
        /// </summary>
        private void gvTPortList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
        }

        /// <summary>
        /// On each right click a new column menu is built holding only the Best Fit item and is
        /// shown at the mouse position, which the view reports in its own coordinates. Other
        /// buttons do nothing here.
        /// </summary>
        private void gvTPortList_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view != null)
            {
                if (e.Button == MouseButtons.Right)
                {
                    GridViewColumnMenu columnMenu = new GridViewColumnMenu(view);
                    columnMenu.Items.Add(CreateBestFitColumnItem());
                    columnMenu.Show(new Point(e.X, e.Y));
                }
            }
        }

        /// <summary>
        /// Runs the same column sizing as SetTPortList, on demand from the right-click menu.
        /// </summary>
        void bestFitEvent(object sender, EventArgs e)
        {

            gvTPortList.BestFitColumns();

        }

        /// <summary>
        /// Each text comes from Resources.GetString with a key and a fallback text. A column and
        /// its View check item share the same key, so header and menu entry read the same; the two
        /// labels above the toolbar also replace their designer placeholder texts here.
        /// </summary>
        void setUIChanges()
        {
            barBtnSearchTPort.Caption = Resources.GetString("S00411", "Search");
            barBtnClear.Caption = Resources.GetString("S00412", "Clear");
            barBtnTPortData.Caption = Resources.GetString("S00413", "TPort settings");
            barBtnDeviceData.Caption = Resources.GetString("S00414", "Device settings");
            barBtnSetNetworkConfig.Caption = Resources.GetString("S00415", "Pre-Config");
            gColUID.Caption = Resources.GetString("S00417", "UID");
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
            gColLinkLocalAddress.Caption = Resources.GetString("S00560", "Link Local Adresse");

            // The View submenu caption set in the designer is replaced here with this localized
            // text.
            barSubItemView.Caption = Resources.GetString("S00030", "Sichtbarkeit");
            bciUID.Caption = Resources.GetString("S00417", "UID");
            bciName.Caption = Resources.GetString("S00418", "Name");
            bciIpAddress.Caption = Resources.GetString("S00419", "IP address");
            bciSubnetmask.Caption = Resources.GetString("S00420", "Subnetmask");
            bciGateway.Caption = Resources.GetString("S00421", "Gateway address");
            bciMacAddress.Caption = Resources.GetString("S00422", "MAC address");
            bciLastTimeOnline.Caption = Resources.GetString("S00423", "Last online time");
            bciServerIP.Caption = Resources.GetString("S00424", "Server IP");
            bciServerPort.Caption = Resources.GetString("S00425", "Server Port");
            bciSoftwareVersion.Caption = Resources.GetString("S00426", "Software version");
            bciSerialNo.Caption = Resources.GetString("S00031", "Seriennummer");
            bciLinkLocalAddress.Caption = Resources.GetString("S00560", "Link Local Adresse");

            lcCaption.Text = Resources.GetString("S00054", "Konfigurierbare Geräte");
            lcDescription.Text = Resources.GetString("S00055", "Wählen Sie ein Gerät unten aus der Liste, um es zu konfigurieren.");
        }

        /// <summary>
        /// GetRow gives null for an invalid handle, such as when the list is empty, and the as-cast
        /// gives null for any other row type; in both cases no event is raised.
        /// </summary>
        void focusedRowChangeEvent()
        {
            var data = gvTPortList.GetRow(gvTPortList.FocusedRowHandle) as TPortInfoUIO;
            if (data != null)
            {
                FocusedRowChangeEvent.Invoke(null, data);
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// A fresh item is created for each menu, with localized text and bestFitEvent as its click
        /// handler.
        /// </summary>
        DXMenuItem CreateBestFitColumnItem()
        {
            return new DXMenuItem(Resources.GetString("S00433", "Best Fit (all columns)"), new EventHandler(bestFitEvent));
        }

        /// <summary>
        /// Left empty; row selection is handled through FocusedRowChanged rather than clicks.
        /// </summary>
        private void gridControlTPortList_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer gives the serial number column a placeholder caption, and setUIChanges
        /// replaces it with the same localized text as this check item.
        /// </summary>
        private void bciSerialNo_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var check = sender as BarCheckItem;
            if (check != null)
            {
                if (check.Checked)
                {
                    gColSerialNo.Visible = true;
                }
                else
                {
                    gColSerialNo.Visible = false;
                }
            }
        }
    }
}
