using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Valrovio.Configuration
{
	/// <summary>
	/// Use this class to gets settings from a *.config xml file
	/// or store settings to the same file format
	/// </summary>
	public class XMLAppSettings
	{
		private string m_strPath;
		private string m_strFilename;
		private string m_strConfigPath;

		/// <summary>
		/// Constructor for the XMLAppSettings class
		/// </summary>
		/// <param name="strPath">Path of the confituration file</param>
		/// <param name="strFilename">Name of the confituration file</param>
		public XMLAppSettings(string strPath, string strFilename) 
		{
			m_strPath = strPath;
			m_strFilename = strFilename;

			// Check if the file exists. If not, create
			InitializeConfigFile();
		}

		/// <summary>
		/// Creates an empty XML file with configuration and appSettings tag
		/// </summary>
		private void InitializeConfigFile() 
		{
			// Build the app settings storing path
			StringBuilder appPath = new StringBuilder();
			appPath.Append(m_strPath);

			// Check if directory of the config file exists. If not, create
			if(!Directory.Exists(appPath.ToString())) 
			{
				Directory.CreateDirectory(appPath.ToString());
			}

			// Add the configuration filename to the path
			appPath.Append(@"\");
			appPath.Append(m_strFilename);

			// Set the object property
			m_strConfigPath = appPath.ToString();

			// Check if the config file does not exists
			if(!File.Exists(m_strConfigPath)) 
			{

				// Create the configuration xml file
				StreamWriter sw = new StreamWriter(File.Open(m_strConfigPath, System.IO.FileMode.Create));

				// Add <xml> tag
				sw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");

				// Add <configuration> tag
				sw.WriteLine("<configuration>");

				// Add <appSettings> tag
				sw.WriteLine("  <appSettings>");
				sw.WriteLine("  </appSettings>");

				// Close <configuration> tag
				sw.WriteLine("</configuration>");

				sw.Close();

			} // End checking config file 

		} // End of InitializeConfigFile()


		/// <summary>
		/// Gets the path of the config file
		/// </summary>
		/// <returns>Path and name of the config file</returns>
		public string GetConfigFileLocation() 
		{
			return m_strConfigPath;
		}


		/// <summary>
		/// Gets a value from the config file based on key.
		/// </summary>
		/// <param name="key">Key of a value in the config file.</param>
		/// <param name="strDefault">Default value returned when the key does not exist.</param>
		/// <returns>A string based on key.</returns>
		public string GetSetting(string strKey, string strDefault)
		{
			
			// Load the config file
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;

			try 
			{
				doc.Load(m_strConfigPath);
			}
			catch (XmlException ex)
			{
				throw ex;				
			}
				
			// Find the node of appsettings
			XmlNode node;
			try 
			{
				node = doc.DocumentElement.SelectSingleNode("/configuration/appSettings/add[@key=\"" + strKey + "\"]");
			}
			catch 
			{
				node = null;
			}

			// Chek if node found
			if(node!=null) 
			{
				return node.Attributes.GetNamedItem("value").Value;
			}
			else 
			{
				return strDefault;  // Key not found, return the default value
			}

		}// end of GetSetting


		/// <summary>
		/// Sets a value in the config file based on key.
		/// </summary>
		/// <param name="key">Key of the value to set.</param>
		/// <param name="val">Value to use for the key.</param>
        public void SaveSetting(string key, string val) 
		{
			//Load the XML document
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(m_strConfigPath);
			XmlElement node = (XmlElement) doc.DocumentElement.SelectSingleNode("/configuration/appSettings/add[@key=\"" + key + "\"]");

			//key exists?  update the value
			if(node!=null) 
			{
				node.Attributes.GetNamedItem("value").Value = val;
			}

            //no, create the <add> node with the key and value
			else 
			{

				//Create Element and Attributes
				node = doc.CreateElement("add");
				node.SetAttribute("key", key);
				node.SetAttribute("value", val);

				//Add the new element into DOM
				XmlNode parentnode = doc.DocumentElement.SelectSingleNode("/configuration/appSettings");

				// Check if the <appSettings> node exists
				if(parentnode != null)
					parentnode.AppendChild(node);

				// No, create the node
				else 
				{
                    try 
					{

						// Add the <appSettings> node and append the <add> node into it
						parentnode = doc.DocumentElement.SelectSingleNode("/configuration");
						parentnode.AppendChild(doc.CreateElement("appSettings"));
						parentnode = doc.DocumentElement.SelectSingleNode("/configuration/appSettings");
						parentnode.AppendChild(node);

                    }
					catch (Exception ex) 
					{
						throw new Exception("Could not set value", ex);
                    }

                } // End of else (Create node)

            } // End of else (create node)

			doc.Save(m_strConfigPath);

        } // End of SaveSetting()


		/// <summary>
		/// Deletes a value from the config file based on key.
		/// </summary>
		/// <param name="key">Key of a value in the config file.</param>
		public void DeleteSetting(string key) 
		{
			//Load the XML document
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(m_strConfigPath);
			XmlElement node = (XmlElement) doc.DocumentElement.SelectSingleNode("/configuration/appSettings/add[@key=\"" + key + "\"]");
			
			if(node!=null) 
			{
				XmlNode parentNode = doc.DocumentElement.SelectSingleNode("/configuration/appSettings");
				// Remove the node
				if(parentNode!=null)
					parentNode.RemoveChild(node);
			}

			doc.Save(m_strConfigPath);
		}

	}// End of Class Settings
}
