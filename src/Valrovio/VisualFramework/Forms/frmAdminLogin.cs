/*
 * Reads the stored administrator password once, when the form is built, and compares it with the
 * typed text when OK is pressed. Any error reading the setting is rethrown as
 * FailedConnectionException before the controls exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valrovio.Configuration;
using Valrovio.Framework.Configuration;
using Valrovio.VisualFramework.Components;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>
    /// Asks for the administrator password. Closes with OK when it matches the stored
    /// "adminpassword" (or none is stored), Abort when it does not, Cancel when cancelled.
    /// </summary>
    public class frmAdminLogin : Form
    {
        private string m_strAdminPassword;

        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        public frmAdminLogin(IGlobalConfiguration configuration)
        {
            try
            {
                // A missing setting yields null, and null lets any text pass in btnOK_Click.
                m_strAdminPassword = new DBAppSettings(configuration.ConnectionStringValue).GetSetting("adminpassword", null);
            }
            catch (Exception ex)
            {
                throw new FailedConnectionException(ex.Message, ex);
            }

            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The match is exact and case-sensitive. A mismatch closes the dialog with Abort
            // rather than keeping it open.
            DialogResult = (m_strAdminPassword == null || txtPassword.Text == m_strAdminPassword)
                ? DialogResult.OK : DialogResult.Abort;
        }

        private void InitializeComponent()
        {
            lblPassword = new Label { Name = "lblPassword", Text = "Administrator password:", Location = new Point(12, 15), AutoSize = true };
            txtPassword = new TextBox { Name = "txtPassword", Location = new Point(150, 12), Width = 150, TabIndex = 0, UseSystemPasswordChar = true };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(144, 45), TabIndex = 1 };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(225, 45), TabIndex = 2, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;

            Controls.AddRange(new Control[] { lblPassword, txtPassword, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(314, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmAdminLogin";
            Text = "Administrator Login";
        }
    }
}
