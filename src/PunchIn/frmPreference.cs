using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Valrovio.Configuration;
using Valrovio.VisualFramework.Components;

namespace PunchIn
{
    /// <summary>
    /// The configuration values an administrator sets: the fiscal year start (fiscalday,
    /// fiscalmonth, read by the accruals), whether the configuration wizard shows at start
    /// (checkHideWizard) and whether the framework and OS versions are reported
    /// (ConfigurationOn).
    /// </summary>
    public partial class frmPreference : XtraForm
    {
        #region Variable Declarations

        private DBAppSettings m_dbappsettings;

        #endregion

        public frmPreference()
        {
            InitializeComponent();
            lookUpEditFiscalMonth.Properties.DataSource = CreateMonthList();
            m_dbappsettings = new DBAppSettings(Globals.Gl.ConnectionString);

            try
            {
                LoadPreferences();
            }
            catch (Exception)
            {
                throw new FailedConnectionException();
            }
        }

        #region Code

        /// <summary>The months by number (month) and name (name), for a month lookup.</summary>
        internal static DataTable CreateMonthList()
        {
            DataTable dt = new DataTable("months");
            dt.Columns.Add("month", typeof(int));
            dt.Columns.Add("name", typeof(string));
            for (int nMonth = 1; nMonth <= 12; nMonth++)
                dt.Rows.Add(nMonth, CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(nMonth));
            return dt;
        }

        /// <summary>
        /// The accruals place the fiscal year start in every year, so it must be a day that every
        /// year has (not 29 February).
        /// </summary>
        internal static bool IsValidFiscalYearStart(int nDay, int nMonth)
        {
            return nMonth >= 1 && nMonth <= 12 && nDay >= 1 && nDay <= DateTime.DaysInMonth(2001, nMonth);
        }

        /// <summary>Reads the fiscal year start from the editors; false with a message when it is not a valid one.</summary>
        internal static bool ReadFiscalYearStart(LookUpEdit lookUpEditMonth, TextEdit textEditDay, out int nDay, out int nMonth)
        {
            nMonth = lookUpEditMonth.EditValue == null || lookUpEditMonth.EditValue == DBNull.Value ? 0 : Convert.ToInt32(lookUpEditMonth.EditValue);
            if (!int.TryParse(textEditDay.Text, out nDay) || !IsValidFiscalYearStart(nDay, nMonth))
            {
                XtraMessageBox.Show("Please enter a fiscal year start day that exists in the chosen month (29 February is not allowed).", Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textEditDay.Focus();
                return false;
            }
            return true;
        }

        private void LoadPreferences()
        {
            int nMonth;
            if (!int.TryParse(m_dbappsettings.GetSetting("fiscalmonth", "1"), out nMonth))
                nMonth = 1;
            lookUpEditFiscalMonth.EditValue = nMonth;
            textEditFiscalDay.Text = m_dbappsettings.GetSetting("fiscalday", "1");
            checkEditShowWizard.Checked = m_dbappsettings.GetSetting("checkHideWizard", "false").ToLower() == "false";
            checkEditConfigurationOn.Checked = m_dbappsettings.GetSetting("ConfigurationOn", "false") == "true";
        }

        private bool SavePreferences()
        {
            int nDay, nMonth;
            if (!ReadFiscalYearStart(lookUpEditFiscalMonth, textEditFiscalDay, out nDay, out nMonth))
                return false;

            m_dbappsettings.SaveSetting("fiscalday", nDay.ToString());
            m_dbappsettings.SaveSetting("fiscalmonth", nMonth.ToString());
            m_dbappsettings.SaveSetting("checkHideWizard", checkEditShowWizard.Checked ? "false" : "true");
            m_dbappsettings.SaveSetting("ConfigurationOn", checkEditConfigurationOn.Checked ? "true" : "false");
            return true;
        }

        #endregion

        #region Overridden Members and Event Handlers

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!SavePreferences())
                    return;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Could not save the preferences. Could not connect to the database.\n\nError: " + ex.Message, Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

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
