/*
 * Walks a first-run user through the fiscal year start and the fingerprint interface. It reads the
 * stored settings into the pages when constructed and writes them back on Finish, both through one
 * DBAppSettings object. Leaving the fiscal year page forward is blocked until
 * frmPreference.ReadFiscalYearStart accepts the month and day, and Finish checks them again before
 * saving. Only after a successful save does Finish offer to install missing reader software, then
 * close with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Valrovio.Biometric;
using Valrovio.Configuration;

namespace PunchIn
{
    /// <summary>
    /// First-run setup: the fiscal year start, the biometric (fingerprint) interface on or off,
    /// and whether the wizard shows again at start (checkHideWizard). DialogResult is OK when
    /// finished.
    /// </summary>
    public partial class frmDataConfigurationWizard : XtraForm
    {
        #region Variable Declarations

        /// <summary>
        /// Built in the constructor before LoadSettings runs, then reused by SaveSettings, so
        /// reading and writing go through the same connection string.
        /// </summary>
        private DBAppSettings m_dbappsettings;

        #endregion

        public frmDataConfigurationWizard()
        {
            InitializeComponent();
            lookUpEditFiscalMonth.Properties.DataSource = frmPreference.CreateMonthList();
            m_dbappsettings = new DBAppSettings(Globals.Gl.ConnectionString);

            try
            {
                LoadSettings();
            }
            catch (Exception)
            {
                // The wizard opens with its defaults; Finish reports a failed connection.
                lookUpEditFiscalMonth.EditValue = 1;
                textEditFiscalDay.Text = "1";
            }
        }

        #region Code

        private void LoadSettings()
        {
            int nMonth;
            // A stored month that does not parse, such as "abc", falls back to 1. The day is shown
            // as stored text and is checked only when the fiscal page is left forward or Finish is
            // clicked.
            if (!int.TryParse(m_dbappsettings.GetSetting("fiscalmonth", "1"), out nMonth))
                nMonth = 1;
            lookUpEditFiscalMonth.EditValue = nMonth;
            textEditFiscalDay.Text = m_dbappsettings.GetSetting("fiscalday", "1");
            // Only the exact string "true" turns the fingerprint option on, while checkHideWizard
            // is lowercased first, so "True" also counts there.
            checkEditBiometric.Checked = m_dbappsettings.GetSetting("biometricinterface", "false") == "true";
            checkEditHideWizard.Checked = m_dbappsettings.GetSetting("checkHideWizard", "false").ToLower() == "true";
        }

        private void SaveSettings(int nDay, int nMonth)
        {
            // Each key is saved in its own call; if one throws, the keys before it stay written
            // and the rest keep their old values.
            m_dbappsettings.SaveSetting("fiscalday", nDay.ToString());
            m_dbappsettings.SaveSetting("fiscalmonth", nMonth.ToString());
            m_dbappsettings.SaveSetting("biometricinterface", checkEditBiometric.Checked ? "true" : "false");
            m_dbappsettings.SaveSetting("checkHideWizard", checkEditHideWizard.Checked ? "true" : "false");
        }

        #endregion

        #region Overridden Members and Event Handlers

        private void wizardControl1_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            int nDay, nMonth;
            // An invalid fiscal year start keeps the user on its page.
            if (e.PrevPage == wizardPageFiscalYear && e.Direction == DevExpress.XtraWizard.Direction.Forward &&
                !frmPreference.ReadFiscalYearStart(lookUpEditFiscalMonth, textEditFiscalDay, out nDay, out nMonth))
            {
                e.Page = wizardPageFiscalYear;
            }
        }

        private void wizardControl1_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            if (e.Page == wizardPageBiometric)
            {
                // Checked every time this page is shown, so the label follows an install done
                // while the wizard is open.
                labelControlBiometricStatus.Text = DigitalPersonaDeviceManager.VerifyDriversFor4500Installed()
                    ? "The fingerprint reader software is installed."
                    : "The fingerprint reader software is not installed; turning the interface on offers to install it.";
            }
        }

        private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            int nDay, nMonth;
            // Checked again here because moving backward off the fiscal page skips the
            // SelectedPageChanging check; a failure cancels the click and keeps the wizard open.
            if (!frmPreference.ReadFiscalYearStart(lookUpEditFiscalMonth, textEditFiscalDay, out nDay, out nMonth))
            {
                e.Cancel = true;
                return;
            }

            try
            {
                SaveSettings(nDay, nMonth);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Could not save the configuration. Could not connect to the database.\n\nError: " + ex.Message, Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            // The install offer comes only after the settings are saved, so declining it, or any
            // result of the installation wizard, still ends with OK.
            if (checkEditBiometric.Checked && !DigitalPersonaDeviceManager.VerifyDriversFor4500Installed() &&
                XtraMessageBox.Show("The fingerprint reader software is not installed. Would you like to install it now?", Globals.APP.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                new frmBiometricInstallationWizard().ShowDialog(this);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void wizardControl1_CancelClick(object sender, CancelEventArgs e)
        {
            // Nothing is saved on Cancel, so the stored settings stay as they were.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
