/*
 * Writes a DataTable to a delimited text file, creating or overwriting the file at FilePath. The
 * first line holds column captions, then one line per row, each ending in CRLF. One overload
 * exports every column and can wrap values in a qualifier. The other exports only the named
 * columns, in the order given, without qualifiers.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.IO;


namespace Valrovio.Database.Utilities
{
	public class DBExport
	{
		public DBExport()
		{}


		public static void ExportDataTableToFile(DataTable DataTable, string FilePath, string DelimiterCharacter, string QualifierCharacter)
		{
			StreamWriter sw = File.CreateText(FilePath);
			
			foreach (DataColumn dc in DataTable.Columns)
			{
				sw.Write(dc.Caption);
				// A delimiter follows every column except the last, so three columns produce two
				// delimiters per line.
				if(DataTable.Columns.IndexOf(dc) < DataTable.Columns.Count-1)
					sw.Write(DelimiterCharacter);
			}
			sw.Write("\r\n");

			foreach(DataRow dr in DataTable.Rows) 
			{
				foreach(DataColumn dc in dr.Table.Columns) 
				{
					// Each value is wrapped in the qualifier, and any qualifier inside the value
					// is doubled. With qualifier " the value a"b is written as "a""b". An empty
					// qualifier writes the raw text.
					sw.Write(QualifierCharacter + (String.IsNullOrEmpty(QualifierCharacter) ? dr[dc].ToString() : dr[dc].ToString().Replace(QualifierCharacter, QualifierCharacter + QualifierCharacter)) + QualifierCharacter);
					if(DataTable.Columns.IndexOf(dc) < DataTable.Columns.Count-1)
					{
						sw.Write(DelimiterCharacter);
					}
				}
				sw.Write("\r\n");
			}
			sw.Close();
		}

		/// <summary>
		/// Columns fixes both which columns are written and their order. Each name must exist in
		/// the table.
		/// </summary>
		public static void ExportDataTableToFile(DataTable DataTable, string FilePath, string DelimiterCharacter, string[] Columns)
		{
			StreamWriter sw = File.CreateText(FilePath);
			
			int i=0;
			foreach (String s in Columns)
			{
				sw.Write(DataTable.Columns[s].Caption);
				if(i < Columns.Length-1)
				{
					sw.Write(DelimiterCharacter);
				}
				i++;
			}
			sw.Write("\r\n");

			foreach(DataRow dr in DataTable.Rows) 
			{
				i=0;
				foreach(String s in Columns) 
				{
					// The value is written through its ToString, so a DBNull field comes out
					// empty.
					sw.Write(dr[s]);
					if(i < Columns.Length-1)
					{
						sw.Write(DelimiterCharacter);
					}
					i++;
				}
				sw.Write("\r\n");
			}
			sw.Close();
		}
	}
}
