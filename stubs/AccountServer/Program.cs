// Stand-in for the online account service that ConnectionManager signs in at (account name and
// password give the account's database connection), for its licence (online registration)
// endpoint, which always refuses here, and for the biometric driver download site.
// Usage: AccountServer.exe <port> <accounts file> [driver setup file]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace AccountServer
{
    class Program
    {
        static Dictionary<string, string[]> ms_accounts = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        static string ms_strSetup;

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: AccountServer.exe <port> <accounts file> [driver setup file]");
                return 2;
            }

            string strSqlPort = Environment.GetEnvironmentVariable("PUNCHIN_SQL_PORT") ?? "51433";
            foreach (string line in File.ReadAllLines(args[1]))
            {
                if (line.Trim() == "" || line.StartsWith("#"))
                    continue;
                string[] fields = line.Split('\t');
                if (fields.Length < 3)
                    continue;
                ms_accounts[fields[0]] = new string[] { fields[1], fields[2].Replace("{PUNCHIN_SQL_PORT}", strSqlPort) };
            }

            ms_strSetup = args.Length > 2 ? args[2] : Environment.GetEnvironmentVariable("PUNCHIN_DRIVER_SETUP");

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Account server listening on 127.0.0.1:" + args[0]);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    try { Reply(context, 500, "Internal error"); } catch (Exception) { }
                }
            }
        }

        static void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();

            if (path == "/downloads/x64/setup.msi" || path == "/downloads/x86/setup.msi")
            {
                if (string.IsNullOrEmpty(ms_strSetup) || !File.Exists(ms_strSetup))
                {
                    Reply(context, 404, "Driver setup not available");
                    return;
                }
                byte[] data = File.ReadAllBytes(ms_strSetup);
                context.Response.StatusCode = 200;
                context.Response.ContentType = "application/octet-stream";
                context.Response.ContentLength64 = data.Length;
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.OutputStream.Close();
                return;
            }

            if (context.Request.HttpMethod != "POST")
            {
                Reply(context, 404, "Not found");
                return;
            }

            Dictionary<string, string> form = ReadForm(context.Request);
            string account, password;
            form.TryGetValue("account", out account);
            form.TryGetValue("password", out password);

            if (path == "/login")
            {
                string[] entry;
                if (account != null && ms_accounts.TryGetValue(account, out entry) && entry[0] == password)
                    Reply(context, 200, entry[1]);
                else
                    Reply(context, 403, "Incorrect account name or password.");
            }
            else if (path == "/license")
            {
                Reply(context, 403, "Online registration is not available for this account. Please enter a registration key.");
            }
            else
            {
                Reply(context, 404, "Not found");
            }
        }

        static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();

            foreach (string pair in body.Split('&'))
            {
                if (pair == "")
                    continue;
                int i = pair.IndexOf('=');
                string key = i < 0 ? pair : pair.Substring(0, i);
                string value = i < 0 ? "" : pair.Substring(i + 1);
                form[Uri.UnescapeDataString(key.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
            }
            return form;
        }

        static void Reply(HttpListenerContext context, int status, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.OutputStream.Close();
        }
    }
}
