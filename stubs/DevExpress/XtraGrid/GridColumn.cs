// Stand-in for DevExpress.XtraGrid.Columns: GridColumn (a field of the view's data source shown as a
// DataGridView column; Group/UnGroup move it into the view's grouped sort), its collection, options
// and sort info.
using System.Collections.ObjectModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool ReadOnly { get; set; }
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
    }

    public class GridColumn
    {
        internal ColumnView m_View;
        private readonly FormatInfo m_DisplayFormat = new FormatInfo();
        private readonly OptionsColumn m_OptionsColumn = new OptionsColumn();
        private string m_Caption = "";
        private string m_FieldName = "";
        private bool m_Visible;
        private int m_VisibleIndex = -1;
        private int m_Width = 75;

        public string Name { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public FormatInfo DisplayFormat { get { return m_DisplayFormat; } }
        public OptionsColumn OptionsColumn { get { return m_OptionsColumn; } }
        public ColumnView View { get { return m_View; } }
        public string Caption { get { return m_Caption; } set { m_Caption = value ?? ""; Changed(); } }
        public string FieldName { get { return m_FieldName; } set { m_FieldName = value ?? ""; Changed(); } }
        public int Width { get { return m_Width; } set { m_Width = value; Changed(); } }

        /// <summary>Showing a column without a VisibleIndex puts it after the others.</summary>
        public bool Visible
        {
            get { return m_Visible; }
            // A column shown this way then reads VisibleIndex 1000, unlike DevExpress, which
            // reports its actual position among the visible columns.
            set { m_Visible = value; if (value && m_VisibleIndex < 0) m_VisibleIndex = 1000; Changed(); }
        }

        public int VisibleIndex
        {
            get { return m_Visible ? m_VisibleIndex : -1; }
            set { m_VisibleIndex = value; m_Visible = value >= 0; Changed(); }
        }

        /// <summary>The level at which the view groups its rows by this column; -1 when not grouped.</summary>
        public int GroupIndex
        {
            get { return m_View == null ? -1 : m_View.GetGroupIndex(this); }
            set { if (m_View != null) m_View.SetGroupIndex(this, value); }
        }

        public void Group() { if (m_View != null && GroupIndex < 0) m_View.SetGroupIndex(this, m_View.GroupCount); }
        public void UnGroup() { GroupIndex = -1; }

        internal string CaptionText { get { return m_Caption != "" ? m_Caption : m_FieldName; } }
        internal int SortVisibleIndex { get { return m_VisibleIndex; } }

        private void Changed() { if (m_View != null) m_View.OnColumnsChanged(); }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView m_View;
        internal GridColumnCollection(ColumnView view) { m_View = view; }

        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }

        /// <summary>The column bound to <paramref name="fieldName"/>.</summary>
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in this) if (string.Equals(c.FieldName, fieldName, System.StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.m_View = m_View;
            base.InsertItem(index, item);
            m_View.OnColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn c in this) c.m_View = null;
            base.ClearItems();
            m_View.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].m_View = null;
            base.RemoveItem(index);
            m_View.OnColumnsChanged();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    /// <summary>The sorted columns of a view; the first GroupCount of them are grouped.</summary>
    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        private readonly ColumnView m_View;
        internal GridColumnSortInfoCollection(ColumnView view) { m_View = view; }

        public void AddRange(GridColumnSortInfo[] infos) { foreach (GridColumnSortInfo i in infos) Add(i); }

        internal int IndexOf(GridColumn column)
        {
            for (int i = 0; i < Count; i++) if (this[i].Column == column) return i;
            return -1;
        }

        protected override void InsertItem(int index, GridColumnSortInfo item) { base.InsertItem(index, item); m_View.OnColumnsChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); m_View.OnColumnsChanged(); }
    }
}
