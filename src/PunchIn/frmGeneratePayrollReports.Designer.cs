namespace PunchIn
{
    partial class frmGeneratePayrollReports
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
            this.panelControlTop = new DevExpress.XtraEditors.PanelControl();
            this.labelControlStart = new DevExpress.XtraEditors.LabelControl();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.labelControlEnd = new DevExpress.XtraEditors.LabelControl();
            this.dateEditEnd = new DevExpress.XtraEditors.DateEdit();
            this.simpleButtonGenerate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlReport = new DevExpress.XtraGrid.GridControl();
            this.gridViewReport = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTop)).BeginInit();
            this.panelControlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewReport)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlTop
            // 
            this.panelControlTop.Controls.Add(this.labelControlStart);
            this.panelControlTop.Controls.Add(this.dateEditStart);
            this.panelControlTop.Controls.Add(this.labelControlEnd);
            this.panelControlTop.Controls.Add(this.dateEditEnd);
            this.panelControlTop.Controls.Add(this.simpleButtonGenerate);
            this.panelControlTop.Controls.Add(this.simpleButtonClose);
            this.panelControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlTop.Location = new System.Drawing.Point(0, 0);
            this.panelControlTop.Name = "panelControlTop";
            this.panelControlTop.Size = new System.Drawing.Size(734, 42);
            this.panelControlTop.TabIndex = 0;
            // 
            // labelControlStart
            // 
            this.labelControlStart.Location = new System.Drawing.Point(12, 14);
            this.labelControlStart.Name = "labelControlStart";
            this.labelControlStart.Size = new System.Drawing.Size(54, 13);
            this.labelControlStart.TabIndex = 0;
            this.labelControlStart.Text = "Start Date:";
            // 
            // dateEditStart
            // 
            this.dateEditStart.Location = new System.Drawing.Point(72, 11);
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStart.Size = new System.Drawing.Size(120, 20);
            this.dateEditStart.TabIndex = 1;
            // 
            // labelControlEnd
            // 
            this.labelControlEnd.Location = new System.Drawing.Point(208, 14);
            this.labelControlEnd.Name = "labelControlEnd";
            this.labelControlEnd.Size = new System.Drawing.Size(48, 13);
            this.labelControlEnd.TabIndex = 2;
            this.labelControlEnd.Text = "End Date:";
            // 
            // dateEditEnd
            // 
            this.dateEditEnd.Location = new System.Drawing.Point(262, 11);
            this.dateEditEnd.Name = "dateEditEnd";
            this.dateEditEnd.Size = new System.Drawing.Size(120, 20);
            this.dateEditEnd.TabIndex = 3;
            // 
            // simpleButtonGenerate
            // 
            this.simpleButtonGenerate.Location = new System.Drawing.Point(398, 9);
            this.simpleButtonGenerate.Name = "simpleButtonGenerate";
            this.simpleButtonGenerate.Size = new System.Drawing.Size(90, 23);
            this.simpleButtonGenerate.TabIndex = 4;
            this.simpleButtonGenerate.Text = "Generate";
            this.simpleButtonGenerate.Click += new System.EventHandler(this.simpleButtonGenerate_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonClose.Location = new System.Drawing.Point(647, 9);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 5;
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // gridControlReport
            // 
            this.gridControlReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlReport.Location = new System.Drawing.Point(0, 42);
            this.gridControlReport.MainView = this.gridViewReport;
            this.gridControlReport.Name = "gridControlReport";
            this.gridControlReport.Size = new System.Drawing.Size(734, 420);
            this.gridControlReport.TabIndex = 1;
            this.gridControlReport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewReport});
            // 
            // gridViewReport
            // 
            this.gridViewReport.GridControl = this.gridControlReport;
            this.gridViewReport.Name = "gridViewReport";
            this.gridViewReport.OptionsBehavior.Editable = false;
            this.gridViewReport.OptionsView.ShowGroupPanel = false;
            // 
            // frmGeneratePayrollReports
            // 
            this.ClientSize = new System.Drawing.Size(734, 462);
            this.Controls.Add(this.gridControlReport);
            this.Controls.Add(this.panelControlTop);
            this.Name = "frmGeneratePayrollReports";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report";
            this.Load += new System.EventHandler(this.frmGeneratePayrollReports_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTop)).EndInit();
            this.panelControlTop.ResumeLayout(false);
            this.panelControlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewReport)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControlTop;
        private DevExpress.XtraEditors.LabelControl labelControlStart;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.LabelControl labelControlEnd;
        private DevExpress.XtraEditors.DateEdit dateEditEnd;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGenerate;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraGrid.GridControl gridControlReport;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewReport;
    }
}
