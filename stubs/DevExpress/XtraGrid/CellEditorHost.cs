// Stand-in for the in-place editing of the DevExpress grids (GridView and VGridControl): the cell's
// repository item makes its editor, which is shown over the DataGridView cell; each value typed into
// it, and Enter or leaving it, posts the value through the owner (ValidatingEditor first) to the row;
// Escape puts back the value the cell had when the editor opened.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid
{
    internal sealed class CellEditorHost
    {
        private readonly DataGridView m_Grid;
        private readonly Func<object, string> m_Post;
        private readonly ErrorProvider m_Error = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        private BaseEdit m_Edit;
        private object m_Value;
        private bool m_Hiding;

        /// <param name="post">Validates and stores an edited value; returns the error text, or null when stored.</param>
        internal CellEditorHost(DataGridView grid, Func<object, string> post) { m_Grid = grid; m_Post = post; }

        internal BaseEdit Editor { get { return m_Edit; } }

        /// <summary>True while the editor is being shown or removed: the grid may move its current cell then (Mono does).</summary>
        internal bool Switching { get; private set; }
        /// <summary>Raised after the editor was shown or removed, for the owner to put its current cell back.</summary>
        internal event EventHandler Switched;
        internal int Row { get; private set; }
        internal int Column { get; private set; }

        internal void Show(RepositoryItem item, object value, int row, int column)
        {
            Hide();
            BaseEdit ed = item.CreateEditor();
            ed.InitEditValue(value);
            m_Value = value;
            Row = row; Column = column;
            m_Edit = ed;
            Switching = true;
            try
            {
                m_Grid.Controls.Add(ed);
                Place();
                foreach (Control c in ed.Controls) c.KeyDown += Editor_KeyDown;
                ed.Leave += Editor_Leave;
                ed.EditValueSet += delegate { Post(); };
                ed.Validating += Editor_Validating;
                ed.Focus();
            }
            finally { Switching = false; }
            if (Switched != null) Switched(this, EventArgs.Empty);
        }

        /// <summary>Moves the editor over its cell again (after the rows were rebuilt).</summary>
        internal void Place(int row, int column) { Row = row; Column = column; Place(); }

        private void Place()
        {
            if (m_Edit == null || Row >= m_Grid.RowCount || Column >= m_Grid.ColumnCount) return;
            Rectangle r = m_Grid.GetCellDisplayRectangle(Column, Row, false);
            m_Edit.Bounds = new Rectangle(r.X, r.Y, Math.Max(r.Width, 80), Math.Max(r.Height, 20));
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !(sender is TextBox && ((TextBox)sender).Multiline)) { e.Handled = true; if (Close()) m_Grid.Focus(); }
            else if (e.KeyCode == Keys.Escape) { e.Handled = true; if (!Equals(m_Edit.EditValue, m_Value)) m_Post(m_Value); Hide(); m_Grid.Focus(); }
        }

        private void Editor_Validating(object sender, CancelEventArgs e) { if (!m_Hiding && sender == m_Edit && !Post()) e.Cancel = true; }

        private void Editor_Leave(object sender, EventArgs e)
        {
            if (m_Hiding || sender != m_Edit) return;
            BaseEdit ed = m_Edit;
            bool ok = Post();
            MethodInvoker later = delegate { if (m_Edit == ed) { if (ok) Hide(); else ed.Focus(); } };
            if (m_Grid.IsHandleCreated) m_Grid.BeginInvoke(later); else later();
        }

        /// <summary>Stores the editor's value if the user changed it; false (editor kept, error shown) when refused.</summary>
        internal bool Post()
        {
            if (m_Edit == null || !m_Edit.IsModified) return true;
            string error = m_Post(m_Edit.EditValue);
            m_Edit.ErrorText = error;
            m_Error.SetError(m_Edit, error ?? "");
            if (error != null) return false;
            m_Edit.IsModified = false;
            return true;
        }

        internal bool Close()
        {
            if (!Post()) return false;
            Hide();
            return true;
        }

        internal void Hide()
        {
            if (m_Edit == null) return;
            BaseEdit ed = m_Edit;
            m_Hiding = Switching = true;
            try
            {
                bool focused = ed.ContainsFocus;
                m_Edit = null;
                m_Error.SetError(ed, "");
                m_Grid.Controls.Remove(ed);
                ed.Dispose();
                if (focused) m_Grid.Focus();
            }
            finally { m_Hiding = Switching = false; }
            if (Switched != null) Switched(this, EventArgs.Empty);
        }

        #region Values

        /// <summary>The editor a cell of <paramref name="type"/> gets when its column or row names none.</summary>
        internal static RepositoryItem DefaultItem(Type type)
        {
            type = type == null ? typeof(string) : Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(bool)) return new RepositoryItemCheckEdit();
            if (type == typeof(DateTime)) return new RepositoryItemDateEdit();
            return new RepositoryItemTextEdit();
        }

        internal static bool IsCheck(RepositoryItem item, Type type)
        {
            return item is RepositoryItemCheckEdit || item == null && type != null && (Nullable.GetUnderlyingType(type) ?? type) == typeof(bool);
        }

        internal static bool IsChecked(RepositoryItem item, object value)
        {
            RepositoryItemCheckEdit c = item as RepositoryItemCheckEdit;
            return c != null ? Equals(value, c.ValueChecked) || value is bool && (bool)value && c.ValueChecked is bool : value is bool && (bool)value;
        }

        /// <summary>The text a cell shows: the format when set, else the repository item's display text.</summary>
        internal static string DisplayText(RepositoryItem item, FormatInfo format, object value)
        {
            if (format != null && format.FormatType != FormatType.None && !string.IsNullOrEmpty(format.FormatString) && value != null && value != DBNull.Value)
                return format.GetDisplayText(value);
            if (item != null) return item.GetDisplayText(value);
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }

        /// <summary>Converts an edited value to the field's type (DBNull for an empty value of a data row).</summary>
        internal static object Coerce(object value, Type type, bool dataRow)
        {
            object empty = dataRow ? (object)DBNull.Value : null;
            if (value == null || value == DBNull.Value) return empty;
            Type t = type == null ? typeof(object) : Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(object) || t.IsInstanceOfType(value)) return value;
            if (value is string && ((string)value).Trim() == "") return empty;
            if (t == typeof(TimeSpan) && value is DateTime) return ((DateTime)value).TimeOfDay;
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(t)) return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
            return TypeDescriptor.GetConverter(t).ConvertFrom(value);
        }

        internal static int Compare(object a, object b)
        {
            bool na = a == null || a == DBNull.Value, nb = b == null || b == DBNull.Value;
            if (na || nb) return na == nb ? 0 : na ? -1 : 1;
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        #endregion
    }
}
