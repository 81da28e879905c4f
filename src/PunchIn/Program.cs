/*
 * Starts the desktop application: it sets up logging from Gl settings and Windows Forms, registers
 * the app for startup on its first run, then shows the splash screen and runs the main form when
 * SingleApplication.Run returns true. Any exception escaping these steps is logged, sent as an
 * error report and shown in a message box.
 */
using PunchIn.Globals;
using Valrovio.Framework.Diagnostics;
using Valrovio.Framework.Processes;
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Valrovio.Framework.Platform;

namespace PunchIn
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        /// 
      [STAThread]
        static void Main()
        {

            Valrovio.Framework.Diagnostics.ObservableLogger.Logger.VerbosityLevel = 0;
            Valrovio.Framework.Diagnostics.ObservableLogger.Logger.LogMessage(1,"Application Started");

            Valrovio.Framework.Diagnostics.Logger.GlobalConfiguration =Gl.GetConfiguration();
            // Built before the try block so the catch handler can still use it to report failures.
            Logger log = new Logger(Assembly.GetExecutingAssembly().GetModules()[0].Name, Gl.Get("ERRORLOGGER.SMTPSERVER"), Gl.Get("ERRORLOGGER.REPORTTOEMAIL"), Gl.Get("ERRORLOGGER.REPORTFROMEMAIL"), LogType.Error);
         try
         {




             // Makes the UI culture match the current formatting culture.
             Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

             Application.EnableVisualStyles();
             Application.SetCompatibleTextRenderingDefault(false);
             //To make sure this application won't run more than once
             bool isSingleInstance = SingleApplication.Run(true);

             //Add the app to the registry in the first time run only
             if (PunchIn.Properties.Settings.Default.LaunchOnFirstTimeStartup.ToString() == null || PunchIn.Properties.Settings.Default.LaunchOnFirstTimeStartup)
             {
                 //Set the first launch of the application to be false and save it
                 try
                 {
                     // The flag is cleared and saved before the startup registration, so a failed
                     // registration is only logged and is not retried on later launches.
                     PunchIn.Properties.Settings.Default.LaunchOnFirstTimeStartup = false;
                     PunchIn.Properties.Settings.Default.Save();
                     
                     ClickOnceHelper.SetApplicationStartup(Gl.Get("CLICKONCE.PUBLISHER"),Gl.Get("CLICKONCE.PRODUCTNAME"), true);
                 }
                 catch(Exception ex)
                 {
                     ObservableLogger.Logger.LogMessage(ex);
                 }
             }

             // When this is false, Main returns without opening any window.
             if (isSingleInstance)
             {
                 frmSplash.ShowSplashScreen(false);

                 Application.Run(new frmMain());


             }
         }
         catch(Exception e)
            {
            	ObservableLogger.Logger.LogMessage(e);
                log.SetPrompt(false, "");
                // Sends the error through the SMTP settings given to the Logger; the prompt is
                // turned off first.
                log.Send(e.Source + "\n" + e.StackTrace + "\n" + e.Message, LogType.Error, EventType.Exception);
                MessageBox.Show(e.Message + "\n" + e.Source + "\n" + e.StackTrace + "\n");
            }
        }
    }
}
