using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PunchIn
{
    /// <summary>
    /// The program's splash screen: at start it shows on its own thread (under Mono on the calling
    /// thread) until the main window
    /// (or a dialog the program opens first) is visible; opened from the menu it is the About box.
    /// </summary>
    public partial class frmSplash : XtraForm
    {
        #region Variable Declarations

        private static frmSplash ms_frmSplash;
        private static Thread ms_oThread;

        #endregion

        public frmSplash()
        {
            InitializeComponent();
            labelControlTitle.Text = Globals.APP.Title;
            labelControlVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        #region public methods

        /// <summary>
        /// Shows the splash screen on a thread of its own. It closes itself once another window
        /// of the program is visible, or, when bWaitForClick, only when it is clicked.
        /// </summary>
        public static void ShowSplashScreen(bool bWaitForClick)
        {
            if (ms_oThread != null && ms_oThread.IsAlive)
                return;

            // Mono's drawing library can't draw text from two threads at once, and Mono raises
            // Application.Idle on every thread: there the splash shares the calling thread.
            if (Type.GetType("Mono.Runtime") != null)
            {
                CreateSplash(bWaitForClick).Show();
                Application.DoEvents();
                return;
            }

            ms_oThread = new Thread(() =>
            {
                Application.Run(CreateSplash(bWaitForClick));
                ms_frmSplash = null;
            });
            ms_oThread.IsBackground = true;
            ms_oThread.SetApartmentState(ApartmentState.STA);
            ms_oThread.Start();
        }

        private static frmSplash CreateSplash(bool bWaitForClick)
        {
            ms_frmSplash = new frmSplash();
            ms_frmSplash.ShowInTaskbar = false;
            ms_frmSplash.simpleButtonOK.Visible = bWaitForClick;
            ms_frmSplash.labelControlStatus.Text = bWaitForClick ? "" : "Loading...";
            ms_frmSplash.timerClose.Enabled = !bWaitForClick;
            return ms_frmSplash;
        }

        #endregion

        #region Overridden Members and Event Handlers

        private void timerClose_Tick(object sender, EventArgs e)
        {
            try
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!(form is frmSplash) && form.Visible)
                    {
                        timerClose.Stop();
                        Close();
                        return;
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // A window opened or closed on the main thread meanwhile; the next tick looks again.
            }
        }

        private void frmSplash_Click(object sender, EventArgs e)
        {
            if (!timerClose.Enabled)
                Close();
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
