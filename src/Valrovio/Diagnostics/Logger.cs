/*
 * Writes diagnostic messages to the Windows Application event log, to an SMTP recipient, or to
 * both, depending on a LogType chosen per logger or per call. Every Send overload funnels into
 * Log, which puts machine, OS, uptime, display, network and assembly details ahead of the message
 * before dispatching it. The email path goes through SendError, which asks the user with a Yes/No
 * box when a prompt setter has enabled prompting, and sends only on Yes. Failures in either path
 * are caught and discarded, so callers never see an error.
 */
using System;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Net.Mail;
using System.Diagnostics;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Reflection;


namespace Valrovio.Diagnostics
{
    public class Logger
    {
        private string m_strMailServerName;
        private string m_strApplicationName;
        private string m_strMailFrom;
        private string m_strRcptTo;
        private string m_strSubject;
        /// <summary>
        /// When true, SendError asks the user before mailing; it stays false after construction
        /// until SetPrompt or SetInformationPrompt changes it.
        /// </summary>
        private bool m_bUserPrompt;
        /// <summary>
        /// Text shown in that prompt; it stays null until one of the prompt setters runs.
        /// </summary>
        private string m_strPromptText;
        /// <summary>
        /// Destination used by the single-argument Send; the four-argument constructor fixes it to
        /// EventLog.
        /// </summary>
        private LogType m_logtype;
        /// <summary>
        /// Bound to the Application log; its Source is set just before each write.
        /// </summary>
        private EventLog m_eventlog;
        public Logger(string strApplicationName, string strMailServerName, string strMailFrom, string strRcptTo)
        {
            m_logtype = LogType.EventLog;
            m_strApplicationName = strApplicationName;
            // The application name also serves as the email subject.
            m_strSubject = strApplicationName;
            m_strMailServerName = strMailServerName;
            m_strMailFrom = strMailFrom;
            m_strRcptTo = strRcptTo;
            m_bUserPrompt = false;
            m_eventlog = new EventLog();
            m_eventlog.Log = "Application";
        }
        public Logger(string strApplicationName, string strMailServerName, string strMailFrom, string strRcptTo, LogType logtype )
        {
            m_logtype = logtype;
            m_strApplicationName = strApplicationName;
            m_strSubject = strApplicationName;
            m_strMailServerName = strMailServerName;
            m_strMailFrom = strMailFrom;
            m_strRcptTo = strRcptTo;
            m_bUserPrompt = false;
            m_eventlog = new EventLog();
            m_eventlog.Log = "Application";
        }
        public void SetPrompt(bool bUserPrompt, string strPromptText)
        {
            m_bUserPrompt = bUserPrompt;
            // Null or empty text gives a generic question; any other text is placed between a
            // header naming the application and the same question.
            if (strPromptText == "" || strPromptText == null)
            {
                m_strPromptText = "An error has occured in " + m_strApplicationName + ". Would you like to report the error?\nThe reporting tool may in some cases submit your computer's IP address, computer name, and the error itself.\nThe information will be used only for development purposes in order to enhance user experience.";
            }
            else
            {
                m_strPromptText = "The following error has occured in " + m_strApplicationName + ":\n\n" + strPromptText + "\n\nWould you like to report the error?\nThe reporting tool may in some cases submit your computer's IP address, computer name, and the error itself.\nThe information will be used only for development purposes in order to enhance user experience.";
            }
        }
        public void SetInformationPrompt(bool bUserPrompt, string strPromptText)
        {
            m_bUserPrompt = bUserPrompt;
            // Unlike SetPrompt, the text is shown exactly as given, with no header or question
            // added.
            m_strPromptText = strPromptText;
        }
        public void Send(string strData)
        {
            Log(strData, m_logtype, EventLogEntryType.Error);
        }
        public void Send(string strData, LogType logtype)
        {
            Log(strData, logtype, EventLogEntryType.Error);
        }
        public void Send(string strData, LogType logtype, EventType eventtype)
        {
            // Maps EventType to the matching event log severity; a value other than Error, Warning
            // or Information logs nothing.
            if (eventtype == EventType.Error)
                Log(strData, logtype, EventLogEntryType.Error);
            else if (eventtype == EventType.Warning)
                Log(strData, logtype, EventLogEntryType.Warning);
            else if (eventtype == EventType.Information)
                Log(strData, logtype, EventLogEntryType.Information);
        }
        /// <summary>
        /// Master logging method
        /// </summary>
        private void Log(string strData, LogType logtype, EventLogEntryType eventlogentrytype)
        {
            try
            {
                // The header block goes ahead of the caller's text, so the event log entry and the
                // email carry the same details.
                strData = "Computer:" + Environment.UserDomainName + "\\\\" + Environment.MachineName + "\n"
                      + "OS Version Friendly: " + Environment.OSVersion.VersionString + "\n"
                      + "OS Version: " + Environment.OSVersion.Version.ToString() + "\n"
                      + "Minutes since system start:" + ((float)((Environment.TickCount & Int32.MaxValue) / 60000)).ToString() + "\n"
                      + "Primary Monitor Size:" + SystemInformation.PrimaryMonitorSize.ToString() + "\n" 
                      + "Network:" + SystemInformation.Network.ToString() + "\n" 
                      + "Assembly Version: " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + "\n\n"   
                      + strData;

                if (logtype == LogType.EventLog || logtype == LogType.Both)
                {
                    // Creating a source can fail without administrative rights; any exception here
                    // lands in the outer catch, and with LogType.Both the email is then skipped
                    // too.
                    if (!EventLog.SourceExists(m_strApplicationName))
                        EventLog.CreateEventSource(m_strApplicationName, "Application", ".");
                    // The source must be set before WriteEntry so the entry is tied to the
                    // application name registered above.
                    m_eventlog.Source = m_strApplicationName;
                    m_eventlog.WriteEntry(strData, eventlogentrytype);
                }
                if (logtype == LogType.Email || logtype == LogType.Both)
                    SendError(strData);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Send an error message to the defined recipient
        /// </summary>
        private void SendError(string strData)
        {
            // Defaults to sending, so with prompting off every email-bound message is mailed.
            bool sendsmtp = true;
            if (m_bUserPrompt)
            {
                // Any answer other than Yes cancels this message.
                if (XtraMessageBox.Show(m_strPromptText, "Reporting Server", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    sendsmtp = true;
                else
                    sendsmtp = false;
            }
            if (sendsmtp == true)
            {
                try
                {
                    // A new client and message are built per call from the server, addresses and
                    // subject fixed at construction; send failures are discarded.
                    SmtpClient client = new SmtpClient(m_strMailServerName);
                    MailMessage msg = new MailMessage(m_strMailFrom, m_strRcptTo, m_strSubject, strData);
                    msg.IsBodyHtml = false;
                    client.Send(msg);
                }
                catch
                {
                }                
            }
        }
    }   

}
