// Stand-in for DevExpress.XtraEditors.GridLookUpEdit and RepositoryItemGridLookUpEdit: a read-only
// text showing the DisplayMember of the chosen row, with a drop-down button opening a popup GridControl
// of the item's View over the DataSource rows; clicking a row (or Enter) makes its ValueMember the
// EditValue.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        /// <summary>The view that lists the DataSource rows in the popup.</summary>
        public GridView View { get; set; }
        public override BaseEdit CreateEditor() { return Bind(new GridLookUpEdit()); }
    }
}

namespace DevExpress.XtraEditors
{
    public class GridLookUpEdit : ButtonEdit
    {
        private readonly Button m_Drop = new Button { Text = "▼", Width = 22, Dock = DockStyle.Right, TabStop = false };
        private Form m_Popup;
        private GridControl m_PopupGrid;

        public GridLookUpEdit()
        {
            Controls.Add(m_Drop);
            m_Drop.Click += delegate { ShowPopup(); };
            m_TextBox.Click += delegate { ShowPopup(); };
            m_TextBox.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.F4 || e.Alt && e.KeyCode == Keys.Down) ShowPopup(); };
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEdit(); }
        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }

        protected override bool ShowsButtonItself(EditorButton b) { return b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown; }
        protected override void OnTextBoxChanged() { }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (m_TextBox != null) { m_TextBox.ReadOnly = true; m_TextBox.BackColor = SystemColors.Window; }
        }

        protected override void ShowEditValue(object value)
        {
            if (m_TextBox != null) m_TextBox.Text = IsNull(value) ? base.Properties.NullText : base.Properties.GetDisplayText(value);
        }

        /// <summary>Opens the popup grid on the row whose ValueMember is the EditValue.</summary>
        public void ShowPopup()
        {
            RepositoryItemGridLookUpEdit p = base.Properties as RepositoryItemGridLookUpEdit;
            if (m_Popup != null || p == null || p.ReadOnly || !Enabled) return;
            GridView view = p.View ?? (p.View = new GridView());
            view.OptionsBehavior.Editable = false;
            m_PopupGrid = new GridControl { Dock = DockStyle.Fill };
            m_PopupGrid.DataSource = p.DataSource is BindingSource ? ((BindingSource)p.DataSource).List : p.DataSource;
            m_PopupGrid.MainView = view;
            if (view.Columns.Count == 0) view.PopulateColumns();
            for (int h = 0; h < view.DataRowCount; h++)
                if (RepositoryItemLookUpEditBase.ValuesEqual(RowValue(view, h), EditValue)) { view.FocusedRowHandle = h; break; }
            m_Popup = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Size = new Size(Math.Max(Width, 400), 250) };
            m_Popup.Location = PointToScreen(new Point(0, Height));
            m_Popup.Controls.Add(m_PopupGrid);
            view.ViewControl.KeyDown += View_KeyDown;
            ((DataGridView)view.ViewControl).CellClick += View_CellClick;
            m_Popup.Deactivate += delegate { ClosePopup(); };
            m_Popup.Show(FindForm());
            view.Focus();
        }

        public void ClosePopup()
        {
            if (m_Popup == null) return;
            Form popup = m_Popup;
            GridView view = Properties.View;
            m_Popup = null;
            view.ViewControl.KeyDown -= View_KeyDown;
            ((DataGridView)view.ViewControl).CellClick -= View_CellClick;
            m_PopupGrid.MainView = null;
            view.SetDataSource(null);
            popup.Close();
            popup.Dispose();
        }

        private object RowValue(GridView view, int handle)
        {
            object row = view.GetRow(handle);
            if (row == null) return null;
            PropertyDescriptor pd = Properties.ValueMember == "" ? null : TypeDescriptor.GetProperties(row).Find(Properties.ValueMember, true);
            return pd == null ? row : pd.GetValue(row);
        }

        private void Choose()
        {
            GridView view = Properties.View;
            if (view.GetRow(view.FocusedRowHandle) == null) return;
            object value = RowValue(view, view.FocusedRowHandle);
            ClosePopup();
            EditValue = value;
            IsModified = true;
        }

        private void View_CellClick(object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) Choose(); }

        private void View_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) Choose();
            else if (e.KeyCode == Keys.Escape) ClosePopup();
        }
    }
}
