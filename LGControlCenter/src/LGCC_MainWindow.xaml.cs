/*
 * Builds and runs the settings window in stages. A background STA thread first reads every
 * supported setting into a slot table, with -1 for anything unreadable. The constructor then
 * creates one module control per readable slot and groups the modules into category tiles, whose
 * layout GUIGen computes; each category page is filled with its modules the first time it is
 * opened. User changes go to the device controller, the Windows control helper or an elevated
 * helper process, and the results are usually read back into the controls. WMI watchers, audio
 * callbacks, window messages and system events refresh the controls from other threads, mostly
 * through Dispatcher.Invoke.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Timers;
using System.Management;
using Timer = System.Timers.Timer;
using System.IO;
using Microsoft.Win32;
using WinControl;
using LGDeviceCtrlLib;
using NAudio.CoreAudioApi;
using WMIConn;
#endregion

namespace LG_Control_Center
{
    public partial class LGCCMainWnd : Window
    {
        #region const value

        private const uint WM_USER = 0x0400;
        private const uint WM_SECONDSCRENCHANGE_1 = WM_USER + 1285;
        private const uint WM_SECONDSCRENCHANGE_2 = WM_USER + 1286;
        private const uint WM_SECONDSCRENCHANGE_3 = WM_USER + 1287;
        private const uint WM_SECONDSCRENCHANGE_4 = WM_USER + 1288;
        private const uint WM_OSDNOTIFY = WM_USER + 1025;
        /// <summary>
        /// When this message arrives with a wParam equal to LGCCPARAM_WndStateNormal, WndProc sets
        /// the window state back to Normal, so a minimized window is restored.
        /// </summary>
        private const uint WM_LGCC = WM_USER + 566;
        private const uint LGCCPARAM_WndStateNormal = 0x0001;
        private const uint WM_SYSTEMMENU = 0xA4;
        private const uint WP_SYSTEMMENU = 2;
        /// <summary>
        /// Window_Loaded_1 sends WM_SYSCOMMAND with SC_CLOSE to the intro screen window it finds by
        /// title, asking that window to close the same way its system menu Close would.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_CLOSE = 0xF060;
        private const int WM_GETMINMAXINFO = 0x0024;
        /// <summary>
        /// WndProc handles both of these messages. WM_DEVICECHAGE, the device-change notification,
        /// makes it re-acquire the default audio endpoint and refresh the second-screen mode.
        /// WM_POWERBROADCAST makes it re-read the fan mode.
        /// </summary>
        private const int WM_DEVICECHAGE = 0x0219;
        private const int WM_POWERBROADCAST = 0x218;
        private const int ACCESS_DENIED = -458757;
        private const int PBT_APMRESUMEAUTOMATIC = 0x0012;
        #endregion

        #region DLL Import
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string strClassName, string strWindowName);

        /// <summary>
        /// The window handle is declared as int here, so callers convert the IntPtr returned by
        /// FindWindow to int before passing it in.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(int hWnd, uint Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Trims the working set of the given process. It is called with the current process once
        /// the window has loaded and again each time the mouse leaves the window.
        /// </summary>
        [DllImport("psapi.dll")]
        public static extern bool EmptyWorkingSet(IntPtr hProcess);
        #endregion

        #region User Control

        /// <summary>
        /// Category and module controls. Each field stays null unless its Init method found a
        /// readable value at startup, so the handlers and refresh paths check the ones they touch
        /// for null before using them.
        /// </summary>
        public LG_Control_Center.DeviceSettingCategory.DeviceSettingCategory DeviceSettingCategory;
        public LG_Control_Center.WinSecurityCategory.WinSecurityCategory WinSecurityCategory;
        public LG_Control_Center.PowerSettingCategory.PowerSettingCategory PowerSettingCategory;
        public LG_Control_Center.SystemInfo.SystemInfo SystemInfo;
        public LG_Control_Center.LGSmartOnModule.LGSmartOnModule SmartOnModule;
        public LG_Control_Center.FanModeGUI.FanModeUserControl FanMode_Module;
        public LG_Control_Center.TouchpadModule.TouchpadModule TouchpadModule;
        public LG_Control_Center.DisplaySettingModule.DisplaySettingModule DisplaySettingModule;
        public LG_Control_Center.OSDSettingModule.OSDSettingModule HotkeyLockSettingModule;
        public LG_Control_Center.NetPriorityModule.NetPriorityModule NetPriorityModule;
        public LG_Control_Center.ODDSpeedModule.ODDSpeedModule ODDSpeedModule;
        public LG_Control_Center.SecondScreenModule.SecondScreenModule SecondScreenModule;
        public LG_Control_Center.VolumeSettingModule.VolumeSettingModule VolumeSettingModule;
        public LG_Control_Center.WirelessPwrModule.WirelessPwrModule WirelessPwrModule;
        public LG_Control_Center.AirPlaneModeModule.AirPlaneModeModule AirPlaneModeModule;
        public LG_Control_Center.WebcamSettingModule.WebcamSettingModule WebcamSettingModule;
        public LG_Control_Center.TouchScreenModule.TouchScreenModule TouchScreenModule;
        public LG_Control_Center.BacklitKeyboardModule.BacklitKeyboardModule BacklitKeyboardModule;
        public LG_Control_Center.ColorTempSettingModule.ColorTempSettingModule ColorTempSettingModule;
        public LG_Control_Center.BatteryLifeModule.BatteryLifeModule BatteryLifeModule;
        public LG_Control_Center.USBChargeModule.USBChargeModule USBChargeModule;
        public LG_Control_Center.BatteryLifeCheckerModule.BatteryLifeCheckerModule BatteryLifeCheckerModule;
        public LG_Control_Center.PowerPlanModule.PowerPlanModule PowerPlanModule;
        public LG_Control_Center.EcoModeModule.EcoModeModule EcoModeModule;
        public LG_Control_Center.USBTypeCModule.USBTypeCModule UsbTypeCModule;
        public LG_Control_Center.UACModule.UACModule UACModule;
        public LG_Control_Center.firewallModule.firewallModule FirewallModule;
        #endregion

        #region Global parameter

        /// <summary>
        /// Slot table filled by LoadDevicesStatus, one value per feature, where -1 means not
        /// readable or not supported. Slots: 0 current display mode, 1 second screen, 2 volume, 3
        /// wireless power, 4 touch screen, 5 backlit keyboard, 6 touchpad, 7 fan, 8 ODD, 9 hotkey
        /// lock, 10 Type-C mode, 11 brightness, 12 eco, 13 USB charge, 14 battery life, 15 UAC, 16
        /// firewall, 17 Smart On, 18 mute, 19 battery life rate, 20 power plan, 21 airplane, 22
        /// webcam, 23 color temperature.
        /// </summary>
        private int[,] aLGCCFunctionLoadValues = new int[24, 1];
        /// <summary>
        /// Display mode indices filled by Get_DisplaySettings. All 128 entries start at -1, so
        /// entries the call does not fill stay -1. Each entry pairs by position with the string at
        /// the same index in aDispalySettingList.
        /// </summary>
        public int[] aDisplayModeIndex = new int[] {
            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        /// <summary>
        /// Display mode strings. The first null entry marks the end of the list, and callers count
        /// the modes by scanning for that entry.
        /// </summary>
        public string[] aDispalySettingList = new string[128];
        /// <summary>
        /// Layout helper. The Init methods record category ids, module ids and GUI types into its
        /// arrays and counters, and the Init*UI methods then ask it for grid heights and margins
        /// built from those records.
        /// </summary>
        private GUIGenerator GUIGen = new GUIGenerator();
        /// <summary>
        /// LoadDevicesStatus replaces this instance on the load thread before any slot is read.
        /// After that the UI handlers, hotkey refreshes and WndProc share it.
        /// </summary>
        private LGDeviceController m_LGDevicectrl = new LGDeviceController();
        private Thread m_VolumeThread;
        private Thread m_AutoBrightnessThread;
        /// <summary>
        /// Auto-brightness mode read on the WMI thread, passed to ChangeAutoBrightnessThread
        /// through this field.
        /// </summary>
        private int m_nAutoBrightness;
        private int[] aCategoryIndex = new int[] { -1, -1, -1, -1, -1 };
        /// <summary>
        /// nSoundVolum and nMute are written by the audio, registry and device-change callbacks and
        /// read on the UI thread by ChangeVolumeControl. When several callbacks overlap, the last
        /// write wins.
        /// </summary>
        public int nSoundVolum;
        public int nBrightness;
        public int nMute;
        /// <summary>
        /// Wireless power value the user asked for. The toggle handler stores it here, and both the
        /// background worker and its completion handler read it from this field.
        /// </summary>
        public int nWirelessValue;
        /// <summary>
        /// System.Timers timers raise Elapsed on thread-pool threads and repeat by default. Each
        /// Elapsed handler here marshals to the Dispatcher and stops its timer after the first
        /// tick. The touchpad and backlit timers are set back to null afterwards, so the next
        /// hotkey or registry event can create a new timer.
        /// </summary>
        private System.Timers.Timer clkSecondScreenSet;
        private System.Timers.Timer clkTouchPadHotkeyFired;
        private System.Timers.Timer clkBacklitKeyboardHotkeyFired;
        private System.Timers.Timer clkEarProtectionChangedEventFired;
        public int[,] MainGUIFormat = new int[,] { { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } };
        /// <summary>
        /// Localized strings come from the TextResource resources embedded in this assembly and are
        /// looked up by key for the current UI culture.
        /// </summary>
        public ResourceManager m_ResourceManager = new ResourceManager("LG_Control_Center.TextResource", Assembly.GetExecutingAssembly());
        private FontFamily LGCC_UI_Font;
        /// <summary>
        /// Default render endpoint in the multimedia role. It is set on the load thread and
        /// replaced when a device change arrives. All volume and mute reads and writes go through
        /// it.
        /// </summary>
        private NAudio.CoreAudioApi.MMDevice mmdevice;
        /// <summary>
        /// The first helper listens to the hotkey and notification WMI classes.
        /// AirPlaneWMIEventHelper is created only when the airplane mode module is built.
        /// </summary>
        private WMIConn.WMIEventHelper WMIEventHelper;
        private WMIConn.WMIEventHelper AirPlaneWMIEventHelper;
        /// <summary>
        /// Number of category tiles placed so far. During init it is the next free slot in
        /// GUIGen.aMainCategoryIndex; at the end, a value of zero makes init fail.
        /// </summary>
        private int nCategoryCnt = 0;
        public IntroScreen intro;
        public Thread newWindowThread;
        /// <summary>
        /// Process objects for the elevated helper executable. Each handler builds a fresh one, and
        /// the matching exit handler reads its exit code through the same field.
        /// </summary>
        public Process SetNetPriority = new Process();
        public Process SetFirewall;
        public Process SetUAC;
        public Process SetALSCtrl = new Process();
        public Process TouchScreenProcess;
        /// <summary>
        /// Passed to every device controller call that takes an ownership flag: the USB charge
        /// reads and writes and the battery life read and write. It is computed once in the
        /// constructor, before the load thread starts.
        /// </summary>
        private bool NoSettingOwnership = false;
        private int VolChangeCount;

        public delegate void BoolChangedEvent();
        #endregion
        #region Contrutor
        /// <summary>
        /// In this window it is used only to ask whether ambient light sensing is supported when
        /// the display module is built.
        /// </summary>
        ALSController ALS_Controller = new ALSController();
        public LGCCMainWnd()
        {
            // Must be decided before the load thread starts, because LoadDevicesStatus passes it
            // to the USB charge and battery life reads.
            NoSettingOwnership = IsNotSettingOwnership();
            // The hardware reads run on this worker while InitializeComponent builds the XAML
            // tree. The Join below waits until every slot is filled before any Init method reads
            // them.
            Thread updateCurrentStatusValueToControlThread = new Thread(LoadDevicesStatus);
            // Apartment state has to be set before Start. The worker creates the audio endpoint
            // enumerator on this thread.
            updateCurrentStatusValueToControlThread.SetApartmentState(ApartmentState.STA);
            // A background thread cannot keep the process alive on its own if startup ends early.
            updateCurrentStatusValueToControlThread.IsBackground = true;
            updateCurrentStatusValueToControlThread.Start();
            InitializeComponent();
            // -1 means the page title texts could not be loaded. Shutdown only queues the
            // application exit, so the statements that follow still run during this call.
            if (-1 == Set_CurrentCultureText())
            {
                Application.Current.Shutdown();
            }
            // After this point every slot holds either a value or -1, and m_LGDevicectrl and
            // mmdevice hold what the load thread assigned.
            updateCurrentStatusValueToControlThread.Join();

            // -1 means no feature category got a module, which leaves only the system info tile;
            // the application is then asked to shut down.
            if (-1 == LGControlCenterInit())
            {
                Application.Current.Shutdown();
            }
            try
            {
                // Places the category tiles on the main grid. A failure is only traced, so the WMI
                // and registry listeners below are still registered.
                InitMainUI();
            }
            catch (Exception x)
            {
                Trace.WriteLine("exception:" + x.ToString());
            }

            // One helper listens to three WMI event classes and routes them all to
            // OnWmiEventCatched, which decodes the high and low words of each event.
            WMIEventHelper = new WMIConn.WMIEventHelper();
            WMIEventHelper.InitListenWMIEvent("HOT_KEY_ULong");
            WMIEventHelper.InitListenWMIEvent("MISC_Notification_ULong");
            WMIEventHelper.InitListenWMIEvent("PlatMgrNotification");
            WMIEventHelper.OnNotify += OnWmiEventCatched;
            // Watches whichever of two audio registry trees exists, so that volume changes made
            // outside the window reach the sound controls.
            initEarProtectionEventHandler();
            // The window is not shown yet, so its HWND does not exist and this handle may be
            // IntPtr.Zero. Window_Loaded_1 repeats the same foreground check once the window
            // exists.
            IntPtr thisHandle = GetWindowHandle(this);
            Trace.WriteLine("IntPtr window = GetWindowHandle(this);");
            IntPtr focusedHandle = GetForegroundWindow();
            Trace.WriteLine(" IntPtr focused = GetForegroundWindow();");
            if (thisHandle != focusedHandle)
            {
                SetForegroundWindow(thisHandle);
            }
            // Sets the fixed 790 by 510 size again after initialization.
            this.Width = 790;
            this.Height = 510;
            // SystemEvents raises this event on its own thread, so the handler marshals to the
            // Dispatcher before touching any control.
            SystemEvents.PowerModeChanged += OnPowerModeChanged;
            Trace.WriteLine(" MainWindow end");
        }
        #endregion
        #region OnPowerModeChanged
        /// <summary>
        /// Handles only Resume: the Type-C mode is read again from the device controller and the
        /// module's selection is redrawn. Suspend and StatusChange are ignored, and nothing happens
        /// when no Type-C module exists.
        /// </summary>
        private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {

            switch (e.Mode)
            {
                case PowerModes.Resume:
                    if (UsbTypeCModule != null)
                    {
                        // Invoke blocks the SystemEvents thread until the UI thread has applied
                        // the new selection.
                        this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                        {
                            UsbTypeCModule.nCurrentSelection = m_LGDevicectrl.Get_USBTypeCMode();
                            UsbTypeCModule.Set_Selection();
                        }));

                    }
                    break;
                case PowerModes.StatusChange:
                case PowerModes.Suspend:
                    break;

            }

        }
        #endregion
        #region Monitor Power savign mode change
        /// <summary>
        /// Starts a WMI RegistryTreeChangeEvent watcher on the first of two audio registry trees
        /// that exists under HKEY_CURRENT_USER. If neither key exists, no watcher is created and
        /// external volume changes reach the window only through the endpoint notification.
        /// </summary>
        private void initEarProtectionEventHandler()
        {
            RegistryKey rk = Registry.CurrentUser;
            // The first key is preferred, and the second is tried only when this one is missing.
            // The opened key is used only as an existence test and is not kept.
            rk = rk.OpenSubKey(@"SOFTWARE\Conexant\SAII\CONTROLLAYER\");

            if (rk == null)
            {
                rk = Registry.CurrentUser;
                rk = rk.OpenSubKey(@"SOFTWARE\Realtek\Audio\");
                if (rk != null)
                {

                    string query;

                    WindowsIdentity user = WindowsIdentity.GetCurrent();
                    string rk_path = @"SOFTWARE\\Realtek\\Audio\\";
                    // RegistryTreeChangeEvent cannot watch HKEY_CURRENT_USER, so the query targets
                    // HKEY_USERS under the current user's SID. Backslashes are doubled because WQL
                    // string literals treat a backslash as an escape. The resulting RootPath looks
                    // like <SID>\\SOFTWARE\\...\\Audio\\.
                    query = "SELECT * FROM RegistryTreeChangeEvent WHERE Hive = 'HKEY_USERS' AND RootPath ='" + user.User.Value + @"\\" + rk_path + "'";
                    // Registry change event classes are in the root\default namespace.
                    ManagementScope scope = new ManagementScope(@"root\default");
                    WqlEventQuery wqlEventQuery = new WqlEventQuery();
                    wqlEventQuery.QueryString = query;
                    // Stored in a field so the watcher stays referenced for as long as the window
                    // exists.
                    RegEventWatcher = new ManagementEventWatcher(scope, wqlEventQuery);
                    RegEventWatcher.EventArrived += new EventArrivedEventHandler(watcher_RegistryKeyChangeEvent);
                    RegEventWatcher.Start();
                }
            }
            else
            {
                string query;

                WindowsIdentity user = WindowsIdentity.GetCurrent();
                string rk_path = @"SOFTWARE\\Conexant\\SAII\\CONTROLLAYER\\";

                // Same query shape as the branch above, but rooted at the first key, which was
                // found to exist.
                query = "SELECT * FROM RegistryTreeChangeEvent WHERE Hive = 'HKEY_USERS' AND RootPath ='" + user.User.Value + @"\\" + rk_path + "'";
                ManagementScope scope = new ManagementScope(@"root\default");
                WqlEventQuery wqlEventQuery = new WqlEventQuery();
                wqlEventQuery.QueryString = query;
                RegEventWatcher = new ManagementEventWatcher(scope, wqlEventQuery);
                RegEventWatcher.EventArrived += new EventArrivedEventHandler(watcher_RegistryKeyChangeEvent);
                RegEventWatcher.Start();
            }
        }
        /// <summary>
        /// Called only when the touchpad reports a code above 2. It watches the current user's
        /// PrecisionTouchPad settings tree in the same way as the audio watcher, and each change
        /// triggers a touchpad refresh.
        /// </summary>
        private void initPTPAutoRegEventHandler()
        {
            Trace.WriteLine("initPTPAutoRegEventHandler");
            RegistryKey rk = Registry.CurrentUser;
            // Existence is checked through HKEY_CURRENT_USER, while the watcher itself targets the
            // same tree through HKEY_USERS and the user's SID.
            rk = rk.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\PrecisionTouchPad\\");
            if (rk != null)
            {
                string query;

                WindowsIdentity user = WindowsIdentity.GetCurrent();
                string rk_path = @"SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\PrecisionTouchPad\\";
                // Same HKEY_USERS form as the audio watcher, because the WMI registry provider
                // cannot watch HKEY_CURRENT_USER.
                query = "SELECT * FROM RegistryTreeChangeEvent WHERE Hive = 'HKEY_USERS' AND RootPath ='" + user.User.Value + @"\\" + rk_path + "'";
                ManagementScope scope = new ManagementScope(@"root\default");
                WqlEventQuery wqlEventQuery = new WqlEventQuery();
                wqlEventQuery.QueryString = query;
                PTPAutoRegEventWatcher = new ManagementEventWatcher(scope, wqlEventQuery);
                PTPAutoRegEventWatcher.EventArrived += new EventArrivedEventHandler(watcher_PTPAutoModeRegChangeEvent);
                PTPAutoRegEventWatcher.Start();
            }


        }

        /// <summary>
        /// Starts a 100 ms timer unless one is already pending, so a burst of registry changes
        /// produces one touchpad refresh. The tick handler sets the field back to null, and only
        /// then does the next change create a new timer.
        /// </summary>
        private void watcher_PTPAutoModeRegChangeEvent(object sender, EventArrivedEventArgs e)
        {

            if (clkTouchPadHotkeyFired == null)
            {
                clkTouchPadHotkeyFired = new Timer(100);
                clkTouchPadHotkeyFired.Elapsed += new ElapsedEventHandler(clkTouchPadHotkeyFired_Tick);
                clkTouchPadHotkeyFired.Enabled = true;
                clkTouchPadHotkeyFired.Start();
            }


        }
        #endregion
        #region NoSetting Ownership
        /// <summary>
        /// Returns true when the marker file contains Enabled, and false for the listed model
        /// families. In every other case it creates the marker file and returns true, so later runs
        /// on such machines return at the first check.
        /// </summary>
        private bool IsNotSettingOwnership()
        {

            int nResult = -1;
            string fileData;
            //First read check file
            try
            {
                // The marker lives under CommonApplicationData, which all users share. A read
                // failure of any kind is swallowed and the code falls through to the model check.
                if (Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center") && File.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\NoOwnership.dat"))
                {
                    fileData = File.ReadAllText(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\NoOwnership.dat");
                    // This is a substring test, so any content containing Enabled counts. Because
                    // the file is read before the model list is checked, an existing marker wins
                    // even on a listed model.
                    if (fileData.Contains("Enabled"))
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                nResult = -1;
            }
            if (nResult == 1)
            {
                return true;
            }

            //Models that keep the setting ownership
            String ModelName = LGDeviceController.GetModelName();
            // Substring matches against the model name. Each family appears in three name
            // variants, and a match returns false without touching the file system.
            if (ModelName.Contains("13U360") || ModelName.Contains("13UD360") || ModelName.Contains("13UB360")
            || ModelName.Contains("14U360") || ModelName.Contains("14UD360") || ModelName.Contains("14UB360")
            || ModelName.Contains("24V360") || ModelName.Contains("24VD360") || ModelName.Contains("24VB360")
            || ModelName.Contains("14Z960") || ModelName.Contains("14ZD960") || ModelName.Contains("14ZB960")
            || ModelName.Contains("15Z960") || ModelName.Contains("15ZD960") || ModelName.Contains("15ZB960")
            || ModelName.Contains("15U560") || ModelName.Contains("15UD560") || ModelName.Contains("15UB560")
            || ModelName.Contains("15N360") || ModelName.Contains("15ND360") || ModelName.Contains("15NB360")
            || ModelName.Contains("15N365") || ModelName.Contains("15ND365") || ModelName.Contains("15NB365")
            || ModelName.Contains("15U470") || ModelName.Contains("15UD470") || ModelName.Contains("15UB470")
            )
            {
                return false;
            }

            //None result is OK  ->  Create New file and Directory
            if (Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center") == false)
            {
                // The folder gets a Modify rule for Everyone, inherited by subfolders
                // (ContainerInherit) and by files (ObjectInherit). Accounts other than the
                // creating one can therefore write the marker and other files inside the folder.
                Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center");
                DirectoryInfo dInfo = new DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center");
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                dSecurity.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.Modify, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                dSecurity.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.Modify, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);
            }
            // The marker is written only when absent. An existing file without Enabled is left
            // unchanged, and true is returned anyway.
            if (File.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\NoOwnership.dat") == false)
            {
                File.WriteAllText(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\NoOwnership.dat", "Enabled");
            }

            return true;


        }
        #endregion

        #region Set Start Location
        /// <summary>
        /// Centers the window on the primary screen. Example: a 1920 by 1080 screen with the 790 by
        /// 510 window gives Left = (1920 - 790) / 2 = 565 and Top = (1080 - 510) / 2 = 285.
        /// </summary>
        private void SetStartLocation()
        {
            int nScreenWidth = (int)SystemParameters.PrimaryScreenWidth;
            int nScreenHeight = (int)SystemParameters.PrimaryScreenHeight;

            // In portrait orientation, a screen narrower than the window pins Left at 0 instead of
            // letting it go negative: a width of 600 gives 0 rather than -95. Landscape screens
            // are always centered, and Top is always centered, so Top can be negative on a short
            // screen.
            if (nScreenWidth < nScreenHeight)
            {
                if (nScreenWidth < Width)
                {
                    Left = 0;
                }
                else
                {
                    int nMarginStartLocation = (nScreenWidth - (int)Width) / 2;
                    Left = nMarginStartLocation;
                }
            }
            else
            {
                int nMarginStartLocation = (nScreenWidth - (int)Width) / 2;
                Left = nMarginStartLocation;
            }

            int nMarginStartLocation1 = (nScreenHeight - (int)Height) / 2;
            Top = nMarginStartLocation1;
        }
        #endregion
        #region Window Loaded
        /// <summary>
        /// Runs once the window exists. It brings the window to the front, closes the intro screen,
        /// logs layout values, trims memory, then syncs the second-screen control with the actual
        /// mode.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            IntPtr thisHandle = GetWindowHandle(this);
            IntPtr focusedHandle = GetForegroundWindow();
            Trace.WriteLine("this Handle: " + thisHandle.ToString());
            Trace.WriteLine("Focused Handle: " + focusedHandle.ToString());
            // The handle now refers to the real window, unlike the same check in the constructor.
            if (thisHandle != focusedHandle)
            {
                SetForegroundWindow(thisHandle);
            }

            // The intro screen is found by its window title. A result of 0 means no such window is
            // open, and then nothing is sent.
            int winHandle = (int)FindWindow(null, "IntroScreen");
            Trace.WriteLine(winHandle.ToString());
            if (winHandle > 0)
            {
                // close introscreen
                SendMessage(winHandle, WM_SYSCOMMAND, SC_CLOSE, 0);
            }
            this.Width = 790;
            Trace.WriteLine("MainWindow margin :" + base.Left.ToString() + "," + base.Top.ToString() );
            Trace.WriteLine("MainWindow Width Height :" + this.Width.ToString() + "," + this.Height.ToString());
            Trace.WriteLine("mainGrid margin :" + LGCCMainWindow.Margin.Left.ToString() + "," + LGCCMainWindow.Margin.Top.ToString() + "," + LGCCMainWindow.Margin.Right.ToString() + "," + LGCCMainWindow.Margin.Bottom.ToString() + ",");
            Trace.WriteLine("mainGrid Width Height :" + LGCCMainWindow.Width.ToString() + "," + LGCCMainWindow.Height.ToString());
            Trace.WriteLine("TitleBar margin :" + TitleBar.Margin.Left.ToString() + "," + TitleBar.Margin.Top.ToString() + "," + TitleBar.Margin.Right.ToString() + "," + TitleBar.Margin.Bottom.ToString() + ",");
            Trace.WriteLine("SystemEvents_DisplaySettingsChanged end");
            // Trims the working set once the startup allocations are finished.
            EmptyWorkingSet(Process.GetCurrentProcess().Handle);

            // The mode may have changed since the load thread read it, so it is read again here.
            WinControl.WindowsControl winCtrl = new WindowsControl();
            int newSecondMode = winCtrl.Get_SecondScreenMode();

            if (SecondScreenModule != null)
            {
                SecondScreenModule.Set_Mode(newSecondMode);
            }

            string Modelname = LGDeviceController.GetModelName();
            // For this one model, mode 1 sets the resolution slider to -2. The same rule is
            // applied in the display-change handler and when the device page is refreshed.
            if (Modelname.Contains("10T370") && DisplaySettingModule != null)
            {
                if (newSecondMode == 1)
                {
                    DisplaySettingModule.SliderValue2 = -2;
                }
            }
        }

        #endregion
        #region GetWindowHandle
        /// <summary>
        /// WindowInteropHelper returns IntPtr.Zero until the window's HWND has been created.
        /// </summary>
        public static IntPtr GetWindowHandle(Window window)
        {
            return new WindowInteropHelper(window).Handle;
        }
        #endregion
        #region LoadThread
        /// <summary>
        /// Fills every slot of aLGCCFunctionLoadValues on the startup worker thread. Every slot
        /// starts at -1 and each read has its own try block, so a failing feature leaves only its
        /// own slot at -1 and the next read still runs.
        /// </summary>
        public void LoadDevicesStatus()
        {
            for (int i = 0; i < 24; i++)
            {
                aLGCCFunctionLoadValues[i, 0] = -1;
            }
            WinControl.WindowsControl winCrtrl = new WindowsControl();


            // A fresh controller is created on this thread. The field keeps this instance for
            // later use by UI handlers and refreshes.
            m_LGDevicectrl = new LGDeviceController();
            try
            {
                NAudio.CoreAudioApi.MMDeviceEnumerator DevEnum = new MMDeviceEnumerator();
                Trace.WriteLine("MMDeviceEnumerator DevEnum = new MMDeviceEnumerator()");
                // If this call throws, mmdevice stays null and the volume slot becomes -1. The
                // mute read below then fails as well and falls back to 0.
                mmdevice = DevEnum.GetDefaultAudioEndpoint(
                                                                     DataFlow.Render,
                                                                     Role.Multimedia
                                                                    );
                Trace.WriteLine("device = DevEnum.GetDefaultAudioEndpoint(EDataFlow.eRender, ERole.eMultimedia);");
                // Turns the 0 to 1 scalar into a percentage; the +0.1 keeps float error from
                // truncating one step low. Example: 0.49999997 * 100 = 49.999997, plus 0.1 gives
                // 50.099997, which casts to 50 instead of 49.
                aLGCCFunctionLoadValues[2, 0] = (int)((mmdevice.AudioEndpointVolume.MasterVolumeLevelScalar) * 100 + 0.1);
                Trace.WriteLine("aLGCCFunctionLoadValues[Definition.FUNC_SOUND_VOLUME_ID, 0] = (int)(device.AudioEndpointVolume.MasterVolumeLevelScalar * 100); ");
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[2, 0] = -1;
            }

            try
            {
                if (mmdevice.AudioEndpointVolume.Mute == true)
                {
                    nMute = (int)1;
                }
                else
                {
                    nMute = (int)0;
                }
                // Mute is 1 when the endpoint reports muted and 0 otherwise.
                aLGCCFunctionLoadValues[18, 0] = nMute;
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                // On failure the mute slot falls back to 0 instead of -1, so this slot never marks
                // a feature as unsupported.
                aLGCCFunctionLoadValues[18, 0] = (int)0;
            }

            try
            {
                String sModelName = LGDeviceController.GetModelName();
                // This model family is forced to -1, so no second-screen module is created for it.
                if (sModelName.Contains("22V240"))
                {
                    aLGCCFunctionLoadValues[1, 0] = -1;
                }
                else
                {
                    aLGCCFunctionLoadValues[1, 0] = (int)winCrtrl.Get_SecondScreenMode();
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[1, 0] = -1;
            }
            try
            {
                aLGCCFunctionLoadValues[11, 0] = (int)WinControl.WindowsControl.Get_Brightness_OS();

            }
            catch (Exception e)
            {
                Trace.WriteLine("FUNC_DIPLAY_BRIGHTNESS_ID e:" + e.ToString());
                aLGCCFunctionLoadValues[11, 0] = -1;
            }
            try
            {
                // Returns the index of the current display mode and fills the two display arrays,
                // which the display module receives later.
                aLGCCFunctionLoadValues[0, 0] = (int)winCrtrl.Get_DisplaySettings(ref aDisplayModeIndex, ref aDispalySettingList);

            }
            catch (Exception e)
            {
                Trace.WriteLine("FUNC_DIPLAY_RESOLUTION_ID e:" + e.ToString());
                aLGCCFunctionLoadValues[0, 0] = -1;
            }

            try
            {
                aLGCCFunctionLoadValues[15, 0] = (int)winCrtrl.Get_UACStatus();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
                aLGCCFunctionLoadValues[15, 0] = -1;
            }
            try
            {
                aLGCCFunctionLoadValues[16, 0] = (int)winCrtrl.Get_FirewallStatus();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
                aLGCCFunctionLoadValues[16, 0] = -1;
            }

            try
            {
                aLGCCFunctionLoadValues[7, 0] = m_LGDevicectrl.Get_FanMode();
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[7, 0] = -1;

            }
            try
            {
                aLGCCFunctionLoadValues[22, 0] = m_LGDevicectrl.Get_WebcamSetting();
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[22, 0] = -1;
            }
            try
            {
                // The ownership flag is passed through to the controller for this read and for the
                // battery life read below.
                aLGCCFunctionLoadValues[13, 0] = m_LGDevicectrl.Get_USBChargeMode(NoSettingOwnership);
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[13, 0] = -1;
            }

            try
            {
                aLGCCFunctionLoadValues[14, 0] = m_LGDevicectrl.Get_BatteryLife(NoSettingOwnership);
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[14, 0] = -1;
            }
            // Wireless is read by form factor. Desktops and all-in-ones fill slot 3 (wireless
            // power), and notebooks fill slot 21 (airplane). The other slot keeps -1, so a machine
            // gets at most one of the two modules.
            if (m_LGDevicectrl.IsDesktop())
            {
                try
                {
                    Trace.WriteLine("Wireless-Desktop");
                    aLGCCFunctionLoadValues[3, 0] = m_LGDevicectrl.Get_DTWirelessMode();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Wireless-Desktop e : " + e.ToString());
                    aLGCCFunctionLoadValues[3, 0] = -1;
                }
            }
            else if (m_LGDevicectrl.IsAllInOne())
            {
                try
                {
                    Trace.WriteLine("Wireless-All In One");
                    aLGCCFunctionLoadValues[3, 0] = m_LGDevicectrl.Get_WirelessPwrMode();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Wireless-All In One e : " + e.ToString());
                    aLGCCFunctionLoadValues[3, 0] = -1;
                }
            }
            else
            {
                try
                {
                    Trace.WriteLine("Wireless-Notebook");
                    aLGCCFunctionLoadValues[21, 0] = m_LGDevicectrl.Get_AirplaneMode();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Wireless-Notebook e : " + e.ToString());
                    aLGCCFunctionLoadValues[21, 0] = -1;
                }
            }
            try
            {
                aLGCCFunctionLoadValues[6, 0] = m_LGDevicectrl.Get_TouchPadMode();
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[6, 0] = -1;
            }
            try
            {
                aLGCCFunctionLoadValues[9, 0] = m_LGDevicectrl.Get_HotkeyLockSetting();
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[9, 0] = -1;
            }
            try
            {
                aLGCCFunctionLoadValues[8, 0] = m_LGDevicectrl.Get_ODDStatus();
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[8, 0] = -1;
            }
            try
            {
                String sModelName = LGDeviceController.GetModelName();

                // Color temperature is read only on the listed model set. Every other model gets
                // -1, so no color temperature module is built.
                if (sModelName.Contains("13Z980") || sModelName.Contains("14Z980") || sModelName.Contains("15Z980")
                  || sModelName.Contains("13ZD980") || sModelName.Contains("14ZD980") || sModelName.Contains("15ZD980")
                  || sModelName.Contains("13ZB980") || sModelName.Contains("14ZB980") || sModelName.Contains("15ZB980"))
                {
                    aLGCCFunctionLoadValues[23, 0] = (int)winCrtrl.GetDispColorTemp();
                }
                else
                {
                    aLGCCFunctionLoadValues[23, 0] = -1;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[23, 0] = -1;
            }
            try
            {
                aLGCCFunctionLoadValues[19, 0] = winCrtrl.Get_BatteryLifeRate();
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[19, 0] = -1;
            }
            try
            {
                aLGCCFunctionLoadValues[20, 0] = winCrtrl.Get_PowerPlan();
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[20, 0] = -1;
            }
            try
            {
                aLGCCFunctionLoadValues[17, 0] = m_LGDevicectrl.Get_SmartOn();
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[17, 0] = -1;
            }
            try
            {
                aLGCCFunctionLoadValues[4, 0] = m_LGDevicectrl.Get_TouchScreenMode();
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[4, 0] = -1;
            }
            try
            {
                // Eco mode is read only when the culture string contains ko-KR or en-US. Other
                // cultures get -1, and no eco module is built.
                if (CultureInfo.CurrentCulture.ToString().Contains("ko-KR") || CultureInfo.CurrentCulture.ToString().Contains("en-US"))
                {
                    aLGCCFunctionLoadValues[12, 0] = m_LGDevicectrl.Get_EcoMode();
                }
                else
                {
                    aLGCCFunctionLoadValues[12, 0] = -1;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[12, 0] = -1;
            }
            try
            {
                aLGCCFunctionLoadValues[10, 0] = m_LGDevicectrl.Get_USBTypeCMode();
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[10, 0] = -1;
            }
            try
            {
                aLGCCFunctionLoadValues[5, 0] = m_LGDevicectrl.Get_BacklitKeyboardMode();
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception:" + e.ToString());
                aLGCCFunctionLoadValues[5, 0] = -1;
            }
        }

        #endregion

        #region Close Window
        /// <summary>
        /// Drops the audio endpoint reference, then asks the application to shut down.
        /// </summary>
        public void CloseApp()
        {
            mmdevice = null;
            Application.Current.Shutdown();
        }
        #endregion
        #region Set Resource
        /// <summary>
        /// Returns 0 when the three page titles were set and -1 when reading the resource set
        /// threw. A missing key on its own gives null text rather than an exception.
        /// </summary>
        private int Set_CurrentCultureText()
        {
            int nResult = -1;
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CurrentCulture;
                DeviceSettingTitle.Text = m_ResourceManager.GetString("DEVICE_SETTING_TITLE");
                PowerSetting.Text = m_ResourceManager.GetString("POWER_SETTING_TITLE");
                WinSecSetting.Text = m_ResourceManager.GetString("WIN_SECURITY_TITLE");

                nResult = 0;

            }
            catch
            {
                nResult = -1;
            }

            return nResult;
        }
        #endregion
        #region LGCC Initialize
        /// <summary>
        /// Builds every module for which the load thread found a value and groups the modules into
        /// categories. Each Init*Module returns 0 when it created its control, which advances that
        /// category's module counter, so modules fill consecutive positions. A category takes slot
        /// nCategoryCnt only if at least one of its modules succeeded. Example: if only the power
        /// plan and UAC are available, the device count stays 0, power goes to slot 0, security to
        /// slot 1 and system info to slot 2, and the result is 0.
        /// </summary>
        private int LGControlCenterInit()
        {
            int nResult = -1;
            int nDeviceSettingCategoryModuleIndexNumber = 0;
            int nWinSecurityCategryModuleIndexNumber = 0;
            int nPowerMngtCategoryModuleIndexNumber = 0;

            //Create WindowsControl class
            WinControl.WindowsControl osCtrl = new WinControl.WindowsControl();

            //Init Display Setting GUI module
            try
            {
                // Every device module receives the same category slot. The first one that succeeds
                // creates the device category tile and claims the slot, and later ones see the
                // slot already taken.
                if (-1 != InitDisplaySettingGUIModule(nCategoryCnt, nDeviceSettingCategoryModuleIndexNumber))
                {
                    nDeviceSettingCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitDisplaySettingGUIModule e:" + e.ToString());
            }
            
            //Init Second Screen Setting GUI module
            try
            {
                if (-1 != InitSecondScreenGUIModule(nCategoryCnt, nDeviceSettingCategoryModuleIndexNumber))
                {
                    nDeviceSettingCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitSecondScreenGUIModule e:" + e.ToString());
            }

            //Init Dispaly Color Template GUI module
            try
            {
                if (-1 != InitDispTempGUIModule(nCategoryCnt, nDeviceSettingCategoryModuleIndexNumber))
                {
                    nDeviceSettingCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitDispTempGUIModule e:" + e.ToString());
            }

            //Init BacklitKeyboard Setting GUI module
            try
            {
                if (-1 != InitBacklitKeyboardGUIModule(nCategoryCnt, nDeviceSettingCategoryModuleIndexNumber))
                {
                    nDeviceSettingCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitBacklitKeyboardGUIModule e:" + e.ToString());
            }

            //Init HotkeyLock Setting GUI module
            try
            {
                if (-1 != InitHotkeyLockSettingGUIModule(nCategoryCnt, nDeviceSettingCategoryModuleIndexNumber))
                {
                    nDeviceSettingCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitHotkeyLockSettingGUIModule e:" + e.ToString());
            }

            //Init Volume GUI module
            try
            {
                if (-1 != InitVolumeGUIModule(nCategoryCnt, nDeviceSettingCategoryModuleIndexNumber))
                {
                    nDeviceSettingCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitVolumeGUIModule e:" + e.ToString());
            }
            
            //Init WirelessPwr GUI module
            try
            {
                if (-1 != InitWirelessPwrModule(nCategoryCnt, nDeviceSettingCategoryModuleIndexNumber))
                {
                    nDeviceSettingCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitWirelessPwrModule e:" + e.ToString());
            }

            //Init AirPlaneMode GUI module
            try
            {
                if (-1 != InitAirPlaneModeModule(nCategoryCnt, nDeviceSettingCategoryModuleIndexNumber))
                {
                    nDeviceSettingCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitAirPlaneModeModule e:" + e.ToString());
            }


            //Init ODD Speed GUI module
            try
            {
                if (-1 != InitODDSpeedGUIModule(nCategoryCnt, nDeviceSettingCategoryModuleIndexNumber))
                {
                    nDeviceSettingCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitODDSpeedGUIModule e:" + e.ToString());
            }

            //Init Fan Mode Setting GUI module
            try
            {
                if (-1 != InitFanModeModule(nCategoryCnt, nDeviceSettingCategoryModuleIndexNumber))
                {
                    nDeviceSettingCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitFanModeModule e:" + e.ToString());
            }

            //Init Touchpad Setting GUI module
            try
            {
                if (-1 != InitTouchpadGUIModule(nCategoryCnt, nDeviceSettingCategoryModuleIndexNumber))
                {
                    nDeviceSettingCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitTouchpadGUIModule e:" + e.ToString());
            }
           
            //Init Webcam Setting GUI module
            try
            {
                if (-1 != InitWebcamSettingGUIModule(nCategoryCnt, nDeviceSettingCategoryModuleIndexNumber))
                {
                    nDeviceSettingCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitWebcamSettingGUIModule e:" + e.ToString());
            }
            
            //Init TouchScreen GUI module
            try
            {
                if (-1 != InitTouchScreenGUIModule(nCategoryCnt, nDeviceSettingCategoryModuleIndexNumber))
                {
                    nDeviceSettingCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitTouchScreenGUIModule e:" + e.ToString());
            }

            // The device category uses a slot only if some device module exists. Otherwise the
            // power modules below get the same slot number.
            if (0 < nDeviceSettingCategoryModuleIndexNumber)
            {
                nCategoryCnt++;
            }
            //PowerSetting categoryModule index
            try
            {
                if (-1 != InitPowerPlanModule(nCategoryCnt, nPowerMngtCategoryModuleIndexNumber))
                {
                    nPowerMngtCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitPowerPlanModule e:" + e.ToString());
            }

            // Type-C and plain USB charge are alternatives. The USB charge module is built only
            // when the Type-C module was not created or its Init threw, because either case leaves
            // this value at -1.
            int nExistTypeCChargeMode = -1;

            try
            {
                nExistTypeCChargeMode = InitTypeCChageModeGUIModule(nCategoryCnt, nPowerMngtCategoryModuleIndexNumber);
                if (-1 != nExistTypeCChargeMode)
                {
                    nPowerMngtCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitTypeCChageModeGUIModule e:" + e.ToString());
            }
            try
            {
                if (nExistTypeCChargeMode == -1)
                {
                    //Init USBCharge GUI module
                    if (-1 != InitUSBChargerModule(nCategoryCnt, nPowerMngtCategoryModuleIndexNumber))
                    {
                        nPowerMngtCategoryModuleIndexNumber++;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitUSBChargerModule e:" + e.ToString());
            }

            //Init BatteryLifeChecker GUI module
            try
            {
                if (-1 != InitBatteryLifeCheckerModule(nCategoryCnt, nPowerMngtCategoryModuleIndexNumber))
                {
                    nPowerMngtCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitBatteryLifeCheckerModule e:" + e.ToString());
            }
            
            //Init BatteryLife GUI module
            try
            {
                if (-1 != InitBatteryLifeModule(nCategoryCnt, nPowerMngtCategoryModuleIndexNumber))
                {
                    nPowerMngtCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitBatteryLifeModule e:" + e.ToString());
            }

            //Init Eco Mode GUI module
            try
            {
                if (-1 != InitEcoModeModule(nCategoryCnt, nPowerMngtCategoryModuleIndexNumber))
                {
                    nPowerMngtCategoryModuleIndexNumber++;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("InitEcoModeModule e:" + e.ToString());
            }






            if (0 < nPowerMngtCategoryModuleIndexNumber)
            {
                nCategoryCnt++;
            }

            //Init Lg Smart On GUI module
            if (-1 != aLGCCFunctionLoadValues[17, 0])
            {
                InitLGSmartOnCatgory();
                GUIGen.aMainCategoryIndex[nCategoryCnt] = 2;
                nCategoryCnt++;
            }

            //Init UAC Setting GUI module
            if (-1 != InitUACSettingModule(nCategoryCnt, nWinSecurityCategryModuleIndexNumber))
            {
                nWinSecurityCategryModuleIndexNumber++;
            }
            
            //Init FireWall Setting GUI module
            if (-1 != InitFireWallSettingModule(nCategoryCnt, nWinSecurityCategryModuleIndexNumber))
            {
                nWinSecurityCategryModuleIndexNumber++;
            }

            // The security category uses a slot only when UAC or firewall was created.
            if (0 < nWinSecurityCategryModuleIndexNumber)
            {
                nCategoryCnt++;
            }

            //Init SystemInfo GUI module
            InitSystemInfoCatgory();
            GUIGen.aMainCategoryIndex[nCategoryCnt] = 4;
            // Zero here means no feature category exists at all; the constructor treats that as a
            // startup failure.
            if (nCategoryCnt == 0)
            {
                nResult = -1;

            }
            else
            {
                nResult = 0;
            }
            return nResult;
        }


        #endregion
        #region Init MainUI
        /// <summary>
        /// Shows the main panel and adds the category tiles in slot order. GUIGen first computes
        /// the layout matrix, then each tile gets a margin derived from its category id and the
        /// grid height.
        /// </summary>
        private void InitMainUI()
        {
            MainPanel.Visibility = Visibility.Visible;
            Grid0Panel.Visibility = Visibility.Hidden;
            Grid1Panel.Visibility = Visibility.Hidden;
            Grid2Panel.Visibility = Visibility.Hidden;
            Grid3Panel.Visibility = Visibility.Hidden;
            Grid4Panel.Visibility = Visibility.Hidden;

            // Must run before the height and margin queries, because they use the matrix this call
            // builds.
            GUIGen.GetMainGUIMatrix();

            int nMaxGridHeight = GUIGen.GetMaxMainGridHeight();
            Main_Grid.Height = (double)nMaxGridHeight;

            // Category ids map to tiles: 0 device, 1 power, 2 Smart On, 3 Windows security, 4
            // system info. Any other id is skipped.
            for (int i = 0; i < GUIGen.nMainCategoryCnt; i++)
            {
                switch (GUIGen.aMainCategoryIndex[i])
                {
                    case 0:
                        DeviceSettingCategory.Margin = GUIGen.GetCategoryGUIMargin(0, nMaxGridHeight);
                        Main_Grid.Children.Add(this.DeviceSettingCategory);
                        break;
                    case 1:
                        PowerSettingCategory.Margin = GUIGen.GetCategoryGUIMargin(1, nMaxGridHeight);
                        Main_Grid.Children.Add(this.PowerSettingCategory);
                        break;
                    case 3:
                        WinSecurityCategory.Margin = GUIGen.GetCategoryGUIMargin(3, nMaxGridHeight);
                        Main_Grid.Children.Add(this.WinSecurityCategory);
                        break;
                    case 2:
                        SmartOnModule.Margin = GUIGen.GetCategoryGUIMargin(2, nMaxGridHeight);
                        Main_Grid.Children.Add(this.SmartOnModule);
                        break;
                    case 4:
                        SystemInfo.Margin = GUIGen.GetCategoryGUIMargin(4, nMaxGridHeight);
                        Main_Grid.Children.Add(this.SystemInfo);
                        break;
                    default:
                        break;

                }

            }
        }
        #endregion
        #region Init Device Setting UI
        /// <summary>
        /// Builds the device page the first time it is opened. Each id in GUIGen.aModuleIndex[0, i]
        /// selects a control: 0 display, 1 second screen, 2 volume, 3 wireless power, 4 touch
        /// screen, 5 backlit keyboard, 6 touchpad, 7 fan, 8 ODD, 9 hotkey lock, 10 color
        /// temperature, 11 airplane, 22 webcam. These ids are the ones the Init methods wrote, and
        /// they match the GUI type slots in aModuleGUIDataArray[0, id, 2].
        /// </summary>
        private void initDeviceSettingUI()
        {
            Trace.WriteLine("initDeviceSettingUI");
            MainPanel.Visibility = Visibility.Hidden;
            Grid0Panel.Visibility = Visibility.Visible;
            Grid1Panel.Visibility = Visibility.Hidden;
            Grid2Panel.Visibility = Visibility.Hidden;
            Grid3Panel.Visibility = Visibility.Hidden;
            Grid4Panel.Visibility = Visibility.Hidden;

            DeviceSettingNaviTitle.Text = m_ResourceManager.GetString("DEVICE_SETTING_TITLE");

            // The matrix must exist before the height and margin queries below.
            GUIGen.GetModuleGUIMatrix(0);
            int nMaxGridHeight = GUIGen.GetMaxModuleGridHeight(0);
            Grid0.Height = (double)nMaxGridHeight;
            // Only the first nModuleCnt[0] positions are read, and the device Init methods filled
            // them consecutively.
            for (int i = 0; i < GUIGen.nModuleCnt[0]; i++)
            {
                switch (GUIGen.aModuleIndex[0, i])
                {
                    case 7:
                        if (FanMode_Module != null)
                        {
                            FanMode_Module.Margin = GUIGen.GetModuleGUIMargin(0, 7, nMaxGridHeight);
                            Grid0.Children.Add(this.FanMode_Module);
                        }

                        break;
                    case 3:
                        if (WirelessPwrModule != null)
                        {
                            WirelessPwrModule.Margin = GUIGen.GetModuleGUIMargin(0, 3, nMaxGridHeight);

                            Grid0.Children.Add(this.WirelessPwrModule);
                        }

                        break;
                    case 0:
                        if (DisplaySettingModule != null)
                        {
                            DisplaySettingModule.Margin = GUIGen.GetModuleGUIMargin(0, 0, nMaxGridHeight);
                            Grid0.Children.Add(this.DisplaySettingModule);
                        }
                        break;
                    case 8:
                        if (ODDSpeedModule != null)
                        {
                            ODDSpeedModule.Margin = GUIGen.GetModuleGUIMargin(0, 8, nMaxGridHeight);
                            Grid0.Children.Add(this.ODDSpeedModule);
                        }
                        break;
                    case 6:
                        if (TouchpadModule != null)
                        {
                            TouchpadModule.Margin = GUIGen.GetModuleGUIMargin(0, 6, nMaxGridHeight);
                            Grid0.Children.Add(this.TouchpadModule);
                        }
                        break;
                    case 1:
                        if (SecondScreenModule != null)
                        {
                            SecondScreenModule.Margin = GUIGen.GetModuleGUIMargin(0, 1, nMaxGridHeight);
                            Grid0.Children.Add(this.SecondScreenModule);
                        }
                        break;
                    case 2:
                        if (VolumeSettingModule != null)
                        {
                            VolumeSettingModule.Margin = GUIGen.GetModuleGUIMargin(0, 2, nMaxGridHeight);
                            Grid0.Children.Add(this.VolumeSettingModule);
                        }
                        break;
                    case 9:
                        if (HotkeyLockSettingModule != null)
                        {
                            HotkeyLockSettingModule.Margin = GUIGen.GetModuleGUIMargin(0, 9, nMaxGridHeight);
                            Grid0.Children.Add(this.HotkeyLockSettingModule);
                        }
                        break;
                    case 11:
                        if (AirPlaneModeModule != null)
                        {
                            AirPlaneModeModule.Margin = GUIGen.GetModuleGUIMargin(0, 11, nMaxGridHeight);
                            Grid0.Children.Add(this.AirPlaneModeModule);
                        }
                        break;
                    case 22:
                        if (WebcamSettingModule != null)
                        {
                            WebcamSettingModule.Margin = GUIGen.GetModuleGUIMargin(0, 22, nMaxGridHeight);
                            Grid0.Children.Add(this.WebcamSettingModule);
                        }
                        break;
                    case 4:
                        if (TouchScreenModule != null)
                        {
                            TouchScreenModule.Margin = GUIGen.GetModuleGUIMargin(0, 4, nMaxGridHeight);
                            Grid0.Children.Add(this.TouchScreenModule);
                        }
                        break;
                    case 5:
                        if (BacklitKeyboardModule != null)
                        {
                            BacklitKeyboardModule.Margin = GUIGen.GetModuleGUIMargin(0, 5, nMaxGridHeight);
                            Grid0.Children.Add(this.BacklitKeyboardModule);
                        }
                        break;
                    case 10:
                        if (ColorTempSettingModule != null)
                        {
                            ColorTempSettingModule.Margin = GUIGen.GetModuleGUIMargin(0, 10, nMaxGridHeight);
                            Grid0.Children.Add(this.ColorTempSettingModule);
                        }
                        break;
                    default:
                        break;

                }
            }
        }

        #endregion
        #region Init Power Setting UI
        /// <summary>
        /// Builds the power page the first time it is opened. Module ids: 0 power plan, 1 USB
        /// charge, 2 battery life, 3 battery life checker, 4 eco, 5 Type-C. An id without a case is
        /// skipped.
        /// </summary>
        private void initPowerSettingUI()
        {
            Trace.WriteLine("initPowerSettingUI");
            MainPanel.Visibility = Visibility.Hidden;
            Grid0Panel.Visibility = Visibility.Hidden;
            Grid1Panel.Visibility = Visibility.Visible;
            Grid2Panel.Visibility = Visibility.Hidden;
            Grid3Panel.Visibility = Visibility.Hidden;
            Grid4Panel.Visibility = Visibility.Hidden;

            PowerSettingNaviTitle.Text = m_ResourceManager.GetString("POWER_SETTING_TITLE");

            GUIGen.GetModuleGUIMatrix(1);
            int nMaxGridHeight = GUIGen.GetMaxModuleGridHeight(1);
            Grid1.Height = (double)nMaxGridHeight;
            for (int i = 0; i < GUIGen.nModuleCnt[1]; i++)
            {

                switch (GUIGen.aModuleIndex[1, i])
                {
                    case 1:
                        if (USBChargeModule != null)
                        {
                            USBChargeModule.Margin = GUIGen.GetModuleGUIMargin(1, 1, nMaxGridHeight);
                            Grid1.Children.Add(this.USBChargeModule);
                        }
                        break;

                    case 2:
                        if (BatteryLifeModule != null)
                        {
                            BatteryLifeModule.Margin = GUIGen.GetModuleGUIMargin(1, 2, nMaxGridHeight);
                            Grid1.Children.Add(this.BatteryLifeModule);
                        }
                        break;
                    case 0:
                        if (PowerPlanModule != null)
                        {
                            PowerPlanModule.Margin = GUIGen.GetModuleGUIMargin(1, 0, nMaxGridHeight);
                            Grid1.Children.Add(this.PowerPlanModule);
                        }
                        break;
                    case 3:
                        if (BatteryLifeCheckerModule != null)
                        {
                            BatteryLifeCheckerModule.Margin = GUIGen.GetModuleGUIMargin(1, 3, nMaxGridHeight);
                            Grid1.Children.Add(this.BatteryLifeCheckerModule);
                        }
                        break;
                    case 4:
                        if (EcoModeModule != null)
                        {
                            EcoModeModule.Margin = GUIGen.GetModuleGUIMargin(1, 4, nMaxGridHeight);
                            Grid1.Children.Add(this.EcoModeModule);
                        }
                        break;
                    case 5:
                        if (UsbTypeCModule != null)
                        {
                            UsbTypeCModule.Margin = GUIGen.GetModuleGUIMargin(1, 5, nMaxGridHeight);
                            Grid1.Children.Add(this.UsbTypeCModule);
                        }
                        break;
                }
            }
        }
        #endregion
        #region Init WinSecuriy UI
        /// <summary>
        /// Builds the Windows security page the first time it is opened. Id 1 is UAC and id 2 is
        /// the firewall.
        /// </summary>
        private void initWinSecuritySettingUI()
        {
            Trace.WriteLine("initWinSecuritySettingUI");
            MainPanel.Visibility = Visibility.Hidden;
            Grid0Panel.Visibility = Visibility.Hidden;
            Grid1Panel.Visibility = Visibility.Hidden;
            Grid2Panel.Visibility = Visibility.Hidden;
            Grid3Panel.Visibility = Visibility.Visible;
            Grid4Panel.Visibility = Visibility.Hidden;

            WinSecSettingNaviTitle.Text = m_ResourceManager.GetString("WIN_SECURITY_TITLE");

            GUIGen.GetModuleGUIMatrix(3);
            int nMaxGridHeight = GUIGen.GetMaxModuleGridHeight(3);
            Grid3.Height = (double)nMaxGridHeight;
            for (int i = 0; i < GUIGen.nModuleCnt[3]; i++)
            {

                switch (GUIGen.aModuleIndex[3, i])
                {
                    case 2:
                        if (FirewallModule != null)
                        {
                            FirewallModule.Margin = GUIGen.GetModuleGUIMargin(3, 2, nMaxGridHeight);
                            Grid3.Children.Add(this.FirewallModule);
                        }
                        break;

                    case 1:
                        if (UACModule != null)
                        {
                            UACModule.Margin = GUIGen.GetModuleGUIMargin(3, 1, nMaxGridHeight);
                            Grid3.Children.Add(this.UACModule);
                        }
                        break;
                }
            }
        }
        #endregion
        #region Init Category Module
        /// <summary>
        /// Creates the device category tile and its texts, records its GUI type for category 0 and
        /// counts it in nMainCategoryCnt. The first device module that succeeds calls this.
        /// </summary>
        private void InitDeviceSettingCatgory()
        {
            //Create Category     
            DeviceSettingCategory = new LG_Control_Center.DeviceSettingCategory.DeviceSettingCategory();
            DeviceSettingCategory.UserControlTitleText = m_ResourceManager.GetString("DEVICE_SETTING_TITLE");
            DeviceSettingCategory.UserControlText = m_ResourceManager.GetString("DEVICE_SETTING_CONTENT");
            DeviceSettingCategory.ControlDisplayIconTitle = m_ResourceManager.GetString("DEVICE_SETTING_CONTENT_DISPLAY");
            DeviceSettingCategory.ControlSoundIconTitle = m_ResourceManager.GetString("DEVICE_SETTING_CONTENT_SOUND");
            DeviceSettingCategory.ControlNetworkIconTitle = m_ResourceManager.GetString("DEVICE_SETTING_CONTENT_NETWORK");
            DeviceSettingCategory.ControlHardwareIconTitle = m_ResourceManager.GetString("DEVICE_SETTING_CONTENT_HARDWARE");
            // GUIGen reads this type when it computes the main layout, so it has to be set before
            // InitMainUI runs.
            GUIGen.aMainGUIDataArray[0, 2] = DeviceSettingCategory.nCategoryGUIType;
            GUIGen.nMainCategoryCnt++;
            // Clicking the tile opens the device page, building it on the first click.
            DeviceSettingCategory.DeviceSettingClicked += new EventHandler(OnDeviceSettingClicked);
            Trace.WriteLine("Font " + Thread.CurrentThread.CurrentCulture.ToString() + ":" + DeviceSettingTitle.FontFamily.ToString());
        }
        #endregion

        /// <summary>
        /// Creates the Windows security tile (category 3), records its GUI type, counts it, and
        /// wires its click to open the security page.
        /// </summary>
        private void InitWinSecurityCatgory()
        {
            //Create Category     
            WinSecurityCategory = new LG_Control_Center.WinSecurityCategory.WinSecurityCategory();
            WinSecurityCategory.UserControlTitleText = m_ResourceManager.GetString("WIN_SECURITY_TITLE");
            WinSecurityCategory.UserControlText = m_ResourceManager.GetString("WIN_SECURITY_CONTENT");
            GUIGen.aMainGUIDataArray[3, 2] = WinSecurityCategory.nCategoryGUIType;
            GUIGen.nMainCategoryCnt++;
            WinSecurityCategory.WinSecurityClicked += new EventHandler(OnWinSecurityClicked);
        }

        /// <summary>
        /// Creates the power tile (category 1), records its GUI type, counts it, and wires its
        /// click to open the power page.
        /// </summary>
        private void InitPowerSettingCatgory()
        {
            //Create Category     
            PowerSettingCategory = new LG_Control_Center.PowerSettingCategory.PowerSettingCategory();
            PowerSettingCategory.UserControlTitleText = m_ResourceManager.GetString("POWER_SETTING_TITLE");
            PowerSettingCategory.UserControlText = m_ResourceManager.GetString("POWER_SETTING_CONTENT");
            GUIGen.aMainGUIDataArray[1, 2] = PowerSettingCategory.nCategoryGUIType;
            GUIGen.nMainCategoryCnt++;
            PowerSettingCategory.PowerSettingClicked += new EventHandler(OnPowerSettingClicked);
        }

        /// <summary>
        /// Creates the system info tile (category 4). The OS, architecture and CPU strings are read
        /// synchronously while the window is being constructed.
        /// </summary>
        private void InitSystemInfoCatgory()
        {
            WinControl.WindowsControl osCtrl = new WinControl.WindowsControl();
            //Create Category      
            SystemInfo = new LG_Control_Center.SystemInfo.SystemInfo();
            SystemInfo.UserControlTitleText = m_ResourceManager.GetString("SYSTEMINFO_TITLE");
            SystemInfo.SubMenuTitleText1 = m_ResourceManager.GetString("SYSTEMINFO_CONTENT_TITLE1");
            SystemInfo.SubMenuTitleText2 = m_ResourceManager.GetString("SYSTEMINFO_CONTENT_TITLE2");
            Trace.WriteLine("Get_OSInformation");
            // Only for the exact culture ja-JP, the word Microsoft is removed from the OS name.
            if (CultureInfo.CurrentCulture.ToString() == "ja-JP")
            {
                SystemInfo.UserControlText1 = osCtrl.Get_OSInformation().Replace("Microsoft", "");

            }
            else
            {
                SystemInfo.UserControlText1 = osCtrl.Get_OSInformation();
            }
            Trace.WriteLine("Get_SystemArchitecture");
            SystemInfo.UserControlText2 = osCtrl.Get_SystemArchitecture();
            Trace.WriteLine("Get_CPUInformation");
            SystemInfo.UserControlText3 = osCtrl.Get_CPUInformation();
            Trace.WriteLine("end");

            SystemInfo.SubMenuTitleText1 = m_ResourceManager.GetString("SYSTEMINFO_CONTENT_TITLE1");
            SystemInfo.SubMenuTitleText2 = m_ResourceManager.GetString("SYSTEMINFO_CONTENT_TITLE2");
            SystemInfo.SubMenuTitleText3 = m_ResourceManager.GetString("DETAIL_INFO");
            SystemInfo.strControlPanelTitleSystem = m_ResourceManager.GetString("SYSTEMINFO_CONTROL_PANEL");
            GUIGen.aMainGUIDataArray[4, 2] = SystemInfo.nCategoryGUIType;
            GUIGen.nMainCategoryCnt++;


        }

        /// <summary>
        /// Creates the Smart On tile (category 2). The toggle starts from slot 17, and changes go
        /// to OnSmartOnChanged.
        /// </summary>
        private void InitLGSmartOnCatgory()
        {
            if (-1 != aLGCCFunctionLoadValues[17, 0])
            {
                SmartOnModule = new LGSmartOnModule.LGSmartOnModule();
                SmartOnModule.UserControlTitleText = m_ResourceManager.GetString("SMARTON_TITLE");
                SmartOnModule.SubMenuTitleText1 = m_ResourceManager.GetString("SMARTON_CONTENT");
                SmartOnModule.ToggleValue = Convert.ToDouble(aLGCCFunctionLoadValues[17, 0]);
                SmartOnModule.TogleChanged += OnSmartOnChanged;
                GUIGen.aMainGUIDataArray[2, 2] = SmartOnModule.nCategoryGUIType;
                GUIGen.nMainCategoryCnt++;
            }
        }

        #region Init Volume module
        /// <summary>
        /// Creates the display module only when the current display mode (slot 0) could be read.
        /// Brightness (slot 11) may still be -1; in that case the slider range is left at the
        /// module's default and no brightness watcher is started. Returns 0 when the module was
        /// built and -1 otherwise.
        /// </summary>
        private int InitDisplaySettingGUIModule(int nCategoryIndex, int nDeviceModuleIndex)
        {
            int nResult = -1;
            int nBrightness = (int)aLGCCFunctionLoadValues[11, 0];
            Trace.WriteLine("nBrightness :" + nBrightness.ToString());
            int Resolution = (int)aLGCCFunctionLoadValues[0, 0];
            if (-1 != Resolution)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitDeviceSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 0;
                }

                string sModelName = LGDeviceController.GetModelName();
                bool bSupportALS_Flag = false;
                // ALS controls are offered only when the sensor is supported and the model name
                // contains none of three series substrings.
                if (ALS_Controller.IsALSSupport() && !(sModelName.Contains("13Z") || (sModelName.Contains("14Z") || sModelName.Contains("15Z"))))
                {
                    bSupportALS_Flag = true;
                }
                DisplaySettingModule = new LG_Control_Center.DisplaySettingModule.DisplaySettingModule(bSupportALS_Flag);
                // The 0 to 100 range is set only when brightness is readable, but the value, -1
                // included, is assigned in either case.
                if (-1 != nBrightness)
                {
                    DisplaySettingModule.SliderMax1 = 100;
                    DisplaySettingModule.SliderMin1 = 0;
                }
                DisplaySettingModule.SliderValue1 = nBrightness;
                DisplaySettingModule.TitleText = m_ResourceManager.GetString("DS_DISPLAY_TITLE");
                DisplaySettingModule.SliderTitleText1 = m_ResourceManager.GetString("DS_DISPLAY_BRIGHTNESS");
                DisplaySettingModule.SliderTitleText2 = m_ResourceManager.GetString("DS_DISPLAY_RESOLUTION");
                DisplaySettingModule.ApplyButtonText = m_ResourceManager.GetString("DS_DISPLAY_RESOLUTION_BUTTON");
                DisplaySettingModule.SliderDimmedText = m_ResourceManager.GetString("DS_DISPLAY_BRIGHTNESS_NOT_SUPPORTED");
                DisplaySettingModule.AdvancedSettingText = m_ResourceManager.GetString("ADVANCED_SETTING");
                DisplaySettingModule.MaxValueText = m_ResourceManager.GetString("DS_DISPLAY_BRIGHTNESS_MAX");
                DisplaySettingModule.MinValueText = m_ResourceManager.GetString("DS_DISPLAY_BRIGHTNESS_MIN");
                DisplaySettingModule.AutoBrightnessTitleText = m_ResourceManager.GetString("DS_DISPLAY_BRIGHTNESS_AUTO");
                DisplaySettingModule.AutoBrightnessCtrlText = m_ResourceManager.GetString("DS_DISPLAY_BRIGHTNESS_AUTO_CTRL");
                DisplaySettingModule.AdvancedSettingText = m_ResourceManager.GetString("ADVANCED_SETTING");
                DisplaySettingModule.strControlPanelTitle = m_ResourceManager.GetString("DS_DISPLAY_CONTROL_PANEL");


                // The category tile's display icon reflects the brightness level.
                DeviceSettingCategory.SetDisplayIcon(nBrightness);
                DisplaySettingModule.SliderChanged1 += new EventHandler(OnBrightnessChanged);
                // Display changes made by Windows re-read the mode list and second-screen state
                // through SystemEvents_DisplaySettingsChanged.
                SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingsChanged);

                // The ALS toggles exist only with the sensor. The second toggle is shown when auto
                // brightness is already on, and power-management events re-read the
                // auto-brightness mode.
                if (bSupportALS_Flag)
                {
                    DisplaySettingModule.TogleChanged += new EventHandler(OnALSToggleChanged);
                    DisplaySettingModule.Togle2Changed += new EventHandler(OnALSToggle2Changed);

                    DisplaySettingModule.ToggleValue1 = WinControl.WindowsControl.Get_AutoBrightnessMode();
                    DisplaySettingModule.Toggle2Value = WinControl.WindowsControl.Get_AutoBrightnessCtrlMode();
                    if (DisplaySettingModule.ToggleValue1 == 1)
                    {
                        DisplaySettingModule.SetALSControlToggleVisible();
                    }
                    SetPowerStatusEvent();
                }
                // The brightness watcher is started only when brightness was readable at startup.
                if (-1 != nBrightness)
                {
                    SetMonitorEvent();
                }

                // The count is the index of the first null entry, and the module receives the last
                // valid index. Example: with five modes, index 5 is null, so 4 is passed.
                int nDisplaySettingCnt = 0;
                for (int i = 0; i < 256; i++)
                {
                    if (aDispalySettingList[i] == null)
                    {
                        nDisplaySettingCnt = i;
                        break;
                    }
                }

                DisplaySettingModule.SetDisplayMode(aDisplayModeIndex, aDispalySettingList, Resolution, nDisplaySettingCnt - 1);
                DisplaySettingModule.DisplayResolutionChanged += new EventHandler(OnDisplayResolutionChanged);
                GUIGen.aModuleGUIDataArray[0, 0, 2] = DisplaySettingModule.nModuleGUIType;
                GUIGen.aModuleIndex[0, nDeviceModuleIndex] = 0;
                GUIGen.nModuleCnt[0]++;
                Trace.WriteLine("InitDisplaySettingGUIModule() aDisplayModeIndex|nCurrentDisplayMode| nDisplaySettingCnt | result" + aDisplayModeIndex.ToString() + "|" + Resolution.ToString() + "|" + nDisplaySettingCnt.ToString() + "|" + nResult.ToString() + "|");
                nResult = 0;

            }
            return nResult;
        }

        /// <summary>
        /// Creates the volume module only when slot 2 was read; the mute toggle takes slot 18. It
        /// subscribes to endpoint volume notifications, so later volume changes made elsewhere
        /// reach OnAudioVolumeChanged.
        /// </summary>
        private int InitVolumeGUIModule(int nCategoryIndex, int nDeviceModuleIndex)
        {
            int nResult = -1;

            int nSoundVolume = aLGCCFunctionLoadValues[2, 0];
            int nMute = aLGCCFunctionLoadValues[18, 0];
            if (-1 != nSoundVolume)
            {
                
                // The category slot is still free, so this module is the first device module to
                // succeed and creates the device tile.
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitDeviceSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 0;
                }
                
                VolumeSettingModule = new LG_Control_Center.VolumeSettingModule.VolumeSettingModule();
                VolumeSettingModule.SliderValue1 = nSoundVolume;
                VolumeSettingModule.ToggleValue1 = nMute;

                VolumeSettingModule.TitleText = m_ResourceManager.GetString("DS_SOUND_TITLE");
                VolumeSettingModule.SliderTitleText1 = m_ResourceManager.GetString("DS_SOUND_VOLUME");
                VolumeSettingModule.SliderTitleText2 = m_ResourceManager.GetString("DS_SOUND_MUTE");
                VolumeSettingModule.SoundMinText = m_ResourceManager.GetString("DS_SOUND_VOLUME_MIN");
                VolumeSettingModule.SoundMaxText = m_ResourceManager.GetString("DS_SOUND_VOLUME_MAX");

                VolumeSettingModule.SliderChanged += new EventHandler(onVolumeSliderChanged);
                VolumeSettingModule.TogleChanged += new EventHandler(onMuteChanged);
                DeviceSettingCategory.SetSoundIcon(nSoundVolume);
                DeviceSettingCategory.SetMuteIcon(nMute);

                GUIGen.aModuleGUIDataArray[0, 2, 2] = VolumeSettingModule.nModuleGUIType;
                GUIGen.aModuleIndex[0, nDeviceModuleIndex] = 2;
                GUIGen.nModuleCnt[0]++;
                // Uses the endpoint created by the load thread. It is non-null whenever slot 2 is
                // not -1, because otherwise the volume read would have failed.
                mmdevice.AudioEndpointVolume.OnVolumeNotification += new AudioEndpointVolumeNotificationDelegate(OnAudioVolumeChanged);
                nResult = 0;
            }
            return nResult;
        }
        #endregion
        #region Init SecondScreen
        /// <summary>
        /// Creates the second-screen module. Its four options are labelled internal, clone, extend
        /// and external by their resource keys, and Set_Mode marks the mode read at startup.
        /// </summary>
        private int InitSecondScreenGUIModule(int nCategoryIndex, int nDeviceModuleIndex)
        {
            int nResult = -1;

            //Init Value
            int nMode = aLGCCFunctionLoadValues[1, 0];
            if (-1 != nMode)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitDeviceSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 0;
                }
                SecondScreenModule = new LG_Control_Center.SecondScreenModule.SecondScreenModule();
                SecondScreenModule.Set_Mode(nMode);
                SecondScreenModule.TitleText = m_ResourceManager.GetString("DS_SECONDSCREEN_TITLE");
                SecondScreenModule.SelectText1 = m_ResourceManager.GetString("DS_SECONDSCREEN_INTERNAL");
                SecondScreenModule.SelectText2 = m_ResourceManager.GetString("DS_SECONDSCREEN_CLONE");
                SecondScreenModule.SelectText3 = m_ResourceManager.GetString("DS_SECONDSCREEN_EXTEND");
                SecondScreenModule.SelectText4 = m_ResourceManager.GetString("DS_SECONDSCREEN_EXTERNAL");
                // A selection goes to OnSecondScreenChanged, which applies the mode and then reads
                // it back.
                SecondScreenModule.Selected += new EventHandler(OnSecondScreenChanged);
                DeviceSettingCategory.SetSecondScreenIcon();
                GUIGen.aModuleGUIDataArray[0, 1, 2] = SecondScreenModule.nModuleGUIType;
                GUIGen.aModuleIndex[0, nDeviceModuleIndex] = 1;
                GUIGen.nModuleCnt[0]++;
                nResult = 0;
            }

            return nResult;
        }
        #endregion
        #region Init ODD Speed
        /// <summary>
        /// Builds the ODD module only for status 1 or 2. Status 2 maps to toggle 1 and status 1 to
        /// toggle 0. The submenu receives the status minus one, so the icon uses the same 0/1 scale
        /// as the toggle.
        /// </summary>
        private int InitODDSpeedGUIModule(int nCategoryIndex, int nDeviceModuleIndex)
        {
            int nResult = -1;
            int aODDSpeedStatus = aLGCCFunctionLoadValues[8, 0];

            if (-1 != aODDSpeedStatus && aODDSpeedStatus >= 1 && aODDSpeedStatus <= 2)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitDeviceSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 0;

                }
                ODDSpeedModule = new LG_Control_Center.ODDSpeedModule.ODDSpeedModule();

                if (2 == aODDSpeedStatus)
                {
                    ODDSpeedModule.ToggleValue = 1;
                }
                else
                {
                    ODDSpeedModule.ToggleValue = 0;
                }

                ODDSpeedModule.TitleText = m_ResourceManager.GetString("DS_ODDSPEED_TITLE");
                ODDSpeedModule.ContentText = m_ResourceManager.GetString("DS_ODDSPEED_CONTENT");
                ODDSpeedModule.ErrorContentText = m_ResourceManager.GetString("DS_ODDSPEED_ERROR");
                ODDSpeedModule.TogleChanged += new EventHandler(ODDSpeedTogleChanged);
                DeviceSettingCategory.AddHardwareSubMenu(8, aODDSpeedStatus - 1);

                GUIGen.aModuleGUIDataArray[0, 8, 2] = ODDSpeedModule.nModuleGUIType;
                GUIGen.aModuleIndex[0, nDeviceModuleIndex] = 8;
                GUIGen.nModuleCnt[0]++;
                nResult = 0;
            }
            return nResult;
        }
        #endregion
        #region Init Wireless Pwr
        /// <summary>
        /// Creates the wireless power module; slot 3 is filled only on desktops and all-in-ones.
        /// Toggle changes go through a BackgroundWorker in OnWirelessPwrTogleChanged.
        /// </summary>
        private int InitWirelessPwrModule(int nCategoryIndex, int nDeviceModuleIndex)
        {
            int nResult = -1;

            //Init Value
            int aWirelessPwrMode = aLGCCFunctionLoadValues[3, 0];
            if (-1 != aWirelessPwrMode)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitDeviceSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 0;
                }
                WirelessPwrModule = new LG_Control_Center.WirelessPwrModule.WirelessPwrModule();
                WirelessPwrModule.ToggleValue = Convert.ToDouble(aWirelessPwrMode);

                WirelessPwrModule.TitleText = m_ResourceManager.GetString("DS_WIRELESSPWR_TITLE");
                WirelessPwrModule.ContentText = m_ResourceManager.GetString("DS_WIRELESSPWR_CONTENT");
                WirelessPwrModule.TogleChanged += new EventHandler(OnWirelessPwrTogleChanged);
                DeviceSettingCategory.AddNetworkSubMenu(3, aWirelessPwrMode);

                GUIGen.aModuleGUIDataArray[0, 3, 2] = WirelessPwrModule.nModuleGUIType;
                GUIGen.aModuleIndex[0, nDeviceModuleIndex] = 3;
                GUIGen.nModuleCnt[0]++;
                nResult = 0;
            }

            return nResult;
        }
        #endregion
        #region Init Airplane Mode
        /// <summary>
        /// Creates the airplane mode module; slot 21 is filled only on notebooks. A second WMI
        /// listener on AirModeStatusChanged refreshes the toggle and icon when the mode changes
        /// outside the window.
        /// </summary>
        private int InitAirPlaneModeModule(int nCategoryIndex, int nDeviceModuleIndex)
        {
            int nResult = -1;

            //Init Value
            int aAirPlaneMode = aLGCCFunctionLoadValues[21, 0];
            if (-1 != aAirPlaneMode)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitDeviceSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 0;
                }
                AirPlaneModeModule = new LG_Control_Center.AirPlaneModeModule.AirPlaneModeModule();
                AirPlaneModeModule.ToggleValue = Convert.ToDouble(aAirPlaneMode);

                AirPlaneModeModule.TitleText = m_ResourceManager.GetString("DS_AIRPLANEMODE_TITLE");
                AirPlaneModeModule.ContentText = m_ResourceManager.GetString("DS_AIRPLANEMODE_CONTEXT");
                AirPlaneModeModule.TogleChanged += new EventHandler(OnAirplaneTogleChanged);
                AirPlaneWMIEventHelper = new WMIEventHelper();
                AirPlaneWMIEventHelper.InitListenWMIEvent("AirModeStatusChanged");
                AirPlaneWMIEventHelper.OnNotify += OnAirModeStatusChanged;

                DeviceSettingCategory.AddNetworkSubMenu(11, aAirPlaneMode);

                GUIGen.aModuleGUIDataArray[0, 11, 2] = AirPlaneModeModule.nModuleGUIType;
                GUIGen.aModuleIndex[0, nDeviceModuleIndex] = 11;
                GUIGen.nModuleCnt[0]++;
                nResult = 0;
            }

            return nResult;
        }
        #endregion
        #region Init Touchp Screen
        /// <summary>
        /// Creates the touch screen module. Toggle changes are applied through the elevated helper
        /// in OnTouchScreenTogleChanged.
        /// </summary>
        private int InitTouchScreenGUIModule(int nCategoryIndex, int nDeviceModuleIndex)
        {
            int nResult = -1;
            //Init Value
            int aTouchScreenMode = aLGCCFunctionLoadValues[4, 0];
            if (-1 != aTouchScreenMode)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitDeviceSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 0;
                }
                TouchScreenModule = new LG_Control_Center.TouchScreenModule.TouchScreenModule();
                TouchScreenModule.ToggleValue = Convert.ToDouble(aTouchScreenMode);

                TouchScreenModule.TitleText = m_ResourceManager.GetString("DS_TOUCHSCREEN_TITLE");
                TouchScreenModule.ContentText = m_ResourceManager.GetString("DS_TOUCHSCREEN_CONTENT");
                TouchScreenModule.TogleChanged += new EventHandler(OnTouchScreenTogleChanged);

                GUIGen.aModuleGUIDataArray[0, 4, 2] = TouchScreenModule.nModuleGUIType;
                GUIGen.aModuleIndex[0, nDeviceModuleIndex] = 4;
                GUIGen.nModuleCnt[0]++;
                nResult = 0;
            }

            return nResult;
        }
        #endregion
        #region Init Backlit Keyboard
        /// <summary>
        /// Creates the backlit keyboard module. The selection comes from slot 5, and the slider
        /// comes from the level read in this method.
        /// </summary>
        private int InitBacklitKeyboardGUIModule(int nCategoryIndex, int nDeviceModuleIndex)
        {
            int nResult = -1;

            //Init Value
            int aBacklitKeyboardMode = aLGCCFunctionLoadValues[5, 0];
            // The level is queried directly from the controller here instead of being taken from
            // the slot table.
            int nBackLitkeyboardLevel = m_LGDevicectrl.Get_BacklitKeyboardLevel();
            if (-1 != aBacklitKeyboardMode)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitDeviceSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 0;
                }
                BacklitKeyboardModule = new LG_Control_Center.BacklitKeyboardModule.BacklitKeyboardModule();
                BacklitKeyboardModule.nCurrentSelection = aBacklitKeyboardMode;
                BacklitKeyboardModule.Set_Selection();

                BacklitKeyboardModule.TitleText = m_ResourceManager.GetString("DS_BACKLITKEYBOARD_TITLE");
                BacklitKeyboardModule.ContentText = m_ResourceManager.GetString("DS_BACKLITKEYBOARD_CONTENT");
                BacklitKeyboardModule.ButtonText1 = m_ResourceManager.GetString("DS_BACKLITKEYBOARD_BUTTON1");
                BacklitKeyboardModule.ButtonText2 = m_ResourceManager.GetString("DS_BACKLITKEYBOARD_BUTTON2");
                BacklitKeyboardModule.ButtonText3 = m_ResourceManager.GetString("DS_BACKLITKEYBOARD_BUTTON3");
                BacklitKeyboardModule.SliderValue1 = nBackLitkeyboardLevel;
                BacklitKeyboardModule.SelectionChanged += new EventHandler(OnBacklitKeyboardModeChanged);

                GUIGen.aModuleGUIDataArray[0, 5, 2] = BacklitKeyboardModule.nModuleGUIType;
                GUIGen.aModuleIndex[0, nDeviceModuleIndex] = 5;
                GUIGen.nModuleCnt[0]++;
                nResult = 0;
            }

            return nResult;
        }
        #endregion
        #region InitLGFunMode
        /// <summary>
        /// Creates the fan module. The hotkey path and the power broadcast path later re-read the
        /// fan mode into this toggle.
        /// </summary>
        private int InitFanModeModule(int nCategoryIndex, int nDeviceModuleIndex)
        {
            int nResult = -1;

            //Init Value
            int nFanMode = aLGCCFunctionLoadValues[7, 0];
            Trace.WriteLine("nFanMode : " + nFanMode.ToString());
            if (-1 != nFanMode)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitDeviceSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 0;
                }
                FanMode_Module = new FanModeGUI.FanModeUserControl();
                FanMode_Module.TitleText = m_ResourceManager.GetString("DS_FANMODE_TITLE");
                FanMode_Module.ContentText = m_ResourceManager.GetString("DS_FANMODE_CONTENT");
                FanMode_Module.ToggleValue = Convert.ToDouble(nFanMode);

                FanMode_Module.TogleChanged += new EventHandler(OnFanTogleChanged);
                DeviceSettingCategory.AddHardwareSubMenu(7, nFanMode);

                GUIGen.aModuleGUIDataArray[0, 7, 2] = FanMode_Module.nModuleGUIType;
                GUIGen.aModuleIndex[0, nDeviceModuleIndex] = 7;
                GUIGen.nModuleCnt[0]++;
                nResult = 0;
            }

            return nResult;
        }
        #endregion

        #region Initi Touchpad
        /// <summary>
        /// Creates the touchpad module. Codes 0 to 2 become the selection directly. Codes above 2
        /// use the PTOUCHPAD text and start the PrecisionTouchPad registry watcher. The mapping is:
        /// 8 gives selection 0, type 1, icon 0; 9 gives selection 1, type 1, icon 1; 10 gives
        /// selection 0, type 2, icon 2; 11 gives selection 1, type 2, icon 1.
        /// </summary>
        private int InitTouchpadGUIModule(int nCategoryIndex, int nDeviceModuleIndex)
        {
            int nResult = -1;
            int nTouchpadMode = aLGCCFunctionLoadValues[6, 0];
            if (-1 != nTouchpadMode)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitDeviceSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 0;
                }
                TouchpadModule = new LG_Control_Center.TouchpadModule.TouchpadModule();

                // Codes 3 to 7 and codes above 11 match no case, so the selection keeps the
                // module's default and no hardware submenu icon is added.
                if (nTouchpadMode > 2)
                {
                    switch (nTouchpadMode)
                    {
                        case 8:
                            TouchpadModule.nCurrentSelection = 0;
                            TouchpadModule.SetTouchPadTypeChange(1);
                            DeviceSettingCategory.AddHardwareSubMenu(6, 0);
                            break;
                        case 9:
                            TouchpadModule.nCurrentSelection = 1;
                            TouchpadModule.SetTouchPadTypeChange(1);

                            DeviceSettingCategory.AddHardwareSubMenu(6, 1);
                            break;

                        case 10:

                            TouchpadModule.nCurrentSelection = 0;
                            TouchpadModule.SetTouchPadTypeChange(2);

                            DeviceSettingCategory.AddHardwareSubMenu(6, 2);
                            break;

                        case 11:
                            TouchpadModule.nCurrentSelection = 1;
                            TouchpadModule.SetTouchPadTypeChange(2);
                            DeviceSettingCategory.AddHardwareSubMenu(6, 1);
                            break;
                    }
                    TouchpadModule.ContentText = m_ResourceManager.GetString("DS_PTOUCHPAD_CONTENT");
                    initPTPAutoRegEventHandler();

                }
                else
                {
                    TouchpadModule.ContentText = m_ResourceManager.GetString("DS_TOUCHPAD_CONTENT");
                    TouchpadModule.nCurrentSelection = nTouchpadMode;
                    DeviceSettingCategory.AddHardwareSubMenu(6, nTouchpadMode);
                }

                // Draws the selection after nCurrentSelection has been set, in either branch.
                TouchpadModule.Set_Selection();

                TouchpadModule.TitleText = m_ResourceManager.GetString("DS_TOUCHPAD_TITLE");
                TouchpadModule.ButtonText1 = m_ResourceManager.GetString("DS_TOUCHPAD_BUTTON1");
                TouchpadModule.ButtonText2 = m_ResourceManager.GetString("DS_TOUCHPAD_BUTTON2");
                TouchpadModule.ButtonText3 = m_ResourceManager.GetString("DS_TOUCHPAD_BUTTON3");
                TouchpadModule.SelectionChanged += new EventHandler(OnTouchpadChanged);


                GUIGen.aModuleGUIDataArray[0, 6, 2] = TouchpadModule.nModuleGUIType;
                GUIGen.aModuleIndex[0, nDeviceModuleIndex] = 6;
                GUIGen.nModuleCnt[0]++;
                nResult = 0;
            }

            return nResult;
        }
        #endregion
        #region HotkeyLock Setting
        /// <summary>
        /// Creates the hotkey lock module with two option buttons. The selection comes from slot 9,
        /// and changes go to OnHotkeyLockSelectionChanged.
        /// </summary>
        private int InitHotkeyLockSettingGUIModule(int nCategoryIndex, int nDeviceModuleIndex)
        {
            int nResult = -1;
            int nHotkeyLockMode = aLGCCFunctionLoadValues[9, 0];
            if (-1 != nHotkeyLockMode)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitDeviceSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 0;
                }
                HotkeyLockSettingModule = new OSDSettingModule.OSDSettingModule();
                HotkeyLockSettingModule.nCurrentSelection = nHotkeyLockMode;
                HotkeyLockSettingModule.Set_Selection();

                HotkeyLockSettingModule.TitleText = m_ResourceManager.GetString("DS_HOTKEYLOCKMODE_TITLE");
                HotkeyLockSettingModule.ContentText = m_ResourceManager.GetString("DS_HOTKEYLOCKMODE_CONTENT");
                HotkeyLockSettingModule.ButtonText1 = m_ResourceManager.GetString("DS_HOTKEYLOCKMODE_BUTTON1");
                HotkeyLockSettingModule.ButtonText2 = m_ResourceManager.GetString("DS_HOTKEYLOCKMODE_BUTTON2");
                HotkeyLockSettingModule.SelectionChanged += new EventHandler(OnHotkeyLockSelectionChanged);
                DeviceSettingCategory.AddHardwareSubMenu(9, nHotkeyLockMode);

                GUIGen.aModuleGUIDataArray[0, 9, 2] = HotkeyLockSettingModule.nModuleGUIType;
                GUIGen.aModuleIndex[0, nDeviceModuleIndex] = 9;
                GUIGen.nModuleCnt[0]++;
                nResult = 0;
            }
            return nResult;
        }
        #endregion
        #region InitWebcamSetting
        /// <summary>
        /// Creates the webcam module. The toggle starts from slot 22, and changes are written to
        /// the controller without being read back.
        /// </summary>
        private int InitWebcamSettingGUIModule(int nCategoryIndex, int nDeviceModuleIndex)
        {
            int nResult = -1;
            int nWebcamMode = aLGCCFunctionLoadValues[22, 0];
            Trace.WriteLine("nWebcamMode : " + nWebcamMode.ToString());
            if (-1 != nWebcamMode)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitDeviceSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 0;
                }

                WebcamSettingModule = new LG_Control_Center.WebcamSettingModule.WebcamSettingModule();
                WebcamSettingModule.TitleText = m_ResourceManager.GetString("DS_WEBCAMMODE_TITLE");
                WebcamSettingModule.ContentText = m_ResourceManager.GetString("DS_WEBCAMMODE_CONTENT");
                WebcamSettingModule.ToggleValue = Convert.ToDouble(nWebcamMode);
                WebcamSettingModule.TogleChanged += new EventHandler(OnWebcamModeTogleChanged);

                GUIGen.aModuleGUIDataArray[0, 22, 2] = WebcamSettingModule.nModuleGUIType;
                GUIGen.aModuleIndex[0, nDeviceModuleIndex] = 22;
                GUIGen.nModuleCnt[0]++;
                nResult = 0;
            }

            return nResult;
        }
        #endregion
        #region Init Display tiemperature
        /// <summary>
        /// Creates the color temperature module; slot 23 is read only on the listed models. The
        /// slider starts at the current value, and Apply starts dimmed. When the second-screen mode
        /// is 3, the slider is dimmed as well.
        /// </summary>
        private int InitDispTempGUIModule(int nCategoryIndex, int nDeviceModuleIndex)
        {
            int nResult = -1;
            int nTemp = aLGCCFunctionLoadValues[23, 0];
            if (-1 != nTemp)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitDeviceSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 0;
                }

                ColorTempSettingModule = new LG_Control_Center.ColorTempSettingModule.ColorTempSettingModule();
                ColorTempSettingModule.SliderValue1 = nTemp;
                ColorTempSettingModule.TitleText = m_ResourceManager.GetString("DS_DISPTEMP_TITLE");
                ColorTempSettingModule.SoundMinText = m_ResourceManager.GetString("DS_DISPTEMP_CONTENT");
                ColorTempSettingModule.SoundMaxText = m_ResourceManager.GetString("DS_DISPTEMP_CONTENT1");
                ColorTempSettingModule.ApplyButtonText = m_ResourceManager.GetString("DS_DISPLAY_RESOLUTION_BUTTON");
                ColorTempSettingModule.SliderChanged += new EventHandler(onDispColorTempSliderChanged);
                ColorTempSettingModule.ApplyButtonClicked += new EventHandler(onDispColorTempApplyBtnClicked);

                if (SecondScreenModule != null)
                {

                    WinControl.WindowsControl winCtrl = new WindowsControl();
                    int secondmode = winCtrl.Get_SecondScreenMode();
                    if (3 == secondmode)
                    {
                        ColorTempSettingModule.SetSliderDimmed();
                        ColorTempSettingModule.SetApplyButtonDimmed();
                    }
                }
                // Runs in every case, so Apply stays dimmed until a slider move produces a value
                // that differs from the read-back.
                ColorTempSettingModule.SetApplyButtonDimmed();
                GUIGen.aModuleGUIDataArray[0, 10, 2] = ColorTempSettingModule.nModuleGUIType;
                GUIGen.aModuleIndex[0, nDeviceModuleIndex] = 10;
                GUIGen.nModuleCnt[0]++;
                nResult = 0;
            }
            return nResult;
        }
        #endregion
        #region Init PowerPlan Module
        /// <summary>
        /// Creates the power plan module with a slider range of 0 to 2 and three text lines for
        /// each slider position (strContentN[position]). SetContentText shows the set that belongs
        /// to the current position.
        /// </summary>
        private int InitPowerPlanModule(int nCategoryIndex, int nPowerMngtCategoryModuleIndex)
        {
            int nResult = -1;
            int nPowerPlanStatus = aLGCCFunctionLoadValues[20, 0];
            if (-1 != nPowerPlanStatus)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitPowerSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 1;
                }

                PowerPlanModule = new LG_Control_Center.PowerPlanModule.PowerPlanModule();
                PowerPlanModule.TitleText = m_ResourceManager.GetString("PS_POWERSCHEME_TITLE");
                PowerPlanModule.SliderMax = 2;
                PowerPlanModule.SliderMin = 0;
                PowerPlanModule.SliderValue1 = nPowerPlanStatus;
                PowerPlanModule.ApplyButtonClicked += new EventHandler(OnPowerPlanChanged);

                PowerPlanModule.ContentText = m_ResourceManager.GetString("PS_POWERSCHEME_CONTENT");
                PowerPlanModule.strContent1[0] = m_ResourceManager.GetString("PS_POWERSCHEME_CONTEMTTEXT1_0");
                PowerPlanModule.strContent2[0] = m_ResourceManager.GetString("PS_POWERSCHEME_CONTEMTTEXT2_0");
                PowerPlanModule.strContent3[0] = m_ResourceManager.GetString("PS_POWERSCHEME_CONTEMTTEXT3_0");

                PowerPlanModule.strContent1[1] = m_ResourceManager.GetString("PS_POWERSCHEME_CONTEMTTEXT1_1");
                PowerPlanModule.strContent2[1] = m_ResourceManager.GetString("PS_POWERSCHEME_CONTEMTTEXT2_1");
                PowerPlanModule.strContent3[1] = m_ResourceManager.GetString("PS_POWERSCHEME_CONTEMTTEXT3_1");

                PowerPlanModule.strContent1[2] = m_ResourceManager.GetString("PS_POWERSCHEME_CONTEMTTEXT1_2");
                PowerPlanModule.strContent2[2] = m_ResourceManager.GetString("PS_POWERSCHEME_CONTEMTTEXT2_2");
                PowerPlanModule.strContent3[2] = m_ResourceManager.GetString("PS_POWERSCHEME_CONTEMTTEXT3_2");

                PowerPlanModule.MaximumText_Lable = m_ResourceManager.GetString("PS_POWERSCHEME_CONTEMTTEXT_MAX");
                PowerPlanModule.MinimumText_Lable = m_ResourceManager.GetString("PS_POWERSCHEME_CONTEMTTEXT_MIN");
                PowerPlanModule.ApplyButtonText = m_ResourceManager.GetString("APPLY_BUTTON");

                PowerPlanModule.SetContentText();
                // Submenu slot 0 of the power tile shows the current plan; OnPowerPlanChanged
                // updates it later.
                PowerSettingCategory.AddSubMenu(0, nPowerPlanStatus, m_ResourceManager.GetString("PS_POWERSCHEME_TITLE"));

                GUIGen.aModuleGUIDataArray[1, 0, 2] = PowerPlanModule.nModuleGUIType;
                GUIGen.aModuleIndex[1, nPowerMngtCategoryModuleIndex] = 0;
                GUIGen.nModuleCnt[1]++;
                nResult = 0;
            }
            return nResult;
        }
        #endregion
        #region Init USBCharger Module
        /// <summary>
        /// Creates the USB charge module; it is used only when no Type-C module was built. Changes
        /// are read back in OnUSBChargeTogleChanged.
        /// </summary>
        private int InitUSBChargerModule(int nCategoryIndex, int nPowerMngtCategoryModuleIndex)
        {
            int nResult = -1;
            int nUSBChargeStatus = aLGCCFunctionLoadValues[13, 0];
            if (-1 != nUSBChargeStatus)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitPowerSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 1;
                }
                USBChargeModule = new LG_Control_Center.USBChargeModule.USBChargeModule();
                USBChargeModule.TitleText = m_ResourceManager.GetString("PS_USBCHARGE_TITLE");
                USBChargeModule.ContentText = m_ResourceManager.GetString("PS_USBCHARGE_CONTENT");
                USBChargeModule.ToggleValue = Convert.ToDouble(nUSBChargeStatus);
                USBChargeModule.TogleChanged += new EventHandler(OnUSBChargeTogleChanged);
                PowerSettingCategory.AddSubMenu(1, nUSBChargeStatus, m_ResourceManager.GetString("POWER_SETTING_CONTENT_USBCHARGE"));

                GUIGen.aModuleGUIDataArray[1, 1, 2] = USBChargeModule.nModuleGUIType;
                GUIGen.aModuleIndex[1, nPowerMngtCategoryModuleIndex] = 1;
                GUIGen.nModuleCnt[1]++;
                nResult = 0;
            }
            return nResult;
        }
        #endregion
        #region Init BatteryLife Module
        /// <summary>
        /// Creates the battery life module. Unlike the other power modules, it adds no submenu icon
        /// to the power tile.
        /// </summary>
        private int InitBatteryLifeModule(int nCategoryIndex, int nPowerMngtCategoryModuleIndex)
        {
            int nResult = -1;
            int nBatteryLifeStatus = aLGCCFunctionLoadValues[14, 0];
            if (-1 != nBatteryLifeStatus)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitPowerSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 1;
                }
                BatteryLifeModule = new LG_Control_Center.BatteryLifeModule.BatteryLifeModule();
                BatteryLifeModule.TitleText = m_ResourceManager.GetString("PS_BATTERYLIFE_TITLE");
                BatteryLifeModule.ContentText = m_ResourceManager.GetString("PS_BATTERYLIFE_CONTENT");
                BatteryLifeModule.ToggleValue = Convert.ToDouble(nBatteryLifeStatus);
                BatteryLifeModule.TogleChanged += new EventHandler(OnBatteryLifeTogleChanged);

                GUIGen.aModuleGUIDataArray[1, 2, 2] = BatteryLifeModule.nModuleGUIType;
                GUIGen.aModuleIndex[1, nPowerMngtCategoryModuleIndex] = 2;
                GUIGen.nModuleCnt[1]++;
                nResult = 0;
            }
            return nResult;
        }
        #endregion
        #region Init BatteryLifeChecker Module
        /// <summary>
        /// Creates the battery life checker. The three status texts and three descriptions are
        /// stored by index, and SetBatteryCheckerStatus chooses among them using the status read
        /// from slot 19.
        /// </summary>
        private int InitBatteryLifeCheckerModule(int nCategoryIndex, int nPowerMngtCategoryModuleIndex)
        {
            int nResult = -1;
            int nBatteryLifeCheckerStatus = aLGCCFunctionLoadValues[19, 0];
            if (-1 != nBatteryLifeCheckerStatus)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitPowerSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 1;
                }

                BatteryLifeCheckerModule = new LG_Control_Center.BatteryLifeCheckerModule.BatteryLifeCheckerModule();
                BatteryLifeCheckerModule.TitleText = m_ResourceManager.GetString("PS_BATTERYLIFECHECKER_TITLE");

                BatteryLifeCheckerModule.ContentText = m_ResourceManager.GetString("PS_BATTERYLIFECHECKER_CONTENT");

                BatteryLifeCheckerModule.aStatus_Text[0] = m_ResourceManager.GetString("PS_BATTERYLIFECHECKER_STATUSTEXT01");
                BatteryLifeCheckerModule.aStatus_Text[1] = m_ResourceManager.GetString("PS_BATTERYLIFECHECKER_STATUSTEXT02");
                BatteryLifeCheckerModule.aStatus_Text[2] = m_ResourceManager.GetString("PS_BATTERYLIFECHECKER_STATUSTEXT03");

                BatteryLifeCheckerModule.aStatusDescText[0] = m_ResourceManager.GetString("PS_BATTERYLIFECHECKER_STATUSDESC01");
                BatteryLifeCheckerModule.aStatusDescText[1] = m_ResourceManager.GetString("PS_BATTERYLIFECHECKER_STATUSDESC02");
                BatteryLifeCheckerModule.aStatusDescText[2] = m_ResourceManager.GetString("PS_BATTERYLIFECHECKER_STATUSDESC03");

                BatteryLifeCheckerModule.MinimumText = m_ResourceManager.GetString("PS_BATTERYLIFECHECKER_MINIMUMTEXT");
                BatteryLifeCheckerModule.MaximumText = m_ResourceManager.GetString("PS_BATTERYLIFECHECKER_MAXIMUMTEXT");
                Trace.WriteLine("InitBatteryLifeCheckerModule" + nBatteryLifeCheckerStatus.ToString());
                BatteryLifeCheckerModule.SetBatteryCheckerStatus(nBatteryLifeCheckerStatus);
                PowerSettingCategory.AddSubMenu(3, nBatteryLifeCheckerStatus, m_ResourceManager.GetString("POWER_SETTING_CONTENT_BATTERYLIFECHECKER"));

                GUIGen.aModuleGUIDataArray[1, 3, 2] = BatteryLifeCheckerModule.nModuleGUIType;
                GUIGen.aModuleIndex[1, nPowerMngtCategoryModuleIndex] = 3;
                GUIGen.nModuleCnt[1]++;
                nResult = 0;
            }

            return nResult;
        }
        #endregion
        #region Init EcoMode Module
        /// <summary>
        /// Creates the eco mode module; slot 12 is filled only for the ko-KR and en-US cultures.
        /// </summary>
        private int InitEcoModeModule(int nCategoryIndex, int nPowerMngtCategoryModuleIndex)
        {
            int nResult = -1;
            int nEcoModeStatus = aLGCCFunctionLoadValues[12, 0];
            if (-1 != nEcoModeStatus)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitPowerSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 1;
                }


                EcoModeModule = new LG_Control_Center.EcoModeModule.EcoModeModule();
                EcoModeModule.nCurrentSelection = nEcoModeStatus;
                EcoModeModule.Set_Selection();

                EcoModeModule.TitleText = m_ResourceManager.GetString("PS_ECOMODE_TITLE");
                EcoModeModule.ContentText = m_ResourceManager.GetString("PS_ECOMODE_CONTENT");
                EcoModeModule.ButtonText1 = m_ResourceManager.GetString("PS_ECOMODE_BUTTON1");
                EcoModeModule.ButtonText2 = m_ResourceManager.GetString("PS_ECOMODE_BUTTON2");
                EcoModeModule.ButtonText3 = m_ResourceManager.GetString("PS_ECOMODE_BUTTON3");

                EcoModeModule.SelectionChanged += new EventHandler(OnEcoModeChanged);

                GUIGen.aModuleGUIDataArray[1, 4, 2] = EcoModeModule.nModuleGUIType;
                GUIGen.aModuleIndex[1, nPowerMngtCategoryModuleIndex] = 4;
                GUIGen.nModuleCnt[1]++;
                nResult = 0;
            }

            return nResult;
        }


        /// <summary>
        /// Creates the Type-C module only when both the Type-C mode (slot 10) and USB charge (slot
        /// 13) were read. Its toggle and submenu icon follow the USB charge state, and while
        /// charging is 1 the mode buttons are dimmed.
        /// </summary>
        private int InitTypeCChageModeGUIModule(int nCategoryIndex, int nPowerMngtCategoryModuleIndex)
        {

            int nResult = -1;
            int nTypeCChargeMode = aLGCCFunctionLoadValues[10, 0];
            int nUSBChargeStatus = aLGCCFunctionLoadValues[13, 0];
            if (-1 != nTypeCChargeMode && -1 != nUSBChargeStatus)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitPowerSettingCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 1;
                }
                UsbTypeCModule = new USBTypeCModule.USBTypeCModule();
                UsbTypeCModule.Content1Text = m_ResourceManager.GetString("PS_TYPECMODE_CONTENT1");
                UsbTypeCModule.Content1TitleText = m_ResourceManager.GetString("PS_TYPECMODE_CONTENT_TITLE1");
                UsbTypeCModule.ToggleValue = Convert.ToDouble(nUSBChargeStatus);
                UsbTypeCModule.Content2TitleText = m_ResourceManager.GetString("PS_TYPECMODE_CONTENT_TITLE2");
                UsbTypeCModule.Content2Text = m_ResourceManager.GetString("PS_TYPECMODE_CONTENT2");
                UsbTypeCModule.nCurrentSelection = nTypeCChargeMode;
                UsbTypeCModule.Set_Selection();
                if (1 == nUSBChargeStatus)
                {
                    UsbTypeCModule.Dimed();
                }


                UsbTypeCModule.TitleText = m_ResourceManager.GetString("PS_TYPECMODE_TITLE");
                UsbTypeCModule.ButtonText1 = m_ResourceManager.GetString("PS_TYPECMODE_BUTTON1");
                UsbTypeCModule.ButtonText2 = m_ResourceManager.GetString("PS_TYPECMODE_BUTTON2");
                UsbTypeCModule.ButtonText3 = m_ResourceManager.GetString("PS_TYPECMODE_BUTTON3");

                UsbTypeCModule.SelectionChanged += new EventHandler(OnUSBTypeCChanged);
                UsbTypeCModule.ToggleChanged += new EventHandler(OnUSBTypeCChargeTogleChanged);
                PowerSettingCategory.AddSubMenu(5, nUSBChargeStatus, m_ResourceManager.GetString("PS_TYPECMODE_TITLE"));
                GUIGen.aModuleGUIDataArray[1, 5, 2] = UsbTypeCModule.nModuleGUIType;
                GUIGen.aModuleIndex[1, nPowerMngtCategoryModuleIndex] = 5;
                GUIGen.nModuleCnt[1]++;
                nResult = 0;
            }
            return nResult;
        }

        /// <summary>
        /// Applies the selected Type-C mode, then shows the in-window message popup. Selection 1
        /// gets the charge text and any other value gets the general text. The popup stays until
        /// its OK button is released.
        /// </summary>
        private void OnUSBTypeCChanged(object sender, EventArgs e)
        {
            m_LGDevicectrl.Set_USBTypeCMode(UsbTypeCModule.nCurrentSelection);
            MessageTitleText.Text = m_ResourceManager.GetString("PS_TYPECMODE_MessagePopup_TITLE");
            MessageBoxOKBtnText.Text = m_ResourceManager.GetString("CONFIRM_BUTTON");
            if (UsbTypeCModule.nCurrentSelection == 1)
            {
                MessageContentText.Text = m_ResourceManager.GetString("PS_TYPECMODE_MessagePopup_Content_Charge");
            }
            else
            {
                MessageContentText.Text = m_ResourceManager.GetString("PS_TYPECMODE_MessagePopup_Content");
            }
            PopupMessageGrid.Visibility = Visibility.Visible;
        }

        #endregion

        #region Init UAC module
        /// <summary>
        /// Creates the UAC module with four slider positions, 0 to 3, each with three text lines.
        /// Changes go through OnUACSliderChanged to the elevated helper.
        /// </summary>
        private int InitUACSettingModule(int nCategoryIndex, int nSecurityCategoryModuleIndex)
        {
            int nResult = -1;

            int nUACValue = aLGCCFunctionLoadValues[15, 0];
            if (-1 != nUACValue)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitWinSecurityCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 3;
                }
                UACModule = new LG_Control_Center.UACModule.UACModule();
                UACModule.TitleText = m_ResourceManager.GetString("WS_UACSETTING_TITLE");
                UACModule.SliderMax = 3;
                UACModule.SliderMin = 0;
                UACModule.SliderValue1 = nUACValue;
                UACModule.UACChanged += new EventHandler(OnUACSliderChanged);

                UACModule.ContentText = m_ResourceManager.GetString("WS_UACSETTING_CONTENT");
                UACModule.strContent1[0] = m_ResourceManager.GetString("WS_UACSETTING_ContentText1_0");
                UACModule.strContent2[0] = m_ResourceManager.GetString("WS_UACSETTING_ContentText2_0");
                UACModule.strContent3[0] = m_ResourceManager.GetString("WS_UACSETTING_ContentText3_0");
                UACModule.strContent1[1] = m_ResourceManager.GetString("WS_UACSETTING_ContentText1_1");
                UACModule.strContent2[1] = m_ResourceManager.GetString("WS_UACSETTING_ContentText2_1");
                UACModule.strContent3[1] = m_ResourceManager.GetString("WS_UACSETTING_ContentText3_1");
                UACModule.strContent1[2] = m_ResourceManager.GetString("WS_UACSETTING_ContentText1_2");
                UACModule.strContent2[2] = m_ResourceManager.GetString("WS_UACSETTING_ContentText2_2");
                UACModule.strContent3[2] = m_ResourceManager.GetString("WS_UACSETTING_ContentText3_2");
                UACModule.strContent1[3] = m_ResourceManager.GetString("WS_UACSETTING_ContentText1_3");
                UACModule.strContent2[3] = m_ResourceManager.GetString("WS_UACSETTING_ContentText2_3");
                UACModule.strContent3[3] = m_ResourceManager.GetString("WS_UACSETTING_ContentText3_3");
                UACModule.MaximumText_Lable = m_ResourceManager.GetString("WS_UACSETTING_SLIDER_MAX");
                UACModule.MinimumText_Lable = m_ResourceManager.GetString("WS_UACSETTING_SLIDER_MIN");
                UACModule.ApplyButtonText = m_ResourceManager.GetString("WS_UACSETTING_BUTTON");
                UACModule.SetContentText();

                WinSecurityCategory.AddSubMenu(1, nUACValue, m_ResourceManager.GetString("WIN_SECURITY_CONTENT_UAC"));
                GUIGen.aModuleGUIDataArray[3, 1, 2] = UACModule.nModuleGUIType;
                GUIGen.aModuleIndex[3, nSecurityCategoryModuleIndex] = 1;
                GUIGen.nModuleCnt[3]++;
                nResult = 0;
            }
            return nResult;
        }
        #endregion


        #region Init FireWall Module
        /// <summary>
        /// Creates the firewall module. The toggle starts from the firewall status in slot 16, and
        /// submenu slot 2 of the security tile shows the same value.
        /// </summary>
        private int InitFireWallSettingModule(int nCategoryIndex, int nSecurityCategoryModuleIndex)
        {
            int nResult = -1;

            int nFirewallStatus = aLGCCFunctionLoadValues[16, 0];
            if (-1 != nFirewallStatus)
            {
                if (-1 == GUIGen.aMainCategoryIndex[nCategoryIndex])
                {
                    InitWinSecurityCatgory();
                    GUIGen.aMainCategoryIndex[nCategoryIndex] = 3;
                }
                FirewallModule = new firewallModule.firewallModule();
                FirewallModule.ToggleValue = Convert.ToDouble(nFirewallStatus);

                FirewallModule.TitleText = m_ResourceManager.GetString("WS_FIREWALL_TITLE");
                FirewallModule.ContentText = m_ResourceManager.GetString("WS_FIREWALL_CONTENT");
                FirewallModule.AdvancedSettingText = m_ResourceManager.GetString("ADVANCED_SETTING");
                FirewallModule.strControlPanelFirewall = m_ResourceManager.GetString("WS_FIREWALL_CONTROL_PANEL");
                FirewallModule.TogleChanged += new EventHandler(OnFirewallTogleChanged);
                
                WinSecurityCategory.AddSubMenu(2, nFirewallStatus, m_ResourceManager.GetString("WIN_SECURITY_CONTENT_FIREWALL"));
                GUIGen.aModuleGUIDataArray[3, 2, 2] = FirewallModule.nModuleGUIType;
                GUIGen.aModuleIndex[3, nSecurityCategoryModuleIndex] = 2;
                GUIGen.nModuleCnt[3]++;
                nResult = 0;
            }
            return nResult;
        }
        #endregion

        #region Disp Color Temperature

        /// <summary>
        /// Saves the slider value through the Windows control helper, then compares a fresh read
        /// with the slider. If they are equal, Apply is dimmed; otherwise it stays active.
        /// </summary>
        private void onDispColorTempApplyBtnClicked(object sender, EventArgs e)
        {
            WinControl.WindowsControl winControl = new WindowsControl();

            winControl.SaveDispColorTemp(ColorTempSettingModule.SliderValue1);
            int currentTemp = winControl.GetDispColorTemp();
            if (currentTemp == ColorTempSettingModule.SliderValue1)
            {
                ColorTempSettingModule.SetApplyButtonDimmed();
            }
            else
            {
                ColorTempSettingModule.SetApplyButtonActive();
            }
        }

        /// <summary>
        /// Every slider move sets the color temperature at once. Apply is then dimmed if the
        /// read-back equals the slider and active if it does not. Leaving the device page, closing
        /// the window or the Closed event calls CancelDispColorTemp.
        /// </summary>
        private void onDispColorTempSliderChanged(object sender, EventArgs e)

        {
            WinControl.WindowsControl winControl = new WindowsControl();

            winControl.SetDispColorTemp(ColorTempSettingModule.SliderValue1);

            int currentTemp = winControl.GetDispColorTemp();
            if (currentTemp == ColorTempSettingModule.SliderValue1)
            {
                ColorTempSettingModule.SetApplyButtonDimmed();
            }
            else
            {
                ColorTempSettingModule.SetApplyButtonActive();
            }
        }
        #endregion

        #region SystemEvents
        /// <summary>
        /// Display setting change
        /// Check resolution, Clone, Internal, External mode 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            Trace.WriteLine("SystemEvents_DisplaySettingsChanged");

            // Local arrays are used, so the module receives fresh lists and the field arrays
            // filled at startup are left alone.
            int[] aChDisplayModeIndex = new int[] {
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
            String[] aChDispalySettingList = new String[128];
            int nResult;
            int nDisplaySettingCnt = 0;

            WinControl.WindowsControl winControl = new WindowsControl();
            nResult = winControl.Get_DisplaySettings(ref aChDisplayModeIndex, ref aChDispalySettingList);
            // When Get_DisplaySettings returns -1, the resolution list in the module is left
            // untouched.
            if (-1 != nResult)
            {
                // Same count rule as at init: the first null index is the count, and the last
                // valid index is passed on.
                for (int i = 0; i < 256; i++)
                {
                    if (aChDispalySettingList[i] == null)
                    {
                        nDisplaySettingCnt = i;
                        break;
                    }
                }

                if (DisplaySettingModule != null)
                {
                    DisplaySettingModule.SetDisplayMode(aChDisplayModeIndex, aChDispalySettingList, nResult, nDisplaySettingCnt - 1);
                }
            }

            // The second-screen mode is read again because both the 10T370 slider rule and the
            // color temperature dimming depend on it.
            if (SecondScreenModule != null)
            {
                int secondMode = winControl.Get_SecondScreenMode();
                SecondScreenModule.Set_Mode(secondMode);
                
                string Modelname = LGDeviceController.GetModelName();
                if (Modelname.Contains("10T370") && DisplaySettingModule != null)
                {
                    if (secondMode == 1)
                    {
                        DisplaySettingModule.SliderValue2 = -2;
                    }
                    else
                    {
                        DisplaySettingModule.SliderValue2 = nResult;
                        DisplaySettingModule.SetDisplayMode(aChDisplayModeIndex, aChDispalySettingList, nResult, nDisplaySettingCnt - 1);
                    }

                }
                if (ColorTempSettingModule != null)
                {
                    // Mode 3 dims the slider and Apply. Any other mode re-enables the slider,
                    // writes the slider value to Windows again, and recomputes Apply by comparing
                    // against the read-back.
                    if (3 == secondMode)
                    {
                        WinControl.WindowsControl winCtrl = new WindowsControl();

                        ColorTempSettingModule.SetSliderDimmed();
                        ColorTempSettingModule.SetApplyButtonDimmed();
                    }
                    else
                    {
                        ColorTempSettingModule.SetSliderActive();
                        WinControl.WindowsControl winCrtrl = new WindowsControl();
                        winCrtrl.SetDispColorTemp(ColorTempSettingModule.SliderValue1);

                        int currentTemp = winCrtrl.GetDispColorTemp();
                        if (currentTemp == ColorTempSettingModule.SliderValue1)
                        {
                            ColorTempSettingModule.SetApplyButtonDimmed();
                        }
                        else
                        {
                            ColorTempSettingModule.SetApplyButtonActive();
                        }
                    }
                }

            }
            // Requests a fresh render after the controls were changed.
            this.InvalidateVisual();
            Trace.WriteLine("SystemEvents_DisplaySettingsChanged end");
        }
        #endregion

        #region Monitor brightness change

        /// <summary>
        /// Starts a WMI watcher on root\wmi for WmiMonitorBrightnessEvent. Events arrive on a WMI
        /// thread and go to ChangeBrightnessControl. If the watcher cannot be created, the failure
        /// is traced and the slider no longer follows brightness changes made elsewhere.
        /// </summary>
        public void SetMonitorEvent()
        {
            Trace.WriteLine("");
            // Select all monitor brightness events
            string scope = "root\\wmi";
            string strWmiQuery = "SELECT * FROM WmiMonitorBrightnessEvent";

            // The options use no context, a one-second timeout and a block size of 1, so events
            // are delivered one at a time.
            try
            {
                // The EventWatcherOptions class defines options for an ManagementScope, 
                // such as a block size and a timeout value, specified for an ManagementEventWatcher.
                EventWatcherOptions EvOptions = new EventWatcherOptions(null, new System.TimeSpan(0, 0, 1), 1);

                // Create a new management event watcher and specify the options, scope and query to be used
                ManagementEventWatcher systemEventWatcher = new ManagementEventWatcher(scope, strWmiQuery, EvOptions);
                // Set the event handler for brighness change events
                systemEventWatcher.EventArrived += new EventArrivedEventHandler(watcher_EventArrived);

                // Start listening to events
                systemEventWatcher.Start();

            }
            catch (System.Exception e)
            {
                Trace.WriteLine("SetMonitorEvent() excetipn: " + e.ToString());

            }
        }

        // The WmiMonitorBrightnessEvent event handler. 
        public void watcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            Trace.WriteLine("BRIGHTChangeEvent");
            ChangeBrightnessControl();
        }

        /// <summary>
        /// Runs on the WMI thread and does all its work inside a Dispatcher.Invoke, so the slider
        /// and icon are touched only on the UI thread.
        /// </summary>
        private void ChangeBrightnessControl()
        {

            try
            {

                this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                 {
                     if (DisplaySettingModule != null)
                     {
                         int nBrightness = WinControl.WindowsControl.Get_Brightness_OS();
                         // A -1 read is ignored when startup could read brightness, so a failed
                         // read does not move the slider to -1. If startup also got -1, the -1 is
                         // written.
                         if ((nBrightness == -1) && (aLGCCFunctionLoadValues[11, 0] != -1))
                             return;
                         DisplaySettingModule.SliderValue1 = nBrightness;
                         Trace.WriteLine("nBrightness : " + nBrightness.ToString());

                         if (DeviceSettingCategory != null)
                         {
                             DeviceSettingCategory.SetDisplayIcon(DisplaySettingModule.SliderValue1);
                         }
                     }
                 }));

            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception :" + e.ToString());
            }
        }

        #endregion
        #region Second panel set
        /// <summary>
        /// Sends the selected mode to Windows. The set call returns the mode actually in effect,
        /// and on a mismatch the control shows a fresh read. A two-second timer then reads the mode
        /// once more.
        /// </summary>
        private void OnSecondScreenChanged(object sender, EventArgs e)
        {
            WinControl.WindowsControl winCtrl = new WinControl.WindowsControl();
            int nCurrentSelectedMode = -1;
            if (SecondScreenModule != null)
            {
                nCurrentSelectedMode = SecondScreenModule.CurrentSelection;
            }
            // With no module, the requested mode is -1.
            int ChSecondScreen = winCtrl.Set_SecondScreenMode(nCurrentSelectedMode);
            if (nCurrentSelectedMode != ChSecondScreen)
            {
                int nChCurrentMode = winCtrl.Get_SecondScreenMode();
                if (-1 != nChCurrentMode)
                {
                    if (SecondScreenModule != null)
                    {
                        SecondScreenModule.Set_Mode(nChCurrentMode);
                    }
                }

            }

            // A new timer is created on every selection; its tick stops and disposes it.
            clkSecondScreenSet = new Timer(2000);
            clkSecondScreenSet.Elapsed += new ElapsedEventHandler(clkSecondScreenSet_Tick);
            clkSecondScreenSet.Enabled = true;
            clkSecondScreenSet.Start();
        }

        /// <summary>
        /// Runs on a pool thread. Invoke waits until the UI update is done, and the timer is then
        /// stopped so it fires only once despite repeating by default.
        /// </summary>
        private void clkSecondScreenSet_Tick(object sender, EventArgs e)
        {
            Trace.WriteLine("clkSecondScreenSet_Tick(object state)");
            try
            {
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                    {
                        if (SecondScreenModule != null)
                        {
                            WinControl.WindowsControl winCtrl = new WindowsControl();
                            SecondScreenModule.Set_Mode(winCtrl.Get_SecondScreenMode());
                        }
                    }));

            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception :" + ex.ToString());
            }
            ((Timer)sender).Stop();
            ((Timer)sender).Dispose();
        }

        /// <summary>
        /// The slider position is turned into a display mode index through aDisplayIndex, and that
        /// mode is applied.
        /// </summary>
        private void OnDisplayResolutionChanged(object sender, EventArgs e)
        {
            Trace.WriteLine("OnDisplayResolutionChanged(object sender, EventArgs e)");
            WinControl.WindowsControl winCtrl = new WinControl.WindowsControl();
            if (DisplaySettingModule != null)
            {

                winCtrl.Set_DisplayResolution(DisplaySettingModule.aDisplayIndex[DisplaySettingModule.SliderValue2]);
            }
        }


        #endregion 

        #region Brightness Change
        /// <summary>
        /// The slider value, 0 to 100, is sent to Windows as the brightness without being read
        /// back. The OS brightness event then updates the icon.
        /// </summary>
        private void OnBrightnessChanged(object sender, EventArgs e)
        {
            Trace.WriteLine("OnBrightnessChanged(object sender, EventArgs e)");
            if (DisplaySettingModule != null)
            {

                int nSliderValue = DisplaySettingModule.SliderValue1;
                WinControl.WindowsControl.Set_Brightness_OS(nSliderValue);
            }
        }
        #endregion


        #region Auto Brightness Control
        /// <summary>
        /// Writes the first ALS toggle, auto brightness, to Windows.
        /// </summary>
        private void OnALSToggleChanged(object sender, EventArgs e)
        {
            Trace.WriteLine("");
            try
            {
                if (DisplaySettingModule != null)
                {
                    WindowsControl.Set_AutoBrightnessMode(DisplaySettingModule.ToggleValue1);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("OnALSChanged exeption:" + ex.ToString());
            }
        }

        /// <summary>
        /// The second ALS toggle needs elevation, so it runs the helper executable with the runas
        /// verb and the argument SetALSCtrl1 or SetALSCtrl0. It then shows an information window
        /// unless the user has ticked that window's checkbox.
        /// </summary>
        private void OnALSToggle2Changed(object sender, EventArgs e)
        {
            try
            {
                if (DisplaySettingModule != null)
                {
                    SetALSCtrl = new Process();

                    ProcessStartInfo si = new ProcessStartInfo();
                    // The runas verb only takes effect when UseShellExecute is true.
                    si.UseShellExecute = true;
                    String sCurrentDirecotry = Assembly.GetExecutingAssembly().Location;
                    // Removing the executable file name from the assembly path leaves the install
                    // folder, where the helper is expected.
                    sCurrentDirecotry = sCurrentDirecotry.Replace("SELSALIO Control Center.exe", "");
                    si.WorkingDirectory = sCurrentDirecotry;
                    si.CreateNoWindow = true;
                    si.WindowStyle = ProcessWindowStyle.Hidden;
                    si.FileName = "AdminProcCtrl.exe";
                    si.Verb = "runas";
                    int nTempCurrent = DisplaySettingModule.Toggle2Value;
                    if (1 == nTempCurrent)
                    {
                        si.Arguments = "SetALSCtrl1";
                    }
                    else
                    {
                        si.Arguments = "SetALSCtrl0";
                    }
 
                    SetALSCtrl.StartInfo = si;
                    SetALSCtrl.EnableRaisingEvents = true;
                    try
                    {
                        // Start runs on a separate thread. Failures there reset the toggle through
                        // the dispatcher in LuanchALSCtrlProcess.
                        Thread alsThread = new Thread(LuanchALSCtrlProcess);
                        alsThread.Start();
                    }
                    catch
                    {
                        DisplaySettingModule.Toggle2Value = WinControl.WindowsControl.Get_AutoBrightnessCtrlMode(); ;
                    }

                    //show message unless the user opted out
                    if (false == ALSMsgWindow.IsCheckBoxChecked())
                    {
                        // Only one message window is kept: an existing one, found by its title, is
                        // brought to the front instead of opening another.
                        int winHandle = (int)FindWindow(null, "ALSMsgWindow");
                        if (0 == winHandle)
                        {
                           
                            this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                            {

                                ALSMsgWindow msgWindow = new ALSMsgWindow(this);

                                msgWindow.Content_Text = m_ResourceManager.GetString("ALSCONTROL_MSGBOX_CONTENT");
                                msgWindow.CheckBoxText.Text = m_ResourceManager.GetString("ALSCONTROL_MSGBOX_CHECKBOXTEXT");
                                msgWindow.ConfirmButton_Text = m_ResourceManager.GetString("CLOSE_BUTTON");
                                msgWindow.Show();
                            }));
                        }
                        else
                        {
                            SetForegroundWindow((IntPtr)winHandle);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("OnALSChanged exeption:" + ex.ToString());
            }
        }

        /// <summary>
        /// Starts the helper. If Start throws, the toggle is reset on the UI thread to the value
        /// Windows reports.
        /// </summary>
        private void LuanchALSCtrlProcess()
        {
            
            try
            {
                SetALSCtrl.Start();
                SetALSCtrl.EnableRaisingEvents = true;
                // EnableRaisingEvents was already set before Start; the exit handler reads the
                // exit code.
                SetALSCtrl.Exited += new EventHandler(OnALSCtrlExited);
            }
            catch
            {
                
                    this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                    {
                        DisplaySettingModule.Toggle2Value = WinControl.WindowsControl.Get_AutoBrightnessCtrlMode(); ;
                    }));
            }
        }

        /// <summary>
        /// An exit code other than -1 becomes the toggle's value; -1 causes the value to be read
        /// from Windows instead. The field is cleared afterwards.
        /// </summary>
        public void OnALSCtrlExited(object sender, EventArgs e)
        {

            try
            {

                int nResult = SetALSCtrl.ExitCode;
                if (-1 != nResult)
                {
                    this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                    {
                        DisplaySettingModule.Toggle2Value = nResult;
                    }));
                }
                else
                {
                    this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                    {
                        int aresult = WindowsControl.Get_AutoBrightnessCtrlMode();
                        DisplaySettingModule.Toggle2Value = aresult;
                    }));
                }
                SetALSCtrl = null;

            }
            catch (Exception ex)
            {
                Trace.WriteLine("OnNetPriorityExited Exception:" + ex.ToString());
            }

        }

        /// <summary>
        /// Watches Win32_PowerManagementEvent in root\CIMV2, with the same watcher options as the
        /// brightness watcher. Each event re-reads the auto-brightness mode into the first ALS
        /// toggle.
        /// </summary>
        public void SetPowerStatusEvent()
        {
            Trace.WriteLine("");
            // Select all power management events
            string scope = "root\\CIMV2";
            string strWmiQuery = "SELECT * FROM Win32_PowerManagementEvent ";

            try
            {
                // The EventWatcherOptions class defines options for an ManagementScope, 
                // such as a block size and a timeout value, specified for an ManagementEventWatcher.
                EventWatcherOptions EvOptions = new EventWatcherOptions(null, new System.TimeSpan(0, 0, 1), 1);
                ManagementEventWatcher systemEventWatcher = new ManagementEventWatcher(scope, strWmiQuery, EvOptions);
                systemEventWatcher.EventArrived += (new EventArrivedEventHandler
                 (PowerStatuswatcher_EventArrived));
                systemEventWatcher.Start();

            }
            catch (System.Exception e)
            {
                Trace.WriteLine("SetPowerStatusEvent() excetipn: " + e.ToString());
            }
        }

        /// <summary>
        /// Runs on a WMI thread. It reads the mode into m_nAutoBrightness, then starts a thread
        /// that marshals the value to the UI.
        /// </summary>
        public void PowerStatuswatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {

            Trace.WriteLine("Win32_PowerManagementEvent ");
            try
            {
                m_nAutoBrightness = WinControl.WindowsControl.Get_AutoBrightnessMode();
                Trace.WriteLine("m_nAutoBrightness = WinControl.WindowsControl.Get_AutoBrightnessMode(); ");
                m_AutoBrightnessThread = new Thread(this.ChangeAutoBrightnessThread);
                Trace.WriteLine("m_AutoBrightnessThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.ChangeAutoBrightnessThread)); ");
                m_AutoBrightnessThread.Start();
                Trace.WriteLine("this.m_AutoBrightnessThread.Start();");

            }
            catch (System.Exception ex)
            {
                Trace.WriteLine("PowerStatuswatcher_EventArrived() excetipn: " + ex.ToString());
            }
        }

        /// <summary>
        /// Invoke blocks this short-lived thread until the toggle has been set on the UI thread.
        /// </summary>
        public void ChangeAutoBrightnessThread()
        {
            if (DisplaySettingModule != null)
            {
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                {
                    DisplaySettingModule.ToggleValue1 = m_nAutoBrightness;
                }));
            }
        }

        #endregion

        #region Volume change
        // function thread calback
        public void OnAudioVolumeChanged(AudioVolumeNotificationData data)
        {
            // Called by the audio endpoint on its own thread. The scalar is converted the same way
            // as at load (0.37 gives 37.1, which casts to 37), and the values go to a new thread
            // that marshals them to the UI.
            Trace.WriteLine("AudioVolumeEvent");
            try
            {
                if (VolumeSettingModule != null)
                {
                    Trace.WriteLine("AudioVolumeEvent data.MasterVolume : " + data.MasterVolume.ToString());
                    int temp = (int)(data.MasterVolume * 100 + 0.1);
                    Trace.WriteLine("AudioVolumeEvent temp : " + temp.ToString());
                    nSoundVolum = temp;
                    if (data.Muted == true)
                    {
                        nMute = (int)1;
                    }
                    else
                    {
                        nMute = (int)0;
                    }
                    // A separate thread performs the Invoke, so this callback returns without
                    // waiting for the UI thread.
                    m_VolumeThread = new Thread(this.ChangeVolumeControl);
                    m_VolumeThread.Start();


                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("OnAudioVolumeChanged e:" + e.ToString());
            }
        }

        /// <summary>
        /// The slider's 0 to 100 value becomes a scalar; 37 gives 0.37f. Any slider move also
        /// unmutes, and both changes come back through OnAudioVolumeChanged.
        /// </summary>
        public void onVolumeSliderChanged(object sender, EventArgs e)
        {

            if (VolumeSettingModule != null)
            {
                mmdevice.AudioEndpointVolume.MasterVolumeLevelScalar = (float)VolumeSettingModule.SliderValue1 / 100;
                if (mmdevice.AudioEndpointVolume.Mute == true)
                    mmdevice.AudioEndpointVolume.Mute = false;

                if (DeviceSettingCategory != null)
                {
                    DeviceSettingCategory.SetSoundIcon(VolumeSettingModule.SliderValue1);

                }
            }
        }
        /// <summary>
        /// Toggle 1 mutes and shows the mute icon. Toggle 0 unmutes and shows the volume icon for
        /// the current slider value.
        /// </summary>
        public void onMuteChanged(object sender, EventArgs e)
        {
            try
            {
                if (VolumeSettingModule != null)
                {

                    if (1 == VolumeSettingModule.ToggleValue1)
                    {
                        mmdevice.AudioEndpointVolume.Mute = true;
                        DeviceSettingCategory.SetMuteIcon(1);
                    }
                    else
                    {
                        mmdevice.AudioEndpointVolume.Mute = false;

                        DeviceSettingCategory.SetSoundIcon(VolumeSettingModule.SliderValue1);
                    }
                }
            }
            catch (Exception x)
            {
                Trace.WriteLine("onMuteChanged e:" + x.ToString());
            }
        }

        /// <summary>
        /// Copies the shared fields into the slider, toggle and icons on the UI thread. It shows
        /// whatever values the latest callback stored by the time the Invoke runs.
        /// </summary>
        private void ChangeVolumeControl()
        {
            try
            {
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                 {
                     VolumeSettingModule.SliderValue1 = nSoundVolum;
                     VolumeSettingModule.ToggleValue1 = nMute;
                     DeviceSettingCategory.SetSoundIcon(nSoundVolum);
                     DeviceSettingCategory.SetMuteIcon(nMute);
                 }));

            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception :" + e.ToString());
            }
        }
        #endregion
        #region Controlcenter Menu Click function
        /// <summary>
        /// Each change in the watched audio registry tree starts a new 1000 ms timer, and the field
        /// holds the latest one. When the timer elapses, volume and mute are read again from the
        /// endpoint.
        /// </summary>
        private void watcher_RegistryKeyChangeEvent(object sender, EventArrivedEventArgs e)
        {

            clkEarProtectionChangedEventFired = new Timer(1000);
            clkEarProtectionChangedEventFired.Elapsed += new ElapsedEventHandler(clkEarProtectionChangedEventFired_Elapsed);
            clkEarProtectionChangedEventFired.Start();
        }

        private void clkEarProtectionChangedEventFired_Elapsed(object sender, ElapsedEventArgs e)
        {
            // This runs on a worker thread

            Trace.WriteLine("clkEarProtectionChangedEventFired_Elapsed");
            // The timer that fired is stopped and closed before the work, so each fires only once.
            ((Timer)sender).Stop();
            ((Timer)sender).Close();

            try
            {
                if (VolumeSettingModule != null)
                {
                    this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                    {
                        // Same +0.1 percentage conversion as at load, applied to the endpoint's
                        // current scalar.
                        int temp = (int)((mmdevice.AudioEndpointVolume.MasterVolumeLevelScalar) * 100 + 0.1);
                        int Volume = VolumeSettingModule.SliderValue1;
                        nSoundVolum = temp;
                        Trace.WriteLine("clkEarProtectionChangedEventFired_Elapsed nSoundVolum : " + nSoundVolum.ToString());

                        if (mmdevice.AudioEndpointVolume.Mute == true)
                        {
                            nMute = (int)1;
                        }
                        else
                        {
                            nMute = (int)0;
                        }
                        Trace.WriteLine("clkEarProtectionChangedEventFired_Elapsed nSoundVolum : " + nSoundVolum.ToString());
                        VolumeSettingModule.IsVolmeSliderDown = false;
                        VolumeSettingModule.SliderValue1 = nSoundVolum;
                        VolumeSettingModule.ToggleValue1 = nMute;
                        DeviceSettingCategory.SetSoundIcon(nSoundVolum);
                        DeviceSettingCategory.SetMuteIcon(nMute);
                        Trace.WriteLine("clkEarProtectionChangedEventFired_Elapsed nSoundVolum : " + nSoundVolum.ToString());
                    }));
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine("OnAudioVolumeChanged e:" + ex.ToString());
            }



        }

        /// <summary>
        /// Kept in fields so the watchers stay referenced while the window is open.
        /// </summary>
        private ManagementEventWatcher RegEventWatcher;
        private ManagementEventWatcher PTPAutoRegEventWatcher;
        public EventArrivedEventHandler watcher_PTPAutoRegChangeEvent { get; set; }
        #endregion
        #region Power Setting function
        /// <summary>
        /// The first click builds the power page and marks it loaded in GUIGen.aIsGUILoaded[1].
        /// Later clicks only re-read the power plan into the slider. In both cases the power panel
        /// is then shown alone.
        /// </summary>
        private void OnPowerSettingClicked(object sender, EventArgs e)
        {

            if (-1 == GUIGen.aIsGUILoaded[1])
            {
                initPowerSettingUI();
                GUIGen.aIsGUILoaded[1] = 0;
            }
            else if (PowerPlanModule != null)
            {
                WinControl.WindowsControl winCtrl = new WindowsControl();
                PowerPlanModule.SliderValue1 = winCtrl.Get_PowerPlan();
            }
            MainPanel.Visibility = Visibility.Hidden;
            Grid0Panel.Visibility = Visibility.Hidden;
            Grid1Panel.Visibility = Visibility.Visible;
            Grid2Panel.Visibility = Visibility.Hidden;
            Grid3Panel.Visibility = Visibility.Hidden;
            Grid4Panel.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Set_PowerPlan returns the plan now in effect. On a mismatch the plan is read again, so
        /// the slider and icon always show what Windows reports.
        /// </summary>
        private void OnPowerPlanChanged(object sender, EventArgs e)
        {
            WinControl.WindowsControl winCtrl = new WinControl.WindowsControl();
            int nCurrentSelectedValue = PowerPlanModule.SliderValue1;
            int nCurentPowerScheme = winCtrl.Set_PowerPlan(nCurrentSelectedValue);
            if (nCurentPowerScheme != nCurrentSelectedValue)
            {
                nCurrentSelectedValue = winCtrl.Get_PowerPlan();
                PowerPlanModule.SliderValue1 = nCurrentSelectedValue;
                PowerSettingCategory.SetPowerSettingIconStatus(0, nCurrentSelectedValue);
            }
            else
            {
                PowerPlanModule.SliderValue1 = nCurentPowerScheme;
                PowerSettingCategory.SetPowerSettingIconStatus(0, nCurentPowerScheme);
            }
        }

        /// <summary>
        /// Sends the toggle value, together with the ownership flag, and updates icon slot 2
        /// without reading the value back.
        /// </summary>
        public void OnBatteryLifeTogleChanged(object sender, EventArgs e)
        {
            LGDeviceCtrlLib.LGDeviceController deviceCtrl = new LGDeviceCtrlLib.LGDeviceController();
            int nCurrentToggleValue = (int)BatteryLifeModule.ToggleValue;
            deviceCtrl.Set_BatteryLife(nCurrentToggleValue, NoSettingOwnership);

            PowerSettingCategory.SetPowerSettingIconStatus(2, nCurrentToggleValue);
        }

        /// <summary>
        /// Applies USB charging through the Type-C module's toggle, reads it back and corrects the
        /// toggle if needed. When charging is 1, the Type-C mode is forced to 0, read back and
        /// dimmed, and a popup appears first if a non-zero mode was selected. When charging is 0,
        /// the mode buttons are enabled again.
        /// </summary>
        private void OnUSBTypeCChargeTogleChanged(object sender, EventArgs e)
        {
            Trace.WriteLine("OnUSBTypeCChargeTogleChanged");
            LGDeviceCtrlLib.LGDeviceController deviceCtrl = new LGDeviceCtrlLib.LGDeviceController();
            int nCurrentToggleValue = (int)UsbTypeCModule.ToggleValue;
            int nResult = deviceCtrl.Set_USBChargeMode(nCurrentToggleValue, NoSettingOwnership);

            nCurrentToggleValue = deviceCtrl.Get_USBChargeMode(NoSettingOwnership);
            if (nResult != nCurrentToggleValue)
            {
                UsbTypeCModule.ToggleValue = (double)nCurrentToggleValue;
            }
            if (UsbTypeCModule != null && nCurrentToggleValue == 1)
            {
                if (UsbTypeCModule.nCurrentSelection != 0)
                {
                    // Only the content text is set here, so the title and button text are whatever
                    // was assigned last.
                    MessageContentText.Text = m_ResourceManager.GetString("PS_TYPECMODE_MessagePopup_Content");
                    PopupMessageGrid.Visibility = Visibility.Visible;
                }
                
                m_LGDevicectrl.Set_USBTypeCMode(0);
                UsbTypeCModule.nCurrentSelection = m_LGDevicectrl.Get_USBTypeCMode();
                UsbTypeCModule.Set_Selection();
                UsbTypeCModule.Dimed();
            }
            else if (UsbTypeCModule != null && nCurrentToggleValue == 0)
            {
                UsbTypeCModule.Activate();
            }
        }
       
        /// <summary>
        /// Sets USB charging, reads the value back, corrects the toggle if it differs, and sets
        /// icon slot 1 from the value read back.
        /// </summary>
        public void OnUSBChargeTogleChanged(object sender, EventArgs e)
        {
            LGDeviceCtrlLib.LGDeviceController deviceCtrl = new LGDeviceCtrlLib.LGDeviceController();
            int nCurrentToggleValue = (int)USBChargeModule.ToggleValue;
            int nResult = deviceCtrl.Set_USBChargeMode(nCurrentToggleValue, NoSettingOwnership);

            nCurrentToggleValue = deviceCtrl.Get_USBChargeMode(NoSettingOwnership);
            if (nResult != nCurrentToggleValue)
            {
                USBChargeModule.ToggleValue = (double)nCurrentToggleValue;
            }
            PowerSettingCategory.SetPowerSettingIconStatus(1, nCurrentToggleValue);
        }
        #endregion
        #region WinSecurity function
        /// <summary>
        /// The first click builds the security page; later clicks re-read the UAC level into the
        /// slider. The security panel is then shown alone.
        /// </summary>
        private void OnWinSecurityClicked(object sender, EventArgs e)
        {

            if (-1 == GUIGen.aIsGUILoaded[3])
            {
                initWinSecuritySettingUI();
                GUIGen.aIsGUILoaded[3] = 0;
            }
            else if (UACModule != null)
            {
                WinControl.WindowsControl winControl = new WindowsControl();
                UACModule.SliderValue1 = winControl.Get_UACStatus();
            }
            MainPanel.Visibility = Visibility.Hidden;
            Grid0Panel.Visibility = Visibility.Hidden;
            Grid1Panel.Visibility = Visibility.Hidden;
            Grid2Panel.Visibility = Visibility.Hidden;
            Grid3Panel.Visibility = Visibility.Visible;
            Grid4Panel.Visibility = Visibility.Hidden;
        }
        #endregion
        #region Firewall Event
        /// <summary>
        /// The firewall change runs the elevated helper with the argument SetFirewall1 or
        /// SetFirewall0. The result arrives in OnSetFirewallExited through the exit code.
        /// </summary>
        public void OnFirewallTogleChanged(object sender, EventArgs e)
        {
            SetFirewall = new Process();
            ProcessStartInfo si = new ProcessStartInfo();
            si.UseShellExecute = true;
            String sCurrentDirecotry = Assembly.GetExecutingAssembly().Location;
            sCurrentDirecotry = sCurrentDirecotry.Replace("SELSALIO Control Center.exe", "");
            si.WorkingDirectory = sCurrentDirecotry;
            si.CreateNoWindow = true;
            si.WindowStyle = ProcessWindowStyle.Hidden;
            si.FileName = "AdminProcCtrl.exe";
            si.Verb = "runas";

            int nCurrentToggleValue = (int)FirewallModule.ToggleValue;

            if (1 == nCurrentToggleValue)
            {
                si.Arguments = "SetFirewall1";
            }
            else
            {
                si.Arguments = "SetFirewall0";
            }
            SetFirewall.StartInfo = si;
            SetFirewall.EnableRaisingEvents = true;

            try
            {
                // The helper is started on a separate thread. A thread start failure restores the
                // toggle from the actual firewall status.
                Thread fireWallThread = new Thread(LuanchFirewallProcess);
                fireWallThread.Start();
            }
            catch
            {
                {
                    WindowsControl winCrtrl = new WindowsControl();
                    FirewallModule.ToggleValue = (double)winCrtrl.Get_FirewallStatus();

                }
            }
        }
        /// <summary>
        /// Throws into its own catch when a running process of the helper's name is found. The
        /// catch, like a failed Start, restores the toggle from the actual firewall status on the
        /// UI thread.
        /// </summary>
        private void LuanchFirewallProcess()
        {
            try
            {
                string strCmdText1 = "AdminProcCtrl";
                Process[] processName = Process.GetProcessesByName(strCmdText1);
                if (processName.Length != 0)
                {
                    throw new ApplicationException();

                }
                SetFirewall.Start();
                SetFirewall.Exited += new EventHandler(OnSetFirewallExited);
            }
            catch
            {
                {
                    WindowsControl winController = new WindowsControl();
                    this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                    {
                        FirewallModule.ToggleValue = (double)winController.Get_FirewallStatus();
                    }));

                }
            }
        }

        /// <summary>
        /// Writes the exit code into the toggle and security icon slot 2 on the UI thread, then
        /// clears the process field.
        /// </summary>
        public void OnSetFirewallExited(object sender, EventArgs e)
        {
            try
            {
                int nResult = SetFirewall.ExitCode;
                if (-1 != nResult)
                {
                    this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                    {
                        FirewallModule.ToggleValue = (double)nResult;
                        this.WinSecurityCategory.SetWinSecSettingIconStatus(2, nResult);

                    }));

                }
                else
                {
                    this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                    {
                        FirewallModule.ToggleValue = (double)nResult;

                        this.WinSecurityCategory.SetWinSecSettingIconStatus(2, nResult);
                    }));

                }

                SetFirewall = null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("OnSetFirewallExited() exception:" + ex.ToString());
            }
        }

        #endregion
        #region UAC Event
        /// <summary>
        /// Maps slider positions 0 to 3 to the arguments SetUAC0 to SetUAC3; any other value leaves
        /// Arguments empty. Unlike the firewall path, the helper is started directly on the UI
        /// thread.
        /// </summary>
        public void OnUACSliderChanged(object sender, EventArgs e)
        {
            int nCurrentValue = this.UACModule.SliderValue1;
            SetUAC = new Process();
            ProcessStartInfo si = new ProcessStartInfo();
            si.UseShellExecute = true;
            String sCurrentDirecotry = Assembly.GetExecutingAssembly().Location;
            sCurrentDirecotry = sCurrentDirecotry.Replace("SELSALIO Control Center.exe", "");
            si.WorkingDirectory = sCurrentDirecotry;
            si.CreateNoWindow = true;
            si.WindowStyle = ProcessWindowStyle.Hidden;
            si.FileName = "AdminProcCtrl.exe";
            si.Verb = "runas";

            switch (nCurrentValue)
            {
                case 0:
                    si.Arguments = "SetUAC0";
                    break;
                case 1:
                    si.Arguments = "SetUAC1";
                    break;
                case 2:
                    si.Arguments = "SetUAC2";
                    break;
                case 3:
                    si.Arguments = "SetUAC3";
                    break;
            }
            SetUAC.StartInfo = si;
            SetUAC.EnableRaisingEvents = true;
            // A running helper or a failed start puts the slider back to the UAC level Windows
            // reports.
            try
            {
                string strCmdText1 = "AdminProcCtrl";
                Process[] processName = Process.GetProcessesByName(strCmdText1);
                if (processName.Length != 0)
                {
                    throw new ApplicationException();
                }
                SetUAC.Start();
                SetUAC.Exited += new EventHandler(OnSetUACExited);
            }
            catch
            {
                WindowsControl winCrtrl = new WindowsControl();
                UACModule.SliderValue1 = winCrtrl.Get_UACStatus();
            }

        }

        /// <summary>
        /// Only exit codes other than -1 update the slider and security icon slot 1; a -1 leaves
        /// them as they were.
        /// </summary>
        public void OnSetUACExited(object sender, EventArgs e)
        {
            int nResult = SetUAC.ExitCode;
            if (-1 != nResult)
            {
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                {
                    this.UACModule.SliderValue1 = nResult;
                    this.WinSecurityCategory.SetWinSecSettingIconStatus(1, nResult);
                }));
            }
        }
        #endregion
        #region Device Setting Menu
        /// <summary>
        /// Device Setting Click..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDeviceSettingClicked(object sender, EventArgs e)
        {
            // The first click builds the device page. Later clicks refresh the display mode list,
            // the second-screen mode, the 10T370 slider rule and the color temperature state.
            // Exceptions are only traced, and the panel switch comes after the catch, so the page
            // is shown in either case.
            try
            {
                if (-1 == GUIGen.aIsGUILoaded[0])
                {
                    initDeviceSettingUI();
                    GUIGen.aIsGUILoaded[0] = 0;
                }
                else
                {
                    if (DisplaySettingModule != null)
                    {
                        int[] aChDisplayModeIndex = new int[] {
                            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
                        String[] aChDispalySettingList = new String[128];
                        int nResult;
                        WinControl.WindowsControl winControl = new WindowsControl();
                        nResult = winControl.Get_DisplaySettings(ref aChDisplayModeIndex, ref aChDispalySettingList);
                        int nDisplaySettingCnt = 0;
                        if (-1 != nResult)
                        {
                            for (int i = 0; i < 256; i++)
                            {
                                if (aChDispalySettingList[i] == null)
                                {
                                    nDisplaySettingCnt = i;
                                    break;
                                }
                            }
                            // Same first-null count rule as at init, applied to fresh arrays.
                            DisplaySettingModule.SetDisplayMode(aChDisplayModeIndex, aChDispalySettingList, nResult, nDisplaySettingCnt - 1);
                        }
                        if (SecondScreenModule != null)
                        {
                            int secondMode = winControl.Get_SecondScreenMode();
                            SecondScreenModule.Set_Mode(secondMode);

                            string sModelName = LGDeviceController.GetModelName();
                            if (sModelName.Contains("10T370") && DisplaySettingModule != null)
                            {
                                if (secondMode == 1)
                                {
                                    DisplaySettingModule.SliderValue2 = -2;
                                }
                                else
                                {
                                    DisplaySettingModule.SliderValue2 = nResult;
                                    DisplaySettingModule.SetDisplayMode(aChDisplayModeIndex, aChDispalySettingList, nResult, nDisplaySettingCnt - 1);
                                }

                            }
                            if (3 == secondMode)
                            {
                                ColorTempSettingModule.SetSliderDimmed();
                                ColorTempSettingModule.SetApplyButtonDimmed();
                            }
                            else
                            {
                                ColorTempSettingModule.SetSliderActive();
                                WinControl.WindowsControl winCrtrl = new WindowsControl();
                                // The slider is reset from the Windows value and then compared
                                // with a second read, so Apply normally ends up dimmed.
                                ColorTempSettingModule.SliderValue1 = winControl.GetDispColorTemp();

                                int currentTemp = winCrtrl.GetDispColorTemp();
                                if (currentTemp == ColorTempSettingModule.SliderValue1)
                                {
                                    ColorTempSettingModule.SetApplyButtonDimmed();
                                }
                                else
                                {
                                    ColorTempSettingModule.SetApplyButtonActive();
                                }
                            }
                        }

                    }
                }


            }
            catch (Exception ex)
            {
                Trace.WriteLine("OnDeviceSettingClicked e : " + ex.ToString());
            }


            MainPanel.Visibility = Visibility.Hidden;
            Grid0Panel.Visibility = Visibility.Visible;
            Grid1Panel.Visibility = Visibility.Hidden;
            Grid2Panel.Visibility = Visibility.Hidden;
            Grid3Panel.Visibility = Visibility.Hidden;
            Grid4Panel.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Sends the selection and reads the mode back. Codes above 2 map to icons as in
        /// InitTouchpadGUIModule, and only codes 8 to 11 also correct the selection.
        /// </summary>
        private void OnTouchpadChanged(object sender, EventArgs e)
        {
            m_LGDevicectrl.Set_TouchPadMode(TouchpadModule.nCurrentSelection);
            int nCurrentMode = m_LGDevicectrl.Get_TouchPadMode();

            if (nCurrentMode > 2)
            {
                switch (nCurrentMode)
                {
                    case 8:
                        TouchpadModule.nCurrentSelection = 0;
                        DeviceSettingCategory.SetHardwareIconStatus(6, 0);
                        break;
                    case 9:
                        TouchpadModule.nCurrentSelection = 1;
                        DeviceSettingCategory.SetHardwareIconStatus(6, 1);
                        break;
                    case 10:

                        TouchpadModule.nCurrentSelection = 0;
                        DeviceSettingCategory.SetHardwareIconStatus(6, 2);
                        break;
                    case 11:
                        TouchpadModule.nCurrentSelection = 1;
                        DeviceSettingCategory.SetHardwareIconStatus(6, 1);
                        break;
                }
            }
            else
            {
                DeviceSettingCategory.SetHardwareIconStatus(6, nCurrentMode);
            }
        }


        /// <summary>
        /// Sends the eco selection to the controller without reading it back.
        /// </summary>
        private void OnEcoModeChanged(object sender, EventArgs e)
        {

            LGDeviceCtrlLib.LGDeviceController deviceCtrl = new LGDeviceCtrlLib.LGDeviceController();
            deviceCtrl.Set_EcoMode(EcoModeModule.nCurrentSelection);

        }
        /// <summary>
        /// Sends the selection and sets hardware icon slot 9 to the requested value without reading
        /// it back.
        /// </summary>
        public void OnHotkeyLockSelectionChanged(object sender, EventArgs e)
        {
            LGDeviceCtrlLib.LGDeviceController deviceCtrl = new LGDeviceCtrlLib.LGDeviceController();
            int nSelected = HotkeyLockSettingModule.nCurrentSelection;
            int nResult = -1;

            deviceCtrl.Set_HotkeyLockSetting(nSelected);
            this.DeviceSettingCategory.SetHardwareIconStatus(9, nSelected);


        }
        /// <summary>
        /// Toggle 1 sets ODD status 2 and toggle 0 sets status 1. A result of -1 means failure: the
        /// status is read again, the toggle and icon are corrected and the error text is shown. On
        /// success the icon gets the status read back minus one, so status 2 gives icon 1.
        /// </summary>
        public void ODDSpeedTogleChanged(object sender, EventArgs e)
        {
            int nResult = -1;
            LGDeviceCtrlLib.LGDeviceController deviceCtrl = new LGDeviceCtrlLib.LGDeviceController();
            int nSelected = (int)ODDSpeedModule.ToggleValue;

            if (1 == nSelected)
            {
                nResult = deviceCtrl.Set_ODDStatus(2);
            }
            else if (nSelected == 0)
            {
                nResult = deviceCtrl.Set_ODDStatus(1);
            }
            if (-1 == nResult)
            {
                nSelected = deviceCtrl.Get_ODDStatus();
                if (2 == nSelected)
                {
                    this.ODDSpeedModule.ToggleValue = 1;
                    this.DeviceSettingCategory.SetHardwareIconStatus(8, 1);
                    ODDSpeedModule.SetShowErrorMessage();
                }
                else if (1 == nSelected)
                {
                    this.ODDSpeedModule.ToggleValue = 0;
                    this.DeviceSettingCategory.SetHardwareIconStatus(8, 0);
                    ODDSpeedModule.SetShowErrorMessage();
                }
            }
            else
            {
                nSelected = deviceCtrl.Get_ODDStatus();
                this.DeviceSettingCategory.SetHardwareIconStatus(8, nSelected - 1);
            }


        }
        /// <summary>
        /// Sends the fan toggle and sets hardware icon slot 7 to the requested value without
        /// reading it back.
        /// </summary>
        public void OnFanTogleChanged(object sender, EventArgs e)
        {

            LGDeviceCtrlLib.LGDeviceController deviceCtrl = new LGDeviceCtrlLib.LGDeviceController();
            int nSelectedToggleValue = (int)FanMode_Module.ToggleValue;
            deviceCtrl.Set_FanMode(nSelectedToggleValue);
            DeviceSettingCategory.SetHardwareIconStatus(7, nSelectedToggleValue);

        }

        /// <summary>
        /// Sends the webcam toggle to the controller; the result is not read back.
        /// </summary>
        public void OnWebcamModeTogleChanged(object sender, EventArgs e)
        {
            LGDeviceCtrlLib.LGDeviceController deviceCtrl = new LGDeviceCtrlLib.LGDeviceController();
            int nCurrentToggleValue = (int)WebcamSettingModule.ToggleValue;
            deviceCtrl.Set_WebcamSetting(nCurrentToggleValue);

        }

        /// <summary>
        /// The wireless change runs on a BackgroundWorker. The requested value is stored in
        /// nWirelessValue first, so both DoWork and the completion handler can read it.
        /// </summary>
        public void OnWirelessPwrTogleChanged(object sender, EventArgs e)
        {

            BackgroundWorker backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.DoWork += new DoWorkEventHandler(Wlan_backgroundWorker_DoWork);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Wlan_backgroundWorker_RunWorkerCompleted);
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(Wlan_backgroundWorker_ProgressChanged);

            nWirelessValue = (int)WirelessPwrModule.ToggleValue;

            // Kicks off the background thread.
            backgroundWorker1.RunWorkerAsync();
        }

        private void OnBacklitKeyboardModeChanged(object sender, EventArgs e)
        {

            LGDeviceCtrlLib.LGDeviceController deviceCtrl = new LGDeviceCtrlLib.LGDeviceController();
            int nSelected = BacklitKeyboardModule.nCurrentSelection;

            deviceCtrl.Set_BacklitKeyboardMode(nSelected);


        }
        /// <summary>
        /// Re-enables the toggle and shows the requested value and icon. The device state is not
        /// read back at this point.
        /// </summary>
        private void Wlan_backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Trace.WriteLine("WorkerCompleted");
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
            {
                this.WirelessPwrModule.SetToggleUndimed();
                this.WirelessPwrModule.ToggleValue = Convert.ToDouble(nWirelessValue);
                this.DeviceSettingCategory.SetNetworkIconStatus(3, nWirelessValue);
            }));


        }
        /// <summary>
        /// Retries once when the set call returns a value different from the request; the second
        /// result is not checked.
        /// </summary>
        private void Wlan_backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            LGDeviceCtrlLib.LGDeviceController deviceCtrl = new LGDeviceCtrlLib.LGDeviceController();
            int result = deviceCtrl.Set_WirelessPwrMode(nWirelessValue);
            if (result != nWirelessValue)
            {
                result = deviceCtrl.Set_WirelessPwrMode(nWirelessValue);
            }
        }

        private void Wlan_backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Sets airplane mode and reads it back on a mismatch. The network icon slot 11 shows the
        /// final value.
        /// </summary>
        private void OnAirplaneTogleChanged(object sender, EventArgs e)
        {
            LGDeviceCtrlLib.LGDeviceController deviceCtrl = new LGDeviceCtrlLib.LGDeviceController();
            int nCurrentToggleValue = (int)AirPlaneModeModule.ToggleValue;
            int nResult = deviceCtrl.Set_AirplaneMode(nCurrentToggleValue);
            if (nResult != nCurrentToggleValue)
            {
                nCurrentToggleValue = deviceCtrl.Get_AirplaneMode();
                AirPlaneModeModule.ToggleValue = nCurrentToggleValue;
            }
            DeviceSettingCategory.SetNetworkIconStatus(11, nCurrentToggleValue);
        }


        /// <summary>
        /// The touch screen change runs the elevated helper with the argument SetTouchScreenOn or
        /// SetTouchScreenOff. The result arrives in OnSetTouchScreenExited.
        /// </summary>
        private void OnTouchScreenTogleChanged(object sender, EventArgs e)
        {
            TouchScreenProcess = new Process();
            ProcessStartInfo si = new ProcessStartInfo();
            si.UseShellExecute = true;
            String sCurrentDirecotry = Assembly.GetExecutingAssembly().Location;
            sCurrentDirecotry = sCurrentDirecotry.Replace("SELSALIO Control Center.exe", "");
            si.WorkingDirectory = sCurrentDirecotry;
            si.CreateNoWindow = true;
            si.WindowStyle = ProcessWindowStyle.Hidden;
            si.FileName = "AdminProcCtrl.exe";
            si.Verb = "runas";

            int nCurrentToggleValue = (int)TouchScreenModule.ToggleValue;

            if (1 == nCurrentToggleValue)
            {
                si.Arguments = "SetTouchScreenOn";
            }
            else
            {
                si.Arguments = "SetTouchScreenOff";
            }
            TouchScreenProcess.StartInfo = si;
            TouchScreenProcess.EnableRaisingEvents = true;

            try
            {
                Thread touchThread = new Thread(LuanchTouchScreenProcess);
                touchThread.Start();
            }
            catch
            {
                {
                    LGDeviceCtrlLib.LGDeviceController deviceCtrl = new LGDeviceCtrlLib.LGDeviceController();
                    TouchScreenModule.ToggleValue = (double)deviceCtrl.Get_TouchScreenMode();

                }
            }
        }

        /// <summary>
        /// Throws into its own catch when a running process of the helper's name is found. A failed
        /// start also lands there, and the toggle is restored from the controller's touch screen
        /// mode on the UI thread.
        /// </summary>
        private void LuanchTouchScreenProcess()
        {
            try
            {
                string strCmdText1 = "AdminProcCtrl";
                Process[] processName = Process.GetProcessesByName(strCmdText1);
                if (processName.Length != 0)
                {
                    throw new ApplicationException();

                }
                TouchScreenProcess.Start();
                TouchScreenProcess.Exited += new EventHandler(OnSetTouchScreenExited);
            }
            catch
            {
                {
                    LGDeviceCtrlLib.LGDeviceController deviceCtrl = new LGDeviceCtrlLib.LGDeviceController();
                    this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                    {
                        TouchScreenModule.ToggleValue = (double)deviceCtrl.Get_TouchScreenMode();
                    }));

                }
            }
        }
        /// <summary>
        /// Writes the exit code into the toggle on the UI thread, then clears the process field.
        /// </summary>
        public void OnSetTouchScreenExited(object sender, EventArgs e)
        {
            try
            {
                int nResult = TouchScreenProcess.ExitCode;
                if (-1 != nResult)
                {
                    this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                    {
                        TouchScreenModule.ToggleValue = (double)nResult;

                    }));

                }
                else
                {
                    this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                    {
                        TouchScreenModule.ToggleValue = (double)nResult;

                    }));

                }

                TouchScreenProcess = null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("OnSetTouchScreenExited() exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// Runs on a WMI thread. The event words are decoded but not used; the mode is taken from a
        /// fresh controller read on the UI thread.
        /// </summary>
        private void OnAirModeStatusChanged(EventArgs e)
        {
            Trace.WriteLine("OnAirModeStatusChanged(EventArgs e)" + e.ToString());
            WMIEventNotificationEventArgs WMI_e = (WMIEventNotificationEventArgs)e;

            int hotKeyLowWord = (int)WMI_e.LOWORD;
            ulong hotKeyHighWord = (ulong)WMI_e.HIWORD;

            if (null != AirPlaneModeModule)
            {
                try
                {
                    this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                    {
                        LGDeviceCtrlLib.LGDeviceController deviceCtrl = new LGDeviceCtrlLib.LGDeviceController();
                        int curAirPlaneMode = deviceCtrl.Get_AirplaneMode();

                        AirPlaneModeModule.ToggleValue = (double)curAirPlaneMode;
                        if (DeviceSettingCategory != null)
                        {
                            DeviceSettingCategory.SetNetworkIconStatus(11, curAirPlaneMode);
                        }
                    }));
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Exception :" + ex.ToString());
                }
            }
        }



        #endregion
        #region Back button
        /// <summary>
        /// The back buttons swap images: normal on leave and release, rollover on enter, pressed on
        /// mouse down.
        /// </summary>
        private void BackButton1_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            BackButton1.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/title_icon_back_normal.png"));
        }

        /// <summary>
        /// Shows only the main panel. Back handlers without a XAML binding behave the same as the
        /// bound ones.
        /// </summary>
        private void backButton2_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            MainPanel.Visibility = Visibility.Visible;
            Grid0Panel.Visibility = Visibility.Hidden;
            Grid1Panel.Visibility = Visibility.Hidden;
            Grid2Panel.Visibility = Visibility.Hidden;
            Grid3Panel.Visibility = Visibility.Hidden;
            Grid4Panel.Visibility = Visibility.Hidden;
        }

        private void backButton3_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            MainPanel.Visibility = Visibility.Visible;
            Grid0Panel.Visibility = Visibility.Hidden;
            Grid1Panel.Visibility = Visibility.Hidden;
            Grid2Panel.Visibility = Visibility.Hidden;
            Grid3Panel.Visibility = Visibility.Hidden;
            Grid4Panel.Visibility = Visibility.Hidden;
        }

        private void backButton4_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            MainPanel.Visibility = Visibility.Visible;
            Grid0Panel.Visibility = Visibility.Hidden;
            Grid1Panel.Visibility = Visibility.Hidden;
            Grid2Panel.Visibility = Visibility.Hidden;
            Grid3Panel.Visibility = Visibility.Hidden;
            Grid4Panel.Visibility = Visibility.Hidden;
        }
        private void BackButton0_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            BackButton0.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/title_icon_back_press.png"));
        }

        /// <summary>
        /// Besides returning to the main panel, leaving the device page calls CancelDispColorTemp
        /// when a color temperature module exists.
        /// </summary>
        private void backButton0_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            BackButton0.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/title_icon_back_normal.png"));
            MainPanel.Visibility = Visibility.Visible;
            Grid0Panel.Visibility = Visibility.Hidden;
            Grid1Panel.Visibility = Visibility.Hidden;
            Grid2Panel.Visibility = Visibility.Hidden;
            Grid3Panel.Visibility = Visibility.Hidden;
            Grid4Panel.Visibility = Visibility.Hidden;
            if (ColorTempSettingModule != null)
            {
                WindowsControl winCrtrl = new WindowsControl();
                winCrtrl.CancelDispColorTemp();
            }
        }
        private void BackButton0_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            BackButton0.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/title_icon_back_normal.png"));
        }

        private void BackButton1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            BackButton1.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/title_icon_back_press.png"));
        }

        /// <summary>
        /// Returns from the power page to the main panel without undoing any setting.
        /// </summary>
        private void backButton1_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            BackButton1.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/title_icon_back_normal.png"));
            MainPanel.Visibility = Visibility.Visible;
            Grid0Panel.Visibility = Visibility.Hidden;
            Grid1Panel.Visibility = Visibility.Hidden;
            Grid2Panel.Visibility = Visibility.Hidden;
            Grid3Panel.Visibility = Visibility.Hidden;
            Grid4Panel.Visibility = Visibility.Hidden;
        }

        private void BackButton3_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            BackButton3.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/title_icon_back_normal.png"));
        }

        private void BackButton3_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            BackButton3.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/title_icon_back_press.png"));
        }




        private void BackButton0_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            BackButton0.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/title_icon_back_rollover.png"));
        }

        private void BackButton1_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            BackButton1.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/title_icon_back_rollover.png"));
        }

        private void BackButton3_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            BackButton3.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/title_icon_back_rollover.png"));
        }
        #endregion

        #region Title Control
        private void MinimizeButton_MouseEnter(object sender, MouseEventArgs e)
        {
            MinimizeButton.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/titlebar_minimize_r.png"));
        }

        private void MinimizeButton_MouseLeave(object sender, MouseEventArgs e)
        {
            MinimizeButton.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/titlebar_minimize_n.png"));
        }

        /// <summary>
        /// Shows the rollover image again, then minimizes the window.
        /// </summary>
        private void MinimizeButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MinimizeButton.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/titlebar_minimize_r.png"));

            WindowState = System.Windows.WindowState.Minimized;
        }

        private void MinimizeButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MinimizeButton.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/titlebar_minimize_p.png"));
        }

        private void CloseButton_MouseEnter(object sender, MouseEventArgs e)
        {
            CloseButton.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/titlebar_close_r.png"));
        }

        private void CloseButton_MouseLeave(object sender, MouseEventArgs e)
        {
            CloseButton.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/titlebar_close_n.png"));
        }

        private void CloseButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CloseButton.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/titlebar_close_p.png"));
        }

        /// <summary>
        /// Calls CancelDispColorTemp when a color temperature module exists, then shuts down
        /// through CloseApp.
        /// </summary>
        private void CloseButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            CloseButton.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/titlebar_close_r.png"));

            if (ColorTempSettingModule != null)
            {
                WindowsControl winCrtrl = new WindowsControl();
                winCrtrl.CancelDispColorTemp();
            }

            CloseApp();
        }

        private void InfoButton_MouseLeave(object sender, MouseEventArgs e)
        {
            InfoButton.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_info_normal.png"));
        }


        private void InfoButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InfoButton.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_info_press.png"));
        }

        /// <summary>
        /// Opens at most one info window: an existing one, found by its title, is brought to the
        /// front instead.
        /// </summary>
        private void InfoButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            InfoButton.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_info_normal.png"));

            int winHandle = (int)FindWindow(null, "InfoWindow");
            if (0 == winHandle)
            {
                InfoWindow infoWindow = new InfoWindow(this);
                infoWindow.ConfirmButton_Text = m_ResourceManager.GetString("CLOSE_BUTTON");
                infoWindow.Show();
            }
            else
            {
                SetForegroundWindow((IntPtr)winHandle);
            }
        }

        private void HelpButton_MouseLeave(object sender, MouseEventArgs e)
        {
            HelpButton.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_help_normal.png"));
        }

        private void HelpButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            HelpButton.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_help_press.png"));
        }

        /// <summary>
        /// Brings an open help window to the front, or else opens the help file that matches the
        /// culture and display scale.
        /// </summary>
        private void HelpButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            HelpButton.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_help_normal.png"));

            String sysLocale = CultureInfo.CurrentCulture.ToString();
            int winHandle = (int)FindWindow(null, "LG_Control_Center_Help");

            if (winHandle == 0)
            {
                // HH Parent is the window class of the Windows HTML Help viewer, used when no
                // window has the help title.
                winHandle = (int)FindWindow("HH Parent", null);
            }

            if (winHandle != 0)
            {
                SetForegroundWindow((IntPtr)winHandle);
            }
            else
            {
                Process proc = new Process();
                ProcessStartInfo si = new ProcessStartInfo();
                String sCurrentDirecotry = Assembly.GetExecutingAssembly().Location;
                // The help files are expected in a CHM folder next to the executable.
                sCurrentDirecotry = sCurrentDirecotry.Replace("SELSALIO Control Center.exe", "CHM\\");

                si.WorkingDirectory = sCurrentDirecotry;
                
                /* Get Dpi for 4K Resolution */
                Matrix transformToDevice;
                // M11 and M22 of TransformToDevice are the horizontal and vertical device scales
                // (1.0 at 96 DPI), and the larger one is used. Example: 2.5 is above 2, so the _H
                // file is chosen for ko-KR, en-US and the default. The other cultures use the same
                // file at any scale.
                PresentationSource source = PresentationSource.FromVisual(Application.Current.MainWindow);
                transformToDevice = source.CompositionTarget.TransformToDevice;
                double xDpiScale = transformToDevice.M11;
                double yDpiScale = transformToDevice.M22;
                double resolutionScale = 0;

                if (transformToDevice.M11 > transformToDevice.M22)
                {
                    resolutionScale = transformToDevice.M11;
                }
                else
                {
                    resolutionScale = transformToDevice.M22;
                }
                if (sysLocale == "ko-KR")
                {
                    if (resolutionScale > 2)
                        si.FileName = "LG_Control_Center_Help_KR_H.chm";
                    else
                        si.FileName = "LG_Control_Center_Help_KR.chm";
                }
                else if (sysLocale == "en-US")
                {
                    if (resolutionScale > 2)
                        si.FileName = "LG_Control_Center_Help_EN_H.chm";
                    else
                        si.FileName = "LG_Control_Center_Help_EN.chm";
                }
                else if (sysLocale == "pt-BR")
                {
                    if (resolutionScale > 2)
                        si.FileName = "LG_Control_Center_Help_BR.chm";
                    else
                        si.FileName = "LG_Control_Center_Help_BR.chm";
                }
                else if (sysLocale == "es-ES")
                {
                    if (resolutionScale > 2)
                        si.FileName = "LG_Control_Center_Help_ES.chm";
                    else
                        si.FileName = "LG_Control_Center_Help_ES.chm";
                }

                else if (sysLocale == "de-DE")
                {
                    if (resolutionScale > 2)
                        si.FileName = "LG_Control_Center_Help_DE.chm";
                    else
                        si.FileName = "LG_Control_Center_Help_DE.chm";
                }
                else if (sysLocale == "fr-FR")
                {
                    if (resolutionScale > 2)
                        si.FileName = "LG_Control_Center_Help_FR.chm";
                    else
                        si.FileName = "LG_Control_Center_Help_FR.chm";
                }
                else if (sysLocale == "ja-JP")
                {
                    if (resolutionScale > 2)
                        si.FileName = "LG_Control_Center_Help_JP.chm";
                    else
                        si.FileName = "LG_Control_Center_Help_JP.chm";
                }
                else if (sysLocale == "zh-CN")
                {
                    if (resolutionScale > 2)
                        si.FileName = "LG_Control_Center_Help_CN.chm";
                    else
                        si.FileName = "LG_Control_Center_Help_CN.chm";
                }
                else if (sysLocale == "vi-VN")
                {
                    if (resolutionScale > 2)
                        si.FileName = "LG_Control_Center_Help_VN.chm";
                    else
                        si.FileName = "LG_Control_Center_Help_VN.chm";
                }
                else
                {
                    if (resolutionScale > 2)
                        si.FileName = "LG_Control_Center_Help_EN_H.chm";
                    else
                        si.FileName = "LG_Control_Center_Help_EN.chm";
                }
                // The file is started only if it exists. UseShellExecute defaults to true on .NET
                // Framework, so it opens in the program associated with .chm files.
                if (File.Exists((sCurrentDirecotry + @"\" + si.FileName)))
                {
                    proc.StartInfo = si;
                    proc.Start();
                }
            }

        }

        /// <summary>
        /// With no system frame, DragMove lets the title bar move the window. It must be called
        /// while the left button is down, which these handlers guarantee.
        /// </summary>
        private void TitleBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }
        private void TitleBarIcon_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Double-clicking closes the application; a single click starts a drag.
            if (e.ClickCount == 2)
            {
                CloseApp();
            }
            else
            {
                DragMove();
            }

        }

        private void TitleBarText_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }
        #endregion	
        #region RC Key Event
        /// <summary>
        /// Runs on a WMI thread for every listened event. Both the high and the low word are
        /// examined each time. High 0xF06, or high 0x1000 with low 0, refreshes the backlit
        /// keyboard. Low 0x136 refreshes wireless power, 0x13B the fan, and 0x74 the touchpad.
        /// </summary>
        public void OnWmiEventCatched(EventArgs e)
        {

            WMIEventNotificationEventArgs WMI_e = (WMIEventNotificationEventArgs)e;

            int hotKeyLowWord = (int)WMI_e.LOWORD;
            ulong hotKeyHighWord = (ulong)WMI_e.HIWORD;


            Trace.WriteLine("OnWmiEventCatched nLowWord : " + hotKeyLowWord.ToString() + "  | nHighword : " + hotKeyHighWord.ToString());

            switch (hotKeyHighWord)
            {
                case 0xF06:
                    //backlit keyboard
                    if (null != BacklitKeyboardModule)
                    {
                        try
                        {
                            // A refresh is scheduled only when none is pending, so a burst of
                            // hotkeys produces one refresh 100 ms later.
                            if (clkBacklitKeyboardHotkeyFired == null)
                            {
                                clkBacklitKeyboardHotkeyFired = new Timer(100); //initializes the timer
                                clkBacklitKeyboardHotkeyFired.Elapsed += new ElapsedEventHandler(clkBacklitKeyboardHotkeyFired_Tick);
                                clkBacklitKeyboardHotkeyFired.Enabled = true;
                                clkBacklitKeyboardHotkeyFired.Start();
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine("Exception :" + ex.ToString());
                        }
                    }
                    break;
                case 0x1000:
                    if (hotKeyLowWord == 0)
                    {
                        if (null != BacklitKeyboardModule)
                        {
                            try
                            {
                                if (clkBacklitKeyboardHotkeyFired == null)
                                {
                                    clkBacklitKeyboardHotkeyFired = new Timer(100); //initializes the timer
                                    clkBacklitKeyboardHotkeyFired.Elapsed += new ElapsedEventHandler(clkBacklitKeyboardHotkeyFired_Tick);
                                    clkBacklitKeyboardHotkeyFired.Enabled = true;
                                    clkBacklitKeyboardHotkeyFired.Start();
                                }
                            }
                            catch (Exception ex)
                            {
                                Trace.WriteLine("Exception :" + ex.ToString());
                            }

                        }
                    }
                    break;
                default:
                    break;
            }
            switch (hotKeyLowWord)
            {
                case 0x136:
                    //WirelessPwr : ON / OFF	
                    if (null != WirelessPwrModule)
                    {
                        try
                        {
                            // The mode is read and written inside Invoke, so the WMI thread waits
                            // until the toggle and icon are updated.
                            this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                             {
                                 int nCurrentMode = m_LGDevicectrl.Get_WirelessPwrMode();

                                 if (null != WirelessPwrModule)
                                 {
                                     WirelessPwrModule.ToggleValue = (double)nCurrentMode;
                                 }

                                 if (DeviceSettingCategory != null)
                                 {
                                     DeviceSettingCategory.SetNetworkIconStatus(3, nCurrentMode);
                                 }
                             }));
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine("Exception :" + ex.ToString());
                        }

                    }
                    break;

                case 0x13B:
                    //FanMode 
                    if (null != FanMode_Module)
                    {
                        try
                        {
                            this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                            {


                                int nCurrentMode = m_LGDevicectrl.Get_FanMode();

                                if (null != FanMode_Module)
                                {
                                    FanMode_Module.ToggleValue = (double)nCurrentMode;
                                }

                                if (DeviceSettingCategory != null)
                                {
                                    DeviceSettingCategory.SetHardwareIconStatus(7, nCurrentMode);
                                }
                            }));
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine("Exception :" + ex.ToString());
                        }

                    }
                    break;


                case 0x74:
                    //touchpad
                    if (null != TouchpadModule)
                    {
                        try
                        {
                            // Same single-pending-timer rule as the registry watcher, shared
                            // through the same field.
                            if (clkTouchPadHotkeyFired == null)
                            {
                                clkTouchPadHotkeyFired = new Timer(100); //initializes the timer
                                clkTouchPadHotkeyFired.Elapsed += new ElapsedEventHandler(clkTouchPadHotkeyFired_Tick);
                                clkTouchPadHotkeyFired.Enabled = true;
                                clkTouchPadHotkeyFired.Start();
                            }

                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine("Exception :" + ex.ToString());
                        }

                    }
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Runs on a pool thread. The selection is re-read on the UI thread, then the timer is
        /// stopped, disposed and set to null, so the next hotkey creates a new one.
        /// </summary>
        private void clkBacklitKeyboardHotkeyFired_Tick(object sender, ElapsedEventArgs e)
        {

            try
            {
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                {
                    LGDeviceCtrlLib.LGDeviceController deviceCtrl = new LGDeviceCtrlLib.LGDeviceController();
                    int nCurrentMode = deviceCtrl.Get_BacklitKeyboardMode();

                    BacklitKeyboardModule.nCurrentSelection = nCurrentMode;
                    BacklitKeyboardModule.Set_Selection();

                }));
            }
            catch (Exception ex)
            {
                clkBacklitKeyboardHotkeyFired.Stop();
                clkBacklitKeyboardHotkeyFired.Dispose();
                Trace.WriteLine("Exception :" + ex.ToString());
            }
            clkBacklitKeyboardHotkeyFired.Stop();
            clkBacklitKeyboardHotkeyFired.Dispose();
            clkBacklitKeyboardHotkeyFired = null;
        }


        /// <summary>
        /// Re-reads the touchpad mode on the UI thread. For codes 8 to 11 the touchpad type is
        /// switched before the selection is set, with the same mapping as at init. The timer is
        /// then cleared so the next event can schedule another refresh.
        /// </summary>
        private void clkTouchPadHotkeyFired_Tick(object sender, EventArgs e)
        {
            Trace.WriteLine("clkTouchPadHotkeyFired_Tick(object state)");
            try
            {
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                {
                    int nCurrentMode = m_LGDevicectrl.Get_TouchPadMode();
                    if (null != TouchpadModule)
                    {
                        if (nCurrentMode > 2)
                        {
                            switch (nCurrentMode)
                            {
                                case 8:
                                    TouchpadModule.SetTouchPadTypeChange(1);
                                    TouchpadModule.nCurrentSelection = 0;
                                    DeviceSettingCategory.SetHardwareIconStatus(6, 0);
                                    break;
                                case 9:
                                    TouchpadModule.SetTouchPadTypeChange(1);
                                    TouchpadModule.nCurrentSelection = 1;
                                    DeviceSettingCategory.SetHardwareIconStatus(6, 1);
                                    break;
                                case 10:
                                    TouchpadModule.SetTouchPadTypeChange(2);
                                    TouchpadModule.nCurrentSelection = 0;
                                    DeviceSettingCategory.SetHardwareIconStatus(6, 2);
                                    break;
                                case 11:
                                    TouchpadModule.SetTouchPadTypeChange(2);
                                    TouchpadModule.nCurrentSelection = 1;
                                    DeviceSettingCategory.SetHardwareIconStatus(6, 1);
                                    break;
                            }
                        }
                        else
                        {
                            TouchpadModule.nCurrentSelection = nCurrentMode;
                            DeviceSettingCategory.SetHardwareIconStatus(6, nCurrentMode);
                        }
                        TouchpadModule.Set_Selection();
                    }

                }));
            }
            catch (Exception ex)
            {
                clkTouchPadHotkeyFired.Stop();
                clkTouchPadHotkeyFired.Dispose();
                Trace.WriteLine("Exception :" + ex.ToString());
            }
            clkTouchPadHotkeyFired.Stop();
            clkTouchPadHotkeyFired.Dispose();
            clkTouchPadHotkeyFired = null;

        }

        #endregion

        private void TitleBar_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
        }
        /// <summary>
        /// Writes the Smart On toggle value through the device controller, without reading it back.
        /// </summary>
        private void OnSmartOnChanged(object sender, EventArgs e)
        {
            if (SmartOnModule != null)
            {
                m_LGDevicectrl.Set_SmartOn((int)SmartOnModule.ToggleValue);
            }
        }

        /// <summary>
        /// The HWND exists only from this point on, so the message hook is attached here and not in
        /// the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            if (source != null)
            {
                source.AddHook(new HwndSourceHook(WndProc));
            }
        }
        protected override int VisualChildrenCount
        {
            get
            {
                return base.VisualChildrenCount;
            }
        }

        /// <summary>
        /// Returns IntPtr.Zero and never sets handled, so every message still goes on to default
        /// processing after these checks.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            MMDeviceEnumerator DevEnum;
            WinControl.WindowsControl winCtrl;
            if (msg == WM_LGCC)
            {
                switch ((int)wParam)
                {
                    case (int)LGCCPARAM_WndStateNormal:
                        Trace.WriteLine("Got Nomalize message from LGCC");
                        // show window
                        WindowState = System.Windows.WindowState.Normal;
                        break;
                }
            }
            // After a power broadcast, the fan mode is read again and shown in the toggle and
            // icon.
            if (msg == WM_POWERBROADCAST)
            {
                if (FanMode_Module != null)
                {
                    try
                    {
                        this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                        {
                            int nCurrentMode = m_LGDevicectrl.Get_FanMode();

                            if (null != FanMode_Module)
                            {
                                FanMode_Module.ToggleValue = (double)nCurrentMode;
                            }

                            if (DeviceSettingCategory != null)
                            {
                                DeviceSettingCategory.SetHardwareIconStatus(7, nCurrentMode);
                            }

                        }));


                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("exception:" + e.ToString());
                    }
                }
            }
            // A device change may have replaced the default output. The endpoint is acquired again
            // and its notification is subscribed again, and the volume is read only when the
            // scalar lies in 0 to 1.
            if (msg == WM_DEVICECHAGE)
            {
                try
                {
                    DevEnum = new MMDeviceEnumerator();
                    Trace.WriteLine("MMDeviceEnumerator DevEnum = new MMDeviceEnumerator()");
                    // The old endpoint's subscription is removed before the endpoint is replaced.
                    if (mmdevice != null)
                    {
                        mmdevice.AudioEndpointVolume.OnVolumeNotification -= new AudioEndpointVolumeNotificationDelegate(OnAudioVolumeChanged);
                    }
                    mmdevice = null;
                    mmdevice = DevEnum.GetDefaultAudioEndpoint(
                                                                     DataFlow.Render,
                                                                     Role.Multimedia
                                                                    );
                    // The new endpoint needs its own subscription for OS volume changes to keep
                    // reaching OnAudioVolumeChanged.
                    mmdevice.AudioEndpointVolume.OnVolumeNotification += new AudioEndpointVolumeNotificationDelegate(OnAudioVolumeChanged);
                    try
                    {
                        if (VolumeSettingModule != null)
                        {
                            Trace.WriteLine("AudioVolumeEvent data.MasterVolume : " + mmdevice.AudioEndpointVolume.MasterVolumeLevelScalar.ToString());
                            if (mmdevice.AudioEndpointVolume.MasterVolumeLevelScalar >= 0 && mmdevice.AudioEndpointVolume.MasterVolumeLevelScalar <= 1)
                            {
                                int temp = (int)((mmdevice.AudioEndpointVolume.MasterVolumeLevelScalar) * 100 + 0.1);
                                Trace.WriteLine("AudioVolumeEvent temp : " + temp.ToString());
                                nSoundVolum = temp;
                            }
                            if (mmdevice.AudioEndpointVolume.Mute == true)
                            {
                                nMute = (int)1;
                            }
                            else
                            {
                                nMute = (int)0;
                            }
                            // The UI update goes through a separate thread, the same way as the
                            // audio callback.
                            m_VolumeThread = new Thread(this.ChangeVolumeControl);
                            m_VolumeThread.Start();
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("exception:" + e.ToString());
                    }

                }
                catch (Exception e)
                {
                    Trace.WriteLine("DeviceChange exception:" + e.ToString());
                }
                // Each device change also re-reads the second-screen mode. The read happens
                // outside the Invoke, and only the control update runs on the UI thread.
                try
                {
                    if (SecondScreenModule != null)
                    {
                        winCtrl = new WindowsControl();
                        int nSecondScreen = winCtrl.Get_SecondScreenMode();
                        this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
                            {
                                SecondScreenModule.Set_Mode(nSecondScreen);
                            }));
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine("DeviceChange exception:" + e.ToString());
                }
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// Double-clicking the icon closes the application; a single click drags the window.
        /// </summary>
        private void MainIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                CloseApp();
            }
            else
            {
                DragMove();
            }
        }

        /// <summary>
        /// Trims the working set whenever the pointer leaves the window.
        /// </summary>
        private void LGControlCenter_MouseLeave(object sender, MouseEventArgs e)
        {
            EmptyWorkingSet(Process.GetCurrentProcess().Handle);
        }

        private void MessageBoxOKBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MessageBoxOKBtnImage.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/btn_default_press_l.png"));
        }

        /// <summary>
        /// Restores the button image and hides the message popup.
        /// </summary>
        private void MessageBoxOKBtn_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MessageBoxOKBtnImage.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/btn_default_normal.png"));
            PopupMessageGrid.Visibility = Visibility.Hidden;
        }

        private void MessageBoxOKBtn_MouseLeave(object sender, MouseEventArgs e)
        {
            MessageBoxOKBtnImage.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/btn_default_normal.png"));
        }
        /// <summary>
        /// A color temperature change that was never applied is cancelled when the window closes,
        /// whichever path closed it.
        /// </summary>
        private void LGControlCenter_Closed(object sender, EventArgs e)
        {
            if (ColorTempSettingModule != null)
            {
                WindowsControl winCrtrl = new WindowsControl();
                winCrtrl.CancelDispColorTemp();
            }
        }
    }
}
