// Stands in for SQL Server's T-SQL dialect: a small rewriting layer that turns the T-SQL the
// program and the Valrovio library send into PostgreSQL's dialect.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    /// <summary>
    /// Rewrites T-SQL for PostgreSQL. String literals are first taken out of the text and
    /// replaced by \u0001n\u0001 markers, so the rewrites only see code.
    /// </summary>
    static class TSql
    {
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        /// <summary>Marker that the session replaces with the last identity value.</summary>
        public const string Identity = "\u0002";

        #region Lexing
        /// <summary>Takes out literals and comments; [x] and "x" become plain identifiers.</summary>
        public static string Lex(string sql, List<string> lits)
        {
            StringBuilder sb = new StringBuilder(sql.Length);
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                char next = i + 1 < n ? sql[i + 1] : '\0';
                if (c == '\'')
                {
                    StringBuilder v = new StringBuilder();
                    int j = i + 1;
                    while (j < n)
                    {
                        if (sql[j] == '\'')
                        {
                            if (j + 1 < n && sql[j + 1] == '\'') { v.Append('\''); j += 2; continue; }
                            break;
                        }
                        v.Append(sql[j++]);
                    }
                    lits.Add(v.ToString());
                    sb.Append('\u0001').Append(lits.Count - 1).Append('\u0001');
                    i = j + 1;
                }
                else if (c == '-' && next == '-')
                {
                    while (i < n && sql[i] != '\n') i++;
                    sb.Append(' ');
                }
                else if (c == '/' && next == '*')
                {
                    int j = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = j < 0 ? n : j + 2;
                    sb.Append(' ');
                }
                else if (c == '[' || c == '"')
                {
                    int j = sql.IndexOf(c == '[' ? ']' : '"', i + 1);
                    if (j < 0) j = n;
                    string name = sql.Substring(i + 1, Math.Max(0, Math.Min(j, n) - i - 1));
                    sb.Append(Regex.IsMatch(name, @"^[A-Za-z_][A-Za-z0-9_]*$") ? name.ToLowerInvariant() : "\"" + name + "\"");
                    i = j + 1;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            return sb.ToString();
        }

        /// <summary>Puts the literals back, in PostgreSQL's quoting.</summary>
        public static string Restore(string code, List<string> lits)
        {
            return Regex.Replace(code, "\u0001(\\d+)\u0001", m => "'" + lits[int.Parse(m.Groups[1].Value)].Replace("'", "''") + "'");
        }

        /// <summary>The value of a literal marker, or null when the text is not one.</summary>
        public static string Literal(string token, List<string> lits)
        {
            Match m = Regex.Match(token.Trim(), "^N?\u0001(\\d+)\u0001$");
            return m.Success ? lits[int.Parse(m.Groups[1].Value)] : null;
        }

        /// <summary>Splits a batch into statements at ';' and after leading SET option lines.</summary>
        public static List<string> Split(string code)
        {
            List<string> list = new List<string>();
            foreach (string piece in code.Split(';'))
            {
                string t = piece;
                Match m;
                while ((m = Regex.Match(t, @"^\s*SET\s+[A-Za-z_]+[^\n]*\n", I)).Success && t.Substring(m.Length).Trim().Length > 0)
                {
                    list.Add(m.Value.Trim());
                    t = t.Substring(m.Length);
                }
                // SqlClient appends "SET NO_BROWSETABLE OFF" / "SET FMTONLY OFF" to a command without a ';'.
                string tail = null;
                if ((m = Regex.Match(t, @"\sSET\s+(NO_BROWSETABLE|FMTONLY)\s+(ON|OFF)\s*$", I)).Success && t.Substring(0, m.Index).Trim().Length > 0)
                {
                    tail = m.Value.Trim();
                    t = t.Substring(0, m.Index);
                }
                if (t.Trim().Length > 0) list.Add(t.Trim());
                if (tail != null) list.Add(tail);
            }
            return list;
        }
        #endregion

        #region Translation
        /// <summary>Rewrites one statement (literals still taken out).</summary>
        public static string Translate(string s)
        {
            s = Regex.Replace(s, @"\bmaster\s*\.\s*(dbo\s*)?\.\s*", "", I);
            s = Regex.Replace(s, @"(?<![\w@])dbo\s*\.\s*", "", I);
            s = Regex.Replace(s, "(?<![\\w@])N(?=\u0001)", "");
            s = Regex.Replace(s, @"\bWITH\s*\(\s*NOLOCK\s*\)|\(\s*NOLOCK\s*\)", "", I);
            // LOCALTIMESTAMP is fixed at the start of the PostgreSQL transaction, so all
            // statements in one transaction get the same time, whereas SQL Server's GETDATE reads
            // the clock again for each statement.
            s = Regex.Replace(s, @"(?<![\w@.])(GETDATE|SYSDATETIME)\s*\(\s*\)", "LOCALTIMESTAMP", I);
            s = Regex.Replace(s, @"(?<![\w@.])(GETUTCDATE|SYSUTCDATETIME)\s*\(\s*\)", "(CURRENT_TIMESTAMP AT TIME ZONE 'UTC')", I);
            s = Regex.Replace(s, @"(?<![\w@.])ISNULL\s*\(", "COALESCE(", I);
            // length counts trailing spaces, unlike SQL Server's LEN, which drops them: LEN('ab ')
            // gives 3 here and 2 in SQL Server.
            s = Regex.Replace(s, @"(?<![\w@.])LEN\s*\(", "length(", I);
            s = Regex.Replace(s, @"(?<![\w@.])NEWID\s*\(\s*\)", "gen_random_uuid()", I);
            s = Regex.Replace(s, @"(?<![\w@.])SCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY\b", Identity, I);
            s = Regex.Replace(s, @"@@VERSION\b", "version()", I);
            s = Regex.Replace(s, @"@@SPID\b", "pg_backend_pid()", I);
            // IDENT_CURRENT ignores its table argument and gives the session's last identity,
            // whereas SQL Server returns the last identity made for that table in any session.
            s = Calls(s, "IDENT_CURRENT", a => Identity);
            s = Calls(s, "DATEADD", DateAdd);
            s = Calls(s, "DATEDIFF", DateDiff);
            s = Calls(s, "DATEPART", a => a.Count == 2 ? DatePart(a[0], a[1]) : null);
            foreach (string part in new[] { "YEAR", "MONTH", "DAY" })
                s = Calls(s, part, a => a.Count == 1 ? DatePart(part, a[0]) : null);
            s = Calls(s, "CONVERT", a => a.Count >= 2 ? "CAST(" + a[1] + " AS " + a[0].Trim() + ")" : null);
            s = Calls(s, "DB_NAME", a => a[0].Trim().Length == 0 ? "current_database()"
                : "(SELECT CAST(datname AS text) FROM pg_database WHERE CAST(oid AS int) = (" + a[0] + "))");
            s = Calls(s, "DB_ID", a => "(SELECT CAST(oid AS int) FROM pg_database WHERE datname = "
                + (a[0].Trim().Length == 0 ? "current_database()" : "(" + a[0] + ")") + ")");
            s = Calls(s, "COUNT", a => "CAST(COUNT(" + string.Join(",", a) + ") AS int)");
            s = Regex.Replace(s, @"\bAS\s+(datetime2|datetime|smalldatetime)\b(\s*\(\s*\d+\s*\))?", "AS timestamp", I);
            s = Regex.Replace(s, @"\bAS\s+n?(var)?char\s*\(\s*max\s*\)|\bAS\s+ntext\b", "AS text", I);
            s = Regex.Replace(s, @"\bAS\s+n(varchar|char)\b", "AS $1", I);
            s = Regex.Replace(s, @"\bAS\s+float\b(\s*\(\s*\d+\s*\))?", "AS double precision", I);
            s = Regex.Replace(s, @"\bAS\s+bit\b", "AS boolean", I);
            s = Regex.Replace(s, @"\bAS\s+money\b", "AS numeric(19,4)", I);
            s = Regex.Replace(s, @"\bAS\s+tinyint\b", "AS smallint", I);
            s = Regex.Replace(s, @"\bAS\s+uniqueidentifier\b", "AS uuid", I);
            s = Regex.Replace(s, @"(?<![\w.])sysprocesses\b", "(SELECT pid AS spid, CAST(datid AS int) AS dbid, CAST(usename AS text) AS loginame, "
                + "CAST(COALESCE(client_hostname, CAST(client_addr AS text), '') AS text) AS hostname, CAST(application_name AS text) AS program_name, "
                + "CAST(state AS text) AS status FROM pg_stat_activity WHERE backend_type = 'client backend') AS sysprocesses", I);
            s = Regex.Replace(s, @"(?<![\w.])sysdatabases\b", "(SELECT CAST(CASE datname WHEN 'postgres' THEN 'master' ELSE datname END AS text) AS name, CAST(oid AS int) AS dbid FROM pg_database "
                + "WHERE NOT datistemplate) AS sysdatabases", I);
            // Only a + next to a string literal becomes ||. A + between two string columns or
            // variables stays an addition, although SQL Server concatenates any two strings with
            // +.
            s = Regex.Replace(s, "(\u0001\\d+\u0001)\\s*\\+(?!=)", "$1 ||");
            s = Regex.Replace(s, "\\+\\s*(\u0001\\d+\u0001)", "|| $1");
            s = Top(s);
            s = Regex.Replace(s, @"(?<!@)@(\w+)", m => "@" + m.Groups[1].Value.ToLowerInvariant());
            return s;
        }

        /// <summary>Rewrites every call of a function, innermost first; f returns null to keep a call.</summary>
        static string Calls(string s, string name, Func<List<string>, string> f)
        {
            MatchCollection ms = Regex.Matches(s, @"(?<![\w@.])" + name + @"\s*\(", I);
            for (int k = ms.Count - 1; k >= 0; k--)
            {
                Match m = ms[k];
                int open = m.Index + m.Length - 1, close = Close(s, open);
                if (close < 0) continue;
                if (name == "COUNT" && Regex.IsMatch(s.Substring(close + 1), @"^\s*OVER\b", I)) continue;
                string rep = f(Args(s.Substring(open + 1, close - open - 1)));
                if (rep != null) s = s.Substring(0, m.Index) + rep + s.Substring(close + 1);
            }
            return s;
        }

        static int Close(string s, int open)
        {
            int depth = 0;
            for (int i = open; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')' && --depth == 0) return i;
            }
            return -1;
        }

        /// <summary>Splits a text at the commas outside parentheses.</summary>
        public static List<string> Args(string s)
        {
            List<string> args = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (s[i] == ',' && depth == 0) { args.Add(s.Substring(start, i - start)); start = i + 1; }
            }
            args.Add(s.Substring(start));
            return args;
        }

        static string Unit(string part)
        {
            switch (part.Trim().ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "quarter": case "qq": case "q": return "quarter";
                case "month": case "mm": case "m": return "month";
                case "week": case "wk": case "ww": return "week";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "millisecond": case "ms": return "millisecond";
                case "weekday": case "dw": return "dow";
                case "dayofyear": case "dy": case "y": return "doy";
                // An unknown part, including microsecond and nanosecond, counts as day here,
                // whereas SQL Server rejects an unrecognized datepart with an error.
                default: return "day";
            }
        }

        static string DateAdd(List<string> a)
        {
            if (a.Count != 3) return null;
            string unit = Unit(a[0]);
            string interval = unit == "quarter" ? "3 month" : unit == "dow" || unit == "doy" ? "1 day" : "1 " + unit;
            return "(CAST(" + a[2] + " AS timestamp) + trunc(CAST(" + a[1] + " AS double precision)) * INTERVAL '" + interval + "')";
        }

        static string DateDiff(List<string> a)
        {
            if (a.Count != 3) return null;
            string x = "CAST(" + a[1] + " AS timestamp)", y = "CAST(" + a[2] + " AS timestamp)";
            switch (Unit(a[0]))
            {
                case "year":
                    return "CAST(date_part('year', " + y + ") - date_part('year', " + x + ") AS int)";
                case "quarter":
                    return "CAST(date_part('year', " + y + ") * 4 + date_part('quarter', " + y + ") - date_part('year', " + x + ") * 4 - date_part('quarter', " + x + ") AS int)";
                case "month":
                    return "CAST(date_part('year', " + y + ") * 12 + date_part('month', " + y + ") - date_part('year', " + x + ") * 12 - date_part('month', " + x + ") AS int)";
                case "week":
                    return "CAST(((CAST(" + y + " AS date) - CAST(date_part('dow', " + y + ") AS int)) - (CAST(" + x + " AS date) - CAST(date_part('dow', " + x + ") AS int))) / 7 AS int)";
                case "hour": case "minute": case "second": case "millisecond":
                    string u = Unit(a[0]);
                    string per = u == "hour" ? "/ 3600" : u == "minute" ? "/ 60" : u == "second" ? "" : "* 1000";
                    string t = u == "millisecond" ? "milliseconds" : u;
                    return "CAST(round((date_part('epoch', date_trunc('" + t + "', " + y + ")) - date_part('epoch', date_trunc('" + t + "', " + x + "))) " + per + ") AS int)";
                default:
                    return "(CAST(" + y + " AS date) - CAST(" + x + " AS date))";
            }
        }

        static string DatePart(string part, string d)
        {
            string u = Unit(part);
            string v = "date_part('" + (u == "millisecond" ? "milliseconds" : u) + "', CAST(" + d + " AS timestamp))";
            // Weekday always counts Sunday as 1. SQL Server does that only under DATEFIRST 7, and
            // SET DATEFIRST has no effect here.
            return u == "dow" ? "(CAST(" + v + " AS int) + 1)" : u == "millisecond" ? "(CAST(" + v + " AS int) % 1000)" : "CAST(" + v + " AS int)";
        }

        /// <summary>SELECT TOP n ... becomes SELECT ... LIMIT n, at the end of its (sub)query.</summary>
        static string Top(string s)
        {
            // PERCENT is matched but dropped, so TOP 10 PERCENT returns at most 10 rows rather
            // than SQL Server's ten percent of the rows.
            Regex rx = new Regex(@"\bSELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+|@\w+)\s*\)?(\s+PERCENT)?\s", I);
            Match m;
            while ((m = rx.Match(s)).Success)
            {
                s = s.Substring(0, m.Index) + "SELECT " + m.Groups[1].Value + s.Substring(m.Index + m.Length);
                int depth = 0, end = s.Length;
                for (int i = m.Index; i < s.Length; i++)
                {
                    if (s[i] == '(') depth++;
                    else if (s[i] == ')' && --depth < 0) { end = i; break; }
                }
                s = s.Substring(0, end).TrimEnd() + " LIMIT " + m.Groups[2].Value + s.Substring(end);
            }
            return s;
        }
        #endregion
    }
}
