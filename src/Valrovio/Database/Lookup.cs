/*
 * Runs single-value and count lookups against SQL Server by building SELECT text from
 * caller-supplied column, table and filter fragments. Instance methods share one connection held
 * by the object and open and close it around each call. Static overloads open their own connection
 * from a connection string instead. A lookup reads only the first returned row. Filter is pasted
 * after WHERE, so it must be a non-empty condition such as "Active = 1".
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace Valrovio.Database
{
    public class Lookup
    {
        /// <summary>
        /// Created in the constructor and reused by every instance lookup. Each call opens it and
        /// closes it again in its finally block, so it is closed between calls.
        /// </summary>
        private SqlConnection m_Conn;
        #region "Connection"

        #region "Constructor"
        
        public Lookup(string Connection)
        {
            m_Conn = new SqlConnection(Connection);
        }

        #endregion

        #region "Destructor"

        /// <summary>
        /// When the object is collected, closes the shared connection in case a call left it open.
        /// </summary>
        ~Lookup()
        {
            m_Conn.Close();
        }

        #endregion

        /// <summary>
        /// Builds "SELECT COUNT(*) as cnt FROM Orders where Status = 2" from Table "Orders" and
        /// Filter "Status = 2", then returns that count. COUNT(*) yields an int, which the cast at
        /// the read relies on.
        /// </summary>
        public static int DCount(string Table, string Filter, string Connection)
        {
            SqlDataReader rdr;
            SqlConnection Conn = new SqlConnection(Connection);
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) as cnt FROM " + Table + " where " + Filter, Conn);
            try
            {
                Conn.Open();
                rdr = cmd.ExecuteReader();

                if (rdr.Read())
                {
                    int Ret = (int)rdr["cnt"];
                    rdr.Close();
                    return Ret;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Conn.Close();
            }

            // Reached only if the query returned no row; the caller then gets zero.
            return 0;
        }

        /// <summary>
        /// Same count as the static overload, but runs on the shared connection, which the finally
        /// block closes.
        /// </summary>
        public int DCount(string Table, string Filter)
        {
            SqlDataReader rdr;
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) as cnt FROM " + Table + " where " + Filter, m_Conn);
            try
            {
                m_Conn.Open();
                rdr = cmd.ExecuteReader();

                if (rdr.Read())
                {
                    int Ret = (int)rdr["cnt"];
                    rdr.Close();
                    return Ret;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                m_Conn.Close();
            }

            return 0;
        }

        /// <summary>
        /// Returns the value of Column from the first matching row. If that value is NULL, or no
        /// row matches, it returns defaultvalue.
        /// </summary>
        public object DLookup(string Column, string Table, string Filter, object defaultvalue)
        {
            SqlDataReader rdr;
            SqlCommand cmd = new SqlCommand("SELECT " + Column + " FROM " + Table + " where " + Filter, m_Conn);
            try
            {
                m_Conn.Open();
                rdr = cmd.ExecuteReader();

                if (rdr.Read())
                {
                    // Reads the result by name, so Column must be a plain column name that matches
                    // the result column, not an expression.
                    object Ret = rdr[Column];
                    if (Ret == System.DBNull.Value)
                        Ret = defaultvalue;
                    rdr.Close();
                    return Ret;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                m_Conn.Close();
            }

            return defaultvalue;
        }

        /// <summary>
        /// Unlike the instance overload, reads the first result column by position. Column can
        /// therefore be an expression, for example "MAX(Price)", with no alias.
        /// </summary>
        public static object DLookup(string Column, string Table, string Filter, string Connection, object defaultvalue)
        {
            SqlDataReader rdr;
            SqlConnection Conn = new SqlConnection(Connection);
            SqlCommand cmd = new SqlCommand("SELECT " + Column + " FROM " + Table + " where " + Filter, Conn);
            try
            {
                Conn.Open();
                rdr = cmd.ExecuteReader();

                if (rdr.Read())
                {
                    // Example: with Column "Name", Filter "Id = 5" and default "?", a NULL Name
                    // returns "?", and so does a missing row.
                    object Ret = rdr[0];
                    if (Ret == System.DBNull.Value)
                        Ret = defaultvalue;
                    rdr.Close();
                    Conn.Close();
                    return Ret;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Conn.Close();
            }
            return defaultvalue;
        }

        /// <summary>
        /// Returns every matching row in a DataTable named after Table. SqlDataAdapter opens and
        /// closes its own connection from the string, and the adapter is disposed after Fill.
        /// </summary>
        public static DataTable DLookupDataTable(string Columns, string Table, string Filter, string Connection)
        {
            DataTable dt = new DataTable(Table);
            using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT " + Columns + " FROM " + Table + " where " + Filter, Connection))
                adapter.Fill(dt);
            return dt;
        }

        #endregion
     }
}
