/*
 * Reads red, green and blue gamma levels from the ALLMODEL section of a fixed INI file under the
 * common application data folder and applies them to the primary display's gamma ramp. Main calls
 * SetDisplayTemp, which quits if the file is missing, points Path at it and gets a device context
 * through InitializeGraphics. The static hDC is shared state: the channel setters need it set, and
 * SetDisplayTemp releases and zeroes it after them. Each setter reads the current ramp and writes
 * it back with one channel replaced, so later calls keep earlier channels' changes.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace SetDispGamma
{
    static class Program
    {
        /// <summary>
        /// Device context of the matched display; zero means none was found, and every gamma call
        /// is skipped.
        /// </summary>
        private static IntPtr hDC = IntPtr.Zero;

        /// <summary>
        /// INI path used by Read and Write; stays null until IniFile finds the file.
        /// </summary>
        private static String Path;

        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("gdi32.dll")]
        public static extern int GetDeviceGammaRamp(IntPtr hDC, ref RAMP lpRamp);

        [DllImport("gdi32.dll")]
        public static extern int SetDeviceGammaRamp(IntPtr hDC, ref RAMP lpRamp);

        /// <summary>
        /// Three 256-entry channel tables, marshalled inline in the red, green, blue order gdi32
        /// expects; each array must be allocated with 256 elements before a call.
        /// </summary>
        public struct RAMP
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public UInt16[] Red;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public UInt16[] Green;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public UInt16[] Blue;
        }

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteDC(IntPtr hdc);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern long WritePrivateProfileString(string Section, string Key, string Value, string FilePath);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        [STAThread]
        static void Main()
        {
            SetDisplayTemp();
        }

        /// <summary>
        /// Only a screen that is primary and whose device name contains DISPLAY1 gets a context; if
        /// none matches, hDC stays zero.
        /// </summary>
        static void InitializeGraphics()
        {
            System.Windows.Forms.Screen[] screens = System.Windows.Forms.Screen.AllScreens;

            foreach (System.Windows.Forms.Screen screen in screens)
            {
                if (screen.Primary && screen.DeviceName.Contains("DISPLAY1"))
                {
                     // If several screens matched, the last one's device context would win;
                     // earlier ones are released first.
                     if (hDC != IntPtr.Zero)
                     {
                         DeleteDC(hDC);
                     }
                     hDC = CreateDC(null, screen.DeviceName, null, IntPtr.Zero);
                }
            }
        }

        private static void SetDisplayTemp()
        {
            if (!File.Exists(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\DispGamma.ini"))
            {
                return;
            }

            IniFile();
            int red = 128;
            int green = 128;
            int blue = 128;
            int value;
            
            // A missing key reads as an empty string, fails parsing and keeps the default of 128.
            if (int.TryParse(Read("REDGAMMA", "ALLMODEL"), out value)) red = value;
            if (int.TryParse(Read("GREENGAMMA", "ALLMODEL"), out value)) green = value;
            if (int.TryParse(Read("BLUEGAMMA", "ALLMODEL"), out value)) blue = value;
            Trace.WriteLine("R:" + red + " G:" + green + " B:" + blue);

            RAMP Ramp = new RAMP();

            Ramp.Red = new ushort[256];

            Ramp.Green = new ushort[256];
            Ramp.Blue = new ushort[256];
            
            InitializeGraphics();

            // Without a device context no gamma change is applied.
            if (hDC != System.IntPtr.Zero)
            {
                GetDeviceGammaRamp(hDC, ref Ramp);

                // Each setter rereads the ramp from the device, so green's update keeps the new
                // red and blue's keeps both.
                SetRed(red);
                SetGreen(green);
                SetBlue(blue);

                DeleteDC(hDC);
                hDC = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Accepts levels 1 through 256; outside that, the red channel is left unchanged. Entry i
        /// becomes i times (level + 128), capped at 65535: level 128 gives a step of 256, so entry
        /// 255 is 65280; level 256 gives a step of 384, so entries from 171 up are capped.
        /// </summary>
        public static void SetRed(int blue)
        {
            if (blue <= 256 && blue >= 1)
            {
                Program.RAMP NewRamp = new RAMP();

                NewRamp.Red = new UInt16[256];
                NewRamp.Green = new UInt16[256];
                NewRamp.Blue = new UInt16[256];

                GetDeviceGammaRamp(hDC, ref NewRamp);

                // Starts at 1, so entry 0 keeps the value read from the device.
                for (int i = 1; i < 256; i++)
                {

                    int iArrayValue = i * (blue + 128);

                    if (iArrayValue > 65535)
                    {
                        iArrayValue = 65535;
                    }

                    NewRamp.Red[i] = (UInt16)iArrayValue;
                }

                SetDeviceGammaRamp(hDC, ref NewRamp);
            }
        }

        /// <summary>
        /// Same range and formula as SetRed, applied to the green channel only.
        /// </summary>
        public static void SetGreen(int blue)
        {
            if (blue <= 256 && blue >= 1)
            {
                Program.RAMP NewRamp = new RAMP();

                NewRamp.Red = new UInt16[256];
                NewRamp.Green = new UInt16[256];
                NewRamp.Blue = new UInt16[256];

                GetDeviceGammaRamp(hDC, ref NewRamp);

                for (int i = 1; i < 256; i++)
                {

                    int iArrayValue = i * (blue + 128);

                    if (iArrayValue > 65535)
                    {
                        iArrayValue = 65535;
                    }

                    NewRamp.Green[i] = (UInt16)iArrayValue;

                }

                SetDeviceGammaRamp(hDC, ref NewRamp);
            }
        }

        /// <summary>
        /// Same range and formula as SetRed, applied to the blue channel only.
        /// </summary>
        public static void SetBlue(int blue)
        {
            if (blue <= 256 && blue >= 1)
            {
                Program.RAMP NewRamp = new RAMP();

                NewRamp.Red = new UInt16[256];
                NewRamp.Green = new UInt16[256];
                NewRamp.Blue = new UInt16[256];

                GetDeviceGammaRamp(hDC, ref NewRamp);

                for (int i = 1; i < 256; i++)
                {

                    int iArrayValue = i * (blue + 128);

                    if (iArrayValue > 65535)
                    {
                        iArrayValue = 65535;
                    }

                    NewRamp.Blue[i] = (UInt16)iArrayValue;

                }

                SetDeviceGammaRamp(hDC, ref NewRamp);
            }
        }

        public static void IniFile()
        {
            if (File.Exists(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\DispGamma.ini"))
            {
                Path = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\DispGamma.ini";
            }
        }

        /// <summary>
        /// Returns at most 254 characters; a missing key or section yields the empty default.
        /// </summary>
        public static string Read(String Key, String Section)
        {
            var RetVal = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", RetVal, 255, Path);
            return RetVal.ToString();
        }

        /// <summary>
        /// A null Value deletes the key and a null Key deletes the whole section, which DeleteKey
        /// and DeleteSection rely on.
        /// </summary>
        public static void Write(String Key, String Value, String Section = null)
        {
            WritePrivateProfileString(Section, Key, Value, Path);
        }

        public static void DeleteKey(String Key, String Section = null)
        {
            Write(Key, null, Section);
        }

        public static void DeleteSection(String Section = null)
        {
            Write(null, null, Section);
        }

        /// <summary>
        /// A key that is present with an empty value also counts as absent.
        /// </summary>
        public static Boolean KeyExists(String Key, String Section = null)
        {
            return Read(Key, Section).Length > 0;
        }
    }
}
