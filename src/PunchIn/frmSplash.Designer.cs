namespace PunchIn
{
    partial class frmSplash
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
            this.components = new System.ComponentModel.Container();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatus = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.timerClose = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlTitle.Appearance.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelControlTitle.Location = new System.Drawing.Point(24, 40);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(352, 36);
            this.labelControlTitle.TabIndex = 0;
            this.labelControlTitle.Text = "PunchIn";
            this.labelControlTitle.Click += new System.EventHandler(this.frmSplash_Click);
            // 
            // labelControlVersion
            // 
            this.labelControlVersion.Location = new System.Drawing.Point(26, 88);
            this.labelControlVersion.Name = "labelControlVersion";
            this.labelControlVersion.Size = new System.Drawing.Size(350, 13);
            this.labelControlVersion.TabIndex = 1;
            this.labelControlVersion.Text = "Version";
            this.labelControlVersion.Click += new System.EventHandler(this.frmSplash_Click);
            // 
            // labelControlStatus
            // 
            this.labelControlStatus.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControlStatus.Location = new System.Drawing.Point(26, 180);
            this.labelControlStatus.Name = "labelControlStatus";
            this.labelControlStatus.Size = new System.Drawing.Size(250, 13);
            this.labelControlStatus.TabIndex = 2;
            this.labelControlStatus.Click += new System.EventHandler(this.frmSplash_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(301, 175);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 3;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // timerClose
            // 
            this.timerClose.Interval = 250;
            this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
            // 
            // frmSplash
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 220);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlStatus);
            this.Controls.Add(this.labelControlVersion);
            this.Controls.Add(this.labelControlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSplash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Click += new System.EventHandler(this.frmSplash_Click);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private DevExpress.XtraEditors.LabelControl labelControlVersion;
        private DevExpress.XtraEditors.LabelControl labelControlStatus;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private System.Windows.Forms.Timer timerClose;
    }
}
