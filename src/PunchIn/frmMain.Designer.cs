namespace PunchIn
{
    partial class frmMain
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_verification != null)
                {
                    _verification.Dispose();
                    _verification = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barConnect = new DevExpress.XtraBars.BarButtonItem();
            this.barReconnect = new DevExpress.XtraBars.BarButtonItem();
            this.barRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barRequestVacation = new DevExpress.XtraBars.BarButtonItem();
            this.barRequestSick = new DevExpress.XtraBars.BarButtonItem();
            this.barRequestHoliday = new DevExpress.XtraBars.BarButtonItem();
            this.barViewOffDaysStatus = new DevExpress.XtraBars.BarButtonItem();
            this.barViewMyHours = new DevExpress.XtraBars.BarButtonItem();
            this.barChangeEmployeePassword = new DevExpress.XtraBars.BarButtonItem();
            this.barExit = new DevExpress.XtraBars.BarButtonItem();
            this.barEmployeeForm = new DevExpress.XtraBars.BarButtonItem();
            this.barEmployeeType = new DevExpress.XtraBars.BarButtonItem();
            this.barSickDays = new DevExpress.XtraBars.BarButtonItem();
            this.barDepartments = new DevExpress.XtraBars.BarButtonItem();
            this.barTimesheet = new DevExpress.XtraBars.BarButtonItem();
            this.barPendingRequests = new DevExpress.XtraBars.BarButtonItem();
            this.barListReport = new DevExpress.XtraBars.BarListItem();
            this.barPreferences = new DevExpress.XtraBars.BarButtonItem();
            this.barConfigurationWizard = new DevExpress.XtraBars.BarButtonItem();
            this.barBiometricWizard = new DevExpress.XtraBars.BarButtonItem();
            this.barFingerprint = new DevExpress.XtraBars.BarButtonItem();
            this.barChangeAdminPassword = new DevExpress.XtraBars.BarButtonItem();
            this.barImportCSV = new DevExpress.XtraBars.BarButtonItem();
            this.barBackupDB = new DevExpress.XtraBars.BarButtonItem();
            this.barRestoreDB = new DevExpress.XtraBars.BarButtonItem();
            this.barRegistrationWizard = new DevExpress.XtraBars.BarButtonItem();
            this.barLogin = new DevExpress.XtraBars.BarButtonItem();
            this.barLogout = new DevExpress.XtraBars.BarButtonItem();
            this.rgbiSkins = new DevExpress.XtraBars.Ribbon.RibbonGalleryBarItem();
            this.iPaintStyle = new DevExpress.XtraBars.BarSubItem();
            this.barEnterKey = new DevExpress.XtraBars.BarButtonItem();
            this.barPurchaseKey = new DevExpress.XtraBars.BarButtonItem();
            this.barPurchaseSubscription = new DevExpress.XtraBars.BarButtonItem();
            this.barContents = new DevExpress.XtraBars.BarButtonItem();
            this.barSearch = new DevExpress.XtraBars.BarButtonItem();
            this.barGettingStarted = new DevExpress.XtraBars.BarButtonItem();
            this.barKnowledgeBase = new DevExpress.XtraBars.BarButtonItem();
            this.barRequestFeatures = new DevExpress.XtraBars.BarButtonItem();
            this.barDiagnoseProblems = new DevExpress.XtraBars.BarButtonItem();
            this.barAbout = new DevExpress.XtraBars.BarButtonItem();
            this.barStatusPanel = new DevExpress.XtraBars.BarStaticItem();
            this.barPunchStatus = new DevExpress.XtraBars.BarStaticItem();
            this.barProgressBar = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEmployee = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.ribbonEmployee = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonOffdays = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonExit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonAdministrator = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonForms = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonLogout = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonView = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonRegister = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonRegistration = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonHelp = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControlMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageKeyboardMode = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelClock = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridLookUpEditUsername = new DevExpress.XtraEditors.GridLookUpEdit();
            this.employeeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.punchClockDataSet = new PunchIn.PunchClockDataSet();
            this.gridLookUpEditEmployee = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colemployee_employeeusername = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeefirstname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeelastname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.btnPunchIn = new DevExpress.XtraEditors.SimpleButton();
            this.btnPunchOut = new DevExpress.XtraEditors.SimpleButton();
            this.memoExEdit1 = new DevExpress.XtraEditors.MemoExEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.xtraTabPageFingerprintMode = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.labelClockBiometric = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlStatus = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem15 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem16 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem17 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.timerClock = new System.Windows.Forms.Timer(this.components);
            this.timerProgress = new System.Windows.Forms.Timer(this.components);
            this.timerFingerprintImageEraser = new System.Windows.Forms.Timer(this.components);
            this.employeeTableAdapter = new PunchIn.PunchClockDataSetTableAdapters.employeeTableAdapter();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAdminLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuReconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.backgroundRefreshData = new System.ComponentModel.BackgroundWorker();
            this.backgroundVerifyRegistration = new System.ComponentModel.BackgroundWorker();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.connectionManager1 = new Valrovio.VisualFramework.Components.ConnectionManager(this.components);
            this.registrationManager1 = new Valrovio.VisualFramework.Components.RegistrationManager(this.components);
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.punchClockDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem17)).BeginInit();
            this.clientPanel.SuspendLayout();
            this.xtraTabControlMain.SuspendLayout();
            this.xtraTabPageKeyboardMode.SuspendLayout();
            this.layoutControl1.SuspendLayout();
            this.xtraTabPageFingerprintMode.SuspendLayout();
            this.layoutControl2.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationCaption = "{0}";
            this.ribbon.ApplicationIcon = global::PunchIn.PunchClock.PunchClock24;
            this.ribbon.Controller = this.barAndDockingController1;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.barConnect,
            this.barReconnect,
            this.barRefresh,
            this.barRequestVacation,
            this.barRequestSick,
            this.barRequestHoliday,
            this.barViewOffDaysStatus,
            this.barViewMyHours,
            this.barChangeEmployeePassword,
            this.barExit,
            this.barEmployeeForm,
            this.barEmployeeType,
            this.barSickDays,
            this.barDepartments,
            this.barTimesheet,
            this.barPendingRequests,
            this.barListReport,
            this.barPreferences,
            this.barConfigurationWizard,
            this.barBiometricWizard,
            this.barFingerprint,
            this.barChangeAdminPassword,
            this.barImportCSV,
            this.barBackupDB,
            this.barRestoreDB,
            this.barRegistrationWizard,
            this.barLogin,
            this.barLogout,
            this.rgbiSkins,
            this.iPaintStyle,
            this.barEnterKey,
            this.barPurchaseKey,
            this.barPurchaseSubscription,
            this.barContents,
            this.barSearch,
            this.barGettingStarted,
            this.barKnowledgeBase,
            this.barRequestFeatures,
            this.barDiagnoseProblems,
            this.barAbout,
            this.barStatusPanel,
            this.barPunchStatus,
            this.barProgressBar});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 44;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonEmployee,
            this.ribbonAdministrator,
            this.ribbonView,
            this.ribbonRegister,
            this.ribbonHelp});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemLookUpEmployee,
            this.repositoryItemTextEdit1,
            this.repositoryItemProgressBar1});
            this.ribbon.SelectedPage = this.ribbonEmployee;
            this.ribbon.Size = new System.Drawing.Size(960, 143);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.SelectedPageChanged += new System.EventHandler(this.ribbon_SelectedPageChanged);
            this.ribbon.TabIndexChanged += new System.EventHandler(this.ribbon_TabIndexChanged);
            this.ribbon.Click += new System.EventHandler(this.ribbon_Click);
            // 
            // barConnect
            // 
            this.barConnect.Caption = "Connect to Server...";
            this.barConnect.Id = 1;
            this.barConnect.Name = "barConnect";
            this.barConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barConnect_ItemClick);
            // 
            // barReconnect
            // 
            this.barReconnect.Caption = "Refresh";
            this.barReconnect.Id = 2;
            this.barReconnect.Name = "barReconnect";
            this.barReconnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barReconnect_ItemClick);
            // 
            // barRefresh
            // 
            this.barRefresh.Caption = "Refresh";
            this.barRefresh.Id = 3;
            this.barRefresh.Name = "barRefresh";
            // 
            // barRequestVacation
            // 
            this.barRequestVacation.Caption = "Request Vacation";
            this.barRequestVacation.Id = 4;
            this.barRequestVacation.Name = "barRequestVacation";
            this.barRequestVacation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRequestVacation_ItemClick);
            // 
            // barRequestSick
            // 
            this.barRequestSick.Caption = "Request Sick Leave";
            this.barRequestSick.Id = 5;
            this.barRequestSick.Name = "barRequestSick";
            this.barRequestSick.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRequestSick_ItemClick);
            // 
            // barRequestHoliday
            // 
            this.barRequestHoliday.Caption = "Request Holiday";
            this.barRequestHoliday.Id = 6;
            this.barRequestHoliday.Name = "barRequestHoliday";
            this.barRequestHoliday.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRequestHoliday_ItemClick);
            // 
            // barViewOffDaysStatus
            // 
            this.barViewOffDaysStatus.Caption = "Off Days Status";
            this.barViewOffDaysStatus.Id = 7;
            this.barViewOffDaysStatus.Name = "barViewOffDaysStatus";
            this.barViewOffDaysStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barViewOffDaysStatus_ItemClick);
            // 
            // barViewMyHours
            // 
            this.barViewMyHours.Caption = "View My Hours";
            this.barViewMyHours.Id = 8;
            this.barViewMyHours.Name = "barViewMyHours";
            this.barViewMyHours.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barViewMyHours_ItemClick);
            // 
            // barChangeEmployeePassword
            // 
            this.barChangeEmployeePassword.Caption = "Change My Password";
            this.barChangeEmployeePassword.Id = 9;
            this.barChangeEmployeePassword.Name = "barChangeEmployeePassword";
            this.barChangeEmployeePassword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barChangeEmployeePassword_ItemClick);
            // 
            // barExit
            // 
            this.barExit.Caption = "Exit";
            this.barExit.Id = 10;
            this.barExit.Name = "barExit";
            this.barExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barExit_ItemClick);
            // 
            // barEmployeeForm
            // 
            this.barEmployeeForm.Caption = "Employees";
            this.barEmployeeForm.Id = 11;
            this.barEmployeeForm.Name = "barEmployeeForm";
            this.barEmployeeForm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barEmployeeForm_ItemClick);
            // 
            // barEmployeeType
            // 
            this.barEmployeeType.Caption = "Employee Types";
            this.barEmployeeType.Id = 12;
            this.barEmployeeType.Name = "barEmployeeType";
            this.barEmployeeType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barEmployeeType_ItemClick);
            // 
            // barSickDays
            // 
            this.barSickDays.Caption = "Vacation && Sick Days";
            this.barSickDays.Id = 13;
            this.barSickDays.Name = "barSickDays";
            this.barSickDays.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSickDays_ItemClick);
            // 
            // barDepartments
            // 
            this.barDepartments.Caption = "Departments";
            this.barDepartments.Id = 14;
            this.barDepartments.Name = "barDepartments";
            this.barDepartments.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDepartments_ItemClick);
            // 
            // barTimesheet
            // 
            this.barTimesheet.Caption = "Timesheets";
            this.barTimesheet.Id = 15;
            this.barTimesheet.Name = "barTimesheet";
            this.barTimesheet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barTimesheet_ItemClick);
            // 
            // barPendingRequests
            // 
            this.barPendingRequests.Caption = "Pending Requests";
            this.barPendingRequests.Id = 16;
            this.barPendingRequests.Name = "barPendingRequests";
            this.barPendingRequests.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPendingRequests_ItemClick);
            // 
            // barListReport
            // 
            this.barListReport.Caption = "Reports";
            this.barListReport.Id = 17;
            this.barListReport.Name = "barListReport";
            this.barListReport.Strings.AddRange(new string[] {
            "Detail",
            "Summary",
            "Punctuality",
            "Employee Status",
            "Off Day Requests"});
            this.barListReport.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.barListReport_ListItemClick);
            // 
            // barPreferences
            // 
            this.barPreferences.Caption = "Preferences";
            this.barPreferences.Id = 18;
            this.barPreferences.Name = "barPreferences";
            this.barPreferences.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPreferences_ItemClick);
            // 
            // barConfigurationWizard
            // 
            this.barConfigurationWizard.Caption = "Configuration Wizard";
            this.barConfigurationWizard.Id = 19;
            this.barConfigurationWizard.Name = "barConfigurationWizard";
            this.barConfigurationWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barConfigurationWizard_ItemClick);
            // 
            // barBiometricWizard
            // 
            this.barBiometricWizard.Caption = "Fingerprint Reader Setup";
            this.barBiometricWizard.Id = 20;
            this.barBiometricWizard.Name = "barBiometricWizard";
            this.barBiometricWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBiometricWizard_ItemClick);
            // 
            // barFingerprint
            // 
            this.barFingerprint.Caption = "Fingerprint Mode";
            this.barFingerprint.Id = 21;
            this.barFingerprint.Name = "barFingerprint";
            this.barFingerprint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barFingerprint_ItemClick);
            // 
            // barChangeAdminPassword
            // 
            this.barChangeAdminPassword.Caption = "Administrator Password";
            this.barChangeAdminPassword.Id = 22;
            this.barChangeAdminPassword.Name = "barChangeAdminPassword";
            this.barChangeAdminPassword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barChangeAdminPassword_ItemClick);
            // 
            // barImportCSV
            // 
            this.barImportCSV.Caption = "Import CSV";
            this.barImportCSV.Id = 23;
            this.barImportCSV.Name = "barImportCSV";
            this.barImportCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barImportCSV_ItemClick);
            // 
            // barBackupDB
            // 
            this.barBackupDB.Caption = "Backup Database";
            this.barBackupDB.Id = 24;
            this.barBackupDB.Name = "barBackupDB";
            this.barBackupDB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBackupDB_ItemClick);
            // 
            // barRestoreDB
            // 
            this.barRestoreDB.Caption = "Restore Database";
            this.barRestoreDB.Id = 25;
            this.barRestoreDB.Name = "barRestoreDB";
            this.barRestoreDB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRestoreDB_ItemClick);
            // 
            // barRegistrationWizard
            // 
            this.barRegistrationWizard.Caption = "Registration Wizard";
            this.barRegistrationWizard.Id = 26;
            this.barRegistrationWizard.Name = "barRegistrationWizard";
            this.barRegistrationWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRegistrationWizard_ItemClick);
            // 
            // barLogin
            // 
            this.barLogin.Caption = "Login";
            this.barLogin.Id = 27;
            this.barLogin.Name = "barLogin";
            this.barLogin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLogin_ItemClick);
            // 
            // barLogout
            // 
            this.barLogout.Caption = "Logout";
            this.barLogout.Id = 28;
            this.barLogout.Name = "barLogout";
            this.barLogout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLogout_ItemClick);
            // 
            // rgbiSkins
            // 
            this.rgbiSkins.Caption = "Skins";
            this.rgbiSkins.Id = 29;
            this.rgbiSkins.Name = "rgbiSkins";
            this.rgbiSkins.Gallery.ColumnCount = 4;
            this.rgbiSkins.Gallery.ImageSize = new System.Drawing.Size(32, 17);
            this.rgbiSkins.Gallery.InitDropDownGallery += new DevExpress.XtraBars.Ribbon.InplaceGalleryEventHandler(this.rgbiSkins_Gallery_InitDropDownGallery);
            this.rgbiSkins.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.rgbiSkins_Gallery_ItemClick);
            // 
            // iPaintStyle
            // 
            this.iPaintStyle.Caption = "Paint Style";
            this.iPaintStyle.Id = 30;
            this.iPaintStyle.Name = "iPaintStyle";
            this.iPaintStyle.Popup += new System.EventHandler(this.iPaintStyle_Popup);
            // 
            // barEnterKey
            // 
            this.barEnterKey.Caption = "Enter Registration Key";
            this.barEnterKey.Id = 31;
            this.barEnterKey.Name = "barEnterKey";
            this.barEnterKey.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barEnterKey_ItemClick);
            // 
            // barPurchaseKey
            // 
            this.barPurchaseKey.Caption = "Purchase Key";
            this.barPurchaseKey.Id = 32;
            this.barPurchaseKey.Name = "barPurchaseKey";
            this.barPurchaseKey.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPurchaseKey_ItemClick);
            // 
            // barPurchaseSubscription
            // 
            this.barPurchaseSubscription.Caption = "Purchase Subscription";
            this.barPurchaseSubscription.Id = 33;
            this.barPurchaseSubscription.Name = "barPurchaseSubscription";
            this.barPurchaseSubscription.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPurchaseKey_ItemClick);
            // 
            // barContents
            // 
            this.barContents.Caption = "Contents";
            this.barContents.Id = 34;
            this.barContents.Name = "barContents";
            this.barContents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barContents_ItemClick);
            // 
            // barSearch
            // 
            this.barSearch.Caption = "Search";
            this.barSearch.Id = 35;
            this.barSearch.Name = "barSearch";
            this.barSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSearch_ItemClick);
            // 
            // barGettingStarted
            // 
            this.barGettingStarted.Caption = "Getting Started";
            this.barGettingStarted.Id = 36;
            this.barGettingStarted.Name = "barGettingStarted";
            // 
            // barKnowledgeBase
            // 
            this.barKnowledgeBase.Caption = "Knowledge Base";
            this.barKnowledgeBase.Id = 37;
            this.barKnowledgeBase.Name = "barKnowledgeBase";
            // 
            // barRequestFeatures
            // 
            this.barRequestFeatures.Caption = "Request Features";
            this.barRequestFeatures.Id = 38;
            this.barRequestFeatures.Name = "barRequestFeatures";
            // 
            // barDiagnoseProblems
            // 
            this.barDiagnoseProblems.Caption = "Diagnose Problems";
            this.barDiagnoseProblems.Id = 39;
            this.barDiagnoseProblems.Name = "barDiagnoseProblems";
            // 
            // barAbout
            // 
            this.barAbout.Caption = "About";
            this.barAbout.Id = 40;
            this.barAbout.Name = "barAbout";
            this.barAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAbout_ItemClick);
            // 
            // barStatusPanel
            // 
            this.barStatusPanel.Caption = "Not connected.";
            this.barStatusPanel.Id = 41;
            this.barStatusPanel.Name = "barStatusPanel";
            this.barStatusPanel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barPunchStatus
            // 
            this.barPunchStatus.Id = 42;
            this.barPunchStatus.Name = "barPunchStatus";
            this.barPunchStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barProgressBar
            // 
            this.barProgressBar.Id = 43;
            this.barProgressBar.Name = "barProgressBar";
            this.barProgressBar.Edit = this.repositoryItemProgressBar1;
            this.barProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barProgressBar.Width = 150;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // repositoryItemLookUpEmployee
            // 
            this.repositoryItemLookUpEmployee.Name = "repositoryItemLookUpEmployee";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PaintStyleName = "Skin";
            // 
            // ribbonEmployee
            // 
            this.ribbonEmployee.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonOffdays,
            this.ribbonPageGroup3,
            this.ribbonExit});
            this.ribbonEmployee.Name = "ribbonEmployee";
            this.ribbonEmployee.Text = "Employee";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barConnect);
            this.ribbonPageGroup2.ItemLinks.Add(this.barReconnect);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Punch Clock";
            // 
            // ribbonOffdays
            // 
            this.ribbonOffdays.ItemLinks.Add(this.barRequestVacation);
            this.ribbonOffdays.ItemLinks.Add(this.barRequestSick);
            this.ribbonOffdays.ItemLinks.Add(this.barRequestHoliday);
            this.ribbonOffdays.ItemLinks.Add(this.barViewOffDaysStatus);
            this.ribbonOffdays.Name = "ribbonOffdays";
            this.ribbonOffdays.Text = "Requests";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barViewMyHours);
            this.ribbonPageGroup3.ItemLinks.Add(this.barChangeEmployeePassword);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "My Account";
            // 
            // ribbonExit
            // 
            this.ribbonExit.ItemLinks.Add(this.barExit);
            this.ribbonExit.Name = "ribbonExit";
            this.ribbonExit.Text = "Exit";
            // 
            // ribbonAdministrator
            // 
            this.ribbonAdministrator.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonForms,
            this.ribbonTools,
            this.ribbonFile,
            this.ribbonPageGroup4,
            this.ribbonLogout});
            this.ribbonAdministrator.Name = "ribbonAdministrator";
            this.ribbonAdministrator.Text = "Administrator";
            // 
            // ribbonForms
            // 
            this.ribbonForms.ItemLinks.Add(this.barEmployeeForm);
            this.ribbonForms.ItemLinks.Add(this.barEmployeeType);
            this.ribbonForms.ItemLinks.Add(this.barDepartments);
            this.ribbonForms.ItemLinks.Add(this.barTimesheet);
            this.ribbonForms.ItemLinks.Add(this.barPendingRequests);
            this.ribbonForms.ItemLinks.Add(this.barListReport);
            this.ribbonForms.Name = "ribbonForms";
            this.ribbonForms.Text = "Forms";
            // 
            // ribbonTools
            // 
            this.ribbonTools.ItemLinks.Add(this.barPreferences);
            this.ribbonTools.ItemLinks.Add(this.barConfigurationWizard);
            this.ribbonTools.ItemLinks.Add(this.barBiometricWizard);
            this.ribbonTools.ItemLinks.Add(this.barFingerprint);
            this.ribbonTools.ItemLinks.Add(this.barChangeAdminPassword);
            this.ribbonTools.Name = "ribbonTools";
            this.ribbonTools.Text = "Tools";
            // 
            // ribbonFile
            // 
            this.ribbonFile.ItemLinks.Add(this.barImportCSV);
            this.ribbonFile.ItemLinks.Add(this.barBackupDB);
            this.ribbonFile.ItemLinks.Add(this.barRestoreDB);
            this.ribbonFile.Name = "ribbonFile";
            this.ribbonFile.Text = "File";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barRegistrationWizard);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Registration";
            // 
            // ribbonLogout
            // 
            this.ribbonLogout.ItemLinks.Add(this.barLogin);
            this.ribbonLogout.ItemLinks.Add(this.barLogout);
            this.ribbonLogout.Name = "ribbonLogout";
            this.ribbonLogout.Text = "Login";
            // 
            // ribbonView
            // 
            this.ribbonView.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonView.Name = "ribbonView";
            this.ribbonView.Text = "View";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.rgbiSkins);
            this.ribbonPageGroup1.ItemLinks.Add(this.iPaintStyle);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Skins";
            // 
            // ribbonRegister
            // 
            this.ribbonRegister.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonRegistration});
            this.ribbonRegister.Name = "ribbonRegister";
            this.ribbonRegister.Text = "Register";
            // 
            // ribbonRegistration
            // 
            this.ribbonRegistration.ItemLinks.Add(this.barEnterKey);
            this.ribbonRegistration.ItemLinks.Add(this.barPurchaseKey);
            this.ribbonRegistration.ItemLinks.Add(this.barPurchaseSubscription);
            this.ribbonRegistration.Name = "ribbonRegistration";
            this.ribbonRegistration.Text = "Registration Key";
            // 
            // ribbonHelp
            // 
            this.ribbonHelp.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupHelp});
            this.ribbonHelp.Name = "ribbonHelp";
            this.ribbonHelp.Text = "Help";
            // 
            // ribbonPageGroupHelp
            // 
            this.ribbonPageGroupHelp.ItemLinks.Add(this.barContents);
            this.ribbonPageGroupHelp.ItemLinks.Add(this.barSearch);
            this.ribbonPageGroupHelp.ItemLinks.Add(this.barAbout);
            this.ribbonPageGroupHelp.Name = "ribbonPageGroupHelp";
            this.ribbonPageGroupHelp.Text = "Help";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barStatusPanel);
            this.ribbonStatusBar.ItemLinks.Add(this.barPunchStatus);
            this.ribbonStatusBar.ItemLinks.Add(this.barProgressBar);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 575);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(960, 25);
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.xtraTabControlMain);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 143);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(960, 432);
            this.clientPanel.TabIndex = 0;
            // 
            // xtraTabControlMain
            // 
            this.xtraTabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlMain.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControlMain.Name = "xtraTabControlMain";
            this.xtraTabControlMain.SelectedTabPage = this.xtraTabPageKeyboardMode;
            this.xtraTabControlMain.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControlMain.Size = new System.Drawing.Size(960, 432);
            this.xtraTabControlMain.TabIndex = 0;
            this.xtraTabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageKeyboardMode,
            this.xtraTabPageFingerprintMode});
            // 
            // xtraTabPageKeyboardMode
            // 
            this.xtraTabPageKeyboardMode.Controls.Add(this.layoutControl1);
            this.xtraTabPageKeyboardMode.Name = "xtraTabPageKeyboardMode";
            this.xtraTabPageKeyboardMode.Size = new System.Drawing.Size(954, 426);
            this.xtraTabPageKeyboardMode.Text = "Keyboard Mode";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelClock);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.gridLookUpEditUsername);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.txtPassword);
            this.layoutControl1.Controls.Add(this.btnPunchIn);
            this.layoutControl1.Controls.Add(this.btnPunchOut);
            this.layoutControl1.Controls.Add(this.memoExEdit1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(954, 426);
            this.layoutControl1.TabIndex = 0;
            // 
            // labelClock
            // 
            this.labelClock.Appearance.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold);
            this.labelClock.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelClock.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelClock.Location = new System.Drawing.Point(2, 12);
            this.labelClock.Name = "labelClock";
            this.labelClock.Size = new System.Drawing.Size(636, 46);
            this.labelClock.Text = "";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl1.Location = new System.Drawing.Point(132, 72);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(106, 26);
            this.labelControl1.Text = "Username:";
            // 
            // gridLookUpEditUsername
            // 
            this.gridLookUpEditUsername.Location = new System.Drawing.Point(242, 72);
            this.gridLookUpEditUsername.Name = "gridLookUpEditUsername";
            this.gridLookUpEditUsername.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.gridLookUpEditUsername.Properties.DataSource = this.employeeBindingSource;
            this.gridLookUpEditUsername.Properties.DisplayMember = "employee_employeeusername";
            this.gridLookUpEditUsername.Properties.NullText = "[Select your username]";
            this.gridLookUpEditUsername.Properties.ValueMember = "employee_employee_id";
            this.gridLookUpEditUsername.Properties.View = this.gridLookUpEditEmployee;
            this.gridLookUpEditUsername.Size = new System.Drawing.Size(266, 26);
            this.gridLookUpEditUsername.TabIndex = 1;
            this.gridLookUpEditUsername.EditValueChanged += new System.EventHandler(this.gridLookUpEditUsername_EditValueChanged);
            // 
            // employeeBindingSource
            // 
            this.employeeBindingSource.DataMember = "employee";
            this.employeeBindingSource.DataSource = this.punchClockDataSet;
            // 
            // punchClockDataSet
            // 
            this.punchClockDataSet.DataSetName = "PunchClockDataSet";
            this.punchClockDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridLookUpEditEmployee
            // 
            this.gridLookUpEditEmployee.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colemployee_employeeusername,
            this.colemployee_employeefirstname,
            this.colemployee_employeelastname});
            this.gridLookUpEditEmployee.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEditEmployee.Name = "gridLookUpEditEmployee";
            this.gridLookUpEditEmployee.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEditEmployee.OptionsView.ShowGroupPanel = false;
            // 
            // colemployee_employeeusername
            // 
            this.colemployee_employeeusername.Caption = "Username";
            this.colemployee_employeeusername.FieldName = "employee_employeeusername";
            this.colemployee_employeeusername.Name = "colemployee_employeeusername";
            this.colemployee_employeeusername.Visible = true;
            this.colemployee_employeeusername.VisibleIndex = 0;
            // 
            // colemployee_employeefirstname
            // 
            this.colemployee_employeefirstname.Caption = "First Name";
            this.colemployee_employeefirstname.FieldName = "employee_employeefirstname";
            this.colemployee_employeefirstname.Name = "colemployee_employeefirstname";
            this.colemployee_employeefirstname.Visible = true;
            this.colemployee_employeefirstname.VisibleIndex = 1;
            // 
            // colemployee_employeelastname
            // 
            this.colemployee_employeelastname.Caption = "Last Name";
            this.colemployee_employeelastname.FieldName = "employee_employeelastname";
            this.colemployee_employeelastname.Name = "colemployee_employeelastname";
            this.colemployee_employeelastname.Visible = true;
            this.colemployee_employeelastname.VisibleIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl2.Location = new System.Drawing.Point(132, 102);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(106, 26);
            this.labelControl2.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(242, 102);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(266, 26);
            this.txtPassword.TabIndex = 2;
            // 
            // btnPunchIn
            // 
            this.btnPunchIn.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnPunchIn.Enabled = false;
            this.btnPunchIn.Location = new System.Drawing.Point(242, 142);
            this.btnPunchIn.Name = "btnPunchIn";
            this.btnPunchIn.Size = new System.Drawing.Size(126, 36);
            this.btnPunchIn.TabIndex = 3;
            this.btnPunchIn.Text = "Punch In";
            this.btnPunchIn.Click += new System.EventHandler(this.btnPunchIn_Click);
            // 
            // btnPunchOut
            // 
            this.btnPunchOut.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnPunchOut.Enabled = false;
            this.btnPunchOut.Location = new System.Drawing.Point(382, 142);
            this.btnPunchOut.Name = "btnPunchOut";
            this.btnPunchOut.Size = new System.Drawing.Size(126, 36);
            this.btnPunchOut.TabIndex = 4;
            this.btnPunchOut.Text = "Punch Out";
            this.btnPunchOut.Click += new System.EventHandler(this.btnPunchOut_Click);
            // 
            // memoExEdit1
            // 
            this.memoExEdit1.EditValue = "Select your username, type your password and click Punch In or Punch Out.";
            this.memoExEdit1.Location = new System.Drawing.Point(170, 202);
            this.memoExEdit1.Name = "memoExEdit1";
            this.memoExEdit1.Properties.ReadOnly = true;
            this.memoExEdit1.Size = new System.Drawing.Size(338, 26);
            this.memoExEdit1.TabIndex = 5;
            this.memoExEdit1.TabStop = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.emptySpaceItem6,
            this.emptySpaceItem7});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(640, 270);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelClock;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 10);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(640, 50);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(130, 70);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(110, 30);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridLookUpEditUsername;
            this.layoutControlItem3.Location = new System.Drawing.Point(240, 70);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(270, 30);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.labelControl2;
            this.layoutControlItem4.Location = new System.Drawing.Point(130, 100);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(110, 30);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtPassword;
            this.layoutControlItem5.Location = new System.Drawing.Point(240, 100);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(270, 30);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnPunchIn;
            this.layoutControlItem6.Location = new System.Drawing.Point(240, 140);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(130, 40);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btnPunchOut;
            this.layoutControlItem7.Location = new System.Drawing.Point(380, 140);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(130, 40);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.memoExEdit1;
            this.layoutControlItem8.Location = new System.Drawing.Point(130, 200);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(380, 30);
            this.layoutControlItem8.Text = "Help";
            this.layoutControlItem8.TextLocation = DevExpress.XtraLayout.Locations.Left;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(640, 10);
            this.emptySpaceItem1.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 60);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(640, 10);
            this.emptySpaceItem2.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 70);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(130, 160);
            this.emptySpaceItem3.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Location = new System.Drawing.Point(510, 70);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(130, 160);
            this.emptySpaceItem4.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(130, 130);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(380, 10);
            this.emptySpaceItem5.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.Location = new System.Drawing.Point(130, 180);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(380, 20);
            this.emptySpaceItem6.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 230);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(640, 40);
            this.emptySpaceItem7.TextVisible = false;
            // 
            // xtraTabPageFingerprintMode
            // 
            this.xtraTabPageFingerprintMode.Controls.Add(this.layoutControl2);
            this.xtraTabPageFingerprintMode.Name = "xtraTabPageFingerprintMode";
            this.xtraTabPageFingerprintMode.Size = new System.Drawing.Size(954, 426);
            this.xtraTabPageFingerprintMode.Text = "Fingerprint Mode";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.labelClockBiometric);
            this.layoutControl2.Controls.Add(this.pictureEdit1);
            this.layoutControl2.Controls.Add(this.labelControlStatus);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(954, 426);
            this.layoutControl2.TabIndex = 0;
            // 
            // labelClockBiometric
            // 
            this.labelClockBiometric.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.labelClockBiometric.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelClockBiometric.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelClockBiometric.Location = new System.Drawing.Point(2, 12);
            this.labelClockBiometric.Name = "labelClockBiometric";
            this.labelClockBiometric.Size = new System.Drawing.Size(636, 36);
            this.labelClockBiometric.Text = "";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Location = new System.Drawing.Point(222, 62);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.NullText = "Place your finger on the scanner";
            this.pictureEdit1.Properties.ReadOnly = true;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Size = new System.Drawing.Size(196, 176);
            this.pictureEdit1.TabIndex = 1;
            // 
            // labelControlStatus
            // 
            this.labelControlStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControlStatus.Appearance.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelControlStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatus.Location = new System.Drawing.Point(122, 242);
            this.labelControlStatus.Name = "labelControlStatus";
            this.labelControlStatus.Size = new System.Drawing.Size(396, 20);
            this.labelControlStatus.Text = "Detecting fingerprint scanner...";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.emptySpaceItem9,
            this.emptySpaceItem10,
            this.emptySpaceItem11,
            this.emptySpaceItem12,
            this.emptySpaceItem13,
            this.emptySpaceItem15,
            this.emptySpaceItem16,
            this.emptySpaceItem17});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(640, 270);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.labelClockBiometric;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 10);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(640, 40);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.pictureEdit1;
            this.layoutControlItem11.Location = new System.Drawing.Point(220, 60);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(200, 180);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.labelControlStatus;
            this.layoutControlItem12.Location = new System.Drawing.Point(120, 240);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem12.TextVisible = false;
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(640, 10);
            this.emptySpaceItem9.TextVisible = false;
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.Location = new System.Drawing.Point(0, 50);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(640, 10);
            this.emptySpaceItem10.TextVisible = false;
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.Location = new System.Drawing.Point(0, 60);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(220, 180);
            this.emptySpaceItem11.TextVisible = false;
            // 
            // emptySpaceItem12
            // 
            this.emptySpaceItem12.Location = new System.Drawing.Point(420, 60);
            this.emptySpaceItem12.Name = "emptySpaceItem12";
            this.emptySpaceItem12.Size = new System.Drawing.Size(220, 180);
            this.emptySpaceItem12.TextVisible = false;
            // 
            // emptySpaceItem13
            // 
            this.emptySpaceItem13.Location = new System.Drawing.Point(0, 240);
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem13.Size = new System.Drawing.Size(120, 24);
            this.emptySpaceItem13.TextVisible = false;
            // 
            // emptySpaceItem15
            // 
            this.emptySpaceItem15.Location = new System.Drawing.Point(520, 240);
            this.emptySpaceItem15.Name = "emptySpaceItem15";
            this.emptySpaceItem15.Size = new System.Drawing.Size(120, 24);
            this.emptySpaceItem15.TextVisible = false;
            // 
            // emptySpaceItem16
            // 
            this.emptySpaceItem16.Location = new System.Drawing.Point(0, 264);
            this.emptySpaceItem16.Name = "emptySpaceItem16";
            this.emptySpaceItem16.Size = new System.Drawing.Size(640, 6);
            this.emptySpaceItem16.TextVisible = false;
            // 
            // emptySpaceItem17
            // 
            this.emptySpaceItem17.Location = new System.Drawing.Point(0, 270);
            this.emptySpaceItem17.Name = "emptySpaceItem17";
            this.emptySpaceItem17.Size = new System.Drawing.Size(640, 0);
            this.emptySpaceItem17.TextVisible = false;
            // 
            // timerClock
            // 
            this.timerClock.Enabled = true;
            this.timerClock.Interval = 1000;
            this.timerClock.Tick += new System.EventHandler(this.timerClock_Tick);
            // 
            // timerProgress
            // 
            this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
            // 
            // timerFingerprintImageEraser
            // 
            this.timerFingerprintImageEraser.Interval = 4000;
            this.timerFingerprintImageEraser.Tick += new System.EventHandler(this.timerFingerprintImageEraser_Tick);
            // 
            // employeeTableAdapter
            // 
            this.employeeTableAdapter.ClearBeforeFill = true;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenu;
            this.notifyIcon.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIcon.Text = "TimeFlow PunchIn";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuOpen,
            this.toolStripMenuAdminLogin,
            this.toolStripSeparator1,
            this.toolStripMenuReconnect,
            this.toolStripMenuAbout,
            this.toolStripSeparator2,
            this.toolStripMenuExit});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(181, 126);
            // 
            // toolStripMenuOpen
            // 
            this.toolStripMenuOpen.Name = "toolStripMenuOpen";
            this.toolStripMenuOpen.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuOpen.Text = "Open";
            this.toolStripMenuOpen.Click += new System.EventHandler(this.toolStripMenuOpen_Click);
            // 
            // toolStripMenuAdminLogin
            // 
            this.toolStripMenuAdminLogin.Name = "toolStripMenuAdminLogin";
            this.toolStripMenuAdminLogin.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuAdminLogin.Text = "Administrator Login...";
            this.toolStripMenuAdminLogin.Click += new System.EventHandler(this.toolStripMenuAdminLogin_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(180, 6);
            // 
            // toolStripMenuReconnect
            // 
            this.toolStripMenuReconnect.Name = "toolStripMenuReconnect";
            this.toolStripMenuReconnect.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuReconnect.Text = "Reconnect";
            this.toolStripMenuReconnect.Click += new System.EventHandler(this.toolStripMenuReconnect_Click);
            // 
            // toolStripMenuAbout
            // 
            this.toolStripMenuAbout.Name = "toolStripMenuAbout";
            this.toolStripMenuAbout.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuAbout.Text = "About";
            this.toolStripMenuAbout.Click += new System.EventHandler(this.toolStripMenuAbout_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(180, 6);
            // 
            // toolStripMenuExit
            // 
            this.toolStripMenuExit.Name = "toolStripMenuExit";
            this.toolStripMenuExit.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuExit.Text = "Exit";
            this.toolStripMenuExit.Click += new System.EventHandler(this.toolStripMenuExit_Click);
            // 
            // backgroundRefreshData
            // 
            this.backgroundRefreshData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundRefreshData_DoWork);
            this.backgroundRefreshData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundRefreshData_RunWorkerCompleted);
            // 
            // backgroundVerifyRegistration
            // 
            this.backgroundVerifyRegistration.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundVerifyRegistration_DoWork);
            this.backgroundVerifyRegistration.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundVerifyRegistration_RunWorkerCompleted);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "PunchClock.chm";
            // 
            // connectionManager1
            // 
            this.connectionManager1.ConnectionBeforeInitiate += new System.ComponentModel.CancelEventHandler(this.connectionManager1_ConnectionBeforeInitiate);
            this.connectionManager1.ConnectionSucceeded += new System.EventHandler<Valrovio.VisualFramework.Components.ConnectionEventArgs>(this.connectionManager1_ConnectionSucceeded);
            this.connectionManager1.ConnectionFailed += new System.EventHandler<Valrovio.VisualFramework.Components.FailedConnectionEventArgs>(this.connectionManager1_ConnectionFailed);
            this.connectionManager1.ConnectionCancelledByUser += new System.EventHandler(this.connectionManager1_ConnectionCancelledByUser);
            this.connectionManager1.ConnectionFinished += new System.EventHandler(this.connectionManager1_ConnectionFinished);
            // 
            // registrationManager1
            // 
            this.registrationManager1.RegistrationNotFound += new System.EventHandler<Valrovio.VisualFramework.Components.RegistrationEventArgs>(this.registrationManager1_RegistrationNotFound);
            this.registrationManager1.RegistrationVerified += new System.EventHandler<Valrovio.VisualFramework.Components.RegistrationEventArgs>(this.registrationManager1_RegistrationVerified);
            this.registrationManager1.RegistrationFailed += new System.EventHandler<Valrovio.VisualFramework.Components.RegistrationEventArgs>(this.registrationManager1_RegistrationFailed);
            // 
            // frmMain
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 600);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.helpProvider1.SetShowHelp(this, true);
            this.MinimumSize = new System.Drawing.Size(800, 520);
            this.Name = "frmMain";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "TimeFlow PunchIn";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.punchClockDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.layoutControl2.ResumeLayout(false);
            this.xtraTabPageFingerprintMode.ResumeLayout(false);
            this.layoutControl1.ResumeLayout(false);
            this.xtraTabPageKeyboardMode.ResumeLayout(false);
            this.xtraTabControlMain.ResumeLayout(false);
            this.clientPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
