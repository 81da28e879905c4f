// Stand-in for DevExpress.XtraGrid.GridControl and its level tree, view collection, group summary
// items and embedded navigator: the control shows its MainView's DataGridView over the DataSource
// (a BindingSource is used as is, so its Position is the focused row) and, below it, the first
// LevelTree node's view over the DataSet relation of that node, listing the focused row's children.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        private readonly GridLevelNodeCollection m_Nodes;
        public GridLevelNode() { m_Nodes = new GridLevelNodeCollection(this); }
        internal GridControl m_Grid;
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; } = "";
        public GridLevelNodeCollection Nodes { get { return m_Nodes; } }
        internal GridControl Grid { get { return m_Grid; } }
    }

    public class GridLevelTree : GridLevelNode
    {
        internal GridLevelTree(GridControl grid) { m_Grid = grid; }
    }

    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        private readonly GridLevelNode m_Owner;
        internal GridLevelNodeCollection(GridLevelNode owner) { m_Owner = owner; }
        public void AddRange(GridLevelNode[] nodes) { foreach (GridLevelNode n in nodes) Add(n); }
        protected override void InsertItem(int index, GridLevelNode item)
        {
            base.InsertItem(index, item);
            if (m_Owner.Grid != null) m_Owner.Grid.UpdateViews();
        }
    }

    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
        protected override void InsertItem(int index, BaseView item) { if (!Contains(item)) base.InsertItem(index, item); }
    }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (GridSummaryItem i in items) Add(i); }
    }

    /// <summary>The navigator at the bottom of a GridControl; it acts on the focused view.</summary>
    public class GridControlNavigator : NavigatorBase
    {
        private readonly INavigatableControl m_Grid;
        internal GridControlNavigator(GridControl grid) { m_Grid = grid; }
        protected override bool IsActionEnabled(NavigatorButtonType type) { return m_Grid.IsActionEnabled(type); }
        protected override void DoAction(NavigatorButtonType type) { m_Grid.DoAction(type); }
        protected override int CurrentPosition { get { return m_Grid.Position; } }
        protected override int CurrentCount { get { return m_Grid.RecordCount; } }
    }

    public class GridControl : Control, ISupportInitialize, INavigatableControl
    {
        /// <summary>The handle of no row.</summary>
        public const int InvalidRowHandle = int.MinValue;
        /// <summary>The handle of the row being added.</summary>
        public const int NewItemRowHandle = int.MinValue + 1;

        private readonly ViewCollection m_Views = new ViewCollection();
        private readonly GridLevelTree m_LevelTree;
        private readonly RepositoryItemCollection m_RepositoryItems = new RepositoryItemCollection();
        private readonly GridControlNavigator m_Navigator;
        private readonly List<INavigatorOwner> m_Navigators = new List<INavigatorOwner>();
        /// <summary>
        /// The child rows of the master's current row are shown in this panel, docked below the
        /// main view, using the view of the first level node that has a ColumnView template and a
        /// relation the data source has; DevExpress instead opens detail views inside the master
        /// rows, one under each expanded row.
        /// </summary>
        private readonly Panel m_DetailPanel = new Panel { Dock = DockStyle.Bottom, Height = 180, Visible = false };
        private readonly Splitter m_Splitter = new Splitter { Dock = DockStyle.Bottom, Visible = false };
        private object m_DataSource;
        private string m_DataMember = "";
        private BindingSource m_Source, m_Watched;
        private object m_DetailParent;
        private string m_DetailRelation;
        private BaseView m_MainView, m_FocusedView;
        private int m_Init;

        public GridControl()
        {
            m_LevelTree = new GridLevelTree(this);
            m_Navigator = new GridControlNavigator(this) { Dock = DockStyle.Bottom, Visible = false };
            m_Navigators.Add(m_Navigator);
            Controls.Add(m_Splitter);
            Controls.Add(m_DetailPanel);
            Controls.Add(m_Navigator);
            Size = new Size(400, 200);
        }

        public object DataSource { get { return m_DataSource; } set { m_DataSource = value; m_Source = null; UpdateViews(); } }
        public string DataMember { get { return m_DataMember; } set { m_DataMember = value ?? ""; m_Source = null; UpdateViews(); } }
        public ViewCollection ViewCollection { get { return m_Views; } }
        public ViewCollection Views { get { return m_Views; } }
        public GridLevelTree LevelTree { get { return m_LevelTree; } }
        public RepositoryItemCollection RepositoryItems { get { return m_RepositoryItems; } }
        public GridControlNavigator EmbeddedNavigator { get { return m_Navigator; } }
        public bool UseEmbeddedNavigator { get { return m_Navigator.Visible; } set { m_Navigator.Visible = value; } }

        public BaseView MainView
        {
            get { return m_MainView; }
            set
            {
                if (m_MainView == value) return;
                if (m_MainView != null && m_MainView.ViewControl.Parent == this) Controls.Remove(m_MainView.ViewControl);
                m_MainView = value;
                m_FocusedView = value;
                if (value != null) { value.GridControl = this; m_Views.Add(value); }
                UpdateViews();
            }
        }

        /// <summary>The view that last had the focus (the main view or the detail view).</summary>
        public BaseView FocusedView { get { return m_FocusedView ?? m_MainView; } }

        internal void SetFocusedView(BaseView view)
        {
            if (m_FocusedView == view) return;
            m_FocusedView = view;
            RefreshNavigators();
        }

        internal void RaiseKeyDown(KeyEventArgs e) { OnKeyDown(e); }

        public void BeginInit() { m_Init++; }
        public void EndInit() { if (m_Init > 0) m_Init--; UpdateViews(); }

        /// <summary>Binds the main view to the data source and the detail view to the relation of the first level node that has one.</summary>
        internal void UpdateViews()
        {
            ColumnView main = m_MainView as ColumnView;
            if (m_Init > 0 || main == null) return;
            if (main.ViewControl.Parent != this) { Controls.Add(main.ViewControl); Controls.SetChildIndex(main.ViewControl, 0); }
            if (m_Source == null && m_DataSource != null)
                m_Source = m_DataSource is BindingSource && m_DataMember == "" ? (BindingSource)m_DataSource : new BindingSource(m_DataSource, m_DataMember);
            GridView master = main as GridView;
            ColumnView detail = null;
            string relation = null;
            PropertyDescriptorCollection props = m_Source == null ? null : ListBindingHelper.GetListItemProperties(m_Source);
            foreach (GridLevelNode node in m_LevelTree.Nodes)
                if (detail == null && node.LevelTemplate is ColumnView && props != null && !string.IsNullOrEmpty(node.RelationName) && props.Find(node.RelationName, false) != null)
                {
                    detail = (ColumnView)node.LevelTemplate;
                    relation = node.RelationName;
                }
            if (master != null) master.m_DetailView = master == detail ? null : detail;
            if (detail != null && detail != main)
            {
                detail.GridControl = this;
                if (detail.ViewControl.Parent != m_DetailPanel) m_DetailPanel.Controls.Add(detail.ViewControl);
                m_DetailRelation = relation;
            }
            m_DetailPanel.Visible = m_Splitter.Visible = detail != null && detail != main;
            if (m_Watched != m_Source)
            {
                if (m_Watched != null) { m_Watched.PositionChanged -= Master_Changed; m_Watched.ListChanged -= Master_Changed; }
                m_Watched = m_Source;
                if (m_Watched != null) { m_Watched.PositionChanged += Master_Changed; m_Watched.ListChanged += Master_Changed; }
            }
            m_DetailParent = null;
            UpdateDetail();
            main.SetDataSource(m_Source);
            RefreshNavigators();
        }

        /// <summary>A reset (a Fill, or a BindingSource ending its init) may bring the relation; other changes may move the current row.</summary>
        private void Master_Changed(object sender, EventArgs e)
        {
            ListChangedEventArgs l = e as ListChangedEventArgs;
            if (l != null && (l.ListChangedType == ListChangedType.Reset || l.ListChangedType >= ListChangedType.PropertyDescriptorAdded)) UpdateViews();
            else UpdateDetail();
        }

        /// <summary>Gives the detail view the child rows (through the relation) of the master's current row.</summary>
        private void UpdateDetail()
        {
            GridView master = m_MainView as GridView;
            ColumnView detail = master == null ? null : master.m_DetailView;
            if (detail == null || m_Source == null) return;
            object current = m_Source.Position >= 0 && m_Source.Position < m_Source.Count ? m_Source[m_Source.Position] : null;
            object parent = current is System.Data.DataRowView ? ((System.Data.DataRowView)current).Row : current;
            if (parent == m_DetailParent && detail.DataList != null) return;
            m_DetailParent = parent;
            PropertyDescriptor pd = current == null ? null : ListBindingHelper.GetListItemProperties(m_Source).Find(m_DetailRelation, false);
            object children = pd == null ? null : pd.GetValue(current);
            detail.SetDataSource(children == null ? null : new BindingSource(children, ""));
        }

        #region INavigatableControl

        private ColumnView NavigatedView { get { return FocusedView as ColumnView; } }

        internal void RefreshNavigators() { foreach (INavigatorOwner n in m_Navigators) n.RefreshButtons(); }

        void INavigatableControl.AddNavigator(INavigatorOwner owner) { if (!m_Navigators.Contains(owner)) m_Navigators.Add(owner); }
        void INavigatableControl.RemoveNavigator(INavigatorOwner owner) { m_Navigators.Remove(owner); }

        int INavigatableControl.Position
        {
            get
            {
                ColumnView v = NavigatedView;
                if (v == null) return -1;
                return v.FocusedRowHandle == NewItemRowHandle ? v.DataRowCount : Math.Max(-1, v.FocusedRowHandle);
            }
        }

        int INavigatableControl.RecordCount { get { ColumnView v = NavigatedView; return v == null ? 0 : v.DataRowCount; } }

        bool INavigatableControl.IsActionEnabled(NavigatorButtonType type)
        {
            ColumnView v = NavigatedView;
            if (v == null || v.DataList == null) return false;
            int position = ((INavigatableControl)this).Position, count = v.DataRowCount;
            switch (type)
            {
                case NavigatorButtonType.First: case NavigatorButtonType.Prev: case NavigatorButtonType.PrevPage: return position > 0;
                case NavigatorButtonType.Next: case NavigatorButtonType.Last: case NavigatorButtonType.NextPage: return position < count - 1;
                case NavigatorButtonType.Append: case NavigatorButtonType.EndEdit: case NavigatorButtonType.CancelEdit: return true;
                default: return count > 0;
            }
        }

        void INavigatableControl.DoAction(NavigatorButtonType type)
        {
            ColumnView v = NavigatedView;
            int position = ((INavigatableControl)this).Position, last = v.DataRowCount - 1;
            switch (type)
            {
                case NavigatorButtonType.First: v.FocusedRowHandle = 0; break;
                case NavigatorButtonType.Prev: v.FocusedRowHandle = position - 1; break;
                // Page moves jump a fixed 10 rows here: PrevPage stops at the first row and
                // NextPage at the last. The DevExpress navigator instead pages by the number of
                // rows the view shows.
                case NavigatorButtonType.PrevPage: v.FocusedRowHandle = Math.Max(0, position - 10); break;
                case NavigatorButtonType.Next: v.FocusedRowHandle = position + 1; break;
                case NavigatorButtonType.NextPage: v.FocusedRowHandle = Math.Min(last, position + 10); break;
                case NavigatorButtonType.Last: v.FocusedRowHandle = last; break;
                case NavigatorButtonType.Append: v.AddNewRow(); break;
                case NavigatorButtonType.Remove: v.DeleteSelectedRows(); break;
                case NavigatorButtonType.Edit: v.ShowEditor(); break;
                case NavigatorButtonType.EndEdit: v.UpdateCurrentRow(); break;
                case NavigatorButtonType.CancelEdit: v.CancelUpdateCurrentRow(); break;
            }
        }

        #endregion
    }
}
