/*
 * Stores and reads display calibration values in CalValue.ini, kept in a fixed folder under the
 * common application data directory, through the Win32 calls GetPrivateProfileString and
 * WritePrivateProfileString. Values live in section CALVALUE as REDBRIGHTNESS, GREENBRIGHTNESS and
 * BLUEBRIGHTNESS, plus an ENABLE flag. A DispGamma.ini in the same folder blocks both the
 * first-time save and the load of these values. Methods that may create the folder also grant the
 * world SID Modify rights that files and subfolders inherit. Two further checks read a mode number
 * from CurrentMode.ini files in sibling folders.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;

namespace UpdateEDIDCal
{
    class INIManager
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string strClassName, string strWindowName);

        [DllImport("user32.dll")]
        private static extern bool PostMessage(int hWnd, uint Msg, int wParam, int lParam);

        /// <summary>
        /// Returns the number of characters copied; the given default is returned when the key or
        /// file is missing.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        /// <summary>
        /// Returns nonzero on success, and callers cast the result to int and compare it with 0.
        /// The file is created if missing, but its folder must already exist.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern long WritePrivateProfileString(string Section, string Key, string Value, string FilePath);

        /// <summary>
        /// Saves the values only the first time. After making sure the folder exists, it returns
        /// false if CalValue.ini or DispGamma.ini is already present; otherwise it returns the
        /// result of SetRGBValuesToINI.
        /// </summary>
        public static bool SetCalulatedOffRGBValuesToINI(int[] aRGB)
        {
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center"))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center");

                // The access rules are added only when this call creates the folder: two Modify
                // rules for the world SID, one inherited by subfolders and one by files.
                DirectoryInfo dInfo = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center");
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Modify, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Modify, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);
            }

            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini"))
            {
                return false;
            }
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\DispGamma.ini"))
            {
                return false;
            }

            if (SetRGBValuesToINI(aRGB))
                return true;
            return false;
        }

        /// <summary>
        /// Save RGB values to the calibration ini file in the common application data directory
        /// </summary>
        public static bool SetRGBValuesToINI(int[] RGBValues)
        {
            Trace.WriteLine("SetRGBValuesToINI");

            string Path = "";
            Path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini";
            try
            {
                // &= evaluates every write even after one fails, so all four keys are attempted,
                // and the result is true only if all succeeded. ENABLE is set to 1 on each save.
                // An array of fewer than three values throws inside the try and gives false.
                bool ok = (int)WritePrivateProfileString("CALVALUE", "REDBRIGHTNESS", RGBValues[0].ToString(), Path) != 0;
                ok &= (int)WritePrivateProfileString("CALVALUE", "GREENBRIGHTNESS", RGBValues[1].ToString(), Path) != 0;
                ok &= (int)WritePrivateProfileString("CALVALUE", "BLUEBRIGHTNESS", RGBValues[2].ToString(), Path) != 0;
                ok &= (int)WritePrivateProfileString("CALVALUE", "ENABLE", "1", Path) != 0;
                if (!ok)
                {
                    Trace.WriteLine("SetRGBValuesToINI write failed");
                    return false;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("SetRGBValuesToINI e:" + e.ToString());

                return false;
            }

            Trace.WriteLine("SetRGBValuesToINI end");

            return true;
        }

        /// <summary>
        /// Writes the three brightness keys without touching ENABLE and without checking the API
        /// results, so it returns true unless an exception is thrown.
        /// </summary>
        public static bool SetRGBValuesToINIWithout(int[] RGBValues)
        {
            Trace.WriteLine("SetRGBValuesToINI");

            string Path = "";

            Path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini";
            try
            {
                WritePrivateProfileString("CALVALUE", "REDBRIGHTNESS", RGBValues[0].ToString(), Path);
                WritePrivateProfileString("CALVALUE", "GREENBRIGHTNESS", RGBValues[1].ToString(), Path);
                WritePrivateProfileString("CALVALUE", "BLUEBRIGHTNESS", RGBValues[2].ToString(), Path);
            }
            catch (Exception e)
            {
                Trace.WriteLine("SetRGBValuesToINI e:" + e.ToString());

                return false;
            }

            Trace.WriteLine("SetRGBValuesToINI end");

            return true;
        }

        /// <summary>
        /// Returns {0, 0, 0} when CalValue.ini is missing, when DispGamma.ini exists, or when any
        /// value cannot be parsed; otherwise it returns the three stored brightness values.
        /// </summary>
        public static int[] GetOffRGBValuesFromINI()
        {
            Trace.WriteLine("GetOffRGBValuesFromINI");

            int[] aRGB = new int[3];
            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini"))
            {
                return aRGB;
            }
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\DispGamma.ini"))
            {
                return aRGB;
            }

            string Path = "";
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini"))
            {
                Path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini";
            }

            try
            {
                // A missing key or non-numeric text makes Convert.ToInt32 throw, and the catch
                // returns a new zero array, so a partly filled array is never returned.
                aRGB[0] = Convert.ToInt32(Read("REDBRIGHTNESS", "CALVALUE", Path));
                aRGB[1] = Convert.ToInt32(Read("GREENBRIGHTNESS", "CALVALUE", Path));
                aRGB[2] = Convert.ToInt32(Read("BLUEBRIGHTNESS", "CALVALUE", Path));
            }
            catch (Exception e)
            {
                Trace.WriteLine("GetOffRGBValuesFromINI ex : " + e.ToString());

                return new int[3];
            }

            return aRGB;
        }

        /// <summary>
        /// Takes the key before the section, the reverse order of GetPrivateProfileString. A
        /// missing key or file yields the default passed below, and values longer than the
        /// 255-character buffer come back cut short.
        /// </summary>
        public static string Read(string Key, string Section, string filepath)
        {
            var retVal = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", retVal, 255, filepath);

            return retVal.ToString();
        }

        /// <summary>
        /// True only when a sibling application's CurrentMode.ini exists and its
        /// ALLMODEL/CURRENTSETNUM value is 1 to 6 inclusive. Text that does not parse makes
        /// Convert.ToInt32 throw, and nothing here catches it.
        /// </summary>
        public static bool IsSmartDisplayOn()
        {
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Smart Display\\CurrentMode.ini"))
            {
                int mode = Convert.ToInt32(Read("CURRENTSETNUM", "ALLMODEL", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Smart Display\\CurrentMode.ini"));

                if (mode >= 1 && mode <= 6)
                    return true;

                return false;

            }
            return false;
        }

        /// <summary>
        /// Same rule as IsSmartDisplayOn, but read from a different sibling folder's
        /// CurrentMode.ini.
        /// </summary>
        public static bool IsReaderModePlusOn()
        {
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Reader Mode Plus\\CurrentMode.ini"))
            {
                int mode = Convert.ToInt32(Read("CURRENTSETNUM", "ALLMODEL", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Reader Mode Plus\\CurrentMode.ini"));

                if (mode >= 1 && mode <= 6)
                    return true;

                return false;

            }
            return false;
        }

        /// <summary>
        /// Writes ENABLE as 1 or 0 and returns false if the API reports failure or throws. The
        /// folder is created, with the same inherited Modify rules, only when neither the file nor
        /// the folder exists.
        /// </summary>
        public static bool SetEnableToINI(bool enable)
        {
            string Path = "";

            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini")
                && !Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center"))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center");

                DirectoryInfo dInfo = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center");
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Modify, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Modify, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);
            }

            Path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini";
            try
            {
                if (enable)
                {
                    if ((int)WritePrivateProfileString("CALVALUE", "ENABLE", "1", Path) == 0)
                        return false;
                }
                else
                {
                    if ((int)WritePrivateProfileString("CALVALUE", "ENABLE", "0", Path) == 0)
                        return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True only when CalValue.ini exists and ENABLE parses to exactly 1. Any other value, a
        /// missing key or unparsable text gives false.
        /// </summary>
        public static bool GetCalEnableFromINI()
        {
            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini"))
            {
                return false;
            }

            string Path = "";
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini"))
            {
                Path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini";
            }

            try
            {
                int Enable = Convert.ToInt32(Read("ENABLE", "CALVALUE", Path));

                if (Enable == 1)
                {
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes CalValue.ini if it is present; a failing delete, such as on a locked file, is
        /// ignored.
        /// </summary>
        public static void DelCalValINIFile()
        {
            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini"))
            {
                return;
            }

            string Path = "";
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini"))
            {
                Path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini";
            }

            try
            {
                File.Delete(Path);
            }
            catch (Exception)
            {
            }
        }
    }
}
