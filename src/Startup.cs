/*
 * Starts the Windows Forms application. A command-line switch opens a setup or database-admin tool
 * instead; otherwise the app runs only if this process wins both a named mutex and a lock file.
 * MainApp loads global state, builds the shared RRApplicationContext held in a static field, and
 * runs its message loop. Restart later calls MainApp again, which reuses that context and only
 * rebuilds the main form. Exit and Restart dispose the form and close global state first, and the
 * ApplicationExit handler releases the mutex.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;

namespace MELDADEX.POP
{
    #region Startup
    public class Startup
    {
        private static RRApplicationContext _context = null;
        private static System.Threading.Mutex m_Mutex;
        private static System.IO.FileStream m_Lock;

        private Startup()
        {
        }

        public static RRApplicationContext Context
        {
            get
            {
                return _context;
            }
        }
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                // Reads the second character, so "/c" and "-C" both match, and the argument needs
                // at least two characters; any other switch falls through to a normal start.
                switch (args[0][1])
                {
                    case 'c':
                    case 'C':
                        RMS.AddOn.ConfigManagement.ShowSetup(BO.BusinessRule.Const.REG_APP_NAME);
                        return;
                    case 'a':
                    case 'A':
                        RMS.AddOn.DbManagement.ShowAdmin(Global.Session, BO.BusinessRule.Const.REG_APP_NAME, BO.BusinessRule.DbAdm);
                        return;
                }
            }
            if(IsFirstInstance())
                MainApp();
        }
        private static bool MainApp()
        {
            var retVal = false;
            try
            {
                if (Global.LoadApp())
                {
                    // On the first call this blocks in Application.Run until the loop ends; when
                    // Restart calls it from inside that loop, only Init runs, building a new main
                    // form on the existing context.
                    if (_context == null)
                    {
                        _context = new RRApplicationContext();
                        retVal = _context.Init();
                        if (retVal)
                            System.Windows.Forms.Application.Run(_context);
                    }
                    else
                        retVal = _context.Init();
                }
            }
            catch (Exception ex)
            {
                RMSPOP.Forms.GlobalRMS.HandleError(ex.Message);
            }
            // The context stays null only when LoadApp failed or threw before it was created, so
            // the instance lock is released here; otherwise OnExit releases it.
            if (_context == null)
                ReleaseInstance();
            return retVal;
        }

        private static bool IsFirstInstance()
        {
            var retVal = false;
            try
            {
                m_Mutex = new System.Threading.Mutex(false, System.Windows.Forms.Application.ProductName);
                // A zero timeout makes WaitOne return at once, and the lock file is tried only
                // after the mutex is won; an exception from either, such as a file already locked,
                // leaves the result false.
                retVal = m_Mutex.WaitOne(TimeSpan.Zero, false) && LockInstanceFile();
            }
            catch (Exception) { }
            return retVal;
        }

        /// <summary>
        /// Mono keeps a named mutex inside its own process, so a second process also takes a lock
        /// on a file named like the mutex in the temp folder; the system drops the lock when the
        /// process ends. Throws while another process holds it.
        /// </summary>
        private static bool LockInstanceFile()
        {
            m_Lock = new System.IO.FileStream(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Windows.Forms.Application.ProductName + ".lock"), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
            // Locks just the first byte, and the stream stays open in m_Lock for the life of the
            // process.
            m_Lock.Lock(0, 1);
            return true;
        }

        private static void OnExit(object sender, EventArgs args)
        {
            ReleaseInstance();
        }

        private static void ReleaseInstance()
        {
            try
            {
                // Any exception, such as releasing a mutex this thread does not own, is swallowed.
                m_Mutex.ReleaseMutex();
                m_Mutex.Close();
            }
            catch (Exception) { }
        }

        public class RRApplicationContext : ApplicationContext
        {
            private frmMaster _fMain = null;

            public RRApplicationContext()
            {
                // The context is built once per process, so the handler is attached once.
                System.Windows.Forms.Application.ApplicationExit += new EventHandler(OnExit);
            }

            public Form MasterForm { get { return (Form)_fMain; } }

            public bool Init()
            {
                _fMain = new frmMaster();
                var retVal = _fMain.Init();
                if (retVal) _fMain.Show();
                return retVal;
            }

            public void Exit(bool silent)
            {
                if (!silent)
                    if (MessageBox.Show(MELDADEX.APP.Resources.AppResource.EXITMSG, MELDADEX.APP.Resources.AppResource.APP_PRODCT_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                        return;
                // Answering anything but Yes returns above with the form and global state
                // untouched.
                if (_fMain != null) _fMain.Dispose();
                _fMain = null;
                Global.CloseApp();
                ExitThread();
            }

            public void Restart(bool silent)
            {
                if (!silent)
                    MessageBox.Show(MELDADEX.APP.Resources.AppResource.APPRESTARTMSG, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                if (_fMain != null) _fMain.Dispose();
                _fMain = null;
                Global.CloseApp();
                // If rebuilding the main form fails, the message loop ends and the application
                // closes.
                if (!MainApp())
                    ExitThread();
            }
        }
    }
    #endregion
}
