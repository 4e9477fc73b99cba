/*
 * Allows only one running instance, decided by whether a named mutex was newly created. The first
 * instance shows an IntroScreen on a separate background thread while normal startup continues. A
 * later instance messages the existing window, brings it forward and shuts down. Any exception
 * here is shown in a message box and ends the app.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Threading;

namespace LG_Control_Center
{
	public partial class App : Application
	{
		private const Int32 WM_USER = 0x400;
		/// <summary>
		/// Private message in the WM_USER range, sent to the running instance's window with wParam
		/// LGCCPARAM_WndStateNormal.
		/// </summary>
		private const Int32 WM_LGCC = WM_USER + 0x236; // 0x400 + 0x236
		private const Int32 LGCCPARAM_WndStateNormal = 1;

		/// <summary>
		/// Kept in a field so the mutex owned by the first instance stays referenced while the app
		/// runs.
		/// </summary>
		private Mutex _mutex;
		public IntroScreen intro = null;
		public Thread newWindowThread;

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr FindWindow(string strClassName, string strWindowName);

		[DllImport("user32.dll")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("User32", SetLastError = false)]
		private static extern Int32 ShowWindow(IntPtr hwnd, Int32 nCmdShow);

		[DllImport("user32.dll")]
		public static extern int SendMessage(int hWnd, UInt32 Msg, int wParam, int lParam);

		protected override void OnStartup(StartupEventArgs e)
		{
			string AppName = "LG_Control_Center";
			bool InitSuccess;

			try
			{
				//Check App Existing
				this._mutex = new Mutex(true, AppName, out InitSuccess);

				if (InitSuccess)
				{
					//No App Existing
					//Starting Intro Screen Thread
					newWindowThread = new Thread(new ThreadStart(IntroThreadStartingPoint));
					// WPF windows need an STA thread. IsBackground lets the process exit without
					// waiting for this thread, and Dispatcher.Run keeps the intro window's
					// messages pumped.
					newWindowThread.SetApartmentState(ApartmentState.STA);

					newWindowThread.IsBackground = true;
					newWindowThread.Start();

					//App Starting
					base.OnStartup(e);
				}
				else
				{
					//App Existing
					int wnd = (int)FindWindow(null, "SELSALIO Control Center");
					if (wnd != 0)
					{
						SendMessage(wnd, WM_LGCC, LGCCPARAM_WndStateNormal, 0);
						SetForegroundWindow((IntPtr)wnd);
					}
					App.Current.Shutdown();
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace + "\n\nApplication Existing...", "Exception thrown");
				App.Current.Shutdown();
			}
		}
		private void IntroThreadStartingPoint()
		{
			intro = new IntroScreen();
			intro.Show();
			System.Windows.Threading.Dispatcher.Run();
		}
	}
} 
