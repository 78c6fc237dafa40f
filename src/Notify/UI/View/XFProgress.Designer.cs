namespace Notify.UI.View
{
  partial class XFProgress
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.peInfoIcon = new DevExpress.XtraEditors.PictureEdit();
      this.lcDescription = new DevExpress.XtraEditors.LabelControl();
      this.lcInfo = new DevExpress.XtraEditors.LabelControl();
      this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.peInfoIcon.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.peInfoIcon);
      this.layoutControl1.Controls.Add(this.lcDescription);
      this.layoutControl1.Controls.Add(this.lcInfo);
      this.layoutControl1.Controls.Add(this.progressBarControl1);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.Root = this.layoutControlGroup1;
      this.layoutControl1.Size = new System.Drawing.Size(296, 113);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // peInfoIcon
      // 
      this.peInfoIcon.EditValue = global::Notify.UI.Properties.Resources.hourglass;
      this.peInfoIcon.Location = new System.Drawing.Point(250, 46);
      this.peInfoIcon.Name = "peInfoIcon";
      this.peInfoIcon.Properties.AllowFocused = false;
      this.peInfoIcon.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.peInfoIcon.Properties.Appearance.Options.UseBackColor = true;
      this.peInfoIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.peInfoIcon.Properties.ReadOnly = true;
      this.peInfoIcon.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.peInfoIcon.Properties.ShowMenu = false;
      this.peInfoIcon.Size = new System.Drawing.Size(34, 28);
      this.peInfoIcon.StyleController = this.layoutControl1;
      this.peInfoIcon.TabIndex = 12;
      // 
      // lcDescription
      // 
      this.lcDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.lcDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.lcDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.lcDescription.Location = new System.Drawing.Point(12, 12);
      this.lcDescription.Name = "lcDescription";
      this.lcDescription.Size = new System.Drawing.Size(272, 30);
      this.lcDescription.StyleController = this.layoutControl1;
      this.lcDescription.TabIndex = 11;
      this.lcDescription.Text = "labelControl1";
      // 
      // lcInfo
      // 
      this.lcInfo.Location = new System.Drawing.Point(12, 46);
      this.lcInfo.Name = "lcInfo";
      this.lcInfo.Size = new System.Drawing.Size(234, 28);
      this.lcInfo.StyleController = this.layoutControl1;
      this.lcInfo.TabIndex = 10;
      this.lcInfo.Text = "labelControl1";
      // 
      // progressBarControl1
      // 
      this.progressBarControl1.Location = new System.Drawing.Point(12, 78);
      this.progressBarControl1.Margin = new System.Windows.Forms.Padding(0);
      this.progressBarControl1.Name = "progressBarControl1";
      this.progressBarControl1.Properties.ShowTitle = true;
      this.progressBarControl1.Properties.Step = 1;
      this.progressBarControl1.Properties.TextOrientation = DevExpress.Utils.Drawing.TextOrientation.Horizontal;
      this.progressBarControl1.Size = new System.Drawing.Size(272, 23);
      this.progressBarControl1.StyleController = this.layoutControl1;
      this.progressBarControl1.TabIndex = 9;
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem1});
      this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup1.Name = "layoutControlGroup1";
      this.layoutControlGroup1.Size = new System.Drawing.Size(296, 113);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.lcDescription;
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem2.MinSize = new System.Drawing.Size(14, 17);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(276, 34);
      this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.lcInfo;
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 34);
      this.layoutControlItem3.MaxSize = new System.Drawing.Size(238, 32);
      this.layoutControlItem3.MinSize = new System.Drawing.Size(238, 32);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(238, 32);
      this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem3.TextVisible = false;
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.progressBarControl1;
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 66);
      this.layoutControlItem4.MaxSize = new System.Drawing.Size(276, 27);
      this.layoutControlItem4.MinSize = new System.Drawing.Size(276, 27);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new System.Drawing.Size(276, 27);
      this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem4.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.peInfoIcon;
      this.layoutControlItem1.Location = new System.Drawing.Point(238, 34);
      this.layoutControlItem1.MaxSize = new System.Drawing.Size(38, 32);
      this.layoutControlItem1.MinSize = new System.Drawing.Size(38, 32);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(38, 32);
      this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      // 
      // XFProgress
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(296, 113);
      this.ControlBox = false;
      this.Controls.Add(this.layoutControl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "XFProgress";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "XFProgress";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XFProgress_FormClosing);
      this.Load += new System.EventHandler(this.XFProgress_Load);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.peInfoIcon.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraEditors.PictureEdit peInfoIcon;
    private DevExpress.XtraEditors.LabelControl lcDescription;
    private DevExpress.XtraEditors.LabelControl lcInfo;
    private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
  }
}
