/*
 * A popup that opens at a fixed offset from the main window and shows a version string read from
 * the registry's default-user hive. A confirm button and a close button swap their images on mouse
 * events and close the window. The window also closes itself as soon as it loses activation.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace LG_Control_Center
{
    /// <summary>
    /// InfoWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class InfoWindow : Window
    {
        string strVersionTitle;
        public InfoWindow(LGCCMainWnd mainWnd)
        {
            InitializeComponent();
            // The offsets are added to the main window's top-left corner: a main window at top
            // 100, left 200 puts this popup at top 185, left 612.
            this.Top = mainWnd.Top + 85;
            this.Left = mainWnd.Left + 412;
            // Both mainWnd and its m_ResourceManager must be non-null, or the constructor throws.
            strVersionTitle =  mainWnd.m_ResourceManager.GetString("INFOWINDOW_VERSION");

            GetVersionText();

        }

        public String ConfirmButton_Text
        {
            get { return this.ConfirmButtonText.Text; }
            set { this.ConfirmButtonText.Text = value; }
        }

        public String Version_Text
        {
            get { return this.VersionText.Text; }
            set { this.VersionText.Text = value; }
        }

        private void GetVersionText()
        {
            // The key is opened read-only. If it is absent, OpenSubKey returns null and
            // VersionText keeps the text set in XAML.
            using (Microsoft.Win32.RegistryKey subKeyRegeditVersion = Microsoft.Win32.Registry.Users.OpenSubKey(@".DEFAULT\Software\GALRALIO\SELSALIO Control Center\Parameters", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree))
            if (subKeyRegeditVersion != null)
            {
                // The direct cast throws if "Version" is stored as a non-string type such as a
                // DWORD.
                String s = (String)subKeyRegeditVersion.GetValue("Version");

                /*version 자리 검색 후 setting*/
                if (s != null && s.Length > 0)
                {
                    this.VersionText.Text = "Version : " + s;
                }
                else // 값없는 key 처리
                {
                    // An absent or empty "Version" value shows this fixed message instead of a
                    // number.
                    VersionText.Text = "This Version is only for Windows 8";
                }
            }
        }

        private void TitleBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void ConfirmButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ConfirmButtonImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/btn_default_press_l.png"));

        }

        private void ConfirmButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            // Releasing the button restores the normal image and then closes the window.
            ConfirmButtonImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/btn_default_normal.png"));
            this.Close();

        }

        private void ConfirmButton_MouseLeave(object sender, MouseEventArgs e)
        {

            // Leaving after a press resets the image, so the button does not stay shown as
            // pressed.
            ConfirmButtonImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/btn_default_normal.png"));

        }

        private void Window_Deactivated_1(object sender, EventArgs e)
        {
            try
            {
                // Any exception from Close is discarded.
                this.Close();
            }
            catch { }
        }


        #region mouse event handler
        private void CloseBtn_MouseEnter(object sender, MouseEventArgs e)
        {
            // The _p and _n images show the close button's hover and normal states.
            this.CloseBtn.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/popup_close_p.png"));
        }
        private void CloseBtn_MouseLeave(object sender, MouseEventArgs e)
        {
            this.CloseBtn.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/popup_close_n.png"));
        }

        private void CloseBtn_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        #endregion 마우스 이벤트 처리
    }
}
