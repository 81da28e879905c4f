/*
 * Loads the employeetype table into a typed dataset and edits it one record at a time in a
 * vertical grid. The grid, the bottom navigator and the ribbon search lookup all share one binding
 * source, so moving in any of them moves the others. Each cell edit is checked in
 * ValidatingEditor, and the whole record in ValidateRecord, when UpdateFocusedRecord commits it.
 * Pending rows stay in the dataset until the table adapter's Update writes them, either from the
 * Save button or from Save, which asks first. Closing the form and deleting a record both run
 * Save.
 */
#region "USINGS"
using System;
using System.Collections;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using Valrovio.VisualFramework.Components;
#endregion

namespace PunchIn
{
	#region "CLASS DECLARATIONS"
	/// <summary>
	/// Ribbon form for maintaining employee types; the grid's rows map one-to-one to employeetype
	/// columns through their FieldName.
	/// </summary>
	public class frmEmployeeType : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		#region "Declarations" 
		
		/// <summary>
		/// Container that owns the binding source; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageManageEmployeeTypes;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraEditors.PanelControl clientPanel;
		private DevExpress.XtraBars.BarButtonItem barAddEmployeeType;
		/// <summary>
		/// In-memory copy of the employeetype table shared by every handler; edits stay here as
		/// pending row changes until Update runs.
		/// </summary>
		private PunchClockDataSet punchClockDataSet;
		private PunchClockDataSetTableAdapters.employeetypeTableAdapter employeetypeTableAdapter;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private DevExpress.XtraVerticalGrid.VGridControl vGridControl1;
		/// <summary>
		/// Single currency for grid, navigator and search lookup; its Position is the record all
		/// handlers act on.
		/// </summary>
		private System.Windows.Forms.BindingSource employeetypeBindingSource2;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_id;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_name;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_accruevacations;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_vacationsstartafter;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_vacationstartat;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_vacationdaystoaccrue;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_vacationaccrueevery;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_vacationaccruelimit;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_vacationresetaccrual;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_accruesickleave;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_sickleavestartafter;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_sickleavestartat;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_sickleaveaccrueevery;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_sickleaveaccruelimit;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_sickleaveresetaccrual;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_sickleavecarryoverbalance;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_sickleavedaystoaccrue;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_accrueholidays;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_holidaysstartafter;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_holidaysstartat;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_holidaysdaystoaccrue;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_holidaysaccrueevery;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_holidaysaccruelimit;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_holidaysresetaccrual;
		private DevExpress.XtraEditors.DataNavigator dataNavigator1;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_holidayscarryoverbalance;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowName;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowVacation;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowSickLeave;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowHolidays;
		private DevExpress.XtraBars.BarButtonItem barDeleteEmployeeType;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
		private DevExpress.XtraBars.BarButtonItem barSave;
		private DevExpress.XtraBars.BarEditItem barSearchEmployeeType;
		private DevExpress.XtraBars.BarButtonItem barButtonSave;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
		private DevExpress.XtraBars.BarEditItem barSearchEmployeeTypes;
		private DevExpress.XtraBars.BarButtonItem barHelp;
		private DevExpress.XtraBars.BarButtonItem barExit;
		/// <summary>
		/// One combo editor shared by the vacation, sick leave and holiday reset rows; text entry
		/// is disabled, so only the three listed strings can be chosen.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryResetAccruals;
		private DevExpress.XtraBars.BarStaticItem barStatus;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditVacationAccruals;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditSickLeaveAccruals;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditHolidayAccruals;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployeetype_vacationcarryoverbalance;
        /// <summary>
        /// Used only for its HelpNamespace, the help file name passed to Help.ShowHelp.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider1;
        #endregion 
		#region "Initialize Class"
		
		public frmEmployeeType()
		{
			InitializeComponent();
		}
		#endregion 
		#region "Event Handlers"
		
		private void employeetypeBindingNavigatorSaveItem_Click_1(System.Object sender, System.EventArgs e)
		{
			Save();
		}
		
		private void barSearchEmployeeType_EditValueChanged(System.Object sender, System.EventArgs e)
		{
			// The lookup's ValueMember is employeetype_id, so its EditValue is an id; Find returns
			// -1 when no row has it and the position is then left unchanged.
			int position = employeetypeBindingSource2.Find("employeetype_id", barSearchEmployeeTypes.EditValue);
			if (position >= 0)
			{
				employeetypeBindingSource2.Position = position;
			}
		}
		
		private void barAddEmployeeType_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Commits the current record first, which runs ValidateRecord; if that record is
			// invalid no new record is added on top of it.
			vGridControl1.CloseEditor();
			if (!vGridControl1.UpdateFocusedRecord())
			{
				return;
			}
			
