/*
 * Plays a looping frame animation inside a WPF user control. The constructor loads 65 PNG frames
 * into an array. Activate starts a 20 ms DispatcherTimer. Each tick shows the current frame in
 * ProgressImage and then moves the shared index forward, wrapping back to zero. Stop halts the
 * timer and hides the image but keeps the index, so a later Activate resumes from the same frame.
 * The constructor must run before Activate, because the frames are only filled there.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;


namespace ProgressControl51x51
{
    /// <summary>
    /// Interaction logic for ProgressControl51x51.xaml
    /// </summary>
    public partial class ProgressControl51x51 : UserControl
    {
        /// <summary>
        /// Index of the frame the next tick will show. The wrap in TimerClock_Tick keeps it in
        /// 0..64, and Stop does not reset it.
        /// </summary>
        private int nCurrentIndex = 0;
        /// <summary>
        /// Has 70 slots, but the constructor fills only 0..64 and the tick wraps at 64, so slots
        /// 65..69 are never read.
        /// </summary>
        private BitmapImage[] aImages = new BitmapImage[70];
        /// <summary>
        /// Has the same signature as AddImage, so the frame update can be queued on the image's
        /// dispatcher.
        /// </summary>
        private delegate void AddImageDelegate(BitmapImage img);
        /// <summary>
        /// A DispatcherTimer raises Tick on the dispatcher of the thread that created it, which is
        /// the thread that constructed this control.
        /// </summary>
        private DispatcherTimer TimerClock = new DispatcherTimer();

        public ProgressControl51x51()
        {
            // Builds the XAML tree, which creates the named ProgressImage element that the later
            // methods read.
            InitializeComponent();
            nCurrentIndex = 0;
           
            // siteoforigin pack URIs resolve against the folder the application was launched from,
            // so each Resources/loading_NN.png must be a loose file deployed there. Slot k holds
            // file number k+1; for example, aImages[0] is loading_01.
            aImages[0] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_01.png"));
            aImages[1] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_02.png"));
            aImages[2] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_03.png"));
            aImages[3] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_04.png"));
            aImages[4] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_05.png"));
            aImages[5] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_06.png"));
            aImages[6] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_07.png"));
            aImages[7] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_08.png"));
            aImages[8] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_09.png"));
            aImages[9] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_10.png"));
            aImages[10] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_11.png"));
            aImages[11] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_12.png"));
            aImages[12] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_13.png"));
            aImages[13] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_14.png"));
            aImages[14] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_15.png"));
            aImages[15] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_16.png"));
            aImages[16] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_17.png"));
            aImages[17] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_18.png"));
            aImages[18] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_19.png"));
            aImages[19] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_20.png"));
            aImages[20] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_21.png"));
            aImages[21] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_22.png"));
            aImages[22] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_23.png"));
            aImages[23] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_24.png"));
            aImages[24] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_25.png"));
            aImages[25] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_26.png"));
            aImages[26] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_27.png"));
            aImages[27] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_28.png"));
            aImages[28] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_29.png"));
            aImages[29] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_30.png"));
            aImages[30] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_31.png"));
            aImages[31] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_32.png"));
            aImages[32] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_33.png"));
            aImages[33] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_34.png"));
            aImages[34] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_35.png"));
            aImages[35] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_36.png"));
            aImages[36] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_37.png"));
            aImages[37] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_38.png"));
            aImages[38] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_39.png"));
            aImages[39] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_40.png"));
            aImages[40] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_41.png"));
            aImages[41] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_42.png"));
            aImages[42] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_43.png"));
            aImages[43] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_44.png"));
            aImages[44] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_45.png"));
            aImages[45] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_46.png"));
            aImages[46] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_47.png"));
            aImages[47] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_48.png"));
            aImages[48] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_49.png"));
            aImages[49] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_50.png"));
            aImages[50] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_51.png"));
            aImages[51] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_52.png"));
            aImages[52] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_53.png"));
            aImages[53] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_54.png"));
            aImages[54] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_55.png"));
            aImages[55] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_56.png"));
            aImages[56] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_57.png"));
            aImages[57] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_58.png"));
            aImages[58] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_59.png"));
            aImages[59] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_60.png"));
            aImages[60] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_61.png"));
            aImages[61] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_62.png"));
            aImages[62] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_63.png"));
            aImages[63] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_64.png"));
            // Slot 64 (loading_65) is the last frame. It matches the wrap test against 64 in
            // TimerClock_Tick, so adding frames means changing both places.
            aImages[64] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/loading_65.png"));


        }

        /// <summary>
        /// Starts cycling the frames. Each call detaches and reattaches the tick handler, and the
        /// interval is set before the timer starts.
        /// </summary>
        public void Activate()
        {
            // 20 ms gives at most 50 frames a second, so one full cycle of 65 frames takes about
            // 1.3 s.
            TimerClock.Interval = new TimeSpan(0, 0, 0, 0, 20);
            TimerClock.IsEnabled = true;
            ProgressImage.Visibility = Visibility.Visible;
            // Removing before adding leaves exactly one subscription however often Activate is
            // called. Otherwise each call would add another handler, and the index would move
            // several frames per tick. Removing works with a fresh delegate instance because
            // delegate equality compares the target and the method.
            TimerClock.Tick -= new EventHandler(TimerClock_Tick);
            TimerClock.Tick += new EventHandler(TimerClock_Tick);
            TimerClock.Start();
        }


        /// <summary>
        /// Sets the displayed frame. It has to run on the thread that owns ProgressImage.
        /// </summary>
        private void AddImage(BitmapImage img)
        {
           ProgressImage.Source = img;
        }
        /// <summary>
        /// The parameter shadows the ProgressImage field. It chooses between a direct update and a
        /// queued one, based on which thread is running.
        /// </summary>
        private void BeginInvokeWithParameters(System.Windows.Controls.Image ProgressImage)
        {
            // CheckAccess is true when the calling thread owns the image's dispatcher. Ticks come
            // from a DispatcherTimer created with the control, so they normally take the direct
            // branch.
            if (!ProgressImage.Dispatcher.CheckAccess())
            {
                // The frame is chosen from aImages[nCurrentIndex] when the argument array is
                // built, before the tick moves the index forward.
                ProgressImage.Dispatcher.BeginInvoke(new AddImageDelegate(this.AddImage), new object[] { ProgressImage, aImages[nCurrentIndex] });
            }
            else
            {
                // This runs synchronously, so the new Source is set before the index moves
                // forward.
                this.AddImage(aImages[nCurrentIndex]);
            }
        }
       
        /// <summary>
        /// Traced example: with the index at 63, the tick shows frame 63 and sets the index to 64.
        /// The next tick shows frame 64 and sets it to 0.
        /// </summary>
        private void TimerClock_Tick(object sender, EventArgs e)
        {
            // The frame is shown first, so the index always names the frame about to be shown,
            // never the one already on screen.
            BeginInvokeWithParameters(this.ProgressImage);
            // The wrap test runs after the frame is shown. The index returns to 0 after frame 64
            // has been shown.
            if (nCurrentIndex >= 64) 
            {
                nCurrentIndex = 0;
            }
            else
            {
                nCurrentIndex = nCurrentIndex + 1;
            }
        }
        /// <summary>
        /// Stops ticks but leaves the index and the tick handler in place, so Activate can restart
        /// the timer and make the image visible again. Hidden, unlike Collapsed, keeps the image's
        /// layout space, so the surrounding layout does not shift.
        /// </summary>
        public void Stop()
        {
            TimerClock.Stop();
            ProgressImage.Visibility = Visibility.Hidden;
        }
    }
}
