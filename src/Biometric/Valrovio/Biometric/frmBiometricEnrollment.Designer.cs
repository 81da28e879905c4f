namespace Valrovio.Biometric
{
    partial class frmBiometricEnrollment
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControlInstructions = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditSample = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlNeeded = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatus = new DevExpress.XtraEditors.LabelControl();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditSample.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlInstructions
            // 
            this.labelControlInstructions.Location = new System.Drawing.Point(12, 12);
            this.labelControlInstructions.Name = "labelControlInstructions";
            this.labelControlInstructions.Size = new System.Drawing.Size(256, 13);
            this.labelControlInstructions.TabIndex = 0;
            this.labelControlInstructions.Text = "Place the same finger on the scanner until no sample is needed.";
            // 
            // pictureEditSample
            // 
            this.pictureEditSample.Location = new System.Drawing.Point(12, 36);
            this.pictureEditSample.Name = "pictureEditSample";
            this.pictureEditSample.Properties.NullText = "No sample yet";
            this.pictureEditSample.Properties.ReadOnly = true;
            this.pictureEditSample.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEditSample.Size = new System.Drawing.Size(256, 256);
            this.pictureEditSample.TabIndex = 1;
            // 
            // labelControlNeeded
            // 
            this.labelControlNeeded.Location = new System.Drawing.Point(12, 300);
            this.labelControlNeeded.Name = "labelControlNeeded";
            this.labelControlNeeded.Size = new System.Drawing.Size(256, 13);
            this.labelControlNeeded.TabIndex = 2;
            this.labelControlNeeded.Text = "Samples needed:";
            // 
            // labelControlStatus
            // 
            this.labelControlStatus.Location = new System.Drawing.Point(12, 320);
            this.labelControlStatus.Name = "labelControlStatus";
            this.labelControlStatus.Size = new System.Drawing.Size(256, 13);
            this.labelControlStatus.TabIndex = 3;
            this.labelControlStatus.Text = "Detecting fingerprint scanner...";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(104, 345);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 22);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // frmBiometricEnrollment
            // 
            this.ClientSize = new System.Drawing.Size(280, 379);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelControlStatus);
            this.Controls.Add(this.labelControlNeeded);
            this.Controls.Add(this.pictureEditSample);
            this.Controls.Add(this.labelControlInstructions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBiometricEnrollment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enroll Fingerprint";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBiometricEnrollment_FormClosing);
            this.Load += new System.EventHandler(this.frmBiometricEnrollment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditSample.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlInstructions;
        private DevExpress.XtraEditors.PictureEdit pictureEditSample;
        private DevExpress.XtraEditors.LabelControl labelControlNeeded;
        private DevExpress.XtraEditors.LabelControl labelControlStatus;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
    }
}
