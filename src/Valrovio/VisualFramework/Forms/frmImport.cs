/*
 * Imports the rows of a CSV file into a table chosen from a Hashtable of DataTables; the caller
 * may first add lookup lists and default values by column name. btnImport_Click parses the whole
 * file with ReadCsv and maps each header to a column ordinal of a cloned DataTable. For each data
 * row, FillRow builds and checks a DataRow, and InsertRow writes it on one shared open connection.
 * A refused row is logged and counted while the others continue; a SqlException after the
 * connection has closed ends the run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Valrovio.Framework.Configuration;
using Valrovio.VisualFramework.Components;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>
    /// Imports a CSV file into one of the given tables. The file's first line names the columns,
    /// as the table names them (with or without the "table_" prefix). Each row is checked against
    /// the table's constraints, the columns' lookup lists and default values, and written to the
    /// database; a row that is refused is listed and the others are kept.
    /// </summary>
    public class frmImport : Form
    {
        private IGlobalConfiguration m_configuration;
        /// <summary>
        /// Maps display name to DataTable. The combo box lists these keys, and the selected one
        /// picks the table.
        /// </summary>
        private Hashtable m_tables;
        /// <summary>
        /// Both dictionaries match column names case-insensitively and are not keyed by table, so
        /// they apply to whichever table is imported.
        /// </summary>
        private Dictionary<string, List<string>> m_lookupLists = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, string> m_defaultValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private Label lblTable;
        private ComboBox cboTable;
        private Label lblFile;
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnImport;
        private TextBox txtLog;
        private Label lblStatus;
        private Button btnClose;

        /// <param name="tables">Display name -> DataTable whose TableName and columns are the database's.</param>
        public frmImport(IGlobalConfiguration configuration, Hashtable tables)
        {
            if (!Valrovio.Database.Helper.VerifyDBConnection(configuration.ConnectionStringValue))
                throw new FailedConnectionException();

            m_configuration = configuration;
            m_tables = tables;

            InitializeComponent();

            List<string> names = new List<string>();
            // Every key must be a string, or the foreach cast throws. Sorting gives the combo box
            // alphabetical order.
            foreach (string name in tables.Keys)
                names.Add(name);
            names.Sort();
            cboTable.Items.AddRange(names.ToArray());
            if (names.Count > 0)
                cboTable.SelectedIndex = 0;
        }

        #region Public methods

        /// <summary>
        /// Columns whose values must be one of the list's.
        /// </summary>
        public void AddStringListColumns(Dictionary<string, List<string>> columnLists)
        {
            // A column named again, in any letter case, replaces the earlier list; defaults below
            // behave the same way.
            foreach (KeyValuePair<string, List<string>> pair in columnLists)
                m_lookupLists[pair.Key] = pair.Value;
        }

        /// <summary>
        /// Values given to columns that the file leaves empty or does not hold.
        /// </summary>
        public void AddColumnDefaultValues(Dictionary<string, string> columnDefaults)
        {
            foreach (KeyValuePair<string, string> pair in columnDefaults)
                m_defaultValues[pair.Key] = pair.Value;
        }

        #endregion

        #region Helpers

        private void Log(string strLine)
        {
            txtLog.AppendText(strLine + Environment.NewLine);
        }

        /// <summary>
        /// Parses the whole text in one pass. A double quote outside quotes opens quoted mode;
        /// inside it, commas and line breaks are kept and a doubled quote gives one quote. Outside
        /// quotes, a comma ends the field, a line feed ends both field and record, and carriage
        /// returns are dropped. Example: a,"b,""c"""\r\n gives one record holding a and b,"c".
        /// </summary>
        private static List<List<string>> ReadCsv(string strText)
        {
            List<List<string>> records = new List<List<string>>();
            List<string> record = new List<string>();
            StringBuilder field = new StringBuilder();
            bool bQuoted = false;

            for (int i = 0; i < strText.Length; i++)
            {
                char c = strText[i];
                if (bQuoted)
                {
                    if (c != '"')
                        field.Append(c);
                    else if (i + 1 < strText.Length && strText[i + 1] == '"')
                        field.Append(strText[++i]);
                    else
                        bQuoted = false;
                }
                else if (c == '"')
                    bQuoted = true;
                else if (c == ',' || c == '\n')
                {
                    record.Add(field.ToString());
                    field.Length = 0;
                    if (c == '\n')
                    {
                        records.Add(record);
                        record = new List<string>();
                    }
                }
                else if (c != '\r')
                    field.Append(c);
            }
            // Keeps a last line that has no line feed after it. After a final line feed, both
            // field and record are empty, so nothing is added.
            if (field.Length > 0 || record.Count > 0)
            {
                record.Add(field.ToString());
                records.Add(record);
            }
            // Blank or whitespace-only lines arrive as one-field records and are dropped here, so
            // they never count as data rows.
            records.RemoveAll(r => r.Count == 1 && r[0].Trim() == "");
            return records;
        }

        /// <summary>
        /// Booleans accept 1, yes, y, true and 0, no, n, false in any letter case; other text goes
        /// on to Convert.ChangeType. Dates and numbers follow the current culture, so 1,5 reads as
        /// one and a half where the comma is the decimal separator.
        /// </summary>
        private static object ConvertValue(string strValue, Type type)
        {
            if (type == typeof(string))
                return strValue;
            if (type == typeof(bool))
            {
                switch (strValue.ToLowerInvariant())
                {
                    case "1": case "yes": case "y": case "true": return true;
                    case "0": case "no": case "n": case "false": return false;
                }
            }
            if (type == typeof(DateTime))
                return DateTime.Parse(strValue, CultureInfo.CurrentCulture);
            // Unparsable text throws FormatException, which FillRow rewords. Overflow or an
            // unconvertible type throws other exceptions, which reach the per-row catch with their
            // own message.
            return Convert.ChangeType(strValue, type, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Fills a new row of table from the record; throws when a value is refused.
        /// </summary>
        private DataRow FillRow(DataTable table, int[] columnIndex, List<string> record)
        {
            // columnIndex maps each column ordinal to its field position in record, or -1 when the
            // file has no such column. Fields missing from a short record read as empty.
            DataRow row = table.NewRow();
            foreach (DataColumn column in table.Columns)
            {
                // Identity values are left to the database; InsertRow skips these columns as well.
                if (column.AutoIncrement)
                    continue;

                int index = columnIndex[column.Ordinal];
                string strValue = index >= 0 && index < record.Count ? record[index].Trim() : "";
                string strDefault;

                if (strValue == "")
                {
                    // For an empty value, a default always wins. Without one, a column present in
                    // the file gets DBNull, while a column absent from it keeps the value NewRow
                    // gave it.
                    if (m_defaultValues.TryGetValue(column.ColumnName, out strDefault))
                        row[column] = ConvertValue(strDefault, column.DataType);
                    else if (index >= 0)
                        row[column] = DBNull.Value;
                    // Empty values skip the lookup check, so a default need not be one of the
                    // listed values.
                    continue;
                }

                List<string> list;
                if (m_lookupLists.TryGetValue(column.ColumnName, out list))
                {
                    // The value is matched ignoring case and stored in the list's spelling: RED,
                    // with a list holding Red, stores Red.
                    string strListed = list.Find(s => string.Equals(s, strValue, StringComparison.OrdinalIgnoreCase));
                    if (strListed == null)
                        throw new ArgumentException(string.Format("'{0}' is not a valid value for {1}.", strValue, column.ColumnName));
                    strValue = strListed;
                }

                try
                {
                    row[column] = ConvertValue(strValue, column.DataType);
                }
                catch (FormatException)
                {
                    throw new ArgumentException(string.Format("'{0}' is not a valid value for {1}.", strValue, column.ColumnName));
                }
            }
            // Adding the row enforces the clone's constraints, such as non-null and unique
            // columns. Rows stay in the clone after a successful insert, so a value repeated later
            // in the file is refused here before it reaches the database.
            table.Rows.Add(row);
            return row;
        }

        private static void InsertRow(SqlConnection connection, DataRow row)
        {
            List<string> columns = new List<string>();
            List<string> parameters = new List<string>();
            using (SqlCommand cmd = new SqlCommand())
            {
                foreach (DataColumn column in row.Table.Columns)
                {
                    if (column.AutoIncrement || row.IsNull(column))
                        continue;
                    string strParameter = "@p" + parameters.Count;
                    columns.Add(column.ColumnName);
                    parameters.Add(strParameter);
                    cmd.Parameters.AddWithValue(strParameter, row[column]);
                }
                cmd.CommandText = "INSERT INTO " + row.Table.TableName + " (" + string.Join(", ", columns.ToArray()) +
                    ") VALUES (" + string.Join(", ", parameters.ToArray()) + ")";
                cmd.Connection = connection;
                cmd.ExecuteNonQuery();
            }
        }

        #endregion

        #region Events

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtFile.Text = dlg.FileName;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            txtLog.Clear();
            DataTable source = cboTable.SelectedItem == null ? null : m_tables[cboTable.SelectedItem] as DataTable;
            if (source == null || !File.Exists(txtFile.Text.Trim()))
            {
                lblStatus.Text = "Please choose a table and an existing CSV file.";
                return;
            }

            List<List<string>> records = ReadCsv(File.ReadAllText(txtFile.Text.Trim()));
            // The first record is the header, so fewer than two records means nothing to import.
            if (records.Count < 2)
            {
                lblStatus.Text = "The file holds no rows to import.";
                return;
            }

            // Clone copies columns and constraints without rows, so the caller's table is not
            // changed.
            DataTable table = source.Clone();
            int[] columnIndex = new int[table.Columns.Count];
            for (int i = 0; i < columnIndex.Length; i++)
                columnIndex[i] = -1;
            for (int i = 0; i < records[0].Count; i++)
            {
                string strHeader = records[0][i].Trim();
                // The exact column name is tried first, then the name with the table name and an
                // underscore before it. For example, header Name in table Customer maps to
                // Customer_Name when there is no Name column. A header given twice maps to its
                // last position.
                DataColumn column = table.Columns.Contains(strHeader) ? table.Columns[strHeader]
                    : table.Columns.Contains(table.TableName + "_" + strHeader) ? table.Columns[table.TableName + "_" + strHeader] : null;
                if (column == null)
                    Log(string.Format("Column '{0}' is not in {1} and is ignored.", strHeader, cboTable.SelectedItem));
                else
                    columnIndex[column.Ordinal] = i;
            }

            int nImported = 0, nRefused = 0;
            Cursor = Cursors.WaitCursor;
            try
            {
                using (SqlConnection connection = new SqlConnection(m_configuration.ConnectionStringValue))
                {
                    connection.Open();
                    // Record 0 is the header. The logged number r + 1 counts non-blank records,
                    // with the header as 1.
                    for (int r = 1; r < records.Count; r++)
                    {
                        DataRow row = null;
                        try
                        {
                            row = FillRow(table, columnIndex, records[r]);
                            InsertRow(connection, row);
                            nImported++;
                        }
                        catch (Exception ex)
                        {
                            // A SqlException with the connection no longer open goes to the outer
                            // catch and ends the import; every other error refuses just this row.
                            if (ex is SqlException && connection.State != ConnectionState.Open)
                                throw;
                            nRefused++;
                            Log(string.Format("Line {0} refused: {1}", r + 1, ex.Message));
                            // row is set only when FillRow returned, so it is in the clone.
                            // Removing it keeps a row the database refused from counting in unique
                            // checks on later rows.
                            if (row != null && row.RowState != DataRowState.Detached)
                                table.Rows.Remove(row);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log("The import stopped: " + ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // The counts are shown even when the import stopped early, and rows inserted before
            // the stop stay in the database.
            lblStatus.Text = string.Format("{0} row(s) imported, {1} refused.", nImported, nRefused);
        }

        #endregion

        private void InitializeComponent()
        {
            lblTable = new Label { Name = "lblTable", Text = "Import into:", Location = new Point(12, 15), AutoSize = true };
            cboTable = new ComboBox { Name = "cboTable", Location = new Point(90, 12), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 0 };
            lblFile = new Label { Name = "lblFile", Text = "CSV file:", Location = new Point(12, 43), AutoSize = true };
            txtFile = new TextBox { Name = "txtFile", Location = new Point(90, 40), Width = 340, TabIndex = 1 };
            btnBrowse = new Button { Name = "btnBrowse", Text = "...", Location = new Point(436, 39), Width = 30, TabIndex = 2 };
            btnImport = new Button { Name = "btnImport", Text = "Import", Location = new Point(310, 70), TabIndex = 3 };
            btnClose = new Button { Name = "btnClose", Text = "Close", Location = new Point(391, 70), TabIndex = 4, DialogResult = DialogResult.Cancel };
            txtLog = new TextBox { Name = "txtLog", Location = new Point(12, 100), Size = new Size(454, 150), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            lblStatus = new Label { Name = "lblStatus", Location = new Point(12, 258), Size = new Size(454, 20) };
            btnBrowse.Click += btnBrowse_Click;
            btnImport.Click += btnImport_Click;

            Controls.AddRange(new Control[] { lblTable, cboTable, lblFile, txtFile, btnBrowse, btnImport, btnClose, txtLog, lblStatus });
            CancelButton = btnClose;
            ClientSize = new Size(478, 285);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmImport";
            Text = "Import CSV";
        }
    }
}
