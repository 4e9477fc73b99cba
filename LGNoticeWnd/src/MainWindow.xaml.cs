/*
 * Drives a localized notice popup with two image-drawn buttons, a close image and an opt-out
 * checkbox. On construction it picks a user account through WMI, reads that account's locale name
 * from its registry hive, switches the thread's UI culture to it and fills the text elements from
 * the TextTable resources. Mouse handlers swap button images between normal, rollover and pressed
 * states. Releasing the agree, cancel or close control shuts the application down, and the agree
 * path may first launch an installer. The checkbox writes a DWORD flag under the default user
 * hive.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace LGNoticeWnd
{
	/// <summary>
	/// MainWindow.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class MainWindow : Window
	{
        /// <summary>
        /// Resolves strings from the embedded TextTable resources for
        /// Thread.CurrentThread.CurrentUICulture, so the culture must be set before GetString is
        /// called.
        /// </summary>
        public ResourceManager m_ResourceManager = new ResourceManager("LGNoticeWnd.TextTable", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Read by the agree handler for marker text; it starts empty.
        /// </summary>
        private string Arg = "";

        /// <summary>
        /// InitializeComponent must run first so the named text elements exist before
        /// Set_CurrentCultureText2 writes to them; that variant is the one used at startup.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            Set_CurrentCultureText2();
        }

        /// <summary>
        /// Returns the computer system's Model value as a string, or null when no local property
        /// named Model is found or any WMI step throws; the searcher and result collection are
        /// disposed on each return path.
        /// </summary>
        public static string GetModelName()
        {
            string query = "SELECT * FROM Win32_ComputerSystem";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            ManagementObjectCollection moc = searcher.Get();

            try
            {
                foreach (ManagementObject Mo in moc)
                {
                    PropertyDataCollection proDataCol = Mo.Properties;
                    PropertyDataCollection.PropertyDataEnumerator proEnumerator = proDataCol.GetEnumerator();

                    // Walks the properties of each instance; the first local property named Model
                    // ends the search, so only the first instance that has one is read.
                    while (proEnumerator.MoveNext())
                    {
                        PropertyData Data = proEnumerator.Current;

                        if( Data.IsLocal && Data.Name.ToString() == "Model" )
                        {
                            // A null Model value makes ToString throw, which the catch turns into
                            // a null result.
                            string model = Mo[Data.Name.ToString()].ToString();
                            searcher.Dispose();
                            moc.Dispose();
                            return model;
                        }
                    }
                }

                searcher.Dispose();
                moc.Dispose();
                return null;
            }
            catch
            {
                searcher.Dispose();
                moc.Dispose();
                return null;
            }
        }

        /// <summary>
        /// Localizes the window with POPUP_CONTENT as body text. Any exception on the way is traced
        /// and leaves the texts as they were before the call.
        /// </summary>
        public void Set_CurrentCultureText()
        {
            try
            {
                string scope = @"\\.\ROOT\cimv2";
                string className = "Win32_UserAccount";
                string user_sid = "";

                ManagementClass cls = new ManagementClass(scope + ":" + className);

                foreach (ManagementObject Win32Reg_UserAccount in cls.GetInstances())
                {
                    // Every account is visited and each one whose Status contains OK overwrites
                    // user_sid, so the last such account in enumeration order wins.
                    if (Win32Reg_UserAccount["Status"].ToString().Contains("OK"))
                        user_sid = Win32Reg_UserAccount["SID"].ToString();
                    // These trace lines call ToString on account properties; a null property
                    // throws, and the catch then skips all text assignment below.
                    Trace.WriteLine("FullName : " + Win32Reg_UserAccount["FullName"].ToString());
                    Trace.WriteLine("SID : " + Win32Reg_UserAccount["SID"].ToString());
                    Trace.WriteLine("Statusc : " + Win32Reg_UserAccount["Status"].ToString());
                    Trace.WriteLine("LocalAccount : " + Win32Reg_UserAccount["LocalAccount"].ToString());
                }
                {
                    Trace.WriteLine(user_sid + @"\Control Panel\International");
                    {
                        // Reads LocaleName from HKEY_USERS under the chosen SID, for example ko-KR
                        // selects the Korean culture; if the key is absent, OpenSubKey returns
                        // null and the GetValue call throws into the catch.
                        string localCode = (string)Microsoft.Win32.Registry.Users.OpenSubKey(user_sid + @"\Control Panel\International").GetValue("LocaleName", "");
                        Trace.WriteLine("localCode : " + localCode);
                        // GetCultureInfo throws CultureNotFoundException for an unknown name,
                        // which also ends in the catch before any text is set.
                        Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(localCode);
                        // GetString falls back through the culture's parents to the neutral
                        // resources and returns null if the key exists nowhere.
                        Title.Text = m_ResourceManager.GetString("POPUP_TITLE");
                        Content.Text = m_ResourceManager.GetString("POPUP_CONTENT");
                        ConfirmButtonText.Text = m_ResourceManager.GetString("BUTTON_OK");
                        CancelButtonText.Text = m_ResourceManager.GetString("BUTTON_CANCEL");
                        ChkLabel.Content = m_ResourceManager.GetString("ChkLabel");
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception : " + e.ToString());
            }
        }

        /// <summary>
        /// Same lookup as Set_CurrentCultureText, but uses POPUP_CONTENT2.
        /// </summary>
        public void Set_CurrentCultureText2()
        {
            // Unlike the other variants, an account is chosen only if its SID is also a subkey of
            // HKEY_USERS, that is, its hive is loaded, and a missing International key yields an
            // empty locale instead of an exception.
            try
            {
                string scope = @"\\.\ROOT\cimv2";
                string className = "Win32_UserAccount";
                string user_sid = "";

                ManagementClass cls = new ManagementClass(scope + ":" + className);

                foreach (ManagementObject Win32Reg_UserAccount in cls.GetInstances())
                {
                    // GetSubKeyNames is reread for every account, and the LINQ Contains match on
                    // the string array is exact and case-sensitive.
                    if (Win32Reg_UserAccount["Status"].ToString().Contains("OK")
                        && Microsoft.Win32.Registry.Users.GetSubKeyNames().Contains(Win32Reg_UserAccount["SID"].ToString()))
                        user_sid = Win32Reg_UserAccount["SID"].ToString();
                    Trace.WriteLine("FullName : " + Win32Reg_UserAccount["FullName"].ToString());
                    Trace.WriteLine("SID : " + Win32Reg_UserAccount["SID"].ToString());
                    Trace.WriteLine("Statusc : " + Win32Reg_UserAccount["Status"].ToString());
                    Trace.WriteLine("LocalAccount : " + Win32Reg_UserAccount["LocalAccount"].ToString());
                }
                {
                    Trace.WriteLine(user_sid + @"\Control Panel\International");
                    {
                        string localCode;
                        // The using block disposes the key; intlKey is null when the key cannot be
                        // opened.
                        using (Microsoft.Win32.RegistryKey intlKey = Microsoft.Win32.Registry.Users.OpenSubKey(user_sid + @"\Control Panel\International"))
                        {
                            // GetValue returns the given default when LocaleName is absent; the
                            // cast throws if the stored value is not a string.
                            localCode = intlKey == null ? "" : (string)intlKey.GetValue("LocaleName", "");
                        }
                        Trace.WriteLine("localCode : " + localCode);
                        Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(localCode);
                        Title.Text = m_ResourceManager.GetString("POPUP_TITLE");
                        Content.Text = m_ResourceManager.GetString("POPUP_CONTENT2");
                        ConfirmButtonText.Text = m_ResourceManager.GetString("BUTTON_OK");
                        CancelButtonText.Text = m_ResourceManager.GetString("BUTTON_CANCEL");
                        ChkLabel.Content = m_ResourceManager.GetString("ChkLabel");
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception : " + e.ToString());
            }
        }

        /// <summary>
        /// Same lookup again with POPUP_CONTENT3; it leaves ConfirmButtonText unset.
        /// </summary>
        public void Set_CurrentCultureText3()
        {
            // Account choice and registry read follow Set_CurrentCultureText, so a missing
            // International key throws into the catch and no text is changed.
            try
            {
                string scope = @"\\.\ROOT\cimv2";
                string className = "Win32_UserAccount";
                string user_sid = "";

                ManagementClass cls = new ManagementClass(scope + ":" + className);

                foreach (ManagementObject Win32Reg_UserAccount in cls.GetInstances())
                {
                    if (Win32Reg_UserAccount["Status"].ToString().Contains("OK"))
                        user_sid = Win32Reg_UserAccount["SID"].ToString();
                    Trace.WriteLine("FullName : " + Win32Reg_UserAccount["FullName"].ToString());
                    Trace.WriteLine("SID : " + Win32Reg_UserAccount["SID"].ToString());
                    Trace.WriteLine("Statusc : " + Win32Reg_UserAccount["Status"].ToString());
                    Trace.WriteLine("LocalAccount : " + Win32Reg_UserAccount["LocalAccount"].ToString());
                }
                {
                    Trace.WriteLine(user_sid + @"\Control Panel\International");
                    {
                        string localCode = (string)Microsoft.Win32.Registry.Users.OpenSubKey(user_sid + @"\Control Panel\International").GetValue("LocaleName", "");
                        Trace.WriteLine("localCode : " + localCode);
                        Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(localCode);
                        Title.Text = m_ResourceManager.GetString("POPUP_TITLE");
                        Content.Text = m_ResourceManager.GetString("POPUP_CONTENT3");
                        CancelButtonText.Text = m_ResourceManager.GetString("BUTTON_CANCEL");
                        ChkLabel.Content = m_ResourceManager.GetString("ChkLabel");
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception : " + e.ToString());
            }
        }

        /// <summary>
        /// Each button is drawn from left, middle and right slices, and all three are swapped
        /// together so the pieces stay in the same state.
        /// </summary>
        private void AgreeGrid_MouseEnter_1(object sender, MouseEventArgs e)
        {
            AgreeImgL.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_rollover_l.png"));
            AgreeImgM.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_rollover_m.png"));
            AgreeImgR.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_rollover_r.png"));
        }

        /// <summary>
        /// Leaving restores the normal slices, also while pressed, so a press that drags off the
        /// control ends here.
        /// </summary>
        private void AgreeGrid_MouseLeave_1(object sender, MouseEventArgs e)
        {
            AgreeImgL.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_normal_l.png"));
            AgreeImgM.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_normal_m.png"));
            AgreeImgR.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_normal_r.png"));
        }

        /// <summary>
        /// Only the image changes on press; the action happens on release in the MouseLeftButtonUp
        /// handler.
        /// </summary>
        private void AgreeGrid_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            AgreeImgL.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_press_l.png"));
            AgreeImgM.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_press_m.png"));
            AgreeImgR.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_press_r.png"));
        }

        /// <summary>
        /// Releasing over the agree control ends the dialog. The installer path is built from the
        /// Windows folder by replacing the upper-case segment WINDOWS with Users, so C:\WINDOWS
        /// gives C:\Users\Default\Documents\...\install.exe; Replace is case-sensitive, so a folder
        /// reported as C:\Windows is left unchanged. The launch happens only when Arg contains the
        /// marker and the file exists.
        /// </summary>
        private void AgreeGrid_MouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            if (Arg.Contains("McAfee")
                && File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Windows).Replace("WINDOWS", "Users") + @"\Default\Documents\McAfee\install.exe"))
            {
                // Process.Start does not wait for the installer, so shutdown follows at once and
                // the installer keeps running on its own.
                Process.Start(Environment.GetFolderPath(Environment.SpecialFolder.Windows).Replace("WINDOWS", "Users") + @"\Default\Documents\McAfee\install.exe");
            }
            //exit
            Application.Current.Shutdown();
        }

        /// <summary>
        /// The cancel control uses the same three-slice images and state scheme as the agree
        /// control.
        /// </summary>
        private void CancelGrid_MouseEnter(object sender, MouseEventArgs e)
        {
            CancelImgL.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_rollover_l.png"));
            CancelImgM.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_rollover_m.png"));
            CancelImgR.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_rollover_r.png"));
        }

        private void CancelGrid_MouseLeave(object sender, MouseEventArgs e)
        {
            CancelImgL.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_normal_l.png"));
            CancelImgM.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_normal_m.png"));
            CancelImgR.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_normal_r.png"));
        }

        private void CancelGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CancelImgL.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_press_l.png"));
            CancelImgM.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_press_m.png"));
            CancelImgR.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_btn_default_press_r.png"));
        }

        /// <summary>
        /// Cancel only shuts down; it writes nothing and launches nothing.
        /// </summary>
        private void CancelGrid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //exit
            Application.Current.Shutdown();
        }

        /// <summary>
        /// The close image uses the single files suffixed r, n and d for rollover, normal and
        /// pressed.
        /// </summary>
        private void CloseBtn_MouseEnter_1(object sender, MouseEventArgs e)
        {
            CloseBtn.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_close_r.png"));
        }

        private void CloseBtn_MouseLeave_1(object sender, MouseEventArgs e)
        {
            CloseBtn.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_close_n.png"));
        }

        private void CloseBtn_MouseDown_1(object sender, MouseButtonEventArgs e)
        {
            CloseBtn.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/popup_close_d.png"));
        }

        /// <summary>
        /// Closing through this image behaves like cancel and only shuts down.
        /// </summary>
        private void CloseBtn_MouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            //exit
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Writes IsLGNoticeDisabled2 = 1 as a DWORD under the .DEFAULT hive's Parameters key,
        /// opened writable. A missing key makes OpenSubKey return null and SetValue throw, and
        /// denied write access also throws; both are swallowed, so the box can show checked with
        /// nothing stored.
        /// </summary>
        private void ChkBox_Checked(object sender, RoutedEventArgs e)
        {
            string subkey = @".DEFAULT\Software\GALRALIO\SELSALIO Control Center\Parameters";
            try
            {
                String statusregistryPath = subkey;
                Microsoft.Win32.RegistryKey statusdevKey = Microsoft.Win32.Registry.Users.OpenSubKey(statusregistryPath, true);

                statusdevKey.SetValue("IsLGNoticeDisabled2", 1, Microsoft.Win32.RegistryValueKind.DWord);
                statusdevKey.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirrors ChkBox_Checked but stores 0, and swallows failures the same way.
        /// </summary>
        private void ChkBox_Unchecked(object sender, RoutedEventArgs e)
        {
            string subkey = @".DEFAULT\Software\GALRALIO\SELSALIO Control Center\Parameters";
            try
            {
                String statusregistryPath = subkey;
                Microsoft.Win32.RegistryKey statusdevKey = Microsoft.Win32.Registry.Users.OpenSubKey(statusregistryPath, true);
                statusdevKey.SetValue("IsLGNoticeDisabled2", 0, Microsoft.Win32.RegistryValueKind.DWord);
                statusdevKey.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Texts are already set by the constructor before Loaded fires.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {

        }

    }
}
