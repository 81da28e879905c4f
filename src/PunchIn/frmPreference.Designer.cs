namespace PunchIn
{
    partial class frmPreference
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
            this.groupControlFiscal = new DevExpress.XtraEditors.GroupControl();
            this.labelControlFiscalMonth = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEditFiscalMonth = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControlFiscalDay = new DevExpress.XtraEditors.LabelControl();
            this.textEditFiscalDay = new DevExpress.XtraEditors.TextEdit();
            this.checkEditShowWizard = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditConfigurationOn = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFiscal)).BeginInit();
            this.groupControlFiscal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditFiscalMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFiscalDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowWizard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConfigurationOn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControlFiscal
            // 
            this.groupControlFiscal.Controls.Add(this.labelControlFiscalMonth);
            this.groupControlFiscal.Controls.Add(this.lookUpEditFiscalMonth);
            this.groupControlFiscal.Controls.Add(this.labelControlFiscalDay);
            this.groupControlFiscal.Controls.Add(this.textEditFiscalDay);
            this.groupControlFiscal.Location = new System.Drawing.Point(12, 12);
            this.groupControlFiscal.Name = "groupControlFiscal";
            this.groupControlFiscal.Size = new System.Drawing.Size(300, 84);
            this.groupControlFiscal.TabIndex = 0;
            this.groupControlFiscal.Text = "Fiscal Year Start";
            // 
            // labelControlFiscalMonth
            // 
            this.labelControlFiscalMonth.Location = new System.Drawing.Point(12, 30);
            this.labelControlFiscalMonth.Name = "labelControlFiscalMonth";
            this.labelControlFiscalMonth.Size = new System.Drawing.Size(34, 13);
            this.labelControlFiscalMonth.TabIndex = 0;
            this.labelControlFiscalMonth.Text = "Month:";
            // 
            // lookUpEditFiscalMonth
            // 
            this.lookUpEditFiscalMonth.Location = new System.Drawing.Point(72, 27);
            this.lookUpEditFiscalMonth.Name = "lookUpEditFiscalMonth";
            this.lookUpEditFiscalMonth.Properties.DisplayMember = "name";
            this.lookUpEditFiscalMonth.Properties.ValueMember = "month";
            this.lookUpEditFiscalMonth.Properties.NullText = "";
            this.lookUpEditFiscalMonth.Size = new System.Drawing.Size(150, 20);
            this.lookUpEditFiscalMonth.TabIndex = 1;
            // 
            // labelControlFiscalDay
            // 
            this.labelControlFiscalDay.Location = new System.Drawing.Point(12, 56);
            this.labelControlFiscalDay.Name = "labelControlFiscalDay";
            this.labelControlFiscalDay.Size = new System.Drawing.Size(23, 13);
            this.labelControlFiscalDay.TabIndex = 2;
            this.labelControlFiscalDay.Text = "Day:";
            // 
            // textEditFiscalDay
            // 
            this.textEditFiscalDay.Location = new System.Drawing.Point(72, 53);
            this.textEditFiscalDay.Name = "textEditFiscalDay";
            this.textEditFiscalDay.Properties.MaxLength = 2;
            this.textEditFiscalDay.Size = new System.Drawing.Size(50, 20);
            this.textEditFiscalDay.TabIndex = 3;
            // 
            // checkEditShowWizard
            // 
            this.checkEditShowWizard.Location = new System.Drawing.Point(12, 106);
            this.checkEditShowWizard.Name = "checkEditShowWizard";
            this.checkEditShowWizard.Properties.Caption = "Show the configuration wizard at start";
            this.checkEditShowWizard.Size = new System.Drawing.Size(300, 19);
            this.checkEditShowWizard.TabIndex = 1;
            // 
            // checkEditConfigurationOn
            // 
            this.checkEditConfigurationOn.Location = new System.Drawing.Point(12, 131);
            this.checkEditConfigurationOn.Name = "checkEditConfigurationOn";
            this.checkEditConfigurationOn.Properties.Caption = "Report the .NET framework and operating system versions";
            this.checkEditConfigurationOn.Size = new System.Drawing.Size(300, 19);
            this.checkEditConfigurationOn.TabIndex = 2;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(156, 164);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 3;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(237, 164);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 4;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // frmPreference
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(324, 199);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.checkEditConfigurationOn);
            this.Controls.Add(this.checkEditShowWizard);
            this.Controls.Add(this.groupControlFiscal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPreference";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Preferences";
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFiscal)).EndInit();
            this.groupControlFiscal.ResumeLayout(false);
            this.groupControlFiscal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditFiscalMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFiscalDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowWizard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConfigurationOn.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControlFiscal;
        private DevExpress.XtraEditors.LabelControl labelControlFiscalMonth;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditFiscalMonth;
        private DevExpress.XtraEditors.LabelControl labelControlFiscalDay;
        private DevExpress.XtraEditors.TextEdit textEditFiscalDay;
        private DevExpress.XtraEditors.CheckEdit checkEditShowWizard;
        private DevExpress.XtraEditors.CheckEdit checkEditConfigurationOn;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
