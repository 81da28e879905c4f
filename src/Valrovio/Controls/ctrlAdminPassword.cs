/*
 * Lets the user change the password stored under the "adminpassword" key of the database
 * configuration table through DBAppSettings. On Load the control creates its logger and calls
 * RefreshData, which clears the three text boxes, builds the settings object and reads the stored
 * password. Save reads through m_appsettings, so it needs RefreshData to have run first. Save
 * checks the old password and the confirmation, asks before accepting a blank new password, and
 * then writes the new value.
 */
using System;
using System.Drawing;
using Microsoft.Win32;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Valrovio.Configuration;
using Valrovio.Diagnostics;

namespace Valrovio.Controls
{
	/// <summary>
	/// Lets the user change the administrator password.
	/// </summary>
	public class ctrlAdminPassword : DevExpress.XtraEditors.XtraUserControl
	{
		
		private Logger logger;
		private DBAppSettings m_appsettings = null;
		private string m_strAdminPassword = null;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.GroupControl groupAdminPassword;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtOldPassword;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtNewPassword;
		private System.Windows.Forms.TextBox txtConfirmPassword;


		/// <summary>
		/// Constructor.
		/// </summary>
		public ctrlAdminPassword()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		public bool Save()
		{
			// Reads the stored value again on each Save rather than using m_strAdminPassword, so
			// the check runs against the table as it is now.
			string strOldPassword = m_appsettings.GetSetting("adminpassword", null);

			// A missing key returns null and skips the check. For example, with "abc" stored,
			// typing "abd" is rejected, but with no key stored any old-password text passes.
			if((txtOldPassword.Text != strOldPassword) && (strOldPassword != null))
			{
				XtraMessageBox.Show("The old password is incorrect.  Please type in the correct password.", "Incorrect Password");
				txtOldPassword.Clear();
				txtOldPassword.Focus();
				return false;
			}
			else
			{	
				if(txtConfirmPassword.Text == txtNewPassword.Text)
				{
					// Trim makes a password of only spaces count as blank for this prompt, but the
					// untrimmed text is what gets saved below.
					if(txtNewPassword.Text.Trim() == "")
						if(XtraMessageBox.Show("The password you entered was blank. Are you sure you would like to set a blank administrator password.", "Blank password", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
							== DialogResult.No ) 
						{
							txtOldPassword.Clear();
							txtOldPassword.Focus();
							return false;
						}
						
					// Save returns true once this call returns, whatever SaveSetting reports.
					m_appsettings.SaveSetting("adminpassword", txtNewPassword.Text);

				}
				else
				{
					XtraMessageBox.Show("Confirmation password did not match with the new password. Please make sure they match.", "Incorrect Password");
				txtNewPassword.Clear();
				txtConfirmPassword.Clear();
				txtNewPassword.Focus();
				return false;
				}

			}
			return true;
		}

		public void RefreshData()
		{
			try
			{
				txtOldPassword.Enabled = false;
				txtConfirmPassword.Clear();
				txtNewPassword.Clear();
				txtOldPassword.Clear();

				// Each refresh builds a new DBAppSettings from
				// PunchIn.Globals.Gl.ConnectionString.
				m_appsettings = new DBAppSettings(PunchIn.Globals.Gl.ConnectionString);
				
				m_strAdminPassword = m_appsettings.GetSetting("adminpassword", null);
			}
			catch (Exception ex)
			{
				// On failure the error goes only to the event log, and m_strAdminPassword keeps
				// its earlier value.
				logger.SetPrompt(false, "");
				logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.EventLog);
			}

			// This keeps the old-password box disabled when no password is set. Its empty text
			// then matches an empty stored value in Save.
			if (m_strAdminPassword != null && m_strAdminPassword != "")
			{
				txtOldPassword.Enabled = true;
			}
		}

		private void ctrlAdminPassword_Load(object sender, System.EventArgs e)
		{
			
			logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name, PunchIn.Globals.ERRORLOGGER.SMTPSERVER, PunchIn.Globals.ERRORLOGGER.REPORTTOEMAIL, PunchIn.Globals.ERRORLOGGER.REPORTFROMEMAIL, LogType.Both);

			RefreshData();
		}



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlAdminPassword));
			this.groupAdminPassword = new DevExpress.XtraEditors.GroupControl();
			this.txtConfirmPassword = new System.Windows.Forms.TextBox();
			this.txtNewPassword = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtOldPassword = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.groupAdminPassword)).BeginInit();
			this.groupAdminPassword.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupAdminPassword
			// 
			this.groupAdminPassword.Controls.Add(this.pictureBox1);
			this.groupAdminPassword.Controls.Add(this.label1);
			this.groupAdminPassword.Controls.Add(this.label3);
			this.groupAdminPassword.Controls.Add(this.txtOldPassword);
			this.groupAdminPassword.Controls.Add(this.label2);
			this.groupAdminPassword.Controls.Add(this.txtNewPassword);
			this.groupAdminPassword.Controls.Add(this.txtConfirmPassword);
			this.groupAdminPassword.Location = new System.Drawing.Point(3, 3);
			this.groupAdminPassword.Name = "groupAdminPassword";
			this.groupAdminPassword.Size = new System.Drawing.Size(285, 104);
			this.groupAdminPassword.TabIndex = 7;
			this.groupAdminPassword.Text = "Change Password";
			// 
			// txtConfirmPassword
			// 
			this.txtConfirmPassword.Location = new System.Drawing.Point(169, 75);
			this.txtConfirmPassword.Name = "txtConfirmPassword";
			this.txtConfirmPassword.PasswordChar = '*';
			this.txtConfirmPassword.Size = new System.Drawing.Size(100, 20);
			this.txtConfirmPassword.TabIndex = 3;
			// 
			// txtNewPassword
			// 
			this.txtNewPassword.Location = new System.Drawing.Point(169, 49);
			this.txtNewPassword.Name = "txtNewPassword";
			this.txtNewPassword.PasswordChar = '*';
			this.txtNewPassword.Size = new System.Drawing.Size(100, 20);
			this.txtNewPassword.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(65, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 17);
			this.label2.TabIndex = 3;
			this.label2.Text = "New Password";
			// 
			// txtOldPassword
			// 
			this.txtOldPassword.Enabled = false;
			this.txtOldPassword.Location = new System.Drawing.Point(169, 23);
			this.txtOldPassword.Name = "txtOldPassword";
			this.txtOldPassword.PasswordChar = '*';
			this.txtOldPassword.Size = new System.Drawing.Size(100, 20);
			this.txtOldPassword.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(65, 78);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 17);
			this.label3.TabIndex = 4;
			this.label3.Text = "Confirm Password";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(65, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "Old Password";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(9, 31);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 52);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// ctrlAdminPassword
			// 
			this.Controls.Add(this.groupAdminPassword);
			this.Name = "ctrlAdminPassword";
			this.Size = new System.Drawing.Size(291, 110);
			this.Load += new System.EventHandler(this.ctrlAdminPassword_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupAdminPassword)).EndInit();
			this.groupAdminPassword.ResumeLayout(false);
			this.groupAdminPassword.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}

        #endregion
    }
}