			// AddNew raises InitNewRecord, which puts an empty name in the new record.
			employeetypeBindingSource2.AddNew();
		}

        private void frmEmployeeType_Load(object sender, System.EventArgs e)
        {
            // Called before Fill on every load; ClearBeforeFill is set, so Fill replaces any rows
            // already in the table.
            employeetypeTableAdapter.InitializeGlobals();

            try
            {
                employeetypeTableAdapter.Fill(punchClockDataSet.employeetype);
            }
            catch (System.Exception)
            {
                // Any Fill failure surfaces as FailedConnectionException; the caught exception is
                // not passed on.
                throw new FailedConnectionException();
            }
        }
		
		private void barButtonSave_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Moving focus to the read-only ID row closes and posts whatever cell was being edited
			// elsewhere.
			vGridControl1.FocusedRow = rowemployeetype_id;
			vGridControl1.CloseEditor();
			if (!vGridControl1.UpdateFocusedRecord())
			{
				return;
			}
			
			// GetChanges returns null when no row is added, modified or deleted, so Update is
			// skipped. Unlike Save this writes without a prompt and has no try/catch.
			if (punchClockDataSet.employeetype.GetChanges() != null)
			{
				employeetypeTableAdapter.Update(punchClockDataSet.employeetype);
			}
		}
		
		private void barExit_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.Close();
		}
		
		/// <summary>
		/// Returns false only when the focused record fails validation or the database write
		/// throws; declining the prompt still returns true, so a close goes ahead.
		/// </summary>
		private bool Save()
		{
            try
            { 
			    vGridControl1.FocusedRow = rowemployeetype_id;
			    vGridControl1.CloseEditor();
			
			    if (!vGridControl1.UpdateFocusedRecord())
			    {
				    return false;
			    }
			    
			    if (punchClockDataSet.employeetype.GetChanges() != null)
			    {
				    if (XtraMessageBox.Show("You have made changes to one or more records.  Would you like to save the changes?", 
										    PunchIn.Globals.APP.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				    {
					    employeetypeTableAdapter.Update(punchClockDataSet.employeetype);
				    }
				    else
				    {
					    // Reverts every pending change in the table, not just the focused record;
					    // added rows are removed and deleted rows come back.
					    punchClockDataSet.employeetype.RejectChanges();
				    }
			    }

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Could not save the changes. Database error:" + ex.Message, PunchIn.Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
			return true;
		}
		
		/// <summary>
		/// Every close runs Save, so unsaved edits always get the Yes/No prompt. The close is
		/// cancelled when the record fails validation or the changes could not be written.
		/// </summary>
		private void frmEmployeeType_FormClosing(System.Object sender, FormClosingEventArgs e)
		{
			e.Cancel = !Save();
		}
		
		private void barDeleteEmployeeType_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Deletion is refused while any employee row still refers to this type.
			if (XtraMessageBox.Show("Are you sure you want to delete the selected record? You will not be able to undo this delete.", 
									PunchIn.Globals.APP.Title, 
									MessageBoxButtons.YesNo, 
									MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
                // The id is converted to Int64 before going into the filter text, so only a number
                // is added to the criteria.
                if (Valrovio.Database.Lookup.DCount("employee", 
                    "employee_employeetype_id = " + Convert.ToInt64(vGridControl1.GetCellValue(rowemployeetype_id, vGridControl1.FocusedRecord)).ToString(), 
                    Globals.Gl.ConnectionString) == 0)
                {
                    // The row is only marked deleted here; Save then prompts, and answering No
                    // restores it through RejectChanges.
                    vGridControl1.DeleteRecord(employeetypeBindingSource2.Position);
                    Save();
                }
                else
                {
                    XtraMessageBox.Show("You can not delete the '" + vGridControl1.GetCellValue(rowemployeetype_name, vGridControl1.FocusedRecord).ToString() + "' Employee Type because there are employees that are assigned to this 'Employee Type'",
                                        PunchIn.Globals.APP.Title,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                }
			}
		}

        private void vGridControl1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Passes null event args, which the delete handler never reads.
                barDeleteEmployeeType_ItemClick(sender, null);
            }
        }

        private void vGridControl1_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            // Editor rows carry their help text in Tag, shown on the status bar; category rows
            // have no Tag, so the caption keeps its last text.
            if(e.Row != null)
                if(e.Row.Tag != null)
                    barStatus.Caption = e.Row.Tag.ToString();
        }

        private void repositoryItemCheckEditVacationAccruals_EditValueChanged(object sender, EventArgs e)
        {
            // Posts the checkbox value as soon as it toggles rather than when the cell is left;
            // only the vacation checkbox has this handler.
            vGridControl1.PostEditor();
        }

        private void barHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the help file at its contents, then moves to the employee types topic.
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TableOfContents);
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.Topic, "EditEmployeeTypes.htm");
        }

        private void vGridControl1_InitNewRecord(object sender, DevExpress.XtraVerticalGrid.Events.RecordIndexEventArgs e)
        {
            // An empty name makes the .+ check in ValidateRecord fail, so a new record cannot be
            // committed until a name is typed.
            vGridControl1.SetCellValue(vGridControl1.Rows.GetRowByFieldName("employeetype_name", true), e.RecordIndex, "");
        }

        private void vGridControl1_InvalidRecordException(object sender, DevExpress.XtraVerticalGrid.Events.InvalidRecordExceptionEventArgs e)
        {
            // DisplayError shows ErrorText to the user; focus then moves to the name cell of the
            // record that failed.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.DisplayError;

            DevExpress.XtraVerticalGrid.Rows.BaseRow row = vGridControl1.GetRowByFieldName("employeetype_name");
            vGridControl1.FocusedRecord = e.RecordIndex;
            vGridControl1.FocusedRow = row;
        }

        private void vGridControl1_ShownEditor(object sender, EventArgs e)
        {
            // Marking the editor modified as soon as it opens makes ValidatingEditor run even when
            // the user leaves the cell without typing, so an empty new name is caught at once.
            vGridControl1.ActiveEditor.IsModified = true;
        }
        
       
        private void vGridControl1_ValidateRecord(object sender, DevExpress.XtraVerticalGrid.Events.ValidateRecordEventArgs e)
        {
            try
            {
                // Maps each checked field name to a pattern and a message; only the name is
                // listed.
                Hashtable fieldValidationTable = new Hashtable();

                // .+ needs at least one character: "" fails, while a single space passes.
                fieldValidationTable.Add("employeetype_name", new string[] { @".+", "Employee Type can not be empty." });


                foreach (string field in fieldValidationTable.Keys)
                {
                    DevExpress.XtraVerticalGrid.Rows.BaseRow row = vGridControl1.GetRowByFieldName(field);

                    Regex re = new Regex((string)((string[])fieldValidationTable[field]).GetValue(0));
                    object val = vGridControl1.GetCellValue(row, e.RecordIndex);
                    if (!re.IsMatch(val.ToString()))
                    {
                        string errMsg = (string)((string[])fieldValidationTable[field]).GetValue(1);
                        e.Valid = false;
                        // SetRowError puts the field-specific message on the row, while ErrorText
                        // carries the record-level summary shown by InvalidRecordException.
                        vGridControl1.SetRowError(row.Properties, errMsg);
                        e.ErrorText = "Some fields are either missing or invalid.";
                    }
                }
            }
            catch(Exception ex)
            {
                // On an exception only this message is shown; e.Valid is left as it was.
                XtraMessageBox.Show("Could not connect to the database to retrieve important employee type information. Database error:" + ex.Message);
            }
        }

        private void vGridControl1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Same rule as ValidateRecord but checked per cell, and only when the focused row is
            // the name row; other fields pass unchecked.
            Hashtable fieldValidationTable = new Hashtable();

            fieldValidationTable.Add("employeetype_name", new string[] { @".+", "Employee Type can not be empty" });
            

            DevExpress.XtraVerticalGrid.VGridControl vGrid = (DevExpress.XtraVerticalGrid.VGridControl)sender;

            if (fieldValidationTable.ContainsKey(vGrid.FocusedRow.Properties.FieldName))
            {
                if (!new Regex((string)((string[])fieldValidationTable[
                                            vGrid.FocusedRow.Properties.FieldName]).GetValue(0)).IsMatch(e.Value.ToString()))
                {
                    e.ErrorText = (string)((string[])fieldValidationTable[
                                            vGrid.FocusedRow.Properties.FieldName]).GetValue(1);
                    e.Valid = false;
                }
            }
        }

        private void barSearchEmployeeTypes_ShownEditor(object sender, ItemClickEventArgs e)
        {
            // Sets the search lookup's value to -1 each time its editor opens; EditValueChanged
            // then runs Find with -1.
            barSearchEmployeeTypes.EditValue = -1;
        }

		#endregion 
		#region "Windows Form Designer generated code "
		
		protected override void Dispose(bool disposing)
		{
			// Only a disposing call releases the container; a finalizer call goes straight to the
			// base.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}
		
		// Required by the Windows Form Designer 
		
		// NOTE: The following procedure is required by the Windows Form Designer 
		// It can be modified using the Windows Form Designer. 
		// Do not modify it using the code editor. 
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployeeType));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barAddEmployeeType = new DevExpress.XtraBars.BarButtonItem();
            this.barDeleteEmployeeType = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSave = new DevExpress.XtraBars.BarButtonItem();
            this.barSearchEmployeeTypes = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.employeetypeBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.punchClockDataSet = new PunchIn.PunchClockDataSet();
            this.barHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barExit = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPageManageEmployeeTypes = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this.vGridControl1 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.repositoryResetAccruals = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemCheckEditVacationAccruals = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEditSickLeaveAccruals = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEditHolidayAccruals = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.categoryRowName = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowemployeetype_id = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_name = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowVacation = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowemployeetype_accruevacations = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_vacationsstartafter = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_vacationstartat = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_vacationdaystoaccrue = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_vacationaccrueevery = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_vacationaccruelimit = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_vacationresetaccrual = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_vacationcarryoverbalance = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowSickLeave = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowemployeetype_accruesickleave = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_sickleavestartafter = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_sickleavestartat = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_sickleavedaystoaccrue = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_sickleaveaccrueevery = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_sickleaveaccruelimit = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_sickleaveresetaccrual = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_sickleavecarryoverbalance = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowHolidays = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowemployeetype_accrueholidays = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_holidaysstartafter = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_holidaysstartat = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_holidaysdaystoaccrue = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_holidaysaccrueevery = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_holidaysaccruelimit = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_holidaysresetaccrual = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployeetype_holidayscarryoverbalance = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.dataNavigator1 = new DevExpress.XtraEditors.DataNavigator();
            this.employeetypeTableAdapter = new PunchIn.PunchClockDataSetTableAdapters.employeetypeTableAdapter();
            this.barSave = new DevExpress.XtraBars.BarButtonItem();
            this.barSearchEmployeeType = new DevExpress.XtraBars.BarEditItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeetypeBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.punchClockDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryResetAccruals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditVacationAccruals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditSickLeaveAccruals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditHolidayAccruals)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationIcon = ((System.Drawing.Image)(PunchIn.PunchClock.PunchClock24));
            // 
            // 
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.barAddEmployeeType,
            this.barDeleteEmployeeType,
            this.barButtonSave,
            this.barSearchEmployeeTypes,
            this.barHelp,
            this.barExit,
            this.barStatus});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 12;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageManageEmployeeTypes});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
            this.ribbon.Size = new System.Drawing.Size(789, 195);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // barAddEmployeeType
            // 
            this.barAddEmployeeType.Caption = "Add Employee Type";
            this.barAddEmployeeType.Glyph = ((System.Drawing.Image)(PunchIn.PunchClock.businessman_add));
            this.barAddEmployeeType.Id = 0;
            this.barAddEmployeeType.Name = "barAddEmployeeType";
            this.barAddEmployeeType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAddEmployeeType_ItemClick);
            // 
            // barDeleteEmployeeType
            // 
            this.barDeleteEmployeeType.Caption = "Delete Employee Type";
            this.barDeleteEmployeeType.Glyph = ((System.Drawing.Image)(PunchIn.PunchClock.businessman_delete));
            this.barDeleteEmployeeType.Id = 3;
            this.barDeleteEmployeeType.Name = "barDeleteEmployeeType";
            this.barDeleteEmployeeType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDeleteEmployeeType_ItemClick);
            // 
            // barButtonSave
            // 
            this.barButtonSave.Caption = "Save";
            this.barButtonSave.Id = 4;
            this.barButtonSave.LargeGlyph = ((System.Drawing.Image)(PunchIn.PunchClock.disk_blue));
            this.barButtonSave.Name = "barButtonSave";
            this.barButtonSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSave_ItemClick);
            // 
            // barSearchEmployeeTypes
            // 
            this.barSearchEmployeeTypes.Edit = this.repositoryItemLookUpEdit1;
            this.barSearchEmployeeTypes.Glyph = ((System.Drawing.Image)(PunchIn.PunchClock.find));
            this.barSearchEmployeeTypes.Id = 8;
            this.barSearchEmployeeTypes.Name = "barSearchEmployeeTypes";
            this.barSearchEmployeeTypes.Width = 150;
            this.barSearchEmployeeTypes.EditValueChanged += new System.EventHandler(this.barSearchEmployeeType_EditValueChanged);
            this.barSearchEmployeeTypes.ShownEditor += new DevExpress.XtraBars.ItemClickEventHandler(this.barSearchEmployeeTypes_ShownEditor);
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("employeetype_name", "Employee Type", 106, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit1.DataSource = this.employeetypeBindingSource2;
            this.repositoryItemLookUpEdit1.DisplayMember = "employeetype_name";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "Search by Employee Type";
            this.repositoryItemLookUpEdit1.ValueMember = "employeetype_id";
            // 
            // employeetypeBindingSource2
            // 
            this.employeetypeBindingSource2.DataMember = "employeetype";
            this.employeetypeBindingSource2.DataSource = this.punchClockDataSet;
            // 
            // punchClockDataSet
            // 
            this.punchClockDataSet.DataSetName = "PunchClockDataSet";
            this.punchClockDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // barHelp
            // 
            this.barHelp.Caption = "Help";
            this.barHelp.Glyph = ((System.Drawing.Image)(PunchIn.PunchClock.help2));
            this.barHelp.Id = 9;
            this.barHelp.Name = "barHelp";
            this.barHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barHelp_ItemClick);
            // 
            // barExit
            // 
            this.barExit.Caption = "Exit";
            this.barExit.Glyph = ((System.Drawing.Image)(PunchIn.PunchClock.door1));
            this.barExit.Hint = "Closes the form.";
            this.barExit.Id = 10;
            this.barExit.Name = "barExit";
            this.barExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barExit_ItemClick);
            // 
            // barStatus
            // 
            this.barStatus.Caption = "Ready";
            this.barStatus.Id = 11;
            this.barStatus.Name = "barStatus";
            this.barStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // ribbonPageManageEmployeeTypes
            // 
            this.ribbonPageManageEmployeeTypes.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4});
            this.ribbonPageManageEmployeeTypes.Name = "ribbonPageManageEmployeeTypes";
            this.ribbonPageManageEmployeeTypes.Text = "Manage Employee Types";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonSave);
            this.ribbonPageGroup1.ItemLinks.Add(this.barAddEmployeeType, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.barDeleteEmployeeType);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "File";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barSearchEmployeeTypes);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Search";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.Glyph = ((System.Drawing.Image)(PunchIn.PunchClock.help2));
            this.ribbonPageGroup3.ItemLinks.Add(this.barHelp);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Help";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barExit);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Exit";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barStatus);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 677);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(789, 33);
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.vGridControl1);
            this.clientPanel.Controls.Add(this.dataNavigator1);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 195);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(789, 482);
            this.clientPanel.TabIndex = 2;
            // 
            // vGridControl1
            // 
            this.vGridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vGridControl1.Appearance.FocusedRecord.BackColor = System.Drawing.Color.MistyRose;
            this.vGridControl1.Appearance.FocusedRecord.Options.UseBackColor = true;
            this.vGridControl1.DataSource = this.employeetypeBindingSource2;
            this.vGridControl1.Location = new System.Drawing.Point(0, 0);
            this.vGridControl1.Name = "vGridControl1";
            this.vGridControl1.OptionsBehavior.RecordsMouseWheel = true;
            this.vGridControl1.RecordWidth = 153;
            this.vGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryResetAccruals,
            this.repositoryItemCheckEditVacationAccruals,
            this.repositoryItemCheckEditSickLeaveAccruals,
            this.repositoryItemCheckEditHolidayAccruals});
            this.vGridControl1.RowHeaderWidth = 189;
            this.vGridControl1.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.categoryRowName,
            this.categoryRowVacation,
            this.categoryRowSickLeave,
            this.categoryRowHolidays});
            this.vGridControl1.Size = new System.Drawing.Size(788, 459);
            this.vGridControl1.TabIndex = 26;
            this.vGridControl1.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vGridControl1_FocusedRowChanged);
            this.vGridControl1.ShownEditor += new System.EventHandler(this.vGridControl1_ShownEditor);
            this.vGridControl1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.vGridControl1_ValidatingEditor);
            this.vGridControl1.ValidateRecord += new DevExpress.XtraVerticalGrid.Events.ValidateRecordEventHandler(this.vGridControl1_ValidateRecord);
            this.vGridControl1.InvalidRecordException += new DevExpress.XtraVerticalGrid.Events.InvalidRecordExceptionEventHandler(this.vGridControl1_InvalidRecordException);
            this.vGridControl1.InitNewRecord += new DevExpress.XtraVerticalGrid.Events.RecordIndexEventHandler(this.vGridControl1_InitNewRecord);
            this.vGridControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vGridControl1_KeyDown);
            // 
            // repositoryResetAccruals
            // 
            this.repositoryResetAccruals.AutoHeight = false;
            this.repositoryResetAccruals.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryResetAccruals.Items.AddRange(new object[] {
            "Never",
            "Every Fiscal Year",
            "Based on Date Hired "});
            this.repositoryResetAccruals.Name = "repositoryResetAccruals";
            this.repositoryResetAccruals.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;		
            // 
            // repositoryItemCheckEditVacationAccruals
            //           
            this.repositoryItemCheckEditVacationAccruals.AutoHeight = false;
            this.repositoryItemCheckEditVacationAccruals.Name = "repositoryItemCheckEditVacationAccruals";
            this.repositoryItemCheckEditVacationAccruals.EditValueChanged += new System.EventHandler(this.repositoryItemCheckEditVacationAccruals_EditValueChanged);
            // 
            // repositoryItemCheckEditSickLeaveAccruals
            // 
            this.repositoryItemCheckEditSickLeaveAccruals.AutoHeight = false;
            this.repositoryItemCheckEditSickLeaveAccruals.Name = "repositoryItemCheckEditSickLeaveAccruals";
            // 
            // repositoryItemCheckEditHolidayAccruals
            // 
            this.repositoryItemCheckEditHolidayAccruals.AutoHeight = false;
            this.repositoryItemCheckEditHolidayAccruals.Name = "repositoryItemCheckEditHolidayAccruals";
            // 
            // categoryRowName
            // 
            this.categoryRowName.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowemployeetype_id,
            this.rowemployeetype_name});
            this.categoryRowName.Height = 19;
            this.categoryRowName.Name = "categoryRowName";
            this.categoryRowName.Properties.Caption = "Basic Data";
            // 
            // rowemployeetype_id
            // 
            this.rowemployeetype_id.Name = "rowemployeetype_id";
            this.rowemployeetype_id.Properties.Caption = "ID";
            this.rowemployeetype_id.Properties.FieldName = "employeetype_id";
            this.rowemployeetype_id.Properties.ReadOnly = true;
            this.rowemployeetype_id.Tag = "Unique ID for the employee type.";
            // 
            // rowemployeetype_name
            // 
            this.rowemployeetype_name.Name = "rowemployeetype_name";
            this.rowemployeetype_name.Properties.Caption = "Name";
            this.rowemployeetype_name.Properties.FieldName = "employeetype_name";
            this.rowemployeetype_name.Tag = "Name of the employee type.";
            // 
            // categoryRowVacation
            // 
            this.categoryRowVacation.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowemployeetype_accruevacations,
            this.rowemployeetype_vacationsstartafter,
            this.rowemployeetype_vacationstartat,
            this.rowemployeetype_vacationdaystoaccrue,
            this.rowemployeetype_vacationaccrueevery,
            this.rowemployeetype_vacationaccruelimit,
            this.rowemployeetype_vacationresetaccrual,
            this.rowemployeetype_vacationcarryoverbalance});
            this.categoryRowVacation.Height = 19;
            this.categoryRowVacation.Name = "categoryRowVacation";
            this.categoryRowVacation.Properties.Caption = "Vacation";
            // 
            // rowemployeetype_accruevacations
            // 
            this.rowemployeetype_accruevacations.Name = "rowemployeetype_accruevacations";
            this.rowemployeetype_accruevacations.Properties.Caption = "Accrue Vacations";
            this.rowemployeetype_accruevacations.Properties.FieldName = "employeetype_accruevacations";
            this.rowemployeetype_accruevacations.Properties.RowEdit = this.repositoryItemCheckEditVacationAccruals;
            this.rowemployeetype_accruevacations.Tag = "Indicates whether or not the employee type accrues vacation days.";
            // 
            // rowemployeetype_vacationsstartafter
            // 
            this.rowemployeetype_vacationsstartafter.Name = "rowemployeetype_vacationsstartafter";
            this.rowemployeetype_vacationsstartafter.Properties.Caption = "Vacations Start After (Days)";
            this.rowemployeetype_vacationsstartafter.Properties.FieldName = "employeetype_vacationsstartafter";
            this.rowemployeetype_vacationsstartafter.Tag = "The number of days following the date hired that vacations begin to accrue.";
            // 
            // rowemployeetype_vacationstartat
            // 
            this.rowemployeetype_vacationstartat.Name = "rowemployeetype_vacationstartat";
            this.rowemployeetype_vacationstartat.Properties.Caption = "Vacations Start At (Days)";
            this.rowemployeetype_vacationstartat.Properties.FieldName = "employeetype_vacationstartat";
            this.rowemployeetype_vacationstartat.Tag = "The number of days that vacations will start at initially and during each interval" +
    " reset.";
            // 
            // rowemployeetype_vacationdaystoaccrue
            // 
            this.rowemployeetype_vacationdaystoaccrue.Name = "rowemployeetype_vacationdaystoaccrue";
            this.rowemployeetype_vacationdaystoaccrue.Properties.Caption = "Days to Accrue";
            this.rowemployeetype_vacationdaystoaccrue.Properties.FieldName = "employeetype_vacationdaystoaccrue";
            this.rowemployeetype_vacationdaystoaccrue.Tag = "The number of vacation days to accrue at each accrual interval.";
            // 
            // rowemployeetype_vacationaccrueevery
            // 
            this.rowemployeetype_vacationaccrueevery.Name = "rowemployeetype_vacationaccrueevery";
            this.rowemployeetype_vacationaccrueevery.Properties.Caption = "Accrue Every (Days)";
            this.rowemployeetype_vacationaccrueevery.Properties.FieldName = "employeetype_vacationaccrueevery";
            this.rowemployeetype_vacationaccrueevery.Tag = "The interval at which vacation days will be accrued (e.g. every 30 days).";
            // 
            // rowemployeetype_vacationaccruelimit
            // 
            this.rowemployeetype_vacationaccruelimit.Name = "rowemployeetype_vacationaccruelimit";
            this.rowemployeetype_vacationaccruelimit.Properties.Caption = "Accrue Limit (Days)";
            this.rowemployeetype_vacationaccruelimit.Properties.FieldName = "employeetype_vacationaccruelimit";
            this.rowemployeetype_vacationaccruelimit.Tag = "The maximum number of vacation days that can be accrued per accrual interval.";
            // 
            // rowemployeetype_vacationresetaccrual
            // 
            this.rowemployeetype_vacationresetaccrual.Name = "rowemployeetype_vacationresetaccrual";
            this.rowemployeetype_vacationresetaccrual.Properties.Caption = "Start and Reset Accrual";
            this.rowemployeetype_vacationresetaccrual.Properties.FieldName = "employeetype_vacationresetaccrual";
            this.rowemployeetype_vacationresetaccrual.Properties.RowEdit = this.repositoryResetAccruals;
            this.rowemployeetype_vacationresetaccrual.Tag = "The start date of the first accrual and the frequency of resetting accruals to \'Vacat" +
    "ions Start At\'.";
            // 
            // rowemployeetype_vacationcarryoverbalance
            // 
            this.rowemployeetype_vacationcarryoverbalance.Name = "rowemployeetype_vacationcarryoverbalance";
            this.rowemployeetype_vacationcarryoverbalance.Properties.Caption = "Days to Carry Over";
            this.rowemployeetype_vacationcarryoverbalance.Properties.FieldName = "employeetype_vacationcarryoverbalance";
            this.rowemployeetype_vacationcarryoverbalance.Tag = resources.GetString("rowemployeetype_vacationcarryoverbalance.Tag");
            // 
            // categoryRowSickLeave
            // 
            this.categoryRowSickLeave.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowemployeetype_accruesickleave,
            this.rowemployeetype_sickleavestartafter,
            this.rowemployeetype_sickleavestartat,
            this.rowemployeetype_sickleavedaystoaccrue,
            this.rowemployeetype_sickleaveaccrueevery,
            this.rowemployeetype_sickleaveaccruelimit,
            this.rowemployeetype_sickleaveresetaccrual,
            this.rowemployeetype_sickleavecarryoverbalance});
            this.categoryRowSickLeave.Name = "categoryRowSickLeave";
            this.categoryRowSickLeave.Properties.Caption = "Sick Leave";
            // 
            // rowemployeetype_accruesickleave
            // 
            this.rowemployeetype_accruesickleave.Name = "rowemployeetype_accruesickleave";
            this.rowemployeetype_accruesickleave.Properties.Caption = "Accrue Sick Leave";
            this.rowemployeetype_accruesickleave.Properties.FieldName = "employeetype_accruesickleave";
            this.rowemployeetype_accruesickleave.Properties.RowEdit = this.repositoryItemCheckEditSickLeaveAccruals;
            this.rowemployeetype_accruesickleave.Tag = "Indicates whether or not the employee type accrues sick leave.";
            // 
            // rowemployeetype_sickleavestartafter
            // 
            this.rowemployeetype_sickleavestartafter.Name = "rowemployeetype_sickleavestartafter";
            this.rowemployeetype_sickleavestartafter.Properties.Caption = "Sick Leave Starts After (Days)";
            this.rowemployeetype_sickleavestartafter.Properties.FieldName = "employeetype_sickleavestartafter";
            this.rowemployeetype_sickleavestartafter.Tag = "The number of days following the date hired that sick leave begins to accrue.";
            // 
            // rowemployeetype_sickleavestartat
            // 
            this.rowemployeetype_sickleavestartat.Name = "rowemployeetype_sickleavestartat";
            this.rowemployeetype_sickleavestartat.Properties.Caption = "Sick Leave Starts At (Days)";
            this.rowemployeetype_sickleavestartat.Properties.FieldName = "employeetype_sickleavestartat";
            this.rowemployeetype_sickleavestartat.Tag = "The number of days that sick leave will start at initially and during each interva" +
    "l reset.";
            // 
            // rowemployeetype_sickleavedaystoaccrue
            // 
            this.rowemployeetype_sickleavedaystoaccrue.Name = "rowemployeetype_sickleavedaystoaccrue";
            this.rowemployeetype_sickleavedaystoaccrue.Properties.Caption = "Days to Accrue";
            this.rowemployeetype_sickleavedaystoaccrue.Properties.FieldName = "employeetype_sickleavedaystoaccrue";
            this.rowemployeetype_sickleavedaystoaccrue.Tag = "The number of sick leave days to accrue at each accrual interval.";
            // 
            // rowemployeetype_sickleaveaccrueevery
            // 
            this.rowemployeetype_sickleaveaccrueevery.Name = "rowemployeetype_sickleaveaccrueevery";
            this.rowemployeetype_sickleaveaccrueevery.Properties.Caption = "Accrue Every (Days)";
            this.rowemployeetype_sickleaveaccrueevery.Properties.FieldName = "employeetype_sickleaveaccrueevery";
            this.rowemployeetype_sickleaveaccrueevery.Tag = "The interval at which sick leave days will be accrued (e.g. every 30 days).";
            // 
            // rowemployeetype_sickleaveaccruelimit
            // 
            this.rowemployeetype_sickleaveaccruelimit.Name = "rowemployeetype_sickleaveaccruelimit";
            this.rowemployeetype_sickleaveaccruelimit.Properties.Caption = "Accrue Limit (Days)";
            this.rowemployeetype_sickleaveaccruelimit.Properties.FieldName = "employeetype_sickleaveaccruelimit";
            this.rowemployeetype_sickleaveaccruelimit.Tag = "The maximum number of sick leave days that can be accrued per accrual interval.";
            // 
            // rowemployeetype_sickleaveresetaccrual
            // 
            this.rowemployeetype_sickleaveresetaccrual.Name = "rowemployeetype_sickleaveresetaccrual";
            this.rowemployeetype_sickleaveresetaccrual.Properties.Caption = "Reset Accrual";
            this.rowemployeetype_sickleaveresetaccrual.Properties.FieldName = "employeetype_sickleaveresetaccrual";
            this.rowemployeetype_sickleaveresetaccrual.Properties.RowEdit = this.repositoryResetAccruals;
            this.rowemployeetype_sickleaveresetaccrual.Tag = "The frequency of resetting accruals to \'Sick Leave Starts At\'.";
            // 
            // rowemployeetype_sickleavecarryoverbalance
            // 
            this.rowemployeetype_sickleavecarryoverbalance.Name = "rowemployeetype_sickleavecarryoverbalance";
            this.rowemployeetype_sickleavecarryoverbalance.Properties.Caption = "Days to Carry Over";
            this.rowemployeetype_sickleavecarryoverbalance.Properties.FieldName = "employeetype_sickleavecarryoverbalance";
            this.rowemployeetype_sickleavecarryoverbalance.Tag = resources.GetString("rowemployeetype_sickleavecarryoverbalance.Tag");
            // 
            // categoryRowHolidays
            // 
            this.categoryRowHolidays.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowemployeetype_accrueholidays,
            this.rowemployeetype_holidaysstartafter,
            this.rowemployeetype_holidaysstartat,
            this.rowemployeetype_holidaysdaystoaccrue,
            this.rowemployeetype_holidaysaccrueevery,
            this.rowemployeetype_holidaysaccruelimit,
            this.rowemployeetype_holidaysresetaccrual,
            this.rowemployeetype_holidayscarryoverbalance});
            this.categoryRowHolidays.Name = "categoryRowHolidays";
            this.categoryRowHolidays.Properties.Caption = "Holidays";
            // 
            // rowemployeetype_accrueholidays
            // 
            this.rowemployeetype_accrueholidays.Height = 17;
            this.rowemployeetype_accrueholidays.Name = "rowemployeetype_accrueholidays";
            this.rowemployeetype_accrueholidays.Properties.Caption = "Accrue Holidays";
            this.rowemployeetype_accrueholidays.Properties.FieldName = "employeetype_accrueholidays";
            this.rowemployeetype_accrueholidays.Properties.RowEdit = this.repositoryItemCheckEditHolidayAccruals;
            this.rowemployeetype_accrueholidays.Tag = "Indicates whether or not the employee type accrues holidays.";
            // 
            // rowemployeetype_holidaysstartafter
            // 
            this.rowemployeetype_holidaysstartafter.Name = "rowemployeetype_holidaysstartafter";
            this.rowemployeetype_holidaysstartafter.Properties.Caption = "Holidays Start After (Days)";
            this.rowemployeetype_holidaysstartafter.Properties.FieldName = "employeetype_holidaysstartafter";
            this.rowemployeetype_holidaysstartafter.Tag = "The number of days following the date hired that holidays begin to accrue.";
            // 
            // rowemployeetype_holidaysstartat
            // 
            this.rowemployeetype_holidaysstartat.Name = "rowemployeetype_holidaysstartat";
            this.rowemployeetype_holidaysstartat.Properties.Caption = "Holidays Start At (Days)";
            this.rowemployeetype_holidaysstartat.Properties.FieldName = "employeetype_holidaysstartat";
            this.rowemployeetype_holidaysstartat.Tag = "The number of days that the holidays will start at during reset.";
            // 
            // rowemployeetype_holidaysdaystoaccrue
            // 
            this.rowemployeetype_holidaysdaystoaccrue.Name = "rowemployeetype_holidaysdaystoaccrue";
            this.rowemployeetype_holidaysdaystoaccrue.Properties.Caption = "Days to Accrue ";
            this.rowemployeetype_holidaysdaystoaccrue.Properties.FieldName = "employeetype_holidaysdaystoaccrue";
            this.rowemployeetype_holidaysdaystoaccrue.Tag = "The number of holidays to accrue at each accrual interval.";
            // 
            // rowemployeetype_holidaysaccrueevery
            // 
            this.rowemployeetype_holidaysaccrueevery.Name = "rowemployeetype_holidaysaccrueevery";
            this.rowemployeetype_holidaysaccrueevery.Properties.Caption = "Accrue Every (Days)";
            this.rowemployeetype_holidaysaccrueevery.Properties.FieldName = "employeetype_holidaysaccrueevery";
            this.rowemployeetype_holidaysaccrueevery.Tag = "The interval at which holidays will be accrued (e.g. every 30 days).";
            // 
            // rowemployeetype_holidaysaccruelimit
            // 
            this.rowemployeetype_holidaysaccruelimit.Name = "rowemployeetype_holidaysaccruelimit";
            this.rowemployeetype_holidaysaccruelimit.Properties.Caption = "Accrue Limit (Days)";
            this.rowemployeetype_holidaysaccruelimit.Properties.FieldName = "employeetype_holidaysaccruelimit";
            this.rowemployeetype_holidaysaccruelimit.Tag = "The maximum number of holidays that can be accrued per accrual interval.";
            // 
            // rowemployeetype_holidaysresetaccrual
            // 
            this.rowemployeetype_holidaysresetaccrual.Name = "rowemployeetype_holidaysresetaccrual";
            this.rowemployeetype_holidaysresetaccrual.Properties.Caption = "Reset Accrual";
            this.rowemployeetype_holidaysresetaccrual.Properties.FieldName = "employeetype_holidaysresetaccrual";
            this.rowemployeetype_holidaysresetaccrual.Properties.RowEdit = this.repositoryResetAccruals;
            this.rowemployeetype_holidaysresetaccrual.Tag = "The frequency of resetting accruals to \'Holidays Start At\'.";
            // 
            // rowemployeetype_holidayscarryoverbalance
            // 
            this.rowemployeetype_holidayscarryoverbalance.Name = "rowemployeetype_holidayscarryoverbalance";
            this.rowemployeetype_holidayscarryoverbalance.Properties.Caption = "Days to Carry Over";
            this.rowemployeetype_holidayscarryoverbalance.Properties.FieldName = "employeetype_holidayscarryoverbalance";
            this.rowemployeetype_holidayscarryoverbalance.Tag = resources.GetString("rowemployeetype_holidayscarryoverbalance.Tag");
            // 
            // dataNavigator1
            // 
            this.dataNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dataNavigator1.DataSource = this.employeetypeBindingSource2;
            this.dataNavigator1.Location = new System.Drawing.Point(0, 458);
            this.dataNavigator1.Name = "dataNavigator1";
            this.dataNavigator1.Size = new System.Drawing.Size(289, 29);
            this.dataNavigator1.TabIndex = 27;
            this.dataNavigator1.Text = "dataNavigator1";
            this.dataNavigator1.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.End;
            // 
            // employeetypeTableAdapter
            // 
            this.employeetypeTableAdapter.ClearBeforeFill = true;
            // 
            // barSave
            // 
            this.barSave.Caption = "Save";
            this.barSave.Glyph = ((System.Drawing.Image)(PunchIn.PunchClock.disk_blue));
            this.barSave.Id = 2;
            this.barSave.Name = "barSave";
            this.barSave.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // barSearchEmployeeType
            // 
            this.barSearchEmployeeType.Edit = this.repositoryItemLookUpEdit1;
            this.barSearchEmployeeType.Glyph = ((System.Drawing.Image)(PunchIn.PunchClock.find));
            this.barSearchEmployeeType.Id = 1;
            this.barSearchEmployeeType.Name = "barSearchEmployeeType";
            this.barSearchEmployeeType.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barSearchEmployeeType.Width = 175;
            this.barSearchEmployeeType.EditValueChanged += new System.EventHandler(this.barSearchEmployeeType_EditValueChanged);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "PunchClock.chm";
            // 
            // frmEmployeeType
            // 
            this.Appearance.Image = ((System.Drawing.Image)(PunchIn.PunchClock.clock));
            this.Appearance.Options.UseImage = true;
            this.ClientSize = new System.Drawing.Size(789, 710);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEmployeeType";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Employee Type";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEmployeeType_FormClosing);
            this.Load += new System.EventHandler(this.frmEmployeeType_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeetypeBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.punchClockDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryResetAccruals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditVacationAccruals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditSickLeaveAccruals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditHolidayAccruals)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion 
	}
	#endregion 
}
