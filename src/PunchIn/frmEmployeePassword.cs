/*
 * Changes the stored password of the employee given to the constructor. The OK click runs Save,
 * which checks the old password through frmEmployeeLogin.VerifyPassword, then the confirmation,
 * and only then writes the new value with a parameterized UPDATE. Any validation failure shows a
 * message, clears the fields at fault and keeps the dialog open. Database errors from either the
 * check or the update arrive as FailedConnectionException, which the OK click reports without
 * closing.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Valrovio.VisualFramework.Components;

namespace PunchIn
{
    /// <summary>
    /// Lets an employee change their own password: the old password must match the stored one
    /// and the new one must match its confirmation.
    /// </summary>
    public partial class frmEmployeePassword : XtraForm
    {
        #region Variable Declarations

        /// <summary>
        /// Set once by the constructor and used both to verify the old password and as the key of
        /// the UPDATE.
        /// </summary>
        private int m_nEmployeeId;

        #endregion

        public frmEmployeePassword(int employeeId)
        {
            InitializeComponent();
            m_nEmployeeId = employeeId;
        }

        #region Code

        /// <summary>
        /// Checks the old password and the confirmation, telling the employee what is wrong, and
        /// saves the new password. True when it was saved.
        /// </summary>
        private bool Save()
        {
            // The database is read first; if it cannot be reached, FailedConnectionException goes
            // up to the OK click and nothing is updated.
            if (!frmEmployeeLogin.VerifyPassword(m_nEmployeeId, textEditOldPassword.Text))
            {
                XtraMessageBox.Show("The old password is incorrect.  Please type in the correct password.", "Incorrect Password", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textEditOldPassword.Text = "";
                textEditOldPassword.Focus();
                return false;
            }

            // An exact comparison with no trimming or length rule, so two empty boxes pass and a
            // blank password is saved.
            if (textEditNewPassword.Text != textEditConfirmPassword.Text)
            {
                XtraMessageBox.Show("Confirmation password did not match with the new password. Please make sure they match.", "Incorrect Password", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textEditNewPassword.Text = "";
                textEditConfirmPassword.Text = "";
                textEditNewPassword.Focus();
                return false;
            }

            using (SqlConnection conn = new SqlConnection(Globals.Gl.ConnectionString))
            using (SqlCommand cmd = new SqlCommand("UPDATE employee SET employee_employeepassword = @password WHERE employee_employee_id = @employeeid", conn))
            {
                cmd.Parameters.AddWithValue("@password", textEditNewPassword.Text);
                cmd.Parameters.AddWithValue("@employeeid", m_nEmployeeId);
                // Any error on open or execute, not only a connection failure, is rethrown as
                // FailedConnectionException for the OK click to report.
                try
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    throw new FailedConnectionException();
                }
            }

            return true;
        }

        #endregion

        #region Overridden Members and Event Handlers

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // False means Save has already shown its message and cleared the fields, so the
                // dialog simply stays open.
                if (!Save())
                    return;
            }
            catch (FailedConnectionException)
            {
                XtraMessageBox.Show("Could not connect to the database. The password was not changed.", Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            XtraMessageBox.Show("Your password has been changed.", Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
