// Stand-in for DevExpress.XtraVerticalGrid.Rows: the rows of a VGridControl. An EditorRow shows one
// field (Properties.FieldName) of the focused record with its RowEdit editor; a CategoryRow is a
// caption over its ChildRows.
using System.Collections.ObjectModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        private readonly FormatInfo m_Format = new FormatInfo();
        private string m_Caption = "";
        internal RowProperties(BaseRow row) { Row = row; }

        public BaseRow Row { get; private set; }
        public string FieldName { get; set; } = "";
        public RepositoryItem RowEdit { get; set; }
        public bool ReadOnly { get; set; }
        public FormatInfo Format { get { return m_Format; } }
        public string Caption { get { return m_Caption; } set { m_Caption = value ?? ""; Row.Changed(); } }
    }

    public abstract class BaseRow
    {
        private readonly VGridRows m_ChildRows;
        private readonly RowProperties m_Properties;
        private bool m_Visible = true;
        private bool m_Expanded = true;
        internal VGridRows m_Owner;

        protected BaseRow()
        {
            m_ChildRows = new VGridRows(this);
            m_Properties = new RowProperties(this);
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Height is kept but never applied to the shown line in this stub, unlike DevExpress,
        /// which sizes the row by it.
        /// </summary>
        public int Height { get; set; } = -1;
        public RowProperties Properties { get { return m_Properties; } }
        public VGridRows ChildRows { get { return m_ChildRows; } }
        public bool Visible { get { return m_Visible; } set { m_Visible = value; Changed(); } }
        public bool Expanded { get { return m_Expanded; } set { m_Expanded = value; Changed(); } }

        internal VGridControl Grid { get { return m_Owner == null ? null : m_Owner.Grid; } }
        internal void Changed() { if (Grid != null) Grid.OnRowsChanged(); }
    }

    public class EditorRow : BaseRow
    {
        public EditorRow() { }
        public EditorRow(string fieldName) { Properties.FieldName = fieldName; }
    }

    public class CategoryRow : BaseRow
    {
        public CategoryRow() { }
        public CategoryRow(string caption) { Properties.Caption = caption; }
    }

    /// <summary>The rows of a VGridControl or the child rows of a row.</summary>
    public class VGridRows : Collection<BaseRow>
    {
        private readonly BaseRow m_Parent;
        private readonly VGridControl m_Grid;
        internal VGridRows(VGridControl grid) { m_Grid = grid; }
        internal VGridRows(BaseRow parent) { m_Parent = parent; }

        internal VGridControl Grid { get { return m_Grid ?? m_Parent.Grid; } }

        public void AddRange(BaseRow[] rows) { foreach (BaseRow r in rows) Add(r); }

        /// <summary>The row bound to <paramref name="fieldName"/>, searching child rows when <paramref name="recursive"/>.</summary>
        public BaseRow GetRowByFieldName(string fieldName, bool recursive)
        {
            foreach (BaseRow r in this)
            {
                if (r is EditorRow && string.Equals(r.Properties.FieldName, fieldName, System.StringComparison.OrdinalIgnoreCase)) return r;
                BaseRow child = recursive ? r.ChildRows.GetRowByFieldName(fieldName, true) : null;
                if (child != null) return child;
            }
            return null;
        }

        public BaseRow GetRowByFieldName(string fieldName) { return GetRowByFieldName(fieldName, false); }

        protected override void InsertItem(int index, BaseRow item)
        {
            item.m_Owner = this;
            base.InsertItem(index, item);
            if (Grid != null) Grid.OnRowsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].m_Owner = null;
            base.RemoveItem(index);
            if (Grid != null) Grid.OnRowsChanged();
        }
    }
}
