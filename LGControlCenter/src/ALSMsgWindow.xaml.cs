/*
 * Shows a small dialog centered over the main window, with its message and confirm caption set by
 * the caller through two text properties. The checkbox state is saved as the ALSMsgBoxCheck DWORD
 * under a current-user registry key. The checkbox handlers and the static setters write 1 or 0,
 * and the static IsCheckBoxChecked reads it back, so callers can check it without creating the
 * window. The confirm and close buttons swap images on press, hover and leave, and close the
 * window on mouse release.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace LG_Control_Center
{
    /// <summary>
    /// Interaction logic for ALSMsgWindow.xaml
    /// </summary>
    public partial class ALSMsgWindow : Window
    {
        public ALSMsgWindow(LGCCMainWnd  mainWnd)
        {        
            InitializeComponent();
            // Centers on the main window. For example, main Left 100, main Width 800 and dialog
            // Width 400 give 100 + (400 − 200) = 300; Top is derived the same way from the
            // heights.
            this.Left = mainWnd.Left + (mainWnd.Width / 2 - (this.Width / 2));
            this.Top = mainWnd.Top + (mainWnd.Height / 2 - (this.Height / 2));        
        }

        public String ConfirmButton_Text
        {
            get { return ConfirmButtonText.Text; }
            set { ConfirmButtonText.Text = value; }
        }

        public String Content_Text
        {
            get { return ContentText.Text; }
            set { ContentText.Text = value; }
        }

        public static bool IsCheckBoxChecked()
        {
            // Opened read-only. If the key is absent, the method returns false and the key is not
            // created.
            RegistryKey e = Registry.CurrentUser.OpenSubKey(@"Software\GALRALIO\LGControlCenter", RegistryKeyPermissionCheck.ReadSubTree);
            if (e != null)
            {
                // A missing value defaults to -1, so it reads as unchecked; only a stored 1 counts
                // as checked.
                Object r = e.GetValue("ALSMsgBoxCheck", -1);
                e.Close();
                if (1 == (int)r)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        public static void SetCheckBoxChecked()
        {
            // Writes only when the key already exists, because OpenSubKey does not create it;
            // otherwise nothing is stored.
            RegistryKey e = Registry.CurrentUser.OpenSubKey(@"Software\GALRALIO\LGControlCenter", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (e != null)
            {
                e.SetValue("ALSMsgBoxCheck", 1, RegistryValueKind.DWord);
                e.Close();
            }
        }

        public static void SetCheckBoxUnChecked()
        {
            // Same path and rule as SetCheckBoxChecked, but stores 0.
            RegistryKey e = Registry.CurrentUser.OpenSubKey(@"Software\GALRALIO\LGControlCenter", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (e != null)
            {
                e.SetValue("ALSMsgBoxCheck", 0, RegistryValueKind.DWord);
                e.Close();
            }
        }



        private void TitleBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }


        private void ConfirmButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The pressed image stays while the button is held. MouseLeftButtonUp or MouseLeave
            // puts the normal image back.
            ConfirmButtonImage.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/btn_default_press_l.png"));
        }

        private void ConfirmButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ConfirmButtonImage.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/btn_default_normal.png"));
            // The dialog closes on release, not on press.
            Close();
        }

        private void ConfirmButton_MouseLeave(object sender, MouseEventArgs e)
        {
            // Restores the normal image if the pointer leaves while the button is held, so the
            // pressed look does not remain.
            ConfirmButtonImage.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/btn_default_normal.png"));
        }

        private void Window_Deactivated_1(object sender, EventArgs e)
        {
        }

        private void CloseBtn_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hover image; MouseLeave swaps it back.
            CloseBtn.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/popup_close_p.png"));
        }

        private void CloseBtn_MouseLeave(object sender, MouseEventArgs e)
        {
            CloseBtn.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/popup_close_n.png"));
        }

        private void CloseBtn_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }


        private void CheckBoxItem_Checked(object sender, RoutedEventArgs e)
        {
            // Performs the same write as SetCheckBoxChecked each time the box becomes checked, so
            // the choice is saved at once rather than when the dialog closes.
            RegistryKey rkeyLGInput = Registry.CurrentUser.OpenSubKey(@"Software\GALRALIO\LGControlCenter", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (rkeyLGInput != null)
            {
                rkeyLGInput.SetValue("ALSMsgBoxCheck", 1, RegistryValueKind.DWord);
                rkeyLGInput.Close();
            }
        }

        private void CheckBoxItem_Unchecked(object sender, RoutedEventArgs e)
        {
            // Mirror of the checked handler; it stores 0 whenever the box is cleared.
            RegistryKey rkeyLGInput = Registry.CurrentUser.OpenSubKey(@"Software\GALRALIO\LGControlCenter", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (rkeyLGInput != null)
            {
                rkeyLGInput.SetValue("ALSMsgBoxCheck", 0, RegistryValueKind.DWord);
                rkeyLGInput.Close();
            }
        }
    }
}
