/*
 * Edits the department table in a ribbon form. On load, the typed dataset's department table is
 * filled from the database. A vertical grid, a navigator and a search lookup all share one binding
 * source over that table. Edits stay in memory until the Save button or the Save routine calls the
 * table adapter's Update. A per-editor regex check and a record-level check both guard the name
 * field. Closing the form and deleting a department both go through Save, which can cancel the
 * close.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using System.Reflection;
using Valrovio.Diagnostics;
using System.Collections;
using System.Text.RegularExpressions;
using Valrovio.VisualFramework.Components;

namespace PunchIn {
	/// <summary>
	/// Ribbon form that edits the department table through a vertical grid bound to
	/// departmentBindingSource1; changes reach the database only through
	/// departmentTableAdapter.Update.
	/// </summary>
	public class frmDepartment : RibbonForm {

		#region Variable Declarations

		// Declare the logger.
		private Logger logger;

		#endregion

		#region Code

		/// <summary>
		/// Runs when the form loads and fills the department table before the grid shows any rows.
		/// </summary>
		private void frmDepartment_Load(object sender, EventArgs e) {

			departmentTableAdapter.InitializeGlobals();

				try {
					this.departmentTableAdapter.Fill(this.punchClockDataSet.department);
				} catch(Exception Ex) {
					// Any exception from Fill surfaces as FailedConnectionException instead of the
					// caught exception.
					throw new FailedConnectionException();
				}
		
		}


		/// <summary>
		/// InitializeComponent must run first so that the designer-created grid, binding source and
		/// adapter exist before the Load and event handlers touch them. The logger takes the first
		/// module name of the running assembly and the error-report settings in Globals; the Send
		/// calls below pass LogType.EventLog for each message.
		/// </summary>
		public frmDepartment() {
			InitializeComponent();
			logger = new Valrovio.Diagnostics.Logger(Assembly.GetExecutingAssembly().GetModules()[0].Name, Globals.ERRORLOGGER.SMTPSERVER, Globals.ERRORLOGGER.REPORTTOEMAIL, Globals.ERRORLOGGER.REPORTFROMEMAIL, Valrovio.Diagnostics.LogType.Both);
		}


		/// <summary>
		/// Both calls use the help file set on helpProvider1, PunchClock.chm: first its table of
		/// contents, then the department-editing topic.
		/// </summary>
		private void barHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TableOfContents);
			Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.Topic, "EditDepartments.htm");
		}

		/// <summary>
		/// Close raises FormClosing, so exiting runs Save and may be cancelled.
		/// </summary>
		private void barExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Save returns false when the focused record is invalid or writing threw, which keeps the
		/// form open. Declining the save prompt still returns true, so the form closes with the
		/// changes rejected.
		/// </summary>
		private void frmDepartment_FormClosing(object sender, FormClosingEventArgs e) {
			e.Cancel = !Save();
		}

		// Delete Department Click
		private void barDeleteDepartment_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			// Runs only after the user confirms. The focused record's id is turned into an int
			// before it goes into the criteria text; for id 7 the criteria reads
			// "employee_department_id = 7". The Delete key path passes null for e, which this
			// handler never reads.
			if (DevExpress.XtraEditors.XtraMessageBox.Show("Are you sure you want to delete the selected record? You will not be able to undo this delete.", Globals.APP.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
				// The employee count is read from the database, not from this form's dataset, and
				// must be exactly zero before the record is removed.
				if (Valrovio.Database.Lookup.DCount("employee", "employee_department_id = " + Convert.ToInt32(this.vGridControl1.GetCellValue(this.rowdepartment_id, this.vGridControl1.FocusedRecord)), Globals.Gl.ConnectionString) == 0) {
					// The grid record index comes from the binding source Position, which tracks
					// the focused record because the grid and the binding source share the same
					// data.
					this.vGridControl1.DeleteRecord(this.departmentBindingSource1.Position);
					// Save asks before writing the deletion; answering No runs RejectChanges,
					// which brings the deleted row back.
					Save();
				} else {
					// The name in the message is read from the same focused record whose id was
					// counted.
					DevExpress.XtraEditors.XtraMessageBox.Show("You can not delete the '" + this.vGridControl1.GetCellValue(this.rowdepartment_name, this.vGridControl1.FocusedRecord) + "' Department because there are employees that are assigned to this 'Department'", Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

			}
		}

		// Search for department by name
		private void barSearchDepartments_EditValueChanged(object sender, EventArgs e) {
			// The lookup's ValueMember is department_id, so the search matches on id even though
			// it displays names.
			this.departmentBindingSource1.Position = this.departmentBindingSource1.Find("department_id", barSearchDepartments.EditValue);
		}

		/// <summary>
		/// Unlike Save, this writes without asking. Errors are logged and shown rather than passed
		/// to the caller.
		/// </summary>
		private void barButtonSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			try{
				// Moving focus to the read-only ID row pushes any pending edit into the record
				// before Validate and EndEdit run.
				this.vGridControl1.FocusedRow = this.rowdepartment_id;
				// Validate returns false when validation of the control losing focus fails, and
				// then nothing is written.
				if (this.Validate()){
					this.departmentBindingSource1.EndEdit();
					// GetChanges returns null when no row was added, modified or deleted, so
					// Update is skipped then.
					if (this.punchClockDataSet.department.GetChanges() != null){
						// Update sends every pending insert, update and delete in the department
						// table. The adapter then accepts the rows, so a later Save finds no
						// changes and does not prompt.
						this.departmentTableAdapter.Update(this.punchClockDataSet.department);
					}
				}
			}catch (Exception ex){
				logger.SetPrompt(false, "");
				// The log text joins the exception's source, stack trace and message, one per
				// line.
				logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Diagnostics.LogType.EventLog);
				DevExpress.XtraEditors.XtraMessageBox.Show("Could not save the departments.\n\nError: " + ex.Message, Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// Add Department
		private void barAddDepartment_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			// The current record is committed first; if it fails record validation, no new record
			// is added.
			this.vGridControl1.CloseEditor();
			// UpdateFocusedRecord runs ValidateRecord. On failure, InvalidRecordException moves
			// focus to the name row.
			if (this.vGridControl1.UpdateFocusedRecord()) {
				// AddNew appends a row to the department table through the binding source and
				// moves Position onto it. The row stays in memory until a save.
				departmentBindingSource1.AddNew();
			}
		}

		/// <summary>
		/// This function tests to see if there are any unsaved changes in the form and it prompts the user to save the changes before closing.   This function
		/// is called by the close event of the form.
		/// </summary>
		/// <returns>False when the focused record fails validation or the changes could not be saved</returns>
		private bool Save() {
			// The order matters: close the editor, commit the focused record, end the binding
			// edit, then collect the changes.
			try {
				this.vGridControl1.CloseEditor();
				// UpdateFocusedRecord returns false when the focused record fails validation; then
				// nothing is saved or rejected, and FormClosing cancels the close.
				if (this.vGridControl1.UpdateFocusedRecord()) {
					this.departmentBindingSource1.EndEdit();
					// The change set is taken after EndEdit so the row being edited counts as
					// modified.
					PunchClockDataSet.departmentDataTable changedDatatable = (PunchClockDataSet.departmentDataTable)this.punchClockDataSet.department.GetChanges();
					this.vGridControl1.FocusedRow = this.rowdepartment_id;
					if (changedDatatable != null) {
						if (DevExpress.XtraEditors.XtraMessageBox.Show("You have made changes to one or more records.  Would you like to save the changes?", Globals.APP.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
							// If Update throws, the catch below returns false. The close is then
							// cancelled and the changes stay pending.
							departmentTableAdapter.Update(this.punchClockDataSet.department);
						} else {
							// Declining discards every pending add, edit and delete in the
							// department table, not only the focused record.
							this.punchClockDataSet.department.RejectChanges();
						}
					}
				} else {
					return false;
				}
			} catch (Exception ex) {
				logger.SetPrompt(false, "");
				logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Diagnostics.LogType.EventLog);
				DevExpress.XtraEditors.XtraMessageBox.Show("Could not save the departments.\n\nError: " + ex.Message, Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// Returns true after a successful save, a declined prompt, or when there were no
			// changes at all.
			return true;
		}

		/// <summary>
		/// Each rule maps a field name to a pattern and a message; ".+" needs at least one
		/// character, so an empty name fails. Fields without a rule are not checked.
		/// </summary>
		private void vGridControl1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e) {
			// The rule table is rebuilt on each editor validation. Each key is a field name and
			// each value is a pattern and a message.
			Hashtable myValidationRules = new Hashtable();
			myValidationRules.Add("department_name", new String[]{ @".+", "Department Name can not be empty" });

			VGridControl vGrid;
			vGrid = (VGridControl)sender;
			// Rows whose field has no rule, such as the three custom fields, pass untouched.
			if (myValidationRules.ContainsKey(vGrid.FocusedRow.Properties.FieldName)) {
				Regex myReg = new Regex(((string[])myValidationRules[vGrid.FocusedRow.Properties.FieldName]).GetValue(0).ToString());
				// IsMatch searches anywhere in the text. An empty string fails ".+", while a
				// single space passes. A DBNull value converts to an empty string and fails.
				if (!myReg.IsMatch(e.Value.ToString())) {
					e.ErrorText = ((string[])myValidationRules[vGrid.FocusedRow.Properties.FieldName]).GetValue(1).ToString();
					e.Valid = false;
				}
			}
		}

		/// <summary>
		/// The record-level check repeats the field rule so a record whose name editor was never
		/// opened is still rejected. The row gets the field message and the record a general one.
		/// </summary>
		private void vGridControl1_ValidateRecord(object sender, DevExpress.XtraVerticalGrid.Events.ValidateRecordEventArgs e) {
			// Checks every rule field against the record being validated, whether or not its
			// editor was opened.
			try {
				Hashtable myValidationRules = new Hashtable();
				myValidationRules.Add("department_name", new String[]{ @".+", "Department Name can not be empty." });

				foreach (String fname in myValidationRules.Keys) {

					BaseRow row = vGridControl1.GetRowByFieldName(fname);  // the row that's being validated 
					Regex validator = new Regex(((string[])myValidationRules[fname]).GetValue(0).ToString());
					// Reads the cell from e.RecordIndex, the record under validation, which is not
					// always the focused record.
					object value = vGridControl1.GetCellValue(row, e.RecordIndex);
					if (!validator.IsMatch(value.ToString())) {
						string errorText = ((string[])myValidationRules[fname]).GetValue(1).ToString();
						e.Valid = false;
						// The row error shows the field message next to the row, while e.ErrorText
						// carries the general record message.
						vGridControl1.SetRowError(row.Properties, errorText);
						e.ErrorText = "Some fields are either missing or invalid.";
					}
				}
			} catch (Exception Ex) {
				// Any exception here is shown in a message box, and e.Valid keeps whatever value
				// it had when the exception occurred.
				DevExpress.XtraEditors.XtraMessageBox.Show("Could not connect to the database to retrieve important employee type information. Database error:" + Ex.Message);
			}
		}

		private void barSearchDepartments_ShownEditor(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			// Each time the search editor opens, its value is reset to -1, replacing the
			// previously chosen department id.
			barSearchDepartments.EditValue = -1;
		}

		private void vGridControl1_InitNewRecord(object sender, DevExpress.XtraVerticalGrid.Events.RecordIndexEventArgs e) {
			// New records start with an empty name, so the record rule flags them until a name is
			// typed.
			this.vGridControl1.SetCellValue(this.vGridControl1.Rows.GetRowByFieldName("department_name", true),
											e.RecordIndex, "");
		}

		private void vGridControl1_ShownEditor(object sender, EventArgs e) {
			// Marking the editor modified makes ValidatingEditor run when it closes even if
			// nothing was typed, so leaving an empty name is caught right away.
			vGridControl1.ActiveEditor.IsModified = true;
		}

		private void vGridControl1_InvalidRecordException(object sender, DevExpress.XtraVerticalGrid.Events.InvalidRecordExceptionEventArgs e) {

			// DisplayError shows the message and keeps the invalid record; focus then moves to the
			// name row, the only field with a rule.
			e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.DisplayError;
			// Set focus to the invalid row.
			BaseRow nameRow = vGridControl1.GetRowByFieldName("department_name");
			// The record is focused before the row, so focus lands on the name cell of the invalid
			// record rather than the one focused before.
			vGridControl1.FocusedRecord = e.RecordIndex;
			vGridControl1.FocusedRow = nameRow;

		}

		private void vGridControl1_KeyDown(object sender, KeyEventArgs e) {
			// The Delete key goes through the same confirmation, employee check and save as the
			// ribbon button.
			if (e.KeyCode == Keys.Delete) {
				barDeleteDepartment_ItemClick(sender, null);
			}
		}

		#endregion

		#region Generated Code
		/// <summary>
		/// Holds the components created with this container, such as the binding source; Dispose
		/// releases them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageManageDepartments;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraEditors.PanelControl clientPanel;
		private DevExpress.XtraBars.BarButtonItem barAddDepartment;
		private PunchClockDataSet punchClockDataSet;
		/// <summary>
		/// The same lookup item backs both barSearchDepartments and barSearchEmployeeType.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private DevExpress.XtraVerticalGrid.VGridControl vGridControl1;
		private DevExpress.XtraEditors.DataNavigator dataNavigator1;
		private DevExpress.XtraBars.BarButtonItem barDeleteDepartment;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
		private DevExpress.XtraBars.BarButtonItem barSave;
		private DevExpress.XtraBars.BarEditItem barSearchEmployeeType;
		private DevExpress.XtraBars.BarButtonItem barButtonSave;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
		private DevExpress.XtraBars.BarEditItem barSearchDepartments;
		/// <summary>
		/// ClearBeforeFill is set to true below, so each Fill replaces the table's rows instead of
		/// appending to them.
		/// </summary>
		private PunchIn.PunchClockDataSetTableAdapters.departmentTableAdapter departmentTableAdapter;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow1;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowdepartment_field1;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowdepartment_field2;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowdepartment_field3;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowdepartment_name;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow3;
		/// <summary>
		/// The grid, the navigator and the search lookup all bind here, so changing Position
		/// through any one of them moves the others.
		/// </summary>
		private System.Windows.Forms.BindingSource departmentBindingSource1;
		private DevExpress.XtraBars.BarStaticItem barStatus;
		private DevExpress.XtraBars.BarButtonItem barHelp;
		private DevExpress.XtraBars.BarButtonItem barExit;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowdepartment_id;
		private System.Windows.Forms.HelpProvider helpProvider1;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// components is null when no designer component was added to the container, hence the
			// check.
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDepartment));
			this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barAddDepartment = new DevExpress.XtraBars.BarButtonItem();
			this.barDeleteDepartment = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonSave = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
			this.barSearchDepartments = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.departmentBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.punchClockDataSet = new PunchIn.PunchClockDataSet();
			this.barStatus = new DevExpress.XtraBars.BarStaticItem();
			this.barHelp = new DevExpress.XtraBars.BarButtonItem();
			this.barExit = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPageManageDepartments = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.clientPanel = new DevExpress.XtraEditors.PanelControl();
			this.dataNavigator1 = new DevExpress.XtraEditors.DataNavigator();
			this.vGridControl1 = new DevExpress.XtraVerticalGrid.VGridControl();
			this.categoryRow1 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.rowdepartment_id = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowdepartment_name = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.categoryRow3 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.rowdepartment_field1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowdepartment_field2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowdepartment_field3 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.barSave = new DevExpress.XtraBars.BarButtonItem();
			this.barSearchEmployeeType = new DevExpress.XtraBars.BarEditItem();
			this.departmentTableAdapter = new PunchIn.PunchClockDataSetTableAdapters.departmentTableAdapter();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.departmentBindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.punchClockDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
			this.clientPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbon
			// 
			this.ribbon.ApplicationButtonKeyTip = "";
			this.ribbon.ApplicationIcon = PunchClock.PunchClock24;
			this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barAddDepartment,
            this.barDeleteDepartment,
            this.barButtonSave,
            this.barButtonGroup1,
            this.barSearchDepartments,
            this.barStatus,
            this.barHelp,
            this.barExit});
			this.ribbon.Location = new System.Drawing.Point(0, 0);
			this.ribbon.MaxItemId = 12;
			this.ribbon.Name = "ribbon";
			this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageManageDepartments});
			this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
			this.ribbon.SelectedPage = this.ribbonPageManageDepartments;
			this.ribbon.Size = new System.Drawing.Size(756, 143);
			this.ribbon.StatusBar = this.ribbonStatusBar;
			// 
			// barAddDepartment
			// 
			this.barAddDepartment.Caption = "Add Department";
			this.barAddDepartment.Glyph = PunchClock.businessman_add;
			this.barAddDepartment.Id = 0;
			this.barAddDepartment.Name = "barAddDepartment";
			this.barAddDepartment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAddDepartment_ItemClick);
			// 
			// barDeleteDepartment
			// 
			this.barDeleteDepartment.Caption = "Delete Department";
			this.barDeleteDepartment.Glyph = PunchClock.businessman_delete;
			this.barDeleteDepartment.Id = 3;
			this.barDeleteDepartment.Name = "barDeleteDepartment";
			this.barDeleteDepartment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDeleteDepartment_ItemClick);
			// 
			// barButtonSave
			// 
			this.barButtonSave.Caption = "Save";
			this.barButtonSave.Id = 4;
			this.barButtonSave.LargeGlyph = PunchClock.disk_blue;
			this.barButtonSave.Name = "barButtonSave";
			this.barButtonSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSave_ItemClick);
			// 
			// barButtonGroup1
			// 
			this.barButtonGroup1.Caption = "barButtonGroup1";
			this.barButtonGroup1.Id = 5;
			this.barButtonGroup1.Name = "barButtonGroup1";
			// 
			// barSearchDepartments
			// 
			this.barSearchDepartments.Edit = this.repositoryItemLookUpEdit1;
			this.barSearchDepartments.Id = 8;
			this.barSearchDepartments.Name = "barSearchDepartments";
			this.barSearchDepartments.Width = 150;
			this.barSearchDepartments.EditValueChanged += new System.EventHandler(this.barSearchDepartments_EditValueChanged);
			this.barSearchDepartments.ShownEditor += new DevExpress.XtraBars.ItemClickEventHandler(this.barSearchDepartments_ShownEditor);
			// 
			// repositoryItemLookUpEdit1
			// 
			this.repositoryItemLookUpEdit1.AutoHeight = false;
			this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("department_name", "Department", 106, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEdit1.DataSource = this.departmentBindingSource1;
			this.repositoryItemLookUpEdit1.DisplayMember = "department_name";
			this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
			this.repositoryItemLookUpEdit1.NullText = "Search by Department";
			this.repositoryItemLookUpEdit1.ValueMember = "department_id";
			// 
			// departmentBindingSource1
			// 
			this.departmentBindingSource1.DataMember = "department";
			this.departmentBindingSource1.DataSource = this.punchClockDataSet;
			// 
			// punchClockDataSet
			// 
			this.punchClockDataSet.DataSetName = "PunchClockDataSet";
			this.punchClockDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// barStatus
			// 
			this.barStatus.Caption = "Ready";
			this.barStatus.Id = 9;
			this.barStatus.Name = "barStatus";
			this.barStatus.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// barHelp
			// 
			this.barHelp.Caption = "Help";
			this.barHelp.Glyph = PunchClock.help2;
			this.barHelp.Id = 10;
			this.barHelp.Name = "barHelp";
			this.barHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barHelp_ItemClick);
			// 
			// barExit
			// 
			this.barExit.Caption = "Exit";
			this.barExit.Glyph = PunchClock.door1;
			this.barExit.Id = 11;
			this.barExit.Name = "barExit";
			this.barExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barExit_ItemClick);
			// 
			// ribbonPageManageDepartments
			// 
			this.ribbonPageManageDepartments.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4});
			this.ribbonPageManageDepartments.KeyTip = "";
			this.ribbonPageManageDepartments.Name = "ribbonPageManageDepartments";
			this.ribbonPageManageDepartments.Text = "Departments";
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonSave);
			this.ribbonPageGroup1.ItemLinks.Add(this.barAddDepartment, true);
			this.ribbonPageGroup1.ItemLinks.Add(this.barDeleteDepartment);
			this.ribbonPageGroup1.KeyTip = "";
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			this.ribbonPageGroup1.Text = "File";
			// 
			// ribbonPageGroup2
			// 
			this.ribbonPageGroup2.ItemLinks.Add(this.barSearchDepartments);
			this.ribbonPageGroup2.KeyTip = "";
			this.ribbonPageGroup2.Name = "ribbonPageGroup2";
			this.ribbonPageGroup2.Text = "Search";
			// 
			// ribbonPageGroup3
			// 
			this.ribbonPageGroup3.Glyph = PunchClock.help2;
			this.ribbonPageGroup3.ItemLinks.Add(this.barHelp);
			this.ribbonPageGroup3.KeyTip = "";
			this.ribbonPageGroup3.Name = "ribbonPageGroup3";
			this.ribbonPageGroup3.Text = "Help";
			// 
			// ribbonPageGroup4
			// 
			this.ribbonPageGroup4.ItemLinks.Add(this.barExit);
			this.ribbonPageGroup4.KeyTip = "";
			this.ribbonPageGroup4.Name = "ribbonPageGroup4";
			this.ribbonPageGroup4.Text = "Exit";
			// 
			// ribbonStatusBar
			// 
			this.ribbonStatusBar.ItemLinks.Add(this.barStatus);
			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 334);
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbon;
			this.ribbonStatusBar.Size = new System.Drawing.Size(756, 25);
			// 
			// clientPanel
			// 
			this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.clientPanel.Controls.Add(this.dataNavigator1);
			this.clientPanel.Controls.Add(this.vGridControl1);
			this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clientPanel.Location = new System.Drawing.Point(0, 143);
			this.clientPanel.Name = "clientPanel";
			this.clientPanel.Size = new System.Drawing.Size(756, 191);
			this.clientPanel.TabIndex = 2;
			// 
			// dataNavigator1
			// 
			this.dataNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.dataNavigator1.DataSource = this.departmentBindingSource1;
			this.dataNavigator1.Location = new System.Drawing.Point(0, 167);
			this.dataNavigator1.Name = "dataNavigator1";
			this.dataNavigator1.Size = new System.Drawing.Size(261, 24);
			this.dataNavigator1.TabIndex = 27;
			this.dataNavigator1.Text = "dataNavigator1";
			this.dataNavigator1.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.End;
			// 
			// vGridControl1
			// 
			this.vGridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.vGridControl1.Appearance.FocusedRecord.BackColor = System.Drawing.Color.MistyRose;
			this.vGridControl1.Appearance.FocusedRecord.Options.UseBackColor = true;
			this.vGridControl1.DataSource = this.departmentBindingSource1;
			this.vGridControl1.Location = new System.Drawing.Point(0, 0);
			this.vGridControl1.Name = "vGridControl1";
			this.vGridControl1.OptionsBehavior.RecordsMouseWheel = true;
			this.vGridControl1.RecordWidth = 153;
			this.vGridControl1.RowHeaderWidth = 189;
			this.vGridControl1.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.categoryRow1,
            this.categoryRow3});
			this.vGridControl1.Size = new System.Drawing.Size(752, 161);
			this.vGridControl1.TabIndex = 26;
			this.vGridControl1.InitNewRecord += new DevExpress.XtraVerticalGrid.Events.RecordIndexEventHandler(this.vGridControl1_InitNewRecord);
			this.vGridControl1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.vGridControl1_ValidatingEditor);
			this.vGridControl1.ValidateRecord += new DevExpress.XtraVerticalGrid.Events.ValidateRecordEventHandler(this.vGridControl1_ValidateRecord);
			this.vGridControl1.ShownEditor += new System.EventHandler(this.vGridControl1_ShownEditor);
			this.vGridControl1.InvalidRecordException += new DevExpress.XtraVerticalGrid.Events.InvalidRecordExceptionEventHandler(this.vGridControl1_InvalidRecordException);
			this.vGridControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vGridControl1_KeyDown);
			// 
			// categoryRow1
			// 
			this.categoryRow1.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowdepartment_id,
            this.rowdepartment_name});
			this.categoryRow1.Name = "categoryRow1";
			this.categoryRow1.Properties.Caption = "Basic Data";
			// 
			// rowdepartment_id
			// 
			this.rowdepartment_id.Name = "rowdepartment_id";
			this.rowdepartment_id.Properties.Caption = "ID";
			this.rowdepartment_id.Properties.FieldName = "department_id";
			this.rowdepartment_id.Properties.ReadOnly = true;
			this.rowdepartment_id.Tag = "Unique ID for the department.";
			// 
			// rowdepartment_name
			// 
			this.rowdepartment_name.Name = "rowdepartment_name";
			this.rowdepartment_name.Properties.Caption = "Name";
			this.rowdepartment_name.Properties.FieldName = "department_name";
			this.rowdepartment_name.Tag = "Name of the department.";
			// 
			// categoryRow3
			// 
			this.categoryRow3.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowdepartment_field1,
            this.rowdepartment_field2,
            this.rowdepartment_field3});
			this.categoryRow3.Name = "categoryRow3";
			this.categoryRow3.Properties.Caption = "Custom Fields";
			// 
			// rowdepartment_field1
			// 
			this.rowdepartment_field1.Name = "rowdepartment_field1";
			this.rowdepartment_field1.Properties.Caption = "Custom Field 1";
			this.rowdepartment_field1.Properties.FieldName = "department_field1";
			this.rowdepartment_field1.Tag = "Custom field used to enter any data such as notes.";
			// 
			// rowdepartment_field2
			// 
			this.rowdepartment_field2.Name = "rowdepartment_field2";
			this.rowdepartment_field2.Properties.Caption = "Custom Field 2";
			this.rowdepartment_field2.Properties.FieldName = "department_field2";
			this.rowdepartment_field2.Tag = "Custom field used to enter any data such as notes.";
			// 
			// rowdepartment_field3
			// 
			this.rowdepartment_field3.Name = "rowdepartment_field3";
			this.rowdepartment_field3.Properties.Caption = "Custom Field 3";
			this.rowdepartment_field3.Properties.FieldName = "department_field3";
			this.rowdepartment_field3.Tag = "Custom field used to enter any data such as notes.";
			// 
			// barSave
			// 
			this.barSave.Caption = "Save";
			this.barSave.Glyph = PunchClock.disk_blue;
			this.barSave.Id = 2;
			this.barSave.Name = "barSave";
			this.barSave.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// barSearchEmployeeType
			// 
			this.barSearchEmployeeType.Edit = this.repositoryItemLookUpEdit1;
			this.barSearchEmployeeType.Glyph = PunchClock.find;
			this.barSearchEmployeeType.Id = 1;
			this.barSearchEmployeeType.Name = "barSearchEmployeeType";
			this.barSearchEmployeeType.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
			this.barSearchEmployeeType.Width = 175;
			// 
			// departmentTableAdapter
			// 
			this.departmentTableAdapter.ClearBeforeFill = true;
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "PunchClock.chm";
			// 
			// frmDepartment
			// 
			this.Appearance.Image = PunchClock.PunchClock128;
			this.Appearance.Options.UseImage = true;
			this.ClientSize = new System.Drawing.Size(756, 359);
			this.Controls.Add(this.clientPanel);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbon);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmDepartment";
			this.Ribbon = this.ribbon;
			this.StatusBar = this.ribbonStatusBar;
			this.Text = "Departments";
			this.Load += new System.EventHandler(this.frmDepartment_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDepartment_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.departmentBindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.punchClockDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
			this.clientPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
