/*
 * Walks a control tree depth-first, matching controls whose Name is a key in
 * m_hashPersistControls. getcontrol loads stored settings into them, and savecontrol writes their
 * current values back. Four WinForms types are handled: TextBox, ComboBox, NumericUpDown and
 * RadioButton. The Text, Value or Checked value passes through m_appsettings as a string.
 */
using System;
using System.Windows.Forms;

namespace Valrovio.Configuration
{
	public partial class DBControlPersistence
	{
		/// <summary>
		/// Recursively gets settings from the database and sets contorls 
		/// </summary>
		/// <param name="parent">The parent control</param>
		private void getcontrol(Control parent) 
		{
			// Children of every visited control are searched too. The continue statements below
			// skip that recursion for the control concerned.
			for (int i=0;i<parent.Controls.Count;i++)
			{
				Control curControl = parent.Controls[i];

				string strControlName = curControl.Name;
				// The type is compared by its full name, so a subclass of a handled type does not
				// match.
				string strControlType = curControl.GetType().ToString();
				
				// Get control value from configurations
				string strControlValue = m_appsettings.GetSetting((string) m_hashPersistControls[strControlName] ?? strControlName, null);

				// Controls of other types fall through to the recursive call.
				switch (strControlType) 
				{
					
					case "System.Windows.Forms.TextBox":
						// A null value means nothing is stored, so the control keeps its value. An
						// unmapped or unstored control is skipped together with its children.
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
						// A non-numeric stored value throws FormatException. A value outside
						// Minimum..Maximum throws ArgumentOutOfRangeException. Neither exception
						// is caught here.
						if (m_hashPersistControls.ContainsKey(strControlName) && (strControlValue != null))
							((NumericUpDown) curControl).Value = System.Decimal.Parse(strControlValue);
						else
							continue;

						break;


					case "System.Windows.Forms.RadioButton":
						// Parses the "True" or "False" text that savecontrol writes.
						if (m_hashPersistControls.ContainsKey(strControlName) && (strControlValue != null))
							((RadioButton) curControl).Checked = System.Boolean.Parse(strControlValue);
						else
							continue;

						break;

				} 

				// Reaches controls inside panels and group boxes.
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
						// An unmapped control is skipped together with its children.
						if (! m_hashPersistControls.ContainsKey(strControlName))
							continue;

						strControlValue = curControl.Text;
						// The mapped key is used directly. Unlike getcontrol, there is no fallback
						// to the control name.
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

						// Formatted with the current culture, which Decimal.Parse in getcontrol
						// also uses.
						strControlValue = ((NumericUpDown) curControl).Value.ToString();
						m_appsettings.SaveSetting((string) m_hashPersistControls[strControlName], strControlValue);

						break;


					case "System.Windows.Forms.RadioButton":
						if (! m_hashPersistControls.ContainsKey(strControlName))
							continue;

						// Gives "True" or "False", which Boolean.Parse accepts.
						strControlValue = ((RadioButton) curControl).Checked.ToString();
						m_appsettings.SaveSetting((string) m_hashPersistControls[strControlName], strControlValue);
					
						break;

				} 

				savecontrol(curControl);

			}
		}
	}
}
