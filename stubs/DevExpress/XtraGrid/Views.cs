// Stand-in for DevExpress.XtraGrid.Views.Base (BaseView, ColumnView) and DevExpress.XtraGrid.Views.Grid
// (GridView): a view shows the rows of its data source (a BindingSource, whose Position follows the
// focused row) in its own DataGridView, sorted by SortInfo with a header row for each group of the
// first GroupCount sorted columns. Row handles: data rows 0..DataRowCount-1 in shown order, group
// rows -1, -2, ..., the new row GridControl.NewItemRowHandle. Edits go through the DataRowView, so they
// reach the bound DataRow at once (a new row joins its table once ValidateRow accepts it); cancelling
// the row rejects its unsaved changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        internal int m_Lock;

        public string Name { get; set; } = "";
        public GridControl GridControl { get; set; }

        /// <summary>True when the view's rows are on screen.</summary>
        public bool IsVisible { get { return GridControl != null && ViewControl.Parent != null && ViewControl.Visible; } }

        internal abstract Control ViewControl { get; }
        public abstract void RefreshData();
        public abstract void CloseEditor();
        public abstract bool UpdateCurrentRow();
        public void Focus() { ViewControl.Focus(); }

        public void BeginInit() { m_Lock++; }
        public void EndInit() { EndUpdate(); }
        public void BeginUpdate() { m_Lock++; }
        public void EndUpdate() { if (m_Lock > 0 && --m_Lock == 0) RefreshData(); }
        public void BeginDataUpdate() { BeginUpdate(); }
        public void EndDataUpdate() { EndUpdate(); }

        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        internal void RaiseGotFocus() { if (GotFocus != null) GotFocus(this, EventArgs.Empty); }
        internal void RaiseLostFocus() { if (LostFocus != null) LostFocus(this, EventArgs.Empty); }
        internal bool RaiseValidatingEditor(BaseContainerValidateEditorEventArgs e) { if (ValidatingEditor != null) ValidatingEditor(this, e); return e.Valid; }
    }

    public class ColumnView : BaseView
    {
        internal sealed class RowInfo
        {
            internal int Handle, ListIndex = -1, Level, Count;
            internal object Item;
            internal object[] Keys;
            internal bool IsGroup;
            internal string Text = "";
        }

        private readonly GridColumnCollection m_Columns;
        private readonly GridColumnSortInfoCollection m_SortInfo;
        private readonly DataGridView m_Grid = new DataGridView();
        private readonly CellEditorHost m_Editor;
        private readonly List<RowInfo> m_Rows = new List<RowInfo>();
        private readonly List<RowInfo> m_DataRows = new List<RowInfo>();
        private readonly Dictionary<GridColumn, string> m_ColumnErrors = new Dictionary<GridColumn, string>();
        private BindingSource m_Source;
        private PropertyDescriptorCollection m_Props;
        private RowInfo m_NewRow;
        private GridColumn m_EditColumn;
        private string m_RowError;
        private int m_GroupCount, m_GroupRowCount, m_Busy;
        private int m_FocusedHandle = GridControl.InvalidRowHandle;
        private bool m_RowModified, m_ColumnsDirty = true, m_Painted;

        public ColumnView()
        {
            m_Columns = new GridColumnCollection(this);
            m_SortInfo = new GridColumnSortInfoCollection(this);
            m_Editor = new CellEditorHost(m_Grid, PostEditorValue);
            m_Editor.Switched += delegate { SyncGrid(); };
            DataGridView g = m_Grid;
            g.Dock = DockStyle.Fill;
            g.AllowUserToAddRows = g.AllowUserToDeleteRows = g.AllowUserToResizeRows = false;
            g.AutoGenerateColumns = false;
            g.ReadOnly = true;
            g.EditMode = DataGridViewEditMode.EditProgrammatically;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.BackgroundColor = SystemColors.Window;
            g.RowHeadersWidth = 28;
            g.ShowCellErrors = g.ShowRowErrors = true;
            g.CurrentCellChanged += Grid_CurrentCellChanged;
            g.CellClick += Grid_CellClick;
            g.CellMouseDown += Grid_CellMouseDown;
            g.KeyDown += Grid_KeyDown;
            g.KeyPress += Grid_KeyPress;
            g.Scroll += delegate { m_Editor.Close(); };
            g.RowPostPaint += Grid_RowPostPaint;
            g.Paint += delegate { if (!m_Painted) { m_Painted = true; SyncGrid(); } };
            g.Enter += delegate { if (GridControl != null) GridControl.SetFocusedView(this); RaiseGotFocus(); };
            g.Leave += delegate { RaiseLostFocus(); };
        }

        #region Properties

        internal override Control ViewControl { get { return m_Grid; } }
        public GridColumnCollection Columns { get { return m_Columns; } }
        public GridColumnSortInfoCollection SortInfo { get { return m_SortInfo; } }
        /// <summary>
        /// ShowButtonMode is only stored in this stub and nothing reads it, so editor buttons look
        /// the same whatever it holds, unlike DevExpress, where it decides when a cell editor's
        /// buttons are shown.
        /// </summary>
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public BaseEdit ActiveEditor { get { return m_Editor.Editor; } }
        public int DataRowCount { get { return m_DataRows.Count; } }

        /// <summary>How many of the first SortInfo columns group the rows.</summary>
        public int GroupCount
        {
            get { return Math.Min(m_GroupCount, m_SortInfo.Count); }
            set { m_GroupCount = Math.Max(0, value); OnColumnsChanged(); }
        }

        /// <summary>Moving the focus first validates and posts the row being left.</summary>
        public int FocusedRowHandle
        {
            get { return m_FocusedHandle; }
            set { if (FindRow(value) != null) FocusRow(value, true); }
        }

        public GridColumn FocusedColumn
        {
            get
            {
                if (m_Grid.CurrentCell != null) return m_Grid.Columns[m_Grid.CurrentCell.ColumnIndex].Tag as GridColumn;
                return m_Grid.ColumnCount > 0 ? m_Grid.Columns[0].Tag as GridColumn : null;
            }
            set
            {
                int c = GridColumnIndex(value), r = DisplayIndex(m_FocusedHandle);
                if (c < 0 || r < 0) return;
                m_Editor.Close();
                m_Busy++;
                try { m_Grid.CurrentCell = m_Grid[c, r]; } catch (InvalidOperationException) { } finally { m_Busy--; }
            }
        }

        /// <summary>The value in the cell editor; setting it opens the editor of the focused cell.</summary>
        public object EditingValue
        {
            get { return m_Editor.Editor == null ? null : m_Editor.Editor.EditValue; }
            set
            {
                if (m_Editor.Editor == null) ShowEditor();
                if (m_Editor.Editor == null) return;
                m_Editor.Editor.IsModified = true;
                m_Editor.Editor.EditValue = value;
            }
        }

        #endregion

        #region Events

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event InitNewRowEventHandler InitNewRow;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event RowObjectEventHandler RowUpdated;
        public event RowAllowEventHandler BeforeLeaveRow;

        #endregion

        #region Hooks of GridView

        internal virtual NewItemRowPosition NewItemRowPlace { get { return NewItemRowPosition.None; } }
        internal virtual bool Editable { get { return true; } }
        internal virtual bool ShowGroupedColumnsCore { get { return false; } }
        internal virtual string NewItemText { get { return ""; } }
        internal virtual void ApplyOptions(DataGridView grid) { }
        internal virtual string CustomDisplayText(int rowHandle, GridColumn column, object value, string text) { return text; }
        internal virtual string GroupSummaryText(int count) { return ""; }
        internal virtual void ShowRowMenu(Point location) { }

        #endregion

        #region Data source and rows

        internal BindingSource DataList { get { return m_Source; } }

        internal void SetDataSource(BindingSource source)
        {
            if (m_Source == source) return;
            if (m_Source != null) { m_Source.ListChanged -= Source_ListChanged; m_Source.PositionChanged -= Source_PositionChanged; }
            m_Editor.Hide();
            m_Source = source;
            m_Props = null;
            m_ColumnsDirty = true;
            m_FocusedHandle = GridControl.InvalidRowHandle;
            if (m_Source != null) { m_Source.ListChanged += Source_ListChanged; m_Source.PositionChanged += Source_PositionChanged; }
            RefreshData();
        }

        /// <summary>Replaces the columns with a visible column for each field of the data source.</summary>
        public void PopulateColumns()
        {
            if (m_Source == null) return;
            m_Lock++;
            try
            {
                m_Columns.Clear();
                foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(m_Source))
                    if (!typeof(System.Collections.IList).IsAssignableFrom(pd.PropertyType))
                        m_Columns.Add(new GridColumn { FieldName = pd.Name, Caption = pd.DisplayName, Visible = true, VisibleIndex = m_Columns.Count });
            }
            finally { m_Lock--; }
            OnColumnsChanged();
        }

        private PropertyDescriptor Prop(string field)
        {
            if (m_Source == null || string.IsNullOrEmpty(field)) return null;
            if (m_Props == null) m_Props = ListBindingHelper.GetListItemProperties(m_Source);
            return m_Props.Find(field, true);
        }

        private object GetValue(object item, string field)
        {
            PropertyDescriptor pd = Prop(field);
            return pd == null || item == null ? null : pd.GetValue(item);
        }

        private static bool IsNew(object item) { return item is DataRowView && ((DataRowView)item).IsNew; }

        private static bool SameItem(object a, object b)
        {
            return a == b || a is DataRowView && b is DataRowView && ((DataRowView)a).Row == ((DataRowView)b).Row;
        }

        private void Source_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType >= ListChangedType.PropertyDescriptorAdded) { m_Props = null; m_ColumnsDirty = true; }
            if (m_Busy > 0) return;
            bool added = e.ListChangedType == ListChangedType.ItemAdded && e.NewIndex >= 0 && e.NewIndex < m_Source.Count && IsNew(m_Source[e.NewIndex]);
            RefreshData();
            if (!added || m_NewRow == null || m_NewRow.Item == null) return;
            m_Editor.Hide();
            SetFocus(GridControl.NewItemRowHandle);
            if (InitNewRow != null) InitNewRow(this, new InitNewRowEventArgs(GridControl.NewItemRowHandle));
        }

        private void Source_PositionChanged(object sender, EventArgs e)
        {
            if (m_Busy > 0 || m_Lock > 0) return;
            int handle = HandleOfListIndex(m_Source.Position);
            if (handle == GridControl.InvalidRowHandle || handle == m_FocusedHandle) return;
            m_Editor.Hide();
            SetFocus(handle);
        }

        /// <summary>Reads the data source again: sorts, groups and shows its rows, keeping the focused one.</summary>
        public override void RefreshData()
        {
            if (m_Lock > 0) return;
            RowInfo old = FindRow(m_FocusedHandle);
            object item = old == null ? null : old.Item;
            int oldHandle = m_FocusedHandle;
            m_Busy++;
            try
            {
                BuildRows();
                if (m_ColumnsDirty) LayoutColumns();
                m_Grid.Rows.Clear();
                if (m_Rows.Count > 0 && m_Grid.ColumnCount > 0)
                {
                    m_Grid.Rows.Add(m_Rows.Count);
                    for (int i = 0; i < m_Rows.Count; i++) FillRow(m_Grid.Rows[i], m_Rows[i]);
                }
            }
            finally { m_Busy--; }
            int handle = item != null ? HandleOfItem(item) : FindRow(oldHandle) != null && oldHandle != GridControl.NewItemRowHandle ? oldHandle : GridControl.InvalidRowHandle;
            if (handle == GridControl.InvalidRowHandle && m_Source != null) handle = HandleOfListIndex(m_Source.Position);
            if (handle == GridControl.InvalidRowHandle && m_DataRows.Count > 0) handle = 0;
            SetFocus(handle);
            if (m_Editor.Editor != null)
            {
                int r = DisplayIndex(m_FocusedHandle), c = GridColumnIndex(m_EditColumn);
                if (r < 0 || c < 0) m_Editor.Hide(); else m_Editor.Place(r, c);
            }
        }

        private void BuildRows()
        {
            m_Rows.Clear(); m_DataRows.Clear(); m_NewRow = null; m_GroupRowCount = 0;
            if (m_Source == null) return;
            List<RowInfo> data = new List<RowInfo>();
            RowInfo added = null;
            int sorts = m_SortInfo.Count, groups = GroupCount;
            for (int i = 0; i < m_Source.Count; i++)
            {
                RowInfo r = new RowInfo { Item = m_Source[i], ListIndex = i, Keys = new object[sorts] };
                for (int k = 0; k < sorts; k++) r.Keys[k] = GetValue(r.Item, m_SortInfo[k].Column.FieldName);
                if (IsNew(r.Item)) added = r; else data.Add(r);
            }
            if (sorts > 0)
                data.Sort(delegate (RowInfo a, RowInfo b)
                {
                    for (int k = 0; k < sorts; k++)
                    {
                        int c = CellEditorHost.Compare(a.Keys[k], b.Keys[k]);
                        if (c != 0) return m_SortInfo[k].SortOrder == ColumnSortOrder.Descending ? -c : c;
                    }
                    return a.ListIndex.CompareTo(b.ListIndex);
                });
            NewItemRowPosition place = NewItemRowPlace;
            if (added != null || place != NewItemRowPosition.None) { m_NewRow = added ?? new RowInfo(); m_NewRow.Handle = GridControl.NewItemRowHandle; }
            if (m_NewRow != null && place == NewItemRowPosition.Top) m_Rows.Add(m_NewRow);
            RowInfo[] open = new RowInfo[groups];
            object[] prev = null;
            foreach (RowInfo r in data)
            {
                int level = groups;
                for (int l = 0; l < groups && level == groups; l++)
                    if (prev == null || CellEditorHost.Compare(r.Keys[l], prev[l]) != 0) level = l;
                for (int l = level; l < groups; l++)
                {
                    GridColumn gc = m_SortInfo[l].Column;
                    // Group rows built here always show their data rows beneath them and can't be
                    // collapsed in this stub, whereas DevExpress creates group rows collapsed
                    // unless AutoExpandAllGroups is set, and lets the user expand or collapse each
                    // one.
                    open[l] = new RowInfo { IsGroup = true, Handle = -(++m_GroupRowCount), Level = l, Text = gc.CaptionText + ": " + CellEditorHost.DisplayText(gc.ColumnEdit, gc.DisplayFormat, r.Keys[l]) };
                    m_Rows.Add(open[l]);
                }
                for (int l = 0; l < groups; l++) open[l].Count++;
                r.Handle = m_DataRows.Count;
                m_DataRows.Add(r);
                m_Rows.Add(r);
                prev = r.Keys;
            }
            if (m_NewRow != null && place != NewItemRowPosition.Top) m_Rows.Add(m_NewRow);
        }

        private void LayoutColumns()
        {
            m_ColumnsDirty = false;
            m_Grid.Rows.Clear();
            m_Grid.Columns.Clear();
            List<GridColumn> shown = new List<GridColumn>();
            foreach (GridColumn c in m_Columns) if (c.Visible && (c.GroupIndex < 0 || ShowGroupedColumnsCore)) shown.Add(c);
            shown.Sort((a, b) => a.SortVisibleIndex != b.SortVisibleIndex ? a.SortVisibleIndex.CompareTo(b.SortVisibleIndex) : m_Columns.IndexOf(a).CompareTo(m_Columns.IndexOf(b)));
            foreach (GridColumn c in shown)
            {
                PropertyDescriptor pd = Prop(c.FieldName);
                DataGridViewColumn dc = CellEditorHost.IsCheck(c.ColumnEdit, pd == null ? null : pd.PropertyType) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                dc.HeaderText = c.CaptionText;
                dc.Width = Math.Max(20, c.Width);
                dc.ToolTipText = c.ToolTip ?? "";
                // Clicking a column header never sorts in this stub, since every column is made
                // not sortable and the order comes only from SortInfo; in DevExpress a header
                // click sorts by that column unless sorting is turned off for it.
                dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                dc.Tag = c;
                m_Grid.Columns.Add(dc);
            }
            ApplyOptions(m_Grid);
        }

        private void FillRow(DataGridViewRow row, RowInfo r)
        {
            row.Tag = r;
            bool focused = r.Handle == m_FocusedHandle;
            IDataErrorInfo info = r.Item as IDataErrorInfo;
            for (int i = 0; i < m_Grid.ColumnCount; i++)
            {
                DataGridViewCell cell = row.Cells[i];
                GridColumn col = (GridColumn)m_Grid.Columns[i].Tag;
                string error;
                cell.ErrorText = focused && m_ColumnErrors.TryGetValue(col, out error) ? error : info != null && Prop(col.FieldName) != null ? info[col.FieldName] ?? "" : "";
                if (r.Item == null) { cell.Value = i == 0 ? (r.IsGroup ? r.Text + GroupSummaryText(r.Count) : NewItemText) : null; continue; }
                object v = GetValue(r.Item, col.FieldName);
                cell.Value = m_Grid.Columns[i] is DataGridViewCheckBoxColumn ? (object)CellEditorHost.IsChecked(col.ColumnEdit, v)
                    : CustomDisplayText(r.Handle, col, v, CellEditorHost.DisplayText(col.ColumnEdit, col.DisplayFormat, v));
            }
            row.ErrorText = focused && m_RowError != null ? m_RowError : info != null ? info.Error ?? "" : "";
            if (r.IsGroup) { row.DefaultCellStyle.BackColor = SystemColors.ControlLight; row.DefaultCellStyle.Font = new Font(m_Grid.Font, FontStyle.Bold); }
            else if (r.Item == null) row.DefaultCellStyle.ForeColor = SystemColors.GrayText;
        }

        private void RefreshRow(int handle)
        {
            int i = DisplayIndex(handle);
            if (i < 0 || i >= m_Grid.RowCount) return;
            m_Busy++;
            try { FillRow(m_Grid.Rows[i], m_Rows[i]); } finally { m_Busy--; }
        }

        private void Grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            RowInfo r = m_Grid.Rows[e.RowIndex].Tag as RowInfo;
            if (r == null || !r.IsGroup) return;
            int x = m_Grid.RowHeadersVisible ? m_Grid.RowHeadersWidth : 0;
            Rectangle rc = new Rectangle(x, e.RowBounds.Y, e.RowBounds.Width - x, e.RowBounds.Height - 1);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, rc);
            rc.X += 4 + 16 * r.Level;
            TextRenderer.DrawText(e.Graphics, r.Text + GroupSummaryText(r.Count), new Font(m_Grid.Font, FontStyle.Bold), rc, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        internal void OnColumnsChanged()
        {
            m_ColumnsDirty = true;
            RefreshData();
        }

        internal int GetGroupIndex(GridColumn column)
        {
            int i = m_SortInfo.IndexOf(column);
            return i < GroupCount ? i : -1;
        }

        /// <summary>Groups by <paramref name="column"/> at level <paramref name="index"/> (-1 ungroups and unsorts it).</summary>
        internal void SetGroupIndex(GridColumn column, int index)
        {
            int groups = GroupCount, i = m_SortInfo.IndexOf(column);
            ColumnSortOrder order = ColumnSortOrder.Ascending;
            m_Lock++;
            try
            {
                if (i >= 0)
                {
                    if (m_SortInfo[i].SortOrder != ColumnSortOrder.None) order = m_SortInfo[i].SortOrder;
                    m_SortInfo.RemoveAt(i);
                    if (i < groups) groups--;
                }
                if (index >= 0) { m_SortInfo.Insert(Math.Min(index, groups), new GridColumnSortInfo(column, order)); groups++; }
                m_GroupCount = groups;
            }
            finally { m_Lock--; }
            OnColumnsChanged();
        }

        #endregion

        #region Row handles

        private RowInfo FindRow(int handle)
        {
            if (handle == GridControl.NewItemRowHandle) return m_NewRow;
            if (handle >= 0) return handle < m_DataRows.Count ? m_DataRows[handle] : null;
            if (handle < 0 && handle >= -m_GroupRowCount) foreach (RowInfo r in m_Rows) if (r.Handle == handle) return r;
            return null;
        }

        private int DisplayIndex(int handle)
        {
            RowInfo r = FindRow(handle);
            return r == null ? -1 : m_Rows.IndexOf(r);
        }

        private int GridColumnIndex(GridColumn column)
        {
            for (int i = 0; column != null && i < m_Grid.ColumnCount; i++) if (m_Grid.Columns[i].Tag == column) return i;
            return -1;
        }

        private int HandleOfItem(object item)
        {
            if (m_NewRow != null && m_NewRow.Item != null && SameItem(m_NewRow.Item, item)) return GridControl.NewItemRowHandle;
            foreach (RowInfo r in m_DataRows) if (SameItem(r.Item, item)) return r.Handle;
            return GridControl.InvalidRowHandle;
        }

        private int HandleOfListIndex(int listIndex)
        {
            if (m_NewRow != null && m_NewRow.Item != null && m_NewRow.ListIndex == listIndex) return GridControl.NewItemRowHandle;
            foreach (RowInfo r in m_DataRows) if (r.ListIndex == listIndex) return r.Handle;
            return GridControl.InvalidRowHandle;
        }

        /// <summary>The handle of the row at <paramref name="listSourceRowIndex"/> in the data source.</summary>
        public int GetRowHandle(int listSourceRowIndex) { return HandleOfListIndex(listSourceRowIndex); }

        public bool IsGroupRow(int rowHandle) { RowInfo r = FindRow(rowHandle); return r != null && r.IsGroup; }

        /// <summary>Group rows are always shown expanded.</summary>
        public void ExpandAllGroups() { }

        public object GetRow(int rowHandle) { RowInfo r = FindRow(rowHandle); return r == null ? null : r.Item; }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }
        public object GetRowCellValue(int rowHandle, string fieldName) { return GetValue(GetRow(rowHandle), fieldName); }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value) { if (column != null) SetCellValue(rowHandle, column, column.FieldName, value); }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetCellValue(rowHandle, m_Columns.ColumnByFieldName(fieldName), fieldName, value); }

        /// <summary>Sets the focused cell's value.</summary>
        public void SetFocusedValue(object value) { SetRowCellValue(m_FocusedHandle, FocusedColumn, value); }

        private void SetCellValue(int handle, GridColumn column, string field, object value)
        {
            object item = GetRow(handle);
            PropertyDescriptor pd = Prop(field);
            if (item == null || pd == null || pd.IsReadOnly) return;
            DataRowView drv = item as DataRowView;
            m_Busy++;
            try
            {
                pd.SetValue(item, CellEditorHost.Coerce(value, pd.PropertyType, drv != null));
                if (drv != null && !drv.IsNew) drv.EndEdit();
            }
            finally { m_Busy--; }
            m_RowModified = true;
            RefreshRow(handle);
            if (column != null && CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(handle, column, value));
        }

        #endregion

        #region Focus, selection, errors

        /// <summary>Focuses a row, after the row being left passes BeforeLeaveRow and ValidateRow when <paramref name="validate"/>.</summary>
        private bool FocusRow(int handle, bool validate)
        {
            if (handle == m_FocusedHandle) { SyncGrid(); return true; }
            RowInfo target = FindRow(handle);
            if (validate && !LeaveRow())
            {
                if (m_Grid.IsHandleCreated) m_Grid.BeginInvoke((MethodInvoker)SyncGrid); else SyncGrid();
                return false;
            }
            if (target != null && target.Item != null) handle = HandleOfItem(target.Item);
            else if (FindRow(handle) == null) return false;
            m_Editor.Hide();
            SetFocus(handle);
            return true;
        }

        private bool LeaveRow()
        {
            RowInfo r = FindRow(m_FocusedHandle);
            if (r == null || r.Item == null) return true;
            RowAllowEventArgs e = new RowAllowEventArgs(m_FocusedHandle, true);
            if (BeforeLeaveRow != null) BeforeLeaveRow(this, e);
            return e.Allow && UpdateCurrentRow();
        }

        private void SetFocus(int handle)
        {
            int prev = m_FocusedHandle;
            m_FocusedHandle = handle;
            if (prev != handle) { m_ColumnErrors.Clear(); m_RowError = null; m_RowModified = false; }
            SyncGrid();
            RowInfo r = FindRow(handle);
            if (r != null && r.Item != null && m_Source != null && m_Source.Position != r.ListIndex)
            {
                m_Busy++;
                try { m_Source.Position = r.ListIndex; } finally { m_Busy--; }
            }
            if (prev == handle) return;
            if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, handle));
            if (GridControl != null) GridControl.RefreshNavigators();
        }

        private void SyncGrid()
        {
            int r = DisplayIndex(m_FocusedHandle);
            m_Busy++;
            try
            {
                if (r < 0 || r >= m_Grid.RowCount) { if (m_Grid.CurrentCell != null) m_Grid.CurrentCell = null; }
                else
                {
                    int c = m_Editor.Editor != null ? m_Editor.Column : m_Grid.CurrentCell != null ? m_Grid.CurrentCell.ColumnIndex : 0;
                    if (m_Grid.CurrentCell == null || m_Grid.CurrentCell.RowIndex != r || m_Grid.CurrentCell.ColumnIndex != c) m_Grid.CurrentCell = m_Grid[c, r];
                }
            }
            catch (InvalidOperationException) { }
            finally { m_Busy--; }
        }

        public void SelectRow(int rowHandle) { int i = DisplayIndex(rowHandle); if (i >= 0 && i < m_Grid.RowCount) m_Grid.Rows[i].Selected = true; }
        public void UnselectRow(int rowHandle) { int i = DisplayIndex(rowHandle); if (i >= 0 && i < m_Grid.RowCount) m_Grid.Rows[i].Selected = false; }
        public void ClearSelection() { m_Grid.ClearSelection(); }

        /// <summary>Shows an error on a cell of the focused row (the row itself when <paramref name="column"/> is null).</summary>
        public void SetColumnError(GridColumn column, string errorText) { SetColumnError(column, errorText, ErrorType.Default); }
        /// <summary>
        /// errorType is ignored in this stub, so every error shows the DataGridView's single error
        /// icon, while DevExpress picks the icon by the ErrorType, such as critical, warning or
        /// information.
        /// </summary>
        public void SetColumnError(GridColumn column, string errorText, ErrorType errorType)
        {
            if (column == null) m_RowError = errorText;
            else if (string.IsNullOrEmpty(errorText)) m_ColumnErrors.Remove(column);
            else m_ColumnErrors[column] = errorText;
            RefreshRow(m_FocusedHandle);
        }

        public void ClearColumnErrors()
        {
            m_ColumnErrors.Clear();
            m_RowError = null;
            RefreshRow(m_FocusedHandle);
        }

        #endregion

        #region Editing

        internal void ShowEditor()
        {
            GridColumn col = FocusedColumn;
            RowInfo r = FindRow(m_FocusedHandle);
            if (!Editable || col == null || col.OptionsColumn.ReadOnly || !col.OptionsColumn.AllowEdit || r == null || r.IsGroup) return;
            if (r.Item == null) { AddNewRow(); r = FindRow(m_FocusedHandle); if (r == null || r.Item == null) return; }
            PropertyDescriptor pd = Prop(col.FieldName);
            int row = DisplayIndex(r.Handle), c = GridColumnIndex(col);
            if (pd == null || pd.IsReadOnly || row < 0 || c < 0) return;
            m_EditColumn = col;
            m_Editor.Show(col.ColumnEdit ?? CellEditorHost.DefaultItem(pd.PropertyType), pd.GetValue(r.Item), row, c);
        }

        public override void CloseEditor() { m_Editor.Close(); }

        private string PostEditorValue(object value)
        {
            GridColumn col = m_EditColumn;
            object item = GetRow(m_FocusedHandle);
            PropertyDescriptor pd = col == null ? null : Prop(col.FieldName);
            if (item == null || pd == null) return null;
            BaseContainerValidateEditorEventArgs e = new BaseContainerValidateEditorEventArgs(value ?? DBNull.Value);
            if (!RaiseValidatingEditor(e)) return string.IsNullOrEmpty(e.ErrorText) ? "Invalid value" : e.ErrorText;
            try
            {
                object v = CellEditorHost.Coerce(e.Value, pd.PropertyType, item is DataRowView);
                if (!Equals(v, pd.GetValue(item))) SetCellValue(m_FocusedHandle, col, col.FieldName, v);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException || ex is NotSupportedException || ex is DataException)
            {
                return ex.Message;
            }
            return null;
        }

        /// <summary>Posts the focused row: ValidateRow, then EndEdit on the row and RowUpdated. False when refused.</summary>
        public override bool UpdateCurrentRow()
        {
            if (!m_Editor.Close()) return false;
            int handle = m_FocusedHandle;
            object item = GetRow(handle);
            DataRowView drv = item as DataRowView;
            if (item == null || !(m_RowModified || drv != null && (drv.IsNew || drv.IsEdit))) return true;
            ValidateRowEventArgs e = new ValidateRowEventArgs(handle, item);
            if (ValidateRow != null) ValidateRow(this, e);
            if (!e.Valid) return InvalidRow(handle, item, e.ErrorText);
            m_Busy++;
            try
            {
                if (drv != null) drv.EndEdit();
                else if (item is IEditableObject) ((IEditableObject)item).EndEdit();
            }
            catch (Exception ex) when (ex is DataException || ex is ArgumentException || ex is InvalidOperationException)
            {
                return InvalidRow(handle, item, ex.Message);
            }
            finally { m_Busy--; }
            m_RowModified = false;
            RefreshData();
            if (RowUpdated != null) RowUpdated(this, new RowObjectEventArgs(handle, item));
            return true;
        }

        /// <summary>Raises InvalidRowException and acts on its ExceptionMode; true only for Ignore (changes dropped).</summary>
        private bool InvalidRow(int handle, object item, string errorText)
        {
            InvalidRowExceptionEventArgs e = new InvalidRowExceptionEventArgs(handle, item, string.IsNullOrEmpty(errorText) ? "Invalid row" : errorText);
            if (InvalidRowException != null) InvalidRowException(this, e);
            switch (e.ExceptionMode)
            {
                case ExceptionMode.Ignore: CancelUpdateCurrentRow(); return true;
                case ExceptionMode.ThrowException: throw new WarningException(e.ErrorText);
                case ExceptionMode.NoAction: return false;
                // The default mode here shows an OK-only message and keeps the row focused with
                // its changes, while DevExpress's DisplayError mode asks whether to correct the
                // value and discards the changes when the user declines.
                default: XtraMessageBox.Show(e.ErrorText, e.WindowCaption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false;
            }
        }

        public void CancelUpdateCurrentRow()
        {
            m_Editor.Hide();
            object item = GetRow(m_FocusedHandle);
            DataRowView drv = item as DataRowView;
            m_Busy++;
            try
            {
                if (drv != null) { if (drv.IsNew || drv.IsEdit) drv.CancelEdit(); else if (drv.Row.RowState == DataRowState.Modified) drv.Row.RejectChanges(); }
                else if (item is IEditableObject) ((IEditableObject)item).CancelEdit();
            }
            finally { m_Busy--; }
            m_RowModified = false;
            m_ColumnErrors.Clear();
            m_RowError = null;
            RefreshData();
        }

        /// <summary>Adds a row to the data source (after posting the focused one); InitNewRow follows.</summary>
        public void AddNewRow()
        {
            if (m_Source == null || !LeaveRow()) return;
            if (GridControl != null) GridControl.SetFocusedView(this);
            m_Source.AddNew();
        }

        /// <summary>Deletes the selected rows (the focused row when none is selected) from the data source.</summary>
        public void DeleteSelectedRows()
        {
            m_Editor.Hide();
            List<object> items = new List<object>();
            foreach (DataGridViewRow row in m_Grid.SelectedRows)
            {
                RowInfo r = row.Tag as RowInfo;
                if (r != null && r.Item != null && !items.Contains(r.Item)) items.Add(r.Item);
            }
            if (items.Count == 0 && GetRow(m_FocusedHandle) != null) items.Add(GetRow(m_FocusedHandle));
            if (items.Count == 0) return;
            m_Busy++;
            try
            {
                foreach (object item in items)
                {
                    DataRowView drv = item as DataRowView;
                    if (drv == null) { m_Source.Remove(item); continue; }
                    if (drv.IsNew || drv.IsEdit) drv.CancelEdit();
                    if (!IsNew(drv) && drv.Row.RowState != DataRowState.Detached) drv.Delete();
                }
            }
            finally { m_Busy--; }
            m_RowModified = false;
            RefreshData();
        }

        #endregion

        #region DataGridView input

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (m_Busy > 0 || m_Editor.Switching || m_Grid.CurrentCell == null) return;
            if (!m_Painted) { if (m_Grid.IsHandleCreated) m_Grid.BeginInvoke((MethodInvoker)SyncGrid); return; }
            RowInfo r = m_Grid.Rows[m_Grid.CurrentCell.RowIndex].Tag as RowInfo;
            if (r != null && r.Handle != m_FocusedHandle) FocusRow(r.Handle, true);
        }

        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= m_Rows.Count || m_Rows[e.RowIndex].Handle != m_FocusedHandle) return;
            ShowEditor();
            CheckEdit check = m_Editor.Editor as CheckEdit;
            if (check != null) check.Checked = !check.Checked;
        }

        private void Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.RowIndex < 0 || e.RowIndex >= m_Rows.Count) return;
            if (!FocusRow(m_Rows[e.RowIndex].Handle, true)) return;
            if (e.ColumnIndex >= 0) FocusedColumn = m_Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (m_Rows[e.RowIndex].Item != null) ShowRowMenu(m_Grid.PointToClient(Control.MousePosition));
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Enter) { ShowEditor(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape) { CancelUpdateCurrentRow(); e.Handled = true; }
            else if (GridControl != null) GridControl.RaiseKeyDown(e);
        }

        private void Grid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar)) return;
            ShowEditor();
            TextEdit text = m_Editor.Editor as TextEdit;
            if (text == null) return;
            text.EditValue = e.KeyChar.ToString();
            text.SelectionStart = 1;
            e.Handled = true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Source != null) { m_Source.ListChanged -= Source_ListChanged; m_Source.PositionChanged -= Source_PositionChanged; m_Source = null; }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool AllowExpandEmptyDetails { get; set; }
        public bool EnableDetailToolTip { get; set; }
        public bool ShowDetailTabs { get; set; } = true;
        public bool SmartDetailExpand { get; set; } = true;
        public DetailExpandButtonMode SmartDetailExpandButtonMode { get; set; }
    }

    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
    }

    public class GridViewAppearances
    {
        private readonly AppearanceObject m_TopNewRow = new AppearanceObject();
        public AppearanceObject TopNewRow { get { return m_TopNewRow; } }
    }

    /// <summary>A ColumnView with grid options, group summaries, a context menu and a detail level.</summary>
    public class GridView : ColumnView
    {
        private readonly GridOptionsView m_OptionsView = new GridOptionsView();
        private readonly GridOptionsBehavior m_OptionsBehavior = new GridOptionsBehavior();
        private readonly GridOptionsSelection m_OptionsSelection = new GridOptionsSelection();
        private readonly GridOptionsDetail m_OptionsDetail = new GridOptionsDetail();
        private readonly GridOptionsNavigation m_OptionsNavigation = new GridOptionsNavigation();
        private readonly GridViewAppearances m_Appearance = new GridViewAppearances();
        private readonly GridGroupSummaryItemCollection m_GroupSummary = new GridGroupSummaryItemCollection();

        /// <summary>The view that lists the focused row's child rows (set by the GridControl from its LevelTree).</summary>
        internal ColumnView m_DetailView;

        public GridOptionsView OptionsView { get { return m_OptionsView; } }
        public GridOptionsBehavior OptionsBehavior { get { return m_OptionsBehavior; } }
        public GridOptionsSelection OptionsSelection { get { return m_OptionsSelection; } }
        public GridOptionsDetail OptionsDetail { get { return m_OptionsDetail; } }
        public GridOptionsNavigation OptionsNavigation { get { return m_OptionsNavigation; } }
        public GridViewAppearances Appearance { get { return m_Appearance; } }
        public GridGroupSummaryItemCollection GroupSummary { get { return m_GroupSummary; } }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public string NewItemRowText { get; set; } = "";

        public event GridMenuEventHandler ShowGridMenu;
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        internal override NewItemRowPosition NewItemRowPlace { get { return m_OptionsView.NewItemRowPosition; } }
        internal override bool Editable { get { return m_OptionsBehavior.Editable; } }
        internal override bool ShowGroupedColumnsCore { get { return m_OptionsView.ShowGroupedColumns; } }
        internal override string NewItemText { get { return NewItemRowText == "" ? "Click here to add a new row" : NewItemRowText; } }

        /// <summary>
        /// In this stub, Editable, NewItemRowPosition and ShowGroupedColumns are read through the
        /// hooks above, and only MultiSelect, ShowIndicator and ColumnAutoWidth reach the
        /// DataGridView here; the other options, such as ShowGroupPanel, ShowAutoFilterRow,
        /// EnableAppearanceEvenRow and the detail and navigation settings, are stored but have no
        /// effect, unlike in DevExpress.
        /// </summary>
        internal override void ApplyOptions(DataGridView grid)
        {
            grid.MultiSelect = m_OptionsSelection.MultiSelect;
            grid.RowHeadersVisible = m_OptionsView.ShowIndicator;
            grid.AutoSizeColumnsMode = m_OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        }

        internal override string CustomDisplayText(int rowHandle, GridColumn column, object value, string text)
        {
            // CustomDrawCell here runs only while cell values are filled in, and only its
            // DisplayText is used; in DevExpress it is raised while painting, with graphics,
            // bounds and appearance, and a handler may draw the cell itself and set Handled.
            if (CustomDrawCell == null) return text;
            RowCellCustomDrawEventArgs e = new RowCellCustomDrawEventArgs(rowHandle, column, value, text);
            CustomDrawCell(this, e);
            return e.DisplayText;
        }

        internal override string GroupSummaryText(int count)
        {
            // Only a Count item in GroupSummary has an effect in this stub, and the item's field
            // and format are ignored; DevExpress also computes Sum, Min, Max, Average and custom
            // summaries and formats each by the item's display format.
            foreach (GridSummaryItem s in m_GroupSummary) if (s.SummaryType == SummaryItemType.Count) return " (Count=" + count + ")";
            return "";
        }

        internal override void ShowRowMenu(Point location)
        {
            GridMenuEventArgs e = new GridMenuEventArgs(GridMenuType.Row, new DevExpress.XtraGrid.Menu.GridViewMenu(this));
            if (ShowGridMenu != null) ShowGridMenu(this, e);
            if (e.Allow && e.Menu != null) e.Menu.ShowAt(ViewControl, location);
        }

        /// <summary>1 when a LevelTree node's relation gives this (master) view's data rows their child rows.</summary>
        public int GetRelationCount(int rowHandle) { return m_DetailView != null && GetRow(rowHandle) != null && !IsGroupRow(rowHandle) ? 1 : 0; }

        /// <summary>Focuses the master row; the detail view then lists its child rows.</summary>
        public void ExpandMasterRow(int rowHandle, int relationIndex)
        {
            // DevExpress opens the master row's detail inside the grid beneath that row, but this
            // stub only focuses the row and leaves the child rows to the separate detail view.
            if (relationIndex < GetRelationCount(rowHandle)) FocusedRowHandle = rowHandle;
        }

        public BaseView GetDetailView(int rowHandle, int relationIndex)
        {
            // One shared detail view is returned, and only for the focused row, whereas DevExpress
            // returns the detail view of each expanded master row, or null when the row isn't
            // expanded.
            return relationIndex < GetRelationCount(rowHandle) && rowHandle == FocusedRowHandle ? m_DetailView : null;
        }
    }
}
