namespace Velnovo.TAS.DeviceConfiguration
{
    partial class ucDeviceAdr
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lDAIPAdr = new System.Windows.Forms.Label();
            this.lDAPort = new System.Windows.Forms.Label();
            this.lDAStandartGateway = new System.Windows.Forms.Label();
            this.lDASubnetMaske = new System.Windows.Forms.Label();
            this.mtbDAIPAdr = new System.Windows.Forms.MaskedTextBox();
            this.mtbDAStandGw = new System.Windows.Forms.MaskedTextBox();
            this.mtbDAPort = new System.Windows.Forms.MaskedTextBox();
            this.mtbDASubnetMask = new System.Windows.Forms.MaskedTextBox();
            this.SuspendLayout();
            // 
            // lDAIPAdr
            // 
            this.lDAIPAdr.AutoSize = true;
            this.lDAIPAdr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lDAIPAdr.Location = new System.Drawing.Point(18, 13);
            this.lDAIPAdr.Name = "lDAIPAdr";
            this.lDAIPAdr.Size = new System.Drawing.Size(58, 13);
            this.lDAIPAdr.TabIndex = 4;
            this.lDAIPAdr.Text = "IP Adresse";
            // 
            // lDAPort
            // 
            this.lDAPort.AutoSize = true;
            this.lDAPort.Location = new System.Drawing.Point(18, 52);
            this.lDAPort.Name = "lDAPort";
            this.lDAPort.Size = new System.Drawing.Size(26, 13);
            this.lDAPort.TabIndex = 5;
            this.lDAPort.Text = "Port";
            // 
            // lDAStandartGateway
            // 
            this.lDAStandartGateway.AutoSize = true;
            this.lDAStandartGateway.Location = new System.Drawing.Point(18, 91);
            this.lDAStandartGateway.Name = "lDAStandartGateway";
            this.lDAStandartGateway.Size = new System.Drawing.Size(92, 13);
            this.lDAStandartGateway.TabIndex = 6;
            this.lDAStandartGateway.Text = "Standart Gateway";
            // 
            // lDASubnetMaske
            // 
            this.lDASubnetMaske.AutoSize = true;
            this.lDASubnetMaske.Location = new System.Drawing.Point(16, 139);
            this.lDASubnetMaske.Name = "lDASubnetMaske";
            this.lDASubnetMaske.Size = new System.Drawing.Size(76, 13);
            this.lDASubnetMaske.TabIndex = 7;
            this.lDASubnetMaske.Text = "Subnet Maske";
            // 
            // mtbDAIPAdr
            // 
            this.mtbDAIPAdr.Location = new System.Drawing.Point(19, 29);
            this.mtbDAIPAdr.Mask = "000/000/000/000";
            this.mtbDAIPAdr.Name = "mtbDAIPAdr";
            this.mtbDAIPAdr.Size = new System.Drawing.Size(89, 20);
            this.mtbDAIPAdr.TabIndex = 8;
            this.mtbDAIPAdr.TextChanged += new System.EventHandler(this.mtbDAIPAdr_TextChanged);
            // 
            // mtbDAStandGw
            // 
            this.mtbDAStandGw.Location = new System.Drawing.Point(19, 107);
            this.mtbDAStandGw.Mask = "000/000/000/000";
            this.mtbDAStandGw.Name = "mtbDAStandGw";
            this.mtbDAStandGw.Size = new System.Drawing.Size(89, 20);
            this.mtbDAStandGw.TabIndex = 9;
            this.mtbDAStandGw.TextChanged += new System.EventHandler(this.mtbDAStandGw_TextChanged);
            // 
            // mtbDAPort
            // 
            this.mtbDAPort.Location = new System.Drawing.Point(19, 68);
            this.mtbDAPort.Mask = "00000";
            this.mtbDAPort.Name = "mtbDAPort";
            // Mono hands TextChanged the shown text; a blank prompt keeps a four-digit port a number.
            this.mtbDAPort.PromptChar = ' ';
            this.mtbDAPort.Size = new System.Drawing.Size(89, 20);
            this.mtbDAPort.TabIndex = 10;
            this.mtbDAPort.TextChanged += new System.EventHandler(this.mtbDAPort_TextChanged);
            // 
            // mtbDASubnetMask
            // 
            this.mtbDASubnetMask.Location = new System.Drawing.Point(19, 155);
            this.mtbDASubnetMask.Mask = "000/000/000/000";
            this.mtbDASubnetMask.Name = "mtbDASubnetMask";
            this.mtbDASubnetMask.Size = new System.Drawing.Size(89, 20);
            this.mtbDASubnetMask.TabIndex = 11;
            this.mtbDASubnetMask.TextChanged += new System.EventHandler(this.mtbDASubnetMask_TextChanged);
            // 
            // ucDeviceAdr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mtbDASubnetMask);
            this.Controls.Add(this.mtbDAPort);
            this.Controls.Add(this.mtbDAStandGw);
            this.Controls.Add(this.mtbDAIPAdr);
            this.Controls.Add(this.lDASubnetMaske);
            this.Controls.Add(this.lDAStandartGateway);
            this.Controls.Add(this.lDAPort);
            this.Controls.Add(this.lDAIPAdr);
            this.Name = "ucDeviceAdr";
            this.Size = new System.Drawing.Size(131, 192);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lDAIPAdr;
        private System.Windows.Forms.Label lDAPort;
        private System.Windows.Forms.Label lDAStandartGateway;
        private System.Windows.Forms.Label lDASubnetMaske;
        public System.Windows.Forms.MaskedTextBox mtbDAIPAdr;
        private System.Windows.Forms.MaskedTextBox mtbDAStandGw;
        private System.Windows.Forms.MaskedTextBox mtbDAPort;
        private System.Windows.Forms.MaskedTextBox mtbDASubnetMask;
    }
}
