/*
 * Shows the devices found behind one gateway and turns the three buttons into events; the
 * subscriber does the device work and feeds results back through the public methods.
 * SetGWIpAddress and SetGWFW must be called before ShowGatewayData, because the header label is
 * formatted from those fields when the dialog opens. ShowGatewayData blocks in ShowDialog until
 * the form closes. The grid is bound to the list passed to
 * FillGridViewWithFoundDevicesBehindGateway, and RefreshDeviceInList edits that list's entries in
 * place. The label updates switch to the UI thread, so they can be called while a search runs in
 * the background.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Notify.Contracts;
using Notify.UI;
using TPort.UI.Contracts.Interfaces;
using TPort.UI.Contracts.POCOs;

namespace TPort.UI
{
    /// <summary>
    /// The gateway view: the devices behind a gateway in a grid, with Refresh, Edit and Close.
    /// Every event carries the gateway's parameters as given to ShowGatewayData; EditClick has the
    /// selected row as its sender.
    /// </summary>
    public class XFGatewayData : XtraForm, IGatewayDataUI, INotify
    {
        #region Events
        public event EventHandler<DeviceParametersUIO> RefreshClick;
        public event EventHandler<DeviceParametersUIO> EditClick;
        public event EventHandler<DeviceParametersUIO> CloseClick;
        #endregion

        /// <summary>
        /// Set by ShowGatewayData; before that, GetIPAddress throws and the button events carry
        /// null.
        /// </summary>
        private DeviceParametersUIO _gatewayParams;
        /// <summary>
        /// The same list instance the grid is bound to, so entries changed here appear after
        /// RefreshDataSource.
        /// </summary>
        private List<DeviceParametersUIO> _foundDevices = new List<DeviceParametersUIO>();
        private string _gwIpAddress;
        private string _gwFW;
        private readonly NotifyUI _notify = new NotifyUI();

        #region Controls
        private LabelControl lcGateway;
        private LabelControl lcNumberOfFoundDevices;
        private LabelControl lcProcessInfo;
        private MarqueeProgressBarControl mpbcProcess;
        private GridControl gcDevices;
        private GridView gvDevices;
        private SimpleButton btnRefresh;
        private SimpleButton btnEdit;
        private SimpleButton btnClose;
        #endregion

        public XFGatewayData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the dialog modally with an empty grid; Refresh fills it.
        /// </summary>
        public void ShowGatewayData(DeviceParametersUIO dParams)
        {
            _gatewayParams = dParams;
            // Uses the values from SetGWIpAddress and SetGWFW; setting them later does not change
            // the label.
            lcGateway.Text = string.Format("IP address: {0}   Firmware: {1}", _gwIpAddress, _gwFW);
            UpdateNumberOfFoundDevicesBehindGateway("0");
            UpdateMarqueeText(string.Empty);
            // Rebinds an empty list, so rows from an earlier showing are gone.
            FillGridViewWithFoundDevicesBehindGateway(new List<DeviceParametersUIO>());
            // Blocks until the form closes; the buttons raise their events in the meantime.
            ShowDialog();
        }

        public void SetGWIpAddress(string ip)
        {
            _gwIpAddress = ip;
        }

        public void SetGWFW(string fw)
        {
            _gwFW = fw;
        }

        /// <summary>
        /// The gateway's own address, also when SetGWIpAddress was given an empty one to show.
        /// </summary>
        public string GetIPAddress()
        {
            return _gatewayParams.TPortIPAddress;
        }

        public void FillGridViewWithFoundDevicesBehindGateway(List<DeviceParametersUIO> foundDeviceList)
        {
            _foundDevices = foundDeviceList;
            gcDevices.DataSource = _foundDevices;
            gvDevices.BestFitColumns();
        }

        /// <summary>
        /// The entry is found by its serial number.
        /// </summary>
        public void RefreshDeviceInList(DeviceParametersUIO dParams)
        {
            // With duplicate serial numbers, only the first entry is updated; an unknown serial
            // number changes nothing.
            DeviceParametersUIO device = _foundDevices.FirstOrDefault(x => x.SerialNumber == dParams.SerialNumber);
            if (device != null)
            {
                device.Uid = dParams.Uid;
                device.FirmwareVersion = dParams.FirmwareVersion;
                device.Description = dParams.Description;
                gcDevices.RefreshDataSource();
            }
        }

        public void EnableDisableRefreshAndEditButtons(bool enable)
        {
            btnRefresh.Enabled = enable;
            btnEdit.Enabled = enable;
        }

        public void StartProcess()
        {
            mpbcProcess.Properties.Stopped = false;
        }

        public void StopProcess()
        {
            mpbcProcess.Properties.Stopped = true;
            UpdateMarqueeText(string.Empty);
        }

        /// <summary>
        /// The progress callbacks of the search behind the gateway may come from a worker thread.
        /// </summary>
        public void UpdateNumberOfFoundDevicesBehindGateway(string Number)
        {
            // The argument "3" shows as "Found devices: 3".
            onUIThread(() => lcNumberOfFoundDevices.Text = "Found devices: " + Number);
        }

        public void UpdateMarqueeTextWithNumber(string Text)
        {
            onUIThread(() => lcProcessInfo.Text = "Search cycle " + Text);
        }

        public void UpdateMarqueeText(string Text)
        {
            onUIThread(() => lcProcessInfo.Text = Text);
        }

        public void CloseForm()
        {
            Close();
        }

        #region INotify
        public void Notify(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            _notify.Notify(msg, msgCaption, notifyLev);
        }

        public bool NotifyWithInteraction(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            return _notify.NotifyWithInteraction(msg, msgCaption, notifyLev);
        }

        public bool NotifyYesNoInteraction(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            return _notify.NotifyYesNoInteraction(msg, msgCaption, notifyLev);
        }
        #endregion

        #region Button Event handling
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The sender is null; the gateway's parameters travel as the event argument.
            RefreshClick?.Invoke(null, _gatewayParams);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // When no row is focused this gives null, and no event is raised.
            DeviceParametersUIO row = gvDevices.GetRow(gvDevices.FocusedRowHandle) as DeviceParametersUIO;
            if (row != null)
            {
                EditClick?.Invoke(row, _gatewayParams);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseClick?.Invoke(null, _gatewayParams);
        }
        #endregion

        private void onUIThread(MethodInvoker invoker)
        {
            if (InvokeRequired)
            {
                // Invoke runs the update on the UI thread and blocks the caller until it is done.
                Invoke(invoker);
            }
            else
            {
                invoker();
            }
        }

        /// <summary>
        /// Docking is laid out from the last added control to the first. The gateway label sits
        /// above the count, the button panel takes the bottom, and the grid, added first, fills
        /// what is left. In the panel, the marquee and status text come first from the left, then
        /// Refresh, Edit and Close. The column field names must match the DeviceParametersUIO
        /// property names for the cells to show values.
        /// </summary>
        private void InitializeComponent()
        {
            lcGateway = new LabelControl { Dock = DockStyle.Top, Padding = new Padding(6) };
            lcNumberOfFoundDevices = new LabelControl { Dock = DockStyle.Top, Padding = new Padding(6) };
            lcProcessInfo = new LabelControl { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            mpbcProcess = new MarqueeProgressBarControl { Dock = DockStyle.Left, Width = 150 };
            mpbcProcess.Properties.Stopped = true;
            gvDevices = new GridView();
            gvDevices.OptionsBehavior.Editable = false;
            gvDevices.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "SerialNumber", Caption = "Serial number", VisibleIndex = 0 },
                new GridColumn { FieldName = "Uid", Caption = "UID", VisibleIndex = 1 },
                new GridColumn { FieldName = "FirmwareVersion", Caption = "Firmware", VisibleIndex = 2 },
                new GridColumn { FieldName = "Description", Caption = "Name", VisibleIndex = 3 }
            });
            gcDevices = new GridControl { Dock = DockStyle.Fill, Name = "gcDevices" };
            gcDevices.MainView = gvDevices;
            btnRefresh = new SimpleButton { Text = "Refresh", Name = "btnRefresh", Dock = DockStyle.Right };
            btnEdit = new SimpleButton { Text = "Edit", Name = "btnEdit", Dock = DockStyle.Right };
            btnClose = new SimpleButton { Text = "Close", Name = "btnClose", Dock = DockStyle.Right };
            btnRefresh.Click += btnRefresh_Click;
            btnEdit.Click += btnEdit_Click;
            btnClose.Click += btnClose_Click;

            Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(3) };
            pnlButtons.Controls.AddRange(new Control[] { lcProcessInfo, mpbcProcess, btnRefresh, btnEdit, btnClose });
            Controls.AddRange(new Control[] { gcDevices, pnlButtons, lcNumberOfFoundDevices, lcGateway });
            Text = "Gateway";
            ClientSize = new Size(600, 350);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
