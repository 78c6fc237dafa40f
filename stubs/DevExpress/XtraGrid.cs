// Stands in for DevExpress WinForms (XtraGrid): a GridControl hosting a DataGridView, bound to a
// List<T> or a DataTable through a BindingSource. Row handles are the DataGridView's row indexes
// (rows a CustomRowFilter handler hides are left out); the view raises its events from the
// DataGridView's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AutoGenerateColumns = false,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            BackgroundColor = SystemColors.Window,
            BindingContext = new BindingContext(),
        };
        internal readonly BindingSource Source = new BindingSource();
        object dataSource;
        BaseView mainView;
        int updates;

        public GridControl() { Controls.Add(Grid); }

        public object DataSource { get => dataSource; set { dataSource = value; RefreshDataSource(); } }
        public BaseView MainView { get => mainView; set { mainView = value; ((ColumnView)value).GridControl = this; } }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public object MenuManager { get; set; }

        public void BeginUpdate() => updates++;

        public void EndUpdate()
        {
            if (--updates == 0)
                RefreshDataSource();
        }

        /// <summary>Reads the data source again, e.g. after its items were changed in place.</summary>
        public void RefreshDataSource() => (MainView as ColumnView)?.Reload();

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The grid has no record navigator; its settings are only kept.</summary>
    public class GridControlNavigator
    {
        public string Name { get; set; }
        public Padding Margin { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        internal readonly DataGridViewColumn Column = new DataGridViewTextBoxColumn() { Visible = false };
        int visibleIndex = -1;

        public GridColumn() { Column.Tag = this; }

        public string Caption { get => Column.HeaderText; set => Column.HeaderText = value; }
        public string FieldName { get => Column.DataPropertyName; set => Column.DataPropertyName = value; }
        public string Name { get => Column.Name; set => Column.Name = value; }
        public bool Visible { get => Column.Visible; set => Column.Visible = value; }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; Column.Visible = value >= 0; } }
        /// <summary>
        /// DataGridView refuses a MinimumWidth below 2, so smaller values are raised to 2.
        /// </summary>
        public int MinWidth { get => Column.MinimumWidth; set => Column.MinimumWidth = Math.Max(2, value); }
        public int Width { get => Column.Width; set => Column.Width = value; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName] => Find(column => column.FieldName == fieldName);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ColumnView : BaseView
    {
        const int InvalidRowHandle = int.MinValue;
        GridControl gridControl;
        int focusedRow = InvalidRowHandle;
        GridColumn focusedColumn;
        bool binding;
        TextEdit editor;
        DataGridViewCell editedCell;

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event RowFilterEventHandler CustomRowFilter;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowStyleEventHandler RowStyle;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EventHandler ShownEditor;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;

        DataGridView Grid => gridControl.Grid;

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value)
                    return;
                gridControl = value;
                DataGridView grid = value.Grid;
                grid.CurrentCellChanged += (s, e) =>
                {
                    CloseEditor(true);
                    FocusChanged();
                };
                grid.CellFormatting += OnCellFormatting;
                grid.CellBeginEdit += (s, e) =>
                {
                    e.Cancel = true;
                    if (OptionsBehavior.Editable)
                        ShowEditor(grid[e.ColumnIndex, e.RowIndex]);
                };
                grid.CellValueChanged += (s, e) =>
                {
                    if (e.RowIndex >= 0)
                        CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex));
                };
                // Every change is reported as Refresh with the invalid row handle, so a handler
                // cannot tell which row was added or removed. DevExpress passes Add or Remove and
                // the row handle when a single row changes.
                grid.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, InvalidRowHandle));
                grid.Click += (s, e) => Click?.Invoke(this, e);
                grid.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
                grid.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
            }
        }

        public object DataSource => gridControl?.DataSource;
        public Control ActiveEditor { get; private set; }
        public int RowCount => Grid.Rows.Count;

        public int FocusedRowHandle
        {
            get => Grid.CurrentCell?.RowIndex ?? InvalidRowHandle;
            set
            {
                int column = Grid.CurrentCell?.ColumnIndex ?? Grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible)?.Index ?? -1;
                if (value >= 0 && value < RowCount && Grid.Rows[value].Visible && column >= 0)
                    Grid.CurrentCell = Grid[column, value];
            }
        }

        public GridColumn FocusedColumn
            => ColumnAt(Grid.CurrentCell?.ColumnIndex ?? -1) ?? Columns.FirstOrDefault(c => c.Visible) ?? Columns.FirstOrDefault() ?? new GridColumn();

        /// <summary>The list item, or the DataRowView for a DataTable; null for no row.</summary>
        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount ? Grid.Rows[rowHandle].DataBoundItem : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public object GetRowCellValue(int rowHandle, GridColumn column) => Field(GetRow(rowHandle), column.FieldName);
        public object GetListSourceRowCellValue(int listSourceRow, string fieldName)
            => Field(((IList)ListBindingHelper.GetList(gridControl.DataSource))[listSourceRow], fieldName);
        /// <summary>
        /// DevExpress maps a data source index through sorting and filtering to a row handle. Here
        /// the index comes back unchanged, even when CustomRowFilter has left rows out.
        /// </summary>
        public int GetRowHandle(int dataSourceIndex) => dataSourceIndex;
        public int[] GetSelectedRows() => Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        public void SelectRow(int rowHandle) => SetSelected(rowHandle, true);
        public void UnselectRow(int rowHandle) => SetSelected(rowHandle, false);
        public void ClearSelection() => Grid.ClearSelection();

        /// <summary>Makes each shown column as wide as its caption and its widest value.</summary>
        public void BestFitColumns()
        {
            foreach (GridColumn column in Columns.Where(c => c.Visible))
                column.Width = 20 + Enumerable.Range(0, RowCount).Select(row => GetRowCellValue(row, column)?.ToString())
                    .Append(column.Caption).Max(text => TextRenderer.MeasureText(text ?? "", Grid.Font).Width);
        }

        void SetSelected(int rowHandle, bool selected)
        {
            if (rowHandle >= 0 && rowHandle < RowCount)
                Grid.Rows[rowHandle].Selected = selected;
        }

        /// <summary>
        /// Opens the view's own text editor over the cell. Enter and leaving the editor keep the
        /// text when the editor's mask matches it (Enter does nothing otherwise); Escape drops it.
        /// </summary>
        void ShowEditor(DataGridViewCell cell)
        {
            if (editor == null)
            {
                editor = new TextEdit { BorderStyle = BorderStyle.None, Visible = false };
                editor.PreviewKeyDown += (s, e) => e.IsInputKey |= e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape;
                editor.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter && editor.Properties.Matches(editor.Text))
                        CloseEditor(e.KeyCode == Keys.Enter);
                };
                editor.Leave += (s, e) => CloseEditor(true);
                Grid.Controls.Add(editor);
            }
            editedCell = cell;
            editor.Text = cell.FormattedValue as string;
            editor.Bounds = Grid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true);
            ActiveEditor = editor;
            editor.Visible = true;
            editor.Focus();
            editor.SelectAll();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        void CloseEditor(bool save)
        {
            if (ActiveEditor == null)
                return;
            ActiveEditor = null;
            editor.Visible = false;
            if (save && editor.Properties.Matches(editor.Text) && editor.Text != editedCell.FormattedValue as string)
                editedCell.Value = editor.Text;
            Grid.Focus();
        }

        static object Field(object row, string name) => row == null ? null : TypeDescriptor.GetProperties(row)[name]?.GetValue(row);

        GridColumn ColumnAt(int index) => index >= 0 && index < Grid.Columns.Count ? Grid.Columns[index].Tag as GridColumn : null;

        /// <summary>
        /// Binds the grid to the GridControl's data source, or reads it again. With no columns yet,
        /// there is one for each field of the data source.
        /// </summary>
        internal void Reload()
        {
            object data = gridControl.DataSource;
            binding = true;
            if (Columns.Count == 0 && data != null)
                foreach (PropertyDescriptor field in ListBindingHelper.GetListItemProperties(data))
                    Columns.Add(new GridColumn { FieldName = field.Name, Caption = field.Name, VisibleIndex = Columns.Count });
            foreach (GridColumn column in Columns.Where(c => c.Column.DataGridView == null).OrderBy(c => c.VisibleIndex))
                Grid.Columns.Add(column.Column);
            int index = 0;
            foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                column.Column.DisplayIndex = index++;
            Grid.MultiSelect = OptionsSelection.MultiSelect;
            Grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;

            object shown = Filter(data);
            if (gridControl.Source.DataSource == shown)
                gridControl.Source.ResetBindings(false);
            else
            {
                // Mono's grid moves to the old list position after a rebind, also past the end of a shorter list.
                if (gridControl.Source.Position >= ((ListBindingHelper.GetList(shown) as IList)?.Count ?? 0))
                    gridControl.Source.DataSource = null;
                gridControl.Source.DataSource = shown;
            }
            // Mono's grid maps its columns to the fields when it is bound, so only once there is data.
            if (Grid.DataSource == null)
                Grid.DataSource = gridControl.Source;
            if (Grid.CurrentCell == null)
                FocusedRowHandle = Grid.Rows.GetFirstRow(DataGridViewElementStates.Visible);
            binding = false;
            FocusChanged();
        }

        /// <summary>
        /// A List&lt;T&gt; without the rows a CustomRowFilter handler marks as not visible; the
        /// data source itself when there is no such handler.
        /// </summary>
        object Filter(object data)
        {
            // A DataTable is not an IList, so with a DataTable as data source every row is shown
            // and CustomRowFilter handlers are never called. DevExpress raises the event for any
            // data source.
            if (CustomRowFilter == null || !(data is IList list))
                return data;
            var shown = (IList)Activator.CreateInstance(data.GetType());
            for (int i = 0; i < list.Count; i++)
            {
                var e = new RowFilterEventArgs(i);
                CustomRowFilter(this, e);
                if (!e.Handled || e.Visible)
                    shown.Add(list[i]);
            }
            return shown;
        }

        void FocusChanged()
        {
            if (binding)
                return;
            int row = FocusedRowHandle;
            GridColumn column = ColumnAt(Grid.CurrentCell?.ColumnIndex ?? -1);
            if (row != focusedRow)
            {
                focusedRow = row;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(row));
            }
            if (column != null && column != focusedColumn)
            {
                focusedColumn = column;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(column));
            }
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            var row = new RowStyleEventArgs(e.RowIndex);
            RowStyle?.Invoke(this, row);
            var cell = new RowCellCustomDrawEventArgs(ColumnAt(e.ColumnIndex), e.Value);
            CustomDrawCell?.Invoke(this, cell);
            // Only BackColor is taken from the appearances, and the cell's wins over the row's.
            // Fore color and font are ignored, and a CustomDrawCell handler cannot paint the cell
            // itself, as DevExpress allows.
            Color back = cell.Appearance.BackColor.IsEmpty ? row.Appearance.BackColor : cell.Appearance.BackColor;
            if (!back.IsEmpty)
                e.CellStyle.BackColor = back;
        }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn focusedColumn) { FocusedColumn = focusedColumn; }
        public GridColumn FocusedColumn { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);
    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow) { ListSourceRow = listSourceRow; }
        public int ListSourceRow { get; }
        public bool Visible { get; set; } = true;
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GridColumn column, object cellValue)
        {
            Column = column;
            CellValue = cellValue;
        }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { CellFocus, RowFocus }

    public class GridView : ColumnView
    {
        /// <summary>
        /// DetailHeight and FocusRectStyle are only stored and take no effect on the DataGridView.
        /// </summary>
        public int DetailHeight { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>The grid shows no menus of its own, so the event is never raised.</summary>
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public class PopupMenuShowingEventArgs : EventArgs { }

    public class GridOptionsBehavior
    {
        /// <summary>
        /// Only Editable is read, when a cell edit starts. The grid never lets the user add or
        /// delete rows, whatever AllowAddRows and AllowDeleteRows hold, and the editor always
        /// selects all of its text.
        /// </summary>
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool Editable { get; set; } = true;
    }

    /// <summary>
    /// These options, like those of GridOptionsFilter, GridOptionsMenu and GridOptionsNavigation,
    /// are only stored. The DataGridView has no grouping, filter popups or column menus for them to
    /// govern.
    /// </summary>
    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; } = true;
        public bool ShowAllTableValuesInCheckedFilterPopup { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
        public bool AutoMoveRowFocus { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
    }
}

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewColumnMenu
    {
        readonly GridView view;

        public GridViewColumnMenu(GridView view) { this.view = view; }

        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();

        /// <summary>Opens the menu at a point in the grid's coordinates.</summary>
        public void Show(Point point)
        {
            var menu = new ContextMenuStrip();
            foreach (DXMenuItem item in Items)
                menu.Items.Add(item.Caption, null, (s, e) => item.OnClick());
            menu.Show(view.GridControl.Grid, point);
        }
    }
}
