/*
 * Shows a list of records in an editable grid and sends the user's read and write requests to a
 * host through events, while also serving as the host's message-box surface. The host calls
 * LoadUI, which localizes captions and raises LoadEvent with the connection parameters, then hands
 * a list to ShowTPortRecordsList. The grid binds that same list instance. Edits are written
 * straight into those record objects, and the host reads them back through GetTPortRecordsList.
 * The focus handlers turn editing on only for the value cell of a writable record, ShownEditor
 * gives that cell a per-record regex mask, and CellValueChanged and RowStyle mark and color edited
 * rows.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Notify.Contracts;
using TPortParametersFactory.UI.Contracts.Interfaces;
using TPortRecords.UI.Contracts.Interfaces;
using TPortRecords.UI.Contracts.POCOs;
using FormatterService.Contracts.Interfaces;

namespace TPortRecords.UI
{
    /// <summary>
    /// One instance plays three roles: records view, notification sink, and a factory entry gated
    /// by software version.
    /// </summary>
    public class XUCTPortRecords : XtraUserControl, ITPortRecordsUI, INotify, ITPortParametersFactoryEntry
    {

        /// <summary>
        /// Raised only by the read button's click handler.
        /// </summary>
        public event EventHandler ReadRecordsEvent;
        /// <summary>
        /// Raised only by the write button's click handler, with the same null sender and null args
        /// as the read event.
        /// </summary>
        public event EventHandler WriteRecordsEvent;
        /// <summary>
        /// Raised only by LoadUI, carrying the address, port and IPv6 flag passed to it.
        /// </summary>
        public event EventHandler<TPortUIO> LoadEvent;

        /// <summary>
        /// Used only in ShownEditor, to turn a record's Format and Size into the regex mask for the
        /// value editor.
        /// </summary>
        private readonly IFormatterServiceTT _formatterService;
        /// <summary>
        /// InitializeComponent runs before the service is stored, so every child control exists
        /// once construction finishes. The service is not touched until an editor is shown.
        /// </summary>
        public XUCTPortRecords(IFormatterServiceTT formatterService)
        {
            InitializeComponent();
            _formatterService = formatterService;
        }

        #region Interface INotify

        #region Public methods

        /// <summary>
        /// Shows a modal dialog with a single OK button and returns nothing. The form is created
        /// per call and disposed as soon as the dialog closes.
        /// </summary>
        public void Notify(string msg, string msgCaption, NotifyLevel notifyLev)
        {

            // Centered on the parent and owned by this control, so the dialog is modal to the
            // window that holds the grid.
            XtraMessageBoxForm form = new XtraMessageBoxForm() { StartPosition = FormStartPosition.CenterParent };
            XtraMessageBoxArgs args = new XtraMessageBoxArgs()
            {
                Text = msg,
                Caption = msgCaption,
                Buttons = new DialogResult[] { DialogResult.OK },
                Owner = this
            };

            // A notify level other than these three leaves the dialog without an icon.
            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Error);
                    break;
                case NotifyLevel.Warning:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Warning);
                    break;
                case NotifyLevel.Info:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Information);
                    break;
            }
            form.ShowMessageBoxDialog(args);
            form.Dispose();
        }
        /// <summary>
        /// Same dialog as Notify but with OK and Cancel buttons. The caller gets true only when OK
        /// is chosen.
        /// </summary>
        public bool NotifyWithInteraction(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            // Starts false, so every path except an OK result returns false.
            bool notificationResult = false;

            XtraMessageBoxForm form = new XtraMessageBoxForm() { StartPosition = FormStartPosition.CenterParent };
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
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Error);
                    break;
                case NotifyLevel.Warning:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Warning);
                    break;
                case NotifyLevel.Info:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Information);
                    break;
            }

            // Closing the dialog without OK or Cancel, for example with Escape, leaves the result
            // false.
            DialogResult result = form.ShowMessageBoxDialog(args);
            form.Dispose();
            if (result == DialogResult.OK)
            {
                notificationResult = true;
                return notificationResult;
            }
            else if (result == DialogResult.Cancel)
            {
                notificationResult = false;
                return notificationResult;
            }
            return notificationResult;
        }
        /// <summary>
        /// Same pattern with Yes and No buttons. For example, Yes returns true and No returns
        /// false.
        /// </summary>
        public bool NotifyYesNoInteraction(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            bool notificationResult = false;

            XtraMessageBoxForm form = new XtraMessageBoxForm() { StartPosition = FormStartPosition.CenterParent };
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
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Error);
                    break;
                case NotifyLevel.Warning:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Warning);
                    break;
                case NotifyLevel.Info:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Information);
                    break;
            }

            // Any result other than Yes, including the dialog being closed some other way, returns
            // false.
            DialogResult result = form.ShowMessageBoxDialog(args);
            form.Dispose();
            if (result == DialogResult.Yes)
            {
                notificationResult = true;
                return notificationResult;
            }
            else if (result == DialogResult.No)
            {
                notificationResult = false;
                return notificationResult;
            }
            return notificationResult;
        }

        #endregion Public methods  

        #endregion Interface INotify

        #region Interface ITPortParametersFactoryEntry

        #region Public methods

        /// <summary>
        /// Accepts only software versions strictly below 3; for example, 2.9 is accepted and 3.0 is
        /// rejected.
        /// </summary>
        public bool IsImplementationValid(double SoftwareVersion)
        {
            if (SoftwareVersion < 3)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion Public methods

        #endregion Interface ITPortParametersFactoryEntry

        #region Interface ITPortRecordsUI

        #region Public methods

        /// <summary>
        /// Captions are localized before LoadEvent is raised, so the grid and buttons already carry
        /// their translated text when the handler starts filling the control. LoadEvent is invoked
        /// without a null check, so at least one subscriber must be attached first.
        /// </summary>
        public void LoadUI(string IpAddress, int Port, bool useIPv6)
        {
            // The arguments are copied into the load object without checks, so values such as port
            // 0 or an empty address reach the LoadEvent handler unchanged.
            TPortUIO tport = new TPortUIO
            {
                IpAddress = IpAddress,
                Port = Port,
                UseIPv6 = useIPv6,
            };
            setUIChanges();

            // The sender is null, so handlers must take everything from the TPortUIO argument.
            LoadEvent.Invoke(null, tport);
        }
        /// <summary>
        /// Returns this control instance itself, not a wrapper, so the caller places the very
        /// control that raises the events.
        /// </summary>
        public DevExpress.XtraEditors.XtraUserControl GetUserControl()
        {
            return this;
        }
        /// <summary>
        /// Records may arrive from a non-UI thread, so binding and column fitting are marshalled
        /// onto the control's thread. Invoke blocks until the grid has been rebound.
        /// </summary>
        public void ShowTPortRecordsList(List<TPortRecordsUIO> Records)
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                // The list itself becomes the data source, and GetTPortRecordsList hands back that
                // same instance, so edits made in the grid are visible to the caller through it.
                gcTPortRecords.DataSource = Records;
                // Sizes each column to its content after every rebind. ColumnAutoWidth is off in
                // InitializeComponent, so the columns keep these widths instead of stretching to
                // fill the grid.
                gvTPortRecords.BestFitColumns();
            });

            // On the UI thread the delegate runs inline, without marshalling.
            if (InvokeRequired)
            {
                Invoke(method);
            }
            else
            {
                method.Invoke();
            }
        }
        public List<TPortRecordsUIO> GetTPortRecordsList()
        {
            // Returns null if the data source is not a List<TPortRecordsUIO>, including before
            // ShowTPortRecordsList has run.
            return gvTPortRecords.DataSource as List<TPortRecordsUIO>;
        }
        /// <summary>
        /// Both buttons are always switched together; neither can be enabled alone through this
        /// method.
        /// </summary>
        public void ButtonsEnable(bool Enable)
        {
            btnReadRecords.Enabled = Enable;
            btnWriteRecords.Enabled = Enable;
        }
        /// <summary>
        /// Does not rebind or replace the data source, so only changes to objects already in the
        /// bound list show up. A new list has to go through ShowTPortRecordsList.
        /// </summary>
        public void ReloadRecordsList()
        {
            // Wrapping the refresh in BeginUpdate and EndUpdate redraws the grid once after the
            // bound objects change in place, including the row colors.
            gcTPortRecords.BeginUpdate();
            gcTPortRecords.Refresh();
            gcTPortRecords.EndUpdate();
        }

        #endregion Public methods

        #endregion Interface ITPortRecordsUI

        #region Events

        private void btnReadRecords_Click(object sender, EventArgs e)
        {
            // Raised with a null sender and null args; subscribers must not rely on either. Throws
            // if no handler is attached.
            ReadRecordsEvent.Invoke(null, null);
        }

        private void btnWriteRecords_Click(object sender, EventArgs e)
        {
            WriteRecordsEvent.Invoke(null, null);
        }

        /// <summary>
        /// Runs for each row as the grid paints it. An active, unchanged row keeps the default
        /// background.
        /// </summary>
        private void gvTPortRecords_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (sender is DevExpress.XtraGrid.Views.Grid.GridView view)
            {
                if (view.GetRow(e.RowHandle) is TPortRecordsUIO record)
                {
                    if (!record.IsActive)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.LightGray;
                    }

                    if (record.IsValueChanged)
                    {
                        // Runs after the inactive check, so a row that is both inactive and edited
                        // is shown light blue rather than light gray.
                        e.Appearance.BackColor = System.Drawing.Color.LightBlue;
                    }
                }
            }
        }
        private void gvTPortRecords_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            if (sender is DevExpress.XtraGrid.Views.Grid.GridView view)
            {
                // Editing is switched on and off for the whole view on every focus change, because
                // OptionsBehavior.Editable is a view setting and not a per-cell one. Only the
                // FormattedValue column of a record whose Access is not exactly "R" becomes
                // editable; any other Access value, including "RW" or lowercase "r", counts as
                // writable.
                if (e.FocusedColumn.FieldName.Equals(gColValueFormatted.FieldName))
                {
                    // Reads the view's focused row because only the column moved, so the focused
                    // row is still the current one.
                    TPortRecordsUIO currentRecord = view.GetRow(view.FocusedRowHandle) as TPortRecordsUIO;
                    // A null record, for example when no row is focused, leaves the view
                    // read-only. Access must not be null here, since Equals is called on it.
                    if (currentRecord != null &&
                        !currentRecord.Access.Equals("R"))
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
        private void gvTPortRecords_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (sender is DevExpress.XtraGrid.Views.Grid.GridView view)
            {
                // Same rule as in the column handler, applied when the row changes while the value
                // column stays focused. Both handlers are needed: each covers one way the focused
                // cell can move.
                if (view.FocusedColumn.FieldName.Equals(gColValueFormatted.FieldName))
                {
                    // Uses the new row handle from the event args, because the view's focused row
                    // is the row being entered.
                    TPortRecordsUIO currentRecord = view.GetRow(e.FocusedRowHandle) as TPortRecordsUIO;
                    // Same check as in the column handler. For example, a record with Access "W"
                    // makes the value cell editable, and one with "R" keeps it read-only.
                    if (currentRecord != null &&
                        !currentRecord.Access.Equals("R"))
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
        private void gvTPortRecords_ShownEditor(object sender, EventArgs e)
        {
            // The cast result is used without a null check, so this handler relies on being
            // attached only to the grid view, as it is in InitializeComponent.
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            // ActiveEditor may not be a TextEdit, and the focused row may not hold a
            // TPortRecordsUIO; in either case no mask is applied.
            if (view.FocusedColumn.FieldName.Equals(gColValueFormatted.FieldName))
            {
                DevExpress.XtraEditors.TextEdit editor = view.ActiveEditor as TextEdit;

                if (view.GetRow(view.FocusedRowHandle) is TPortRecordsUIO record &&
                    editor != null)
                {
                    // MaskType is set before EditMask, so the mask text is read as a regular
                    // expression.
                    editor.Properties.Mask.MaskType = MaskType.RegEx;
                    // The regex mask comes from the record's Format and Size, so each row gets its
                    // own input rule. The mask is set on the editor that is already shown, because
                    // the grid reuses one editor across rows and a mask set earlier would still
                    // hold the previous row's rule.
                    editor.Properties.Mask.EditMask = _formatterService.GetFormatMask(record.Format, record.Size);
                }
            }
        }
        /// <summary>
        /// Runs after the grid has written the new text into the record's FormattedValue, so the
        /// record already holds the edited value.
        /// </summary>
        private void gvTPortRecords_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (sender is DevExpress.XtraGrid.Views.Grid.GridView view)
            {
                // For example, typing 12 into the value cell sets IsValueChanged to true, and the
                // row turns light blue on the next repaint. Clearing the cell sets it back to
                // false, and the row returns to light gray if inactive or to the default color
                // otherwise.
                if (view.GetRow(e.RowHandle) is TPortRecordsUIO currentRecord)
                {
                    // A cell edited down to an empty or null string clears the changed flag, so
                    // that row is no longer highlighted as edited.
                    if (!string.IsNullOrEmpty(currentRecord.FormattedValue))
                    {
                        currentRecord.IsValueChanged = true;
                    }
                    else
                    {
                        currentRecord.IsValueChanged = false;
                    }
                }
            }
        }

        #endregion Events

        #region Private methods

        /// <summary>
        /// Overwrites the captions set in InitializeComponent, so it must run after it. LoadUI
        /// calls it on every load, so all five strings are read again each time.
        /// </summary>
        private void setUIChanges()
        {
            // The second argument is the fallback text, used when the resource key is not found.
            gColName.Caption = Velnovo.TAS.Language.Resources.GetString("S00580", "Name");
            gColAccess.Caption = Velnovo.TAS.Language.Resources.GetString("S00581", "Zugriff");
            gColValueFormatted.Caption = Velnovo.TAS.Language.Resources.GetString("S00582", "Wert");

            btnReadRecords.Text = Velnovo.TAS.Language.Resources.GetString("S00583", "Lese");
            btnWriteRecords.Text = Velnovo.TAS.Language.Resources.GetString("S00584", "Schreibe");

        }
        /// <summary>
        /// Builds the layout, the grid with three columns, and the two buttons. It wires five grid
        /// handlers and two click handlers. It also starts the view as not editable, with no
        /// adding, deleting, filtering, grouping or menus, so editing is turned on only by the two
        /// focus handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lcRoot = new DevExpress.XtraLayout.LayoutControl();
            this.btnReadRecords = new DevExpress.XtraEditors.SimpleButton();
            this.btnWriteRecords = new DevExpress.XtraEditors.SimpleButton();
            this.gcTPortRecords = new DevExpress.XtraGrid.GridControl();
            this.gvTPortRecords = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColAccess = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColValueFormatted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lcgRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciGcTPortRecords = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnWriteRecords = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnReadRecords = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcRoot)).BeginInit();
            this.lcRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTPortRecords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTPortRecords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGcTPortRecords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnWriteRecords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnReadRecords)).BeginInit();
            this.SuspendLayout();
            // 
            // lcRoot
            // 
            this.lcRoot.Controls.Add(this.btnReadRecords);
            this.lcRoot.Controls.Add(this.btnWriteRecords);
            this.lcRoot.Controls.Add(this.gcTPortRecords);
            this.lcRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcRoot.Location = new System.Drawing.Point(0, 0);
            this.lcRoot.Name = "lcRoot";
            this.lcRoot.Root = this.lcgRoot;
            this.lcRoot.Size = new System.Drawing.Size(489, 330);
            this.lcRoot.TabIndex = 0;
            this.lcRoot.Text = "layoutControl1";
            // 
            // btnReadRecords
            // 
            this.btnReadRecords.Location = new System.Drawing.Point(3, 300);
            this.btnReadRecords.Name = "btnReadRecords";
            this.btnReadRecords.Size = new System.Drawing.Size(238, 27);
            this.btnReadRecords.StyleController = this.lcRoot;
            this.btnReadRecords.TabIndex = 6;
            this.btnReadRecords.Text = "Read records";
            this.btnReadRecords.Click += new System.EventHandler(this.btnReadRecords_Click);
            // 
            // btnWriteRecords
            // 
            this.btnWriteRecords.Location = new System.Drawing.Point(247, 300);
            this.btnWriteRecords.Name = "btnWriteRecords";
            this.btnWriteRecords.Size = new System.Drawing.Size(239, 27);
            this.btnWriteRecords.StyleController = this.lcRoot;
            this.btnWriteRecords.TabIndex = 5;
            this.btnWriteRecords.Text = "Write records";
            this.btnWriteRecords.Click += new System.EventHandler(this.btnWriteRecords_Click);
            // 
            // gcTPortRecords
            // 
            this.gcTPortRecords.Location = new System.Drawing.Point(3, 3);
            this.gcTPortRecords.MainView = this.gvTPortRecords;
            this.gcTPortRecords.Name = "gcTPortRecords";
            this.gcTPortRecords.Size = new System.Drawing.Size(483, 291);
            this.gcTPortRecords.TabIndex = 4;
            this.gcTPortRecords.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTPortRecords});
            // 
            // gvTPortRecords
            // 
            this.gvTPortRecords.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColName,
            this.gColAccess,
            this.gColValueFormatted});
            this.gvTPortRecords.GridControl = this.gcTPortRecords;
            this.gvTPortRecords.Name = "gvTPortRecords";
            this.gvTPortRecords.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvTPortRecords.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvTPortRecords.OptionsBehavior.Editable = false;
            this.gvTPortRecords.OptionsCustomization.AllowFilter = false;
            this.gvTPortRecords.OptionsCustomization.AllowGroup = false;
            this.gvTPortRecords.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvTPortRecords.OptionsFilter.AllowFilterEditor = false;
            this.gvTPortRecords.OptionsFilter.AllowMRUFilterList = false;
            this.gvTPortRecords.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gvTPortRecords.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this.gvTPortRecords.OptionsMenu.EnableColumnMenu = false;
            this.gvTPortRecords.OptionsMenu.EnableFooterMenu = false;
            this.gvTPortRecords.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvTPortRecords.OptionsNavigation.AutoFocusNewRow = true;
            this.gvTPortRecords.OptionsView.ColumnAutoWidth = false;
            this.gvTPortRecords.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvTPortRecords.OptionsView.ShowGroupPanel = false;
            this.gvTPortRecords.ShownEditor += new System.EventHandler(this.gvTPortRecords_ShownEditor);
            this.gvTPortRecords.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvTPortRecords_RowStyle);
            this.gvTPortRecords.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvTPortRecords_FocusedRowChanged);
            this.gvTPortRecords.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gvTPortRecords_FocusedColumnChanged);
            this.gvTPortRecords.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvTPortRecords_CellValueChanged);
            // 
            // gColName
            // 
            this.gColName.Caption = "Name";
            this.gColName.FieldName = "Name";
            this.gColName.Name = "gColName";
            this.gColName.Visible = true;
            this.gColName.VisibleIndex = 0;
            // 
            // gColAccess
            // 
            this.gColAccess.Caption = "Access";
            this.gColAccess.FieldName = "Access";
            this.gColAccess.Name = "gColAccess";
            this.gColAccess.Visible = true;
            this.gColAccess.VisibleIndex = 1;
            // 
            // gColValueFormatted
            // 
            this.gColValueFormatted.Caption = "Value";
            this.gColValueFormatted.FieldName = "FormattedValue";
            this.gColValueFormatted.Name = "gColValueFormatted";
            this.gColValueFormatted.Visible = true;
            this.gColValueFormatted.VisibleIndex = 2;
            // 
            // lcgRoot
            // 
            this.lcgRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgRoot.GroupBordersVisible = false;
            this.lcgRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciGcTPortRecords,
            this.lciBtnWriteRecords,
            this.lciBtnReadRecords});
            this.lcgRoot.Name = "lcgRoot";
            this.lcgRoot.OptionsItemText.TextToControlDistance = 4;
            this.lcgRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgRoot.Size = new System.Drawing.Size(489, 330);
            this.lcgRoot.TextVisible = false;
            // 
            // lciGcTPortRecords
            // 
            this.lciGcTPortRecords.Control = this.gcTPortRecords;
            this.lciGcTPortRecords.Location = new System.Drawing.Point(0, 0);
            this.lciGcTPortRecords.Name = "lciGcTPortRecords";
            this.lciGcTPortRecords.Size = new System.Drawing.Size(489, 297);
            this.lciGcTPortRecords.TextSize = new System.Drawing.Size(0, 0);
            this.lciGcTPortRecords.TextVisible = false;
            // 
            // lciBtnWriteRecords
            // 
            this.lciBtnWriteRecords.Control = this.btnWriteRecords;
            this.lciBtnWriteRecords.Location = new System.Drawing.Point(244, 297);
            this.lciBtnWriteRecords.Name = "lciBtnWriteRecords";
            this.lciBtnWriteRecords.Size = new System.Drawing.Size(245, 33);
            this.lciBtnWriteRecords.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnWriteRecords.TextVisible = false;
            // 
            // lciBtnReadRecords
            // 
            this.lciBtnReadRecords.Control = this.btnReadRecords;
            this.lciBtnReadRecords.Location = new System.Drawing.Point(0, 297);
            this.lciBtnReadRecords.Name = "lciBtnReadRecords";
            this.lciBtnReadRecords.Size = new System.Drawing.Size(244, 33);
            this.lciBtnReadRecords.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnReadRecords.TextVisible = false;
            // 
            // XUCTPortRecords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lcRoot);
            this.Name = "XUCTPortRecords";
            this.Size = new System.Drawing.Size(489, 330);
            ((System.ComponentModel.ISupportInitialize)(this.lcRoot)).EndInit();
            this.lcRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTPortRecords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTPortRecords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGcTPortRecords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnWriteRecords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnReadRecords)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Private methods

        #region Privates

        #region Private fields
        #endregion Private fields

        #region Private methods
        /// <summary>
        /// Only the components container is disposed here; the child controls are released by the
        /// base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Private methods
        #endregion Privates

        #region UI elements
        /// <summary>
        /// Root layout: the grid fills the top part, and the two buttons share the bottom row, read
        /// on the left and write on the right.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl lcRoot;
        private DevExpress.XtraLayout.LayoutControlGroup lcgRoot;
        private DevExpress.XtraGrid.GridControl gcTPortRecords;
        /// <summary>
        /// The view whose Editable flag the focus handlers toggle. Its events drive masking, change
        /// tracking and row coloring.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvTPortRecords;
        private DevExpress.XtraLayout.LayoutControlItem lciGcTPortRecords;
        private DevExpress.XtraGrid.Columns.GridColumn gColName;
        private DevExpress.XtraGrid.Columns.GridColumn gColAccess;
        /// <summary>
        /// Bound to FormattedValue. Its FieldName is the value the focus and editor handlers
        /// compare against, so changing it changes which column can be edited and masked.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gColValueFormatted;
        private SimpleButton btnReadRecords;
        private SimpleButton btnWriteRecords;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnWriteRecords;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnReadRecords;
        #endregion UI elements

        /// <summary>
        /// Stays null, since InitializeComponent creates no container, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
