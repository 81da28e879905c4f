namespace PunchIn
{
    partial class frmEmployeePassword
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
            this.labelControlOldPassword = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNewPassword = new DevExpress.XtraEditors.LabelControl();
            this.labelControlConfirmPassword = new DevExpress.XtraEditors.LabelControl();
            this.textEditOldPassword = new DevExpress.XtraEditors.TextEdit();
            this.textEditNewPassword = new DevExpress.XtraEditors.TextEdit();
            this.textEditConfirmPassword = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOldPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNewPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditConfirmPassword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlOldPassword
            // 
            this.labelControlOldPassword.Location = new System.Drawing.Point(12, 15);
            this.labelControlOldPassword.Name = "labelControlOldPassword";
            this.labelControlOldPassword.Size = new System.Drawing.Size(70, 13);
            this.labelControlOldPassword.TabIndex = 0;
            this.labelControlOldPassword.Text = "Old Password:";
            // 
            // labelControlNewPassword
            // 
            this.labelControlNewPassword.Location = new System.Drawing.Point(12, 41);
            this.labelControlNewPassword.Name = "labelControlNewPassword";
            this.labelControlNewPassword.Size = new System.Drawing.Size(75, 13);
            this.labelControlNewPassword.TabIndex = 2;
            this.labelControlNewPassword.Text = "New Password:";
            // 
            // labelControlConfirmPassword
            // 
            this.labelControlConfirmPassword.Location = new System.Drawing.Point(12, 67);
            this.labelControlConfirmPassword.Name = "labelControlConfirmPassword";
            this.labelControlConfirmPassword.Size = new System.Drawing.Size(90, 13);
            this.labelControlConfirmPassword.TabIndex = 4;
            this.labelControlConfirmPassword.Text = "Confirm Password:";
            // 
            // textEditOldPassword
            // 
            this.textEditOldPassword.Location = new System.Drawing.Point(112, 12);
            this.textEditOldPassword.Name = "textEditOldPassword";
            this.textEditOldPassword.Properties.PasswordChar = '*';
            this.textEditOldPassword.Size = new System.Drawing.Size(160, 20);
            this.textEditOldPassword.TabIndex = 1;
            // 
            // textEditNewPassword
            // 
            this.textEditNewPassword.Location = new System.Drawing.Point(112, 38);
            this.textEditNewPassword.Name = "textEditNewPassword";
            this.textEditNewPassword.Properties.PasswordChar = '*';
            this.textEditNewPassword.Size = new System.Drawing.Size(160, 20);
            this.textEditNewPassword.TabIndex = 3;
            // 
            // textEditConfirmPassword
            // 
            this.textEditConfirmPassword.Location = new System.Drawing.Point(112, 64);
            this.textEditConfirmPassword.Name = "textEditConfirmPassword";
            this.textEditConfirmPassword.Properties.PasswordChar = '*';
            this.textEditConfirmPassword.Size = new System.Drawing.Size(160, 20);
            this.textEditConfirmPassword.TabIndex = 5;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(116, 98);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 6;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(197, 98);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 7;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // frmEmployeePassword
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(284, 133);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.textEditConfirmPassword);
            this.Controls.Add(this.textEditNewPassword);
            this.Controls.Add(this.textEditOldPassword);
            this.Controls.Add(this.labelControlConfirmPassword);
            this.Controls.Add(this.labelControlNewPassword);
            this.Controls.Add(this.labelControlOldPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEmployeePassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Password";
            ((System.ComponentModel.ISupportInitialize)(this.textEditOldPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNewPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditConfirmPassword.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlOldPassword;
        private DevExpress.XtraEditors.LabelControl labelControlNewPassword;
        private DevExpress.XtraEditors.LabelControl labelControlConfirmPassword;
        private DevExpress.XtraEditors.TextEdit textEditOldPassword;
        private DevExpress.XtraEditors.TextEdit textEditNewPassword;
        private DevExpress.XtraEditors.TextEdit textEditConfirmPassword;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
