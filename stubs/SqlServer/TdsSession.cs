// Stands in for one SQL Server client session: reads TDS requests (PRELOGIN, LOGIN7, SQL batch,
// RPC, transaction manager, attention) and answers them from PostgreSQL through Npgsql.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServer
{
    /// <summary>One TDS connection, with its own PostgreSQL connection.</summary>
    class TdsSession
    {
        #region Constants
        const byte TokColMetadata = 0x81, TokRow = 0xD1, TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF;
        const byte TokEnvChange = 0xE3, TokError = 0xAA, TokLoginAck = 0xAD, TokReturnStatus = 0x79, TokReturnValue = 0xAC;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5, CmdOther = 0xC6;
        const byte IntN = 0x26, BitN = 0x68, FltN = 0x6D, DecimalN = 0x6A, MoneyN = 0x6E, DateTimN = 0x6F, NVarChar = 0xE7, BigVarBin = 0xA5;
        static readonly byte[] s_collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime s_epoch1900 = new DateTime(1900, 1, 1);
        static readonly Dictionary<string, string> s_identityColumns = new Dictionary<string, string>();
        #endregion

        #region Fields
        readonly Socket m_socket;
        readonly NetworkStream m_stream;
        readonly int m_spid;
        readonly MemoryStream m_out = new MemoryStream();
        int m_packetSize = 4096;
        byte m_packetId;
        int m_lastDone = -1;
        NpgsqlConnection m_pg;
        string m_database;
        bool m_fmtOnly, m_inTran, m_error;
        long m_tranId;
        object m_identity;
        string m_lastSql;
        #endregion

        /// <summary>A request parameter, as Npgsql gets it.</summary>
        class Param
        {
            public string Name;
            public NpgsqlDbType? Type;
            public object Value;
            public bool Output;
        }

        /// <summary>A result column in its SQL Server type.</summary>
        class Col
        {
            public string Name;
            public byte Type;
            public int Len;
            public byte Prec, Scale;
            public bool Plp;
        }

        public TdsSession(Socket socket, int spid)
        {
            m_socket = socket;
            m_stream = new NetworkStream(socket, true);
            m_spid = spid;
        }

        #region Request loop
        public void Run()
        {
            try
            {
                byte type, status;
                byte[] msg;
                while ((msg = ReadMessage(out type, out status)) != null)
                {
                    m_lastDone = -1;
                    m_error = false;
                    if ((status & 0x18) != 0) ResetConnection((status & 0x08) != 0);
                    switch (type)
                    {
                        case 0x12: PreLogin(); Flush(); continue;
                        case 0x10: if (!Login(msg)) { Flush(); return; } break;
                        case 0x01: Batch(msg); break;
                        case 0x03: Rpc(msg); break;
                        case 0x0E: TransactionManager(msg); break;
                        // Messages are read only after the previous request has finished, so an
                        // attention cancels nothing and is only acknowledged, whereas SQL Server
                        // stops the request that is running.
                        case 0x06: Done(TokDone, DoneAttn, 0, 0); break;
                        default: Error(50000, "TDS message type " + type + " is not supported."); Done(TokDone, DoneError, 0, 0); break;
                    }
                    if (m_lastDone < 0 || m_out.Length > m_lastDone + 12) Done(TokDone, 0, 0, 0);
                    ClearDoneMore();
                    Flush();
                }
            }
            catch (Exception ex)
            {
                if (!(ex is IOException || ex is SocketException || ex is ObjectDisposedException)) Console.Error.WriteLine(ex);
            }
            finally
            {
                try { m_stream.Close(); } catch { }
                if (m_pg != null) try { m_pg.Dispose(); } catch { }
            }
        }

        byte[] ReadMessage(out byte type, out byte status)
        {
            MemoryStream body = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            status = 0;
            bool first = true;
            while (true)
            {
                if (!ReadFull(header, 8)) return null;
                if (first) { type = header[0]; status = header[1]; first = false; }
                int len = (header[2] << 8) | header[3];
                byte[] data = new byte[Math.Max(0, len - 8)];
                if (!ReadFull(data, data.Length)) return null;
                body.Write(data, 0, data.Length);
                if (Program.Trace) Program.Log("#" + m_spid + " in  type " + header[0] + " " + BitConverter.ToString(data, 0, Math.Min(data.Length, 256)));
                if ((header[1] & 0x01) != 0) return body.ToArray();
            }
        }

        bool ReadFull(byte[] buf, int count)
        {
            int off = 0;
            while (off < count)
            {
                int n = m_stream.Read(buf, off, count - off);
                if (n <= 0) return false;
                off += n;
            }
            return true;
        }

        void Flush()
        {
            byte[] data = m_out.ToArray();
            m_out.SetLength(0);
            int max = m_packetSize - 8, off = 0;
            do
            {
                int n = Math.Min(max, data.Length - off);
                bool last = off + n >= data.Length;
                // The header carries m_spid, while @@SPID and KILL use the PostgreSQL backend pid,
                // so the two numbers differ. SQL Server puts the @@SPID value in the header.
                byte[] h = { 0x04, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), (byte)(m_spid >> 8), (byte)m_spid, ++m_packetId, 0 };
                m_stream.Write(h, 0, 8);
                m_stream.Write(data, off, n);
                off += n;
            } while (off < data.Length);
            m_stream.Flush();
            if (Program.Trace) Program.Log("#" + m_spid + " out " + BitConverter.ToString(data, 0, Math.Min(data.Length, 256)));
        }

        /// <summary>
        /// A reset clears only FMTONLY and, unless the transaction is to be kept, rolls back. SQL
        /// Server's connection reset also drops temporary tables and restores SET options, but
        /// temporary tables on the PostgreSQL connection stay here.
        /// </summary>
        void ResetConnection(bool rollback)
        {
            m_fmtOnly = false;
            if (rollback && m_inTran && m_pg != null)
            {
                try { PgExec("ROLLBACK"); } catch { }
                m_inTran = false;
            }
        }
        #endregion

        #region Login
        void PreLogin()
        {
            // VERSION, ENCRYPTION (NOT_SUP: LOGIN7 comes in clear), INSTOPT, THREADID, MARS.
            byte[][] opts = { new byte[] { 11, 0, 0x08, 0x34, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++)
            {
                W((byte)i); W((byte)(off >> 8)); W((byte)off); W(0); W((byte)opts[i].Length);
                off += opts[i].Length;
            }
            W(0xFF);
            foreach (byte[] o in opts) Wb(o);
        }

        bool Login(byte[] p)
        {
            uint tds = BitConverter.ToUInt32(p, 4);
            m_packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(p, 8)));
            // Only the user name and database are read from LOGIN7, and the password is never
            // checked. The PostgreSQL connection depends on the database name alone, unlike SQL
            // Server, which authenticates the login.
            string user = LoginString(p, 40);
            m_database = LoginString(p, 68);
            // A login without a database always lands in master, whereas SQL Server uses the
            // default database of the login.
            if (m_database.Length == 0) m_database = "master";
            Program.Log("#" + m_spid + " login " + user + " database " + m_database);
            if (Program.IsOffline(m_database))
            {
                Error(942, "Database '" + m_database + "' cannot be opened because it is offline.", 14);
                Done(TokDone, DoneError, 0, 0);
                return false;
            }
            try
            {
                m_pg = Program.Open(m_database);
            }
            catch (Exception ex)
            {
                PostgresException pe = ex as PostgresException;
                if (pe != null && pe.SqlState == "3D000")
                    Error(4060, "Cannot open database \"" + m_database + "\" requested by the login. The login failed.", 11);
                Error(18456, "Login failed for user '" + user + "'. " + ex.Message, 14);
                Done(TokDone, DoneError, 0, 0);
                return false;
            }
            EnvChange(1, m_database, "master");
            EnvChangeBytes(7, s_collation, new byte[0]);
            EnvChange(2, "us_english", "");
            // LOGINACK: interface, TDS version (as the client asked, high byte first), program name and version.
            string prog = "SQL Server stand-in";
            W(TokLoginAck); W16(1 + 4 + 1 + prog.Length * 2 + 4); W(1);
            W((byte)(tds >> 24)); W((byte)(tds >> 16)); W((byte)(tds >> 8)); W((byte)tds);
            BVarChar(prog);
            W(11); W(0); W(0x08); W(0x34);
            EnvChange(4, m_packetSize.ToString(), "4096");
            Done(TokDone, 0, 0, 0);
            return true;
        }

        static string LoginString(byte[] p, int at)
        {
            int ib = BitConverter.ToUInt16(p, at), cch = BitConverter.ToUInt16(p, at + 2);
            return cch == 0 || ib + cch * 2 > p.Length ? "" : Encoding.Unicode.GetString(p, ib, cch * 2);
        }
        #endregion

        #region Batch, RPC and transaction manager requests
        static int SkipHeaders(byte[] p)
        {
            return p.Length >= 4 ? BitConverter.ToInt32(p, 0) : 0;
        }

        void Batch(byte[] p)
        {
            int at = SkipHeaders(p);
            string sql = Encoding.Unicode.GetString(p, at, p.Length - at);
            Program.Log("#" + m_spid + " batch: " + sql);
            Execute(sql, new Dictionary<string, Param>(), false);
        }

        void Rpc(byte[] p)
        {
            Reader rd = new Reader(p, SkipHeaders(p));
            while (rd.Pos < p.Length)
            {
                int nameLen = rd.U16();
                string proc = nameLen == 0xFFFF ? ProcName(rd.U16()) : rd.Unicode(nameLen);
                rd.U16();
                List<Param> prms = new List<Param>();
                try
                {
                    while (rd.Pos < p.Length && p[rd.Pos] != 0x80 && p[rd.Pos] != 0xFF)
                    {
                        string name = rd.Unicode(rd.U8());
                        byte status = rd.U8();
                        Param prm = ReadParam(rd);
                        prm.Name = name.TrimStart('@').ToLowerInvariant();
                        prm.Output = (status & 1) != 0;
                        prms.Add(prm);
                    }
                }
                catch (Exception ex)
                {
                    Error(8016, ex.Message);
                    Done(TokDoneProc, DoneError, CmdOther, 0);
                    return;
                }
                Program.Log("#" + m_spid + " rpc " + proc + "(" + string.Join(", ", prms.ConvertAll(x => "@" + x.Name + "=" + x.Value)) + ")");
                m_error = false;
                List<KeyValuePair<Param, object>> outputs = new List<KeyValuePair<Param, object>>();
                if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    Dictionary<string, Param> values = new Dictionary<string, Param>();
                    for (int i = 2; i < prms.Count; i++) values[prms[i].Name] = prms[i];
                    if (prms.Count > 0) Execute(Convert.ToString(prms[0].Value), values, true);
                }
                else if (Regex.IsMatch(proc, @"^sp_(prepare|prepexec|execute|unprepare|cursor)", RegexOptions.IgnoreCase))
                {
                    // These system procedures are answered with error 2812, whereas SQL Server
                    // implements sp_prepare, sp_execute and the cursor procedures.
                    Error(2812, "Could not find stored procedure '" + proc + "'.");
                }
                else
                {
                    Dictionary<string, Param> values = new Dictionary<string, Param>();
                    List<KeyValuePair<string, string>> args = new List<KeyValuePair<string, string>>();
                    foreach (Param prm in prms)
                    {
                        values[prm.Name] = prm;
                        args.Add(new KeyValuePair<string, string>(prm.Name, "@" + prm.Name));
                    }
                    Guard(() => CallProcedure(proc, args, values, true, outputs));
                }
                int ordinal = 0;
                foreach (KeyValuePair<Param, object> o in outputs)
                {
                    Col c = MapColumn("@" + o.Key.Name, o.Value);
                    W(TokReturnValue); W16(ordinal++); BVarChar(c.Name); W(1); W32(0); W16(0x0009);
                    TypeInfo(c);
                    Value(c, o.Value);
                }
                W(TokReturnStatus); W32(m_error ? -6 : 0);
                Done(TokDoneProc, m_error ? DoneError : (ushort)0, CmdOther, 0);
                if (rd.Pos < p.Length) rd.U8();
            }
        }

        static string ProcName(int id)
        {
            string[] names = { "", "sp_cursor", "sp_cursoropen", "sp_cursorprepare", "sp_cursorexecute", "sp_cursorprepexec", "sp_cursorunprepare",
                "sp_cursorfetch", "sp_cursoroption", "sp_cursorclose", "sp_executesql", "sp_prepare", "sp_execute", "sp_prepexec", "sp_prepexecrpc", "sp_unprepare" };
            return id < names.Length ? names[id] : "proc#" + id;
        }

        void TransactionManager(byte[] p)
        {
            Reader rd = new Reader(p, SkipHeaders(p));
            int request = rd.U16();
            Program.Log("#" + m_spid + " transaction request " + request);
            Guard(() =>
            {
                switch (request)
                {
                    case 5:
                        int iso = rd.U8();
                        string[] levels = { "", " ISOLATION LEVEL READ UNCOMMITTED", " ISOLATION LEVEL READ COMMITTED", " ISOLATION LEVEL REPEATABLE READ",
                            " ISOLATION LEVEL SERIALIZABLE", " ISOLATION LEVEL REPEATABLE READ" };
                        Transaction("BEGIN" + (iso < levels.Length ? levels[iso] : ""));
                        break;
                    case 7: Transaction("COMMIT"); break;
                    case 8:
                        string name = rd.Pos < p.Length ? rd.Unicode(rd.U8()) : "";
                        Transaction(name.Length > 0 ? "ROLLBACK TO SAVEPOINT " + PgName(name) : "ROLLBACK");
                        break;
                    case 9: PgExec("SAVEPOINT " + PgName(rd.Unicode(rd.U8()))); break;
                    default: throw new NotSupportedException("Transaction manager request " + request + " is not supported.");
                }
            });
            Done(TokDone, m_error ? DoneError : (ushort)0, 0, 0);
        }

        /// <summary>BEGIN, COMMIT or ROLLBACK, told to the client as SQL Server does.</summary>
        void Transaction(string sql)
        {
            EnsurePg();
            PgExec(sql);
            byte[] id = BitConverter.GetBytes(m_tranId);
            if (sql.StartsWith("BEGIN"))
            {
                m_inTran = true;
                id = BitConverter.GetBytes(++m_tranId);
                EnvChangeBytes(8, id, new byte[0]);
            }
            else if (!sql.Contains("SAVEPOINT"))
            {
                m_inTran = false;
                EnvChangeBytes((byte)(sql.StartsWith("COMMIT") ? 9 : 10), new byte[0], id);
            }
        }

        /// <summary>Runs an action; a failure becomes an ERROR token and marks the request failed.</summary>
        bool Guard(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (NpgsqlException ex) when (Lost(ex))
            {
                throw new IOException("The session was killed: " + ex.Message, ex);
            }
            catch (PostgresException pe)
            {
                Console.Error.WriteLine("#" + m_spid + " error " + pe.SqlState + ": " + pe.MessageText + "\n    in: " + m_lastSql);
                Error(ErrorNumber(pe.SqlState), pe.MessageText);
            }
            catch (Exception ex) when (!(ex is IOException))
            {
                Console.Error.WriteLine("#" + m_spid + " error: " + ex.Message + "\n    in: " + m_lastSql);
                Error(50000, ex is NpgsqlException && ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
            return false;
        }

        static int ErrorNumber(string state)
        {
            switch (state)
            {
                case "23505": return 2627;
                case "23503": return 547;
                case "23502": return 515;
                case "42P01": return 208;
                case "42703": return 207;
                case "42601": return 102;
                case "42883": return 195;
                case "22P02": case "22007": case "22008": return 241;
                case "40P01": return 1205;
                default: return 50000;
            }
        }
        #endregion

        #region Statements
        /// <summary>Runs a batch statement by statement; the first error ends it.</summary>
        void Execute(string sql, Dictionary<string, Param> prms, bool rpc)
        {
            List<string> lits = new List<string>();
            byte done = rpc ? TokDoneInProc : TokDone;
            foreach (string statement in TSql.Split(TSql.Lex(sql, lits)))
            {
                // Any failed statement stops the rest of the batch. In SQL Server, many errors,
                // such as a constraint violation, end only that statement and the batch goes on.
                if (!Guard(() => Statement(statement, lits, prms, done)))
                {
                    if (!rpc) Done(TokDone, DoneError, CmdOther, 0);
                    return;
                }
            }
        }

        void Statement(string s, List<string> lits, Dictionary<string, Param> prms, byte done)
        {
            const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            Match m;
            m_lastSql = s;
            // Every SET option but FMTONLY is accepted and ignored, so SET NOCOUNT ON still leaves
            // row counts in the DONE tokens, and SET XACT_ABORT and SET DATEFIRST change nothing.
            if ((m = Regex.Match(s, @"^SET\s+([A-Za-z_]+)\s*(\w*)", I)).Success)
            {
                if (m.Groups[1].Value.Equals("FMTONLY", StringComparison.OrdinalIgnoreCase))
                    m_fmtOnly = m.Groups[2].Value.Equals("ON", StringComparison.OrdinalIgnoreCase);
                return;
            }
            // PRINT sends nothing to the client, whereas SQL Server returns the text as an
            // informational message.
            if (Regex.IsMatch(s, @"^PRINT\b", I)) return;
            // No nesting count is kept. A second BEGIN TRAN goes to PostgreSQL as another BEGIN,
            // and the first COMMIT or ROLLBACK ends the transaction, whereas SQL Server counts
            // nested BEGINs in @@TRANCOUNT and commits only at the outermost COMMIT.
            if (Regex.IsMatch(s, @"^BEGIN\s+TRAN(SACTION)?\b", I)) { Transaction("BEGIN"); return; }
            if (Regex.IsMatch(s, @"^COMMIT(\s+(TRAN|TRANSACTION|WORK)\b.*)?$", I)) { Transaction("COMMIT"); return; }
            // A name after ROLLBACK TRAN is ignored and the whole transaction is rolled back,
            // whereas SQL Server rolls back only to the savepoint of that name.
            if (Regex.IsMatch(s, @"^ROLLBACK(\s+(TRAN|TRANSACTION|WORK)\b.*)?$", I)) { Transaction("ROLLBACK"); return; }
            if ((m = Regex.Match(s, @"^USE\s+(\S+)$", I)).Success)
            {
                string db = Name(m.Groups[1].Value, lits, prms);
                NpgsqlConnection old = m_pg;
                m_pg = Program.Open(db);
                if (old != null) old.Dispose();
                EnvChange(1, db, m_database);
                m_database = db;
                return;
            }
            EnsurePg();
            if ((m = Regex.Match(s, @"^KILL\s+(\d+)", I)).Success)
            {
                int pid = int.Parse(m.Groups[1].Value);
                if (pid == m_pg.ProcessID) throw new Exception("Cannot use KILL to kill your own process.");
                if (!(bool)Scalar("SELECT pg_terminate_backend(@pid, 5000)", new NpgsqlParameter("pid", pid)))
                    throw new Exception("Process ID " + pid + " is not an active process ID.");
                Done(done, DoneMore, CmdOther, 0);
                return;
            }
            if ((m = Regex.Match(s, @"^EXEC(UTE)?\s+(\S+)\s*(.*)$", I)).Success)
            {
                List<KeyValuePair<string, string>> args = new List<KeyValuePair<string, string>>();
                if (m.Groups[3].Value.Trim().Length > 0)
                    foreach (string a in TSql.Args(m.Groups[3].Value))
                    {
                        Match n = Regex.Match(a.Trim(), @"^@(\w+)\s*=\s*(.*)$", I);
                        string expr = Regex.Replace(n.Success ? n.Groups[2].Value : a.Trim(), @"\s+OUT(PUT)?$", "", I);
                        args.Add(new KeyValuePair<string, string>(n.Success ? n.Groups[1].Value.ToLowerInvariant() : null, expr));
                    }
                string proc = Regex.Replace(TSql.Translate(m.Groups[2].Value), "^[^.]*\\.", "");
                if (proc.Equals("sp_dboption", StringComparison.OrdinalIgnoreCase))
                {
                    string option = args.Count > 1 ? Name(args[1].Value, lits, prms) : "";
                    string value = args.Count > 2 ? Name(args[2].Value, lits, prms) : "";
                    if (option.Equals("offline", StringComparison.OrdinalIgnoreCase))
                        Program.SetOffline(Name(args[0].Value, lits, prms), Regex.IsMatch(value, "^(true|on|1)$", RegexOptions.IgnoreCase));
                    Done(done, DoneMore, CmdOther, 0);
                    return;
                }
                for (int i = 0; i < args.Count; i++)
                    args[i] = new KeyValuePair<string, string>(args[i].Key, TSql.Restore(TSql.Translate(args[i].Value), lits));
                CallProcedure(proc, args, prms, false, null);
                return;
            }
            if ((m = Regex.Match(s, @"^ALTER\s+DATABASE\s+(\S+)\s+SET\s+(\w+)", I)).Success)
            {
                string db = Name(m.Groups[1].Value, lits, prms), option = m.Groups[2].Value.ToUpperInvariant();
                if (option == "OFFLINE" || option == "ONLINE") Program.SetOffline(db, option == "OFFLINE");
                // SINGLE_USER and RESTRICTED_USER only end the other sessions on that database
                // once, and later logins are not held back. SQL Server keeps the database
                // restricted until it is set back to MULTI_USER.
                if (option == "SINGLE_USER" || option == "RESTRICTED_USER" || option == "OFFLINE")
                    Scalar("SELECT count(pg_terminate_backend(pid, 5000)) FROM pg_stat_activity WHERE datname = @db AND pid <> pg_backend_pid()",
                        new NpgsqlParameter("db", Program.PgDatabase(db)));
                Done(done, DoneMore, CmdOther, 0);
                return;
            }
            if ((m = Regex.Match(s, @"^BACKUP\s+(DATABASE|LOG)\s+(\S+)\s+TO\s+DISK\s*=\s*(\S+)", I)).Success)
            {
                // BACKUP LOG writes nothing and still reports success, whereas SQL Server writes a
                // log backup or fails under the simple recovery model.
                if (m.Groups[1].Value.ToUpperInvariant() == "DATABASE")
                    Program.RunTool("pg_dump", "-Fc -f " + Program.Quote(Name(m.Groups[3].Value, lits, prms)) + " " + Program.Quote(Program.PgDatabase(Name(m.Groups[2].Value, lits, prms))));
                Done(done, DoneMore, CmdOther, 0);
                return;
            }
            if ((m = Regex.Match(s, @"^RESTORE\s+DATABASE\s+(\S+)\s+FROM\s+DISK\s*=\s*(\S+)", I)).Success)
            {
                Restore(Program.PgDatabase(Name(m.Groups[1].Value, lits, prms)), Name(m.Groups[2].Value, lits, prms));
                Done(done, DoneMore, CmdOther, 0);
                return;
            }
            string sql = TSql.Translate(s);
            bool identity = false;
            if ((m = Regex.Match(sql, @"^INSERT\s+(INTO\s+)?([\w.""]+)", I)).Success && !Regex.IsMatch(sql, @"\bRETURNING\b", I))
            {
                string column = IdentityColumn(m.Groups[2].Value);
                if (column != null) { sql += " RETURNING " + column; identity = true; }
            }
            sql = TSql.Restore(sql, lits).Replace(TSql.Identity, m_identity == null ? "CAST(NULL AS bigint)" : Convert.ToString(m_identity, CultureInfo.InvariantCulture));
            string verb = Regex.Match(sql, @"^\w+").Value.ToUpperInvariant();
            ushort cmd = verb == "INSERT" ? CmdInsert : verb == "UPDATE" ? CmdUpdate : verb == "DELETE" ? CmdDelete : verb == "SELECT" || verb == "WITH" ? CmdSelect : CmdOther;
            Query(sql, prms, done, cmd, identity ? (Action<NpgsqlDataReader>)(r => { while (r.Read()) m_identity = r.GetValue(0); }) : null);
        }

        /// <summary>The value a name stands for: a parameter, a literal or an identifier.</summary>
        static string Name(string token, List<string> lits, Dictionary<string, Param> prms)
        {
            token = token.Trim();
            Param p;
            if (token.StartsWith("@") && prms.TryGetValue(token.Substring(1).ToLowerInvariant(), out p)) return Convert.ToString(p.Value);
            return TSql.Literal(token, lits) ?? token.Trim('"');
        }

        /// <summary>Runs one PostgreSQL statement and sends its result set or row count.</summary>
        void Query(string sql, Dictionary<string, Param> prms, byte done, ushort cmd, Action<NpgsqlDataReader> consume)
        {
            Program.Log("#" + m_spid + " pg: " + sql);
            m_lastSql = sql;
            long mark = m_out.Length;
            int lastDone = m_lastDone;
            try
            {
                Query(sql, prms, done, cmd, consume, false);
            }
            catch
            {
                m_out.SetLength(mark);
                m_lastDone = lastDone;
                throw;
            }
        }

        void Query(string sql, Dictionary<string, Param> prms, byte done, ushort cmd, Action<NpgsqlDataReader> consume, bool textParams)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    using (NpgsqlCommand command = new NpgsqlCommand(sql, m_pg))
                    {
                        command.CommandTimeout = 0;
                        foreach (Match pm in Regex.Matches(sql, @"(?<![@\w])@(\w+)"))
                        {
                            Param p;
                            if (!prms.TryGetValue(pm.Groups[1].Value, out p) || command.Parameters.Contains(p.Name)) continue;
                            NpgsqlParameter np = new NpgsqlParameter(p.Name, p.Value ?? DBNull.Value);
                            if (p.Type.HasValue) np.NpgsqlDbType = textParams && p.Type == NpgsqlDbType.Unknown ? NpgsqlDbType.Text : p.Type.Value;
                            command.Parameters.Add(np);
                        }
                        using (NpgsqlDataReader r = command.ExecuteReader(m_fmtOnly ? CommandBehavior.SchemaOnly : CommandBehavior.Default))
                        {
                            if (consume != null)
                                consume(r);
                            else if (r.FieldCount > 0)
                            {
                                List<Col> cols = ColMetadata(r);
                                long rows = 0;
                                while (r.Read())
                                {
                                    W(TokRow);
                                    for (int i = 0; i < cols.Count; i++) Value(cols[i], r.IsDBNull(i) ? null : r.GetValue(i));
                                    rows++;
                                }
                                Done(done, DoneMore | DoneCount, CmdSelect, rows);
                                return;
                            }
                            while (r.NextResult()) { }
                            r.Close();
                            bool counted = r.RecordsAffected >= 0 && (cmd == CmdInsert || cmd == CmdUpdate || cmd == CmdDelete);
                            Done(done, (ushort)(DoneMore | (counted ? DoneCount : 0)), cmd, counted ? r.RecordsAffected : 0);
                        }
                        return;
                    }
                }
                catch (PostgresException pe) when (attempt == 0 && (pe.SqlState == "42P18" || pe.SqlState == "42725") && !m_inTran)
                {
                    textParams = true;
                }
            }
        }

        static bool Lost(NpgsqlException ex)
        {
            PostgresException pe = ex as PostgresException;
            return pe == null ? ex.InnerException is IOException || ex.InnerException is SocketException : pe.SqlState.StartsWith("57P");
        }

        /// <summary>Ends the session when its PostgreSQL connection was closed or broken (a restore, a KILL), as SQL Server ends a killed session.</summary>
        void EnsurePg()
        {
            if (m_pg.State != ConnectionState.Open) throw new IOException("The session was killed.");
        }

        void PgExec(string sql)
        {
            Program.Log("#" + m_spid + " pg: " + sql);
            using (NpgsqlCommand command = new NpgsqlCommand(sql, m_pg)) command.ExecuteNonQuery();
        }

        object Scalar(string sql, params NpgsqlParameter[] prms)
        {
            using (NpgsqlCommand command = new NpgsqlCommand(sql, m_pg))
            {
                command.Parameters.AddRange(prms);
                return command.ExecuteScalar();
            }
        }

        /// <summary>The identity (or serial) column of a table, for SCOPE_IDENTITY(); null when it has none.</summary>
        string IdentityColumn(string table)
        {
            string key = m_pg.Database + "." + table;
            string column;
            lock (s_identityColumns)
                if (s_identityColumns.TryGetValue(key, out column)) return column;
            column = Scalar("SELECT quote_ident(a.attname) FROM pg_attribute a LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum "
                + "WHERE a.attrelid = to_regclass(@t) AND a.attnum > 0 AND NOT a.attisdropped "
                + "AND (a.attidentity <> '' OR pg_get_expr(d.adbin, d.adrelid) LIKE 'nextval(%') ORDER BY a.attnum LIMIT 1",
                new NpgsqlParameter("t", table)) as string;
            lock (s_identityColumns) s_identityColumns[key] = column;
            return column;
        }

        /// <summary>
        /// A stored procedure call: a PostgreSQL procedure (CALL) or function of that name, with the
        /// arguments by name where the names match, else in order.
        /// </summary>
        void CallProcedure(string proc, List<KeyValuePair<string, string>> args, Dictionary<string, Param> prms, bool rpc,
            List<KeyValuePair<Param, object>> outputs)
        {
            EnsurePg();
            proc = Regex.Replace(proc.Replace("[", "").Replace("]", ""), @"^(\w+\.)*", "").ToLowerInvariant();
            string kind = null;
            bool isVoid = false;
            List<string> names = new List<string>();
            using (NpgsqlCommand command = new NpgsqlCommand("SELECT CAST(prokind AS text), prorettype = 'void'::regtype, COALESCE(proargnames, '{}') "
                + "FROM pg_proc WHERE proname = @n AND pg_function_is_visible(oid) ORDER BY pronargs DESC LIMIT 1", m_pg))
            {
                command.Parameters.AddWithValue("n", proc);
                using (NpgsqlDataReader r = command.ExecuteReader())
                    if (r.Read())
                    {
                        kind = r.GetString(0);
                        isVoid = r.GetBoolean(1);
                        names.AddRange((string[])r.GetValue(2));
                    }
            }
            if (kind == null) throw new Exception("Could not find stored procedure '" + proc + "'.");
            List<string> list = new List<string>();
            bool named = args.TrueForAll(a => a.Key != null && MatchArg(names, a.Key) != null);
            foreach (KeyValuePair<string, string> a in args)
                list.Add(named ? "\"" + MatchArg(names, a.Key) + "\" => " + a.Value : a.Value);
            string call = proc + "(" + string.Join(", ", list) + ")";
            byte done = rpc ? TokDoneInProc : TokDone;
            List<Param> wanted = outputs == null ? new List<Param>() : new List<Param>(prms.Values).FindAll(p => p.Output);
            Action<NpgsqlDataReader> capture = r =>
            {
                if (!r.Read()) return;
                foreach (Param p in wanted)
                    for (int i = 0; i < r.FieldCount; i++)
                        if (MatchArg(new List<string> { r.GetName(i) }, p.Name) != null)
                            outputs.Add(new KeyValuePair<Param, object>(p, r.IsDBNull(i) ? null : r.GetValue(i)));
                while (r.Read()) { }
            };
            if (kind == "p")
                Query("CALL " + call, prms, done, CmdOther, capture);
            else
                Query((isVoid ? "SELECT " : "SELECT * FROM ") + call, prms, done, CmdSelect, isVoid || wanted.Count > 0 ? capture : null);
        }

        /// <summary>The PostgreSQL argument name that a T-SQL parameter name stands for.</summary>
        static string MatchArg(List<string> names, string name)
        {
            foreach (string n in names)
                if (string.Equals(Regex.Replace(n, "^(p_|in_|_|a_)", ""), Regex.Replace(name, "^(p_|in_|_|a_)", ""), StringComparison.OrdinalIgnoreCase))
                    return n;
            return null;
        }

        /// <summary>RESTORE DATABASE: drops and recreates the database, then pg_restore.</summary>
        void Restore(string db, string file)
        {
            if (!File.Exists(file))
                throw new Exception("Cannot open backup device '" + file + "'. Operating system error 2(The system cannot find the file specified.).");
            using (NpgsqlConnection admin = Program.Open("postgres"))
            {
                bool exists;
                using (NpgsqlCommand c = new NpgsqlCommand("SELECT count(*) > 0 FROM pg_database WHERE datname = @d", admin))
                {
                    c.Parameters.AddWithValue("d", db);
                    exists = (bool)c.ExecuteScalar();
                }
                // Changed built-in cast contexts (the schema's) live in the database, not in the dump.
                List<string[]> casts = Casts(exists ? db : m_pg.Database);
                using (NpgsqlCommand c = new NpgsqlCommand("DROP DATABASE IF EXISTS " + PgName(db) + " WITH (FORCE)", admin)) c.ExecuteNonQuery();
                using (NpgsqlCommand c = new NpgsqlCommand("CREATE DATABASE " + PgName(db), admin)) c.ExecuteNonQuery();
                HashSet<string> fresh = new HashSet<string>(Casts(db).ConvertAll(x => string.Join("|", x)));
                using (NpgsqlConnection target = Program.Open(db))
                    foreach (string[] cast in casts)
                        if (!fresh.Contains(string.Join("|", cast)))
                            using (NpgsqlCommand c = new NpgsqlCommand("UPDATE pg_cast SET castcontext = CAST(@c AS \"char\") WHERE castsource = CAST(@s AS regtype) AND casttarget = CAST(@t AS regtype)", target))
                            {
                                c.Parameters.AddWithValue("s", cast[0]);
                                c.Parameters.AddWithValue("t", cast[1]);
                                c.Parameters.AddWithValue("c", cast[2]);
                                c.ExecuteNonQuery();
                            }
            }
            Program.RunTool("pg_restore", "--no-owner --exit-on-error -d " + Program.Quote(db) + " " + Program.Quote(file));
        }

        static List<string[]> Casts(string db)
        {
            List<string[]> list = new List<string[]>();
            using (NpgsqlConnection conn = Program.Open(db))
            using (NpgsqlCommand c = new NpgsqlCommand("SELECT CAST(castsource::regtype AS text), CAST(casttarget::regtype AS text), CAST(castcontext AS text) FROM pg_cast", conn))
            using (NpgsqlDataReader r = c.ExecuteReader())
                while (r.Read()) list.Add(new[] { r.GetString(0), r.GetString(1), r.GetString(2) });
            return list;
        }

        static string PgName(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
        #endregion

        #region Parameters
        /// <summary>Reads one RPC parameter: TYPE_INFO and value.</summary>
        static Param ReadParam(Reader rd)
        {
            Param p = new Param();
            byte t = rd.U8();
            int len, vl;
            switch (t)
            {
                case 0x1F: p.Value = null; break;
                case 0x30: p.Value = (short)rd.U8(); p.Type = NpgsqlDbType.Smallint; break;
                case 0x32: p.Value = rd.U8() != 0; p.Type = NpgsqlDbType.Boolean; break;
                case 0x34: p.Value = (short)rd.U16(); p.Type = NpgsqlDbType.Smallint; break;
                case 0x38: p.Value = rd.I32(); p.Type = NpgsqlDbType.Integer; break;
                case 0x7F: p.Value = rd.I64(); p.Type = NpgsqlDbType.Bigint; break;
                case 0x3E: p.Value = BitConverter.Int64BitsToDouble(rd.I64()); p.Type = NpgsqlDbType.Double; break;
                case 0x3B: p.Value = (double)BitConverter.ToSingle(BitConverter.GetBytes(rd.I32()), 0); p.Type = NpgsqlDbType.Double; break;
                case 0x3D: p.Value = DateTime8(rd); p.Type = NpgsqlDbType.Timestamp; break;
                case 0x3A: p.Value = s_epoch1900.AddDays(rd.U16()).AddMinutes(rd.U16()); p.Type = NpgsqlDbType.Timestamp; break;
                case 0x3C: p.Value = Money8(rd); p.Type = NpgsqlDbType.Numeric; break;
                case 0x7A: p.Value = rd.I32() / 10000m; p.Type = NpgsqlDbType.Numeric; break;
                case IntN:
                    rd.U8();
                    vl = rd.U8();
                    p.Type = vl == 8 ? NpgsqlDbType.Bigint : vl == 4 ? NpgsqlDbType.Integer : NpgsqlDbType.Smallint;
                    p.Value = vl == 0 ? null : vl == 1 ? (short)rd.U8() : vl == 2 ? (short)rd.U16() : vl == 4 ? (object)rd.I32() : rd.I64();
                    break;
                case BitN:
                    rd.U8();
                    vl = rd.U8();
                    p.Type = NpgsqlDbType.Boolean;
                    p.Value = vl == 0 ? null : (object)(rd.U8() != 0);
                    break;
                case FltN:
                    rd.U8();
                    vl = rd.U8();
                    p.Type = NpgsqlDbType.Double;
                    p.Value = vl == 0 ? null : vl == 4 ? (double)BitConverter.ToSingle(rd.Bytes(4), 0) : (object)BitConverter.ToDouble(rd.Bytes(8), 0);
                    break;
                case MoneyN:
                    rd.U8();
                    vl = rd.U8();
                    p.Type = NpgsqlDbType.Numeric;
                    p.Value = vl == 0 ? null : vl == 4 ? rd.I32() / 10000m : (object)Money8(rd);
                    break;
                case DateTimN:
                    rd.U8();
                    vl = rd.U8();
                    p.Type = NpgsqlDbType.Timestamp;
                    p.Value = vl == 0 ? null : vl == 4 ? s_epoch1900.AddDays(rd.U16()).AddMinutes(rd.U16()) : (object)DateTime8(rd);
                    break;
                case 0x37: case 0x3F: case DecimalN: case 0x6C:
                    rd.U8();
                    rd.U8();
                    int scale = rd.U8();
                    vl = rd.U8();
                    p.Type = NpgsqlDbType.Numeric;
                    if (vl > 0)
                    {
                        bool positive = rd.U8() == 1;
                        byte[] b = new byte[13];
                        Array.Copy(rd.Bytes(vl - 1), b, Math.Min(12, vl - 1));
                        p.Value = new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), !positive, (byte)scale);
                    }
                    break;
                case 0x24:
                    rd.U8();
                    vl = rd.U8();
                    p.Type = NpgsqlDbType.Unknown;
                    p.Value = vl == 0 ? null : new Guid(rd.Bytes(16)).ToString();
                    break;
                case 0x28:
                    vl = rd.U8();
                    p.Type = NpgsqlDbType.Timestamp;
                    p.Value = vl == 0 ? null : (object)new DateTime(1, 1, 1).AddDays(rd.U24());
                    break;
                case 0x29: case 0x2A: case 0x2B:
                    scale = rd.U8();
                    vl = rd.U8();
                    if (vl == 0) { p.Type = t == 0x29 ? NpgsqlDbType.Time : NpgsqlDbType.Timestamp; break; }
                    int timeLen = vl - (t == 0x29 ? 0 : t == 0x2A ? 3 : 5);
                    byte[] tb = new byte[8];
                    Array.Copy(rd.Bytes(timeLen), tb, timeLen);
                    long ticks = BitConverter.ToInt64(tb, 0) * (long)Math.Pow(10, 7 - scale);
                    if (t == 0x29) { p.Value = new TimeSpan(ticks); p.Type = NpgsqlDbType.Time; break; }
                    DateTime dt = new DateTime(1, 1, 1).AddDays(rd.U24()).AddTicks(ticks);
                    if (t == 0x2B) { rd.U16(); p.Value = DateTime.SpecifyKind(dt, DateTimeKind.Utc); p.Type = NpgsqlDbType.TimestampTz; }
                    else { p.Value = dt; p.Type = NpgsqlDbType.Timestamp; }
                    break;
                case NVarChar: case 0xEF: case 0xA7: case 0xAF: case BigVarBin: case 0xAD:
                    len = rd.U16();
                    bool text = t != BigVarBin && t != 0xAD;
                    if (text) rd.Bytes(5);
                    byte[] data = len == 0xFFFF ? rd.Plp() : rd.Var16();
                    p.Type = text ? NpgsqlDbType.Unknown : NpgsqlDbType.Bytea;
                    // The five collation bytes are skipped and single-byte text is decoded as
                    // ISO-8859-1. SQL Server uses the code page of the sent collation, such as
                    // 1252, which differs from ISO-8859-1 for bytes 0x80 to 0x9F.
                    p.Value = data == null || !text ? (object)data : (t == NVarChar || t == 0xEF ? Encoding.Unicode : Encoding.GetEncoding(28591)).GetString(data);
                    break;
                case 0x63: case 0x23: case 0x22:
                    rd.I32();
                    if (t != 0x22) rd.Bytes(5);
                    len = rd.I32();
                    data = len < 0 ? null : rd.Bytes(len);
                    p.Type = t == 0x22 ? NpgsqlDbType.Bytea : NpgsqlDbType.Unknown;
                    p.Value = data == null || t == 0x22 ? (object)data : (t == 0x63 ? Encoding.Unicode : Encoding.GetEncoding(28591)).GetString(data);
                    break;
                case 0xF1:
                    if (rd.U8() != 0) { rd.Unicode(rd.U8()); rd.Unicode(rd.U8()); rd.Unicode(rd.U16()); }
                    data = rd.Plp();
                    p.Type = NpgsqlDbType.Unknown;
                    p.Value = data == null ? null : Encoding.Unicode.GetString(data);
                    break;
                default:
                    throw new NotSupportedException("Parameter type 0x" + t.ToString("X2") + " is not supported.");
            }
            return p;
        }

        static DateTime DateTime8(Reader rd)
        {
            int days = rd.I32();
            uint t = (uint)rd.I32();
            return s_epoch1900.AddDays(days).AddTicks((long)Math.Round(t * (double)TimeSpan.TicksPerSecond / 300.0));
        }

        static decimal Money8(Reader rd)
        {
            long hi = rd.I32();
            uint lo = (uint)rd.I32();
            return ((hi << 32) | lo) / 10000m;
        }
        #endregion

        #region Results
        List<Col> ColMetadata(NpgsqlDataReader r)
        {
            List<Col> cols = new List<Col>();
            for (int i = 0; i < r.FieldCount; i++)
            {
                string name = r.GetName(i);
                cols.Add(MapType(name == "?column?" ? "" : name, r.GetDataTypeName(i)));
            }
            W(TokColMetadata);
            W16(cols.Count);
            foreach (Col c in cols)
            {
                W32(0);
                W16(0x0009);
                TypeInfo(c);
                BVarChar(c.Name);
            }
            return cols;
        }

        /// <summary>The SQL Server type that stands for a PostgreSQL type.</summary>
        static Col MapType(string name, string pgType)
        {
            Col c = new Col { Name = name, Type = NVarChar, Plp = true };
            string t = Regex.Replace(pgType, @"\(.*?\)", "").Trim();
            MatchCollection mods = Regex.Matches(pgType, @"\d+");
            switch (t)
            {
                case "integer": case "oid": c.Type = IntN; c.Len = 4; break;
                case "smallint": c.Type = IntN; c.Len = 2; break;
                case "bigint": c.Type = IntN; c.Len = 8; break;
                case "boolean": c.Type = BitN; c.Len = 1; break;
                case "double precision": c.Type = FltN; c.Len = 8; break;
                case "real": c.Type = FltN; c.Len = 4; break;
                case "money": c.Type = MoneyN; c.Len = 8; break;
                case "numeric":
                    c.Type = DecimalN;
                    c.Len = 17;
                    c.Prec = (byte)(mods.Count > 0 ? int.Parse(mods[0].Value) : 38);
                    c.Scale = (byte)(mods.Count > 1 ? int.Parse(mods[1].Value) : mods.Count > 0 ? 0 : 10);
                    break;
                case "bytea": c.Type = BigVarBin; break;
                case "character varying": case "character":
                    int n = mods.Count > 0 ? int.Parse(mods[0].Value) : int.MaxValue;
                    if (n <= 4000) { c.Plp = false; c.Len = n * 2; }
                    break;
                default:
                    if (t.StartsWith("timestamp") || t == "date") { c.Type = DateTimN; c.Len = 8; }
                    break;
            }
            if (c.Type != NVarChar && c.Type != BigVarBin) c.Plp = false;
            return c;
        }

        /// <summary>The SQL Server type for an output parameter value.</summary>
        static Col MapColumn(string name, object v)
        {
            string t = v is int ? "integer" : v is short ? "smallint" : v is long ? "bigint" : v is bool ? "boolean" : v is double || v is float ? "double precision"
                : v is decimal ? "numeric(38,10)" : v is DateTime ? "timestamp" : v is byte[] ? "bytea" : "text";
            return MapType(name, t);
        }

        void TypeInfo(Col c)
        {
            W(c.Type);
            switch (c.Type)
            {
                case NVarChar: W16(c.Plp ? 0xFFFF : c.Len); Wb(s_collation); break;
                case BigVarBin: W16(0xFFFF); break;
                case DecimalN: W(17); W(c.Prec); W(c.Scale); break;
                default: W((byte)c.Len); break;
            }
        }

        void Value(Col c, object v)
        {
            if (v == null || v is DBNull)
            {
                if (c.Plp) { W32(-1); W32(-1); }
                else if (c.Type == NVarChar) W16(0xFFFF);
                else W(0);
                return;
            }
            switch (c.Type)
            {
                case IntN:
                    W((byte)c.Len);
                    long x = v is uint ? (uint)v : Convert.ToInt64(v);
                    if (c.Len == 2) W16((int)x); else if (c.Len == 4) W32((int)x); else Wb(BitConverter.GetBytes(x));
                    break;
                case BitN: W(1); W((byte)(Convert.ToBoolean(v) ? 1 : 0)); break;
                case FltN:
                    W((byte)c.Len);
                    Wb(c.Len == 4 ? BitConverter.GetBytes(Convert.ToSingle(v)) : BitConverter.GetBytes(Convert.ToDouble(v)));
                    break;
                case MoneyN:
                    long money = (long)decimal.Round(Convert.ToDecimal(v) * 10000m);
                    W(8); W32((int)(money >> 32)); W32((int)money);
                    break;
                case DecimalN:
                    decimal d = decimal.Round(Convert.ToDecimal(v), c.Scale);
                    int[] bits = decimal.GetBits(d);
                    BigInteger mantissa = (uint)bits[0] | ((BigInteger)(uint)bits[1] << 32) | ((BigInteger)(uint)bits[2] << 64);
                    mantissa *= BigInteger.Pow(10, c.Scale - ((bits[3] >> 16) & 0xFF));
                    byte[] mb = new byte[16];
                    byte[] raw = mantissa.ToByteArray();
                    Array.Copy(raw, mb, Math.Min(16, raw.Length));
                    W(17); W((byte)(d < 0 ? 0 : 1)); Wb(mb);
                    break;
                case DateTimN:
                    DateTime dt = v is DateTimeOffset ? ((DateTimeOffset)v).LocalDateTime : (DateTime)v;
                    if (dt.Kind == DateTimeKind.Utc) dt = dt.ToLocalTime();
                    int days = (dt.Date - s_epoch1900).Days;
                    long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    if (ticks >= 25920000) { days++; ticks -= 25920000; }
                    W(8); W32(days); W32((int)ticks);
                    break;
                case BigVarBin:
                    Plp((byte[])v);
                    break;
                default:
                    string s = v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff") : v is bool ? ((bool)v ? "1" : "0")
                        : v is Array && !(v is byte[]) ? string.Join(",", (Array)v) : Convert.ToString(v, CultureInfo.InvariantCulture);
                    byte[] b = Encoding.Unicode.GetBytes(s);
                    if (c.Plp) Plp(b); else { W16(b.Length); Wb(b); }
                    break;
            }
        }

        void Plp(byte[] b)
        {
            Wb(BitConverter.GetBytes((long)b.Length));
            if (b.Length > 0) { W32(b.Length); Wb(b); }
            W32(0);
        }
        #endregion

        #region Token writing
        void W(byte b) { m_out.WriteByte(b); }
        void Wb(byte[] b) { m_out.Write(b, 0, b.Length); }
        void W16(int v) { W((byte)v); W((byte)(v >> 8)); }
        void W32(int v) { Wb(BitConverter.GetBytes(v)); }

        void BVarChar(string s)
        {
            if (s.Length > 255) s = s.Substring(0, 255);
            W((byte)s.Length);
            Wb(Encoding.Unicode.GetBytes(s));
        }

        void EnvChange(byte type, string newValue, string oldValue)
        {
            W(TokEnvChange);
            W16(3 + (newValue.Length + oldValue.Length) * 2);
            W(type);
            BVarChar(newValue);
            BVarChar(oldValue);
        }

        void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            W(TokEnvChange);
            W16(3 + newValue.Length + oldValue.Length);
            W(type);
            W((byte)newValue.Length); Wb(newValue);
            W((byte)oldValue.Length); Wb(oldValue);
        }

        void Error(int number, string message, byte severity = 16)
        {
            if (message.Length > 4000) message = message.Substring(0, 4000);
            // The server name is fixed and the line number written below is always 1, whereas SQL
            // Server reports its own name and the line of the batch that failed.
            string server = "127.0.0.1";
            W(TokError);
            W16(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4);
            W32(number); W(1); W(severity);
            W16(message.Length); Wb(Encoding.Unicode.GetBytes(message));
            BVarChar(server);
            BVarChar("");
            W32(1);
            m_error = true;
        }

        void Done(byte token, ushort status, ushort cmd, long count)
        {
            W(token);
            m_lastDone = (int)m_out.Position;
            W16(status | DoneMore);
            W16(cmd);
            Wb(BitConverter.GetBytes(count));
        }

        /// <summary>The last DONE of a response does not announce more.</summary>
        void ClearDoneMore()
        {
            if (m_lastDone < 0 || m_lastDone >= m_out.Length) return;
            byte[] buf = m_out.GetBuffer();
            buf[m_lastDone] &= unchecked((byte)~DoneMore);
        }
        #endregion

        /// <summary>Reads little-endian TDS values from a message.</summary>
        class Reader
        {
            readonly byte[] m_data;
            public int Pos;

            public Reader(byte[] data, int pos) { m_data = data; Pos = pos; }

            public byte U8() { return m_data[Pos++]; }
            public int U16() { int v = BitConverter.ToUInt16(m_data, Pos); Pos += 2; return v; }
            public int U24() { int v = m_data[Pos] | (m_data[Pos + 1] << 8) | (m_data[Pos + 2] << 16); Pos += 3; return v; }
            public int I32() { int v = BitConverter.ToInt32(m_data, Pos); Pos += 4; return v; }
            public long I64() { long v = BitConverter.ToInt64(m_data, Pos); Pos += 8; return v; }

            public byte[] Bytes(int n)
            {
                byte[] b = new byte[n];
                Array.Copy(m_data, Pos, b, 0, n);
                Pos += n;
                return b;
            }

            public string Unicode(int chars) { return Encoding.Unicode.GetString(Bytes(chars * 2)); }

            public byte[] Var16()
            {
                int n = U16();
                return n == 0xFFFF ? null : Bytes(n);
            }

            public byte[] Plp()
            {
                long total = I64();
                if (total == -1) return null;
                MemoryStream ms = new MemoryStream();
                int chunk;
                while ((chunk = I32()) != 0) ms.Write(Bytes(chunk), 0, chunk);
                return ms.ToArray();
            }
        }
    }
}
