/*
 * A WPF user control that plays a looping 22-frame loading animation in the ProgressImage element.
 * The constructor hides the image and loads every frame; Activate shows it and starts a 200 ms
 * DispatcherTimer. Each tick shows the frame at the shared index and then advances it. Stop halts
 * the timer and hides the image but keeps the index, so a later Activate resumes from the frame
 * where it stopped.
 */
using System;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using System.Windows.Threading;


namespace ProgressControl20x20
{
	/// <summary>
	/// ProgressControl20x20.xaml に対する相互作用ロジック
	/// </summary>
	public partial class ProgressControl20x20 : UserControl
	{
		// タイマ・イベントのイベントハンドラー
		private DispatcherTimer TimerClock = new DispatcherTimer();

		//画像を管理する配列
		private BitmapImage[] aImages = new BitmapImage[22];

		//今の画像のインデックス
		private int nCurrentIndex = 0;


		public ProgressControl20x20()
		{
			// This must run before ProgressImage is touched, because the named element is created
			// here from the XAML.
			this.InitializeComponent();

			//最初は見えないように。
			ProgressImage.Visibility = System.Windows.Visibility.Hidden;

			//現在の画像のインデックスを初期化
			nCurrentIndex = 0;

			//画像をすべて格納
			aImages[0] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani00_20.png"));
			// Each slot number matches the two-digit frame number in the file name. Siteoforigin
			// URIs resolve against the application's launch location, so these files are read from
			// disk rather than from embedded resources. All 22 slots must be filled, because the
			// tick handler reads every index.
			aImages[1] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani01_20.png"));
			aImages[2] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani02_20.png"));
			aImages[3] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani03_20.png"));
			aImages[4] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani04_20.png"));
			aImages[5] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani05_20.png"));
			aImages[6] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani06_20.png"));
			aImages[7] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani07_20.png"));
			aImages[8] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani08_20.png"));
			aImages[9] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani09_20.png"));
			aImages[10] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani10_20.png"));
			aImages[11] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani11_20.png"));
			aImages[12] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani12_20.png"));
			aImages[13] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani13_20.png"));
			aImages[14] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani14_20.png"));
			aImages[15] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani15_20.png"));
			aImages[16] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani16_20.png"));
			aImages[17] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani17_20.png"));
			aImages[18] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani18_20.png"));
			aImages[19] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani19_20.png"));
			aImages[20] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani20_20.png"));
			aImages[21] = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_loading_ani21_20.png"));
		}

		//表示して、ロードアニメーションを開始する
		public void Activate()
		{
			// 200 ms per frame over 22 frames gives one full cycle every 4.4 seconds.
			TimerClock.Interval = new TimeSpan(0, 0, 0, 0, 200);
			TimerClock.IsEnabled = true;
			// Removing the handler before adding it keeps exactly one subscription when Activate
			// is called again. Otherwise each extra call would attach another handler and advance
			// the index several times per tick.
			TimerClock.Tick -= new EventHandler(TimerClock_Tick);
			TimerClock.Tick += new EventHandler(TimerClock_Tick);
			TimerClock.Start();

			//最初見えてる状態に。
			ProgressImage.Visibility = System.Windows.Visibility.Visible;
		}

		//格納している画像を順次更新するめそっど
		private void TimerClock_Tick(object sender, EventArgs e)
		{
			// The image keeps its previous Source until the first tick, which comes one interval
			// after Activate.
			ProgressImage.Source = aImages[nCurrentIndex];

			// The index runs 0 through 21 and then wraps to 0, so it stays inside the 22-slot
			// array. For example, at 21 the test passes and the next tick shows frame 0.
			if (nCurrentIndex >= aImages.Length - 1)
			{
				nCurrentIndex = 0;
			}
			else
			{
				nCurrentIndex++;
			}
		}
		
		//止めて見えない状態にする
		public void Stop()
		{
			// The handler stays attached and nCurrentIndex is not reset here.
			TimerClock.Stop();
			ProgressImage.Visibility = System.Windows.Visibility.Hidden;
		}
	}
}
