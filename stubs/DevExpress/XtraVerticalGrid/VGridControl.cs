// Stand-in for DevExpress.XtraVerticalGrid.VGridControl: the focused record of the DataSource (a
// BindingSource is used as is, so FocusedRecord is its Position) shown as a DataGridView with one
// line per row (caption, value); a row's RowEdit editor opens over its value cell and posts into the
// record. UpdateFocusedRecord raises ValidateRecord for a changed record and commits it (EndEdit: a new
// record joins its table) only when valid; InitNewRecord follows an AddNew on the binding.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>
    /// Edits reach the record through PostEditorValue, which raises ValidatingEditor, coerces the
    /// value and calls SetCellValue; RefreshValues then rewrites every value cell and refreshes any
    /// attached navigators. A nonzero m_Busy counter marks changes the control makes itself, so
    /// grid and binding events raised during them are ignored. OnRowsChanged rebuilds the shown
    /// rows, and it does nothing while BeginInit calls outnumber EndInit calls; EndInit always
    /// calls it again.
    /// </summary>
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedRecord, ShowOnlyInEditor }
    public enum TreeButtonStyle { Default, ExplorerBar, TreeView }

    public class VGridOptionsBehavior
    {
        /// <summary>
        /// RecordsMouseWheel is only stored in this stub; DevExpress uses it to let the mouse wheel
        /// move between records.
        /// </summary>
        public bool RecordsMouseWheel { get; set; }
        public bool Editable { get; set; } = true;
    }

    public class VGridAppearanceCollection
    {
        /// <summary>
        /// These appearances are only stored in this stub and never applied to the cells;
        /// DevExpress paints the focused record and disabled values with them.
        /// </summary>
        private readonly AppearanceObject m_FocusedRecord = new AppearanceObject();
        private readonly AppearanceObject m_DisabledRecordValue = new AppearanceObject();
        public AppearanceObject FocusedRecord { get { return m_FocusedRecord; } }
        public AppearanceObject DisabledRecordValue { get { return m_DisabledRecordValue; } }
    }

    public class VGridControl : Control, ISupportInitialize, INavigatableControl
    {
        private readonly DataGridView m_Grid = new DataGridView();
        private readonly VGridRows m_Rows;
        private readonly RepositoryItemCollection m_RepositoryItems = new RepositoryItemCollection();
        private readonly VGridOptionsBehavior m_OptionsBehavior = new VGridOptionsBehavior();
        private readonly VGridAppearanceCollection m_Appearance = new VGridAppearanceCollection();
        private readonly CellEditorHost m_Editor;
        private readonly List<BaseRow> m_Shown = new List<BaseRow>();
        private readonly Dictionary<BaseRow, string> m_Errors = new Dictionary<BaseRow, string>();
        private readonly List<INavigatorOwner> m_Navigators = new List<INavigatorOwner>();
        private object m_DataSource;
        private string m_DataMember = "";
        private BindingSource m_Source;
        private PropertyDescriptorCollection m_Props;
        private BaseRow m_FocusedRow, m_EditRow;
        private int m_Record = -1, m_Init, m_Busy;
        private bool m_Modified, m_Painted;

        public VGridControl()
        {
            m_Rows = new VGridRows(this);
            m_Editor = new CellEditorHost(m_Grid, PostEditorValue);
            m_Editor.Switched += delegate { SelectRow(m_FocusedRow); };
            DataGridView g = m_Grid;
            g.Dock = DockStyle.Fill;
            g.AllowUserToAddRows = g.AllowUserToDeleteRows = g.AllowUserToResizeRows = false;
            g.ReadOnly = true;
            g.EditMode = DataGridViewEditMode.EditProgrammatically;
            g.MultiSelect = false;
            g.RowHeadersVisible = g.ColumnHeadersVisible = false;
            g.BackgroundColor = SystemColors.Window;
            g.ShowCellErrors = true;
            g.Columns.Add(new DataGridViewTextBoxColumn { Width = 100, SortMode = DataGridViewColumnSortMode.NotSortable });
            g.Columns.Add(new DataGridViewTextBoxColumn { AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, SortMode = DataGridViewColumnSortMode.NotSortable });
            g.Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;
            g.CurrentCellChanged += Grid_CurrentCellChanged;
            g.CellClick += Grid_CellClick;
            g.KeyDown += Grid_KeyDown;
            g.KeyPress += Grid_KeyPress;
            g.Scroll += delegate { m_Editor.Close(); };
            g.Paint += delegate { if (!m_Painted) { m_Painted = true; SelectRow(m_FocusedRow); } };
            Controls.Add(g);
            Size = new Size(300, 200);
        }

        #region Properties and events

        public object DataSource { get { return m_DataSource; } set { m_DataSource = value; Bind(); } }
        public string DataMember { get { return m_DataMember; } set { m_DataMember = value ?? ""; Bind(); } }
        public VGridRows Rows { get { return m_Rows; } }
        public RepositoryItemCollection RepositoryItems { get { return m_RepositoryItems; } }
        public VGridOptionsBehavior OptionsBehavior { get { return m_OptionsBehavior; } }
        public VGridAppearanceCollection Appearance { get { return m_Appearance; } }
        /// <summary>
        /// RecordWidth is only stored in this stub, and the value column fills the remaining width;
        /// DevExpress sizes each record column by it.
        /// </summary>
        public int RecordWidth { get; set; } = 100;
        public int RowHeaderWidth { get { return m_Grid.Columns[0].Width; } set { m_Grid.Columns[0].Width = Math.Max(20, value); } }
        /// <summary>
        /// ShowButtonMode and TreeButtonStyle are only stored in this stub and change nothing on
        /// screen; DevExpress uses them to choose when editor buttons show and how expand buttons
        /// are drawn.
        /// </summary>
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public TreeButtonStyle TreeButtonStyle { get; set; }
        public BaseEdit ActiveEditor { get { return m_Editor.Editor; } }

        /// <summary>The index of the shown record in the binding (its Position); -1 when there is none.</summary>
        public int FocusedRecord
        {
            get { return m_Source == null || m_Source.Count == 0 ? -1 : m_Source.Position; }
            set
            {
                if (m_Source == null || value < 0 || value >= m_Source.Count || value == m_Source.Position || !m_Editor.Close()) return;
                m_Source.Position = value;
            }
        }

        /// <summary>Moving to another row first posts the value being edited.</summary>
        public BaseRow FocusedRow
        {
            get { return m_FocusedRow; }
            set
            {
                if (value == m_FocusedRow || !m_Editor.Close()) return;
                SetFocusedRow(value);
                SelectRow(value);
            }
        }

        /// <summary>The value in the cell editor; setting it opens the editor of the focused row.</summary>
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

        public event Events.FocusedRowChangedEventHandler FocusedRowChanged;
        public event IndexChangedEventHandler FocusedRecordChanged;
        public event RecordIndexEventHandler InitNewRecord;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event ValidateRecordEventHandler ValidateRecord;
        public event InvalidRecordExceptionEventHandler InvalidRecordException;
        public event EventHandler ShownEditor;
        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;

        public void BeginInit() { m_Init++; }
        public void EndInit() { if (m_Init > 0) m_Init--; OnRowsChanged(); }

        #endregion

        #region Records

        private void Bind()
        {
            if (m_Source != null) { m_Source.ListChanged -= Source_ListChanged; m_Source.PositionChanged -= Source_PositionChanged; }
            m_Editor.Hide();
            m_Source = m_DataSource == null ? null : m_DataSource is BindingSource && m_DataMember == "" ? (BindingSource)m_DataSource : new BindingSource(m_DataSource, m_DataMember);
            m_Props = null;
            if (m_Source != null) { m_Source.ListChanged += Source_ListChanged; m_Source.PositionChanged += Source_PositionChanged; }
            m_Record = FocusedRecord;
            OnRowsChanged();
        }

        private PropertyDescriptor Prop(BaseRow row)
        {
            if (m_Source == null || row == null || string.IsNullOrEmpty(row.Properties.FieldName)) return null;
            if (m_Props == null) m_Props = ListBindingHelper.GetListItemProperties(m_Source);
            return m_Props.Find(row.Properties.FieldName, true);
        }

        private void Source_ListChanged(object sender, ListChangedEventArgs e)
        {
            bool reset = e.ListChangedType == ListChangedType.Reset || e.ListChangedType >= ListChangedType.PropertyDescriptorAdded;
            if (reset) m_Props = null;
            if (m_Busy > 0) return;
            if (reset) { OnRowsChanged(); return; }
            if (e.ListChangedType == ListChangedType.ItemAdded && e.NewIndex >= 0 && e.NewIndex < m_Source.Count
                && m_Source[e.NewIndex] is DataRowView && ((DataRowView)m_Source[e.NewIndex]).IsNew)
            {
                m_Editor.Hide();
                if (InitNewRecord != null) InitNewRecord(this, new RecordIndexEventArgs(e.NewIndex));
                if (m_Source.Position != e.NewIndex) m_Source.Position = e.NewIndex;
            }
            RefreshValues();
        }

        private void Source_PositionChanged(object sender, EventArgs e)
        {
            m_Editor.Hide();
            int old = m_Record;
            m_Record = FocusedRecord;
            m_Errors.Clear();
            m_Modified = false;
            RefreshValues();
            if (old != m_Record && FocusedRecordChanged != null) FocusedRecordChanged(this, new IndexChangedEventArgs(m_Record, old));
        }

        public object GetRecordObject(int recordIndex)
        {
            return m_Source != null && recordIndex >= 0 && recordIndex < m_Source.Count ? m_Source[recordIndex] : null;
        }

        public object GetCellValue(BaseRow row, int recordIndex)
        {
            object item = GetRecordObject(recordIndex);
            PropertyDescriptor pd = Prop(row);
            return item == null || pd == null ? null : pd.GetValue(item);
        }

        /// <summary>Sets a field of a record.</summary>
        public void SetCellValue(BaseRow row, int recordIndex, object value)
        {
            object item = GetRecordObject(recordIndex);
            PropertyDescriptor pd = Prop(row);
            if (item == null || pd == null || pd.IsReadOnly) return;
            DataRowView drv = item as DataRowView;
            m_Busy++;
            try
            {
                pd.SetValue(item, CellEditorHost.Coerce(value, pd.PropertyType, drv != null));
                if (drv != null && !drv.IsNew) drv.EndEdit();
            }
            finally { m_Busy--; }
            if (recordIndex != FocusedRecord) return;
            m_Modified = true;
            RefreshValues();
        }

        public BaseRow GetRowByFieldName(string fieldName) { return m_Rows.GetRowByFieldName(fieldName, true); }

        public void SetRowError(RowProperties props, string errorText)
        {
            if (props == null) return;
            if (string.IsNullOrEmpty(errorText)) m_Errors.Remove(props.Row); else m_Errors[props.Row] = errorText;
            RefreshValues();
        }

        /// <summary>Posts the editor and commits the focused record; a changed record must pass ValidateRecord first.</summary>
        public bool UpdateFocusedRecord()
        {
            if (!m_Editor.Close()) return false;
            int rec = FocusedRecord;
            if (rec < 0) return true;
            DataRowView drv = m_Source[rec] as DataRowView;
            bool changed = m_Modified || drv != null && (drv.IsNew || drv.IsEdit || drv.Row.RowState == DataRowState.Added || drv.Row.RowState == DataRowState.Modified);
            if (!changed) return true;
            ValidateRecordEventArgs e = new ValidateRecordEventArgs(rec);
            if (ValidateRecord != null) ValidateRecord(this, e);
            if (!e.Valid) return InvalidRecord(rec, e.ErrorText);
            m_Busy++;
            try { EndEdit(m_Source[rec], true); }
            catch (Exception ex) when (ex is DataException || ex is ArgumentException || ex is InvalidOperationException) { return InvalidRecord(rec, ex.Message); }
            finally { m_Busy--; }
            m_Errors.Clear();
            m_Modified = false;
            RefreshValues();
            return true;
        }

        private static void EndEdit(object record, bool commit)
        {
            IEditableObject edit = record as IEditableObject;
            DataRowView drv = record as DataRowView;
            if (edit != null && commit) edit.EndEdit(); else if (edit != null) edit.CancelEdit();
            if (!commit && drv != null && !drv.IsNew && drv.Row.RowState == DataRowState.Modified) drv.Row.RejectChanges();
        }

        /// <summary>Raises InvalidRecordException and acts on its ExceptionMode; true only for Ignore (changes dropped).</summary>
        private bool InvalidRecord(int recordIndex, string errorText)
        {
            InvalidRecordExceptionEventArgs e = new InvalidRecordExceptionEventArgs(recordIndex, string.IsNullOrEmpty(errorText) ? "Invalid record" : errorText);
            if (InvalidRecordException != null) InvalidRecordException(this, e);
            switch (e.ExceptionMode)
            {
                case ExceptionMode.Ignore: CancelRecord(); return true;
                case ExceptionMode.ThrowException: throw new WarningException(e.ErrorText);
                case ExceptionMode.NoAction: return false;
                default: XtraMessageBox.Show(e.ErrorText, e.WindowCaption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false;
            }
        }

        private void CancelRecord()
        {
            m_Editor.Hide();
            m_Busy++;
            try { if (FocusedRecord >= 0) EndEdit(m_Source[FocusedRecord], false); } finally { m_Busy--; }
            m_Errors.Clear();
            m_Modified = false;
            RefreshValues();
        }

        /// <summary>Removes the record from the binding (a new one is dropped, a stored one marked deleted).</summary>
        public void DeleteRecord(int recordIndex)
        {
            DataRowView drv = GetRecordObject(recordIndex) as DataRowView;
            if (GetRecordObject(recordIndex) == null) return;
            m_Editor.Hide();
            m_Errors.Clear();
            m_Modified = false;
            if (drv != null && (drv.IsNew || drv.IsEdit)) drv.CancelEdit();
            if (drv == null || !drv.IsNew && drv.Row.RowState != DataRowState.Detached) m_Source.RemoveAt(recordIndex);
            RefreshValues();
        }

        #endregion

        #region Rows and values

        internal void OnRowsChanged()
        {
            if (m_Init > 0) return;
            m_Editor.Hide();
            List<int> levels = new List<int>();
            m_Shown.Clear();
            AddShown(m_Rows, 0, levels);
            m_Busy++;
            try
            {
                m_Grid.Rows.Clear();
                if (m_Shown.Count > 0) m_Grid.Rows.Add(m_Shown.Count);
                for (int i = 0; i < m_Shown.Count; i++)
                {
                    BaseRow r = m_Shown[i];
                    DataGridViewRow gr = m_Grid.Rows[i];
                    gr.Tag = r;
                    gr.Cells[0].Value = new string(' ', 4 * levels[i]) + (r.Properties.Caption != "" ? r.Properties.Caption : r.Properties.FieldName);
                    if (r is CategoryRow) { gr.DefaultCellStyle.BackColor = SystemColors.ControlLight; gr.DefaultCellStyle.Font = new Font(m_Grid.Font, FontStyle.Bold); }
                    else if (CellEditorHost.IsCheck(r.Properties.RowEdit, Prop(r) == null ? null : Prop(r).PropertyType)) gr.Cells[1] = new DataGridViewCheckBoxCell();
                }
            }
            finally { m_Busy--; }
            if (!m_Shown.Contains(m_FocusedRow)) SetFocusedRow(m_Shown.Find(r => r is EditorRow));
            SelectRow(m_FocusedRow);
            RefreshValues();
        }

        private void AddShown(VGridRows rows, int level, List<int> levels)
        {
            foreach (BaseRow r in rows)
            {
                if (!r.Visible) continue;
                m_Shown.Add(r);
                levels.Add(level);
                if (r.Expanded) AddShown(r.ChildRows, level + 1, levels);
            }
        }

        private void RefreshValues()
        {
            int rec = FocusedRecord;
            m_Busy++;
            try
            {
                for (int i = 0; i < m_Shown.Count && i < m_Grid.RowCount; i++)
                {
                    BaseRow r = m_Shown[i];
                    DataGridViewCell cell = m_Grid.Rows[i].Cells[1];
                    string error;
                    cell.ErrorText = m_Errors.TryGetValue(r, out error) ? error : "";
                    if (!(r is EditorRow) || Prop(r) == null) { cell.Value = null; continue; }
                    object v = GetCellValue(r, rec);
                    if (cell is DataGridViewCheckBoxCell) { cell.Value = CellEditorHost.IsChecked(r.Properties.RowEdit, v); continue; }
                    string text = rec < 0 ? "" : CellEditorHost.DisplayText(r.Properties.RowEdit, r.Properties.Format, v);
                    if (rec >= 0 && CustomDrawRowValueCell != null)
                    {
                        CustomDrawRowValueCellEventArgs e = new CustomDrawRowValueCellEventArgs(r, rec, v, text);
                        CustomDrawRowValueCell(this, e);
                        text = e.CellText;
                    }
                    cell.Value = text;
                }
            }
            finally { m_Busy--; }
            foreach (INavigatorOwner n in m_Navigators) n.RefreshButtons();
        }

        private void SetFocusedRow(BaseRow row)
        {
            BaseRow old = m_FocusedRow;
            m_FocusedRow = row;
            if (old != row && FocusedRowChanged != null) FocusedRowChanged(this, new Events.FocusedRowChangedEventArgs(row, old));
        }

        private void SelectRow(BaseRow row)
        {
            int i = m_Shown.IndexOf(row);
            if (i < 0 || i >= m_Grid.RowCount) return;
            m_Busy++;
            try { m_Grid.CurrentCell = m_Grid[1, i]; } catch (InvalidOperationException) { } finally { m_Busy--; }
        }

        #endregion

        #region Editing

        internal void ShowEditor()
        {
            BaseRow r = m_FocusedRow;
            int rec = FocusedRecord, i = m_Shown.IndexOf(r);
            PropertyDescriptor pd = Prop(r);
            if (!(r is EditorRow) || r.Properties.ReadOnly || !m_OptionsBehavior.Editable || rec < 0 || pd == null || pd.IsReadOnly || i < 0) return;
            m_EditRow = r;
            m_Editor.Show(r.Properties.RowEdit ?? CellEditorHost.DefaultItem(pd.PropertyType), pd.GetValue(m_Source[rec]), i, 1);
            if (ShownEditor != null) ShownEditor(this, EventArgs.Empty);
        }

        public void CloseEditor() { m_Editor.Close(); }
        public bool PostEditor() { return m_Editor.Post(); }

        private string PostEditorValue(object value)
        {
            int rec = FocusedRecord;
            PropertyDescriptor pd = Prop(m_EditRow);
            if (pd == null || rec < 0) return null;
            BaseContainerValidateEditorEventArgs e = new BaseContainerValidateEditorEventArgs(value ?? DBNull.Value);
            if (ValidatingEditor != null) ValidatingEditor(this, e);
            if (!e.Valid) return string.IsNullOrEmpty(e.ErrorText) ? "Invalid value" : e.ErrorText;
            try
            {
                object item = m_Source[rec];
                object v = CellEditorHost.Coerce(e.Value, pd.PropertyType, item is DataRowView);
                if (!Equals(v, pd.GetValue(item))) SetCellValue(m_EditRow, rec, v);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException || ex is NotSupportedException || ex is DataException)
            {
                return ex.Message;
            }
            return null;
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (m_Busy > 0 || m_Editor.Switching || m_Grid.CurrentCell == null || m_Grid.CurrentCell.RowIndex >= m_Shown.Count) return;
            BaseRow r = m_Shown[m_Grid.CurrentCell.RowIndex];
            if (r == m_FocusedRow) return;
            if (!m_Painted) { if (IsHandleCreated) BeginInvoke((MethodInvoker)delegate { SelectRow(m_FocusedRow); }); return; }
            if (m_Editor.Close()) { SetFocusedRow(r); return; }
            MethodInvoker back = delegate { SelectRow(m_FocusedRow); };
            if (IsHandleCreated) BeginInvoke(back); else back();
        }

        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= m_Shown.Count || m_Shown[e.RowIndex] != m_FocusedRow) return;
            ShowEditor();
            CheckEdit check = m_Editor.Editor as CheckEdit;
            if (check != null) check.Checked = !check.Checked;
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Enter) { ShowEditor(); e.Handled = true; }
            else OnKeyDown(e);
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

        #region INavigatableControl

        void INavigatableControl.AddNavigator(INavigatorOwner owner) { if (!m_Navigators.Contains(owner)) m_Navigators.Add(owner); }
        void INavigatableControl.RemoveNavigator(INavigatorOwner owner) { m_Navigators.Remove(owner); }
        int INavigatableControl.Position { get { return FocusedRecord; } }
        int INavigatableControl.RecordCount { get { return m_Source == null ? 0 : m_Source.Count; } }

        bool INavigatableControl.IsActionEnabled(NavigatorButtonType type)
        {
            if (m_Source == null) return false;
            int position = FocusedRecord, count = m_Source.Count;
            switch (type)
            {
                case NavigatorButtonType.First: case NavigatorButtonType.Prev: case NavigatorButtonType.PrevPage: return position > 0;
                case NavigatorButtonType.Next: case NavigatorButtonType.Last: case NavigatorButtonType.NextPage: return position < count - 1;
                case NavigatorButtonType.Append: return true;
                default: return count > 0;
            }
        }

        void INavigatableControl.DoAction(NavigatorButtonType type)
        {
            int position = FocusedRecord, last = m_Source.Count - 1;
            switch (type)
            {
                case NavigatorButtonType.First: FocusedRecord = 0; break;
                case NavigatorButtonType.Prev: FocusedRecord = position - 1; break;
                case NavigatorButtonType.PrevPage: FocusedRecord = Math.Max(0, position - 10); break;
                case NavigatorButtonType.Next: FocusedRecord = position + 1; break;
                case NavigatorButtonType.NextPage: FocusedRecord = Math.Min(last, position + 10); break;
                case NavigatorButtonType.Last: FocusedRecord = last; break;
                case NavigatorButtonType.Append: if (UpdateFocusedRecord()) m_Source.AddNew(); break;
                case NavigatorButtonType.Remove: DeleteRecord(position); break;
                case NavigatorButtonType.Edit: ShowEditor(); break;
                case NavigatorButtonType.EndEdit: UpdateFocusedRecord(); break;
                case NavigatorButtonType.CancelEdit: CancelRecord(); break;
            }
        }

        #endregion
    }
}
