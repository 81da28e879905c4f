namespace PunchIn
{
    partial class frmDataConfigurationWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.wizardPageFiscalYear = new DevExpress.XtraWizard.WizardPage();
            this.labelControlFiscalMonth = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEditFiscalMonth = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControlFiscalDay = new DevExpress.XtraEditors.LabelControl();
            this.textEditFiscalDay = new DevExpress.XtraEditors.TextEdit();
            this.wizardPageBiometric = new DevExpress.XtraWizard.WizardPage();
            this.checkEditBiometric = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlBiometricStatus = new DevExpress.XtraEditors.LabelControl();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.checkEditHideWizard = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.wizardPageFiscalYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditFiscalMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFiscalDay.Properties)).BeginInit();
            this.wizardPageBiometric.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBiometric.Properties)).BeginInit();
            this.completionWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHideWizard.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPageFiscalYear);
            this.wizardControl1.Controls.Add(this.wizardPageBiometric);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.wizardPageFiscalYear,
            this.wizardPageBiometric,
            this.completionWizardPage1});
            this.wizardControl1.Size = new System.Drawing.Size(614, 422);
            this.wizardControl1.Text = "Configuration Wizard";
            this.wizardControl1.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl1.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl1_SelectedPageChanged);
            this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
            this.wizardControl1.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_CancelClick);
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.IntroductionText = "This wizard sets up the time clock: the start of your fiscal year, which the vacation, sick leave and holiday accruals reset on, and whether employees punch in and out with a fingerprint reader.\r\n\r\nYou can run it again later from the Administrator menu.";
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            this.welcomeWizardPage1.Size = new System.Drawing.Size(554, 260);
            this.welcomeWizardPage1.Text = "Welcome to the Configuration Wizard";
            // 
            // wizardPageFiscalYear
            // 
            this.wizardPageFiscalYear.Controls.Add(this.labelControlFiscalMonth);
            this.wizardPageFiscalYear.Controls.Add(this.lookUpEditFiscalMonth);
            this.wizardPageFiscalYear.Controls.Add(this.labelControlFiscalDay);
            this.wizardPageFiscalYear.Controls.Add(this.textEditFiscalDay);
            this.wizardPageFiscalYear.DescriptionText = "Accruals that reset every fiscal year reset on this day.";
            this.wizardPageFiscalYear.Name = "wizardPageFiscalYear";
            this.wizardPageFiscalYear.Size = new System.Drawing.Size(554, 260);
            this.wizardPageFiscalYear.Text = "Fiscal Year Start";
            // 
            // labelControlFiscalMonth
            // 
            this.labelControlFiscalMonth.Location = new System.Drawing.Point(20, 23);
            this.labelControlFiscalMonth.Name = "labelControlFiscalMonth";
            this.labelControlFiscalMonth.Size = new System.Drawing.Size(34, 13);
            this.labelControlFiscalMonth.TabIndex = 0;
            this.labelControlFiscalMonth.Text = "Month:";
            // 
            // lookUpEditFiscalMonth
            // 
            this.lookUpEditFiscalMonth.Location = new System.Drawing.Point(80, 20);
            this.lookUpEditFiscalMonth.Name = "lookUpEditFiscalMonth";
            this.lookUpEditFiscalMonth.Properties.DisplayMember = "name";
            this.lookUpEditFiscalMonth.Properties.ValueMember = "month";
            this.lookUpEditFiscalMonth.Properties.NullText = "";
            this.lookUpEditFiscalMonth.Size = new System.Drawing.Size(150, 20);
            this.lookUpEditFiscalMonth.TabIndex = 1;
            // 
            // labelControlFiscalDay
            // 
            this.labelControlFiscalDay.Location = new System.Drawing.Point(20, 49);
            this.labelControlFiscalDay.Name = "labelControlFiscalDay";
            this.labelControlFiscalDay.Size = new System.Drawing.Size(23, 13);
            this.labelControlFiscalDay.TabIndex = 2;
            this.labelControlFiscalDay.Text = "Day:";
            // 
            // textEditFiscalDay
            // 
            this.textEditFiscalDay.Location = new System.Drawing.Point(80, 46);
            this.textEditFiscalDay.Name = "textEditFiscalDay";
            this.textEditFiscalDay.Properties.MaxLength = 2;
            this.textEditFiscalDay.Size = new System.Drawing.Size(50, 20);
            this.textEditFiscalDay.TabIndex = 3;
            // 
            // wizardPageBiometric
            // 
            this.wizardPageBiometric.Controls.Add(this.checkEditBiometric);
            this.wizardPageBiometric.Controls.Add(this.labelControlBiometricStatus);
            this.wizardPageBiometric.DescriptionText = "Employees can punch in and out by placing a finger on a fingerprint reader.";
            this.wizardPageBiometric.Name = "wizardPageBiometric";
            this.wizardPageBiometric.Size = new System.Drawing.Size(554, 260);
            this.wizardPageBiometric.Text = "Biometric Interface";
            // 
            // checkEditBiometric
            // 
            this.checkEditBiometric.Location = new System.Drawing.Point(20, 20);
            this.checkEditBiometric.Name = "checkEditBiometric";
            this.checkEditBiometric.Properties.Caption = "Turn on the biometric (fingerprint) interface";
            this.checkEditBiometric.Size = new System.Drawing.Size(400, 19);
            this.checkEditBiometric.TabIndex = 0;
            // 
            // labelControlBiometricStatus
            // 
            this.labelControlBiometricStatus.Location = new System.Drawing.Point(22, 52);
            this.labelControlBiometricStatus.Name = "labelControlBiometricStatus";
            this.labelControlBiometricStatus.Size = new System.Drawing.Size(500, 13);
            this.labelControlBiometricStatus.TabIndex = 1;
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.Controls.Add(this.checkEditHideWizard);
            this.completionWizardPage1.Name = "completionWizardPage1";
            this.completionWizardPage1.Size = new System.Drawing.Size(554, 260);
            this.completionWizardPage1.Text = "Configuration Complete";
            // 
            // checkEditHideWizard
            // 
            this.checkEditHideWizard.Location = new System.Drawing.Point(20, 200);
            this.checkEditHideWizard.Name = "checkEditHideWizard";
            this.checkEditHideWizard.Properties.Caption = "Don't show this wizard again at start";
            this.checkEditHideWizard.Size = new System.Drawing.Size(400, 19);
            this.checkEditHideWizard.TabIndex = 0;
            // 
            // frmDataConfigurationWizard
            // 
            this.ClientSize = new System.Drawing.Size(614, 422);
            this.Controls.Add(this.wizardControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataConfigurationWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuration Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.wizardPageFiscalYear.ResumeLayout(false);
            this.wizardPageFiscalYear.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditFiscalMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFiscalDay.Properties)).EndInit();
            this.wizardPageBiometric.ResumeLayout(false);
            this.wizardPageBiometric.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBiometric.Properties)).EndInit();
            this.completionWizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHideWizard.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPageFiscalYear;
        private DevExpress.XtraEditors.LabelControl labelControlFiscalMonth;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditFiscalMonth;
        private DevExpress.XtraEditors.LabelControl labelControlFiscalDay;
        private DevExpress.XtraEditors.TextEdit textEditFiscalDay;
        private DevExpress.XtraWizard.WizardPage wizardPageBiometric;
        private DevExpress.XtraEditors.CheckEdit checkEditBiometric;
        private DevExpress.XtraEditors.LabelControl labelControlBiometricStatus;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraEditors.CheckEdit checkEditHideWizard;
    }
}
