// Stand-in for WMIConn.WMIHelper, the firmware library's WMI queries: it hands them on to Windows'
// WMI (System.Management, root\cimv2 of the given machine) and returns the first answer.
using System;
using System.Management;

namespace WMIConn
{
    public class Battery
    {
        public string BatteryStatus { get; set; }
    }

    public class OS
    {
        public string OSArchitecture { get; set; }
    }

    public static class WMIHelper
    {
        /// <summary>
        /// Win32_Battery of the machine; BatteryStatus "2" means on AC power. Null when there is no
        /// battery.
        /// </summary>
        public static Battery GetBatteryInformation(string strMachineName, string strUserName, string strPassword)
        {
            ManagementBaseObject mo = QueryFirst(strMachineName, strUserName, strPassword, "SELECT BatteryStatus FROM Win32_Battery");
            return null == mo ? null : new Battery { BatteryStatus = Convert.ToString(mo["BatteryStatus"]) };
        }

        public static OS GetOSInformation(string strMachineName, string strUserName, string strPassword)
        {
            ManagementBaseObject mo = QueryFirst(strMachineName, strUserName, strPassword, "SELECT OSArchitecture FROM Win32_OperatingSystem");
            return null == mo ? null : new OS { OSArchitecture = Convert.ToString(mo["OSArchitecture"]) };
        }

        private static ManagementBaseObject QueryFirst(string strMachineName, string strUserName, string strPassword, string strWql)
        {
            ConnectionOptions options = new ConnectionOptions();
            if (!string.IsNullOrEmpty(strUserName))
            {
                options.Username = strUserName;
                options.Password = strPassword;
            }
            ManagementScope scope = new ManagementScope(@"\\" + strMachineName + @"\root\cimv2", options);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, new ObjectQuery(strWql)))
            {
                foreach (ManagementBaseObject mo in searcher.Get())
                {
                    return mo;
                }
            }
            return null;
        }
    }
}
