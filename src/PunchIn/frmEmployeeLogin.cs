using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Valrovio.VisualFramework.Components;

namespace PunchIn
{
    /// <summary>
    /// Asks the selected employee for the password. DialogResult is OK only for the employee's
    /// stored password and Abort for any other; Cancel leaves the login.
    /// </summary>
    public partial class frmEmployeeLogin : XtraForm
    {
        #region Variable Declarations

        private int m_nEmployeeId;

        #endregion

        public frmEmployeeLogin(int employeeId)
        {
            InitializeComponent();
            m_nEmployeeId = employeeId;
        }

        #region Code

        /// <summary>
        /// True when strPassword is the stored password of the employee nEmployeeId. A missing
        /// password compares as blank.
        /// </summary>
        public static bool VerifyPassword(int nEmployeeId, string strPassword)
        {
            using (SqlConnection conn = new SqlConnection(Globals.Gl.ConnectionString))
            using (SqlCommand cmd = new SqlCommand("SELECT employee_employeepassword FROM employee WHERE employee_employee_id = @employeeid", conn))
            {
                cmd.Parameters.AddWithValue("@employeeid", nEmployeeId);
                object value;
                try
                {
                    conn.Open();
                    value = cmd.ExecuteScalar();
                }
                catch (Exception)
                {
                    throw new FailedConnectionException();
                }

                // No row means no such employee: nobody can log in as that id.
                if (value == null)
                    return false;

                return (strPassword ?? "") == Convert.ToString(value);
            }
        }

        #endregion

        #region Overridden Members and Event Handlers

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = VerifyPassword(m_nEmployeeId, textEditPassword.Text) ? DialogResult.OK : DialogResult.Abort;
            }
            catch (FailedConnectionException)
            {
                XtraMessageBox.Show("Could not connect to the database. Please try again.", Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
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
