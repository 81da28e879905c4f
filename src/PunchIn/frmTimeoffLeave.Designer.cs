namespace PunchIn
{
    partial class frmTimeoffLeave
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
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStart = new DevExpress.XtraEditors.LabelControl();
            this.labelControlEnd = new DevExpress.XtraEditors.LabelControl();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.dateEditEnd = new DevExpress.XtraEditors.DateEdit();
            this.labelControlNote = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonSubmit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.Location = new System.Drawing.Point(12, 12);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(260, 13);
            this.labelControlTitle.TabIndex = 0;
            this.labelControlTitle.Text = "Request time off from:";
            // 
            // labelControlStart
            // 
            this.labelControlStart.Location = new System.Drawing.Point(12, 39);
            this.labelControlStart.Name = "labelControlStart";
            this.labelControlStart.Size = new System.Drawing.Size(54, 13);
            this.labelControlStart.TabIndex = 1;
            this.labelControlStart.Text = "Start Date:";
            // 
            // labelControlEnd
            // 
            this.labelControlEnd.Location = new System.Drawing.Point(12, 65);
            this.labelControlEnd.Name = "labelControlEnd";
            this.labelControlEnd.Size = new System.Drawing.Size(48, 13);
            this.labelControlEnd.TabIndex = 3;
            this.labelControlEnd.Text = "End Date:";
            // 
            // dateEditStart
            // 
            this.dateEditStart.Location = new System.Drawing.Point(92, 36);
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStart.Size = new System.Drawing.Size(180, 20);
            this.dateEditStart.TabIndex = 2;
            // 
            // dateEditEnd
            // 
            this.dateEditEnd.Location = new System.Drawing.Point(92, 62);
            this.dateEditEnd.Name = "dateEditEnd";
            this.dateEditEnd.Size = new System.Drawing.Size(180, 20);
            this.dateEditEnd.TabIndex = 4;
            // 
            // labelControlNote
            // 
            this.labelControlNote.Location = new System.Drawing.Point(12, 92);
            this.labelControlNote.Name = "labelControlNote";
            this.labelControlNote.Size = new System.Drawing.Size(260, 13);
            this.labelControlNote.TabIndex = 5;
            this.labelControlNote.Text = "The request stays pending until an administrator approves it.";
            // 
            // simpleButtonSubmit
            // 
            this.simpleButtonSubmit.Location = new System.Drawing.Point(116, 117);
            this.simpleButtonSubmit.Name = "simpleButtonSubmit";
            this.simpleButtonSubmit.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSubmit.TabIndex = 6;
            this.simpleButtonSubmit.Text = "Submit";
            this.simpleButtonSubmit.Click += new System.EventHandler(this.simpleButtonSubmit_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(197, 117);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 7;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // frmTimeoffLeave
            // 
            this.AcceptButton = this.simpleButtonSubmit;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(284, 152);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonSubmit);
            this.Controls.Add(this.labelControlNote);
            this.Controls.Add(this.dateEditEnd);
            this.Controls.Add(this.dateEditStart);
            this.Controls.Add(this.labelControlEnd);
            this.Controls.Add(this.labelControlStart);
            this.Controls.Add(this.labelControlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTimeoffLeave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Request Time Off";
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private DevExpress.XtraEditors.LabelControl labelControlStart;
        private DevExpress.XtraEditors.LabelControl labelControlEnd;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.DateEdit dateEditEnd;
        private DevExpress.XtraEditors.LabelControl labelControlNote;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSubmit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
