using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.ComponentModel;
using System.Drawing;

using Velnovo.CommunicationComponents;
using Velnovo.Devices;
using Velnovo.Threads;
using Velnovo.Xport_default;
using Velnovo.TAS.Utils;
using Velnovo.TAS.DeviceConfiguration;
using Velnovo.XPortConfiguration;
using Velnovo.ProjectData;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Velnovo.Toolbox;
using DevExpress.XtraGrid.Views.Grid;

namespace DeviceControlLibrary1
{
    public partial class UserControlDevice : System.Windows.Forms.UserControl
    {        

        #region Init

        private System.ComponentModel.IContainer components;
        private Panel ToolboxPanel;
        private ToolStrip toolStrip1;
        private Panel DatagridPanel;
        private Panel StatusPanel;
        private StatusStrip statusStrip1;
        private ToolStripButton bReadDevice;
        private GridControl gridControl1;
        private GridView gridView1;
        private ToolStripButton tsbAssignIPAdr;
        #endregion //Init

        #region NewCode
        /// <summary>
        /// 
        /// </summary>
        /// <param name="disposing"></param>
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
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlDevice));
            this.ToolboxPanel = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.bReadDevice = new System.Windows.Forms.ToolStripButton();
            this.tsbAssignIPAdr = new System.Windows.Forms.ToolStripButton();
            this.DatagridPanel = new System.Windows.Forms.Panel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.StatusPanel = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ToolboxPanel.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.DatagridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.StatusPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolboxPanel
            // 
            this.ToolboxPanel.Controls.Add(this.toolStrip1);
            this.ToolboxPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ToolboxPanel.Location = new System.Drawing.Point(0, 0);
            this.ToolboxPanel.Name = "ToolboxPanel";
            this.ToolboxPanel.Size = new System.Drawing.Size(626, 25);
            this.ToolboxPanel.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bReadDevice,
            this.tsbAssignIPAdr});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(626, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // bReadDevice
            // 
            this.bReadDevice.Enabled = false;
            this.bReadDevice.Image = global::DeviceControlLibrary1.Properties.Resources.edit;
            this.bReadDevice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bReadDevice.Name = "bReadDevice";
            this.bReadDevice.Size = new System.Drawing.Size(87, 22);
            this.bReadDevice.Text = "Read Device";
            this.bReadDevice.Click += new System.EventHandler(this.bReadDevice_Click);
            // 
            // tsbAssignIPAdr
            // 
            this.tsbAssignIPAdr.AccessibleName = "";
            this.tsbAssignIPAdr.Enabled = false;
            this.tsbAssignIPAdr.Image = ((System.Drawing.Image)(resources.GetObject("tsbAssignIPAdr.Image")));
            this.tsbAssignIPAdr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAssignIPAdr.Name = "tsbAssignIPAdr";
            this.tsbAssignIPAdr.Size = new System.Drawing.Size(107, 22);
            this.tsbAssignIPAdr.Text = "Assign IP Adress";
            this.tsbAssignIPAdr.Click += new System.EventHandler(this.tsbAssignIPAdr_Click);
            // 
            // DatagridPanel
            // 
            this.DatagridPanel.Controls.Add(this.gridControl1);
            this.DatagridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DatagridPanel.Location = new System.Drawing.Point(0, 25);
            this.DatagridPanel.Name = "DatagridPanel";
            this.DatagridPanel.Size = new System.Drawing.Size(626, 337);
            this.DatagridPanel.TabIndex = 1;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.LookAndFeel.SkinName = "IxdeTor";
            this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(626, 337);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.gridView1.Click += new System.EventHandler(this.gridView1_Click);
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            // 
            // StatusPanel
            // 
            this.StatusPanel.Controls.Add(this.statusStrip1);
            this.StatusPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusPanel.Location = new System.Drawing.Point(0, 362);
            this.StatusPanel.Name = "StatusPanel";
            this.StatusPanel.Size = new System.Drawing.Size(626, 22);
            this.StatusPanel.TabIndex = 2;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(626, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // UserControlDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DatagridPanel);
            this.Controls.Add(this.StatusPanel);
            this.Controls.Add(this.ToolboxPanel);
            this.Name = "UserControlDevice";
            this.Size = new System.Drawing.Size(626, 384);
            this.Load += new System.EventHandler(this.UserControlDevice_Load);
            this.ToolboxPanel.ResumeLayout(false);
            this.ToolboxPanel.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.DatagridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.StatusPanel.ResumeLayout(false);
            this.StatusPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion //NewCode
    }
}
