using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DeviceControlLibrary1;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

namespace VelnoVo.DeviceConfigTool
{
    public partial class COMConfigForm : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COMConfigForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControlRoot = new System.Windows.Forms.TabControl();
            this.tabPageDeviceSettings = new System.Windows.Forms.TabPage();
            this.ucDeviceParameter1 = new DeviceControlLibrary1.ucDeviceParameter();
            this.rbMLUStatusEnergized = new System.Windows.Forms.RadioButton();
            this.lbEnergizationTime = new System.Windows.Forms.Label();
            this.spEnergizationTime = new DevExpress.XtraEditors.SpinEdit();
            this.ceMLULockedOpen = new System.Windows.Forms.CheckBox();
            this.ceMLULockedClose = new System.Windows.Forms.CheckBox();
            this.lbBehaviorLockedMLU = new System.Windows.Forms.Label();
            this.teOpenDuration = new DevExpress.XtraEditors.TextEdit();
            this.lcOpenDuration = new System.Windows.Forms.Label();
            this.cbFreigabeAktiv = new System.Windows.Forms.CheckBox();
            this.cbMLU_Steckleiste = new System.Windows.Forms.CheckBox();
            this.cbMLU_RJ12 = new System.Windows.Forms.CheckBox();
            this.llMLUInterfaces = new System.Windows.Forms.Label();
            this.rbMLUStatusClosed = new System.Windows.Forms.RadioButton();
            this.rbMLUStatusOpen = new System.Windows.Forms.RadioButton();
            this.lbMLUStatus = new System.Windows.Forms.Label();
            this.groupBoxDeviceOperationMode = new System.Windows.Forms.GroupBox();
            this.rbOsdpMode = new System.Windows.Forms.RadioButton();
            this.rbWiegandMode = new System.Windows.Forms.RadioButton();
            this.rbOnlineMode = new System.Windows.Forms.RadioButton();
            this.rbStandaloneMode = new System.Windows.Forms.RadioButton();
            this.tabPageKeysAndCards = new System.Windows.Forms.TabPage();
            this.lbDeleteUnlockingAndLockingCard = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnDeleteUnlockingAndLockingCard = new System.Windows.Forms.Button();
            this.btnDeleteUserKey = new System.Windows.Forms.Button();
            this.btnDeleteMasterB = new System.Windows.Forms.Button();
            this.btnDeleteMasterA = new System.Windows.Forms.Button();
            this.lbDeleteUserCards = new System.Windows.Forms.Label();
            this.lbDeleteGroupCards = new System.Windows.Forms.Label();
            this.lbDeleteGeneralCard = new System.Windows.Forms.Label();
            this.tabPageAdvancedSettings = new System.Windows.Forms.TabPage();
            this.gbLedBehavior = new System.Windows.Forms.GroupBox();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lueLedBlinking = new DevExpress.XtraEditors.LookUpEdit();
            this.lueLedColorA = new DevExpress.XtraEditors.LookUpEdit();
            this.lueLedColorB = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciLueLedColorB = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLueLedColorA = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLueLedBlinking = new DevExpress.XtraLayout.LayoutControlItem();
            this.gbRemoteOpenSecurityKey = new System.Windows.Forms.GroupBox();
            this.lcRemoteOpenAuth = new DevExpress.XtraLayout.LayoutControl();
            this.teROSecurityKeyNewRepeat = new DevExpress.XtraEditors.TextEdit();
            this.teROSecurityKeyNew = new DevExpress.XtraEditors.TextEdit();
            this.teROSecurityKeyOld = new DevExpress.XtraEditors.TextEdit();
            this.lcgRemoteOpenAuth = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTeROSecurityKeyOld = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTeROSecurityKeyNew = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTeROSecurityKeyNewRepeat = new DevExpress.XtraLayout.LayoutControlItem();
            this.gbTTK_SK_1 = new System.Windows.Forms.GroupBox();
            this.teTTK_CC = new DevExpress.XtraEditors.TextEdit();
            this.lbTTK_CC = new DevExpress.XtraEditors.LabelControl();
            this.lbTTK_SK_1 = new DevExpress.XtraEditors.LabelControl();
            this.teTTK_SK_1 = new DevExpress.XtraEditors.TextEdit();
            this.gbMasterCardBehavior = new System.Windows.Forms.GroupBox();
            this.ceMasterCardBehavior = new System.Windows.Forms.CheckBox();
            this.gbStandbyLED_MLE = new System.Windows.Forms.GroupBox();
            this.chbStandbyLED_MLE = new System.Windows.Forms.CheckBox();
            this.gbRelaisFKT = new System.Windows.Forms.GroupBox();
            this.cbRelaisFKT = new System.Windows.Forms.ComboBox();
            this.tabWiegandOsdp = new System.Windows.Forms.TabPage();
            this.gbOsdp = new System.Windows.Forms.GroupBox();
            this.teOsdpAddress = new DevExpress.XtraEditors.TextEdit();
            this.lcOsdpOperationMode = new System.Windows.Forms.Label();
            this.lcOsdpBaudrate = new System.Windows.Forms.Label();
            this.cbOsdpBaudrate = new System.Windows.Forms.ComboBox();
            this.lcOsdpAddress = new System.Windows.Forms.Label();
            this.cbOsdpOperationMode = new System.Windows.Forms.ComboBox();
            this.groupBoxWiegandSettings = new System.Windows.Forms.GroupBox();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.lbLogicSwitch = new System.Windows.Forms.Label();
            this.cbLogicSwitch = new System.Windows.Forms.ComboBox();
            this.lbTxpFrequency = new System.Windows.Forms.Label();
            this.cbTxpFrequency = new System.Windows.Forms.ComboBox();
            this.cbReadCustomerTxp = new System.Windows.Forms.CheckBox();
            this.lbButtonMode = new System.Windows.Forms.Label();
            this.cbPushButtonMode = new System.Windows.Forms.ComboBox();
            this.cbRepeatUID = new System.Windows.Forms.CheckBox();
            this.lbWiegandTelegramLength = new System.Windows.Forms.Label();
            this.cbWiegandDataLength = new System.Windows.Forms.ComboBox();
            this.lbInputTrigger = new System.Windows.Forms.Label();
            this.cbWiegandInput = new System.Windows.Forms.ComboBox();
            this.bDatenReset = new System.Windows.Forms.Button();
            this.bNewDeviceIdOK = new System.Windows.Forms.Button();
            this.bNewDeviceIdCancel = new System.Windows.Forms.Button();
            this.tHeartbeatDevice = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControlRoot.SuspendLayout();
            this.tabPageDeviceSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spEnergizationTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teOpenDuration.Properties)).BeginInit();
            this.groupBoxDeviceOperationMode.SuspendLayout();
            this.tabPageKeysAndCards.SuspendLayout();
            this.tabPageAdvancedSettings.SuspendLayout();
            this.gbLedBehavior.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueLedBlinking.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueLedColorA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueLedColorB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueLedColorB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueLedColorA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueLedBlinking)).BeginInit();
            this.gbRemoteOpenSecurityKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcRemoteOpenAuth)).BeginInit();
            this.lcRemoteOpenAuth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teROSecurityKeyNewRepeat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teROSecurityKeyNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teROSecurityKeyOld.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRemoteOpenAuth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeROSecurityKeyOld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeROSecurityKeyNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeROSecurityKeyNewRepeat)).BeginInit();
            this.gbTTK_SK_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teTTK_CC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTTK_SK_1.Properties)).BeginInit();
            this.gbMasterCardBehavior.SuspendLayout();
            this.gbStandbyLED_MLE.SuspendLayout();
            this.gbRelaisFKT.SuspendLayout();
            this.tabWiegandOsdp.SuspendLayout();
            this.gbOsdp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teOsdpAddress.Properties)).BeginInit();
            this.groupBoxWiegandSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.bDatenReset);
            this.splitContainer1.Panel2.Controls.Add(this.bNewDeviceIdOK);
            this.splitContainer1.Panel2.Controls.Add(this.bNewDeviceIdCancel);
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panel1);
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.tabControlRoot);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tabControlRoot
            // 
            this.tabControlRoot.Controls.Add(this.tabPageDeviceSettings);
            this.tabControlRoot.Controls.Add(this.tabPageKeysAndCards);
            this.tabControlRoot.Controls.Add(this.tabPageAdvancedSettings);
            this.tabControlRoot.Controls.Add(this.tabWiegandOsdp);
            resources.ApplyResources(this.tabControlRoot, "tabControlRoot");
            this.tabControlRoot.Name = "tabControlRoot";
            this.tabControlRoot.SelectedIndex = 0;
            // 
            // tabPageDeviceSettings
            // 
            this.tabPageDeviceSettings.Controls.Add(this.ucDeviceParameter1);
            this.tabPageDeviceSettings.Controls.Add(this.rbMLUStatusEnergized);
            this.tabPageDeviceSettings.Controls.Add(this.lbEnergizationTime);
            this.tabPageDeviceSettings.Controls.Add(this.spEnergizationTime);
            this.tabPageDeviceSettings.Controls.Add(this.ceMLULockedOpen);
            this.tabPageDeviceSettings.Controls.Add(this.ceMLULockedClose);
            this.tabPageDeviceSettings.Controls.Add(this.lbBehaviorLockedMLU);
            this.tabPageDeviceSettings.Controls.Add(this.teOpenDuration);
            this.tabPageDeviceSettings.Controls.Add(this.lcOpenDuration);
            this.tabPageDeviceSettings.Controls.Add(this.cbFreigabeAktiv);
            this.tabPageDeviceSettings.Controls.Add(this.cbMLU_Steckleiste);
            this.tabPageDeviceSettings.Controls.Add(this.cbMLU_RJ12);
            this.tabPageDeviceSettings.Controls.Add(this.llMLUInterfaces);
            this.tabPageDeviceSettings.Controls.Add(this.rbMLUStatusClosed);
            this.tabPageDeviceSettings.Controls.Add(this.rbMLUStatusOpen);
            this.tabPageDeviceSettings.Controls.Add(this.lbMLUStatus);
            this.tabPageDeviceSettings.Controls.Add(this.groupBoxDeviceOperationMode);
            resources.ApplyResources(this.tabPageDeviceSettings, "tabPageDeviceSettings");
            this.tabPageDeviceSettings.Name = "tabPageDeviceSettings";
            this.tabPageDeviceSettings.UseVisualStyleBackColor = true;
            // 
            // ucDeviceParameter1
            // 
            resources.ApplyResources(this.ucDeviceParameter1, "ucDeviceParameter1");
            this.ucDeviceParameter1.Name = "ucDeviceParameter1";
            // 
            // rbMLUStatusEnergized
            // 
            resources.ApplyResources(this.rbMLUStatusEnergized, "rbMLUStatusEnergized");
            this.rbMLUStatusEnergized.Name = "rbMLUStatusEnergized";
            this.rbMLUStatusEnergized.TabStop = true;
            this.rbMLUStatusEnergized.UseVisualStyleBackColor = true;
            this.rbMLUStatusEnergized.CheckedChanged += new System.EventHandler(this.rbMLUStatusEnergized_CheckedChanged);
            // 
            // lbEnergizationTime
            // 
            resources.ApplyResources(this.lbEnergizationTime, "lbEnergizationTime");
            this.lbEnergizationTime.Name = "lbEnergizationTime";
            // 
            // spEnergizationTime
            // 
            resources.ApplyResources(this.spEnergizationTime, "spEnergizationTime");
            this.spEnergizationTime.Name = "spEnergizationTime";
            this.spEnergizationTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spEnergizationTime.Properties.Appearance.Options.UseTextOptions = true;
            this.spEnergizationTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("spEnergizationTime.Properties.Buttons"))});
            this.spEnergizationTime.Properties.IsFloatValue = false;
            this.spEnergizationTime.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.spEnergizationTime.Properties.MaskSettings.Set("mask", "([0-9]|[1-8][0-9]|9[0-9]|[1-8][0-9]{2}|9[0-8][0-9]|99[0-9]|[1-8][0-9]{3}|9[0-8][0-9]{2}|99[0-8][0-9]|999[0-9]|1[0-4][0-9]{3}|15[0-4][0-9]{2}|15500)");
            this.spEnergizationTime.Properties.Increment = new decimal(new int[] {
            ENERGIZATION_TIME_STEP_WIDTH,
            0,
            0,
            0});
            this.spEnergizationTime.Properties.MaxValue = new decimal(new int[] {
            15500,
            0,
            0,
            0});
            this.spEnergizationTime.EditValueChanged += new System.EventHandler(this.spEnergizationTime_EditValueChanged);
            // 
            // ceMLULockedOpen
            // 
            resources.ApplyResources(this.ceMLULockedOpen, "ceMLULockedOpen");
            this.ceMLULockedOpen.Name = "ceMLULockedOpen";
            this.ceMLULockedOpen.UseVisualStyleBackColor = true;
            this.ceMLULockedOpen.CheckedChanged += new System.EventHandler(this.ceMLULockedOpen_CheckedChanged);
            // 
            // ceMLULockedClose
            // 
            resources.ApplyResources(this.ceMLULockedClose, "ceMLULockedClose");
            this.ceMLULockedClose.Name = "ceMLULockedClose";
            this.ceMLULockedClose.UseVisualStyleBackColor = true;
            this.ceMLULockedClose.CheckedChanged += new System.EventHandler(this.ceMLULockedClose_CheckedChanged);
            // 
            // lbBehaviorLockedMLU
            // 
            resources.ApplyResources(this.lbBehaviorLockedMLU, "lbBehaviorLockedMLU");
            this.lbBehaviorLockedMLU.Name = "lbBehaviorLockedMLU";
            // 
            // teOpenDuration
            // 
            resources.ApplyResources(this.teOpenDuration, "teOpenDuration");
            this.teOpenDuration.Name = "teOpenDuration";
            this.teOpenDuration.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.teOpenDuration.Properties.Appearance.Options.UseTextOptions = true;
            this.teOpenDuration.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.teOpenDuration.Properties.MaskSettings.Set("mask", "([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])");
            // 
            // lcOpenDuration
            // 
            resources.ApplyResources(this.lcOpenDuration, "lcOpenDuration");
            this.lcOpenDuration.Name = "lcOpenDuration";
            // 
            // cbFreigabeAktiv
            // 
            resources.ApplyResources(this.cbFreigabeAktiv, "cbFreigabeAktiv");
            this.cbFreigabeAktiv.Name = "cbFreigabeAktiv";
            this.cbFreigabeAktiv.UseVisualStyleBackColor = true;
            // 
            // cbMLU_Steckleiste
            // 
            resources.ApplyResources(this.cbMLU_Steckleiste, "cbMLU_Steckleiste");
            this.cbMLU_Steckleiste.Name = "cbMLU_Steckleiste";
            this.cbMLU_Steckleiste.UseVisualStyleBackColor = true;
            this.cbMLU_Steckleiste.CheckedChanged += new System.EventHandler(this.cbMLU_Steckleiste_CheckedChanged);
            // 
            // cbMLU_RJ12
            // 
            resources.ApplyResources(this.cbMLU_RJ12, "cbMLU_RJ12");
            this.cbMLU_RJ12.Name = "cbMLU_RJ12";
            this.cbMLU_RJ12.UseVisualStyleBackColor = true;
            this.cbMLU_RJ12.CheckedChanged += new System.EventHandler(this.cbMLU_RJ12_CheckedChanged);
            // 
            // llMLUInterfaces
            // 
            resources.ApplyResources(this.llMLUInterfaces, "llMLUInterfaces");
            this.llMLUInterfaces.Name = "llMLUInterfaces";
            // 
            // rbMLUStatusClosed
            // 
            resources.ApplyResources(this.rbMLUStatusClosed, "rbMLUStatusClosed");
            this.rbMLUStatusClosed.Name = "rbMLUStatusClosed";
            this.rbMLUStatusClosed.TabStop = true;
            this.rbMLUStatusClosed.UseVisualStyleBackColor = true;
            this.rbMLUStatusClosed.CheckedChanged += new System.EventHandler(this.rbMLUStatusClosed_CheckedChanged);
            // 
            // rbMLUStatusOpen
            // 
            resources.ApplyResources(this.rbMLUStatusOpen, "rbMLUStatusOpen");
            this.rbMLUStatusOpen.Name = "rbMLUStatusOpen";
            this.rbMLUStatusOpen.TabStop = true;
            this.rbMLUStatusOpen.UseVisualStyleBackColor = true;
            this.rbMLUStatusOpen.CheckedChanged += new System.EventHandler(this.rbMLUStatusOpen_CheckedChanged);
            // 
            // lbMLUStatus
            // 
            resources.ApplyResources(this.lbMLUStatus, "lbMLUStatus");
            this.lbMLUStatus.Name = "lbMLUStatus";
            // 
            // groupBoxDeviceOperationMode
            // 
            this.groupBoxDeviceOperationMode.Controls.Add(this.rbOsdpMode);
            this.groupBoxDeviceOperationMode.Controls.Add(this.rbWiegandMode);
            this.groupBoxDeviceOperationMode.Controls.Add(this.rbOnlineMode);
            this.groupBoxDeviceOperationMode.Controls.Add(this.rbStandaloneMode);
            resources.ApplyResources(this.groupBoxDeviceOperationMode, "groupBoxDeviceOperationMode");
            this.groupBoxDeviceOperationMode.Name = "groupBoxDeviceOperationMode";
            this.groupBoxDeviceOperationMode.TabStop = false;
            // 
            // rbOsdpMode
            // 
            resources.ApplyResources(this.rbOsdpMode, "rbOsdpMode");
            this.rbOsdpMode.Name = "rbOsdpMode";
            this.rbOsdpMode.UseVisualStyleBackColor = true;
            this.rbOsdpMode.CheckedChanged += new System.EventHandler(this.rbOsdpMode_CheckedChanged);
            // 
            // rbWiegandMode
            // 
            resources.ApplyResources(this.rbWiegandMode, "rbWiegandMode");
            this.rbWiegandMode.Name = "rbWiegandMode";
            this.rbWiegandMode.UseVisualStyleBackColor = true;
            this.rbWiegandMode.CheckedChanged += new System.EventHandler(this.rbWiegandMode_CheckedChanged);
            // 
            // rbOnlineMode
            // 
            resources.ApplyResources(this.rbOnlineMode, "rbOnlineMode");
            this.rbOnlineMode.Name = "rbOnlineMode";
            this.rbOnlineMode.UseVisualStyleBackColor = true;
            this.rbOnlineMode.CheckedChanged += new System.EventHandler(this.rbOnlineMode_CheckedChanged);
            // 
            // rbStandaloneMode
            // 
            resources.ApplyResources(this.rbStandaloneMode, "rbStandaloneMode");
            this.rbStandaloneMode.Name = "rbStandaloneMode";
            this.rbStandaloneMode.UseVisualStyleBackColor = true;
            this.rbStandaloneMode.CheckedChanged += new System.EventHandler(this.rbStandaloneMode_CheckedChanged);
            // 
            // tabPageKeysAndCards
            // 
            this.tabPageKeysAndCards.Controls.Add(this.lbDeleteUnlockingAndLockingCard);
            this.tabPageKeysAndCards.Controls.Add(this.btnDeleteUnlockingAndLockingCard);
            this.tabPageKeysAndCards.Controls.Add(this.btnDeleteUserKey);
            this.tabPageKeysAndCards.Controls.Add(this.btnDeleteMasterB);
            this.tabPageKeysAndCards.Controls.Add(this.btnDeleteMasterA);
            this.tabPageKeysAndCards.Controls.Add(this.lbDeleteUserCards);
            this.tabPageKeysAndCards.Controls.Add(this.lbDeleteGroupCards);
            this.tabPageKeysAndCards.Controls.Add(this.lbDeleteGeneralCard);
            resources.ApplyResources(this.tabPageKeysAndCards, "tabPageKeysAndCards");
            this.tabPageKeysAndCards.Name = "tabPageKeysAndCards";
            this.tabPageKeysAndCards.UseVisualStyleBackColor = true;
            // 
            // lbDeleteUnlockingAndLockingCard
            // 
            this.lbDeleteUnlockingAndLockingCard.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbDeleteUnlockingAndLockingCard, "lbDeleteUnlockingAndLockingCard");
            this.lbDeleteUnlockingAndLockingCard.ImageList = this.imageList1;
            this.lbDeleteUnlockingAndLockingCard.Name = "lbDeleteUnlockingAndLockingCard";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "check.png");
            this.imageList1.Images.SetKeyName(1, "error.png");
            // 
            // btnDeleteUnlockingAndLockingCard
            // 
            resources.ApplyResources(this.btnDeleteUnlockingAndLockingCard, "btnDeleteUnlockingAndLockingCard");
            this.btnDeleteUnlockingAndLockingCard.Name = "btnDeleteUnlockingAndLockingCard";
            this.btnDeleteUnlockingAndLockingCard.UseVisualStyleBackColor = true;
            this.btnDeleteUnlockingAndLockingCard.Click += new System.EventHandler(this.btnDeleteUnlockingAndLockingCard_Click);
            // 
            // btnDeleteUserKey
            // 
            resources.ApplyResources(this.btnDeleteUserKey, "btnDeleteUserKey");
            this.btnDeleteUserKey.Name = "btnDeleteUserKey";
            this.btnDeleteUserKey.UseVisualStyleBackColor = true;
            this.btnDeleteUserKey.Click += new System.EventHandler(this.btnDeleteUserKey_Click);
            // 
            // btnDeleteMasterB
            // 
            resources.ApplyResources(this.btnDeleteMasterB, "btnDeleteMasterB");
            this.btnDeleteMasterB.Name = "btnDeleteMasterB";
            this.btnDeleteMasterB.UseVisualStyleBackColor = true;
            this.btnDeleteMasterB.Click += new System.EventHandler(this.btnDeleteMasterB_Click);
            // 
            // btnDeleteMasterA
            // 
            resources.ApplyResources(this.btnDeleteMasterA, "btnDeleteMasterA");
            this.btnDeleteMasterA.Name = "btnDeleteMasterA";
            this.btnDeleteMasterA.UseVisualStyleBackColor = true;
            this.btnDeleteMasterA.Click += new System.EventHandler(this.btnDeleteMasterA_Click);
            // 
            // lbDeleteUserCards
            // 
            resources.ApplyResources(this.lbDeleteUserCards, "lbDeleteUserCards");
            this.lbDeleteUserCards.ImageList = this.imageList1;
            this.lbDeleteUserCards.Name = "lbDeleteUserCards";
            // 
            // lbDeleteGroupCards
            // 
            resources.ApplyResources(this.lbDeleteGroupCards, "lbDeleteGroupCards");
            this.lbDeleteGroupCards.ImageList = this.imageList1;
            this.lbDeleteGroupCards.Name = "lbDeleteGroupCards";
            // 
            // lbDeleteGeneralCard
            // 
            resources.ApplyResources(this.lbDeleteGeneralCard, "lbDeleteGeneralCard");
            this.lbDeleteGeneralCard.ImageList = this.imageList1;
            this.lbDeleteGeneralCard.Name = "lbDeleteGeneralCard";
            // 
            // tabPageAdvancedSettings
            // 
            this.tabPageAdvancedSettings.Controls.Add(this.gbLedBehavior);
            this.tabPageAdvancedSettings.Controls.Add(this.gbRemoteOpenSecurityKey);
            this.tabPageAdvancedSettings.Controls.Add(this.gbTTK_SK_1);
            this.tabPageAdvancedSettings.Controls.Add(this.gbMasterCardBehavior);
            this.tabPageAdvancedSettings.Controls.Add(this.gbStandbyLED_MLE);
            this.tabPageAdvancedSettings.Controls.Add(this.gbRelaisFKT);
            resources.ApplyResources(this.tabPageAdvancedSettings, "tabPageAdvancedSettings");
            this.tabPageAdvancedSettings.Name = "tabPageAdvancedSettings";
            this.tabPageAdvancedSettings.UseVisualStyleBackColor = true;
            // 
            // gbLedBehavior
            // 
            this.gbLedBehavior.Controls.Add(this.layoutControl1);
            resources.ApplyResources(this.gbLedBehavior, "gbLedBehavior");
            this.gbLedBehavior.Name = "gbLedBehavior";
            this.gbLedBehavior.TabStop = false;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.lueLedBlinking);
            this.layoutControl1.Controls.Add(this.lueLedColorA);
            this.layoutControl1.Controls.Add(this.lueLedColorB);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // lueLedBlinking
            // 
            resources.ApplyResources(this.lueLedBlinking, "lueLedBlinking");
            this.lueLedBlinking.Name = "lueLedBlinking";
            this.lueLedBlinking.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lueLedBlinking.Properties.Buttons"))))});
            this.lueLedBlinking.Properties.NullText = resources.GetString("lueLedBlinking.Properties.NullText");
            this.lueLedBlinking.Properties.ShowFooter = false;
            this.lueLedBlinking.Properties.ShowHeader = false;
            this.lueLedBlinking.Properties.ShowLines = false;
            this.lueLedBlinking.StyleController = this.layoutControl1;
            // 
            // lueLedColorA
            // 
            resources.ApplyResources(this.lueLedColorA, "lueLedColorA");
            this.lueLedColorA.Name = "lueLedColorA";
            this.lueLedColorA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lueLedColorA.Properties.Buttons"))))});
            this.lueLedColorA.Properties.NullText = resources.GetString("lueLedColorA.Properties.NullText");
            this.lueLedColorA.Properties.ShowFooter = false;
            this.lueLedColorA.Properties.ShowHeader = false;
            this.lueLedColorA.Properties.ShowLines = false;
            this.lueLedColorA.StyleController = this.layoutControl1;
            // 
            // lueLedColorB
            // 
            resources.ApplyResources(this.lueLedColorB, "lueLedColorB");
            this.lueLedColorB.Name = "lueLedColorB";
            this.lueLedColorB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lueLedColorB.Properties.Buttons"))))});
            this.lueLedColorB.Properties.NullText = resources.GetString("lueLedColorB.Properties.NullText");
            this.lueLedColorB.Properties.ShowFooter = false;
            this.lueLedColorB.Properties.ShowHeader = false;
            this.lueLedColorB.Properties.ShowLines = false;
            this.lueLedColorB.StyleController = this.layoutControl1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciLueLedColorB,
            this.lciLueLedColorA,
            this.lciLueLedBlinking});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 4;
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(442, 75);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciLueLedColorB
            // 
            this.lciLueLedColorB.Control = this.lueLedColorB;
            resources.ApplyResources(this.lciLueLedColorB, "lciLueLedColorB");
            this.lciLueLedColorB.Location = new System.Drawing.Point(0, 24);
            this.lciLueLedColorB.Name = "lciLueLedColorB";
            this.lciLueLedColorB.Size = new System.Drawing.Size(442, 24);
            this.lciLueLedColorB.TextSize = new System.Drawing.Size(95, 13);
            // 
            // lciLueLedColorA
            // 
            this.lciLueLedColorA.Control = this.lueLedColorA;
            this.lciLueLedColorA.Location = new System.Drawing.Point(0, 0);
            this.lciLueLedColorA.Name = "lciLueLedColorA";
            this.lciLueLedColorA.Size = new System.Drawing.Size(442, 24);
            resources.ApplyResources(this.lciLueLedColorA, "lciLueLedColorA");
            this.lciLueLedColorA.TextSize = new System.Drawing.Size(95, 13);
            // 
            // lciLueLedBlinking
            // 
            this.lciLueLedBlinking.Control = this.lueLedBlinking;
            this.lciLueLedBlinking.Location = new System.Drawing.Point(0, 48);
            this.lciLueLedBlinking.Name = "lciLueLedBlinking";
            this.lciLueLedBlinking.Size = new System.Drawing.Size(442, 27);
            resources.ApplyResources(this.lciLueLedBlinking, "lciLueLedBlinking");
            this.lciLueLedBlinking.TextSize = new System.Drawing.Size(95, 13);
            // 
            // gbRemoteOpenSecurityKey
            // 
            this.gbRemoteOpenSecurityKey.Controls.Add(this.lcRemoteOpenAuth);
            resources.ApplyResources(this.gbRemoteOpenSecurityKey, "gbRemoteOpenSecurityKey");
            this.gbRemoteOpenSecurityKey.Name = "gbRemoteOpenSecurityKey";
            this.gbRemoteOpenSecurityKey.TabStop = false;
            // 
            // lcRemoteOpenAuth
            // 
            this.lcRemoteOpenAuth.Controls.Add(this.teROSecurityKeyNewRepeat);
            this.lcRemoteOpenAuth.Controls.Add(this.teROSecurityKeyNew);
            this.lcRemoteOpenAuth.Controls.Add(this.teROSecurityKeyOld);
            resources.ApplyResources(this.lcRemoteOpenAuth, "lcRemoteOpenAuth");
            this.lcRemoteOpenAuth.Name = "lcRemoteOpenAuth";
            this.lcRemoteOpenAuth.Root = this.lcgRemoteOpenAuth;
            // 
            // teROSecurityKeyNewRepeat
            // 
            resources.ApplyResources(this.teROSecurityKeyNewRepeat, "teROSecurityKeyNewRepeat");
            this.teROSecurityKeyNewRepeat.Name = "teROSecurityKeyNewRepeat";
            this.teROSecurityKeyNewRepeat.Properties.PasswordChar = '*';
            this.teROSecurityKeyNewRepeat.StyleController = this.lcRemoteOpenAuth;
            // 
            // teROSecurityKeyNew
            // 
            resources.ApplyResources(this.teROSecurityKeyNew, "teROSecurityKeyNew");
            this.teROSecurityKeyNew.Name = "teROSecurityKeyNew";
            this.teROSecurityKeyNew.Properties.PasswordChar = '*';
            this.teROSecurityKeyNew.StyleController = this.lcRemoteOpenAuth;
            // 
            // teROSecurityKeyOld
            // 
            resources.ApplyResources(this.teROSecurityKeyOld, "teROSecurityKeyOld");
            this.teROSecurityKeyOld.Name = "teROSecurityKeyOld";
            this.teROSecurityKeyOld.Properties.PasswordChar = '*';
            this.teROSecurityKeyOld.StyleController = this.lcRemoteOpenAuth;
            // 
            // lcgRemoteOpenAuth
            // 
            this.lcgRemoteOpenAuth.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgRemoteOpenAuth.GroupBordersVisible = false;
            this.lcgRemoteOpenAuth.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTeROSecurityKeyOld,
            this.lciTeROSecurityKeyNew,
            this.lciTeROSecurityKeyNewRepeat});
            this.lcgRemoteOpenAuth.Name = "lcgRemoteOpenAuth";
            this.lcgRemoteOpenAuth.OptionsItemText.TextToControlDistance = 4;
            this.lcgRemoteOpenAuth.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgRemoteOpenAuth.Size = new System.Drawing.Size(442, 75);
            this.lcgRemoteOpenAuth.TextVisible = false;
            // 
            // lciTeROSecurityKeyOld
            // 
            this.lciTeROSecurityKeyOld.Control = this.teROSecurityKeyOld;
            this.lciTeROSecurityKeyOld.Location = new System.Drawing.Point(0, 0);
            this.lciTeROSecurityKeyOld.Name = "lciTeROSecurityKeyOld";
            this.lciTeROSecurityKeyOld.Size = new System.Drawing.Size(442, 24);
            resources.ApplyResources(this.lciTeROSecurityKeyOld, "lciTeROSecurityKeyOld");
            this.lciTeROSecurityKeyOld.TextSize = new System.Drawing.Size(149, 13);
            // 
            // lciTeROSecurityKeyNew
            // 
            this.lciTeROSecurityKeyNew.Control = this.teROSecurityKeyNew;
            this.lciTeROSecurityKeyNew.Location = new System.Drawing.Point(0, 24);
            this.lciTeROSecurityKeyNew.Name = "lciTeROSecurityKeyNew";
            this.lciTeROSecurityKeyNew.Size = new System.Drawing.Size(442, 24);
            resources.ApplyResources(this.lciTeROSecurityKeyNew, "lciTeROSecurityKeyNew");
            this.lciTeROSecurityKeyNew.TextSize = new System.Drawing.Size(149, 13);
            // 
            // lciTeROSecurityKeyNewRepeat
            // 
            this.lciTeROSecurityKeyNewRepeat.Control = this.teROSecurityKeyNewRepeat;
            this.lciTeROSecurityKeyNewRepeat.Location = new System.Drawing.Point(0, 48);
            this.lciTeROSecurityKeyNewRepeat.Name = "lciTeROSecurityKeyNewRepeat";
            this.lciTeROSecurityKeyNewRepeat.Size = new System.Drawing.Size(442, 27);
            resources.ApplyResources(this.lciTeROSecurityKeyNewRepeat, "lciTeROSecurityKeyNewRepeat");
            this.lciTeROSecurityKeyNewRepeat.TextSize = new System.Drawing.Size(149, 13);
            // 
            // gbTTK_SK_1
            // 
            this.gbTTK_SK_1.Controls.Add(this.teTTK_CC);
            this.gbTTK_SK_1.Controls.Add(this.lbTTK_CC);
            this.gbTTK_SK_1.Controls.Add(this.lbTTK_SK_1);
            this.gbTTK_SK_1.Controls.Add(this.teTTK_SK_1);
            resources.ApplyResources(this.gbTTK_SK_1, "gbTTK_SK_1");
            this.gbTTK_SK_1.Name = "gbTTK_SK_1";
            this.gbTTK_SK_1.TabStop = false;
            // 
            // teTTK_CC
            // 
            resources.ApplyResources(this.teTTK_CC, "teTTK_CC");
            this.teTTK_CC.Name = "teTTK_CC";
            this.teTTK_CC.Properties.BeepOnError = ((bool)(resources.GetObject("teTTK_CC.Properties.BeepOnError")));
            this.teTTK_CC.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.teTTK_CC.Properties.MaskSettings.Set("mask", "(0|[1-9][0-9]{0,3}|[1-5][0-9]{4}|6[0-4][0-9]{3}|65[0-4][0-9]{2}|655[0-2][0-9]|6553[0-5])");
            // 
            // lbTTK_CC
            // 
            resources.ApplyResources(this.lbTTK_CC, "lbTTK_CC");
            this.lbTTK_CC.Name = "lbTTK_CC";
            // 
            // lbTTK_SK_1
            // 
            resources.ApplyResources(this.lbTTK_SK_1, "lbTTK_SK_1");
            this.lbTTK_SK_1.Name = "lbTTK_SK_1";
            // 
            // teTTK_SK_1
            // 
            resources.ApplyResources(this.teTTK_SK_1, "teTTK_SK_1");
            this.teTTK_SK_1.Name = "teTTK_SK_1";
            this.teTTK_SK_1.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.teTTK_SK_1.Properties.MaskSettings.Set("mask", "([0-9A-F][0-9A-F]:){15}[0-9A-F][0-9A-F]");
            // 
            // gbMasterCardBehavior
            // 
            this.gbMasterCardBehavior.Controls.Add(this.ceMasterCardBehavior);
            resources.ApplyResources(this.gbMasterCardBehavior, "gbMasterCardBehavior");
            this.gbMasterCardBehavior.Name = "gbMasterCardBehavior";
            this.gbMasterCardBehavior.TabStop = false;
            // 
            // ceMasterCardBehavior
            // 
            resources.ApplyResources(this.ceMasterCardBehavior, "ceMasterCardBehavior");
            this.ceMasterCardBehavior.Name = "ceMasterCardBehavior";
            this.ceMasterCardBehavior.UseVisualStyleBackColor = true;
            // 
            // gbStandbyLED_MLE
            // 
            this.gbStandbyLED_MLE.Controls.Add(this.chbStandbyLED_MLE);
            resources.ApplyResources(this.gbStandbyLED_MLE, "gbStandbyLED_MLE");
            this.gbStandbyLED_MLE.Name = "gbStandbyLED_MLE";
            this.gbStandbyLED_MLE.TabStop = false;
            // 
            // chbStandbyLED_MLE
            // 
            resources.ApplyResources(this.chbStandbyLED_MLE, "chbStandbyLED_MLE");
            this.chbStandbyLED_MLE.Name = "chbStandbyLED_MLE";
            this.chbStandbyLED_MLE.UseVisualStyleBackColor = true;
            // 
            // gbRelaisFKT
            // 
            this.gbRelaisFKT.Controls.Add(this.cbRelaisFKT);
            resources.ApplyResources(this.gbRelaisFKT, "gbRelaisFKT");
            this.gbRelaisFKT.Name = "gbRelaisFKT";
            this.gbRelaisFKT.TabStop = false;
            // 
            // cbRelaisFKT
            // 
            this.cbRelaisFKT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRelaisFKT.FormattingEnabled = true;
            resources.ApplyResources(this.cbRelaisFKT, "cbRelaisFKT");
            this.cbRelaisFKT.Name = "cbRelaisFKT";
            // 
            // tabWiegandOsdp
            // 
            this.tabWiegandOsdp.Controls.Add(this.gbOsdp);
            this.tabWiegandOsdp.Controls.Add(this.groupBoxWiegandSettings);
            resources.ApplyResources(this.tabWiegandOsdp, "tabWiegandOsdp");
            this.tabWiegandOsdp.Name = "tabWiegandOsdp";
            this.tabWiegandOsdp.UseVisualStyleBackColor = true;
            // 
            // gbOsdp
            // 
            this.gbOsdp.Controls.Add(this.teOsdpAddress);
            this.gbOsdp.Controls.Add(this.lcOsdpOperationMode);
            this.gbOsdp.Controls.Add(this.lcOsdpBaudrate);
            this.gbOsdp.Controls.Add(this.cbOsdpBaudrate);
            this.gbOsdp.Controls.Add(this.lcOsdpAddress);
            this.gbOsdp.Controls.Add(this.cbOsdpOperationMode);
            resources.ApplyResources(this.gbOsdp, "gbOsdp");
            this.gbOsdp.Name = "gbOsdp";
            this.gbOsdp.TabStop = false;
            // 
            // teOsdpAddress
            // 
            resources.ApplyResources(this.teOsdpAddress, "teOsdpAddress");
            this.teOsdpAddress.Name = "teOsdpAddress";
            this.teOsdpAddress.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.teOsdpAddress.Properties.MaskSettings.Set("mask", "[0-9A-F][0-9A-F]");
            // 
            // lcOsdpOperationMode
            // 
            resources.ApplyResources(this.lcOsdpOperationMode, "lcOsdpOperationMode");
            this.lcOsdpOperationMode.Name = "lcOsdpOperationMode";
            // 
            // lcOsdpBaudrate
            // 
            resources.ApplyResources(this.lcOsdpBaudrate, "lcOsdpBaudrate");
            this.lcOsdpBaudrate.Name = "lcOsdpBaudrate";
            // 
            // cbOsdpBaudrate
            // 
            this.cbOsdpBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOsdpBaudrate.FormattingEnabled = true;
            resources.ApplyResources(this.cbOsdpBaudrate, "cbOsdpBaudrate");
            this.cbOsdpBaudrate.Name = "cbOsdpBaudrate";
            // 
            // lcOsdpAddress
            // 
            resources.ApplyResources(this.lcOsdpAddress, "lcOsdpAddress");
            this.lcOsdpAddress.Name = "lcOsdpAddress";
            // 
            // cbOsdpOperationMode
            // 
            this.cbOsdpOperationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOsdpOperationMode.FormattingEnabled = true;
            resources.ApplyResources(this.cbOsdpOperationMode, "cbOsdpOperationMode");
            this.cbOsdpOperationMode.Name = "cbOsdpOperationMode";
            this.cbOsdpOperationMode.DropDown += new System.EventHandler(this.cbOsdpOperationMode_DropDown);
            this.cbOsdpOperationMode.DropDownClosed += new System.EventHandler(this.cbOsdpOperationMode_DropDownClosed);
            // 
            // groupBoxWiegandSettings
            // 
            this.groupBoxWiegandSettings.Controls.Add(this.textEdit1);
            this.groupBoxWiegandSettings.Controls.Add(this.lbLogicSwitch);
            this.groupBoxWiegandSettings.Controls.Add(this.cbLogicSwitch);
            this.groupBoxWiegandSettings.Controls.Add(this.lbTxpFrequency);
            this.groupBoxWiegandSettings.Controls.Add(this.cbTxpFrequency);
            this.groupBoxWiegandSettings.Controls.Add(this.cbReadCustomerTxp);
            this.groupBoxWiegandSettings.Controls.Add(this.lbButtonMode);
            this.groupBoxWiegandSettings.Controls.Add(this.cbPushButtonMode);
            this.groupBoxWiegandSettings.Controls.Add(this.cbRepeatUID);
            this.groupBoxWiegandSettings.Controls.Add(this.lbWiegandTelegramLength);
            this.groupBoxWiegandSettings.Controls.Add(this.cbWiegandDataLength);
            this.groupBoxWiegandSettings.Controls.Add(this.lbInputTrigger);
            this.groupBoxWiegandSettings.Controls.Add(this.cbWiegandInput);
            resources.ApplyResources(this.groupBoxWiegandSettings, "groupBoxWiegandSettings");
            this.groupBoxWiegandSettings.Name = "groupBoxWiegandSettings";
            this.groupBoxWiegandSettings.TabStop = false;
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            // 
            // lbLogicSwitch
            // 
            resources.ApplyResources(this.lbLogicSwitch, "lbLogicSwitch");
            this.lbLogicSwitch.Name = "lbLogicSwitch";
            // 
            // cbLogicSwitch
            // 
            this.cbLogicSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogicSwitch.DropDownWidth = 275;
            this.cbLogicSwitch.FormattingEnabled = true;
            resources.ApplyResources(this.cbLogicSwitch, "cbLogicSwitch");
            this.cbLogicSwitch.Name = "cbLogicSwitch";
            // 
            // lbTxpFrequency
            // 
            resources.ApplyResources(this.lbTxpFrequency, "lbTxpFrequency");
            this.lbTxpFrequency.Name = "lbTxpFrequency";
            // 
            // cbTxpFrequency
            // 
            this.cbTxpFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTxpFrequency.FormattingEnabled = true;
            this.cbTxpFrequency.Items.AddRange(new object[] {
            resources.GetString("cbTxpFrequency.Items"),
            resources.GetString("cbTxpFrequency.Items1"),
            resources.GetString("cbTxpFrequency.Items2"),
            resources.GetString("cbTxpFrequency.Items3")});
            resources.ApplyResources(this.cbTxpFrequency, "cbTxpFrequency");
            this.cbTxpFrequency.Name = "cbTxpFrequency";
            // 
            // cbReadCustomerTxp
            // 
            resources.ApplyResources(this.cbReadCustomerTxp, "cbReadCustomerTxp");
            this.cbReadCustomerTxp.Name = "cbReadCustomerTxp";
            this.cbReadCustomerTxp.UseVisualStyleBackColor = true;
            // 
            // lbButtonMode
            // 
            resources.ApplyResources(this.lbButtonMode, "lbButtonMode");
            this.lbButtonMode.Name = "lbButtonMode";
            // 
            // cbPushButtonMode
            // 
            this.cbPushButtonMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPushButtonMode.FormattingEnabled = true;
            this.cbPushButtonMode.Items.AddRange(new object[] {
            resources.GetString("cbPushButtonMode.Items"),
            resources.GetString("cbPushButtonMode.Items1")});
            resources.ApplyResources(this.cbPushButtonMode, "cbPushButtonMode");
            this.cbPushButtonMode.Name = "cbPushButtonMode";
            // 
            // cbRepeatUID
            // 
            resources.ApplyResources(this.cbRepeatUID, "cbRepeatUID");
            this.cbRepeatUID.Name = "cbRepeatUID";
            this.cbRepeatUID.UseVisualStyleBackColor = true;
            // 
            // lbWiegandTelegramLength
            // 
            resources.ApplyResources(this.lbWiegandTelegramLength, "lbWiegandTelegramLength");
            this.lbWiegandTelegramLength.Name = "lbWiegandTelegramLength";
            // 
            // cbWiegandDataLength
            // 
            this.cbWiegandDataLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWiegandDataLength.FormattingEnabled = true;
            this.cbWiegandDataLength.Items.AddRange(new object[] {
            resources.GetString("cbWiegandDataLength.Items"),
            resources.GetString("cbWiegandDataLength.Items1")});
            resources.ApplyResources(this.cbWiegandDataLength, "cbWiegandDataLength");
            this.cbWiegandDataLength.Name = "cbWiegandDataLength";
            // 
            // lbInputTrigger
            // 
            resources.ApplyResources(this.lbInputTrigger, "lbInputTrigger");
            this.lbInputTrigger.Name = "lbInputTrigger";
            // 
            // cbWiegandInput
            // 
            this.cbWiegandInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWiegandInput.FormattingEnabled = true;
            this.cbWiegandInput.Items.AddRange(new object[] {
            resources.GetString("cbWiegandInput.Items"),
            resources.GetString("cbWiegandInput.Items1")});
            resources.ApplyResources(this.cbWiegandInput, "cbWiegandInput");
            this.cbWiegandInput.Name = "cbWiegandInput";
            // 
            // bDatenReset
            // 
            resources.ApplyResources(this.bDatenReset, "bDatenReset");
            this.bDatenReset.Name = "bDatenReset";
            this.bDatenReset.UseVisualStyleBackColor = true;
            this.bDatenReset.Click += new System.EventHandler(this.bDatenReset_Click);
            // 
            // bNewDeviceIdOK
            // 
            resources.ApplyResources(this.bNewDeviceIdOK, "bNewDeviceIdOK");
            this.bNewDeviceIdOK.Name = "bNewDeviceIdOK";
            this.bNewDeviceIdOK.UseVisualStyleBackColor = true;
            this.bNewDeviceIdOK.Click += new System.EventHandler(this.bNewDeviceIdOK_Click);
            // 
            // bNewDeviceIdCancel
            // 
            resources.ApplyResources(this.bNewDeviceIdCancel, "bNewDeviceIdCancel");
            this.bNewDeviceIdCancel.Name = "bNewDeviceIdCancel";
            this.bNewDeviceIdCancel.UseVisualStyleBackColor = true;
            this.bNewDeviceIdCancel.Click += new System.EventHandler(this.bNewDeviceIdCancel_Click);
            // 
            // COMConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "COMConfigForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.COMConfigForm_FormClosing);
            this.Load += new System.EventHandler(this.COMConfigForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControlRoot.ResumeLayout(false);
            this.tabPageDeviceSettings.ResumeLayout(false);
            this.tabPageDeviceSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spEnergizationTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teOpenDuration.Properties)).EndInit();
            this.groupBoxDeviceOperationMode.ResumeLayout(false);
            this.tabPageKeysAndCards.ResumeLayout(false);
            this.tabPageAdvancedSettings.ResumeLayout(false);
            this.gbLedBehavior.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueLedBlinking.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueLedColorA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueLedColorB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueLedColorB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueLedColorA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueLedBlinking)).EndInit();
            this.gbRemoteOpenSecurityKey.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcRemoteOpenAuth)).EndInit();
            this.lcRemoteOpenAuth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teROSecurityKeyNewRepeat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teROSecurityKeyNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teROSecurityKeyOld.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRemoteOpenAuth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeROSecurityKeyOld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeROSecurityKeyNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeROSecurityKeyNewRepeat)).EndInit();
            this.gbTTK_SK_1.ResumeLayout(false);
            this.gbTTK_SK_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teTTK_CC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTTK_SK_1.Properties)).EndInit();
            this.gbMasterCardBehavior.ResumeLayout(false);
            this.gbMasterCardBehavior.PerformLayout();
            this.gbStandbyLED_MLE.ResumeLayout(false);
            this.gbStandbyLED_MLE.PerformLayout();
            this.gbRelaisFKT.ResumeLayout(false);
            this.tabWiegandOsdp.ResumeLayout(false);
            this.gbOsdp.ResumeLayout(false);
            this.gbOsdp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teOsdpAddress.Properties)).EndInit();
            this.groupBoxWiegandSettings.ResumeLayout(false);
            this.groupBoxWiegandSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
