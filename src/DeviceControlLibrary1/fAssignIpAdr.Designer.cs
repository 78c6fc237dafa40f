namespace DeviceControlLibrary1
{
    partial class fAssignIpAdr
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
            this.lIPAdr = new System.Windows.Forms.Label();
            this.lGateway = new System.Windows.Forms.Label();
            this.lSubnetMask = new System.Windows.Forms.Label();
            this.mtbIPAdr = new System.Windows.Forms.MaskedTextBox();
            this.mtbGateway = new System.Windows.Forms.MaskedTextBox();
            this.mtbSubnetMask = new System.Windows.Forms.MaskedTextBox();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lIPAdr
            // 
            this.lIPAdr.AutoSize = true;
            this.lIPAdr.Location = new System.Drawing.Point(18, 13);
            this.lIPAdr.Name = "lIPAdr";
            this.lIPAdr.Size = new System.Drawing.Size(58, 13);
            this.lIPAdr.TabIndex = 0;
            this.lIPAdr.Text = "IP Adresse";
            // 
            // lGateway
            // 
            this.lGateway.AutoSize = true;
            this.lGateway.Location = new System.Drawing.Point(18, 52);
            this.lGateway.Name = "lGateway";
            this.lGateway.Size = new System.Drawing.Size(92, 13);
            this.lGateway.TabIndex = 2;
            this.lGateway.Text = "Standart Gateway";
            // 
            // lSubnetMask
            // 
            this.lSubnetMask.AutoSize = true;
            this.lSubnetMask.Location = new System.Drawing.Point(18, 91);
            this.lSubnetMask.Name = "lSubnetMask";
            this.lSubnetMask.Size = new System.Drawing.Size(76, 13);
            this.lSubnetMask.TabIndex = 4;
            this.lSubnetMask.Text = "Subnet Maske";
            // 
            // mtbIPAdr
            // 
            this.mtbIPAdr.Location = new System.Drawing.Point(19, 29);
            this.mtbIPAdr.Mask = "000/000/000/000";
            this.mtbIPAdr.Name = "mtbIPAdr";
            this.mtbIPAdr.Size = new System.Drawing.Size(89, 20);
            this.mtbIPAdr.TabIndex = 1;
            // 
            // mtbGateway
            // 
            this.mtbGateway.Location = new System.Drawing.Point(19, 68);
            this.mtbGateway.Mask = "000/000/000/000";
            this.mtbGateway.Name = "mtbGateway";
            this.mtbGateway.Size = new System.Drawing.Size(89, 20);
            this.mtbGateway.TabIndex = 3;
            // 
            // mtbSubnetMask
            // 
            this.mtbSubnetMask.Location = new System.Drawing.Point(19, 107);
            this.mtbSubnetMask.Mask = "000/000/000/000";
            this.mtbSubnetMask.Name = "mtbSubnetMask";
            this.mtbSubnetMask.Size = new System.Drawing.Size(89, 20);
            this.mtbSubnetMask.TabIndex = 5;
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(19, 143);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 6;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(105, 143);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 7;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // fAssignIpAdr
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(199, 180);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.mtbSubnetMask);
            this.Controls.Add(this.mtbGateway);
            this.Controls.Add(this.mtbIPAdr);
            this.Controls.Add(this.lSubnetMask);
            this.Controls.Add(this.lGateway);
            this.Controls.Add(this.lIPAdr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fAssignIpAdr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assign IP Adress";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lIPAdr;
        private System.Windows.Forms.Label lGateway;
        private System.Windows.Forms.Label lSubnetMask;
        private System.Windows.Forms.MaskedTextBox mtbIPAdr;
        private System.Windows.Forms.MaskedTextBox mtbGateway;
        private System.Windows.Forms.MaskedTextBox mtbSubnetMask;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCancel;
    }
}
