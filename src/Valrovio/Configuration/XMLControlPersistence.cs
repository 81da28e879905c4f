using System;
using System.Windows.Forms;
using System.Collections;

namespace Valrovio.Configuration
{
	/// <summary>
	/// Makes controls persistent. Works for TextBox, ComboBox, NumericUpDown and RadioButton controls.
	/// </summary>
	public class XMLControlPersistence
	{
		// Start control
		private Control m_ctrlStartFrom;
		private XMLAppSettings m_appsettings;
		private Hashtable m_hashPersistControls;

		/// <summary>
		/// Creates the persistence for the controls below the start control
		/// </summary>
		public XMLControlPersistence(Control ctrlStartFrom, string strConfigPath, string strConfigFileName)
		{

			m_ctrlStartFrom = ctrlStartFrom;
			
			// Set persistent control hashtable
			m_hashPersistControls = new Hashtable();

			// Set AppSettings
			m_appsettings = new XMLAppSettings(strConfigPath,strConfigFileName);

		}


		/// <summary>
		/// Add a persistent control
		/// </summary>
		/// <param name="strPersistControlName">The control name to be saved to config</param>
		public void addPersistControl(string strPersistControlName)
		{
			m_hashPersistControls.Add(strPersistControlName, strPersistControlName);
		}


		/// <summary>
		/// Add a persistent control
		/// </summary>
		/// <param name="strPersistControlName">The control name to be saved to config</param>
		/// <param name="strConfigurationAlias">The alias name to be saved to config</param>
		public void addPersistControl(string strPersistControlName, string strConfigurationAlias)
		{
			m_hashPersistControls.Add(strPersistControlName, strConfigurationAlias);
		}


		/// <summary>
		/// Use this method to restore the configurations set from the file
		/// </summary>
		public void getConfiguration() 
		{
			getcontrol(m_ctrlStartFrom);
		}


		/// <summary>
		/// Use this method to save the current configurations to the file
		/// </summary>
		public void saveConfiguration() 
		{
			savecontrol(m_ctrlStartFrom);
		}



		/// <summary>
		/// Recursively gets settings from the config file and sets contorls 
		/// </summary>
		/// <param name="parent">The parent control</param>
		private void getcontrol(Control parent) 
		{
			for (int i=0;i<parent.Controls.Count;i++)
			{
				Control curControl = parent.Controls[i];

				string strControlName = curControl.Name;
				string strControlType = curControl.GetType().ToString();
				
				// Get control value from configurations
				string strControlValue = m_appsettings.GetSetting((string) m_hashPersistControls[strControlName] ?? strControlName, null);

				switch (strControlType) 
				{
					
					case "System.Windows.Forms.TextBox":
						if (m_hashPersistControls.ContainsKey(strControlName) && (strControlValue != null))
							curControl.Text = strControlValue;
						else
							continue;

						break;
					
					case "System.Windows.Forms.ComboBox":
						if (m_hashPersistControls.ContainsKey(strControlName) && (strControlValue != null))
							((ComboBox) curControl).Text = strControlValue;
						else
							continue;

						break;

					case "System.Windows.Forms.NumericUpDown":
						if (m_hashPersistControls.ContainsKey(strControlName) && (strControlValue != null))
							((NumericUpDown) curControl).Value = System.Decimal.Parse(strControlValue);
						else
							continue;

						break;


					case "System.Windows.Forms.RadioButton":
						if (m_hashPersistControls.ContainsKey(strControlName) && (strControlValue != null))
							((RadioButton) curControl).Checked = System.Boolean.Parse(strControlValue);
						else
							continue;

						break;

				} 

				getcontrol(curControl);

			}
		}

		
		/// <summary>
		/// Recursively saves the settings based on what it sees in the controls
		/// </summary>
		/// <param name="parent">The parent control</param>
		private void savecontrol(Control parent) 
		{
			for (int i=0;i<parent.Controls.Count;i++)
			{
				Control curControl = parent.Controls[i];

				string strControlName = curControl.Name;
				string strControlType = curControl.GetType().ToString();
				
				string strControlValue = null;

				switch (strControlType) 
				{
					
					case "System.Windows.Forms.TextBox":
						if (! m_hashPersistControls.ContainsKey(strControlName))
							continue;

						strControlValue = curControl.Text;
						m_appsettings.SaveSetting((string) m_hashPersistControls[strControlName], strControlValue);

						break;
					
					case "System.Windows.Forms.ComboBox":
						if (! m_hashPersistControls.ContainsKey(strControlName))
							continue;

						strControlValue = curControl.Text;
						m_appsettings.SaveSetting((string) m_hashPersistControls[strControlName], strControlValue);

						break;

					case "System.Windows.Forms.NumericUpDown":
						if (! m_hashPersistControls.ContainsKey(strControlName))
							continue;

						strControlValue = ((NumericUpDown) curControl).Value.ToString();
						m_appsettings.SaveSetting((string) m_hashPersistControls[strControlName], strControlValue);

						break;


					case "System.Windows.Forms.RadioButton":
						if (! m_hashPersistControls.ContainsKey(strControlName))
							continue;

						strControlValue = ((RadioButton) curControl).Checked.ToString();
						m_appsettings.SaveSetting((string) m_hashPersistControls[strControlName], strControlValue);
					
						break;

				} 

				savecontrol(curControl);

			}
		}
	}



