/*
 * Reports errors through a log file, the event log and e-mail. A Logger instance holds the
 * application name, the mail settings and a default LogType. Send prefixes the text with a header
 * and then picks channels by LogType. File writes only the file. Multichannel writes the file and
 * then goes on like an error. LOGNOTIFY adds a Warning entry and may show a notice. Any other type
 * adds an Error entry and calls SendReport. Each channel swallows its own failures. The static
 * methods write only to the event log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valrovio.Framework.Configuration;

namespace Valrovio.Framework.Diagnostics
{
    /// <summary>
    /// Error reporting of an application: the event log, a log file and an e-mail report to the
    /// developers, optionally after asking the user.
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// Names the event source, the log folder and the mail subject.
        /// </summary>
        private string m_strApplicationName;
        private string m_strSmtpServer;
        private string m_strReportTo;
        private string m_strReportFrom;
        private LogType m_logtype;
        /// <summary>
        /// Off by default, so reports are mailed without asking.
        /// </summary>
        private bool m_bUserPrompt;
        private string m_strPromptText;

        /// <summary>
        /// The application's settings; APP.TITLE, when set, names the event source of the static
        /// methods.
        /// </summary>
        public static IGlobalConfiguration GlobalConfiguration { get; set; }

        public Logger(string strApplicationName, string strSmtpServer, string strReportTo, string strReportFrom, LogType logtype)
        {
            m_strApplicationName = strApplicationName;
            m_strSmtpServer = strSmtpServer;
            m_strReportTo = strReportTo;
            m_strReportFrom = strReportFrom;
            m_logtype = logtype;
        }

        public void SetPrompt(bool bUserPrompt)
        {
            // With null text, SendReport uses its default wording and LOGNOTIFY shows no notice.
            SetPrompt(bUserPrompt, null);
        }

        /// <summary>
        /// With bUserPrompt, the user is asked before an e-mail report is sent, and a LOGNOTIFY
        /// report shows strPromptText as a notice.
        /// </summary>
        public void SetPrompt(bool bUserPrompt, string strPromptText)
        {
            m_bUserPrompt = bUserPrompt;
            m_strPromptText = strPromptText;
        }

        public void Send(string strData)
        {
            Send(strData, m_logtype, EventType.EVENTERROR);
        }

        public void Send(string strData, LogType logtype)
        {
            Send(strData, logtype, EventType.EVENTERROR);
        }

        /// <summary>
        /// Reports strData where logtype says; never throws.
        /// </summary>
        public void Send(string strData, LogType logtype, EventType eventtype)
        {
            // The header goes on first, so every channel gets the same text. For example,
            // "EVENTERROR in App on HOST (…)" followed by a blank line.
            strData = eventtype + " in " + m_strApplicationName + " on " + Environment.MachineName
                + " (" + Environment.OSVersion.VersionString + ")\n\n" + strData;

            if (logtype == LogType.File || logtype == LogType.Multichannel)
            {
                try
                {
                    string strFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), m_strApplicationName);
                    Directory.CreateDirectory(strFolder);
                    // A local sortable timestamp starts each entry, and a blank line separates
                    // entries. Failures are ignored so the later channels still run.
                    File.AppendAllText(Path.Combine(strFolder, "error.log"), DateTime.Now.ToString("s") + " " + strData + "\n\n");
                }
                catch (Exception)
                {
                }
            }
            if (logtype == LogType.File)
                return;

            // LOGNOTIFY logs a Warning; every other type that gets here logs an Error.
            WriteEntry(m_strApplicationName, logtype == LogType.LOGNOTIFY ? EventLogEntryType.Warning : EventLogEntryType.Error, strData);

            if (logtype == LogType.LOGNOTIFY)
            {
                // The notice appears only when prompting is on and text is set.
                if (m_bUserPrompt && !string.IsNullOrEmpty(m_strPromptText))
                    XtraMessageBox.Show(m_strPromptText, m_strApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                SendReport(strData);
        }

        private void SendReport(string strData)
        {
            // Any missing mail setting ends the method silently, before the user is asked.
            if (string.IsNullOrEmpty(m_strSmtpServer) || string.IsNullOrEmpty(m_strReportTo) || string.IsNullOrEmpty(m_strReportFrom))
                return;
            // Any answer but Yes cancels the report.
            if (m_bUserPrompt && XtraMessageBox.Show(
                    (string.IsNullOrEmpty(m_strPromptText) ? "An error has occured in " + m_strApplicationName + "." : m_strPromptText)
                    + "\n\nWould you like to report the error?", "Reporting Server", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                return;
            try
            {
                // Send failures are swallowed; the event-log entry has already been written.
                using (SmtpClient client = new SmtpClient(m_strSmtpServer))
                using (MailMessage msg = new MailMessage(m_strReportFrom, m_strReportTo, m_strApplicationName, strData))
                    client.Send(msg);
            }
            catch (Exception)
            {
            }
        }

        public static void PostToEventLog(EventLogEntryType type, string strMessage)
        {
            // The source falls back to "Valrovio" when no configuration is set or APP.TITLE is
            // empty.
            string strSource = GlobalConfiguration == null ? null : GlobalConfiguration["APP.TITLE"];
            WriteEntry(string.IsNullOrEmpty(strSource) ? "Valrovio" : strSource, type, strMessage);
        }

        /// <summary>
        /// There is no web error service: the entry goes to the event log.
        /// </summary>
        public static void PostToWebAndEventLog(EventLogEntryType type, string strMessage)
        {
            PostToEventLog(type, strMessage);
        }

        public static void PostToWebAndEventLog(EventLogEntryType type, Exception ex)
        {
            // ToString includes the exception type, message, stack trace and inner exceptions.
            PostToEventLog(type, ex.ToString());
        }

        private static void WriteEntry(string strSource, EventLogEntryType type, string strMessage)
        {
            try
            {
                // Registers a missing source under the Application log. If either call fails, for
                // example without rights to register a source, the entry is lost without notice.
                if (!EventLog.SourceExists(strSource))
                    EventLog.CreateEventSource(strSource, "Application");
                EventLog.WriteEntry(strSource, strMessage, type);
            }
            catch (Exception)
            {
            }
        }
    }
}
