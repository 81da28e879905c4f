/*
 * Refuses to open, by throwing FailedConnectionException, when the configured database cannot be
 * reached; otherwise it hosts ctrlAdminPassword. OK closes the dialog only when the control's Save
 * returns true, so a refused entry keeps it open for correction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valrovio.Controls;
using Valrovio.Framework.Configuration;
using Valrovio.VisualFramework.Components;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>
    /// Changes the administrator password through ctrlAdminPassword. Compiled with the application,
    /// because ctrlAdminPassword reads the application's Globals.
    /// </summary>
    public class frmAdminPassword : Form
    {
        private ctrlAdminPassword ctrlAdminPassword1;
        private Button btnOK;
        private Button btnCancel;

        public frmAdminPassword(IGlobalConfiguration configuration)
        {
            // The check runs before InitializeComponent, so no controls are built for an
            // unreachable database.
            if (!Valrovio.Database.Helper.VerifyDBConnection(configuration.ConnectionStringValue))
                throw new FailedConnectionException();

            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ctrlAdminPassword1.Save())
                DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            ctrlAdminPassword1 = new ctrlAdminPassword { Name = "ctrlAdminPassword1", Location = new Point(6, 6) };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(135, 122), TabIndex = 1 };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(216, 122), TabIndex = 2, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;

            Controls.AddRange(new Control[] { ctrlAdminPassword1, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(303, 157);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmAdminPassword";
            Text = "Administrator Password";
        }
    }
}
