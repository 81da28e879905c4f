/*
 * Runs administrative commands against a SQL Server instance on behalf of one connection string
 * held by the object. It can list and kill sessions attached to a database, count those sessions,
 * switch a database offline or online, and check whether a database exists. Each method opens its
 * own connection, sends its statement, and closes the connection in a finally block. Errors reach
 * the caller. The database name is always bound as a parameter. A null name is passed as DB NULL,
 * which matches no rows in the sysprocesses and sysdatabases queries.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

namespace Valrovio.Database.Utilities
{
    public class DBMaintenance
    {
        /// <summary>
        /// Connection string set once by the constructor and used for every connection this class
        /// opens.
        /// </summary>
        string m_strConnection;
        public DBMaintenance(string strConnection)
        {
            m_strConnection = strConnection;
        }

        // Kill Connected Process
        public void KillProcesses(string strDatabasename)
        {
            SqlConnection con = new SqlConnection();
            SqlCommand cmdKill = new SqlCommand();
            SqlCommand cmdProcess = new SqlCommand();
            ArrayList al = new ArrayList();

            try
            {
                con.ConnectionString = m_strConnection;
                con.Open();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            try
            {
                cmdProcess.Connection = con;
                cmdProcess.CommandText = "select spid from sysprocesses where db_name(dbid) = @dbname";
                // Matches sessions by converting each session's dbid to a name with db_name, so
                // strDatabasename is compared by name.
                cmdProcess.Parameters.AddWithValue("@dbname", (object)strDatabasename ?? DBNull.Value);
                SqlDataReader rdr = cmdProcess.ExecuteReader();

                // The spids are buffered in the list and the reader is closed before any KILL
                // runs. One connection cannot run another command while a reader is still open on
                // it.
                while (rdr.Read())
                {
                    al.Add(rdr["spid"]);
                }

                rdr.Close();

                for (int i = 0; i < al.Count; i++)
                {
                    cmdKill.Connection = con;
                    cmdKill.CommandType = System.Data.CommandType.Text;
                    // KILL takes a literal session id, so each buffered spid value is appended to
                    // the command text.
                    cmdKill.CommandText = "Kill " + al[i];
                    cmdKill.ExecuteNonQuery();
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns how many sessions in sysprocesses are attached to the named database, for
        /// example zero when none are.
        /// </summary>
        public int GetConnectedProcessCount(string strDatabasename)
        {
            SqlConnection con = new SqlConnection();
            SqlCommand cmdProcess = new SqlCommand();
            ArrayList al = new ArrayList();

            try
            {
                con.ConnectionString = m_strConnection;
                con.Open();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            try
            {
                cmdProcess.Connection = con;
                cmdProcess.CommandText = "select count(spid) as cntConnectedProcesses from sysprocesses where db_name(dbid) = @dbname";
                cmdProcess.Parameters.AddWithValue("@dbname", (object)strDatabasename ?? DBNull.Value);
                SqlDataReader rdr = cmdProcess.ExecuteReader();

                if (rdr.Read())
                {
                    // count() always yields one int row, so in practice this returns the count.
                    // The connection is still closed by the finally block.
                    return (int)rdr["cntConnectedProcesses"];
                }

                rdr.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
            }
            // Reached only if the count query produced no row.
            return 0;
        }

        /// <summary>
        /// Takes the named database offline through sp_dboption's 'offline' option set to TRUE.
        /// PutOnline reverses this.
        /// </summary>
        public void TakeOffline(string strDatabasename)
        {
            SqlConnection con = new SqlConnection();
            SqlCommand cmd = new SqlCommand();

            try
            {
                con.ConnectionString = m_strConnection;
                con.Open();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            try
            {
                cmd.Connection = con;
                cmd.CommandText = "EXEC sp_dboption @dbname, 'offline', 'TRUE'";
                cmd.Parameters.AddWithValue("@dbname", (object)strDatabasename ?? DBNull.Value);
                cmd.ExecuteNonQuery();
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Sets the same 'offline' option back to FALSE, bringing the named database online again.
        /// </summary>
        public void PutOnline(string strDatabasename)
        {
            SqlConnection con = new SqlConnection();
            SqlCommand cmd = new SqlCommand();

            try
            {
                con.ConnectionString = m_strConnection;
                con.Open();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            try
            {
                cmd.Connection = con;
                cmd.CommandText = "EXEC sp_dboption @dbname, 'offline', 'FALSE'";
                cmd.Parameters.AddWithValue("@dbname", (object)strDatabasename ?? DBNull.Value);
                cmd.ExecuteNonQuery();
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Reports whether sysdatabases has a row whose name equals strDatabasename. It returns
        /// true on the first match and false otherwise.
        /// </summary>
        public bool DatabaseExists(string strDatabasename)
        {
            SqlConnection con = new SqlConnection();

            // Try to open the connection.
            try
            {
                con.ConnectionString = m_strConnection;
                con.Open();
            }
            catch
            {
                // Any open failure is replaced by a new Exception whose message marks the connect
                // step.
                throw new Exception("Failed to open connection to server. (Database Exists)");
            }

            try
            {
                SqlCommand cmd = new SqlCommand("Select name from sysdatabases where name = @dbname", con);
                cmd.Parameters.AddWithValue("@dbname", (object)strDatabasename ?? DBNull.Value);
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    return true;
                }
            }
            catch
            {
                // A query failure gets a separate message, so callers can tell a failed query from
                // a failed connection.
                throw new Exception("Failed to access server. (Database Exists)");
            }
            finally
            {
                con.Close();
            }

            return false;
        }
    }
}
