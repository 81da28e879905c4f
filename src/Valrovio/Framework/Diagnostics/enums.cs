namespace Valrovio.Framework.Diagnostics
{
    /// <summary>
    /// Where Logger.Send reports: File only the log file; Multichannel the log file, the event log
    /// and the e-mail report; LOGNOTIFY the event log (as a warning) and the prompt shown as a
    /// notice; the other kinds the event log and the e-mail report.
    /// </summary>
    public enum LogType
    {
        Error,
        ERROR,
        EXCEPTION,
        LOGERROR,
        LOGNOTIFY,
        File,
        Multichannel
    }

    /// <summary>
    /// The kind of event a report is about; written at the head of the report.
    /// </summary>
    public enum EventType
    {
        Exception,
        EVENTERROR,
        FORM_LOAD_ERROR
    }
}
