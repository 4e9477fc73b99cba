/*
 * Enforces a single running instance: startup takes a named system mutex without waiting, and
 * shuts the application down if creating it fails or another process already holds it.
 */
using System;
using System.Threading;
using System.Windows;

namespace LGNoticeWnd
{
    /// <summary>
    /// App.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Kept in a field so the mutex stays referenced, and owned, while the application runs.
        /// </summary>
        private Mutex mutex;

        protected override void OnStartup(StartupEventArgs e)
        {
            string appName = "LGNoticeWnd";

            try
            {
                mutex = new Mutex(false, appName);
            }
            catch (Exception ex)
            {
                Current.Shutdown();
                return;
            }

            if (mutex.WaitOne(0, false))
            {
                base.OnStartup(e);
            }
            else
            {
                Current.Shutdown();
            }
        }
    }
}
