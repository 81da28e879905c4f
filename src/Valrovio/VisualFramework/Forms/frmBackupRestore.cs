/*
 * Backs up or restores the database named in the configuration's connection string, using that
 * string's server, user and password. The mode is fixed when the form is built. btnStart_Click
 * does the work and reports success or the error text in lblStatus instead of closing, so several
 * runs can follow one another before Close.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valrovio.Database.BackupRestore;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>
    /// Backs up the configuration's database to a file, or with "Restore" restores it from one,
    /// through Valrovio.Database.BackupRestore.
    /// </summary>
    public class frmBackupRestore : Form
    {
        private SqlConnectionStringBuilder m_connection;
        private bool m_bRestore;

        private Label lblFile;
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnStart;
        private Label lblStatus;
        private Button btnClose;

        public frmBackupRestore(IGlobalConfiguration configuration)
            : this(configuration, "Backup")
        {
        }

        public frmBackupRestore(IGlobalConfiguration configuration, string mode)
        {
            // Only the exact text "Restore" selects restoring; any other mode, null included,
            // means backup.
            m_bRestore = mode == "Restore";
            m_connection = new SqlConnectionStringBuilder(configuration.ConnectionStringValue);

            InitializeComponent();

            Text = m_bRestore ? "Restore Database" : "Backup Database";
            btnStart.Text = m_bRestore ? "Restore" : "Backup";
            // Backups get a default file in My Documents, named from the database name, an
            // underscore, today's date as yyyyMMdd and .bak.
            if (!m_bRestore)
                txtFile.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                    m_connection.InitialCatalog + "_" + DateTime.Now.ToString("yyyyMMdd") + ".bak");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Restore must pick an existing file while backup names a file to write, hence the two
            // dialog types. The cast lets both branches share one variable, which the using block
            // then disposes.
            FileDialog dlg = m_bRestore ? (FileDialog)new OpenFileDialog() : new SaveFileDialog();
            using (dlg)
            {
                dlg.Filter = "Backup files (*.bak)|*.bak|All files (*.*)|*.*";
                dlg.FileName = txtFile.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtFile.Text = dlg.FileName;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            string strFile = txtFile.Text.Trim();
            if (strFile == "")
            {
                lblStatus.Text = "Please choose the backup file.";
                return;
            }

            // Only restore asks first, since it overwrites the data. Any answer but Yes leaves the
            // database untouched.
            if (m_bRestore && XtraMessageBox.Show("Restoring replaces all the data in the database with the data of the backup. Continue?",
                    Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            Cursor = Cursors.WaitCursor;
            try
            {
                if (m_bRestore)
                {
                    // pooled connections would keep the database in use
                    SqlConnection.ClearAllPools();
                    new RestoreDatabase().Restore(m_connection.DataSource, "", m_connection.UserID, m_connection.Password,
                        strFile, m_connection.InitialCatalog);
                    // Clearing again afterwards makes later connections open fresh against the
                    // restored database rather than come from a pool.
                    SqlConnection.ClearAllPools();
                    lblStatus.Text = "The database was restored from " + strFile + ".";
                }
                else
                {
                    new BackupDatabase().Backup(m_connection.DataSource, "", m_connection.UserID, m_connection.Password,
                        strFile, m_connection.InitialCatalog);
                    lblStatus.Text = "The database was backed up to " + strFile + ".";
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown with its message, and the form stays open for another
                // try.
                lblStatus.Text = (m_bRestore ? "The restore failed: " : "The backup failed: ") + ex.Message;
            }
            finally
            {
                // This runs on failure too, so the wait cursor is always reset.
                Cursor = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            lblFile = new Label { Name = "lblFile", Text = "Backup file:", Location = new Point(12, 15), AutoSize = true };
            txtFile = new TextBox { Name = "txtFile", Location = new Point(90, 12), Width = 290, TabIndex = 0 };
            btnBrowse = new Button { Name = "btnBrowse", Text = "...", Location = new Point(386, 11), Width = 30, TabIndex = 1 };
            btnStart = new Button { Name = "btnStart", Location = new Point(260, 45), TabIndex = 2 };
            lblStatus = new Label { Name = "lblStatus", Location = new Point(12, 80), Size = new Size(404, 40) };
            btnClose = new Button { Name = "btnClose", Text = "Close", Location = new Point(341, 45), TabIndex = 3, DialogResult = DialogResult.Cancel };
            btnBrowse.Click += btnBrowse_Click;
            btnStart.Click += btnStart_Click;

            Controls.AddRange(new Control[] { lblFile, txtFile, btnBrowse, btnStart, lblStatus, btnClose });
            CancelButton = btnClose;
            ClientSize = new Size(428, 125);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmBackupRestore";
        }
    }
}
