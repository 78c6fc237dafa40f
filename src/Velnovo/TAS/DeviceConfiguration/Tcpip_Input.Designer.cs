namespace Velnovo.TAS.DeviceConfiguration
{
    partial class TCPIP_Input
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TCPIP_Input));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lXportDeviceName = new System.Windows.Forms.Label();
            this.bCancel = new System.Windows.Forms.Button();
            this.cbXportDeviceName = new System.Windows.Forms.ComboBox();
            this.ucEthernetData1 = new DeviceControlLibrary1.ucEthernetData();
            this.bWriteEthernetCfg = new System.Windows.Forms.Button();
            this.bXportDefaultValues = new System.Windows.Forms.Button();
            this.ucDeviceAdr1 = new Velnovo.TAS.DeviceConfiguration.ucDeviceAdr();
            this.ucServerAdresse1 = new Velnovo.TAS.DeviceConfiguration.ucServerAdresse();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(16, 27);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(476, 526);
            this.tabControl1.TabIndex = 23;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lXportDeviceName);
            this.tabPage1.Controls.Add(this.bCancel);
            this.tabPage1.Controls.Add(this.cbXportDeviceName);
            this.tabPage1.Controls.Add(this.ucEthernetData1);
            this.tabPage1.Controls.Add(this.bWriteEthernetCfg);
            this.tabPage1.Controls.Add(this.bXportDefaultValues);
            this.tabPage1.Controls.Add(this.ucDeviceAdr1);
            this.tabPage1.Controls.Add(this.ucServerAdresse1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage1.Size = new System.Drawing.Size(468, 497);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Ethernet";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lXportDeviceName
            // 
            this.lXportDeviceName.AutoSize = true;
            this.lXportDeviceName.Location = new System.Drawing.Point(51, 331);
            this.lXportDeviceName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lXportDeviceName.Name = "lXportDeviceName";
            this.lXportDeviceName.Size = new System.Drawing.Size(130, 17);
            this.lXportDeviceName.TabIndex = 29;
            this.lXportDeviceName.Text = "Xport Device Name";
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(247, 443);
            this.bCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(163, 28);
            this.bCancel.TabIndex = 28;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // cbXportDeviceName
            // 
            this.cbXportDeviceName.FormattingEnabled = true;
            this.cbXportDeviceName.Location = new System.Drawing.Point(55, 351);
            this.cbXportDeviceName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbXportDeviceName.Name = "cbXportDeviceName";
            this.cbXportDeviceName.Size = new System.Drawing.Size(353, 24);
            this.cbXportDeviceName.TabIndex = 27;
            this.cbXportDeviceName.TextChanged += new System.EventHandler(this.cbXportDeviceName_TextChanged);
            // 
            // ucEthernetData1
            // 
            this.ucEthernetData1.Location = new System.Drawing.Point(237, 176);
            this.ucEthernetData1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ucEthernetData1.Name = "ucEthernetData1";
            this.ucEthernetData1.Size = new System.Drawing.Size(187, 135);
            this.ucEthernetData1.TabIndex = 26;
            // 
            // bWriteEthernetCfg
            // 
            this.bWriteEthernetCfg.Location = new System.Drawing.Point(55, 443);
            this.bWriteEthernetCfg.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bWriteEthernetCfg.Name = "bWriteEthernetCfg";
            this.bWriteEthernetCfg.Size = new System.Drawing.Size(163, 28);
            this.bWriteEthernetCfg.TabIndex = 25;
            this.bWriteEthernetCfg.Text = "Write Configuration";
            this.bWriteEthernetCfg.UseVisualStyleBackColor = true;
            this.bWriteEthernetCfg.Click += new System.EventHandler(this.bWriteEthernetCfg_Click);
            // 
            // bXportDefaultValues
            // 
            this.bXportDefaultValues.Location = new System.Drawing.Point(247, 407);
            this.bXportDefaultValues.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bXportDefaultValues.Name = "bXportDefaultValues";
            this.bXportDefaultValues.Size = new System.Drawing.Size(163, 28);
            this.bXportDefaultValues.TabIndex = 24;
            this.bXportDefaultValues.Text = "Default Values";
            this.bXportDefaultValues.UseVisualStyleBackColor = true;
            this.bXportDefaultValues.Click += new System.EventHandler(this.bXportDefaultValues_Click);
            // 
            // ucDeviceAdr1
            // 
            this.ucDeviceAdr1.Location = new System.Drawing.Point(28, 22);
            this.ucDeviceAdr1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ucDeviceAdr1.Name = "ucDeviceAdr1";
            this.ucDeviceAdr1.Size = new System.Drawing.Size(201, 229);
            this.ucDeviceAdr1.TabIndex = 23;
            // 
            // ucServerAdresse1
            // 
            this.ucServerAdresse1.Location = new System.Drawing.Point(268, 22);
            this.ucServerAdresse1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ucServerAdresse1.Name = "ucServerAdresse1";
            this.ucServerAdresse1.Size = new System.Drawing.Size(171, 126);
            this.ucServerAdresse1.TabIndex = 17;
            // 
            // TCPIP_Input
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(508, 556);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.Name = "TCPIP_Input";
            this.Text = "Device Data";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TCPIP_Input_FormClosing);
            this.Load += new System.EventHandler(this.TCPIP_Input_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private ucDeviceAdr ucDeviceAdr1;
        private ucServerAdresse ucServerAdresse1;
        private System.Windows.Forms.Button bXportDefaultValues;
        private System.Windows.Forms.Button bWriteEthernetCfg;
        private DeviceControlLibrary1.ucEthernetData ucEthernetData1;
        private System.Windows.Forms.Label lXportDeviceName;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.ComboBox cbXportDeviceName;
    }
}
