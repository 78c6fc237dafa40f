namespace DeviceControlLibrary1
{
    partial class fServerIPPort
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
            this.ucServerAdresse1 = new Velnovo.TAS.DeviceConfiguration.ucServerAdresse();
            this.bOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ucServerAdresse1
            // 
            this.ucServerAdresse1.Location = new System.Drawing.Point(12, 12);
            this.ucServerAdresse1.Name = "ucServerAdresse1";
            this.ucServerAdresse1.Size = new System.Drawing.Size(120, 117);
            this.ucServerAdresse1.TabIndex = 0;
            // 
            // bOK
            // 
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(29, 135);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(89, 23);
            this.bOK.TabIndex = 1;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            // 
            // fServerIPPort
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(150, 170);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.ucServerAdresse1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fServerIPPort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Server IP Port";
            this.Load += new System.EventHandler(this.fServerIPPort_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Velnovo.TAS.DeviceConfiguration.ucServerAdresse ucServerAdresse1;
        private System.Windows.Forms.Button bOK;
    }
}
