/*
 * A DevExpress user control that shows a diagnose template as a grid of parameter items and
 * collects a security access level and key. It raises plain events for the outside logic to
 * handle: loading the template, reading and writing parameters, choosing a level, and LoadUI. That
 * logic pushes data back through the Show/Load/Clear methods, most of which marshal onto the UI
 * thread with Invoke. In the grid, rows whose IsActive is false are hidden, and only the formatted
 * value cell of a row whose Access is not "R" can be edited. That cell's editor gets a regex mask
 * from the injected formatter service, and a non-empty edit marks the row as changed so that it is
 * painted light blue. Three modal message-box helpers cover plain, OK/Cancel and Yes/No
 * notifications.
 */
namespace DiagnoseTemplate.UI
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using DiagnoseTemplate.UI.Contracts.Exceptions;
    using DiagnoseTemplate.UI.Contracts.Interfaces;
    using DiagnoseTemplate.UI.Contracts.POCOs;
    using FormatterService.Contracts.Interfaces;
    using Notify.Contracts;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Velnovo.TAS.Language;
    using TPortParametersFactory.UI.Contracts.Interfaces;

    public class XUCDiagnoseTemplate : XtraUserControl,
        IDiagnoseTemplateUI,
        INotify,
        ITPortParametersFactoryEntry
    {
        /// <summary>
        /// Builds the regex edit mask for the value cell from an item's Format and Size each time
        /// an editor opens; it is set only by the constructor.
        /// </summary>
        private readonly IFormatterServiceTT _serviceFormat;

        /// <summary>
        /// Designer controls are created and event handlers wired first, so every control field
        /// exists before the formatter service is stored.
        /// </summary>
        public XUCDiagnoseTemplate(IFormatterServiceTT serviceFormat)
        {
            InitializeComponent();
            this._serviceFormat = serviceFormat;
        }

        #region INotify

        /// <summary>
        /// Shows a modal box with a single OK button, centred on the parent and owned by this
        /// control; the result is ignored.
        /// </summary>
        public void Notify(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            XtraMessageBoxForm dlgNotify = new XtraMessageBoxForm()
            {
                StartPosition = FormStartPosition.CenterParent
            };

            XtraMessageBoxArgs args = new XtraMessageBoxArgs()
            {
                Text = msg,
                Caption = msgCaption,
                Buttons = new DialogResult[] { DialogResult.OK },
                Owner = this
            };

            // Error, Warning and Info each map to the matching system stock icon; any other level
            // leaves the box without an icon.
            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Error);
                    break;

                case NotifyLevel.Warning:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Warning);
                    break;

                case NotifyLevel.Info:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Information);
                    break;
            }

            dlgNotify.ShowMessageBoxDialog(args);
        }

        /// <summary>
        /// Asks for confirmation with OK and Cancel buttons, using the same icon mapping as Notify.
        /// </summary>
        public bool NotifyWithInteraction(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            bool retval = false;

            XtraMessageBoxForm dlgNotify = new XtraMessageBoxForm()
            {
                StartPosition = FormStartPosition.CenterParent
            };

            XtraMessageBoxArgs args = new XtraMessageBoxArgs()
            {
                Text = msg,
                Caption = msgCaption,
                Buttons = new DialogResult[] { DialogResult.OK, DialogResult.Cancel },
                Owner = this
            };

            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Error);
                    break;

                case NotifyLevel.Warning:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Warning);
                    break;

                case NotifyLevel.Info:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Information);
                    break;
            }

            // Only OK yields true; Cancel, or any other result such as closing the box, leaves the
            // initial false.
            DialogResult dlgResult = dlgNotify.ShowMessageBoxDialog(args);
            if (dlgResult == DialogResult.OK)
            {
                retval = true;
            }
            else
            {
                if (dlgResult == DialogResult.Cancel)
                {
                    retval = false;
                }
            }

            return retval;
        }

        /// <summary>
        /// Same as NotifyWithInteraction but with Yes and No buttons, and only Yes returns true.
        /// </summary>
        public bool NotifyYesNoInteraction(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            bool retval = false;

            XtraMessageBoxForm dlgNotify = new XtraMessageBoxForm()
            {
                StartPosition = FormStartPosition.CenterParent
            };

            XtraMessageBoxArgs args = new XtraMessageBoxArgs()
            {
                Text = msg,
                Caption = msgCaption,
                Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No },
                Owner = this
            };

            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Error);
                    break;

                case NotifyLevel.Warning:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Warning);
                    break;

                case NotifyLevel.Info:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Information);
                    break;
            }

            DialogResult dlgResult = dlgNotify.ShowMessageBoxDialog(args);
            if (dlgResult == DialogResult.Yes)
            {
                retval = true;
            }
            else
            {
                if (dlgResult == DialogResult.No)
                {
                    retval = false;
                }
            }

            return retval;
        }

        #endregion INotify

        #region ITPortParametersFactoryEntry

        /// <summary>
        /// Packs the connection values into a TPortUIO and hands it on through LoadUIEvent; no
        /// connection is opened here.
        /// </summary>
        public void LoadUI(string IpAddress, int Port, bool useIPv6)
        {
            TPortUIO port = new TPortUIO()
            {
                IpAddress = IpAddress,
                Port = Port,
                UseIPv6 = useIPv6
            };

            // Captions are localized before the event is raised, so the texts are already in place
            // when the handlers fill the view.
            this.setUIChanges();

            // The event is invoked directly with a null sender, so a handler must be attached
            // before LoadUI is called.
            this.LoadUIEvent(null, port);
        }

        /// <summary>
        /// Accepts software version 3.0 and above; for example 2.9 gives false, while 3.0 and 3.5
        /// give true.
        /// </summary>
        public bool IsImplementationValid(double SoftwareVersion)
        {
            if (SoftwareVersion >= 3.0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns this instance so the host can place the control itself.
        /// </summary>
        public XtraUserControl GetUserControl()
        {
            return this;
        }

        #endregion ITPortParametersFactoryEntry

        #region IDiagnoseTemplateUI

        /// <summary>
        /// Raised with null sender and args when the Load template button is clicked.
        /// </summary>
        public event EventHandler LoadDiagnoseTemplateEvent;

        /// <summary>
        /// Raised with null sender and args by the Read parameters button.
        /// </summary>
        public event EventHandler ReadParametersEvent;

        /// <summary>
        /// Raised with null sender and args by the Write parameters button.
        /// </summary>
        public event EventHandler WriteParametersEvent;

        /// <summary>
        /// Carries the address, port and IPv6 flag passed to LoadUI.
        /// </summary>
        public event EventHandler<TPortUIO> LoadUIEvent;

        /// <summary>
        /// Carries the selected lookup row, or null when the selection does not match a row.
        /// </summary>
        public event EventHandler<LookUpItemUIO> SALevelSelectEvent;

        public void ShowTemplateInfos(TemplateInfosUIO TpInfos)
        {
        }

        /// <summary>
        /// Binds the given list to the grid and resizes the columns to fit, running on the UI
        /// thread even when called from a worker thread.
        /// </summary>
        public void ShowTemplateItems(List<TemplateItemUIO> TpItems)
        {
            MethodInvoker action = delegate ()
            {
                // The grid edits these item objects in place, so the list given here is the one
                // GetTemplateItems returns with the user's changes.
                this.gcDiagnoseTemplate.DataSource = TpItems;
                this.gvDiagnoseTemplate.BestFitColumns();
            };

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Reads the bound data source on the UI thread and returns it only if it is a List of
        /// TemplateItemUIO; before any binding, or for another source type, the result is null.
        /// </summary>
        public List<TemplateItemUIO> GetTemplateItems()
        {
            List<TemplateItemUIO> retval = null;

            MethodInvoker action = delegate ()
            {
                retval = this.gvDiagnoseTemplate.DataSource as List<TemplateItemUIO>;
            };

            if (this.InvokeRequired)
            {
                // Invoke blocks until the delegate has run, so retval is already assigned when it
                // is returned.
                this.Invoke(action);
            }
            else
            {
                action();
            }

            return retval;
        }

        /// <summary>
        /// Switches all three action buttons together, for example off while a read or write is
        /// running; it touches the controls directly, so it must be called on the UI thread.
        /// </summary>
        public void ButtonsEnable(bool Enable)
        {
            this.btnReadParameters.Enabled = Enable;
            this.btnWriteParameters.Enabled = Enable;
            this.btnReadTemplate.Enabled = Enable;
        }

        /// <summary>
        /// Repaints the grid after the bound items have changed in place, such as after a read
        /// fills in values; BeginUpdate and EndUpdate bracket the refresh so it is drawn once.
        /// </summary>
        public void ReloadParameterTable()
        {
            this.gcDiagnoseTemplate.BeginUpdate();
            this.gcDiagnoseTemplate.Refresh();
            this.gcDiagnoseTemplate.EndUpdate();
        }

        /// <summary>
        /// Shows the path in the read-only text box; like ButtonsEnable, it must be called on the
        /// UI thread.
        /// </summary>
        public void ShowTTTempPath(string TTTempPath)
        {
            this.teTTTempPath.Text = TTTempPath;
        }

        #endregion IDiagnoseTemplateUI

        #region IDiagnoseTemplateSAUI
        /// <summary>
        /// Rebinds the level lookup to the new list each time, but adds the Name column and its
        /// captions only once, because the Any check skips the block on later calls.
        /// </summary>
        public void LoadSALevels(List<LookUpItemUIO> SALevels)
        {
            MethodInvoker action = delegate ()
            {
                this.lueSecurityAccessLevel.Properties.DataSource = SALevels;
                if (!this.lueSecurityAccessLevel.Properties.Columns.Any(x => x.FieldName == "Name"))
                {
                    this.lueSecurityAccessLevel.Properties.Columns.Add(new LookUpColumnInfo("Name"));
                    // The single column header reuses the editor's NullText, the prompt shown when
                    // nothing is selected.
                    this.lueSecurityAccessLevel.Properties.Columns[0].Caption = this.lueSecurityAccessLevel.Properties.NullText;
                    this.lueSecurityAccessLevel.Properties.DisplayMember = "Name";
                    // With both members set to Name, the lookup's EditValue is the level name
                    // string, which is what ShowSALevel assigns.
                    this.lueSecurityAccessLevel.Properties.ValueMember = "Name";
                }
            };

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Selects the level whose Name equals SAName; a name missing from the bound list leaves no
        /// row selected.
        /// </summary>
        public void ShowSALevel(string SAName)
        {
            MethodInvoker action = delegate ()
            {
                this.lueSecurityAccessLevel.EditValue = SAName;
            };

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Puts a fixed placeholder into the key box instead of the real key, so the key is not
        /// shown on screen.
        /// </summary>
        public void ShowSAKeyAsHidden()
        {
            MethodInvoker action = delegate ()
            {
                this.teSecurityAccessKey.Text = "****************";
            };

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Empties the key box on the UI thread.
        /// </summary>
        public void ClearSAKey()
        {
            MethodInvoker action = delegate ()
            {
                this.teSecurityAccessKey.Text = string.Empty;
            };

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Builds the security access from the selected lookup row and the current key text. The
        /// lookup is read directly, so this must be called on the UI thread.
        /// </summary>
        public SecurityAccessUIO GetSecurityAccess()
        {
            LookUpItemUIO selectedItem = (LookUpItemUIO)this.lueSecurityAccessLevel.GetSelectedDataRow();
            if (selectedItem == null)
            {
                // No selected row, because nothing is chosen or the EditValue matches no row,
                // raises SecurityAccessLevelExceptionUI instead of returning a partial object.
                throw new SecurityAccessLevelExceptionUI();
            }

            // Key is the raw box text: after ShowSAKeyAsHidden, and unless the user retyped it, it
            // is the placeholder rather than a real key.
            return new SecurityAccessUIO()
            {
                Name = selectedItem.Name,
                Level = (byte)selectedItem.Value,
                Key = this.teSecurityAccessKey.Text
            };
        }

        #endregion IDiagnoseTemplateSAUI

        #region UserControl Event Handler

        /// <summary>
        /// Each button forwards its click as an event with null sender and args, so handlers must
        /// not rely on either.
        /// </summary>
        private void btnReadTemplate_Click(object sender, EventArgs e)
        {
            this.LoadDiagnoseTemplateEvent(null, null);
        }

        private void btnReadParameters_Click(object sender, EventArgs e)
        {
            this.ReadParametersEvent(null, null);
        }

        private void btnWriteParameters_Click(object sender, EventArgs e)
        {
            this.WriteParametersEvent(null, null);
        }

        #endregion UserControl Event Handler

        #region GridView Event Handler

        /// <summary>
        /// Reads IsActive from the underlying list row, not the visible row, and hides the row only
        /// when the value is a bool equal to false.
        /// </summary>
        private void gvDiagnoseTemplate_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            ColumnView view = sender as ColumnView;
            if (view != null)
            {
                bool? isActive = view.GetListSourceRowCellValue(e.ListSourceRow, "IsActive") as bool?;
                if (isActive.HasValue && isActive.Value == false)
                {
                    e.Visible = false;
                    // Handled makes the hide final; rows with IsActive true, or without a bool
                    // value, are left to the view's normal filtering.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Paints inactive rows light gray and changed rows light blue; the changed check runs
        /// second, so a row that is both ends up light blue.
        /// </summary>
        private void gvDiagnoseTemplate_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView view = sender as GridView;
            if (view != null)
            {
                TemplateItemUIO data = view.GetRow(e.RowHandle) as TemplateItemUIO;
                if (data != null)
                {
                    if (!data.IsActive)
                        e.Appearance.BackColor = Color.LightGray;
                    if (data.IsValueChanged)
                        e.Appearance.BackColor = Color.LightBlue;
                }
            }
        }

        /// <summary>
        /// Runs when the user moves between columns and sets the view's Editable flag for the newly
        /// focused cell.
        /// </summary>
        private void gvDiagnoseTemplate_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            GridView view = sender as GridView;
            if (view != null)
            {
                // Editable is a single view-wide flag, so it is recomputed on every column or row
                // focus change. Only the formatted value cell of a row whose Access is not exactly
                // "R" may be edited. Any other access string, such as "R/W" or "W", counts as
                // writable.
                if (e.FocusedColumn.FieldName.Equals(this.gColValueFormatted.FieldName))
                {
                    TemplateItemUIO data = view.GetRow(view.FocusedRowHandle) as TemplateItemUIO;
                    if (data != null && !data.Access.Equals("R"))
                    {
                        view.OptionsBehavior.Editable = true;
                    }
                    else
                    {
                        view.OptionsBehavior.Editable = false;
                    }
                }
                else
                {
                    view.OptionsBehavior.Editable = false;
                }
            }
        }

        /// <summary>
        /// Moving up or down within the value column raises no column change, so the same
        /// editability rule is applied here for the newly focused row.
        /// </summary>
        private void gvDiagnoseTemplate_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            GridView view = sender as GridView;
            if (view != null)
            {
                if (view.FocusedColumn.FieldName.Equals(this.gColValueFormatted.FieldName))
                {
                    TemplateItemUIO data = view.GetRow(e.FocusedRowHandle) as TemplateItemUIO;
                    if (data != null && !data.Access.Equals("R"))
                    {
                        view.OptionsBehavior.Editable = true;
                    }
                    else
                    {
                        view.OptionsBehavior.Editable = false;
                    }
                }
                else
                {
                    view.OptionsBehavior.Editable = false;
                }
            }
        }

        /// <summary>
        /// Runs each time an editor opens. Rows differ in Format and Size, so the value cell's text
        /// editor gets a fresh regex mask from the formatter service every time.
        /// </summary>
        private void gvDiagnoseTemplate_ShownEditor(object sender, EventArgs e)
        {
            GridView view = sender as GridView;

            if (view.FocusedColumn.FieldName.Equals(this.gColValueFormatted.FieldName))
            {
                // The cast yields null for a non-text editor, and GetRow yields null for a handle
                // without a data row; in either case no mask is set.
                TextEdit editor = view.ActiveEditor as TextEdit;
                TemplateItemUIO templateItem = view.GetRow(view.FocusedRowHandle) as TemplateItemUIO;

                if (editor != null && templateItem != null)
                {
                    editor.Properties.Mask.MaskType = MaskType.RegEx;
                    editor.Properties.Mask.EditMask = this._serviceFormat.GetFormatMask(templateItem.Format, templateItem.Size);
                }
            }
        }

        /// <summary>
        /// Marks the edited item as changed when its FormattedValue is non-empty and clears the
        /// mark when the value was emptied; RowStyle then paints it accordingly. For example,
        /// typing a value sets the mark, and deleting it again removes it.
        /// </summary>
        private void gvDiagnoseTemplate_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            GridView view = sender as GridView;
            if (view != null)
            {
                TemplateItemUIO templateItem = view.GetRow(e.RowHandle) as TemplateItemUIO;

                if (templateItem != null && !string.IsNullOrEmpty(templateItem.FormattedValue))
                {
                    templateItem.IsValueChanged = true;
                }
                else
                {
                    templateItem.IsValueChanged = false;
                }
            }
        }

        /// <summary>
        /// used to notify the presenter to request the SA key for the selected SA level
        /// </summary>
        private void lueSecurityAccessLevel_EditValueChanged(object sender, EventArgs e)
        {
            LookUpEdit view = sender as LookUpEdit;

            if(view != null)
            {
                // The selected row, or null when the edit value matches no row, is passed on with
                // a null sender.
                this.SALevelSelectEvent(null, (LookUpItemUIO)view.GetSelectedDataRow());
            }
        }

        #endregion GridView Event Handler

        /// <summary>
        /// Replaces the designer's captions and button texts with strings looked up by resource
        /// key. LoadUI calls it each time it runs.
        /// </summary>
        private void setUIChanges()
        {
            this.gColIdentifier.Caption = Resources.GetString("S00566", "ID");
            this.gColName.Caption = Resources.GetString("S00567", "Name");
            this.gColAccess.Caption = Resources.GetString("S00568", "Zugriff");
            this.gColValueFormatted.Caption = Resources.GetString("S00569", "Wert");
            this.gColRawValue.Caption = Resources.GetString("S00570", "Rohwert");
            this.btnReadParameters.Text = Resources.GetString("S00571", "Lesen");
            this.btnWriteParameters.Text = Resources.GetString("S00572", "Schreiben");
            this.btnReadTemplate.Text = Resources.GetString("S00573", "Lade Template");
            this.lciTeTTTempPath.Text = Resources.GetString("S00574", "Pfad:");
        }
        #region Designer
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
            // Only the designer component container is disposed here, and only on an explicit
            // Dispose; the base class handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lcRoot = new DevExpress.XtraLayout.LayoutControl();
            this.teTTTempPath = new DevExpress.XtraEditors.TextEdit();
            this.btnReadParameters = new DevExpress.XtraEditors.SimpleButton();
            this.btnWriteParameters = new DevExpress.XtraEditors.SimpleButton();
            this.btnReadTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.gcDiagnoseTemplate = new DevExpress.XtraGrid.GridControl();
            this.gvDiagnoseTemplate = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColIdentifier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColAccess = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColValueFormatted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColRawValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.teSecurityAccessKey = new DevExpress.XtraEditors.TextEdit();
            this.lueSecurityAccessLevel = new DevExpress.XtraEditors.LookUpEdit();
            this.lcgRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnReadParameters = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnReadTemplate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnWriteParameters = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTeTTTempPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLueSecurityAccessLevel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTeSecurityAccessKey = new DevExpress.XtraLayout.LayoutControlItem();
            this.gColIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.lcRoot)).BeginInit();
            this.lcRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teTTTempPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDiagnoseTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDiagnoseTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSecurityAccessKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSecurityAccessLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnReadParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnReadTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnWriteParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeTTTempPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueSecurityAccessLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeSecurityAccessKey)).BeginInit();
            this.SuspendLayout();
            // 
            // lcRoot
            // 
            this.lcRoot.Controls.Add(this.teTTTempPath);
            this.lcRoot.Controls.Add(this.btnReadParameters);
            this.lcRoot.Controls.Add(this.btnWriteParameters);
            this.lcRoot.Controls.Add(this.btnReadTemplate);
            this.lcRoot.Controls.Add(this.gcDiagnoseTemplate);
            this.lcRoot.Controls.Add(this.teSecurityAccessKey);
            this.lcRoot.Controls.Add(this.lueSecurityAccessLevel);
            this.lcRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcRoot.Location = new System.Drawing.Point(0, 0);
            this.lcRoot.Name = "lcRoot";
            this.lcRoot.Root = this.lcgRoot;
            this.lcRoot.Size = new System.Drawing.Size(522, 385);
            this.lcRoot.TabIndex = 0;
            this.lcRoot.Text = "layoutControl1";
            // 
            // teTTTempPath
            // 
            this.teTTTempPath.Location = new System.Drawing.Point(374, 2);
            this.teTTTempPath.Name = "teTTTempPath";
            this.teTTTempPath.Properties.ReadOnly = true;
            this.teTTTempPath.Size = new System.Drawing.Size(146, 20);
            this.teTTTempPath.StyleController = this.lcRoot;
            this.teTTTempPath.TabIndex = 8;
            // 
            // btnReadParameters
            // 
            this.btnReadParameters.Location = new System.Drawing.Point(2, 361);
            this.btnReadParameters.Name = "btnReadParameters";
            this.btnReadParameters.Size = new System.Drawing.Size(257, 22);
            this.btnReadParameters.StyleController = this.lcRoot;
            this.btnReadParameters.TabIndex = 7;
            this.btnReadParameters.Text = "Read parameters";
            this.btnReadParameters.Click += new System.EventHandler(this.btnReadParameters_Click);
            // 
            // btnWriteParameters
            // 
            this.btnWriteParameters.Location = new System.Drawing.Point(263, 361);
            this.btnWriteParameters.Name = "btnWriteParameters";
            this.btnWriteParameters.Size = new System.Drawing.Size(257, 22);
            this.btnWriteParameters.StyleController = this.lcRoot;
            this.btnWriteParameters.TabIndex = 6;
            this.btnWriteParameters.Text = "Write parameters";
            this.btnWriteParameters.Click += new System.EventHandler(this.btnWriteParameters_Click);
            // 
            // btnReadTemplate
            // 
            this.btnReadTemplate.Location = new System.Drawing.Point(2, 2);
            this.btnReadTemplate.Name = "btnReadTemplate";
            this.btnReadTemplate.Size = new System.Drawing.Size(257, 22);
            this.btnReadTemplate.StyleController = this.lcRoot;
            this.btnReadTemplate.TabIndex = 5;
            this.btnReadTemplate.Text = "Load template";
            this.btnReadTemplate.Click += new System.EventHandler(this.btnReadTemplate_Click);
            // 
            // gcDiagnoseTemplate
            // 
            this.gcDiagnoseTemplate.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gcDiagnoseTemplate.Location = new System.Drawing.Point(2, 76);
            this.gcDiagnoseTemplate.MainView = this.gvDiagnoseTemplate;
            this.gcDiagnoseTemplate.Name = "gcDiagnoseTemplate";
            this.gcDiagnoseTemplate.Size = new System.Drawing.Size(518, 281);
            this.gcDiagnoseTemplate.TabIndex = 4;
            this.gcDiagnoseTemplate.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDiagnoseTemplate});
            // 
            // gvDiagnoseTemplate
            // 
            this.gvDiagnoseTemplate.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColIdentifier,
            this.gColName,
            this.gColAccess,
            this.gColValueFormatted,
            this.gColRawValue,
            this.gColIsActive});
            this.gvDiagnoseTemplate.GridControl = this.gcDiagnoseTemplate;
            this.gvDiagnoseTemplate.Name = "gvDiagnoseTemplate";
            this.gvDiagnoseTemplate.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDiagnoseTemplate.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDiagnoseTemplate.OptionsBehavior.Editable = false;
            this.gvDiagnoseTemplate.OptionsCustomization.AllowFilter = false;
            this.gvDiagnoseTemplate.OptionsCustomization.AllowGroup = false;
            this.gvDiagnoseTemplate.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvDiagnoseTemplate.OptionsFilter.AllowFilterEditor = false;
            this.gvDiagnoseTemplate.OptionsFilter.AllowMRUFilterList = false;
            this.gvDiagnoseTemplate.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gvDiagnoseTemplate.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this.gvDiagnoseTemplate.OptionsMenu.EnableColumnMenu = false;
            this.gvDiagnoseTemplate.OptionsMenu.EnableFooterMenu = false;
            this.gvDiagnoseTemplate.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvDiagnoseTemplate.OptionsNavigation.AutoFocusNewRow = true;
            this.gvDiagnoseTemplate.OptionsView.ColumnAutoWidth = false;
            this.gvDiagnoseTemplate.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvDiagnoseTemplate.OptionsView.ShowGroupPanel = false;
            this.gvDiagnoseTemplate.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvDiagnoseTemplate_RowStyle);
            this.gvDiagnoseTemplate.ShownEditor += new System.EventHandler(this.gvDiagnoseTemplate_ShownEditor);
            this.gvDiagnoseTemplate.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvDiagnoseTemplate_FocusedRowChanged);
            this.gvDiagnoseTemplate.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gvDiagnoseTemplate_FocusedColumnChanged);
            this.gvDiagnoseTemplate.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvDiagnoseTemplate_CellValueChanged);
            this.gvDiagnoseTemplate.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.gvDiagnoseTemplate_CustomRowFilter);
            // 
            // gColIdentifier
            // 
            this.gColIdentifier.Caption = "Id";
            this.gColIdentifier.FieldName = "Id";
            this.gColIdentifier.Name = "gColIdentifier";
            this.gColIdentifier.Visible = true;
            this.gColIdentifier.VisibleIndex = 0;
            // 
            // gColName
            // 
            this.gColName.Caption = "Name";
            this.gColName.FieldName = "Name";
            this.gColName.Name = "gColName";
            this.gColName.Visible = true;
            this.gColName.VisibleIndex = 1;
            // 
            // gColAccess
            // 
            this.gColAccess.Caption = "Access";
            this.gColAccess.FieldName = "Access";
            this.gColAccess.Name = "gColAccess";
            this.gColAccess.Visible = true;
            this.gColAccess.VisibleIndex = 2;
            // 
            // gColValueFormatted
            // 
            this.gColValueFormatted.Caption = "Value (Formatted)";
            this.gColValueFormatted.FieldName = "FormattedValue";
            this.gColValueFormatted.Name = "gColValueFormatted";
            this.gColValueFormatted.Visible = true;
            this.gColValueFormatted.VisibleIndex = 3;
            // 
            // gColRawValue
            // 
            this.gColRawValue.Caption = "Raw Value";
            this.gColRawValue.FieldName = "UnformattedValue";
            this.gColRawValue.Name = "gColRawValue";
            this.gColRawValue.Visible = true;
            this.gColRawValue.VisibleIndex = 4;
            // 
            // teSecurityAccessKey
            // 
            this.teSecurityAccessKey.Location = new System.Drawing.Point(113, 52);
            this.teSecurityAccessKey.Name = "teSecurityAccessKey";
            this.teSecurityAccessKey.Properties.Mask.EditMask = "([0-9A-F][0-9A-F]:){15}[0-9A-F][0-9A-F]";
            this.teSecurityAccessKey.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teSecurityAccessKey.Size = new System.Drawing.Size(407, 20);
            this.teSecurityAccessKey.StyleController = this.lcRoot;
            this.teSecurityAccessKey.TabIndex = 16;
            // 
            // lueSecurityAccessLevel
            // 
            this.lueSecurityAccessLevel.Location = new System.Drawing.Point(113, 28);
            this.lueSecurityAccessLevel.Name = "lueSecurityAccessLevel";
            this.lueSecurityAccessLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSecurityAccessLevel.Properties.NullText = "- Select Security Access Level -";
            this.lueSecurityAccessLevel.Size = new System.Drawing.Size(407, 20);
            this.lueSecurityAccessLevel.StyleController = this.lcRoot;
            this.lueSecurityAccessLevel.TabIndex = 15;
            this.lueSecurityAccessLevel.EditValueChanged += new System.EventHandler(this.lueSecurityAccessLevel_EditValueChanged);
            // 
            // lcgRoot
            // 
            this.lcgRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgRoot.GroupBordersVisible = false;
            this.lcgRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.lciBtnReadParameters,
            this.lciBtnReadTemplate,
            this.lciBtnWriteParameters,
            this.lciTeTTTempPath,
            this.lciLueSecurityAccessLevel,
            this.lciTeSecurityAccessKey});
            this.lcgRoot.Name = "Root";
            this.lcgRoot.OptionsItemText.TextToControlDistance = 4;
            this.lcgRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgRoot.Size = new System.Drawing.Size(522, 385);
            this.lcgRoot.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gcDiagnoseTemplate;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(522, 285);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lciBtnReadParameters
            // 
            this.lciBtnReadParameters.Control = this.btnReadParameters;
            this.lciBtnReadParameters.Location = new System.Drawing.Point(0, 359);
            this.lciBtnReadParameters.Name = "lciBtnReadParameters";
            this.lciBtnReadParameters.Size = new System.Drawing.Size(261, 26);
            this.lciBtnReadParameters.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnReadParameters.TextVisible = false;
            // 
            // lciBtnReadTemplate
            // 
            this.lciBtnReadTemplate.Control = this.btnReadTemplate;
            this.lciBtnReadTemplate.Location = new System.Drawing.Point(0, 0);
            this.lciBtnReadTemplate.Name = "lciBtnReadTemplate";
            this.lciBtnReadTemplate.Size = new System.Drawing.Size(261, 26);
            this.lciBtnReadTemplate.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnReadTemplate.TextVisible = false;
            // 
            // lciBtnWriteParameters
            // 
            this.lciBtnWriteParameters.Control = this.btnWriteParameters;
            this.lciBtnWriteParameters.Location = new System.Drawing.Point(261, 359);
            this.lciBtnWriteParameters.Name = "lciBtnWriteParameters";
            this.lciBtnWriteParameters.Size = new System.Drawing.Size(261, 26);
            this.lciBtnWriteParameters.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnWriteParameters.TextVisible = false;
            // 
            // lciTeTTTempPath
            // 
            this.lciTeTTTempPath.Control = this.teTTTempPath;
            this.lciTeTTTempPath.Location = new System.Drawing.Point(261, 0);
            this.lciTeTTTempPath.Name = "lciTeTTTempPath";
            this.lciTeTTTempPath.Size = new System.Drawing.Size(261, 26);
            this.lciTeTTTempPath.Text = "Path:";
            this.lciTeTTTempPath.TextSize = new System.Drawing.Size(107, 13);
            // 
            // lciLueSecurityAccessLevel
            // 
            this.lciLueSecurityAccessLevel.Control = this.lueSecurityAccessLevel;
            this.lciLueSecurityAccessLevel.CustomizationFormText = "Security Access Level:";
            this.lciLueSecurityAccessLevel.Location = new System.Drawing.Point(0, 26);
            this.lciLueSecurityAccessLevel.Name = "lciLueSecurityAccessLevel";
            this.lciLueSecurityAccessLevel.Size = new System.Drawing.Size(522, 24);
            this.lciLueSecurityAccessLevel.Text = "Security Access Level:";
            this.lciLueSecurityAccessLevel.TextSize = new System.Drawing.Size(107, 13);
            // 
            // lciTeSecurityAccessKey
            // 
            this.lciTeSecurityAccessKey.Control = this.teSecurityAccessKey;
            this.lciTeSecurityAccessKey.CustomizationFormText = "Security Access Key:";
            this.lciTeSecurityAccessKey.Location = new System.Drawing.Point(0, 50);
            this.lciTeSecurityAccessKey.Name = "lciTeSecurityAccessKey";
            this.lciTeSecurityAccessKey.Size = new System.Drawing.Size(522, 24);
            this.lciTeSecurityAccessKey.Text = "Security Access Key:";
            this.lciTeSecurityAccessKey.TextSize = new System.Drawing.Size(107, 13);
            // 
            // gColIsActive
            // 
            this.gColIsActive.Caption = "Is Active";
            this.gColIsActive.FieldName = "IsActive";
            this.gColIsActive.Name = "gColIsActive";
            // 
            // XUCDiagnoseTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lcRoot);
            this.Name = "XUCDiagnoseTemplate";
            this.Size = new System.Drawing.Size(522, 385);
            ((System.ComponentModel.ISupportInitialize)(this.lcRoot)).EndInit();
            this.lcRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teTTTempPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDiagnoseTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDiagnoseTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSecurityAccessKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSecurityAccessLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnReadParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnReadTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnWriteParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeTTTempPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLueSecurityAccessLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTeSecurityAccessKey)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        private DevExpress.XtraLayout.LayoutControl lcRoot;
        private DevExpress.XtraLayout.LayoutControlGroup lcgRoot;
        /// <summary>
        /// Bound to the template item list by ShowTemplateItems.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcDiagnoseTemplate;
        /// <summary>
        /// Editing is off by default and is switched on only by the focus handlers, for writable
        /// value cells.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvDiagnoseTemplate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton btnReadParameters;
        private DevExpress.XtraEditors.SimpleButton btnWriteParameters;
        private DevExpress.XtraEditors.SimpleButton btnReadTemplate;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnReadTemplate;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnWriteParameters;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnReadParameters;
        private DevExpress.XtraGrid.Columns.GridColumn gColIdentifier;
        private DevExpress.XtraGrid.Columns.GridColumn gColName;
        private DevExpress.XtraGrid.Columns.GridColumn gColAccess;
        /// <summary>
        /// Its FieldName, FormattedValue, is what the focus and editor handlers compare against to
        /// find the editable cell.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gColValueFormatted;
        private DevExpress.XtraGrid.Columns.GridColumn gColRawValue;
        /// <summary>
        /// Read-only display filled by ShowTTTempPath.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit teTTTempPath;
        private DevExpress.XtraLayout.LayoutControlItem lciTeTTTempPath;
        /// <summary>
        /// Its regex mask takes sixteen colon-separated pairs of uppercase hex digits, for example
        /// 00:1A:...:FF.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit teSecurityAccessKey;
        /// <summary>
        /// Lookup over the level list; a change of its value raises SALevelSelectEvent.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lueSecurityAccessLevel;
        private DevExpress.XtraLayout.LayoutControlItem lciLueSecurityAccessLevel;
        private DevExpress.XtraLayout.LayoutControlItem lciTeSecurityAccessKey;
        /// <summary>
        /// Added to the view but left hidden; it exposes the IsActive field that the row filter
        /// reads.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gColIsActive;
        #endregion Designer

    }
}
