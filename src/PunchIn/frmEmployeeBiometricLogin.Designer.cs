namespace PunchIn
{
    partial class frmEmployeeBiometricLogin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Valrovio.Biometric.IVerification<int> _verification;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployeeBiometricLogin));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureEditBiometric = new DevExpress.XtraEditors.PictureEdit();
            this.timerFingerprintImageEraser = new System.Windows.Forms.Timer(this.components);
            this.labelControlStatus = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditBiometric.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PunchIn.PunchClock.fingerprint_transparent1;
            this.pictureBox1.Location = new System.Drawing.Point(12, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 39);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(98, 357);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 22);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label2
            // 
            this.label2.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label2.Location = new System.Drawing.Point(62, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(215, 45);
            this.label2.TabIndex = 14;
            this.label2.Text = "Place your finger on the biometric scanner. To log in with your password, close t" +
    "his form and switch to keyboard mode.";
            // 
            // pictureEditBiometric
            // 
            this.pictureEditBiometric.Location = new System.Drawing.Point(12, 73);
            this.pictureEditBiometric.Name = "pictureEditBiometric";
            this.pictureEditBiometric.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.pictureEditBiometric.Properties.NullText = "Place Finger On Scanner To Log In";
            this.pictureEditBiometric.Properties.ReadOnly = true;
            this.pictureEditBiometric.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEditBiometric.Size = new System.Drawing.Size(256, 256);
            this.pictureEditBiometric.TabIndex = 15;
            // 
            // timerFingerprintImageEraser
            // 
            this.timerFingerprintImageEraser.Enabled = false;
            this.timerFingerprintImageEraser.Interval = 4000;
            this.timerFingerprintImageEraser.Tick += new System.EventHandler(this.timerFingerprintImageEraser_Tick);
            // 
            // labelControlStatus
            // 
            this.labelControlStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlStatus.Appearance.ForeColor = System.Drawing.Color.Green;
            this.labelControlStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlStatus.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControlStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatus.Location = new System.Drawing.Point(12, 335);
            this.labelControlStatus.Name = "labelControlStatus";
            this.labelControlStatus.Size = new System.Drawing.Size(260, 16);
            this.labelControlStatus.TabIndex = 16;
            this.labelControlStatus.Text = "Detecting fingerprint scanner...";
            // 
            // frmEmployeeBiometricLogin
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(284, 389);
            this.Controls.Add(this.labelControlStatus);
            this.Controls.Add(this.pictureEditBiometric);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEmployeeBiometricLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Employee Biometric Login";
            this.Load += new System.EventHandler(this.frmEmployeeBiometricLogin_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEmployeeBiometricLogin_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditBiometric.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.PictureEdit pictureEditBiometric;
        private System.Windows.Forms.Timer timerFingerprintImageEraser;
        private DevExpress.XtraEditors.LabelControl labelControlStatus;
    }
}