    public partial class DBControlPersistence
	{
		// Start control
		private Control m_ctrlStartFrom;
        private DBAppSettings m_appsettings;
		private Hashtable m_hashPersistControls;

		/// <summary>
		/// Creates the persistence for the controls below the start control
		/// </summary>
		public DBControlPersistence(Control ctrlStartFrom, string strServer, string strDatabase, string strUsername, string strPassword)
		{

			m_ctrlStartFrom = ctrlStartFrom;
			
			// Set persistent control hashtable
			m_hashPersistControls = new Hashtable();

			// Set AppSettings
			m_appsettings = new DBAppSettings(strServer, strDatabase, strUsername, strPassword);

		}

		public DBControlPersistence(Control ctrlStartFrom, string strServer, string strInstance, string strDatabase, string strUsername, string strPassword)
		{

			m_ctrlStartFrom = ctrlStartFrom;
			
			// Set persistent control hashtable
			m_hashPersistControls = new Hashtable();

			// Set AppSettings
			m_appsettings = new DBAppSettings(strServer, strInstance, strDatabase, strUsername, strPassword);

		}

		public DBControlPersistence(Control ctrlStartFrom, string ConnectionString)
		{
			
			m_ctrlStartFrom = ctrlStartFrom;
			
			// Set persistent control hashtable
			m_hashPersistControls = new Hashtable();

			// Set AppSettings
			m_appsettings = new DBAppSettings(ConnectionString);
		}

		/// <summary>
		/// Add a persistent control
		/// </summary>
		/// <param name="strPersistControlName">The control name to be saved to config</param>
		public void addPersistControl(string strPersistControlName)
		{
			m_hashPersistControls.Add(strPersistControlName, strPersistControlName);
		}


		/// <summary>
		/// Add a persistent control
		/// </summary>
		/// <param name="strPersistControlName">The control name to be saved to config</param>
		/// <param name="strConfigurationAlias">The alias name to be saved to config</param>
		public void addPersistControl(string strPersistControlName, string strConfigurationAlias)
		{
			m_hashPersistControls.Add(strPersistControlName, strConfigurationAlias);
		}


		/// <summary>
		/// Use this method to restore the configurations set from the database
		/// </summary>
		public void getConfiguration() 
		{
			getcontrol(m_ctrlStartFrom);
		}


		/// <summary>
		/// Use this method to save the current configurations to the database
		/// </summary>
		public void saveConfiguration() 
		{
			savecontrol(m_ctrlStartFrom);
		}
	}
	
}
