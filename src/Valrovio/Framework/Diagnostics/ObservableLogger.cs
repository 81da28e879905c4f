using System;
using System.Diagnostics;

namespace Valrovio.Framework.Diagnostics
{
    /// <summary>
    /// The application's trace log: messages up to the verbosity level, and every exception,
    /// go to the trace listeners.
    /// </summary>
    public class ObservableLogger
    {
        private static ObservableLogger ms_logger = new ObservableLogger();

        public static ObservableLogger Logger
        {
            get { return ms_logger; }
        }

        /// <summary>
        /// Messages of a level above this one are not logged.
        /// </summary>
        public int VerbosityLevel { get; set; }

        public void LogMessage(int level, string message)
        {
            if (level <= VerbosityLevel)
                Trace.WriteLine(DateTime.Now.ToString("s") + " " + message);
        }

        public void LogMessage(Exception ex)
        {
            Trace.WriteLine(DateTime.Now.ToString("s") + " " + ex);
        }
    }
}
