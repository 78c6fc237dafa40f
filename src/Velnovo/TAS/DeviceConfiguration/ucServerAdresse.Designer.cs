namespace Velnovo.TAS.DeviceConfiguration
{
    partial class ucServerAdresse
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
            this.lSAIPAdr = new System.Windows.Forms.Label();
            this.lSAPort = new System.Windows.Forms.Label();
            this.mtbServerAdr = new System.Windows.Forms.MaskedTextBox();
            this.mtbServerPort = new System.Windows.Forms.MaskedTextBox();
            this.SuspendLayout();
            // 
            // lSAIPAdr
            // 
            this.lSAIPAdr.AutoSize = true;
            this.lSAIPAdr.Location = new System.Drawing.Point(14, 13);
            this.lSAIPAdr.Name = "lSAIPAdr";
            this.lSAIPAdr.Size = new System.Drawing.Size(92, 13);
            this.lSAIPAdr.TabIndex = 2;
            this.lSAIPAdr.Text = "Server IP Adresse";
            // 
            // lSAPort
            // 
            this.lSAPort.AutoSize = true;
            this.lSAPort.Location = new System.Drawing.Point(14, 52);
            this.lSAPort.Name = "lSAPort";
            this.lSAPort.Size = new System.Drawing.Size(26, 13);
            this.lSAPort.TabIndex = 3;
            this.lSAPort.Text = "Port";
            // 
            // mtbServerAdr
            // 
            this.mtbServerAdr.Location = new System.Drawing.Point(17, 29);
            this.mtbServerAdr.Mask = "000/000/000/000";
            this.mtbServerAdr.Name = "mtbServerAdr";
            this.mtbServerAdr.Size = new System.Drawing.Size(89, 20);
            this.mtbServerAdr.TabIndex = 4;
            this.mtbServerAdr.TextChanged += new System.EventHandler(this.mtbServerAdr_TextChanged);
            // 
            // mtbServerPort
            // 
            this.mtbServerPort.Location = new System.Drawing.Point(17, 68);
            this.mtbServerPort.Mask = "00000";
            this.mtbServerPort.Name = "mtbServerPort";
            // Mono hands TextChanged the shown text; a blank prompt keeps a four-digit port a number.
            this.mtbServerPort.PromptChar = ' ';
            this.mtbServerPort.Size = new System.Drawing.Size(89, 20);
            this.mtbServerPort.TabIndex = 5;
            this.mtbServerPort.TextChanged += new System.EventHandler(this.mtbServerPort_TextChanged);
            // 
            // ucServerAdresse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mtbServerPort);
            this.Controls.Add(this.mtbServerAdr);
            this.Controls.Add(this.lSAPort);
            this.Controls.Add(this.lSAIPAdr);
            this.Name = "ucServerAdresse";
            this.Size = new System.Drawing.Size(120, 117);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lSAIPAdr;
        private System.Windows.Forms.Label lSAPort;
        public System.Windows.Forms.MaskedTextBox mtbServerAdr;
        public System.Windows.Forms.MaskedTextBox mtbServerPort;
    }
}
