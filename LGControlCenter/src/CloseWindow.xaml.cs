/*
 * Confirmation dialog opened over an LGCCMainWnd, placed 10 units right of and below the parent's
 * top-left corner. Its labels are set through the string properties. Its two image buttons swap
 * between pressed and normal pictures on mouse down, up and leave. Releasing OK tells the parent
 * to close the app and then closes the dialog; releasing Cancel only closes the dialog.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

namespace LG_Control_Center
{
	public partial class CloseWindow : Window
	{
		private LGCCMainWnd MainWnd;
		public CloseWindow(LGCCMainWnd ParentWnd)
		{
			InitializeComponent();
			MainWnd = ParentWnd;
			Top = MainWnd.Top + 10;
			Left = MainWnd.Left + 10;
		}

		/// <summary>
		/// Each text property forwards straight to the named XAML text element; nothing is stored
		/// in this class.
		/// </summary>
		public string MainText_Text
		{
			get
			{
				return MainText.Text;
			}
			set
			{
				MainText.Text = value;
			}
		}

		public string SubText1_Text
		{
			get
			{
				return SubText1.Text;
			}
			set
			{
				SubText1.Text = value;
			}
		}

		public string SubText2_Text
		{
			get
			{
				return SubText2.Text;
			}
			set
			{
				SubText2.Text = value;
			}
		}

		public string OkButtonText_Text
		{
			get
			{
				return OkButtonText.Text;
			}
			set
			{
				OkButtonText.Text = value;
			}
		}

		public string CancelButtonText_Text
		{
			get
			{
				return CancelButtonText.Text;
			}
			set
			{
				CancelButtonText.Text = value;
			}
		}

		private void OkButton_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// siteoforigin URIs load the picture from the Resources folder beside the
			// application's launch location, not from embedded resources, and a new BitmapImage is
			// made on every event.
			OkButtonImage.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/btn_default_press_l.png"));
		}

		private void OkButton_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			OkButtonImage.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/btn_default_normal.png"));

			MainWnd.CloseApp();
			Close();
		}

		/// <summary>
		/// DragMove requires the left button to be held, which is why it runs from the title bar's
		/// MouseLeftButtonDown handler.
		/// </summary>
		private void TitleBar_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			this.DragMove();
		}

		private void CancelButton_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			CancelButtonImage.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/btn_default_press_l.png"));
		}

		private void CancelButton_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			CancelButtonImage.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/btn_default_normal.png"));
			Close();
		}

		private void CancelButton_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
		{
			CancelButtonImage.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/btn_default_normal.png"));
		}

		/// <summary>
		/// Leaving the button restores the normal picture, so the button does not stay shown as
		/// pressed when the mouse is released elsewhere.
		/// </summary>
		private void OkButton_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
		{
			OkButtonImage.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/btn_default_normal.png"));
		}
	}
}
