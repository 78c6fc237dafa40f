namespace TPort.UI
{
    partial class XUCTPortList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lcCaption = new DevExpress.XtraEditors.LabelControl();
            this.lcDescription = new DevExpress.XtraEditors.LabelControl();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barToolbarsListItem1 = new DevExpress.XtraBars.BarToolbarsListItem();
            this.barListItem1 = new DevExpress.XtraBars.BarListItem();
            this.barSubItemView = new DevExpress.XtraBars.BarSubItem();
            this.bciUID = new DevExpress.XtraBars.BarCheckItem();
            this.bciName = new DevExpress.XtraBars.BarCheckItem();
            this.bciIpAddress = new DevExpress.XtraBars.BarCheckItem();
            this.bciSubnetmask = new DevExpress.XtraBars.BarCheckItem();
            this.bciGateway = new DevExpress.XtraBars.BarCheckItem();
            this.bciServerIP = new DevExpress.XtraBars.BarCheckItem();
            this.bciServerPort = new DevExpress.XtraBars.BarCheckItem();
            this.bciMacAddress = new DevExpress.XtraBars.BarCheckItem();
            this.bciLastTimeOnline = new DevExpress.XtraBars.BarCheckItem();
            this.bciSoftwareVersion = new DevExpress.XtraBars.BarCheckItem();
            this.bciSerialNo = new DevExpress.XtraBars.BarCheckItem();
            this.bciLinkLocalAddress = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.gridControlTPortList = new DevExpress.XtraGrid.GridControl();
            this.gvTPortList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColIPAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColSubnetMask = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColGatewayAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColLinkLocalAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColRemoteIPAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColRemotePort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColMacAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColLastOnlineTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColSoftwareVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColDeviceIdentification = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColSerialNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciGridControlTPortList = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStandAloneBarManager = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLcDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLcCaption = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager2 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barBtnSearchTPort = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnClear = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnTPortData = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDeviceData = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSetNetworkConfig = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTPortList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTPortList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGridControlTPortList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStandAloneBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.lcCaption);
            this.layoutControl1.Controls.Add(this.lcDescription);
            this.layoutControl1.Controls.Add(this.standaloneBarDockControl1);
            this.layoutControl1.Controls.Add(this.gridControlTPortList);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(737, 268);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lcCaption
            // 
            this.lcCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcCaption.Appearance.Options.UseFont = true;
            this.lcCaption.Location = new System.Drawing.Point(2, 2);
            this.lcCaption.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lcCaption.Name = "lcCaption";
            this.lcCaption.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lcCaption.Size = new System.Drawing.Size(733, 13);
            this.lcCaption.StyleController = this.layoutControl1;
            this.lcCaption.TabIndex = 11;
            this.lcCaption.Text = "labelControl2";
            // 
            // lcDescription
            // 
            this.lcDescription.Location = new System.Drawing.Point(2, 19);
            this.lcDescription.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lcDescription.Name = "lcDescription";
            this.lcDescription.Padding = new System.Windows.Forms.Padding(60, 0, 0, 0);
            this.lcDescription.Size = new System.Drawing.Size(733, 13);
            this.lcDescription.StyleController = this.layoutControl1;
            this.lcDescription.TabIndex = 10;
            this.lcDescription.Text = "labelControl1";
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(2, 36);
            this.standaloneBarDockControl1.Manager = this.barManager1;
            this.standaloneBarDockControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(733, 24);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barToolbarsListItem1,
            this.barListItem1,
            this.barSubItemView,
            this.bciUID,
            this.bciName,
            this.bciIpAddress,
            this.bciSubnetmask,
            this.bciGateway,
            this.bciServerIP,
            this.bciServerPort,
            this.bciMacAddress,
            this.bciLastTimeOnline,
            this.bciSoftwareVersion,
            this.bciSerialNo,
            this.barButtonItem1,
            this.bciLinkLocalAddress});
            this.barManager1.MaxItemId = 16;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlTop.Size = new System.Drawing.Size(737, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 268);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlBottom.Size = new System.Drawing.Size(737, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 268);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(737, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 268);
            // 
            // barToolbarsListItem1
            // 
            this.barToolbarsListItem1.Caption = "barToolbarsListItem1";
            this.barToolbarsListItem1.Id = 0;
            this.barToolbarsListItem1.Name = "barToolbarsListItem1";
            // 
            // barListItem1
            // 
            this.barListItem1.Caption = "barListItem1";
            this.barListItem1.Id = 1;
            this.barListItem1.Name = "barListItem1";
            // 
            // barSubItemView
            // 
            this.barSubItemView.Caption = "View";
            this.barSubItemView.Id = 2;
            this.barSubItemView.ImageOptions.Image = global::TPort.UI.Properties.Resources.table_column;
            this.barSubItemView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bciUID),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciName),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciIpAddress),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciSubnetmask),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciGateway),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciServerIP),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciServerPort),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciMacAddress),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciLastTimeOnline),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciSoftwareVersion),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciSerialNo),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciLinkLocalAddress)});
            this.barSubItemView.Name = "barSubItemView";
            // 
            // bciUID
            // 
            this.bciUID.BindableChecked = true;
            this.bciUID.Caption = "UID";
            this.bciUID.Checked = true;
            this.bciUID.Id = 3;
            this.bciUID.Name = "bciUID";
            this.bciUID.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciUID_CheckedChanged);
            // 
            // bciName
            // 
            this.bciName.BindableChecked = true;
            this.bciName.Caption = "Name";
            this.bciName.Checked = true;
            this.bciName.Id = 4;
            this.bciName.Name = "bciName";
            this.bciName.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciName_CheckedChanged);
            // 
            // bciIpAddress
            // 
            this.bciIpAddress.BindableChecked = true;
            this.bciIpAddress.Caption = "IP Address";
            this.bciIpAddress.Checked = true;
            this.bciIpAddress.Id = 5;
            this.bciIpAddress.Name = "bciIpAddress";
            this.bciIpAddress.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciIpAddress_CheckedChanged);
            // 
            // bciSubnetmask
            // 
            this.bciSubnetmask.BindableChecked = true;
            this.bciSubnetmask.Caption = "Subnetmask";
            this.bciSubnetmask.Checked = true;
            this.bciSubnetmask.Id = 6;
            this.bciSubnetmask.Name = "bciSubnetmask";
            this.bciSubnetmask.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciSubnetmask_CheckedChanged);
            // 
            // bciGateway
            // 
            this.bciGateway.BindableChecked = true;
            this.bciGateway.Caption = "Gateway Address";
            this.bciGateway.Checked = true;
            this.bciGateway.Id = 7;
            this.bciGateway.Name = "bciGateway";
            this.bciGateway.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciGateway_CheckedChanged);
            // 
            // bciServerIP
            // 
            this.bciServerIP.BindableChecked = true;
            this.bciServerIP.Caption = "Server IP Address";
            this.bciServerIP.Checked = true;
            this.bciServerIP.Id = 8;
            this.bciServerIP.Name = "bciServerIP";
            this.bciServerIP.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciServerIP_CheckedChanged);
            // 
            // bciServerPort
            // 
            this.bciServerPort.BindableChecked = true;
            this.bciServerPort.Caption = "Server Port";
            this.bciServerPort.Checked = true;
            this.bciServerPort.Id = 9;
            this.bciServerPort.Name = "bciServerPort";
            this.bciServerPort.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciServerPort_CheckedChanged);
            // 
            // bciMacAddress
            // 
            this.bciMacAddress.BindableChecked = true;
            this.bciMacAddress.Caption = "Mac Address";
            this.bciMacAddress.Checked = true;
            this.bciMacAddress.Id = 10;
            this.bciMacAddress.Name = "bciMacAddress";
            this.bciMacAddress.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciMacAddress_CheckedChanged);
            // 
            // bciLastTimeOnline
            // 
            this.bciLastTimeOnline.BindableChecked = true;
            this.bciLastTimeOnline.Caption = "Last time online";
            this.bciLastTimeOnline.Checked = true;
            this.bciLastTimeOnline.Id = 11;
            this.bciLastTimeOnline.Name = "bciLastTimeOnline";
            this.bciLastTimeOnline.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciLastTimeOnline_CheckedChanged);
            // 
            // bciSoftwareVersion
            // 
            this.bciSoftwareVersion.BindableChecked = true;
            this.bciSoftwareVersion.Caption = "Software version";
            this.bciSoftwareVersion.Checked = true;
            this.bciSoftwareVersion.Id = 12;
            this.bciSoftwareVersion.Name = "bciSoftwareVersion";
            this.bciSoftwareVersion.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciSoftwareVersion_CheckedChanged);
            // 
            // bciSerialNo
            // 
            this.bciSerialNo.BindableChecked = true;
            this.bciSerialNo.Caption = "Seriennummer";
            this.bciSerialNo.Checked = true;
            this.bciSerialNo.Id = 13;
            this.bciSerialNo.Name = "bciSerialNo";
            this.bciSerialNo.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciSerialNo_CheckedChanged);
            // 
            // bciLinkLocalAddress
            // 
            this.bciLinkLocalAddress.BindableChecked = true;
            this.bciLinkLocalAddress.Caption = "Link local address";
            this.bciLinkLocalAddress.Checked = true;
            this.bciLinkLocalAddress.Id = 15;
            this.bciLinkLocalAddress.Name = "bciLinkLocalAddress";
            this.bciLinkLocalAddress.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciLinkLocalAddress_CheckedChanged);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 14;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // gridControlTPortList
            // 
            this.gridControlTPortList.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControlTPortList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gridControlTPortList.Location = new System.Drawing.Point(0, 62);
            this.gridControlTPortList.MainView = this.gvTPortList;
            this.gridControlTPortList.Margin = new System.Windows.Forms.Padding(0);
            this.gridControlTPortList.MenuManager = this.barManager1;
            this.gridControlTPortList.Name = "gridControlTPortList";
            this.gridControlTPortList.Size = new System.Drawing.Size(737, 206);
            this.gridControlTPortList.TabIndex = 0;
            this.gridControlTPortList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTPortList});
            this.gridControlTPortList.Click += new System.EventHandler(this.gridControlTPortList_Click);
            // 
            // gvTPortList
            // 
            this.gvTPortList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColUID,
            this.gColName,
            this.gColIPAddress,
            this.gColSubnetMask,
            this.gColGatewayAddress,
            this.gColLinkLocalAddress,
            this.gColRemoteIPAddress,
            this.gColRemotePort,
            this.gColMacAddress,
            this.gColLastOnlineTime,
            this.gColSoftwareVersion,
            this.gColStatus,
            this.gColDeviceIdentification,
            this.gColSerialNo});
            this.gvTPortList.DetailHeight = 284;
            this.gvTPortList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvTPortList.GridControl = this.gridControlTPortList;
            this.gvTPortList.Name = "gvTPortList";
            this.gvTPortList.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvTPortList.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvTPortList.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gvTPortList.OptionsBehavior.Editable = false;
            this.gvTPortList.OptionsCustomization.AllowColumnMoving = false;
            this.gvTPortList.OptionsCustomization.AllowGroup = false;
            this.gvTPortList.OptionsNavigation.AutoMoveRowFocus = false;
            this.gvTPortList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTPortList.OptionsView.ColumnAutoWidth = false;
            this.gvTPortList.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.gvTPortList.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvTPortList.OptionsView.ShowGroupPanel = false;
            this.gvTPortList.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvTPortList_RowStyle);
            this.gvTPortList.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvTPortList_PopupMenuShowing);
            this.gvTPortList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvTPortList_FocusedRowChanged);
            this.gvTPortList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvTPortList_MouseDown);
            // 
            // gColUID
            // 
            this.gColUID.Caption = "UID";
            this.gColUID.FieldName = "UID";
            this.gColUID.MinWidth = 17;
            this.gColUID.Name = "gColUID";
            this.gColUID.Visible = true;
            this.gColUID.VisibleIndex = 0;
            this.gColUID.Width = 64;
            // 
            // gColName
            // 
            this.gColName.Caption = "Name";
            this.gColName.FieldName = "Name";
            this.gColName.MinWidth = 17;
            this.gColName.Name = "gColName";
            this.gColName.Visible = true;
            this.gColName.VisibleIndex = 1;
            this.gColName.Width = 64;
            // 
            // gColIPAddress
            // 
            this.gColIPAddress.Caption = "IP Address";
            this.gColIPAddress.FieldName = "IPAddress";
            this.gColIPAddress.MinWidth = 17;
            this.gColIPAddress.Name = "gColIPAddress";
            this.gColIPAddress.Visible = true;
            this.gColIPAddress.VisibleIndex = 2;
            this.gColIPAddress.Width = 64;
            // 
            // gColSubnetMask
            // 
            this.gColSubnetMask.Caption = "Subnetmask";
            this.gColSubnetMask.FieldName = "SubnetMask";
            this.gColSubnetMask.MinWidth = 17;
            this.gColSubnetMask.Name = "gColSubnetMask";
            this.gColSubnetMask.Visible = true;
            this.gColSubnetMask.VisibleIndex = 3;
            this.gColSubnetMask.Width = 64;
            // 
            // gColGatewayAddress
            // 
            this.gColGatewayAddress.Caption = "Gateway address";
            this.gColGatewayAddress.FieldName = "GatewayAddress";
            this.gColGatewayAddress.MinWidth = 17;
            this.gColGatewayAddress.Name = "gColGatewayAddress";
            this.gColGatewayAddress.Visible = true;
            this.gColGatewayAddress.VisibleIndex = 4;
            this.gColGatewayAddress.Width = 64;
            // 
            // gColLinkLocalAddress
            // 
            this.gColLinkLocalAddress.Caption = "Link local address";
            this.gColLinkLocalAddress.FieldName = "LinkLocalAddress";
            this.gColLinkLocalAddress.MinWidth = 17;
            this.gColLinkLocalAddress.Name = "gColLinkLocalAddress";
            this.gColLinkLocalAddress.Visible = true;
            this.gColLinkLocalAddress.VisibleIndex = 11;
            this.gColLinkLocalAddress.Width = 64;
            // 
            // gColRemoteIPAddress
            // 
            this.gColRemoteIPAddress.Caption = "Server IP address";
            this.gColRemoteIPAddress.FieldName = "RemoteIPAddress";
            this.gColRemoteIPAddress.MinWidth = 17;
            this.gColRemoteIPAddress.Name = "gColRemoteIPAddress";
            this.gColRemoteIPAddress.Visible = true;
            this.gColRemoteIPAddress.VisibleIndex = 5;
            this.gColRemoteIPAddress.Width = 64;
            // 
            // gColRemotePort
            // 
            this.gColRemotePort.Caption = "Server port";
            this.gColRemotePort.FieldName = "RemotePort";
            this.gColRemotePort.MinWidth = 17;
            this.gColRemotePort.Name = "gColRemotePort";
            this.gColRemotePort.Visible = true;
            this.gColRemotePort.VisibleIndex = 7;
            this.gColRemotePort.Width = 64;
            // 
            // gColMacAddress
            // 
            this.gColMacAddress.Caption = "Mac address";
            this.gColMacAddress.FieldName = "MacAddress";
            this.gColMacAddress.MinWidth = 17;
            this.gColMacAddress.Name = "gColMacAddress";
            this.gColMacAddress.Visible = true;
            this.gColMacAddress.VisibleIndex = 6;
            this.gColMacAddress.Width = 64;
            // 
            // gColLastOnlineTime
            // 
            this.gColLastOnlineTime.Caption = "Last online time";
            this.gColLastOnlineTime.FieldName = "LastOnlineTime";
            this.gColLastOnlineTime.MinWidth = 17;
            this.gColLastOnlineTime.Name = "gColLastOnlineTime";
            this.gColLastOnlineTime.Visible = true;
            this.gColLastOnlineTime.VisibleIndex = 8;
            this.gColLastOnlineTime.Width = 64;
            // 
            // gColSoftwareVersion
            // 
            this.gColSoftwareVersion.Caption = "Software version";
            this.gColSoftwareVersion.FieldName = "SoftwareVersion";
            this.gColSoftwareVersion.MinWidth = 17;
            this.gColSoftwareVersion.Name = "gColSoftwareVersion";
            this.gColSoftwareVersion.Visible = true;
            this.gColSoftwareVersion.VisibleIndex = 9;
            this.gColSoftwareVersion.Width = 64;
            // 
            // gColStatus
            // 
            this.gColStatus.Caption = "Status";
            this.gColStatus.FieldName = "Status";
            this.gColStatus.MinWidth = 17;
            this.gColStatus.Name = "gColStatus";
            this.gColStatus.Width = 64;
            // 
            // gColDeviceIdentification
            // 
            this.gColDeviceIdentification.Caption = "Device identification";
            this.gColDeviceIdentification.FieldName = "DeviceIdentification";
            this.gColDeviceIdentification.MinWidth = 17;
            this.gColDeviceIdentification.Name = "gColDeviceIdentification";
            this.gColDeviceIdentification.Width = 64;
            // 
            // gColSerialNo
            // 
            this.gColSerialNo.Caption = "gridColumn1";
            this.gColSerialNo.FieldName = "SerialNumber";
            this.gColSerialNo.MinWidth = 17;
            this.gColSerialNo.Name = "gColSerialNo";
            this.gColSerialNo.Visible = true;
            this.gColSerialNo.VisibleIndex = 10;
            this.gColSerialNo.Width = 64;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciGridControlTPortList,
            this.lciStandAloneBarManager,
            this.lciLcDescription,
            this.lciLcCaption});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(737, 268);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciGridControlTPortList
            // 
            this.lciGridControlTPortList.Control = this.gridControlTPortList;
            this.lciGridControlTPortList.Location = new System.Drawing.Point(0, 62);
            this.lciGridControlTPortList.Name = "lciGridControlTPortList";
            this.lciGridControlTPortList.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciGridControlTPortList.Size = new System.Drawing.Size(737, 206);
            this.lciGridControlTPortList.TextSize = new System.Drawing.Size(0, 0);
            this.lciGridControlTPortList.TextVisible = false;
            // 
            // lciStandAloneBarManager
            // 
            this.lciStandAloneBarManager.Control = this.standaloneBarDockControl1;
            this.lciStandAloneBarManager.Location = new System.Drawing.Point(0, 34);
            this.lciStandAloneBarManager.Name = "lciStandAloneBarManager";
            this.lciStandAloneBarManager.Size = new System.Drawing.Size(737, 28);
            this.lciStandAloneBarManager.TextSize = new System.Drawing.Size(0, 0);
            this.lciStandAloneBarManager.TextVisible = false;
            // 
            // lciLcDescription
            // 
            this.lciLcDescription.Control = this.lcDescription;
            this.lciLcDescription.Location = new System.Drawing.Point(0, 17);
            this.lciLcDescription.MinSize = new System.Drawing.Size(57, 14);
            this.lciLcDescription.Name = "lciLcDescription";
            this.lciLcDescription.Size = new System.Drawing.Size(737, 17);
            this.lciLcDescription.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLcDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciLcDescription.TextVisible = false;
            // 
            // lciLcCaption
            // 
            this.lciLcCaption.Control = this.lcCaption;
            this.lciLcCaption.Location = new System.Drawing.Point(0, 0);
            this.lciLcCaption.MinSize = new System.Drawing.Size(57, 14);
            this.lciLcCaption.Name = "lciLcCaption";
            this.lciLcCaption.Size = new System.Drawing.Size(737, 17);
            this.lciLcCaption.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLcCaption.TextSize = new System.Drawing.Size(0, 0);
            this.lciLcCaption.TextVisible = false;
            // 
            // barManager2
            // 
            this.barManager2.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager2.DockControls.Add(this.barDockControl1);
            this.barManager2.DockControls.Add(this.barDockControl2);
            this.barManager2.DockControls.Add(this.barDockControl3);
            this.barManager2.DockControls.Add(this.barDockControl4);
            this.barManager2.Form = this;
            this.barManager2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnSearchTPort,
            this.barBtnTPortData,
            this.barBtnDeviceData,
            this.barBtnSetNetworkConfig,
            this.barBtnClear});
            this.barManager2.MainMenu = this.bar2;
            this.barManager2.MaxItemId = 6;
            // 
            // bar2
            // 
            this.bar2.BarName = "Hauptmenü";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnSearchTPort, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnClear, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnTPortData, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnDeviceData, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnSetNetworkConfig, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItemView, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar2.Text = "Hauptmenü";
            // 
            // barBtnSearchTPort
            // 
            this.barBtnSearchTPort.Caption = "Search";
            this.barBtnSearchTPort.Id = 0;
            this.barBtnSearchTPort.ImageOptions.Image = global::TPort.UI.Properties.Resources.find;
            this.barBtnSearchTPort.Name = "barBtnSearchTPort";
            this.barBtnSearchTPort.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSearchTPort_ItemClick);
            // 
            // barBtnClear
            // 
            this.barBtnClear.Caption = "Clear";
            this.barBtnClear.Id = 5;
            this.barBtnClear.ImageOptions.Image = global::TPort.UI.Properties.Resources.brush2;
            this.barBtnClear.Name = "barBtnClear";
            this.barBtnClear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnClear_ItemClick);
            // 
            // barBtnTPortData
            // 
            this.barBtnTPortData.Caption = "TPort settings";
            this.barBtnTPortData.Id = 1;
            this.barBtnTPortData.ImageOptions.Image = global::TPort.UI.Properties.Resources.plug_lan;
            this.barBtnTPortData.Name = "barBtnTPortData";
            this.barBtnTPortData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnTPortData_ItemClick);
            // 
            // barBtnDeviceData
            // 
            this.barBtnDeviceData.Caption = "Device settings";
            this.barBtnDeviceData.Id = 2;
            this.barBtnDeviceData.ImageOptions.Image = global::TPort.UI.Properties.Resources.address_book_edit;
            this.barBtnDeviceData.Name = "barBtnDeviceData";
            this.barBtnDeviceData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDeviceData_ItemClick);
            // 
            // barBtnSetNetworkConfig
            // 
            this.barBtnSetNetworkConfig.Caption = "Pre-Config";
            this.barBtnSetNetworkConfig.Id = 3;
            this.barBtnSetNetworkConfig.ImageOptions.Image = global::TPort.UI.Properties.Resources.client_network;
            this.barBtnSetNetworkConfig.Name = "barBtnSetNetworkConfig";
            this.barBtnSetNetworkConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSetNetworkConfig_ItemClick);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Manager = this.barManager2;
            this.barDockControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl1.Size = new System.Drawing.Size(737, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 268);
            this.barDockControl2.Manager = this.barManager2;
            this.barDockControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl2.Size = new System.Drawing.Size(737, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Manager = this.barManager2;
            this.barDockControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl3.Size = new System.Drawing.Size(0, 268);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(737, 0);
            this.barDockControl4.Manager = this.barManager2;
            this.barDockControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl4.Size = new System.Drawing.Size(0, 268);
            // 
            // XUCTPortList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "XUCTPortList";
            this.Size = new System.Drawing.Size(737, 268);
            this.Load += new System.EventHandler(this.XUTPortList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTPortList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTPortList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGridControlTPortList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStandAloneBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gridControlTPortList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTPortList;
        private DevExpress.XtraLayout.LayoutControlItem lciGridControlTPortList;
        private DevExpress.XtraGrid.Columns.GridColumn gColUID;
        private DevExpress.XtraGrid.Columns.GridColumn gColName;
        private DevExpress.XtraGrid.Columns.GridColumn gColIPAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gColSubnetMask;
        private DevExpress.XtraGrid.Columns.GridColumn gColGatewayAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gColMacAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gColLastOnlineTime;
        private DevExpress.XtraGrid.Columns.GridColumn gColStatus;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarManager barManager2;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barBtnSearchTPort;
        private DevExpress.XtraBars.BarButtonItem barBtnTPortData;
        private DevExpress.XtraGrid.Columns.GridColumn gColSoftwareVersion;
        private DevExpress.XtraBars.BarButtonItem barBtnDeviceData;
        private DevExpress.XtraBars.BarButtonItem barBtnSetNetworkConfig;
        private DevExpress.XtraGrid.Columns.GridColumn gColRemoteIPAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gColRemotePort;
        private DevExpress.XtraBars.BarButtonItem barBtnClear;
        private DevExpress.XtraEditors.LabelControl lcCaption;
        private DevExpress.XtraEditors.LabelControl lcDescription;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraLayout.LayoutControlItem lciStandAloneBarManager;
        private DevExpress.XtraLayout.LayoutControlItem lciLcDescription;
        private DevExpress.XtraLayout.LayoutControlItem lciLcCaption;
        private DevExpress.XtraBars.BarToolbarsListItem barToolbarsListItem1;
        private DevExpress.XtraBars.BarListItem barListItem1;
        private DevExpress.XtraBars.BarSubItem barSubItemView;
        private DevExpress.XtraBars.BarCheckItem bciUID;
        private DevExpress.XtraBars.BarCheckItem bciName;
        private DevExpress.XtraBars.BarCheckItem bciIpAddress;
        private DevExpress.XtraBars.BarCheckItem bciSubnetmask;
        private DevExpress.XtraBars.BarCheckItem bciGateway;
        private DevExpress.XtraBars.BarCheckItem bciServerIP;
        private DevExpress.XtraBars.BarCheckItem bciServerPort;
        private DevExpress.XtraBars.BarCheckItem bciMacAddress;
        private DevExpress.XtraBars.BarCheckItem bciLastTimeOnline;
        private DevExpress.XtraBars.BarCheckItem bciSoftwareVersion;
        private DevExpress.XtraGrid.Columns.GridColumn gColDeviceIdentification;
        private DevExpress.XtraGrid.Columns.GridColumn gColSerialNo;
        private DevExpress.XtraBars.BarCheckItem bciSerialNo;
        private DevExpress.XtraGrid.Columns.GridColumn gColLinkLocalAddress;
        private DevExpress.XtraBars.BarCheckItem bciLinkLocalAddress;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
    }
}
