namespace ViewXmlTable.UI
{
    partial class XUCViewXmlTable
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lcDescription = new DevExpress.XtraEditors.LabelControl();
            this.lcCaption = new DevExpress.XtraEditors.LabelControl();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barBtnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemView = new DevExpress.XtraBars.BarSubItem();
            this.bciUID = new DevExpress.XtraBars.BarCheckItem();
            this.bciName = new DevExpress.XtraBars.BarCheckItem();
            this.bciIpAddress = new DevExpress.XtraBars.BarCheckItem();
            this.bciSubnetmask = new DevExpress.XtraBars.BarCheckItem();
            this.bciGateway = new DevExpress.XtraBars.BarCheckItem();
            this.bciServerIP = new DevExpress.XtraBars.BarCheckItem();
            this.bciServerPort = new DevExpress.XtraBars.BarCheckItem();
            this.bciMacAddress = new DevExpress.XtraBars.BarCheckItem();
            this.bciLastOnlineTime = new DevExpress.XtraBars.BarCheckItem();
            this.bciSoftwareVersion = new DevExpress.XtraBars.BarCheckItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gcDeviceTable = new DevExpress.XtraGrid.GridControl();
            this.gvDeviceTable = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColIPAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColSubnetMask = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColGatewayAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColRemoteIPAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColRemotePort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColMacAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColLastOnlineTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColSoftwareVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColSerialNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciLcCaption = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGcDeviceTable = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLcDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.bciSerialNo = new DevExpress.XtraBars.BarCheckItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDeviceTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeviceTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGcDeviceTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcDescription)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.lcDescription);
            this.layoutControl1.Controls.Add(this.lcCaption);
            this.layoutControl1.Controls.Add(this.standaloneBarDockControl1);
            this.layoutControl1.Controls.Add(this.gcDeviceTable);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(506, 454, 520, 493);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(737, 268);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lcDescription
            // 
            this.lcDescription.Location = new System.Drawing.Point(2, 19);
            this.lcDescription.Name = "lcDescription";
            this.lcDescription.Padding = new System.Windows.Forms.Padding(60, 0, 0, 0);
            this.lcDescription.Size = new System.Drawing.Size(733, 13);
            this.lcDescription.StyleController = this.layoutControl1;
            this.lcDescription.TabIndex = 9;
            this.lcDescription.Text = "The list contains all devices in your system. By using the search funtion you can" +
    " contain and configure a device.";
            // 
            // lcCaption
            // 
            this.lcCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcCaption.Appearance.Options.UseFont = true;
            this.lcCaption.Location = new System.Drawing.Point(2, 2);
            this.lcCaption.Name = "lcCaption";
            this.lcCaption.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lcCaption.Size = new System.Drawing.Size(733, 13);
            this.lcCaption.StyleController = this.layoutControl1;
            this.lcCaption.TabIndex = 8;
            this.lcCaption.Text = "Device list";
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(2, 36);
            this.standaloneBarDockControl1.Manager = this.barManager1;
            this.standaloneBarDockControl1.Margin = new System.Windows.Forms.Padding(0);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(733, 24);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnDelete,
            this.barSubItemView,
            this.bciUID,
            this.bciName,
            this.bciIpAddress,
            this.bciSubnetmask,
            this.bciGateway,
            this.bciServerIP,
            this.bciServerPort,
            this.bciMacAddress,
            this.bciLastOnlineTime,
            this.bciSoftwareVersion,
            this.bciSerialNo});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 13;
            // 
            // bar2
            // 
            this.bar2.BarName = "Hauptmenü";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.FloatSize = new System.Drawing.Size(99, 33);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItemView, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar2.Text = "Hauptmenü";
            // 
            // barBtnDelete
            // 
            this.barBtnDelete.Caption = "Delete";
            this.barBtnDelete.Id = 0;
            this.barBtnDelete.ImageOptions.Image = global::ViewXmlTable.UI.Properties.Resources.delete;
            this.barBtnDelete.Name = "barBtnDelete";
            this.barBtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDelete_ItemClick);
            // 
            // barSubItemView
            // 
            this.barSubItemView.Caption = "View";
            this.barSubItemView.Id = 1;
            this.barSubItemView.ImageOptions.Image = global::ViewXmlTable.UI.Properties.Resources.table_column;
            this.barSubItemView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bciUID),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciName),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciIpAddress),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciSubnetmask),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciGateway),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciServerIP),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciServerPort),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciMacAddress),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciLastOnlineTime),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciSoftwareVersion),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciSerialNo)});
            this.barSubItemView.Name = "barSubItemView";
            // 
            // bciUID
            // 
            this.bciUID.BindableChecked = true;
            this.bciUID.Caption = "UID";
            this.bciUID.Checked = true;
            this.bciUID.Id = 2;
            this.bciUID.Name = "bciUID";
            this.bciUID.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciUID_CheckedChanged);
            // 
            // bciName
            // 
            this.bciName.BindableChecked = true;
            this.bciName.Caption = "Name";
            this.bciName.Checked = true;
            this.bciName.Id = 3;
            this.bciName.Name = "bciName";
            this.bciName.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciName_CheckedChanged);
            // 
            // bciIpAddress
            // 
            this.bciIpAddress.BindableChecked = true;
            this.bciIpAddress.Caption = "IP Address";
            this.bciIpAddress.Checked = true;
            this.bciIpAddress.Id = 4;
            this.bciIpAddress.Name = "bciIpAddress";
            this.bciIpAddress.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciIpAddress_CheckedChanged);
            // 
            // bciSubnetmask
            // 
            this.bciSubnetmask.BindableChecked = true;
            this.bciSubnetmask.Caption = "Subnetmask";
            this.bciSubnetmask.Checked = true;
            this.bciSubnetmask.Id = 5;
            this.bciSubnetmask.Name = "bciSubnetmask";
            this.bciSubnetmask.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciSubnetmask_CheckedChanged);
            // 
            // bciGateway
            // 
            this.bciGateway.BindableChecked = true;
            this.bciGateway.Caption = "Gateway";
            this.bciGateway.Checked = true;
            this.bciGateway.Id = 6;
            this.bciGateway.Name = "bciGateway";
            this.bciGateway.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciGateway_CheckedChanged);
            // 
            // bciServerIP
            // 
            this.bciServerIP.BindableChecked = true;
            this.bciServerIP.Caption = "Server IP";
            this.bciServerIP.Checked = true;
            this.bciServerIP.Id = 7;
            this.bciServerIP.Name = "bciServerIP";
            this.bciServerIP.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciServerIP_CheckedChanged);
            // 
            // bciServerPort
            // 
            this.bciServerPort.BindableChecked = true;
            this.bciServerPort.Caption = "Server Port";
            this.bciServerPort.Checked = true;
            this.bciServerPort.Id = 8;
            this.bciServerPort.Name = "bciServerPort";
            this.bciServerPort.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciServerPort_CheckedChanged);
            // 
            // bciMacAddress
            // 
            this.bciMacAddress.BindableChecked = true;
            this.bciMacAddress.Caption = "Mac Address";
            this.bciMacAddress.Checked = true;
            this.bciMacAddress.Id = 9;
            this.bciMacAddress.Name = "bciMacAddress";
            this.bciMacAddress.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciMacAddress_CheckedChanged);
            // 
            // bciLastOnlineTime
            // 
            this.bciLastOnlineTime.BindableChecked = true;
            this.bciLastOnlineTime.Caption = "Last online time";
            this.bciLastOnlineTime.Checked = true;
            this.bciLastOnlineTime.Id = 10;
            this.bciLastOnlineTime.Name = "bciLastOnlineTime";
            this.bciLastOnlineTime.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciLastOnlineTime_CheckedChanged);
            // 
            // bciSoftwareVersion
            // 
            this.bciSoftwareVersion.BindableChecked = true;
            this.bciSoftwareVersion.Caption = "Software version";
            this.bciSoftwareVersion.Checked = true;
            this.bciSoftwareVersion.Id = 11;
            this.bciSoftwareVersion.Name = "bciSoftwareVersion";
            this.bciSoftwareVersion.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciSoftwareVersion_CheckedChanged);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(737, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 268);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(737, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 268);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(737, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 268);
            // 
            // gcDeviceTable
            // 
            this.gcDeviceTable.Location = new System.Drawing.Point(2, 64);
            this.gcDeviceTable.MainView = this.gvDeviceTable;
            this.gcDeviceTable.Margin = new System.Windows.Forms.Padding(0);
            this.gcDeviceTable.MenuManager = this.barManager1;
            this.gcDeviceTable.Name = "gcDeviceTable";
            this.gcDeviceTable.Size = new System.Drawing.Size(733, 202);
            this.gcDeviceTable.TabIndex = 4;
            this.gcDeviceTable.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDeviceTable});
            // 
            // gvDeviceTable
            // 
            this.gvDeviceTable.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColUID,
            this.gColName,
            this.gColIPAddress,
            this.gColSubnetMask,
            this.gColGatewayAddress,
            this.gColRemoteIPAddress,
            this.gColRemotePort,
            this.gColMacAddress,
            this.gColLastOnlineTime,
            this.gColSoftwareVersion,
            this.gColSerialNo});
            this.gvDeviceTable.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gvDeviceTable.GridControl = this.gcDeviceTable;
            this.gvDeviceTable.Name = "gvDeviceTable";
            this.gvDeviceTable.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvDeviceTable.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvDeviceTable.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gvDeviceTable.OptionsBehavior.Editable = false;
            this.gvDeviceTable.OptionsCustomization.AllowGroup = false;
            this.gvDeviceTable.OptionsMenu.EnableFooterMenu = false;
            this.gvDeviceTable.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvDeviceTable.OptionsNavigation.AutoFocusNewRow = true;
            this.gvDeviceTable.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDeviceTable.OptionsView.ColumnAutoWidth = false;
            this.gvDeviceTable.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvDeviceTable.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvDeviceTable.OptionsView.ShowGroupPanel = false;
            this.gvDeviceTable.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvDeviceTable_PopupMenuShowing);
            this.gvDeviceTable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvDeviceTable_MouseDown);
            // 
            // gColUID
            // 
            this.gColUID.Caption = "UID";
            this.gColUID.FieldName = "UID";
            this.gColUID.Name = "gColUID";
            this.gColUID.Visible = true;
            this.gColUID.VisibleIndex = 0;
            // 
            // gColName
            // 
            this.gColName.Caption = "Name";
            this.gColName.FieldName = "DeviceName";
            this.gColName.Name = "gColName";
            this.gColName.Visible = true;
            this.gColName.VisibleIndex = 1;
            // 
            // gColIPAddress
            // 
            this.gColIPAddress.Caption = "IP Address";
            this.gColIPAddress.FieldName = "IPAddress";
            this.gColIPAddress.Name = "gColIPAddress";
            this.gColIPAddress.Visible = true;
            this.gColIPAddress.VisibleIndex = 2;
            // 
            // gColSubnetMask
            // 
            this.gColSubnetMask.Caption = "Subnetmask";
            this.gColSubnetMask.FieldName = "SubnetMask";
            this.gColSubnetMask.Name = "gColSubnetMask";
            this.gColSubnetMask.Visible = true;
            this.gColSubnetMask.VisibleIndex = 3;
            // 
            // gColGatewayAddress
            // 
            this.gColGatewayAddress.Caption = "Gateway address";
            this.gColGatewayAddress.FieldName = "GatewayAddress";
            this.gColGatewayAddress.Name = "gColGatewayAddress";
            this.gColGatewayAddress.Visible = true;
            this.gColGatewayAddress.VisibleIndex = 4;
            // 
            // gColRemoteIPAddress
            // 
            this.gColRemoteIPAddress.Caption = "Server IP address";
            this.gColRemoteIPAddress.FieldName = "RemoteIPAddress";
            this.gColRemoteIPAddress.Name = "gColRemoteIPAddress";
            this.gColRemoteIPAddress.Visible = true;
            this.gColRemoteIPAddress.VisibleIndex = 5;
            // 
            // gColRemotePort
            // 
            this.gColRemotePort.Caption = "Server port";
            this.gColRemotePort.FieldName = "RemotePort";
            this.gColRemotePort.Name = "gColRemotePort";
            this.gColRemotePort.Visible = true;
            this.gColRemotePort.VisibleIndex = 7;
            // 
            // gColMacAddress
            // 
            this.gColMacAddress.Caption = "Mac address";
            this.gColMacAddress.FieldName = "MacAddress";
            this.gColMacAddress.Name = "gColMacAddress";
            this.gColMacAddress.Visible = true;
            this.gColMacAddress.VisibleIndex = 6;
            // 
            // gColLastOnlineTime
            // 
            this.gColLastOnlineTime.Caption = "Last online time";
            this.gColLastOnlineTime.FieldName = "Date";
            this.gColLastOnlineTime.Name = "gColLastOnlineTime";
            this.gColLastOnlineTime.Visible = true;
            this.gColLastOnlineTime.VisibleIndex = 8;
            // 
            // gColSoftwareVersion
            // 
            this.gColSoftwareVersion.Caption = "Handle SWV";
            this.gColSoftwareVersion.FieldName = "Version";
            this.gColSoftwareVersion.Name = "gColSoftwareVersion";
            this.gColSoftwareVersion.Visible = true;
            this.gColSoftwareVersion.VisibleIndex = 9;
            // 
            // gColSerialNo
            // 
            this.gColSerialNo.Caption = "SerialNo";
            this.gColSerialNo.FieldName = "SerialNo";
            this.gColSerialNo.Name = "gColSerialNo";
            this.gColSerialNo.Visible = true;
            this.gColSerialNo.VisibleIndex = 10;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciLcCaption,
            this.lciGcDeviceTable,
            this.layoutControlItem1,
            this.lciLcDescription});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(737, 268);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciLcCaption
            // 
            this.lciLcCaption.Control = this.lcCaption;
            this.lciLcCaption.Location = new System.Drawing.Point(0, 0);
            this.lciLcCaption.MinSize = new System.Drawing.Size(67, 17);
            this.lciLcCaption.Name = "lciLcCaption";
            this.lciLcCaption.OptionsTableLayoutItem.RowIndex = 1;
            this.lciLcCaption.Size = new System.Drawing.Size(737, 17);
            this.lciLcCaption.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLcCaption.TextSize = new System.Drawing.Size(0, 0);
            this.lciLcCaption.TextVisible = false;
            // 
            // lciGcDeviceTable
            // 
            this.lciGcDeviceTable.Control = this.gcDeviceTable;
            this.lciGcDeviceTable.Location = new System.Drawing.Point(0, 62);
            this.lciGcDeviceTable.Name = "lciGcDeviceTable";
            this.lciGcDeviceTable.OptionsTableLayoutItem.RowIndex = 3;
            this.lciGcDeviceTable.Size = new System.Drawing.Size(737, 206);
            this.lciGcDeviceTable.TextSize = new System.Drawing.Size(0, 0);
            this.lciGcDeviceTable.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.standaloneBarDockControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem1.Size = new System.Drawing.Size(737, 28);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lciLcDescription
            // 
            this.lciLcDescription.Control = this.lcDescription;
            this.lciLcDescription.Location = new System.Drawing.Point(0, 17);
            this.lciLcDescription.MinSize = new System.Drawing.Size(67, 17);
            this.lciLcDescription.Name = "lciLcDescription";
            this.lciLcDescription.Size = new System.Drawing.Size(737, 17);
            this.lciLcDescription.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLcDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciLcDescription.TextVisible = false;
            // 
            // bciSerialNo
            // 
            this.bciSerialNo.BindableChecked = true;
            this.bciSerialNo.Caption = "Seriennummer";
            this.bciSerialNo.Checked = true;
            this.bciSerialNo.Id = 12;
            this.bciSerialNo.Name = "bciSerialNo";
            this.bciSerialNo.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciSerialNo_CheckedChanged);
            // 
            // XUCViewXmlTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "XUCViewXmlTable";
            this.Size = new System.Drawing.Size(737, 268);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDeviceTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeviceTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGcDeviceTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcDescription)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gcDeviceTable;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDeviceTable;
        private DevExpress.XtraLayout.LayoutControlItem lciGcDeviceTable;
        private DevExpress.XtraGrid.Columns.GridColumn gColUID;
        private DevExpress.XtraGrid.Columns.GridColumn gColName;
        private DevExpress.XtraGrid.Columns.GridColumn gColIPAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gColSubnetMask;
        private DevExpress.XtraGrid.Columns.GridColumn gColGatewayAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gColMacAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gColLastOnlineTime;
        private DevExpress.XtraGrid.Columns.GridColumn gColRemoteIPAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gColRemotePort;
        private DevExpress.XtraGrid.Columns.GridColumn gColSoftwareVersion;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnDelete;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LabelControl lcDescription;
        private DevExpress.XtraEditors.LabelControl lcCaption;
        private DevExpress.XtraLayout.LayoutControlItem lciLcCaption;
        private DevExpress.XtraLayout.LayoutControlItem lciLcDescription;
        private DevExpress.XtraBars.BarSubItem barSubItemView;
        private DevExpress.XtraBars.BarCheckItem bciUID;
        private DevExpress.XtraBars.BarCheckItem bciName;
        private DevExpress.XtraBars.BarCheckItem bciIpAddress;
        private DevExpress.XtraBars.BarCheckItem bciSubnetmask;
        private DevExpress.XtraBars.BarCheckItem bciGateway;
        private DevExpress.XtraBars.BarCheckItem bciServerIP;
        private DevExpress.XtraBars.BarCheckItem bciServerPort;
        private DevExpress.XtraBars.BarCheckItem bciMacAddress;
        private DevExpress.XtraBars.BarCheckItem bciLastOnlineTime;
        private DevExpress.XtraBars.BarCheckItem bciSoftwareVersion;
        private DevExpress.XtraGrid.Columns.GridColumn gColSerialNo;
        private DevExpress.XtraBars.BarCheckItem bciSerialNo;
    }
}
