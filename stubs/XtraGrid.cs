// Stand-in for DevExpress XtraGrid (not served): a GridControl over a Windows Forms DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;

namespace DevExpress.Data { public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None } }

namespace DevExpress.Utils
{
    public class AppearanceObject { public Color BackColor { get; set; } public Color ForeColor { get; set; } }
}

namespace DevExpress.XtraGrid.Columns { public class GridColumn { } }

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        internal readonly SummaryItemType SummaryType;
        internal readonly string FieldName, DisplayFormat;
        internal readonly GridColumn ShowInColumn;
        internal readonly object Tag;

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInColumn, string displayFormat)
            : this(summaryType, fieldName, showInColumn, displayFormat, null) { }

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInColumn, string displayFormat, object tag)
        {
            SummaryType = summaryType; FieldName = fieldName; ShowInColumn = showInColumn; DisplayFormat = displayFormat; Tag = tag;
        }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInColumn, string displayFormat)
            : base(summaryType, fieldName, showInColumn, displayFormat) { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInColumn, string displayFormat, object tag)
            : base(summaryType, fieldName, showInColumn, displayFormat, tag) { }
    }

    public class ControlNavigator { public Padding Margin { get; set; } }

    public class GridControl : UserControl, ISupportInitialize
    {
        // Own BindingContext: rows are bound even before the control sits on a form (e.g. for export).
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = true,
            BindingContext = new BindingContext()
        };
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleCenter, Visible = false };
        object dataSource;
        BaseView mainView;

        public GridControl()
        {
            Controls.Add(Grid);
            Controls.Add(caption); // added last, so docked first: sits above the grid
            caption.Font = new Font(caption.Font, FontStyle.Bold);
            Grid.DataBindingComplete += (s, e) => HideMapped();
            Grid.RowPrePaint += (s, e) => (mainView as GridView)?.OnRowPrePaint(e.RowIndex);
            Grid.CellFormatting += (s, e) => (mainView as GridView)?.OnCellFormatting(e);
            // A row-header click selects its row without moving CurrentRow; the focused row follows it.
            Grid.MouseDown += (s, e) =>
            {
                DataGridView.HitTestInfo hit = Grid.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.RowHeader)
                    Grid.CurrentCell = Grid.Rows[hit.RowIndex].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            };
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Grid.DataSource = null; Grid.DataSource = value; HideMapped(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                var view = value as GridView;
                if (view != null && view.GridControl != this) view.GridControl = this;
                SyncCaption();
                Grid.Invalidate();
            }
        }

        public void BeginInit() { }
        public void EndInit() { SyncCaption(); }

        internal void SyncCaption()
        {
            var view = mainView as GridView;
            caption.Text = view?.ViewCaption;
            caption.Visible = view != null && view.OptionsView.ShowViewCaption;
        }

        // Columns mapped as Hidden in the DataTable are neither shown nor exported.
        internal void HideMapped()
        {
            DataTable table = dataSource as DataTable ?? (dataSource as DataView)?.Table;
            if (table == null) return;
            foreach (DataGridViewColumn col in Grid.Columns)
            {
                DataColumn dc = string.IsNullOrEmpty(col.DataPropertyName) ? null : table.Columns[col.DataPropertyName];
                if (dc != null && dc.ColumnMapping == MappingType.Hidden) col.Visible = false;
            }
        }

        /// <summary>
        /// Writes only visible columns' header text and raw values, with numbers as doubles and
        /// everything else as text. XtraGrid's export can also carry the grid's formatting and
        /// summaries.
        /// </summary>
        public void ExportToXls(string path)
        {
            var book = new HSSFWorkbook();
            var sheet = book.CreateSheet("Sheet1");
            var cols = Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var header = sheet.CreateRow(0);
            for (int i = 0; i < cols.Count; i++) header.CreateCell(i).SetCellValue(cols[i].HeaderText);
            int r = 1;
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if (row.IsNewRow || !row.Visible) continue;
                var xr = sheet.CreateRow(r++);
                for (int i = 0; i < cols.Count; i++)
                {
                    object v = row.Cells[cols[i].Index].Value;
                    if (v == null || v is DBNull) continue;
                    if (v is int || v is long || v is double || v is decimal || v is float || v is short || v is byte)
                        xr.CreateCell(i).SetCellValue(Convert.ToDouble(v));
                    else
                        xr.CreateCell(i).SetCellValue(v.ToString());
                }
            }
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write)) book.Write(fs);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        internal RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        internal RowCellStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        public bool AutoSelectAllInEditor { get; set; } = true;
        /// <summary>
        /// Editable is stored but ignored in this stub, because the DataGridView is always
        /// read-only; XtraGrid lets users edit cells when Editable is true.
        /// </summary>
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool FocusLeaveOnTab { get; set; }
        public bool SummariesIgnoreNullValues { get; set; }
    }
    public class GridOptionsDetail { public bool EnableDetailToolTip { get; set; } }
    public class GridOptionsFilter
    {
        public bool ShowAllTableValuesInFilterPopup { get; set; }
        public bool UseNewCustomFilterDialog { get; set; }
    }
    public class OptionsColumnLayout
    {
        public bool AddNewColumns { get; set; } = true;
        public bool RemoveOldColumns { get; set; } = true;
        public bool StoreAllOptions { get; set; }
    }
    public class GridOptionsLayout { public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout(); }
    public class GridOptionsView
    {
        internal Action Changed;
        bool showViewCaption;
        /// <summary>
        /// Of these view options only ShowViewCaption has any effect in this stub. In XtraGrid,
        /// ShowFooter, ShowAutoFilterRow, ColumnAutoWidth and the rest change what the grid draws.
        /// </summary>
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowChildrenInGroupPanel { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowViewCaption { get { return showViewCaption; } set { showViewCaption = value; Changed?.Invoke(); } }
    }

    public class GridView : BaseView
    {
        GridControl control;
        string viewCaption;

        public GridView() { OptionsView.Changed = () => control?.SyncCaption(); }

        // Linking works in either order: view.GridControl = c, or c.MainView = view.
        public GridControl GridControl
        {
            get { return control; }
            set { control = value; if (value != null && value.MainView != this) value.MainView = this; }
        }

        public string Name { get; set; }
        public string ViewCaption { get { return viewCaption; } set { viewCaption = value; control?.SyncCaption(); } }
        /// <summary>
        /// Group summary items are only stored in this stub, never computed or drawn, unlike
        /// XtraGrid, which shows them in group rows.
        /// </summary>
        public List<GridSummaryItem> GroupSummary { get; } = new List<GridSummaryItem>();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsLayout OptionsLayout { get; } = new GridOptionsLayout();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;

        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;

        DataGridView Grid => control?.Grid;

        internal void OnRowPrePaint(int index)
        {
            if (RowStyle == null || index < 0 || index >= Grid.Rows.Count) return;
            var e = new RowStyleEventArgs(index);
            RowStyle(this, e);
            // Only assign on change: each assignment invalidates the row and would repaint forever.
            DataGridViewCellStyle st = Grid.Rows[index].DefaultCellStyle;
            if (st.BackColor != e.Appearance.BackColor) st.BackColor = e.Appearance.BackColor;
            if (st.ForeColor != e.Appearance.ForeColor) st.ForeColor = e.Appearance.ForeColor;
        }

        internal void OnCellFormatting(DataGridViewCellFormattingEventArgs f)
        {
            if (RowCellStyle == null || f.RowIndex < 0) return;
            var e = new RowCellStyleEventArgs(f.RowIndex);
            RowCellStyle(this, e);
            if (!e.Appearance.BackColor.IsEmpty) f.CellStyle.BackColor = e.Appearance.BackColor;
            if (!e.Appearance.ForeColor.IsEmpty) f.CellStyle.ForeColor = e.Appearance.ForeColor;
        }

        /// <summary>
        /// With no current row this stub gives -1, where XtraGrid gives
        /// GridControl.InvalidRowHandle.
        /// </summary>
        public int FocusedRowHandle => Grid?.CurrentRow?.Index ?? -1;

        public object GetFocusedRow()
        {
            int h = FocusedRowHandle;
            return h < 0 ? null : Grid.Rows[h].DataBoundItem;
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            object item = GetFocusedRow();
            if (item == null) return null;
            var drv = item as DataRowView;
            if (drv != null) return drv.Row.Table.Columns.Contains(fieldName) ? drv.Row[fieldName] : null;
            return TypeDescriptor.GetProperties(item)[fieldName]?.GetValue(item);
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            if (Grid == null || rowHandle < 0 || rowHandle >= Grid.Rows.Count) return -1;
            object item = Grid.Rows[rowHandle].DataBoundItem;
            var drv = item as DataRowView;
            if (drv != null) return drv.Row.Table.Rows.IndexOf(drv.Row);
            return (control.DataSource as IList)?.IndexOf(item) ?? -1;
        }

        public void RefreshData()
        {
            if (Grid?.DataSource == null) return;
            (Grid.BindingContext?[Grid.DataSource] as CurrencyManager)?.Refresh();
            control.HideMapped();
            Grid.Invalidate();
        }
    }
}
