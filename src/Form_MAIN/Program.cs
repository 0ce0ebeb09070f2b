/*
 * Starts the WinForms program as a single instance under the en-US culture, optionally shows a
 * splash screen, then runs the main form's message loop on this STA thread. A named mutex keeps a
 * second copy from starting, and two handlers write UI-thread and other unhandled exceptions to a
 * text log. The readonly flags choose between starting directly and a path that first checks for
 * administrator rights. The static glExitApp flag is shared: Main sets it once the message loop
 * ends, and the unhandled-exception handler parks failing background threads until then.
 */
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Form_MAIN
{
    static class Program
    {
        /// <summary>
        /// Set only by Main after Application.Run returns; other threads read it on each two-second
        /// poll in CurrentDomain_UnhandledException.
        /// </summary>
        private static bool glExitApp = false;

        /// <summary>
        /// The thread that runs Main; it alone sets glExitApp, so it must never wait for it.
        /// </summary>
        private static Thread glMainThread;

        #pragma warning disable CS0169
        private readonly static bool isOffcialMode = false; //<-上線時，此模式請設為true
        private readonly static bool isUsesAdminTip = false; //是否要退出並要求用戶以系統管理員開啟
        private readonly static bool isUsesSlashscreen = true;
        #pragma warning restore CS0169

        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Recorded first so the exception handler can tell Main's thread apart from the
            // threads it parks.
            glMainThread = Thread.CurrentThread;
            // Threads that set no culture of their own, including ones started later, format and
            // look up resources as en-US.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CreateSpecificCulture("en-US");

            // The mutex is named after the product, so a second process gets isNew false; the
            // using block holds it through the whole message loop.
            using (Mutex mutex = new Mutex(true, Application.ProductName, out bool isNew))
            {
                if (isNew)
                {
                    // Must be set before any form exists; UI-thread exceptions then go to
                    // Application_ThreadException, which only logs, so the loop keeps running.
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    if (isUsesAdminTip | isOffcialMode)
                    {
                        AdministratorTipDisplay();
                    }
                    else
                    {
                        if (isUsesSlashscreen | isOffcialMode) SplashScreenDisplay();
                        Application.Run(SmartTools_Form.Instance());
                    }
                    // Reached once the message loop ends or the elevated relaunch is attempted;
                    // this releases any threads parked in CurrentDomain_UnhandledException.
                    glExitApp = true;
                }
                else
                {
                    Application.Exit();
                }
            }
        }

        private static void SplashScreenDisplay()
        {
            int distritorType = SplashScreen.ReadDistributorTypeFormINI();
            SplashScreen.ShowSplashScreen(distritorType);
            if (SplashScreen.Instance != null)
            {
                // BeginInvoke posts Dispose to the splash form's queue instead of running it now,
                // so the splash stays up until Application.Run starts pumping messages for the
                // main form.
                SplashScreen.Instance.BeginInvoke(new MethodInvoker(SplashScreen.Instance.Dispose));
                SplashScreen.Instance = null;
                SmartTools_Form.Instance().SetDistributorType(distritorType);
            }
        }

        /// <summary>
        /// An administrator gets the normal startup; anyone else gets a new copy of this executable
        /// started with the "runas" verb through the shell, which asks Windows for elevation.
        /// </summary>
        private static void AdministratorTipDisplay()
        {
            WindowsPrincipal pricipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            if (pricipal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                if (isUsesSlashscreen | isOffcialMode) SplashScreenDisplay();
                Application.Run(SmartTools_Form.Instance());
            }
            else
            {
                ProcessStartInfo processInformation = new ProcessStartInfo();
                processInformation.UseShellExecute = true;
                processInformation.WorkingDirectory = Environment.CurrentDirectory;
                processInformation.FileName = Application.ExecutablePath;
                processInformation.Verb = "runas";
                try
                {
                    Process.Start(processInformation);
                }
                catch (Exception ex)
                {
                    // If the launch fails, for example when elevation is declined, the error goes
                    // to the console and Main goes on to exit with no window shown.
                    Console.WriteLine("Error occurred while starting process: " + ex.Message);
                    return;
                }
                Application.Exit();
            }
        }

        /// <summary>
        /// Blocks the failing thread, polling every 2 seconds, until Main sets glExitApp,
        /// unless the failing thread is the one running Main.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            SaveLog("-----------------------begin--------------------------");
            SaveLog("CurrentDomain_UnhandledException : " + Convert.ToString(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss")));
            SaveLog("IsTerminating : " + Convert.ToString(e.IsTerminating));
            SaveLog(e.ExceptionObject.ToString());
            SaveLog("-----------------------end----------------------------");

            while (Thread.CurrentThread != glMainThread)
            {
                if (glExitApp)
                {
                    SaveLog("ExitApp");
                    break;
                }
                Thread.Sleep(2000);
            }

        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            SaveLog("-----------------------begin--------------------------");
            SaveLog("Time:" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            SaveLog("Application_ThreadException:" + e.Exception.Message);
            SaveLog(e.Exception.StackTrace);
            SaveLog("-----------------------end----------------------------");
        }

        public static void SaveLog(string log)
        {
            // The log sits in a Log folder beside the executable, created on first use; each call
            // opens the file for append and closes it, so each line is written when the call
            // returns.
            string path = AppDomain.CurrentDomain.BaseDirectory + @"\Log";
            string name = @"\warning_msg.txt";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            using (FileStream fs = new FileStream(path + name, FileMode.Append))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                {
                    sw.WriteLine(log);
                }
            }
        }

    }
}
