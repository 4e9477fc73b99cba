/*
 * Shows an intro window with a running progress circle. Both constructors start ProgressCircle and
 * subscribe TerminateIntroScreen to BoolChanged, so every assignment to ShouldStop notifies it.
 * OnMainLoaded closes the window through its Dispatcher, and FormColsing cancels a close request.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ProgressControl51x51;
using System.Windows.Threading;

using System.Diagnostics;

namespace LG_Control_Center{
    // Multi Thread로서의 Intro Screen
	public partial class IntroScreen : Window{
		#region MultiThread 부분

            /// <summary>
            /// Backing flag for ShouldStop. It is public, so writing it directly skips the
            /// BoolChanged notification.
            /// </summary>
            public bool _shouldStop;
            public delegate void BoolChangedEvent();
            public event BoolChangedEvent BoolChanged;
            /// <summary>
            /// Only the constructor taking a main window sets this; the parameterless constructor
            /// leaves it null.
            /// </summary>
            LGCCMainWnd mainWnd;

            public IntroScreen(LGCCMainWnd main)
            {
                InitializeComponent();

                ProgressCircle.Activate();

                // Add 'TerminateIntroScreen' to the invocation list
                BoolChanged += new BoolChangedEvent(TerminateIntroScreen);

                this.mainWnd = main;
            }

            public IntroScreen()
            {
                InitializeComponent();

                ProgressCircle.Activate();

                // Add 'TerminateIntroScreen' to the invocation list
                BoolChanged += new BoolChangedEvent(TerminateIntroScreen);
            }

            private void OnMainLoaded()
            {
                try
                {
                    // Invoke blocks the caller until Close has run on the window's dispatcher
                    // thread, so another thread can end the intro screen this way.
                    this.Dispatcher.Invoke((DispatcherPriority.Normal),
                     (Action)delegate()
                     {
                        this.Close();
                     }
                   );

                }
                catch (Exception e)
                {
                    // Failures are only traced and are not passed on to the caller.
                    Trace.WriteLine("Exception : OnMainLoaded Abort e:" + e.ToString());

                }
            }

            private void FormColsing(object sender, System.ComponentModel.CancelEventArgs e)
            {
                // Cancelling here keeps the window open whoever asked it to close.
                e.Cancel = true;//폼이 종료 될수 없도록 설정
            }

            public bool ShouldStop
            {
                get { return _shouldStop; }
                set
                {
                    // Surround with a lock statement as we are accessing data across threads
                    lock (new object())
                    {
                        _shouldStop = value;
                    }

                    // Raised on every set, even when the value is unchanged; the null check covers
                    // the case with no subscribers.
                    if (BoolChanged != null)
                        BoolChanged();
                }
            }

            public void TerminateIntroScreen()
            {

                if (_shouldStop != true)
                    return; // Not finished, so return
            }
		#endregion MultiThread 부분
	}
}
