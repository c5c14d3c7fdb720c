/*
 * Starts the Windows Forms application and uses a named mutex to check whether another running
 * copy already holds it, exposing the result as IsSecondProcess. Handlers for UI-thread and
 * unhandled exceptions set IsExiting, show an error dialog, then exit.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Kakeibo_cs.Component;

namespace Kakeibo_cs
{
    static class Program
    {
        static bool isExiting,isSecondProcess;

        public static bool IsExiting
        {
            get { return isExiting; }
        }

        public static bool IsSecondProcess
        {
            get { return isSecondProcess; }
        }

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            using (var mutex = new Mutex(false, "watashinokakeibo"))
            {
                // A zero timeout makes WaitOne return at once; false means another process owns
                // the mutex, yet this copy still opens its main form.
                if (!mutex.WaitOne(0, false))
                {
                    //二重起動
                    isSecondProcess = true;
                }

                Application.ThreadException += Application_ThreadException;
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                Application.AddMessageFilter(new CommonLib.MouseMessageFilter());
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
                // Released when owned, so a copy started later does not find it abandoned.
                if (!isSecondProcess)
                    mutex.ReleaseMutex();
            }
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Set before the dialog appears, so IsExiting already reads true while the dialog is
            // shown and during exit.
            isExiting = true;
            ErrorDialog er = new ErrorDialog(sender, e.Exception);
            er.ShowDialog();
            Application.Exit();
        }

        internal static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            isExiting = true;
            // ExceptionObject need not be an Exception, in which case ex is null.
            Exception ex = e.ExceptionObject as Exception;
            ErrorDialog er = new ErrorDialog(sender, ex);
            er.ShowDialog();
            Application.Exit();
        }
    }
}
