/*
 * Collects either an online account's name, password and save choice or a database server and
 * port, depending on the constructor's flag. The caller reads the answers through the properties
 * once ShowDialog returns OK. The OK handler closes the dialog only when the one required field
 * that is visible, account name or server, holds text. The Shown handler puts focus on the first
 * field still to fill.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>
    /// ConnectionManager's login dialog: the online account name, password and "save" choice, or,
    /// without internet login, the database server and port.
    /// </summary>
    public class frmAccountLogin : Form
    {
        private Label lblAccountName;
        private TextBox txtAccountName;
        private Label lblPassword;
        private TextBox txtPassword;
        private CheckBox chkSaveAccount;
        private Label lblServer;
        private TextBox txtServer;
        private Label lblPort;
        private TextBox txtPort;
        private Button btnOK;
        private Button btnCancel;

        public frmAccountLogin(bool internetLogin)
        {
            InitializeComponent();

            // The two field sets share the same positions, so exactly one set is visible. OK and
            // Shown later test txtAccountName.Visible to tell which mode is active.
            lblAccountName.Visible = txtAccountName.Visible = internetLogin;
            lblPassword.Visible = txtPassword.Visible = chkSaveAccount.Visible = internetLogin;
            lblServer.Visible = txtServer.Visible = lblPort.Visible = txtPort.Visible = !internetLogin;
            Text = internetLogin ? "Sign in to your online account" : "Connect to server";
        }

        #region Properties

        public string AccountName
        {
            get { return txtAccountName.Text.Trim(); }
            set { txtAccountName.Text = value; }
        }

        public string AccountPassword
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        public bool SaveAccountInformation
        {
            get { return chkSaveAccount.Checked; }
            set { chkSaveAccount.Checked = value; }
        }

        public string Server
        {
            get { return txtServer.Text.Trim(); }
            set { txtServer.Text = value; }
        }

        public string Port
        {
            // Empty and "0" stand for each other: reading an empty box gives "0", and setting "0"
            // leaves the box empty.
            get { return txtPort.Text.Trim() == "" ? "0" : txtPort.Text.Trim(); }
            set { txtPort.Text = value == "0" ? "" : value; }
        }

        #endregion

        /// <summary>
        /// btnOK has no DialogResult of its own, so Enter, through AcceptButton, also runs this
        /// check before the dialog can close.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtAccountName.Visible ? AccountName == "" : Server == "")
            {
                ActiveControl = txtAccountName.Visible ? txtAccountName : txtServer;
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void frmAccountLogin_Shown(object sender, EventArgs e)
        {
            // If the caller filled AccountName beforehand, focus skips straight to the password.
            if (txtAccountName.Visible)
                ActiveControl = AccountName == "" ? txtAccountName : txtPassword;
            else
                ActiveControl = txtServer;
        }

        private void InitializeComponent()
        {
            lblAccountName = new Label { Name = "lblAccountName", Text = "Account name:", Location = new Point(12, 15), AutoSize = true };
            txtAccountName = new TextBox { Name = "txtAccountName", Location = new Point(110, 12), Width = 180, TabIndex = 0 };
            lblPassword = new Label { Name = "lblPassword", Text = "Password:", Location = new Point(12, 43), AutoSize = true };
            txtPassword = new TextBox { Name = "txtPassword", Location = new Point(110, 40), Width = 180, TabIndex = 1, UseSystemPasswordChar = true };
            chkSaveAccount = new CheckBox { Name = "chkSaveAccount", Text = "Save account name and password", Location = new Point(110, 68), AutoSize = true, TabIndex = 2 };
            lblServer = new Label { Name = "lblServer", Text = "Server:", Location = new Point(12, 15), AutoSize = true };
            txtServer = new TextBox { Name = "txtServer", Location = new Point(110, 12), Width = 180, TabIndex = 3 };
            lblPort = new Label { Name = "lblPort", Text = "Port:", Location = new Point(12, 43), AutoSize = true };
            txtPort = new TextBox { Name = "txtPort", Location = new Point(110, 40), Width = 80, TabIndex = 4 };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(134, 100), TabIndex = 5 };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(215, 100), TabIndex = 6, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;

            Controls.AddRange(new Control[] { lblAccountName, txtAccountName, lblPassword, txtPassword, chkSaveAccount,
                lblServer, txtServer, lblPort, txtPort, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(304, 135);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmAccountLogin";
            Shown += frmAccountLogin_Shown;
        }
    }
}
