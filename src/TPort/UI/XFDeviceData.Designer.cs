namespace TPort.UI
{
    partial class XFDeviceData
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XFDeviceData));
            this.lcRoot = new DevExpress.XtraLayout.LayoutControl();
            this.spEnergizationTime = new DevExpress.XtraEditors.SpinEdit();
            this.rgMLUContact = new DevExpress.XtraEditors.RadioGroup();
            this.lueBacklightFrequency = new DevExpress.XtraEditors.LookUpEdit();
            this.lueBacklightColorB = new DevExpress.XtraEditors.LookUpEdit();
            this.lueBacklightColorA = new DevExpress.XtraEditors.LookUpEdit();
            this.teTTK_CC = new DevExpress.XtraEditors.TextEdit();
            this.teTTK_SK_1 = new DevExpress.XtraEditors.TextEdit();
            this.ceMasterCardBehavior = new DevExpress.XtraEditors.CheckEdit();
            this.teOpenDuration = new DevExpress.XtraEditors.TextEdit();
            this.btnDeleteSpFrCard = new DevExpress.XtraEditors.SimpleButton();
            this.lcSpFrCard = new DevExpress.XtraEditors.LabelControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.lueRelayFunctions = new DevExpress.XtraEditors.LookUpEdit();
            this.lcConnections = new DevExpress.XtraEditors.LabelControl();
            this.ceMluRJ12 = new DevExpress.XtraEditors.CheckEdit();
            this.ceMluAtConnectorStrip = new DevExpress.XtraEditors.CheckEdit();
            this.ceLedOn = new DevExpress.XtraEditors.CheckEdit();
            this.rgMLUState = new DevExpress.XtraEditors.RadioGroup();
            this.lcGeneralCard = new DevExpress.XtraEditors.LabelControl();
            this.lcUserCards = new DevExpress.XtraEditors.LabelControl();
            this.lcGroupCards = new DevExpress.XtraEditors.LabelControl();
            this.btnDeleteUserCards = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteGeneralCard = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteGroupCards = new DevExpress.XtraEditors.SimpleButton();
            this.rgModes = new DevExpress.XtraEditors.RadioGroup();
            this.ceRelease = new DevExpress.XtraEditors.CheckEdit();
            this.teSerialNumber = new DevExpress.XtraEditors.TextEdit();
            this.teHandleSoftwareVersion = new DevExpress.XtraEditors.TextEdit();
            this.teHeartbeat = new DevExpress.XtraEditors.TextEdit();
            this.teFirmwareVersion = new DevExpress.XtraEditors.TextEdit();
            this.teDeviceName = new DevExpress.XtraEditors.TextEdit();
            this.teDeviceUID = new DevExpress.XtraEditors.TextEdit();
            this.lcgRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTeDeviceUID = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTeFirmwareVersion = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTeHeartbeat = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTeHandleSoftwareVersion = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRgModes = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgRelayFunctions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciLueRelayFunctions = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgMLUSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciRgMLUState = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLcConnections = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCeMluRJ12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCePlugConnectors = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRgMLUContact = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSpEnergizationTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgMLEFunctions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCeLedOn = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTeDeviceName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTeSerialNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgDeleteCards = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBtnDeleteGeneralCard = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnDeleteUserCards = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLcGeneralCard = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLcGroupCards = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLcUserCards = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnDeleteGroupCards = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnSave = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCeRelease = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTeOpenDuration = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCeMasterCardBehavior = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTeTTK_SK_1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTeTTK_CC = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgBacklightBehavior = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciLueBacklightColorA = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLueBacklightColorB = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLueBacklightFrequency = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.teHandleSerialNumber = new DevExpress.XtraEditors.TextEdit();
            this.lciHandleSerialNumber = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcRoot)).BeginInit();
            this.lcRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spEnergizationTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgMLUContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBacklightFrequency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBacklightColorB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBacklightColorA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTTK_CC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTTK_SK_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMasterCardBehavior.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teOpenDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueRelayFunctions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMluRJ12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMluAtConnectorStrip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLedOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgMLUState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgModes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRelease.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSerialNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHandleSoftwareVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHeartbeat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFirmwareVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeviceName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeviceUID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeDeviceUID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeFirmwareVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeHeartbeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeHandleSoftwareVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRgModes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRelayFunctions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueRelayFunctions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMLUSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRgMLUState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcConnections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCeMluRJ12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCePlugConnectors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRgMLUContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSpEnergizationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMLEFunctions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCeLedOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeDeviceName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDeleteCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnDeleteGeneralCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnDeleteUserCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcGeneralCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcGroupCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcUserCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnDeleteGroupCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCeRelease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeOpenDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCeMasterCardBehavior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeTTK_SK_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeTTK_CC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgBacklightBehavior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueBacklightColorA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueBacklightColorB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueBacklightFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHandleSerialNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHandleSerialNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // lcRoot
            // 
            this.lcRoot.Controls.Add(this.teHandleSerialNumber);
            this.lcRoot.Controls.Add(this.spEnergizationTime);
            this.lcRoot.Controls.Add(this.rgMLUContact);
            this.lcRoot.Controls.Add(this.lueBacklightFrequency);
            this.lcRoot.Controls.Add(this.lueBacklightColorB);
            this.lcRoot.Controls.Add(this.lueBacklightColorA);
            this.lcRoot.Controls.Add(this.teTTK_CC);
            this.lcRoot.Controls.Add(this.teTTK_SK_1);
            this.lcRoot.Controls.Add(this.ceMasterCardBehavior);
            this.lcRoot.Controls.Add(this.teOpenDuration);
            this.lcRoot.Controls.Add(this.btnDeleteSpFrCard);
            this.lcRoot.Controls.Add(this.lcSpFrCard);
            this.lcRoot.Controls.Add(this.marqueeProgressBarControl1);
            this.lcRoot.Controls.Add(this.btnSave);
            this.lcRoot.Controls.Add(this.btnClose);
            this.lcRoot.Controls.Add(this.lueRelayFunctions);
            this.lcRoot.Controls.Add(this.lcConnections);
            this.lcRoot.Controls.Add(this.ceMluRJ12);
            this.lcRoot.Controls.Add(this.ceMluAtConnectorStrip);
            this.lcRoot.Controls.Add(this.ceLedOn);
            this.lcRoot.Controls.Add(this.rgMLUState);
            this.lcRoot.Controls.Add(this.lcGeneralCard);
            this.lcRoot.Controls.Add(this.lcUserCards);
            this.lcRoot.Controls.Add(this.lcGroupCards);
            this.lcRoot.Controls.Add(this.btnDeleteUserCards);
            this.lcRoot.Controls.Add(this.btnDeleteGeneralCard);
            this.lcRoot.Controls.Add(this.btnDeleteGroupCards);
            this.lcRoot.Controls.Add(this.rgModes);
            this.lcRoot.Controls.Add(this.ceRelease);
            this.lcRoot.Controls.Add(this.teSerialNumber);
            this.lcRoot.Controls.Add(this.teHandleSoftwareVersion);
            this.lcRoot.Controls.Add(this.teHeartbeat);
            this.lcRoot.Controls.Add(this.teFirmwareVersion);
            this.lcRoot.Controls.Add(this.teDeviceName);
            this.lcRoot.Controls.Add(this.teDeviceUID);
            this.lcRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcRoot.Location = new System.Drawing.Point(0, 0);
            this.lcRoot.Name = "lcRoot";
            this.lcRoot.Root = this.lcgRoot;
            this.lcRoot.Size = new System.Drawing.Size(643, 656);
            this.lcRoot.TabIndex = 0;
            this.lcRoot.Text = "layoutControl1";
            // 
            // spEnergizationTime
            // 
            this.spEnergizationTime.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spEnergizationTime.Location = new System.Drawing.Point(245, 318);
            this.spEnergizationTime.Name = "spEnergizationTime";
            this.spEnergizationTime.Properties.Appearance.Options.UseTextOptions = true;
            this.spEnergizationTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spEnergizationTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spEnergizationTime.Properties.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spEnergizationTime.Properties.IsFloatValue = false;
            this.spEnergizationTime.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.spEnergizationTime.Properties.MaskSettings.Set("mask", "([0-9]|[1-8][0-9]|9[0-9]|[1-8][0-9]{2}|9[0-8][0-9]|99[0-9]|[1-8][0-9]{3}|9[0-8][0-9]{2}|99[0-8][0-9]|999[0-9]|1[0-4][0-9]{3}|15[0-4][0-9]{2}|15500)");
            this.spEnergizationTime.Properties.MaxValue = new decimal(new int[] {
            15500,
            0,
            0,
            0});
            this.spEnergizationTime.Size = new System.Drawing.Size(362, 20);
            this.spEnergizationTime.StyleController = this.lcRoot;
            this.spEnergizationTime.TabIndex = 40;
            this.spEnergizationTime.EditValueChanged += new System.EventHandler(this.spEnergizationTime_EditValueChanged);
            // 
            // rgMLUContact
            // 
            this.rgMLUContact.Location = new System.Drawing.Point(245, 383);
            this.rgMLUContact.Name = "rgMLUContact";
            this.rgMLUContact.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.rgMLUContact.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Open"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Close")});
            this.rgMLUContact.Size = new System.Drawing.Size(362, 37);
            this.rgMLUContact.StyleController = this.lcRoot;
            this.rgMLUContact.TabIndex = 39;
            // 
            // lueBacklightFrequency
            // 
            this.lueBacklightFrequency.Location = new System.Drawing.Point(117, 318);
            this.lueBacklightFrequency.Name = "lueBacklightFrequency";
            this.lueBacklightFrequency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBacklightFrequency.Properties.NullText = "";
            this.lueBacklightFrequency.Properties.ShowFooter = false;
            this.lueBacklightFrequency.Properties.ShowHeader = false;
            this.lueBacklightFrequency.Properties.ShowLines = false;
            this.lueBacklightFrequency.Size = new System.Drawing.Size(785, 20);
            this.lueBacklightFrequency.StyleController = this.lcRoot;
            this.lueBacklightFrequency.TabIndex = 38;
            // 
            // lueBacklightColorB
            // 
            this.lueBacklightColorB.Location = new System.Drawing.Point(117, 288);
            this.lueBacklightColorB.Name = "lueBacklightColorB";
            this.lueBacklightColorB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBacklightColorB.Properties.NullText = "";
            this.lueBacklightColorB.Properties.ShowFooter = false;
            this.lueBacklightColorB.Properties.ShowHeader = false;
            this.lueBacklightColorB.Properties.ShowLines = false;
            this.lueBacklightColorB.Size = new System.Drawing.Size(785, 20);
            this.lueBacklightColorB.StyleController = this.lcRoot;
            this.lueBacklightColorB.TabIndex = 37;
            // 
            // lueBacklightColorA
            // 
            this.lueBacklightColorA.Location = new System.Drawing.Point(117, 258);
            this.lueBacklightColorA.Name = "lueBacklightColorA";
            this.lueBacklightColorA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBacklightColorA.Properties.NullText = "";
            this.lueBacklightColorA.Properties.ShowFooter = false;
            this.lueBacklightColorA.Properties.ShowHeader = false;
            this.lueBacklightColorA.Properties.ShowLines = false;
            this.lueBacklightColorA.Size = new System.Drawing.Size(785, 20);
            this.lueBacklightColorA.StyleController = this.lcRoot;
            this.lueBacklightColorA.TabIndex = 36;
            // 
            // teTTK_CC
            // 
            this.teTTK_CC.Location = new System.Drawing.Point(245, 204);
            this.teTTK_CC.Name = "teTTK_CC";
            this.teTTK_CC.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.teTTK_CC.Properties.MaskSettings.Set("mask", "([0-9]|[1-8][0-9]|9[0-9]|[1-8][0-9]{2}|9[0-8][0-9]|99[0-9]|[1-8][0-9]{3}|9[0-8][0-9]{2}|99[0-8][0-9]|999[0-9]|[1-5][0-9]{4}|6[0-4][0-9]{3}|65[0-4][0-9]{2}|655[0-2][0-9]|6553[0-5])");
            this.teTTK_CC.Size = new System.Drawing.Size(70, 20);
            this.teTTK_CC.StyleController = this.lcRoot;
            this.teTTK_CC.TabIndex = 35;
            // 
            // teTTK_SK_1
            // 
            this.teTTK_SK_1.Location = new System.Drawing.Point(245, 180);
            this.teTTK_SK_1.Name = "teTTK_SK_1";
            this.teTTK_SK_1.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.teTTK_SK_1.Properties.MaskSettings.Set("mask", "([0-9A-F][0-9A-F]:){15}[0-9A-F][0-9A-F]");
            this.teTTK_SK_1.Size = new System.Drawing.Size(386, 20);
            this.teTTK_SK_1.StyleController = this.lcRoot;
            this.teTTK_SK_1.TabIndex = 34;
            // 
            // ceMasterCardBehavior
            // 
            this.ceMasterCardBehavior.Location = new System.Drawing.Point(341, 156);
            this.ceMasterCardBehavior.Name = "ceMasterCardBehavior";
            this.ceMasterCardBehavior.Properties.Caption = "checkEdit1";
            this.ceMasterCardBehavior.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ceMasterCardBehavior.Size = new System.Drawing.Size(290, 20);
            this.ceMasterCardBehavior.StyleController = this.lcRoot;
            this.ceMasterCardBehavior.TabIndex = 33;
            // 
            // teOpenDuration
            // 
            this.teOpenDuration.Location = new System.Drawing.Point(574, 132);
            this.teOpenDuration.Name = "teOpenDuration";
            this.teOpenDuration.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.teOpenDuration.Properties.MaskSettings.Set("mask", "([01]?[0-9]?[0-9]|2[0-4][0-9]|25[0-5])");
            this.teOpenDuration.Size = new System.Drawing.Size(57, 20);
            this.teOpenDuration.StyleController = this.lcRoot;
            this.teOpenDuration.TabIndex = 32;
            // 
            // btnDeleteSpFrCard
            // 
            this.btnDeleteSpFrCard.Location = new System.Drawing.Point(12, 336);
            this.btnDeleteSpFrCard.Name = "btnDeleteSpFrCard";
            this.btnDeleteSpFrCard.Size = new System.Drawing.Size(632, 22);
            this.btnDeleteSpFrCard.StyleController = this.lcRoot;
            this.btnDeleteSpFrCard.TabIndex = 31;
            this.btnDeleteSpFrCard.Text = "simpleButton1";
            this.btnDeleteSpFrCard.Click += new System.EventHandler(this.btnDeleteSpFrCards_Click);
            // 
            // lcSpFrCard
            // 
            this.lcSpFrCard.Location = new System.Drawing.Point(648, 336);
            this.lcSpFrCard.Name = "lcSpFrCard";
            this.lcSpFrCard.Size = new System.Drawing.Size(254, 32);
            this.lcSpFrCard.StyleController = this.lcRoot;
            this.lcSpFrCard.TabIndex = 30;
            this.lcSpFrCard.Text = "labelControl1";
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(12, 600);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Properties.Stopped = true;
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(619, 18);
            this.marqueeProgressBarControl1.StyleController = this.lcRoot;
            this.marqueeProgressBarControl1.TabIndex = 28;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(410, 622);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(109, 22);
            this.btnSave.StyleController = this.lcRoot;
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(523, 622);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(108, 22);
            this.btnClose.StyleController = this.lcRoot;
            this.btnClose.TabIndex = 26;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lueRelayFunctions
            // 
            this.lueRelayFunctions.Location = new System.Drawing.Point(245, 288);
            this.lueRelayFunctions.Name = "lueRelayFunctions";
            this.lueRelayFunctions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueRelayFunctions.Properties.NullText = "";
            this.lueRelayFunctions.Properties.ShowFooter = false;
            this.lueRelayFunctions.Properties.ShowHeader = false;
            this.lueRelayFunctions.Properties.ShowLines = false;
            this.lueRelayFunctions.Size = new System.Drawing.Size(683, 20);
            this.lueRelayFunctions.StyleController = this.lcRoot;
            this.lueRelayFunctions.TabIndex = 24;
            // 
            // lcConnections
            // 
            this.lcConnections.Location = new System.Drawing.Point(12, 424);
            this.lcConnections.Name = "lcConnections";
            this.lcConnections.Size = new System.Drawing.Size(257, 20);
            this.lcConnections.StyleController = this.lcRoot;
            this.lcConnections.TabIndex = 23;
            this.lcConnections.Text = "labelControl4";
            // 
            // ceMluRJ12
            // 
            this.ceMluRJ12.Location = new System.Drawing.Point(273, 424);
            this.ceMluRJ12.Name = "ceMluRJ12";
            this.ceMluRJ12.Properties.Caption = "checkEdit3";
            this.ceMluRJ12.Size = new System.Drawing.Size(162, 20);
            this.ceMluRJ12.StyleController = this.lcRoot;
            this.ceMluRJ12.TabIndex = 22;
            // 
            // ceMluAtConnectorStrip
            // 
            this.ceMluAtConnectorStrip.Location = new System.Drawing.Point(439, 424);
            this.ceMluAtConnectorStrip.Name = "ceMluAtConnectorStrip";
            this.ceMluAtConnectorStrip.Properties.Caption = "checkEdit2";
            this.ceMluAtConnectorStrip.Size = new System.Drawing.Size(168, 20);
            this.ceMluAtConnectorStrip.StyleController = this.lcRoot;
            this.ceMluAtConnectorStrip.TabIndex = 21;
            // 
            // ceLedOn
            // 
            this.ceLedOn.Location = new System.Drawing.Point(12, 348);
            this.ceLedOn.Name = "ceLedOn";
            this.ceLedOn.Properties.Caption = "checkEdit1";
            this.ceLedOn.Size = new System.Drawing.Size(595, 20);
            this.ceLedOn.StyleController = this.lcRoot;
            this.ceLedOn.TabIndex = 20;
            // 
            // rgMLUState
            // 
            this.rgMLUState.Location = new System.Drawing.Point(245, 342);
            this.rgMLUState.Name = "rgMLUState";
            this.rgMLUState.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.rgMLUState.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(0)), "Close"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(1)), "Open"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(2)), "Energized")});
            this.rgMLUState.Size = new System.Drawing.Size(362, 37);
            this.rgMLUState.StyleController = this.lcRoot;
            this.rgMLUState.TabIndex = 19;
            // 
            // lcGeneralCard
            // 
            this.lcGeneralCard.Appearance.Image = global::TPort.UI.Properties.Resources.check;
            this.lcGeneralCard.Appearance.Options.UseImage = true;
            this.lcGeneralCard.Location = new System.Drawing.Point(648, 228);
            this.lcGeneralCard.Name = "lcGeneralCard";
            this.lcGeneralCard.Size = new System.Drawing.Size(254, 32);
            this.lcGeneralCard.StyleController = this.lcRoot;
            this.lcGeneralCard.TabIndex = 17;
            this.lcGeneralCard.Text = "labelControl3";
            // 
            // lcUserCards
            // 
            this.lcUserCards.Location = new System.Drawing.Point(648, 300);
            this.lcUserCards.Name = "lcUserCards";
            this.lcUserCards.Size = new System.Drawing.Size(254, 32);
            this.lcUserCards.StyleController = this.lcRoot;
            this.lcUserCards.TabIndex = 16;
            this.lcUserCards.Text = "labelControl2";
            // 
            // lcGroupCards
            // 
            this.lcGroupCards.Appearance.Image = global::TPort.UI.Properties.Resources.delete;
            this.lcGroupCards.Appearance.Options.UseImage = true;
            this.lcGroupCards.Location = new System.Drawing.Point(648, 264);
            this.lcGroupCards.Name = "lcGroupCards";
            this.lcGroupCards.Size = new System.Drawing.Size(254, 32);
            this.lcGroupCards.StyleController = this.lcRoot;
            this.lcGroupCards.TabIndex = 15;
            this.lcGroupCards.Text = "labelControl1";
            // 
            // btnDeleteUserCards
            // 
            this.btnDeleteUserCards.Location = new System.Drawing.Point(12, 300);
            this.btnDeleteUserCards.Name = "btnDeleteUserCards";
            this.btnDeleteUserCards.Size = new System.Drawing.Size(632, 22);
            this.btnDeleteUserCards.StyleController = this.lcRoot;
            this.btnDeleteUserCards.TabIndex = 14;
            this.btnDeleteUserCards.Text = "simpleButton3";
            this.btnDeleteUserCards.Click += new System.EventHandler(this.btnDeleteUserCards_Click);
            // 
            // btnDeleteGeneralCard
            // 
            this.btnDeleteGeneralCard.Location = new System.Drawing.Point(12, 228);
            this.btnDeleteGeneralCard.Name = "btnDeleteGeneralCard";
            this.btnDeleteGeneralCard.Size = new System.Drawing.Size(632, 22);
            this.btnDeleteGeneralCard.StyleController = this.lcRoot;
            this.btnDeleteGeneralCard.TabIndex = 13;
            this.btnDeleteGeneralCard.Text = "simpleButton2";
            this.btnDeleteGeneralCard.Click += new System.EventHandler(this.btnDeleteGeneralCard_Click);
            // 
            // btnDeleteGroupCards
            // 
            this.btnDeleteGroupCards.Location = new System.Drawing.Point(12, 264);
            this.btnDeleteGroupCards.Name = "btnDeleteGroupCards";
            this.btnDeleteGroupCards.Size = new System.Drawing.Size(632, 22);
            this.btnDeleteGroupCards.StyleController = this.lcRoot;
            this.btnDeleteGroupCards.TabIndex = 12;
            this.btnDeleteGroupCards.Text = "simpleButton1";
            this.btnDeleteGroupCards.Click += new System.EventHandler(this.btnDeleteGroupCards_Click);
            // 
            // rgModes
            // 
            this.rgModes.Location = new System.Drawing.Point(341, 60);
            this.rgModes.Name = "rgModes";
            this.rgModes.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.rgModes.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(0)), "Online mode"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(1)), "Stand alone mode")});
            this.rgModes.Size = new System.Drawing.Size(290, 68);
            this.rgModes.StyleController = this.lcRoot;
            this.rgModes.TabIndex = 11;
            this.rgModes.SelectedIndexChanged += new System.EventHandler(this.rgModes_SelectedIndexChanged);
            // 
            // ceRelease
            // 
            this.ceRelease.Location = new System.Drawing.Point(12, 156);
            this.ceRelease.Name = "ceRelease";
            this.ceRelease.Properties.Caption = "checkEdit1";
            this.ceRelease.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ceRelease.Size = new System.Drawing.Size(315, 20);
            this.ceRelease.StyleController = this.lcRoot;
            this.ceRelease.TabIndex = 10;
            // 
            // teSerialNumber
            // 
            this.teSerialNumber.Location = new System.Drawing.Point(574, 36);
            this.teSerialNumber.Name = "teSerialNumber";
            this.teSerialNumber.Properties.ReadOnly = true;
            this.teSerialNumber.Size = new System.Drawing.Size(57, 20);
            this.teSerialNumber.StyleController = this.lcRoot;
            this.teSerialNumber.TabIndex = 9;
            // 
            // teHandleSoftwareVersion
            // 
            this.teHandleSoftwareVersion.Location = new System.Drawing.Point(245, 108);
            this.teHandleSoftwareVersion.Name = "teHandleSoftwareVersion";
            this.teHandleSoftwareVersion.Properties.ReadOnly = true;
            this.teHandleSoftwareVersion.Size = new System.Drawing.Size(82, 20);
            this.teHandleSoftwareVersion.StyleController = this.lcRoot;
            this.teHandleSoftwareVersion.TabIndex = 8;
            // 
            // teHeartbeat
            // 
            this.teHeartbeat.Location = new System.Drawing.Point(245, 60);
            this.teHeartbeat.Name = "teHeartbeat";
            this.teHeartbeat.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.teHeartbeat.Properties.MaskSettings.Set("mask", "\\d+");
            this.teHeartbeat.Size = new System.Drawing.Size(82, 20);
            this.teHeartbeat.StyleController = this.lcRoot;
            this.teHeartbeat.TabIndex = 7;
            // 
            // teFirmwareVersion
            // 
            this.teFirmwareVersion.Location = new System.Drawing.Point(245, 84);
            this.teFirmwareVersion.Name = "teFirmwareVersion";
            this.teFirmwareVersion.Properties.ReadOnly = true;
            this.teFirmwareVersion.Size = new System.Drawing.Size(82, 20);
            this.teFirmwareVersion.StyleController = this.lcRoot;
            this.teFirmwareVersion.TabIndex = 6;
            // 
            // teDeviceName
            // 
            this.teDeviceName.Location = new System.Drawing.Point(245, 12);
            this.teDeviceName.Name = "teDeviceName";
            this.teDeviceName.Properties.ReadOnly = true;
            this.teDeviceName.Size = new System.Drawing.Size(386, 20);
            this.teDeviceName.StyleController = this.lcRoot;
            this.teDeviceName.TabIndex = 5;
            // 
            // teDeviceUID
            // 
            this.teDeviceUID.Location = new System.Drawing.Point(245, 36);
            this.teDeviceUID.Name = "teDeviceUID";
            this.teDeviceUID.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.teDeviceUID.Properties.MaskSettings.Set("mask", "\\d+");
            this.teDeviceUID.Size = new System.Drawing.Size(82, 20);
            this.teDeviceUID.StyleController = this.lcRoot;
            this.teDeviceUID.TabIndex = 4;
            // 
            // lcgRoot
            // 
            this.lcgRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgRoot.GroupBordersVisible = false;
            this.lcgRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTeDeviceUID,
            this.lciTeFirmwareVersion,
            this.lciTeHeartbeat,
            this.lciTeHandleSoftwareVersion,
            this.lciRgModes,
            this.lcgRelayFunctions,
            this.lcgMLUSettings,
            this.lcgMLEFunctions,
            this.lciTeDeviceName,
            this.lciTeSerialNumber,
            this.lcgDeleteCards,
            this.lciBtnClose,
            this.lciBtnSave,
            this.lciCeRelease,
            this.layoutControlItem1,
            this.lciTeOpenDuration,
            this.lciCeMasterCardBehavior,
            this.lciTeTTK_SK_1,
            this.lciTeTTK_CC,
            this.emptySpaceItem2,
            this.emptySpaceItem4,
            this.lcgBacklightBehavior,
            this.emptySpaceItem1,
            this.emptySpaceItem3,
            this.lciHandleSerialNumber});
            this.lcgRoot.Name = "lcgRoot";
            this.lcgRoot.Size = new System.Drawing.Size(643, 656);
            this.lcgRoot.TextVisible = false;
            // 
            // lciTeDeviceUID
            // 
            this.lciTeDeviceUID.Control = this.teDeviceUID;
            this.lciTeDeviceUID.Location = new System.Drawing.Point(0, 24);
            this.lciTeDeviceUID.Name = "lciTeDeviceUID";
            this.lciTeDeviceUID.Size = new System.Drawing.Size(319, 24);
            this.lciTeDeviceUID.TextSize = new System.Drawing.Size(221, 13);
            // 
            // lciTeFirmwareVersion
            // 
            this.lciTeFirmwareVersion.Control = this.teFirmwareVersion;
            this.lciTeFirmwareVersion.Location = new System.Drawing.Point(0, 72);
            this.lciTeFirmwareVersion.Name = "lciTeFirmwareVersion";
            this.lciTeFirmwareVersion.Size = new System.Drawing.Size(319, 24);
            this.lciTeFirmwareVersion.TextSize = new System.Drawing.Size(221, 13);
            // 
            // lciTeHeartbeat
            // 
            this.lciTeHeartbeat.Control = this.teHeartbeat;
            this.lciTeHeartbeat.Location = new System.Drawing.Point(0, 48);
            this.lciTeHeartbeat.Name = "lciTeHeartbeat";
            this.lciTeHeartbeat.Size = new System.Drawing.Size(319, 24);
            this.lciTeHeartbeat.TextSize = new System.Drawing.Size(221, 13);
            // 
            // lciTeHandleSoftwareVersion
            // 
            this.lciTeHandleSoftwareVersion.Control = this.teHandleSoftwareVersion;
            this.lciTeHandleSoftwareVersion.Location = new System.Drawing.Point(0, 96);
            this.lciTeHandleSoftwareVersion.Name = "lciTeHandleSoftwareVersion";
            this.lciTeHandleSoftwareVersion.Size = new System.Drawing.Size(319, 24);
            this.lciTeHandleSoftwareVersion.TextSize = new System.Drawing.Size(221, 13);
            // 
            // lciRgModes
            // 
            this.lciRgModes.Control = this.rgModes;
            this.lciRgModes.Location = new System.Drawing.Point(329, 48);
            this.lciRgModes.Name = "lciRgModes";
            this.lciRgModes.Size = new System.Drawing.Size(294, 72);
            this.lciRgModes.TextSize = new System.Drawing.Size(0, 0);
            this.lciRgModes.TextVisible = false;
            // 
            // lcgRelayFunctions
            // 
            this.lcgRelayFunctions.ExpandButtonVisible = true;
            this.lcgRelayFunctions.Expanded = false;
            this.lcgRelayFunctions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciLueRelayFunctions});
            this.lcgRelayFunctions.Location = new System.Drawing.Point(0, 276);
            this.lcgRelayFunctions.Name = "lcgRelayFunctions";
            this.lcgRelayFunctions.Size = new System.Drawing.Size(623, 30);
            // 
            // lciLueRelayFunctions
            // 
            this.lciLueRelayFunctions.Control = this.lueRelayFunctions;
            this.lciLueRelayFunctions.Location = new System.Drawing.Point(0, 0);
            this.lciLueRelayFunctions.Name = "lciLueRelayFunctions";
            this.lciLueRelayFunctions.Size = new System.Drawing.Size(920, 30);
            this.lciLueRelayFunctions.TextSize = new System.Drawing.Size(221, 13);
            // 
            // lcgMLUSettings
            // 
            this.lcgMLUSettings.ExpandButtonVisible = true;
            this.lcgMLUSettings.Expanded = false;
            this.lcgMLUSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRgMLUState,
            this.lciLcConnections,
            this.lciCeMluRJ12,
            this.lciCePlugConnectors,
            this.lciRgMLUContact,
            this.lciSpEnergizationTime});
            this.lcgMLUSettings.Location = new System.Drawing.Point(0, 306);
            this.lcgMLUSettings.Name = "lcgMLUSettings";
            this.lcgMLUSettings.Size = new System.Drawing.Size(623, 30);
            // 
            // lciRgMLUState
            // 
            this.lciRgMLUState.Control = this.rgMLUState;
            this.lciRgMLUState.Location = new System.Drawing.Point(0, 24);
            this.lciRgMLUState.Name = "lciRgMLUState";
            this.lciRgMLUState.Size = new System.Drawing.Size(599, 41);
            this.lciRgMLUState.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciRgMLUState.TextSize = new System.Drawing.Size(221, 13);
            // 
            // lciLcConnections
            // 
            this.lciLcConnections.Control = this.lcConnections;
            this.lciLcConnections.Location = new System.Drawing.Point(0, 106);
            this.lciLcConnections.MinSize = new System.Drawing.Size(54, 15);
            this.lciLcConnections.Name = "lciLcConnections";
            this.lciLcConnections.Size = new System.Drawing.Size(261, 24);
            this.lciLcConnections.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLcConnections.TextSize = new System.Drawing.Size(0, 0);
            this.lciLcConnections.TextVisible = false;
            // 
            // lciCeMluRJ12
            // 
            this.lciCeMluRJ12.Control = this.ceMluRJ12;
            this.lciCeMluRJ12.Location = new System.Drawing.Point(261, 106);
            this.lciCeMluRJ12.MinSize = new System.Drawing.Size(59, 18);
            this.lciCeMluRJ12.Name = "lciCeMluRJ12";
            this.lciCeMluRJ12.Size = new System.Drawing.Size(166, 24);
            this.lciCeMluRJ12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCeMluRJ12.TextSize = new System.Drawing.Size(0, 0);
            this.lciCeMluRJ12.TextVisible = false;
            // 
            // lciCePlugConnectors
            // 
            this.lciCePlugConnectors.Control = this.ceMluAtConnectorStrip;
            this.lciCePlugConnectors.Location = new System.Drawing.Point(427, 106);
            this.lciCePlugConnectors.MinSize = new System.Drawing.Size(59, 18);
            this.lciCePlugConnectors.Name = "lciCePlugConnectors";
            this.lciCePlugConnectors.Size = new System.Drawing.Size(172, 24);
            this.lciCePlugConnectors.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCePlugConnectors.TextSize = new System.Drawing.Size(0, 0);
            this.lciCePlugConnectors.TextVisible = false;
            // 
            // lciRgMLUContact
            // 
            this.lciRgMLUContact.Control = this.rgMLUContact;
            this.lciRgMLUContact.Location = new System.Drawing.Point(0, 65);
            this.lciRgMLUContact.Name = "lciRgMLUContact";
            this.lciRgMLUContact.Size = new System.Drawing.Size(599, 41);
            this.lciRgMLUContact.TextSize = new System.Drawing.Size(221, 13);
            // 
            // lciSpEnergizationTime
            // 
            this.lciSpEnergizationTime.Control = this.spEnergizationTime;
            this.lciSpEnergizationTime.Location = new System.Drawing.Point(0, 0);
            this.lciSpEnergizationTime.Name = "lciSpEnergizationTime";
            this.lciSpEnergizationTime.Size = new System.Drawing.Size(599, 24);
            this.lciSpEnergizationTime.Text = "Nachbestromung (ms):";
            this.lciSpEnergizationTime.TextSize = new System.Drawing.Size(221, 13);
            // 
            // lcgMLEFunctions
            // 
            this.lcgMLEFunctions.ExpandButtonVisible = true;
            this.lcgMLEFunctions.Expanded = false;
            this.lcgMLEFunctions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCeLedOn});
            this.lcgMLEFunctions.Location = new System.Drawing.Point(0, 336);
            this.lcgMLEFunctions.Name = "lcgMLEFunctions";
            this.lcgMLEFunctions.Size = new System.Drawing.Size(623, 30);
            // 
            // lciCeLedOn
            // 
            this.lciCeLedOn.Control = this.ceLedOn;
            this.lciCeLedOn.Location = new System.Drawing.Point(0, 0);
            this.lciCeLedOn.Name = "lciCeLedOn";
            this.lciCeLedOn.Size = new System.Drawing.Size(599, 24);
            this.lciCeLedOn.TextSize = new System.Drawing.Size(0, 0);
            this.lciCeLedOn.TextVisible = false;
            // 
            // lciTeDeviceName
            // 
            this.lciTeDeviceName.Control = this.teDeviceName;
            this.lciTeDeviceName.Location = new System.Drawing.Point(0, 0);
            this.lciTeDeviceName.Name = "lciTeDeviceName";
            this.lciTeDeviceName.Size = new System.Drawing.Size(623, 24);
            this.lciTeDeviceName.TextSize = new System.Drawing.Size(221, 13);
            // 
            // lciTeSerialNumber
            // 
            this.lciTeSerialNumber.Control = this.teSerialNumber;
            this.lciTeSerialNumber.Location = new System.Drawing.Point(329, 24);
            this.lciTeSerialNumber.Name = "lciTeSerialNumber";
            this.lciTeSerialNumber.Size = new System.Drawing.Size(294, 24);
            this.lciTeSerialNumber.TextSize = new System.Drawing.Size(221, 13);
            // 
            // lcgDeleteCards
            // 
            this.lcgDeleteCards.ExpandButtonVisible = true;
            this.lcgDeleteCards.Expanded = false;
            this.lcgDeleteCards.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBtnDeleteGeneralCard,
            this.lciBtnDeleteUserCards,
            this.lciLcGeneralCard,
            this.lciLcGroupCards,
            this.lciLcUserCards,
            this.lciBtnDeleteGroupCards,
            this.layoutControlItem3,
            this.layoutControlItem2});
            this.lcgDeleteCards.Location = new System.Drawing.Point(0, 216);
            this.lcgDeleteCards.Name = "lcgDeleteCards";
            this.lcgDeleteCards.Size = new System.Drawing.Size(623, 30);
            // 
            // lciBtnDeleteGeneralCard
            // 
            this.lciBtnDeleteGeneralCard.Control = this.btnDeleteGeneralCard;
            this.lciBtnDeleteGeneralCard.Location = new System.Drawing.Point(0, 0);
            this.lciBtnDeleteGeneralCard.Name = "lciBtnDeleteGeneralCard";
            this.lciBtnDeleteGeneralCard.Size = new System.Drawing.Size(636, 36);
            this.lciBtnDeleteGeneralCard.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnDeleteGeneralCard.TextVisible = false;
            // 
            // lciBtnDeleteUserCards
            // 
            this.lciBtnDeleteUserCards.Control = this.btnDeleteUserCards;
            this.lciBtnDeleteUserCards.Location = new System.Drawing.Point(0, 72);
            this.lciBtnDeleteUserCards.Name = "lciBtnDeleteUserCards";
            this.lciBtnDeleteUserCards.Size = new System.Drawing.Size(636, 36);
            this.lciBtnDeleteUserCards.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnDeleteUserCards.TextVisible = false;
            // 
            // lciLcGeneralCard
            // 
            this.lciLcGeneralCard.Control = this.lcGeneralCard;
            this.lciLcGeneralCard.Location = new System.Drawing.Point(636, 0);
            this.lciLcGeneralCard.MinSize = new System.Drawing.Size(45, 12);
            this.lciLcGeneralCard.Name = "lciLcGeneralCard";
            this.lciLcGeneralCard.Size = new System.Drawing.Size(258, 36);
            this.lciLcGeneralCard.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLcGeneralCard.TextSize = new System.Drawing.Size(0, 0);
            this.lciLcGeneralCard.TextVisible = false;
            // 
            // lciLcGroupCards
            // 
            this.lciLcGroupCards.Control = this.lcGroupCards;
            this.lciLcGroupCards.Location = new System.Drawing.Point(636, 36);
            this.lciLcGroupCards.MinSize = new System.Drawing.Size(45, 12);
            this.lciLcGroupCards.Name = "lciLcGroupCards";
            this.lciLcGroupCards.Size = new System.Drawing.Size(258, 36);
            this.lciLcGroupCards.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLcGroupCards.TextSize = new System.Drawing.Size(0, 0);
            this.lciLcGroupCards.TextVisible = false;
            // 
            // lciLcUserCards
            // 
            this.lciLcUserCards.Control = this.lcUserCards;
            this.lciLcUserCards.Location = new System.Drawing.Point(636, 72);
            this.lciLcUserCards.MinSize = new System.Drawing.Size(45, 12);
            this.lciLcUserCards.Name = "lciLcUserCards";
            this.lciLcUserCards.Size = new System.Drawing.Size(258, 36);
            this.lciLcUserCards.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLcUserCards.TextSize = new System.Drawing.Size(0, 0);
            this.lciLcUserCards.TextVisible = false;
            // 
            // lciBtnDeleteGroupCards
            // 
            this.lciBtnDeleteGroupCards.Control = this.btnDeleteGroupCards;
            this.lciBtnDeleteGroupCards.Location = new System.Drawing.Point(0, 36);
            this.lciBtnDeleteGroupCards.Name = "lciBtnDeleteGroupCards";
            this.lciBtnDeleteGroupCards.Size = new System.Drawing.Size(636, 36);
            this.lciBtnDeleteGroupCards.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnDeleteGroupCards.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lcSpFrCard;
            this.layoutControlItem3.Location = new System.Drawing.Point(636, 108);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(45, 12);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(258, 36);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnDeleteSpFrCard;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 108);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(636, 36);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lciBtnClose
            // 
            this.lciBtnClose.Control = this.btnClose;
            this.lciBtnClose.Location = new System.Drawing.Point(511, 610);
            this.lciBtnClose.Name = "lciBtnClose";
            this.lciBtnClose.Size = new System.Drawing.Size(112, 26);
            this.lciBtnClose.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnClose.TextVisible = false;
            // 
            // lciBtnSave
            // 
            this.lciBtnSave.Control = this.btnSave;
            this.lciBtnSave.Location = new System.Drawing.Point(398, 610);
            this.lciBtnSave.Name = "lciBtnSave";
            this.lciBtnSave.Size = new System.Drawing.Size(113, 26);
            this.lciBtnSave.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnSave.TextVisible = false;
            // 
            // lciCeRelease
            // 
            this.lciCeRelease.Control = this.ceRelease;
            this.lciCeRelease.Location = new System.Drawing.Point(0, 144);
            this.lciCeRelease.Name = "lciCeRelease";
            this.lciCeRelease.Size = new System.Drawing.Size(319, 24);
            this.lciCeRelease.TextSize = new System.Drawing.Size(0, 0);
            this.lciCeRelease.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.marqueeProgressBarControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 588);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(623, 22);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lciTeOpenDuration
            // 
            this.lciTeOpenDuration.Control = this.teOpenDuration;
            this.lciTeOpenDuration.Location = new System.Drawing.Point(329, 120);
            this.lciTeOpenDuration.Name = "lciTeOpenDuration";
            this.lciTeOpenDuration.Size = new System.Drawing.Size(294, 24);
            this.lciTeOpenDuration.TextSize = new System.Drawing.Size(221, 13);
            // 
            // lciCeMasterCardBehavior
            // 
            this.lciCeMasterCardBehavior.Control = this.ceMasterCardBehavior;
            this.lciCeMasterCardBehavior.Location = new System.Drawing.Point(329, 144);
            this.lciCeMasterCardBehavior.Name = "lciCeMasterCardBehavior";
            this.lciCeMasterCardBehavior.Size = new System.Drawing.Size(294, 24);
            this.lciCeMasterCardBehavior.TextSize = new System.Drawing.Size(0, 0);
            this.lciCeMasterCardBehavior.TextVisible = false;
            // 
            // lciTeTTK_SK_1
            // 
            this.lciTeTTK_SK_1.Control = this.teTTK_SK_1;
            this.lciTeTTK_SK_1.Location = new System.Drawing.Point(0, 168);
            this.lciTeTTK_SK_1.Name = "lciTeTTK_SK_1";
            this.lciTeTTK_SK_1.Size = new System.Drawing.Size(623, 24);
            this.lciTeTTK_SK_1.Text = "MIFARE DESFire EV1 Secret Key (Application):";
            this.lciTeTTK_SK_1.TextSize = new System.Drawing.Size(221, 13);
            // 
            // lciTeTTK_CC
            // 
            this.lciTeTTK_CC.Control = this.teTTK_CC;
            this.lciTeTTK_CC.Location = new System.Drawing.Point(0, 192);
            this.lciTeTTK_CC.Name = "lciTeTTK_CC";
            this.lciTeTTK_CC.Size = new System.Drawing.Size(307, 24);
            this.lciTeTTK_CC.Text = "MIFARE DESFire EV1 Company Code:";
            this.lciTeTTK_CC.TextSize = new System.Drawing.Size(221, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(307, 192);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(316, 24);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(319, 24);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(10, 144);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgBacklightBehavior
            // 
            this.lcgBacklightBehavior.ExpandButtonVisible = true;
            this.lcgBacklightBehavior.Expanded = false;
            this.lcgBacklightBehavior.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciLueBacklightColorA,
            this.lciLueBacklightColorB,
            this.lciLueBacklightFrequency});
            this.lcgBacklightBehavior.Location = new System.Drawing.Point(0, 246);
            this.lcgBacklightBehavior.Name = "lcgBacklightBehavior";
            this.lcgBacklightBehavior.OptionsItemText.TextToControlDistance = 4;
            this.lcgBacklightBehavior.Size = new System.Drawing.Size(623, 30);
            // 
            // lciLueBacklightColorA
            // 
            this.lciLueBacklightColorA.Control = this.lueBacklightColorA;
            this.lciLueBacklightColorA.Location = new System.Drawing.Point(0, 0);
            this.lciLueBacklightColorA.Name = "lciLueBacklightColorA";
            this.lciLueBacklightColorA.Size = new System.Drawing.Size(894, 30);
            this.lciLueBacklightColorA.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciLueBacklightColorA.TextSize = new System.Drawing.Size(100, 11);
            this.lciLueBacklightColorA.TextToControlDistance = 5;
            // 
            // lciLueBacklightColorB
            // 
            this.lciLueBacklightColorB.Control = this.lueBacklightColorB;
            this.lciLueBacklightColorB.Location = new System.Drawing.Point(0, 30);
            this.lciLueBacklightColorB.Name = "lciLueBacklightColorB";
            this.lciLueBacklightColorB.Size = new System.Drawing.Size(894, 30);
            this.lciLueBacklightColorB.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciLueBacklightColorB.TextSize = new System.Drawing.Size(100, 11);
            this.lciLueBacklightColorB.TextToControlDistance = 5;
            // 
            // lciLueBacklightFrequency
            // 
            this.lciLueBacklightFrequency.Control = this.lueBacklightFrequency;
            this.lciLueBacklightFrequency.Location = new System.Drawing.Point(0, 60);
            this.lciLueBacklightFrequency.Name = "lciLueBacklightFrequency";
            this.lciLueBacklightFrequency.Size = new System.Drawing.Size(894, 30);
            this.lciLueBacklightFrequency.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciLueBacklightFrequency.TextSize = new System.Drawing.Size(100, 11);
            this.lciLueBacklightFrequency.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 366);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(623, 222);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 610);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(398, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(316, 222);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup1;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(354, 185);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1});
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 4;
            this.layoutControlGroup1.Size = new System.Drawing.Size(324, 128);
            // 
            // teHandleSerialNumber
            // 
            this.teHandleSerialNumber.Location = new System.Drawing.Point(245, 132);
            this.teHandleSerialNumber.Name = "teHandleSerialNumber";
            this.teHandleSerialNumber.Properties.ReadOnly = true;
            this.teHandleSerialNumber.Size = new System.Drawing.Size(82, 20);
            this.teHandleSerialNumber.StyleController = this.lcRoot;
            this.teHandleSerialNumber.TabIndex = 41;
            // 
            // lciHandleSerialNumber
            // 
            this.lciHandleSerialNumber.Control = this.teHandleSerialNumber;
            this.lciHandleSerialNumber.Location = new System.Drawing.Point(0, 120);
            this.lciHandleSerialNumber.Name = "lciHandleSerialNumber";
            this.lciHandleSerialNumber.Size = new System.Drawing.Size(319, 24);
            this.lciHandleSerialNumber.TextSize = new System.Drawing.Size(221, 13);
            // 
            // XFDeviceData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 656);
            this.Controls.Add(this.lcRoot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("XFDeviceData.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XFDeviceData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "XFDeviceData";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XFDeviceData_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.lcRoot)).EndInit();
            this.lcRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spEnergizationTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgMLUContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBacklightFrequency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBacklightColorB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBacklightColorA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTTK_CC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTTK_SK_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMasterCardBehavior.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teOpenDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueRelayFunctions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMluRJ12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMluAtConnectorStrip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLedOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgMLUState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgModes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRelease.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSerialNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHandleSoftwareVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHeartbeat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFirmwareVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeviceName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeviceUID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeDeviceUID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeFirmwareVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeHeartbeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeHandleSoftwareVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRgModes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRelayFunctions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueRelayFunctions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMLUSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRgMLUState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcConnections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCeMluRJ12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCePlugConnectors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRgMLUContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSpEnergizationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMLEFunctions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCeLedOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeDeviceName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDeleteCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnDeleteGeneralCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnDeleteUserCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcGeneralCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcGroupCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLcUserCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnDeleteGroupCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCeRelease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeOpenDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCeMasterCardBehavior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeTTK_SK_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeTTK_CC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgBacklightBehavior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueBacklightColorA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueBacklightColorB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueBacklightFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHandleSerialNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHandleSerialNumber)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl lcRoot;
        private DevExpress.XtraLayout.LayoutControlGroup lcgRoot;
        private DevExpress.XtraEditors.TextEdit teFirmwareVersion;
        private DevExpress.XtraEditors.TextEdit teDeviceName;
        private DevExpress.XtraEditors.TextEdit teDeviceUID;
        private DevExpress.XtraLayout.LayoutControlItem lciTeDeviceUID;
        private DevExpress.XtraLayout.LayoutControlItem lciTeDeviceName;
        private DevExpress.XtraLayout.LayoutControlItem lciTeFirmwareVersion;
        private DevExpress.XtraEditors.TextEdit teHeartbeat;
        private DevExpress.XtraLayout.LayoutControlItem lciTeHeartbeat;
        private DevExpress.XtraEditors.TextEdit teSerialNumber;
        private DevExpress.XtraEditors.TextEdit teHandleSoftwareVersion;
        private DevExpress.XtraLayout.LayoutControlItem lciTeHandleSoftwareVersion;
        private DevExpress.XtraLayout.LayoutControlItem lciTeSerialNumber;
        private DevExpress.XtraEditors.CheckEdit ceRelease;
        private DevExpress.XtraLayout.LayoutControlItem lciCeRelease;
        private DevExpress.XtraEditors.RadioGroup rgModes;
        private DevExpress.XtraLayout.LayoutControlItem lciRgModes;
        private DevExpress.XtraEditors.SimpleButton btnDeleteUserCards;
        private DevExpress.XtraEditors.SimpleButton btnDeleteGeneralCard;
        private DevExpress.XtraEditors.SimpleButton btnDeleteGroupCards;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnDeleteGroupCards;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnDeleteGeneralCard;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnDeleteUserCards;
        private DevExpress.XtraEditors.LabelControl lcGeneralCard;
        private DevExpress.XtraEditors.LabelControl lcUserCards;
        private DevExpress.XtraEditors.LabelControl lcGroupCards;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDeleteCards;
        private DevExpress.XtraLayout.LayoutControlItem lciLcGeneralCard;
        private DevExpress.XtraLayout.LayoutControlItem lciLcGroupCards;
        private DevExpress.XtraLayout.LayoutControlItem lciLcUserCards;
        private DevExpress.XtraLayout.LayoutControlGroup lcgRelayFunctions;
        private DevExpress.XtraEditors.RadioGroup rgMLUState;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMLUSettings;
        private DevExpress.XtraLayout.LayoutControlItem lciRgMLUState;
        private DevExpress.XtraEditors.CheckEdit ceLedOn;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMLEFunctions;
        private DevExpress.XtraLayout.LayoutControlItem lciCeLedOn;
        private DevExpress.XtraEditors.LabelControl lcConnections;
        private DevExpress.XtraEditors.CheckEdit ceMluRJ12;
        private DevExpress.XtraEditors.CheckEdit ceMluAtConnectorStrip;
        private DevExpress.XtraLayout.LayoutControlItem lciCePlugConnectors;
        private DevExpress.XtraLayout.LayoutControlItem lciCeMluRJ12;
        private DevExpress.XtraLayout.LayoutControlItem lciLcConnections;
        private DevExpress.XtraEditors.LookUpEdit lueRelayFunctions;
        private DevExpress.XtraLayout.LayoutControlItem lciLueRelayFunctions;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnClose;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnSave;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton btnDeleteSpFrCard;
        private DevExpress.XtraEditors.LabelControl lcSpFrCard;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit teOpenDuration;
        private DevExpress.XtraLayout.LayoutControlItem lciTeOpenDuration;
        private DevExpress.XtraEditors.CheckEdit ceMasterCardBehavior;
        private DevExpress.XtraLayout.LayoutControlItem lciCeMasterCardBehavior;
        private DevExpress.XtraEditors.TextEdit teTTK_SK_1;
        private DevExpress.XtraLayout.LayoutControlItem lciTeTTK_SK_1;
        private DevExpress.XtraEditors.TextEdit teTTK_CC;
        private DevExpress.XtraLayout.LayoutControlItem lciTeTTK_CC;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.LookUpEdit lueBacklightFrequency;
        private DevExpress.XtraEditors.LookUpEdit lueBacklightColorB;
        private DevExpress.XtraEditors.LookUpEdit lueBacklightColorA;
        private DevExpress.XtraLayout.LayoutControlGroup lcgBacklightBehavior;
        private DevExpress.XtraLayout.LayoutControlItem lciLueBacklightColorA;
        private DevExpress.XtraLayout.LayoutControlItem lciLueBacklightColorB;
        private DevExpress.XtraLayout.LayoutControlItem lciLueBacklightFrequency;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.RadioGroup rgMLUContact;
        private DevExpress.XtraLayout.LayoutControlItem lciRgMLUContact;
        private DevExpress.XtraEditors.SpinEdit spEnergizationTime;
        private DevExpress.XtraLayout.LayoutControlItem lciSpEnergizationTime;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.TextEdit teHandleSerialNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciHandleSerialNumber;
    }
}
