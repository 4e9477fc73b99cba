/*
 * Stores and reads calibration settings in INI files through the Win32 GetPrivateProfileString and
 * WritePrivateProfileString calls. CalValue.ini, OffValue.ini and DispGamma.ini share one
 * application folder under the common application data folder, while DispAll.ini sits next to the
 * executing assembly. The writers create that folder on first use and grant the world SID modify
 * rights on it. The readers go through Read and parse integers, mapping a failure to false or to
 * zero entries.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;

namespace WinControl
{
    class INIManager
    {
        /// <summary>
        /// Copies the value of Key in Section into RetVal, truncated to fit Size characters. When
        /// the key or file is missing, it copies the Default string instead.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(
                    string Section,	// 섹션 이름
                    string Key,		// 키 이름
                    string Default,	// 디폴트 문자열
                    StringBuilder RetVal,	// 리턴 버퍼
                    int Size,		// 버퍼 사이즈
                    string FilePath			// INI 파일
        );

        /// <summary>
        /// Creates the file, section or key as needed. No caller in this class checks its return
        /// value.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        internal static extern long WritePrivateProfileString(
                  string Section,	   // 섹션 이름
                  string Key,		// 키 이름
                  string Value,	// 기록할 문자열
                  string FilePath			// INI 파일
        );

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string strClassName, string strWindowName);

        [DllImport("user32.dll")]
        static extern bool PostMessage(int hWnd, uint Msg, int wParam, int lParam);

        /// <summary>
        /// Writes the three RGB values to CalValue.ini only when neither CalValue.ini nor
        /// DispGamma.ini exists yet. Since the write itself creates CalValue.ini, only the first
        /// call through here can write; later calls return false.
        /// </summary>
        public static bool SetCalulatedOffRGBValuesToINI(int[] aRGB)
        {
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini"))
            {
                return false;
            }

            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\DispGamma.ini"))
            {
                return false;
            }

            if (SetRGBValuesToINI(aRGB))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same gate as SetCalulatedOffRGBValuesToINI: ENABLE is written only while
        /// neither file exists, so once CalValue.ini has been created this returns false.
        /// </summary>
        public static bool SetCalValueEnableToINI(bool enable)
        {
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini"))
            {
                return false;
            }

            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\DispGamma.ini"))
            {
                return false;
            }

            if (SetEnableToINI(enable))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes ENABLE=1 or ENABLE=0 under [CALVALUE]. The folder and its access rules are set up
        /// only when CalValue.ini is missing and the folder is missing too. True means no exception
        /// was thrown; the API result is not examined.
        /// </summary>
        public static bool SetEnableToINI(bool enable)
        {
            string sFile;

            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini"))
            {
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\"))
                {
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\");
                    DirectoryInfo dInfo = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\");
                    DirectorySecurity dSecurity = dInfo.GetAccessControl();
                    // Two Allow rules with Modify rights for the world SID, one inherited by
                    // subfolders and one by files, so files created later in the folder get the
                    // same rights.
                    SecurityIdentifier SecIdentifier = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                    dSecurity.AddAccessRule(new FileSystemAccessRule(SecIdentifier, FileSystemRights.Modify, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                    dSecurity.AddAccessRule(new FileSystemAccessRule(SecIdentifier, FileSystemRights.Modify, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                    dInfo.SetAccessControl(dSecurity);
                }
            }

            sFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini";

            try
            {
                if (enable)
                {
                    WritePrivateProfileString("CALVALUE", "ENABLE", "1", sFile);
                }
                else
                {
                    WritePrivateProfileString("CALVALUE", "ENABLE", "0", sFile);
                }
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only when ENABLE parses to exactly 1. A missing file gives false. A missing
        /// key reads as an empty string, which Convert.ToInt32 rejects, and that exception also
        /// gives false.
        /// </summary>
        public static bool GetCalEnableFromINI()
        {
            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini"))
            {
                return false;
            }

            string INIPath = "";

            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini"))
            {
                INIPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini";
            }

            try
            {
                string str = Read("ENABLE", "CALVALUE", INIPath);
                int val = Convert.ToInt32(str);
                if( 1 == val)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes RGBValues[0], [1] and [2] as REDBRIGHTNESS, GREENBRIGHTNESS and BLUEBRIGHTNESS
        /// under [CALVALUE], setting up the folder as SetEnableToINI does. An array with fewer than
        /// three entries throws after the earlier keys are written, and the method returns false.
        /// </summary>
        public static bool SetRGBValuesToINI(int[] RGBValues)
        {            
            string sFile;

            // 폴더 및 파일이 없는 경우 생성
            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini"))
            {
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\"))
                {
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\");
                    DirectoryInfo dInfo = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\");
                    DirectorySecurity dSecurity = dInfo.GetAccessControl();
                    SecurityIdentifier SecIdentifier = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                    dSecurity.AddAccessRule(new FileSystemAccessRule(SecIdentifier, FileSystemRights.Modify, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                    dSecurity.AddAccessRule(new FileSystemAccessRule(SecIdentifier, FileSystemRights.Modify, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                    dInfo.SetAccessControl(dSecurity);
                }
            }

            sFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini";

            try
            {
                WritePrivateProfileString("CALVALUE", "REDBRIGHTNESS", RGBValues[0].ToString(), sFile);
                WritePrivateProfileString("CALVALUE", "GREENBRIGHTNESS", RGBValues[1].ToString(), sFile);
                WritePrivateProfileString("CALVALUE", "BLUEBRIGHTNESS", RGBValues[2].ToString(), sFile);
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the three [CALVALUE] brightness values, or zeros when the file is missing.
        /// Parsing stops at the first key that fails and keeps the entries already read: RED=120
        /// with GREEN missing yields {120, 0, 0}.
        /// </summary>
        public static int[] GetCalRGBValuesFromINI()
        {
            int[] RGBValues = new int[3];

            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini"))
            {
                return RGBValues;
            }

            string INIPath = "";

            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini"))
            {
                INIPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini";
            }

            try
            {
                RGBValues[0] = Convert.ToInt32(Read("REDBRIGHTNESS", "CALVALUE", INIPath));
                RGBValues[1] = Convert.ToInt32(Read("GREENBRIGHTNESS", "CALVALUE", INIPath));
                RGBValues[2] = Convert.ToInt32(Read("BLUEBRIGHTNESS", "CALVALUE", INIPath));
            }
            catch (Exception ex)
            {
                return RGBValues;
            }

            return RGBValues;
        }
        /// <summary>
        /// Works like GetCalRGBValuesFromINI but reads the [OFFVALUE] section of OffValue.ini.
        /// Nothing in this class writes that file.
        /// </summary>
        public static int[] GetOffRGBValuesFromINI()
        {
            int[] RGBValues = new int[3];

            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\OffValue.ini"))
            {
                return RGBValues;
            }

            string INIPath = "";
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\OffValue.ini"))
            {
                INIPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\OffValue.ini";
            }

            try
            {
                RGBValues[0] = Convert.ToInt32(Read("REDBRIGHTNESS", "OFFVALUE", INIPath));
                RGBValues[1] = Convert.ToInt32(Read("GREENBRIGHTNESS", "OFFVALUE", INIPath));
                RGBValues[2] = Convert.ToInt32(Read("BLUEBRIGHTNESS", "OFFVALUE", INIPath));
            }
            catch (Exception ex)
            {
                return RGBValues;
            }

            return RGBValues;
        }

        /// <summary>
        /// Looks up a row of gamma values in DispAll.ini, using the slider value as the section
        /// name: nSliderValue 30 reads REDGAMMA, GREENGAMMA and BLUEGAMMA from [30]. A parse
        /// failure is traced and leaves the remaining entries at zero.
        /// </summary>
        public static int[] GetRGBValueFromINI(int nSliderValue)
        {
            int[] IniValue = new int[3];
            string INIPath = "";

            try
            {
                if (File.Exists(GetCurrentExecutingDirectory() + "\\" + "DispAll.ini"))
                {
                    INIPath = GetCurrentExecutingDirectory() + "\\" + "DispAll.ini";
                }

                IniValue[0] = Convert.ToInt32(Read("REDGAMMA", nSliderValue.ToString(), INIPath));
                IniValue[1] = Convert.ToInt32(Read("GREENGAMMA", nSliderValue.ToString(), INIPath));
                IniValue[2] = Convert.ToInt32(Read("BLUEGAMMA", nSliderValue.ToString(), INIPath));
            }
            catch (Exception ex)
            {
                Trace.WriteLine("public static int[] GetRGBValueFromINI(int nSliderValue) ex : " + ex.ToString());
            }

            return IniValue;
        }

        /// <summary>
        /// Converts the executing assembly's CodeBase URI to a local file path and returns its
        /// directory.
        /// </summary>
        public static string GetCurrentExecutingDirectory()
        {
            return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
        }

        /// <summary>
        /// The 255-character buffer holds at most 254 characters plus the terminator, so longer
        /// values come back truncated. A missing key yields an empty string, because the default is
        /// empty.
        /// </summary>
        public static string Read(string Key, string Section, string filepath)
        {
            StringBuilder Buffer = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", Buffer, 255, filepath);
            return Buffer.ToString();
        }
    }
}
