using System;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.ServiceProcess;
using LGDeviceCtrlLib;
using Microsoft.Win32;
using WinControl;

namespace AdminProcCtrl
{
    /// <summary>
    /// The helper the main window starts elevated from its own folder to change one setting that
    /// needs an administrator. The argument names the change; the exit code is the state read back
    /// afterwards, as the main window then shows it, or -1 on a failure or an unknown argument.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            WindowsControl winCtrl = new WindowsControl();
            try
            {
                switch (args[0])
                {
                    case "SetALSCtrl1":
                    case "SetALSCtrl0":
                        SetALSCtrl(args[0] == "SetALSCtrl1");
                        return WindowsControl.Get_AutoBrightnessCtrlMode();
                    case "SetFirewall1":
                    case "SetFirewall0":
                        SetFirewall(args[0] == "SetFirewall1" ? 1 : 0);
                        return winCtrl.Get_FirewallStatus();
                    case "SetUAC0":
                    case "SetUAC1":
                    case "SetUAC2":
                    case "SetUAC3":
                        SetUAC(args[0][6] - '0');
                        return winCtrl.Get_UACStatus();
                    case "SetTouchScreenOn":
                    case "SetTouchScreenOff":
                        SetTouchScreen(args[0] == "SetTouchScreenOn");
                        return new LGDeviceController().Get_TouchScreenMode();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("AdminProcCtrl ex : " + ex.ToString());
            }
            return -1;
        }

        /// <summary>
        /// Lets the sensor monitoring service start on demand (its Windows default) or disables and
        /// stops it, so the brightness no longer follows the light sensor.
        /// </summary>
        static void SetALSCtrl(bool bOn)
        {
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(WindowsControl.SensorServiceKey, true))
            {
                rk.SetValue("Start", bOn ? 3 : 4, RegistryValueKind.DWord);
            }
            if (!bOn)
            {
                try
                {
                    new ServiceController("SensrSvc").Stop();
                }
                catch (Exception ex)
                {
                    // A service that is not running has nothing to stop.
                    Trace.WriteLine("SensrSvc Stop ex : " + ex.Message);
                }
            }
        }

        static void SetFirewall(int nValue)
        {
            foreach (string strProfile in WindowsControl.FirewallProfiles)
            {
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(WindowsControl.FirewallPolicyKey + strProfile, true))
                {
                    rk.SetValue("EnableFirewall", nValue, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Finds the touch screen the way LGDeviceController.Get_TouchScreenMode does (the HID class
        /// entry named "HID-compliant touch screen" gives the hardware id of its PnP device) and
        /// enables or disables that device.
        /// </summary>
        static void SetTouchScreen(bool bOn)
        {
            string strHID = "";
            using (RegistryKey rkClass = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Class\{745a17a0-74d3-11d0-b6fe-00a0c90f57da}"))
            {
                foreach (string ks in rkClass.GetSubKeyNames().Where(k => !k.Contains("Properties")))
                {
                    using (RegistryKey rk = rkClass.OpenSubKey(ks))
                    {
                        if (((string)rk.GetValue("DriverDesc", "")).Contains("HID-compliant touch screen"))
                        {
                            strHID = (string)rk.GetValue("MatchingDeviceId", "");
                        }
                    }
                }
            }
            if (strHID == "")
            {
                return;
            }

            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity");
            foreach (ManagementObject mo in searcher.Get())
            {
                string[] hwid = (string[])mo["HardwareID"];
                if (hwid != null && hwid.Any(id => id.Contains(strHID)))
                {
                    mo.InvokeMethod(bOn ? "Enable" : "Disable", null);
                }
            }
        }

        static void SetUAC(int nLevel)
        {
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(WindowsControl.UACPolicyKey, true))
            {
                rk.SetValue("ConsentPromptBehaviorAdmin", WindowsControl.UACLevels[nLevel, 0], RegistryValueKind.DWord);
                rk.SetValue("PromptOnSecureDesktop", WindowsControl.UACLevels[nLevel, 1], RegistryValueKind.DWord);
            }
        }
    }
}
