/*
 * Checks the machine's BIOS product name against a set of model codes and, on a match, asks WMI
 * whether a "Platform Pep" device with a given hardware ID marker is present. If the device is
 * absent, it launches InstallDev.exe from the 32-bit Program Files folder. If the device is
 * present, it reads the device's signed-driver version and launches InstallInf.exe only for three
 * listed versions. The WMI helpers catch their exceptions and return false or an empty string. A
 * failed device check therefore leads to the InstallDev path, and a failed version read launches
 * nothing.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace PlatPepSetup
{
    class Program
    {
        [DllImport("Setupapi.dll")]
        public static extern void InstallHinfSection(
        [In] IntPtr hwnd,
        [In] IntPtr ModuleHandle,
        [In] [MarshalAs(UnmanagedType.LPWStr)] string CmdLineBuffer,
        int nCmdShow);


        /// <summary>
        /// Arguments are ignored. Nothing runs unless the model check passes, and each branch
        /// starts at most one process without waiting for it, so Main returns right after the
        /// launch.
        /// </summary>
        static void Main(string[] args)
        {
            System.Diagnostics.Trace.WriteLine("PlatPepSetup");
            if (Is_1xZ90N_Model())
            {
                System.Diagnostics.Trace.WriteLine("Is_1xZ90N_Model");
                if (!IsPlatformPep())
                {
                    System.Diagnostics.Process.Start(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\SELSALIO Software\\SELSALIO Control Center\\Drivers\\ZenletraPep\\InstallDev.exe");
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("IsPlatformPep");
                    // An empty string means no matching device or driver entry was found, or the
                    // WMI query threw.
                    string ver = GetPlatformPepVersion();
                    if (ver != "")
                    {
                        System.Diagnostics.Trace.WriteLine("PlatPepDrv Version : " + ver);
                        // These are substring matches, so any version string containing one of the
                        // three listed values passes. Every other version, whether higher or
                        // lower, launches nothing.
                        if (ver.Contains("1.0.2001.1601") || ver.Contains("1.0.2001.2101") || ver.Contains("1.0.2001.2303"))
                        {
                            System.Diagnostics.Trace.WriteLine("PlatPepDrv Version OK : " + ver);
                            System.Diagnostics.Process.Start(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\SELSALIO Software\\SELSALIO Control Center\\Drivers\\ZenletraPep\\InstallInf.exe");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs PnPutil with "-a" and the quoted path, then waits for it to exit. A null path
        /// concatenates as empty, giving the arguments -a "". Any exception is printed to the
        /// console instead of propagating.
        /// </summary>
        private static void driverInstall(string driverPath)
        {
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.FileName = "C:\\Windows\\System32\\PnPutil.exe";

                string destPath = driverPath;
                if (driverPath == null)
                {
                    destPath = "";
                }
                p.StartInfo.Arguments = "-a " + "\"" + driverPath + "\"";
                p.Start();
                p.WaitForExit();
                p.Dispose();

                System.Console.WriteLine("Driver has been installed");

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Repeats the device query from IsPlatformPep. When a matching entity is found, it scans
        /// every Win32_PnPSignedDriver entry for one whose DeviceName contains "Platform Pep".
        /// </summary>
        private static string GetPlatformPepVersion()
        {
            string ver = "";
            try
            {
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(
@"root\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE Caption = 'Platform Pep'");

                foreach (System.Management.ManagementObject obj in searcher.Get())
                {
                    //Hardware ID
                    string[] hds = (string[])(obj["HardwareID"]);
                    // The flag becomes true if any hardware ID contains the marker. The loop does
                    // not stop early, so the remaining IDs are still checked.
                    bool find = false;
                    foreach (string hd in hds)
                    {
                        if (hd.Contains("LGEX0821"))
                        {
                            find = true;
                        }
                    }

                    //device version info
                    if (find)
                    {

                        // The driver scan runs once per matching entity. With two matching
                        // entities it runs twice, and ver ends with the last scan's result.
                        System.Management.ManagementObjectSearcher searcherVer =
                        new System.Management.ManagementObjectSearcher("Select * from Win32_PnPSignedDriver");
                        foreach (System.Management.ManagementObject deviceProperties in searcherVer.Get())
                        {
                            // The last matching entry wins. An entry with a null DeviceName is
                            // skipped.
                            if(((string)deviceProperties["DeviceName"] ?? "").Contains("Platform Pep"))
                            {
                                ver = (string)deviceProperties["DriverVersion"];
                            }
                        }
                    }
                }


                return ver;

            }
            catch (Exception)
            {
                // On an exception this returns whatever ver already held, which may be a version
                // found before the failure.
                return ver;
            }

        }

        /// <summary>
        /// Returns true at the first hardware ID containing the marker. A missing HardwareID value
        /// makes the foreach throw, which is caught and yields false.
        /// </summary>
        private static bool IsPlatformPep()
        {
            try
            {
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(
@"root\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE Caption = 'Platform Pep'");

                foreach (System.Management.ManagementObject obj in searcher.Get())
                {
                    string[] hds = (string[])(obj["HardwareID"]);
                    foreach(string hd in hds)
                    {
                        if(hd.Contains("LGEX0821"))
                        {
                            return true;
                        }
                    }

                }
                return false;

            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Follows the same pattern as IsPlatformPep, with the "Platform Manager" caption and a
        /// different hardware ID marker.
        /// </summary>
        private static bool IsPlatformManager()
        {
            try
            {
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(
@"root\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE Caption = 'Platform Manager'");

                foreach (System.Management.ManagementObject obj in searcher.Get())
                {
                    string[] hds = (string[])(obj["HardwareID"]);
                    foreach (string hd in hds)
                    {
                        if (hd.Contains("LGEX0820"))
                        {
                            return true;
                        }
                    }

                }
                return false;

            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Returns the Model property of the first Win32_ComputerSystem instance, or null if there
        /// is none or enumeration throws. The searcher and collection are disposed on every return
        /// path. The initial Get call sits outside the try, so an exception there propagates.
        /// </summary>
        private static string GetModelName()
        {
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystem");
            System.Management.ManagementObjectCollection collection = searcher.Get();
            try
            {
                foreach (System.Management.ManagementObject mo in collection)
                {
                    foreach (System.Management.PropertyData property in mo.Properties)
                    {
                        if ((property.IsLocal == true) && (property.Name.ToString() == "Model"))
                        {
                            var Model = (mo[property.Name.ToString()]).ToString();
                            searcher.Dispose();
                            collection.Dispose();
                            return Model;
                        }
                    }
                }

                searcher.Dispose();
                collection.Dispose();
                return null;
            }
            catch
            {
                searcher.Dispose();
                collection.Dispose();
                return null;
            }
        }

        /// <summary>
        /// Reads SystemProductName from the BIOS registry key and returns false if the key is
        /// missing or the value is empty or absent.
        /// </summary>
        private static bool Is_1xZ90N_Model()
        {

            string strTemp1 = null;
            string strModel1 = null;
            Microsoft.Win32.RegistryKey rkModelName =
            Microsoft.Win32.Registry.LocalMachine.OpenSubKey("HARDWARE\\DESCRIPTION\\System\\BIOS",
            Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (null != rkModelName)
            {
                strTemp1 = (string)rkModelName.GetValue("SystemProductName", "");
                if ("" == strTemp1)
                {
                    return false;
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("null == rkOSDMouseInfo nResult : ");
                return false;
            }

            // Keeps the text before the first dash. For example, "ABZ90N-XYZ" becomes "ABZ90N",
            // which contains "Z90N", so the method returns true. A name with no dash is used
            // whole.
            strModel1 = strTemp1.Split('-')[0];

            strModel1.Trim();

            // Each code can appear anywhere in the prefix. "ZD90N" needs its own check because it
            // does not contain "Z90N" as a substring.
            if (strModel1.Contains("Z90N") || strModel1.Contains("ZD90N") ||
            strModel1.Contains("ZB90N") || strModel1.Contains("ZG90N") || strModel1.Contains("ZC90N"))
            {
                return true;
            }
            return false;
        }
    }
}
