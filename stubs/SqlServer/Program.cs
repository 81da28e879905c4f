// Stands in for Microsoft SQL Server: a TDS 7.x listener on 127.0.0.1 that serves Mono's
// System.Data.SqlClient from a PostgreSQL server through Npgsql.
//   mono SqlServer.exe <tdsPort> "<npgsql base connection string>"
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Npgsql;

namespace SqlServer
{
    /// <summary>The listener and what all connections share.</summary>
    static class Program
    {
        /// <summary>
        /// The offline flag is kept only in this in-memory set, keyed by database name without
        /// regard to case, so it is lost when the process exits; SQL Server instead keeps a
        /// database offline across restarts.
        /// </summary>
        static readonly HashSet<string> s_offline = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The Npgsql connection string without a database.</summary>
        public static string BaseConnectionString;

        /// <summary>Set PUNCHIN_SQL_TRACE=1 to log packets and statements on stderr.</summary>
        public static readonly bool Trace = Environment.GetEnvironmentVariable("PUNCHIN_SQL_TRACE") == "1";

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: SqlServer.exe <tdsPort> \"<npgsql connection string>\"");
                return 2;
            }
            BaseConnectionString = args[1];
            // The listener binds only to the loopback address, so clients on other machines cannot
            // connect, whereas SQL Server accepts TCP connections on the addresses it is
            // configured for.
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
            int id = 50;
            while (true)
            {
                Socket client = listener.AcceptSocket();
                client.NoDelay = true;
                TdsSession session = new TdsSession(client, Interlocked.Increment(ref id));
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }

        public static void Log(string text)
        {
            if (Trace) lock (s_offline) Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + text);
        }

        /// <summary>The PostgreSQL database that a SQL Server database name stands for.</summary>
        public static string PgDatabase(string name)
        {
            return string.IsNullOrEmpty(name) || name.Equals("master", StringComparison.OrdinalIgnoreCase) ? "postgres" : name;
        }

        public static NpgsqlConnection Open(string database)
        {
            NpgsqlConnectionStringBuilder b = new NpgsqlConnectionStringBuilder(BaseConnectionString);
            b.Database = PgDatabase(database);
            b.Pooling = false;
            b.CommandTimeout = 0;
            NpgsqlConnection conn = new NpgsqlConnection(b.ConnectionString);
            conn.Open();
            return conn;
        }

        #region Offline flag (sp_dboption / ALTER DATABASE ... SET OFFLINE)
        public static bool IsOffline(string database)
        {
            lock (s_offline) return s_offline.Contains(database ?? "");
        }

        public static void SetOffline(string database, bool offline)
        {
            lock (s_offline)
            {
                if (offline) s_offline.Add(database);
                else s_offline.Remove(database);
            }
        }
        #endregion

        #region pg_dump / pg_restore
        /// <summary>Runs a PostgreSQL client tool against the server; throws with its message on failure.</summary>
        public static void RunTool(string tool, string args)
        {
            NpgsqlConnectionStringBuilder b = new NpgsqlConnectionStringBuilder(BaseConnectionString);
            string bin = Directory.Exists("/usr/lib/postgresql")
                ? Directory.GetDirectories("/usr/lib/postgresql").Select(d => Path.Combine(d, "bin", tool)).Where(File.Exists)
                    .OrderBy(p => new Version(Path.GetFileName(Path.GetDirectoryName(Path.GetDirectoryName(p))) + ".0")).LastOrDefault()
                : null;
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(bin ?? tool,
                "-h " + Quote(b.Host) + " -p " + b.Port + " -U " + Quote(b.Username ?? "postgres") + " " + args);
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            psi.RedirectStandardOutput = true;
            if (!string.IsNullOrEmpty(b.Password)) psi.EnvironmentVariables["PGPASSWORD"] = b.Password;
            Log("run " + psi.FileName + " " + psi.Arguments);
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi))
            {
                System.Threading.Tasks.Task<string> output = p.StandardOutput.ReadToEndAsync();
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                output.Wait();
                if (p.ExitCode != 0) throw new Exception(error.Trim().Length > 0 ? error.Trim() : tool + " failed with exit code " + p.ExitCode);
            }
        }

        public static string Quote(string arg)
        {
            return "\"" + (arg ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
        #endregion
    }
}
