/*
 * Gives all test classes one database and a few helpers: a connection string built from an
 * environment port, one-shot connections for statements and scalar queries, and ClearData.
 * Parallel runs are disabled because the classes share these tables, and one test's clearing would
 * remove another's rows.
 */
using System;
using System.Data.SqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PunchIn.Tests
{
    /// <summary>
    /// The services scripts/services.sh starts for the tests.
    /// </summary>
    public static class TestEnv
    {
        public static string Port(string name, string fallback)
        {
            // An unset variable yields the fallback; an empty string set in the environment is
            // returned as it is.
            return Environment.GetEnvironmentVariable(name) ?? fallback;
        }

        /// <summary>The program's database, through the SQL Server stand-in.</summary>
        public static string ConnectionString
        {
            // Pooling=false makes every Open create its own connection, which Dispose closes.
            get { return "Data Source=127.0.0.1," + Port("PUNCHIN_SQL_PORT", "51433") + ";Initial Catalog=punchin;User ID=sa;Password=punchin;Pooling=false"; }
        }

        public static int Execute(string sql)
        {
            // Each call opens and disposes its own connection, so nothing stays open between
            // statements, even when one fails.
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                // ExecuteScalar gives the first column of the first row, or null when the query
                // returns no rows.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Empties the program's tables.</summary>
        public static void ClearData()
        {
            // Tables that refer to others are emptied first: timesheet rows name an employee, and
            // employee rows name a type and a department.
            Execute("DELETE FROM timesheet; DELETE FROM employee; DELETE FROM employeetype; DELETE FROM department; DELETE FROM configuration");
        }
    }
}
