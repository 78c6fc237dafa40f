namespace DeviceControlLibrary1
{
    partial class ucEthernetData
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
            this.lMacAdresse = new System.Windows.Forms.Label();
            this.lXportSWV = new System.Windows.Forms.Label();
            this.tbMacAdresse = new System.Windows.Forms.TextBox();
            this.tbXportSWV = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lMacAdresse
            // 
            this.lMacAdresse.AutoSize = true;
            this.lMacAdresse.Location = new System.Drawing.Point(14, 13);
            this.lMacAdresse.Name = "lMacAdresse";
            this.lMacAdresse.Size = new System.Drawing.Size(71, 13);
            this.lMacAdresse.TabIndex = 0;
            this.lMacAdresse.Text = "MAC Adresse";
            // 
            // lXportSWV
            // 
            this.lXportSWV.AutoSize = true;
            this.lXportSWV.Location = new System.Drawing.Point(14, 52);
            this.lXportSWV.Name = "lXportSWV";
            this.lXportSWV.Size = new System.Drawing.Size(118, 13);
            this.lXportSWV.TabIndex = 2;
            this.lXportSWV.Text = "XPort Software Version";
            // 
            // tbMacAdresse
            // 
            this.tbMacAdresse.Location = new System.Drawing.Point(17, 29);
            this.tbMacAdresse.Name = "tbMacAdresse";
            this.tbMacAdresse.ReadOnly = true;
            this.tbMacAdresse.Size = new System.Drawing.Size(110, 20);
            this.tbMacAdresse.TabIndex = 1;
            // 
            // tbXportSWV
            // 
            this.tbXportSWV.Location = new System.Drawing.Point(17, 68);
            this.tbXportSWV.Name = "tbXportSWV";
            this.tbXportSWV.ReadOnly = true;
            this.tbXportSWV.Size = new System.Drawing.Size(110, 20);
            this.tbXportSWV.TabIndex = 3;
            // 
            // ucEthernetData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbXportSWV);
            this.Controls.Add(this.tbMacAdresse);
            this.Controls.Add(this.lXportSWV);
            this.Controls.Add(this.lMacAdresse);
            this.Name = "ucEthernetData";
            this.Size = new System.Drawing.Size(140, 101);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lMacAdresse;
        private System.Windows.Forms.Label lXportSWV;
        private System.Windows.Forms.TextBox tbMacAdresse;
        private System.Windows.Forms.TextBox tbXportSWV;
    }
}
