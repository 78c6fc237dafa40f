namespace Velnovo.TAS.DeviceConfiguration
{
    partial class fXportCfgData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fXportCfgData));
            this.tcSetupRecord0 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.bWriteConfuguration = new System.Windows.Forms.Button();
            this.lOEMSTring3 = new System.Windows.Forms.Label();
            this.lOEMString2 = new System.Windows.Forms.Label();
            this.lOEMString1 = new System.Windows.Forms.Label();
            this.tbOEMString3 = new System.Windows.Forms.TextBox();
            this.tbOEMString2 = new System.Windows.Forms.TextBox();
            this.tbOEMString1 = new System.Windows.Forms.TextBox();
            this.lDevice = new System.Windows.Forms.Label();
            this.lString2 = new System.Windows.Forms.Label();
            this.tbApplDevice = new System.Windows.Forms.TextBox();
            this.tbString2 = new System.Windows.Forms.TextBox();
            this.tbString1 = new System.Windows.Forms.TextBox();
            this.lString1 = new System.Windows.Forms.Label();
            this.tbSendChar = new System.Windows.Forms.TextBox();
            this.lSendChar = new System.Windows.Forms.Label();
            this.tbEthernetHardware = new System.Windows.Forms.TextBox();
            this.lEthernetHardware = new System.Windows.Forms.Label();
            this.tbTCPKeepAlive = new System.Windows.Forms.TextBox();
            this.lTCPKeepAlive = new System.Windows.Forms.Label();
            this.tbFlagByte = new System.Windows.Forms.TextBox();
            this.tbReserve = new System.Windows.Forms.TextBox();
            this.lReserve = new System.Windows.Forms.Label();
            this.lFlagByte = new System.Windows.Forms.Label();
            this.gbChannel1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDisconnectCfg = new System.Windows.Forms.TextBox();
            this.tbSocketPassword = new System.Windows.Forms.TextBox();
            this.lSocketPassword = new System.Windows.Forms.Label();
            this.tbCustomizedUDP = new System.Windows.Forms.TextBox();
            this.lCustomizedUDP = new System.Windows.Forms.Label();
            this.tbPackCtrlByte = new System.Windows.Forms.TextBox();
            this.lPackControl = new System.Windows.Forms.Label();
            this.tbFlushMode = new System.Windows.Forms.TextBox();
            this.lFlushMode = new System.Windows.Forms.Label();
            this.lTriggerChar = new System.Windows.Forms.Label();
            this.tbTriggerChar = new System.Windows.Forms.TextBox();
            this.tbDiscTimeoutSec = new System.Windows.Forms.TextBox();
            this.lDiscTimeOutSec = new System.Windows.Forms.Label();
            this.lDiscTimeoutMin = new System.Windows.Forms.Label();
            this.tbDiscTimeoutMin = new System.Windows.Forms.TextBox();
            this.tbConnectCfg = new System.Windows.Forms.TextBox();
            this.lConnectCfg = new System.Windows.Forms.Label();
            this.tbRemoteIPPort = new System.Windows.Forms.TextBox();
            this.lRemoteIPPort = new System.Windows.Forms.Label();
            this.tbRemoteIPAdr = new System.Windows.Forms.TextBox();
            this.lRemoteIPAdr = new System.Windows.Forms.Label();
            this.tbReservedCh1 = new System.Windows.Forms.TextBox();
            this.lReservedCh1 = new System.Windows.Forms.Label();
            this.cbFlowControl = new System.Windows.Forms.ComboBox();
            this.tbXPortTcpPortNr = new System.Windows.Forms.TextBox();
            this.tbInterfaceMode = new System.Windows.Forms.TextBox();
            this.lXPortTcpPortnr = new System.Windows.Forms.Label();
            this.lFlowControl = new System.Windows.Forms.Label();
            this.lInterfaceMode = new System.Windows.Forms.Label();
            this.lLineSpeed = new System.Windows.Forms.Label();
            this.cbLineSpeed = new System.Windows.Forms.ComboBox();
            this.tbTelenetPassword = new System.Windows.Forms.TextBox();
            this.lTelnetPassword = new System.Windows.Forms.Label();
            this.tbGatewayIPAdr = new System.Windows.Forms.TextBox();
            this.lGatewayIPAdr = new System.Windows.Forms.Label();
            this.tbNetmask = new System.Windows.Forms.TextBox();
            this.lNetmask = new System.Windows.Forms.Label();
            this.lXPortIPADr = new System.Windows.Forms.Label();
            this.tbXPortIPADr = new System.Windows.Forms.TextBox();
            this.tcSetupRecord3 = new System.Windows.Forms.TabPage();
            this.lXportInfo = new System.Windows.Forms.Label();
            this.tbChoosedXport = new System.Windows.Forms.TextBox();
            this.tcSetupRecord0.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbChannel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcSetupRecord0
            // 
            this.tcSetupRecord0.Controls.Add(this.tabPage1);
            this.tcSetupRecord0.Controls.Add(this.tcSetupRecord3);
            this.tcSetupRecord0.Location = new System.Drawing.Point(16, 53);
            this.tcSetupRecord0.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tcSetupRecord0.Name = "tcSetupRecord0";
            this.tcSetupRecord0.SelectedIndex = 0;
            this.tcSetupRecord0.Size = new System.Drawing.Size(1029, 711);
            this.tcSetupRecord0.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.bWriteConfuguration);
            this.tabPage1.Controls.Add(this.lOEMSTring3);
            this.tabPage1.Controls.Add(this.lOEMString2);
            this.tabPage1.Controls.Add(this.lOEMString1);
            this.tabPage1.Controls.Add(this.tbOEMString3);
            this.tabPage1.Controls.Add(this.tbOEMString2);
            this.tabPage1.Controls.Add(this.tbOEMString1);
            this.tabPage1.Controls.Add(this.lDevice);
            this.tabPage1.Controls.Add(this.lString2);
            this.tabPage1.Controls.Add(this.tbApplDevice);
            this.tabPage1.Controls.Add(this.tbString2);
            this.tabPage1.Controls.Add(this.tbString1);
            this.tabPage1.Controls.Add(this.lString1);
            this.tabPage1.Controls.Add(this.tbSendChar);
            this.tabPage1.Controls.Add(this.lSendChar);
            this.tabPage1.Controls.Add(this.tbEthernetHardware);
            this.tabPage1.Controls.Add(this.lEthernetHardware);
            this.tabPage1.Controls.Add(this.tbTCPKeepAlive);
            this.tabPage1.Controls.Add(this.lTCPKeepAlive);
            this.tabPage1.Controls.Add(this.tbFlagByte);
            this.tabPage1.Controls.Add(this.tbReserve);
            this.tabPage1.Controls.Add(this.lReserve);
            this.tabPage1.Controls.Add(this.lFlagByte);
            this.tabPage1.Controls.Add(this.gbChannel1);
            this.tabPage1.Controls.Add(this.tbTelenetPassword);
            this.tabPage1.Controls.Add(this.lTelnetPassword);
            this.tabPage1.Controls.Add(this.tbGatewayIPAdr);
            this.tabPage1.Controls.Add(this.lGatewayIPAdr);
            this.tabPage1.Controls.Add(this.tbNetmask);
            this.tabPage1.Controls.Add(this.lNetmask);
            this.tabPage1.Controls.Add(this.lXPortIPADr);
            this.tabPage1.Controls.Add(this.tbXPortIPADr);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage1.Size = new System.Drawing.Size(1021, 682);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Setup Record 0";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // bWriteConfuguration
            // 
            this.bWriteConfuguration.Location = new System.Drawing.Point(631, 39);
            this.bWriteConfuguration.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bWriteConfuguration.Name = "bWriteConfuguration";
            this.bWriteConfuguration.Size = new System.Drawing.Size(311, 28);
            this.bWriteConfuguration.TabIndex = 36;
            this.bWriteConfuguration.Text = "Write Configuration";
            this.bWriteConfuguration.UseVisualStyleBackColor = true;
            this.bWriteConfuguration.Click += new System.EventHandler(this.bWriteConfuguration_Click);
            // 
            // lOEMSTring3
            // 
            this.lOEMSTring3.AutoSize = true;
            this.lOEMSTring3.Location = new System.Drawing.Point(713, 604);
            this.lOEMSTring3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lOEMSTring3.Name = "lOEMSTring3";
            this.lOEMSTring3.Size = new System.Drawing.Size(92, 17);
            this.lOEMSTring3.TabIndex = 35;
            this.lOEMSTring3.Text = "OEM String 3";
            // 
            // lOEMString2
            // 
            this.lOEMString2.AutoSize = true;
            this.lOEMString2.Location = new System.Drawing.Point(713, 559);
            this.lOEMString2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lOEMString2.Name = "lOEMString2";
            this.lOEMString2.Size = new System.Drawing.Size(88, 17);
            this.lOEMString2.TabIndex = 34;
            this.lOEMString2.Text = "OEM String2";
            // 
            // lOEMString1
            // 
            this.lOEMString1.AutoSize = true;
            this.lOEMString1.Location = new System.Drawing.Point(713, 507);
            this.lOEMString1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lOEMString1.Name = "lOEMString1";
            this.lOEMString1.Size = new System.Drawing.Size(92, 17);
            this.lOEMString1.TabIndex = 33;
            this.lOEMString1.Text = "OEM String 1";
            // 
            // tbOEMString3
            // 
            this.tbOEMString3.Location = new System.Drawing.Point(811, 601);
            this.tbOEMString3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbOEMString3.MaxLength = 30;
            this.tbOEMString3.Name = "tbOEMString3";
            this.tbOEMString3.Size = new System.Drawing.Size(199, 22);
            this.tbOEMString3.TabIndex = 32;
            this.tbOEMString3.TextChanged += new System.EventHandler(this.tbOEMString3_TextChanged);
            // 
            // tbOEMString2
            // 
            this.tbOEMString2.Location = new System.Drawing.Point(811, 555);
            this.tbOEMString2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbOEMString2.MaxLength = 30;
            this.tbOEMString2.Name = "tbOEMString2";
            this.tbOEMString2.Size = new System.Drawing.Size(199, 22);
            this.tbOEMString2.TabIndex = 31;
            this.tbOEMString2.TextChanged += new System.EventHandler(this.tbOEMString2_TextChanged);
            // 
            // tbOEMString1
            // 
            this.tbOEMString1.Location = new System.Drawing.Point(811, 502);
            this.tbOEMString1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbOEMString1.MaxLength = 30;
            this.tbOEMString1.Name = "tbOEMString1";
            this.tbOEMString1.Size = new System.Drawing.Size(199, 22);
            this.tbOEMString1.TabIndex = 30;
            this.tbOEMString1.TextChanged += new System.EventHandler(this.tbOEMString1_TextChanged);
            // 
            // lDevice
            // 
            this.lDevice.AutoSize = true;
            this.lDevice.Location = new System.Drawing.Point(713, 443);
            this.lDevice.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lDevice.Name = "lDevice";
            this.lDevice.Size = new System.Drawing.Size(51, 17);
            this.lDevice.TabIndex = 29;
            this.lDevice.Text = "Device";
            // 
            // lString2
            // 
            this.lString2.AutoSize = true;
            this.lString2.Location = new System.Drawing.Point(713, 411);
            this.lString2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lString2.Name = "lString2";
            this.lString2.Size = new System.Drawing.Size(53, 17);
            this.lString2.TabIndex = 28;
            this.lString2.Text = "String2";
            // 
            // tbApplDevice
            // 
            this.tbApplDevice.Location = new System.Drawing.Point(811, 434);
            this.tbApplDevice.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbApplDevice.MaxLength = 33;
            this.tbApplDevice.Name = "tbApplDevice";
            this.tbApplDevice.Size = new System.Drawing.Size(199, 22);
            this.tbApplDevice.TabIndex = 27;
            this.tbApplDevice.TextChanged += new System.EventHandler(this.tbApplDevice_TextChanged);
            // 
            // tbString2
            // 
            this.tbString2.Location = new System.Drawing.Point(811, 402);
            this.tbString2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbString2.MaxLength = 33;
            this.tbString2.Name = "tbString2";
            this.tbString2.Size = new System.Drawing.Size(199, 22);
            this.tbString2.TabIndex = 26;
            this.tbString2.TextChanged += new System.EventHandler(this.tbString2_TextChanged);
            // 
            // tbString1
            // 
            this.tbString1.Location = new System.Drawing.Point(811, 362);
            this.tbString1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbString1.MaxLength = 33;
            this.tbString1.Name = "tbString1";
            this.tbString1.Size = new System.Drawing.Size(199, 22);
            this.tbString1.TabIndex = 25;
            this.tbString1.TextChanged += new System.EventHandler(this.tbString1_TextChanged);
            // 
            // lString1
            // 
            this.lString1.AutoSize = true;
            this.lString1.Location = new System.Drawing.Point(713, 367);
            this.lString1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lString1.Name = "lString1";
            this.lString1.Size = new System.Drawing.Size(53, 17);
            this.lString1.TabIndex = 24;
            this.lString1.Text = "String1";
            // 
            // tbSendChar
            // 
            this.tbSendChar.Location = new System.Drawing.Point(811, 303);
            this.tbSendChar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbSendChar.MaxLength = 2;
            this.tbSendChar.Name = "tbSendChar";
            this.tbSendChar.Size = new System.Drawing.Size(43, 22);
            this.tbSendChar.TabIndex = 23;
            this.tbSendChar.TextChanged += new System.EventHandler(this.tbSendChar_TextChanged);
            // 
            // lSendChar
            // 
            this.lSendChar.AutoSize = true;
            this.lSendChar.Location = new System.Drawing.Point(807, 270);
            this.lSendChar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lSendChar.Name = "lSendChar";
            this.lSendChar.Size = new System.Drawing.Size(72, 17);
            this.lSendChar.TabIndex = 22;
            this.lSendChar.Text = "Start Char";
            // 
            // tbEthernetHardware
            // 
            this.tbEthernetHardware.Location = new System.Drawing.Point(468, 106);
            this.tbEthernetHardware.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbEthernetHardware.MaxLength = 16;
            this.tbEthernetHardware.Name = "tbEthernetHardware";
            this.tbEthernetHardware.Size = new System.Drawing.Size(132, 22);
            this.tbEthernetHardware.TabIndex = 21;
            // 
            // lEthernetHardware
            // 
            this.lEthernetHardware.AutoSize = true;
            this.lEthernetHardware.Location = new System.Drawing.Point(343, 110);
            this.lEthernetHardware.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lEthernetHardware.Name = "lEthernetHardware";
            this.lEthernetHardware.Size = new System.Drawing.Size(127, 17);
            this.lEthernetHardware.TabIndex = 20;
            this.lEthernetHardware.Text = "Ethernet Hardware";
            // 
            // tbTCPKeepAlive
            // 
            this.tbTCPKeepAlive.Location = new System.Drawing.Point(468, 71);
            this.tbTCPKeepAlive.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbTCPKeepAlive.Name = "tbTCPKeepAlive";
            this.tbTCPKeepAlive.ReadOnly = true;
            this.tbTCPKeepAlive.Size = new System.Drawing.Size(132, 22);
            this.tbTCPKeepAlive.TabIndex = 19;
            // 
            // lTCPKeepAlive
            // 
            this.lTCPKeepAlive.AutoSize = true;
            this.lTCPKeepAlive.Location = new System.Drawing.Point(343, 71);
            this.lTCPKeepAlive.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lTCPKeepAlive.Name = "lTCPKeepAlive";
            this.lTCPKeepAlive.Size = new System.Drawing.Size(106, 17);
            this.lTCPKeepAlive.TabIndex = 18;
            this.lTCPKeepAlive.Text = "TCP Keep Alive";
            // 
            // tbFlagByte
            // 
            this.tbFlagByte.Location = new System.Drawing.Point(468, 39);
            this.tbFlagByte.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbFlagByte.Name = "tbFlagByte";
            this.tbFlagByte.ReadOnly = true;
            this.tbFlagByte.Size = new System.Drawing.Size(132, 22);
            this.tbFlagByte.TabIndex = 17;
            // 
            // tbReserve
            // 
            this.tbReserve.Location = new System.Drawing.Point(468, 6);
            this.tbReserve.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbReserve.Name = "tbReserve";
            this.tbReserve.ReadOnly = true;
            this.tbReserve.Size = new System.Drawing.Size(132, 22);
            this.tbReserve.TabIndex = 16;
            // 
            // lReserve
            // 
            this.lReserve.AutoSize = true;
            this.lReserve.Location = new System.Drawing.Point(343, 10);
            this.lReserve.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lReserve.Name = "lReserve";
            this.lReserve.Size = new System.Drawing.Size(61, 17);
            this.lReserve.TabIndex = 15;
            this.lReserve.Text = "Reserve";
            // 
            // lFlagByte
            // 
            this.lFlagByte.AutoSize = true;
            this.lFlagByte.Location = new System.Drawing.Point(343, 38);
            this.lFlagByte.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lFlagByte.Name = "lFlagByte";
            this.lFlagByte.Size = new System.Drawing.Size(63, 17);
            this.lFlagByte.TabIndex = 14;
            this.lFlagByte.Text = "FlagByte";
            // 
            // gbChannel1
            // 
            this.gbChannel1.Controls.Add(this.label1);
            this.gbChannel1.Controls.Add(this.tbDisconnectCfg);
            this.gbChannel1.Controls.Add(this.tbSocketPassword);
            this.gbChannel1.Controls.Add(this.lSocketPassword);
            this.gbChannel1.Controls.Add(this.tbCustomizedUDP);
            this.gbChannel1.Controls.Add(this.lCustomizedUDP);
            this.gbChannel1.Controls.Add(this.tbPackCtrlByte);
            this.gbChannel1.Controls.Add(this.lPackControl);
            this.gbChannel1.Controls.Add(this.tbFlushMode);
            this.gbChannel1.Controls.Add(this.lFlushMode);
            this.gbChannel1.Controls.Add(this.lTriggerChar);
            this.gbChannel1.Controls.Add(this.tbTriggerChar);
            this.gbChannel1.Controls.Add(this.tbDiscTimeoutSec);
            this.gbChannel1.Controls.Add(this.lDiscTimeOutSec);
            this.gbChannel1.Controls.Add(this.lDiscTimeoutMin);
            this.gbChannel1.Controls.Add(this.tbDiscTimeoutMin);
            this.gbChannel1.Controls.Add(this.tbConnectCfg);
            this.gbChannel1.Controls.Add(this.lConnectCfg);
            this.gbChannel1.Controls.Add(this.tbRemoteIPPort);
            this.gbChannel1.Controls.Add(this.lRemoteIPPort);
            this.gbChannel1.Controls.Add(this.tbRemoteIPAdr);
            this.gbChannel1.Controls.Add(this.lRemoteIPAdr);
            this.gbChannel1.Controls.Add(this.tbReservedCh1);
            this.gbChannel1.Controls.Add(this.lReservedCh1);
            this.gbChannel1.Controls.Add(this.cbFlowControl);
            this.gbChannel1.Controls.Add(this.tbXPortTcpPortNr);
            this.gbChannel1.Controls.Add(this.tbInterfaceMode);
            this.gbChannel1.Controls.Add(this.lXPortTcpPortnr);
            this.gbChannel1.Controls.Add(this.lFlowControl);
            this.gbChannel1.Controls.Add(this.lInterfaceMode);
            this.gbChannel1.Controls.Add(this.lLineSpeed);
            this.gbChannel1.Controls.Add(this.cbLineSpeed);
            this.gbChannel1.Location = new System.Drawing.Point(4, 139);
            this.gbChannel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbChannel1.Name = "gbChannel1";
            this.gbChannel1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbChannel1.Size = new System.Drawing.Size(677, 533);
            this.gbChannel1.TabIndex = 12;
            this.gbChannel1.TabStop = false;
            this.gbChannel1.Text = "Channel 1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(339, 27);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 17);
            this.label1.TabIndex = 33;
            this.label1.Text = "Disconnect Cfg";
            // 
            // tbDisconnectCfg
            // 
            this.tbDisconnectCfg.Location = new System.Drawing.Point(464, 23);
            this.tbDisconnectCfg.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbDisconnectCfg.Name = "tbDisconnectCfg";
            this.tbDisconnectCfg.Size = new System.Drawing.Size(132, 22);
            this.tbDisconnectCfg.TabIndex = 32;
            // 
            // tbSocketPassword
            // 
            this.tbSocketPassword.Location = new System.Drawing.Point(156, 463);
            this.tbSocketPassword.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbSocketPassword.MaxLength = 32;
            this.tbSocketPassword.Name = "tbSocketPassword";
            this.tbSocketPassword.Size = new System.Drawing.Size(219, 22);
            this.tbSocketPassword.TabIndex = 31;
            // 
            // lSocketPassword
            // 
            this.lSocketPassword.AutoSize = true;
            this.lSocketPassword.Location = new System.Drawing.Point(11, 463);
            this.lSocketPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lSocketPassword.Name = "lSocketPassword";
            this.lSocketPassword.Size = new System.Drawing.Size(116, 17);
            this.lSocketPassword.TabIndex = 30;
            this.lSocketPassword.Text = "Socket Password";
            // 
            // tbCustomizedUDP
            // 
            this.tbCustomizedUDP.Location = new System.Drawing.Point(156, 430);
            this.tbCustomizedUDP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbCustomizedUDP.MaxLength = 24;
            this.tbCustomizedUDP.Name = "tbCustomizedUDP";
            this.tbCustomizedUDP.Size = new System.Drawing.Size(219, 22);
            this.tbCustomizedUDP.TabIndex = 29;
            // 
            // lCustomizedUDP
            // 
            this.lCustomizedUDP.AutoSize = true;
            this.lCustomizedUDP.Location = new System.Drawing.Point(11, 436);
            this.lCustomizedUDP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lCustomizedUDP.Name = "lCustomizedUDP";
            this.lCustomizedUDP.Size = new System.Drawing.Size(114, 17);
            this.lCustomizedUDP.TabIndex = 28;
            this.lCustomizedUDP.Text = "Customized UDP";
            // 
            // tbPackCtrlByte
            // 
            this.tbPackCtrlByte.Location = new System.Drawing.Point(156, 395);
            this.tbPackCtrlByte.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbPackCtrlByte.MaxLength = 2;
            this.tbPackCtrlByte.Name = "tbPackCtrlByte";
            this.tbPackCtrlByte.Size = new System.Drawing.Size(159, 22);
            this.tbPackCtrlByte.TabIndex = 27;
            // 
            // lPackControl
            // 
            this.lPackControl.AutoSize = true;
            this.lPackControl.Location = new System.Drawing.Point(11, 394);
            this.lPackControl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lPackControl.Name = "lPackControl";
            this.lPackControl.Size = new System.Drawing.Size(120, 17);
            this.lPackControl.TabIndex = 26;
            this.lPackControl.Text = "Pack Control Byte";
            // 
            // tbFlushMode
            // 
            this.tbFlushMode.Location = new System.Drawing.Point(155, 363);
            this.tbFlushMode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbFlushMode.MaxLength = 2;
            this.tbFlushMode.Name = "tbFlushMode";
            this.tbFlushMode.Size = new System.Drawing.Size(160, 22);
            this.tbFlushMode.TabIndex = 25;
            // 
            // lFlushMode
            // 
            this.lFlushMode.AutoSize = true;
            this.lFlushMode.Location = new System.Drawing.Point(11, 367);
            this.lFlushMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lFlushMode.Name = "lFlushMode";
            this.lFlushMode.Size = new System.Drawing.Size(77, 17);
            this.lFlushMode.TabIndex = 24;
            this.lFlushMode.Text = "FlushMode";
            // 
            // lTriggerChar
            // 
            this.lTriggerChar.AutoSize = true;
            this.lTriggerChar.Location = new System.Drawing.Point(11, 329);
            this.lTriggerChar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lTriggerChar.Name = "lTriggerChar";
            this.lTriggerChar.Size = new System.Drawing.Size(120, 17);
            this.lTriggerChar.TabIndex = 23;
            this.lTriggerChar.Text = "Trigger Character";
            // 
            // tbTriggerChar
            // 
            this.tbTriggerChar.Location = new System.Drawing.Point(156, 325);
            this.tbTriggerChar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbTriggerChar.MaxLength = 4;
            this.tbTriggerChar.Name = "tbTriggerChar";
            this.tbTriggerChar.Size = new System.Drawing.Size(160, 22);
            this.tbTriggerChar.TabIndex = 22;
            // 
            // tbDiscTimeoutSec
            // 
            this.tbDiscTimeoutSec.Location = new System.Drawing.Point(155, 292);
            this.tbDiscTimeoutSec.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbDiscTimeoutSec.MaxLength = 3;
            this.tbDiscTimeoutSec.Name = "tbDiscTimeoutSec";
            this.tbDiscTimeoutSec.Size = new System.Drawing.Size(160, 22);
            this.tbDiscTimeoutSec.TabIndex = 21;
            // 
            // lDiscTimeOutSec
            // 
            this.lDiscTimeOutSec.AutoSize = true;
            this.lDiscTimeOutSec.Location = new System.Drawing.Point(11, 295);
            this.lDiscTimeOutSec.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lDiscTimeOutSec.Name = "lDiscTimeOutSec";
            this.lDiscTimeOutSec.Size = new System.Drawing.Size(122, 17);
            this.lDiscTimeOutSec.TabIndex = 20;
            this.lDiscTimeOutSec.Text = "Disc. Timeout.Sec";
            // 
            // lDiscTimeoutMin
            // 
            this.lDiscTimeoutMin.AutoSize = true;
            this.lDiscTimeoutMin.Location = new System.Drawing.Point(11, 262);
            this.lDiscTimeoutMin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lDiscTimeoutMin.Name = "lDiscTimeoutMin";
            this.lDiscTimeoutMin.Size = new System.Drawing.Size(108, 17);
            this.lDiscTimeoutMin.TabIndex = 19;
            this.lDiscTimeoutMin.Text = "Disc.Timout.Min";
            // 
            // tbDiscTimeoutMin
            // 
            this.tbDiscTimeoutMin.Location = new System.Drawing.Point(156, 258);
            this.tbDiscTimeoutMin.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbDiscTimeoutMin.MaxLength = 3;
            this.tbDiscTimeoutMin.Name = "tbDiscTimeoutMin";
            this.tbDiscTimeoutMin.Size = new System.Drawing.Size(159, 22);
            this.tbDiscTimeoutMin.TabIndex = 18;
            // 
            // tbConnectCfg
            // 
            this.tbConnectCfg.Location = new System.Drawing.Point(156, 226);
            this.tbConnectCfg.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbConnectCfg.MaxLength = 2;
            this.tbConnectCfg.Name = "tbConnectCfg";
            this.tbConnectCfg.Size = new System.Drawing.Size(159, 22);
            this.tbConnectCfg.TabIndex = 17;
            // 
            // lConnectCfg
            // 
            this.lConnectCfg.AutoSize = true;
            this.lConnectCfg.Location = new System.Drawing.Point(11, 230);
            this.lConnectCfg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lConnectCfg.Name = "lConnectCfg";
            this.lConnectCfg.Size = new System.Drawing.Size(148, 17);
            this.lConnectCfg.TabIndex = 16;
            this.lConnectCfg.Text = "Connect Configuration";
            // 
            // tbRemoteIPPort
            // 
            this.tbRemoteIPPort.Location = new System.Drawing.Point(156, 154);
            this.tbRemoteIPPort.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbRemoteIPPort.MaxLength = 5;
            this.tbRemoteIPPort.Name = "tbRemoteIPPort";
            this.tbRemoteIPPort.Size = new System.Drawing.Size(159, 22);
            this.tbRemoteIPPort.TabIndex = 15;
            // 
            // lRemoteIPPort
            // 
            this.lRemoteIPPort.AutoSize = true;
            this.lRemoteIPPort.Location = new System.Drawing.Point(11, 154);
            this.lRemoteIPPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lRemoteIPPort.Name = "lRemoteIPPort";
            this.lRemoteIPPort.Size = new System.Drawing.Size(103, 17);
            this.lRemoteIPPort.TabIndex = 14;
            this.lRemoteIPPort.Text = "Remote IP Port";
            // 
            // tbRemoteIPAdr
            // 
            this.tbRemoteIPAdr.Location = new System.Drawing.Point(156, 187);
            this.tbRemoteIPAdr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbRemoteIPAdr.MaxLength = 15;
            this.tbRemoteIPAdr.Name = "tbRemoteIPAdr";
            this.tbRemoteIPAdr.Size = new System.Drawing.Size(159, 22);
            this.tbRemoteIPAdr.TabIndex = 13;
            // 
            // lRemoteIPAdr
            // 
            this.lRemoteIPAdr.AutoSize = true;
            this.lRemoteIPAdr.Location = new System.Drawing.Point(11, 191);
            this.lRemoteIPAdr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lRemoteIPAdr.Name = "lRemoteIPAdr";
            this.lRemoteIPAdr.Size = new System.Drawing.Size(129, 17);
            this.lRemoteIPAdr.TabIndex = 12;
            this.lRemoteIPAdr.Text = "Remote IP Adresse";
            // 
            // tbReservedCh1
            // 
            this.tbReservedCh1.Location = new System.Drawing.Point(157, 495);
            this.tbReservedCh1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbReservedCh1.Name = "tbReservedCh1";
            this.tbReservedCh1.ReadOnly = true;
            this.tbReservedCh1.Size = new System.Drawing.Size(160, 22);
            this.tbReservedCh1.TabIndex = 11;
            // 
            // lReservedCh1
            // 
            this.lReservedCh1.AutoSize = true;
            this.lReservedCh1.Location = new System.Drawing.Point(11, 494);
            this.lReservedCh1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lReservedCh1.Name = "lReservedCh1";
            this.lReservedCh1.Size = new System.Drawing.Size(69, 17);
            this.lReservedCh1.TabIndex = 10;
            this.lReservedCh1.Text = "Reserved";
            // 
            // cbFlowControl
            // 
            this.cbFlowControl.FormattingEnabled = true;
            this.cbFlowControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbFlowControl.Items.AddRange(new object[] {
            "No Flow Control",
            "XON/XOFF flow Control",
            "Hardware handshake",
            "XON/XOFF host",
            "unknown"});
            this.cbFlowControl.Location = new System.Drawing.Point(156, 86);
            this.cbFlowControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbFlowControl.Name = "cbFlowControl";
            this.cbFlowControl.Size = new System.Drawing.Size(160, 24);
            this.cbFlowControl.TabIndex = 9;
            // 
            // tbXPortTcpPortNr
            // 
            this.tbXPortTcpPortNr.Location = new System.Drawing.Point(156, 122);
            this.tbXPortTcpPortNr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbXPortTcpPortNr.MaxLength = 5;
            this.tbXPortTcpPortNr.Name = "tbXPortTcpPortNr";
            this.tbXPortTcpPortNr.Size = new System.Drawing.Size(159, 22);
            this.tbXPortTcpPortNr.TabIndex = 8;
            // 
            // tbInterfaceMode
            // 
            this.tbInterfaceMode.Location = new System.Drawing.Point(156, 50);
            this.tbInterfaceMode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbInterfaceMode.MaxLength = 2;
            this.tbInterfaceMode.Name = "tbInterfaceMode";
            this.tbInterfaceMode.Size = new System.Drawing.Size(160, 22);
            this.tbInterfaceMode.TabIndex = 6;
            // 
            // lXPortTcpPortnr
            // 
            this.lXPortTcpPortnr.AutoSize = true;
            this.lXPortTcpPortnr.Location = new System.Drawing.Point(11, 122);
            this.lXPortTcpPortnr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lXPortTcpPortnr.Name = "lXPortTcpPortnr";
            this.lXPortTcpPortnr.Size = new System.Drawing.Size(127, 17);
            this.lXPortTcpPortnr.TabIndex = 4;
            this.lXPortTcpPortnr.Text = "XPort TCP Port Nr.";
            // 
            // lFlowControl
            // 
            this.lFlowControl.AutoSize = true;
            this.lFlowControl.Location = new System.Drawing.Point(11, 90);
            this.lFlowControl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lFlowControl.Name = "lFlowControl";
            this.lFlowControl.Size = new System.Drawing.Size(85, 17);
            this.lFlowControl.TabIndex = 3;
            this.lFlowControl.Text = "Flow Control";
            // 
            // lInterfaceMode
            // 
            this.lInterfaceMode.AutoSize = true;
            this.lInterfaceMode.Location = new System.Drawing.Point(11, 54);
            this.lInterfaceMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lInterfaceMode.Name = "lInterfaceMode";
            this.lInterfaceMode.Size = new System.Drawing.Size(102, 17);
            this.lInterfaceMode.TabIndex = 2;
            this.lInterfaceMode.Text = "Interface Mode";
            // 
            // lLineSpeed
            // 
            this.lLineSpeed.AutoSize = true;
            this.lLineSpeed.Location = new System.Drawing.Point(11, 20);
            this.lLineSpeed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lLineSpeed.Name = "lLineSpeed";
            this.lLineSpeed.Size = new System.Drawing.Size(80, 17);
            this.lLineSpeed.TabIndex = 1;
            this.lLineSpeed.Text = "Line Speed";
            // 
            // cbLineSpeed
            // 
            this.cbLineSpeed.Items.AddRange(new object[] {
            "38400",
            "19200",
            "9600",
            "4800",
            "2400",
            "1200",
            "600",
            "300",
            "115200",
            "57600",
            "230400",
            "460800",
            "921600",
            "unknown"});
            this.cbLineSpeed.Location = new System.Drawing.Point(157, 16);
            this.cbLineSpeed.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbLineSpeed.Name = "cbLineSpeed";
            this.cbLineSpeed.Size = new System.Drawing.Size(160, 24);
            this.cbLineSpeed.TabIndex = 0;
            // 
            // tbTelenetPassword
            // 
            this.tbTelenetPassword.Location = new System.Drawing.Point(160, 107);
            this.tbTelenetPassword.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbTelenetPassword.MaxLength = 4;
            this.tbTelenetPassword.Name = "tbTelenetPassword";
            this.tbTelenetPassword.Size = new System.Drawing.Size(173, 22);
            this.tbTelenetPassword.TabIndex = 11;
            // 
            // lTelnetPassword
            // 
            this.lTelnetPassword.AutoSize = true;
            this.lTelnetPassword.Location = new System.Drawing.Point(15, 111);
            this.lTelnetPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lTelnetPassword.Name = "lTelnetPassword";
            this.lTelnetPassword.Size = new System.Drawing.Size(109, 17);
            this.lTelnetPassword.TabIndex = 10;
            this.lTelnetPassword.Text = "TelnetPassword";
            // 
            // tbGatewayIPAdr
            // 
            this.tbGatewayIPAdr.Location = new System.Drawing.Point(160, 73);
            this.tbGatewayIPAdr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbGatewayIPAdr.MaxLength = 15;
            this.tbGatewayIPAdr.Name = "tbGatewayIPAdr";
            this.tbGatewayIPAdr.Size = new System.Drawing.Size(173, 22);
            this.tbGatewayIPAdr.TabIndex = 9;
            // 
            // lGatewayIPAdr
            // 
            this.lGatewayIPAdr.AutoSize = true;
            this.lGatewayIPAdr.Location = new System.Drawing.Point(15, 73);
            this.lGatewayIPAdr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lGatewayIPAdr.Name = "lGatewayIPAdr";
            this.lGatewayIPAdr.Size = new System.Drawing.Size(135, 17);
            this.lGatewayIPAdr.TabIndex = 8;
            this.lGatewayIPAdr.Text = "Gateway IP Adresse";
            // 
            // tbNetmask
            // 
            this.tbNetmask.Location = new System.Drawing.Point(301, 39);
            this.tbNetmask.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbNetmask.Name = "tbNetmask";
            this.tbNetmask.Size = new System.Drawing.Size(32, 22);
            this.tbNetmask.TabIndex = 7;
            // 
            // lNetmask
            // 
            this.lNetmask.AutoSize = true;
            this.lNetmask.Location = new System.Drawing.Point(15, 39);
            this.lNetmask.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lNetmask.Name = "lNetmask";
            this.lNetmask.Size = new System.Drawing.Size(248, 17);
            this.lNetmask.TabIndex = 6;
            this.lNetmask.Text = "Netmask: Number of Bits for Host Part";
            // 
            // lXPortIPADr
            // 
            this.lXPortIPADr.AutoSize = true;
            this.lXPortIPADr.Location = new System.Drawing.Point(15, 11);
            this.lXPortIPADr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lXPortIPADr.Name = "lXPortIPADr";
            this.lXPortIPADr.Size = new System.Drawing.Size(106, 17);
            this.lXPortIPADr.TabIndex = 5;
            this.lXPortIPADr.Text = "Xport IP Adress";
            // 
            // tbXPortIPADr
            // 
            this.tbXPortIPADr.Location = new System.Drawing.Point(160, 7);
            this.tbXPortIPADr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbXPortIPADr.MaxLength = 15;
            this.tbXPortIPADr.Name = "tbXPortIPADr";
            this.tbXPortIPADr.Size = new System.Drawing.Size(173, 22);
            this.tbXPortIPADr.TabIndex = 4;
            // 
            // tcSetupRecord3
            // 
            this.tcSetupRecord3.Location = new System.Drawing.Point(4, 25);
            this.tcSetupRecord3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tcSetupRecord3.Name = "tcSetupRecord3";
            this.tcSetupRecord3.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tcSetupRecord3.Size = new System.Drawing.Size(1021, 682);
            this.tcSetupRecord3.TabIndex = 1;
            this.tcSetupRecord3.Text = "Setup Record3";
            this.tcSetupRecord3.UseVisualStyleBackColor = true;
            // 
            // lXportInfo
            // 
            this.lXportInfo.AutoSize = true;
            this.lXportInfo.Location = new System.Drawing.Point(12, 11);
            this.lXportInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lXportInfo.Name = "lXportInfo";
            this.lXportInfo.Size = new System.Drawing.Size(107, 17);
            this.lXportInfo.TabIndex = 5;
            this.lXportInfo.Text = "gewählter Xport";
            // 
            // tbChoosedXport
            // 
            this.tbChoosedXport.Location = new System.Drawing.Point(128, 11);
            this.tbChoosedXport.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbChoosedXport.Name = "tbChoosedXport";
            this.tbChoosedXport.ReadOnly = true;
            this.tbChoosedXport.Size = new System.Drawing.Size(916, 22);
            this.tbChoosedXport.TabIndex = 6;
            // 
            // fXportCfgData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1061, 768);
            this.Controls.Add(this.tbChoosedXport);
            this.Controls.Add(this.lXportInfo);
            this.Controls.Add(this.tcSetupRecord0);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "fXportCfgData";
            this.Text = "XportCfgData";
            this.Load += new System.EventHandler(this.fXportCfgData_Load);
            this.tcSetupRecord0.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gbChannel1.ResumeLayout(false);
            this.gbChannel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tcSetupRecord0;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox tbNetmask;
        private System.Windows.Forms.Label lNetmask;
        private System.Windows.Forms.Label lXPortIPADr;
        private System.Windows.Forms.TextBox tbXPortIPADr;
        private System.Windows.Forms.TabPage tcSetupRecord3;
        private System.Windows.Forms.GroupBox gbChannel1;
        private System.Windows.Forms.TextBox tbTelenetPassword;
        private System.Windows.Forms.Label lTelnetPassword;
        private System.Windows.Forms.TextBox tbGatewayIPAdr;
        private System.Windows.Forms.Label lGatewayIPAdr;
        private System.Windows.Forms.Label lLineSpeed;
        private System.Windows.Forms.ComboBox cbLineSpeed;
        private System.Windows.Forms.TextBox tbXPortTcpPortNr;
        private System.Windows.Forms.TextBox tbInterfaceMode;
        private System.Windows.Forms.Label lXPortTcpPortnr;
        private System.Windows.Forms.Label lFlowControl;
        private System.Windows.Forms.Label lInterfaceMode;
        private System.Windows.Forms.TextBox tbTCPKeepAlive;
        private System.Windows.Forms.Label lTCPKeepAlive;
        private System.Windows.Forms.TextBox tbFlagByte;
        private System.Windows.Forms.TextBox tbReserve;
        private System.Windows.Forms.Label lReserve;
        private System.Windows.Forms.Label lFlagByte;
        private System.Windows.Forms.ComboBox cbFlowControl;
        private System.Windows.Forms.TextBox tbReservedCh1;
        private System.Windows.Forms.Label lReservedCh1;
        private System.Windows.Forms.TextBox tbRemoteIPAdr;
        private System.Windows.Forms.Label lRemoteIPAdr;
        private System.Windows.Forms.TextBox tbRemoteIPPort;
        private System.Windows.Forms.Label lRemoteIPPort;
        private System.Windows.Forms.TextBox tbConnectCfg;
        private System.Windows.Forms.Label lConnectCfg;
        private System.Windows.Forms.Label lDiscTimeoutMin;
        private System.Windows.Forms.TextBox tbDiscTimeoutMin;
        private System.Windows.Forms.Label lDiscTimeOutSec;
        private System.Windows.Forms.TextBox tbDiscTimeoutSec;
        private System.Windows.Forms.Label lTriggerChar;
        private System.Windows.Forms.TextBox tbTriggerChar;
        private System.Windows.Forms.TextBox tbFlushMode;
        private System.Windows.Forms.Label lFlushMode;
        private System.Windows.Forms.Label lPackControl;
        private System.Windows.Forms.TextBox tbPackCtrlByte;
        private System.Windows.Forms.TextBox tbCustomizedUDP;
        private System.Windows.Forms.Label lCustomizedUDP;
        private System.Windows.Forms.TextBox tbSocketPassword;
        private System.Windows.Forms.Label lSocketPassword;
        private System.Windows.Forms.TextBox tbEthernetHardware;
        private System.Windows.Forms.Label lEthernetHardware;
        private System.Windows.Forms.Label lXportInfo;
        private System.Windows.Forms.TextBox tbChoosedXport;
        private System.Windows.Forms.TextBox tbSendChar;
        private System.Windows.Forms.Label lSendChar;
        private System.Windows.Forms.Label lString2;
        private System.Windows.Forms.TextBox tbApplDevice;
        private System.Windows.Forms.TextBox tbString2;
        private System.Windows.Forms.TextBox tbString1;
        private System.Windows.Forms.Label lString1;
        private System.Windows.Forms.Label lDevice;
        private System.Windows.Forms.TextBox tbOEMString3;
        private System.Windows.Forms.TextBox tbOEMString2;
        private System.Windows.Forms.TextBox tbOEMString1;
        private System.Windows.Forms.Label lOEMSTring3;
        private System.Windows.Forms.Label lOEMString2;
        private System.Windows.Forms.Label lOEMString1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbDisconnectCfg;
        private System.Windows.Forms.Button bWriteConfuguration;
    }
}
