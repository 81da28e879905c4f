namespace Valrovio.Biometric
{
    partial class frmBiometricInstallationWizard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBiometricInstallationWizard));
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.wizardPageHaveDevice = new DevExpress.XtraWizard.WizardPage();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.radioContinueToConfigure = new DevExpress.XtraEditors.RadioGroup();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.memoEditFinishPurchaseMessage = new DevExpress.XtraEditors.MemoEdit();
            this.pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            this.memoEditFinishInstallationMessage = new DevExpress.XtraEditors.MemoEdit();
            this.wizardPageInstallation = new DevExpress.XtraWizard.WizardPage();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblStatus = new System.Windows.Forms.Label();
            this.wizardPageTestFingerprint = new DevExpress.XtraWizard.WizardPage();
            this.pictureEditFingerprint = new DevExpress.XtraEditors.PictureEdit();
            this.lblDeviceStatus = new System.Windows.Forms.Label();
            this.wizardPagePurchase = new DevExpress.XtraWizard.WizardPage();
            this.pictureEdit4 = new DevExpress.XtraEditors.PictureEdit();
            this.hyperLinkEdit1 = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.welcomeWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            this.wizardPageHaveDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioContinueToConfigure.Properties)).BeginInit();
            this.completionWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFinishPurchaseMessage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFinishInstallationMessage.Properties)).BeginInit();
            this.wizardPageInstallation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.wizardPageTestFingerprint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditFingerprint.Properties)).BeginInit();
            this.wizardPagePurchase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPageHaveDevice);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPageInstallation);
            this.wizardControl1.Controls.Add(this.wizardPageTestFingerprint);
            this.wizardControl1.Controls.Add(this.wizardPagePurchase);
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.HeaderImage = global::Valrovio.Biometric.Properties.Resources.fingerprint_transparent_gold;
            this.wizardControl1.ImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.wizardControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.wizardPageHaveDevice,
            this.wizardPagePurchase,
            this.wizardPageInstallation,
            this.wizardPageTestFingerprint,
            this.completionWizardPage1});
            this.wizardControl1.Size = new System.Drawing.Size(614, 422);
            this.wizardControl1.Text = "Biometric/Fingerprint Device Setup Wizard";
            this.wizardControl1.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl1.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl1_SelectedPageChanged);
            this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
            this.wizardControl1.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_CancelClick);
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.Controls.Add(this.pictureEdit1);
            this.welcomeWizardPage1.Controls.Add(this.memoEdit1);
            this.welcomeWizardPage1.IntroductionText = resources.GetString("welcomeWizardPage1.IntroductionText");
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            this.welcomeWizardPage1.Size = new System.Drawing.Size(554, 260);
            this.welcomeWizardPage1.Text = "Welcome to the Biometric Device Setup Wizard";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::Valrovio.Biometric.Properties.Resources.fingerprint_transparent_gold;
            this.pictureEdit1.Location = new System.Drawing.Point(3, 16);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Size = new System.Drawing.Size(129, 193);
            this.pictureEdit1.TabIndex = 2;
            // 
            // memoEdit1
            // 
            this.memoEdit1.EditValue = resources.GetString("memoEdit1.EditValue");
            this.memoEdit1.Enabled = false;
            this.memoEdit1.Location = new System.Drawing.Point(150, 16);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.memoEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.memoEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit1.Size = new System.Drawing.Size(401, 224);
            this.memoEdit1.TabIndex = 1;
            // 
            // wizardPageHaveDevice
            // 
            this.wizardPageHaveDevice.Controls.Add(this.labelControl23);
            this.wizardPageHaveDevice.Controls.Add(this.radioContinueToConfigure);
            this.wizardPageHaveDevice.Name = "wizardPageHaveDevice";
            this.wizardPageHaveDevice.Size = new System.Drawing.Size(554, 260);
            this.wizardPageHaveDevice.Text = "Do you have a fingerprint/biometric device already?";
            // 
            // labelControl23
            // 
            this.labelControl23.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl23.Location = new System.Drawing.Point(3, 52);
            this.labelControl23.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(511, 13);
            this.labelControl23.TabIndex = 55;
            this.labelControl23.Text = "Choose one of the following options:";
            // 
            // radioContinueToConfigure
            // 
            this.radioContinueToConfigure.EditValue = "Purchase";
            this.radioContinueToConfigure.Location = new System.Drawing.Point(3, 81);
            this.radioContinueToConfigure.Name = "radioContinueToConfigure";
            this.radioContinueToConfigure.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioContinueToConfigure.Properties.Appearance.Options.UseBackColor = true;
            this.radioContinueToConfigure.Properties.Appearance.Options.UseTextOptions = true;
            this.radioContinueToConfigure.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.radioContinueToConfigure.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Purchase", "Purchase a fingerprint/biometric reader to use with the software."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Install", "Install a purchased fingerprint/biometric device. (requires active internet connection during installation)")});
            this.radioContinueToConfigure.Size = new System.Drawing.Size(548, 77);
            this.radioContinueToConfigure.TabIndex = 54;
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.Controls.Add(this.memoEditFinishPurchaseMessage);
            this.completionWizardPage1.Controls.Add(this.pictureEdit3);
            this.completionWizardPage1.Controls.Add(this.memoEditFinishInstallationMessage);
            this.completionWizardPage1.Name = "completionWizardPage1";
            this.completionWizardPage1.Size = new System.Drawing.Size(554, 260);
            this.completionWizardPage1.Text = "Congratulations, You have successfully completed the wizard.";
            // 
            // memoEditFinishPurchaseMessage
            // 
            this.memoEditFinishPurchaseMessage.EditValue = "Once you have received your fingerprint/biometric device you can set it up by running this wizard again. \r\n\r\nClick 'Finish' to return to the application. ";
            this.memoEditFinishPurchaseMessage.Enabled = false;
            this.memoEditFinishPurchaseMessage.Location = new System.Drawing.Point(161, 18);
            this.memoEditFinishPurchaseMessage.Name = "memoEditFinishPurchaseMessage";
            this.memoEditFinishPurchaseMessage.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.memoEditFinishPurchaseMessage.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.memoEditFinishPurchaseMessage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memoEditFinishPurchaseMessage.Properties.ReadOnly = true;
            this.memoEditFinishPurchaseMessage.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEditFinishPurchaseMessage.Size = new System.Drawing.Size(374, 224);
            this.memoEditFinishPurchaseMessage.TabIndex = 5;
            // 
            // pictureEdit3
            // 
            this.pictureEdit3.EditValue = global::Valrovio.Biometric.Properties.Resources.fingerprint_transparent_gold;
            this.pictureEdit3.Location = new System.Drawing.Point(12, 18);
            this.pictureEdit3.Name = "pictureEdit3";
            this.pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit3.Size = new System.Drawing.Size(129, 123);
            this.pictureEdit3.TabIndex = 4;
            // 
            // memoEditFinishInstallationMessage
            // 
            this.memoEditFinishInstallationMessage.EditValue = "Click 'Finish' to return to the application and begin using the device you have just configured and tested. \r\n\r\nWe hope you enjoy all the biometric features this application has to offer.";
            this.memoEditFinishInstallationMessage.Enabled = false;
            this.memoEditFinishInstallationMessage.Location = new System.Drawing.Point(161, 18);
            this.memoEditFinishInstallationMessage.Name = "memoEditFinishInstallationMessage";
            this.memoEditFinishInstallationMessage.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.memoEditFinishInstallationMessage.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.memoEditFinishInstallationMessage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memoEditFinishInstallationMessage.Properties.ReadOnly = true;
            this.memoEditFinishInstallationMessage.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEditFinishInstallationMessage.Size = new System.Drawing.Size(374, 224);
            this.memoEditFinishInstallationMessage.TabIndex = 3;
            // 
            // wizardPageInstallation
            // 
            this.wizardPageInstallation.Controls.Add(this.pictureEdit2);
            this.wizardPageInstallation.Controls.Add(this.progressBarControl1);
            this.wizardPageInstallation.Controls.Add(this.lblStatus);
            this.wizardPageInstallation.DescriptionText = "This page is responsible for completing the installation for your device.";
            this.wizardPageInstallation.Name = "wizardPageInstallation";
            this.wizardPageInstallation.Size = new System.Drawing.Size(554, 260);
            this.wizardPageInstallation.Text = "Installing...";
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.Location = new System.Drawing.Point(195, 15);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEdit2.Size = new System.Drawing.Size(159, 163);
            this.pictureEdit2.TabIndex = 3;
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(182, 222);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(183, 18);
            this.progressBarControl1.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Gray;
            this.lblStatus.Location = new System.Drawing.Point(3, 190);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(548, 29);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Installation Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // wizardPageTestFingerprint
            // 
            this.wizardPageTestFingerprint.Controls.Add(this.pictureEditFingerprint);
            this.wizardPageTestFingerprint.Controls.Add(this.lblDeviceStatus);
            this.wizardPageTestFingerprint.Name = "wizardPageTestFingerprint";
            this.wizardPageTestFingerprint.Size = new System.Drawing.Size(554, 260);
            this.wizardPageTestFingerprint.Text = "Test Fingerprint Capture";
            // 
            // pictureEditFingerprint
            // 
            this.pictureEditFingerprint.EditValue = resources.GetObject("pictureEditFingerprint.EditValue");
            this.pictureEditFingerprint.Location = new System.Drawing.Point(199, 24);
            this.pictureEditFingerprint.Name = "pictureEditFingerprint";
            this.pictureEditFingerprint.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEditFingerprint.Size = new System.Drawing.Size(159, 163);
            this.pictureEditFingerprint.TabIndex = 2;
            // 
            // lblDeviceStatus
            // 
            this.lblDeviceStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblDeviceStatus.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceStatus.ForeColor = System.Drawing.Color.Gray;
            this.lblDeviceStatus.Location = new System.Drawing.Point(3, 205);
            this.lblDeviceStatus.Name = "lblDeviceStatus";
            this.lblDeviceStatus.Size = new System.Drawing.Size(548, 29);
            this.lblDeviceStatus.TabIndex = 1;
            this.lblDeviceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // wizardPagePurchase
            // 
            this.wizardPagePurchase.Controls.Add(this.pictureEdit4);
            this.wizardPagePurchase.Controls.Add(this.hyperLinkEdit1);
            this.wizardPagePurchase.Name = "wizardPagePurchase";
            this.wizardPagePurchase.Size = new System.Drawing.Size(554, 260);
            this.wizardPagePurchase.Text = "Purchasing a biometric device";
            // 
            // pictureEdit4
            // 
            this.pictureEdit4.EditValue = global::Valrovio.Biometric.Properties.Resources.shoppingcart_full;
            this.pictureEdit4.Location = new System.Drawing.Point(185, 40);
            this.pictureEdit4.Name = "pictureEdit4";
            this.pictureEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit4.Properties.ShowMenu = false;
            this.pictureEdit4.Size = new System.Drawing.Size(184, 150);
            this.pictureEdit4.TabIndex = 1;
            // 
            // hyperLinkEdit1
            // 
            this.hyperLinkEdit1.EditValue = "Click here to purchase a fingerprint/biometric device.";
            this.hyperLinkEdit1.Location = new System.Drawing.Point(11, 204);
            this.hyperLinkEdit1.Name = "hyperLinkEdit1";
            this.hyperLinkEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.hyperLinkEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit1.Properties.Click += new System.EventHandler(this.hyperLinkEdit1_Properties_Click);
            this.hyperLinkEdit1.Size = new System.Drawing.Size(532, 24);
            this.hyperLinkEdit1.TabIndex = 0;
            // 
            // frmBiometricInstallationWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 422);
            this.Controls.Add(this.wizardControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmBiometricInstallationWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBiometricInstallationWizard_FormClosing);
            this.Load += new System.EventHandler(this.frmBiometricInstallationWizard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.welcomeWizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            this.wizardPageHaveDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioContinueToConfigure.Properties)).EndInit();
            this.completionWizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFinishPurchaseMessage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFinishInstallationMessage.Properties)).EndInit();
            this.wizardPageInstallation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.wizardPageTestFingerprint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditFingerprint.Properties)).EndInit();
            this.wizardPagePurchase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPageHaveDevice;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.RadioGroup radioContinueToConfigure;
        private DevExpress.XtraWizard.WizardPage wizardPageInstallation;
        private System.Windows.Forms.Label lblStatus;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraWizard.WizardPage wizardPageTestFingerprint;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.PictureEdit pictureEditFingerprint;
        private System.Windows.Forms.Label lblDeviceStatus;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit3;
        private DevExpress.XtraEditors.MemoEdit memoEditFinishInstallationMessage;
        private DevExpress.XtraWizard.WizardPage wizardPagePurchase;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit1;
        private DevExpress.XtraEditors.MemoEdit memoEditFinishPurchaseMessage;
        private DevExpress.XtraEditors.PictureEdit pictureEdit4;
    }
}
