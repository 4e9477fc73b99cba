/*
 * Resets hardware settings and the primary display's gamma ramp to fixed values. Main first
 * rebuilds the gamma ramp through GDI, then calls five methods that each write one value through
 * ACPIHelper from WMIConn. The ACPI methods each create their own ACPIHelper, catch exceptions
 * inside their try blocks, log through Trace, and return RESULT_FAIL (-1) or a success value,
 * which Main discards. On the gamma path, a device context is created for the primary screen.
 * SetRed, SetGreen and SetBlue each read the current ramp, rewrite one channel and write it back,
 * and the context is then deleted.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics;
using WMIConn;
using System.Windows.Forms;
using System.IO.IsolatedStorage;

namespace UnInstallProc
{
    class Program
    {
        /// <summary>
        /// Shared failure code returned by the ACPI methods on error; raw ACPI reads are also
        /// compared against it before any bits are decoded.
        /// </summary>
        const int RESULT_FAIL = -1;       

        // Structure and API declarions:
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("gdi32.dll")]
        public static extern int GetDeviceGammaRamp(IntPtr hDC, ref RAMP lpRamp);

        [DllImport("gdi32.dll")]
        public static extern int SetDeviceGammaRamp(IntPtr hDC, ref RAMP lpRamp);

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteDC(IntPtr hdc);

        /// <summary>
        /// Three consecutive 256-entry ushort channels marshalled inline, matching the 3×256 WORD
        /// buffer that the GDI gamma ramp calls read and write; callers must allocate each array at
        /// 256 entries before passing the struct by ref.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct RAMP
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public ushort[] Red;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public ushort[] Green;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public ushort[] Blue;
        };

        /// <summary>
        /// The display reset runs first and the five ACPI writes follow in a fixed order; their
        /// return values are ignored, so a failed write does not change what runs next.
        /// </summary>
        static void Main(string[] args)
        {
            SetDisplayTemp_Default();
            
            Set_BacklitKeyboardModeClear();
            Set_InstantBootModeClear();
            Set_USBChargeModeClear();
            Set_BatteryLifeModeClear();
            Set_HotkeyLockModeClear();
        }

        /// <summary>
        /// Decodes the raw value read from 0x400: when bit 7 is set it returns bits 5–6 as 0..3,
        /// and otherwise it returns RESULT_FAIL. For example, a read of 0xE5 has bit 7 set, and
        /// (0xE5 &amp; 0x60) &gt;&gt; 5 gives 3.
        /// </summary>
        public int Get_BacklitKeyboardMode()
        {
            Trace.WriteLine("Get_BacklitKeyboardMode");
            ACPIHelper ACPIController = new ACPIHelper();
            int nResult = RESULT_FAIL;

            try
            {
                nResult = ACPIController.GetMethod(0x400);
                Trace.WriteLine(" Get_BacklitKeyboardMode()   data : " + nResult.ToString("x"));

                if (nResult != RESULT_FAIL)
                {
                    int nValid = (nResult & 0x80) >> 7; // bit7: Valid
                    if (nValid == 1)
                    {
                        int nBLKbModeOld = (nResult & 0x60) >> 5; // bit 5~6: Settings
                        nResult = nBLKbModeOld;
                        
                    }
                    else
                    {
                        nResult = RESULT_FAIL;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(" Get_BacklitKeyboardMode() ; ACPIController.GetMethod(0x400); Exception : " + e.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }

            Trace.WriteLine(" Get_BacklitKeyboardMode nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Reads 0x400, clears only bits 5–6 while keeping every other bit (including the valid bit
        /// 7), and writes the result back. On success it returns the raw value it read, not 0.
        /// </summary>
        public static int Set_BacklitKeyboardModeClear()
        {
            Trace.WriteLine("Set_BacklitKeyboardMode");
            ACPIHelper ACPIController = new ACPIHelper();
            int nResult = RESULT_FAIL;

            try
            {
                nResult = ACPIController.GetMethod(0x400);
                if (nResult != RESULT_FAIL)
                {
                    int nValid = (nResult & 0x80) >> 7; // bit7: Valid
                    if (nValid == 1)
                    {
                        // Example: a read of 0xE5 becomes 0xE5 & ~0x60 = 0x85.
                        uint nBLKbMode = (uint)(nResult & (~0x60)); // Clear
                        uint Temp = nBLKbMode;

                        Trace.WriteLine(" Set_BacklitKeyboardMode()   data : " + Temp.ToString("x"));
                        // The write is reached only when the read was not -1 and bit 7 was set;
                        // either other case returns RESULT_FAIL without writing.
                        if (!ACPIController.SetMethod2(0x400, (int)Temp, 0x02))
                        {
                            return RESULT_FAIL;
                        }
                    }
                    else
                    {
                        return RESULT_FAIL;
                    }
                }
                else
                {
                    return RESULT_FAIL;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(" Set_BacklitKeyboardMode() ; ACPIController.GetMethod(0x400); Exception : " + e.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }
            return nResult;
        }

        /// <summary>
        /// Writes 0 to 0x114. nResult stays -1 when SetMethod2 returns false, so a false result and
        /// an exception both yield RESULT_FAIL; success yields 0.
        /// </summary>
        public static int Set_InstantBootModeClear()
        {
            Trace.WriteLine("Set_InstantBootModeClear");

            ACPIHelper ACPIController = new ACPIHelper();
            int nResult = RESULT_FAIL;

            try
            {
                if (ACPIController.SetMethod2(0x114, 0x0, 0x02))
                {
                    nResult = 0x00;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(" Set_InstantBootModeClear() ; ACPIController.GetMethod(0x114); Exception : " + e.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }

            return nResult;
        }

        /// <summary>
        /// Same pattern for 0x10b: writes 0, returns 0 on success and RESULT_FAIL otherwise.
        /// </summary>
        public static int Set_USBChargeModeClear()
        {
            Trace.WriteLine("Set_USBChargeModeClear");

            ACPIHelper ACPIController = new ACPIHelper();
            int nResult = RESULT_FAIL;

            try
            {
                if (ACPIController.SetMethod2(0x10b, 0x0, 0x02))
                {
                    nResult = 0x00;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(" Set_USBChargeModeClear() ; ACPIController.SetMethod2(0x10b); Exception : " + e.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }

            return nResult;
        }

        /// <summary>
        /// Unlike the other clears, this writes 100 rather than 0 to 0x10c, and returns 100 on
        /// success.
        /// </summary>
        public static int Set_BatteryLifeModeClear()
        {
            Trace.WriteLine("Set_BatteryLifeModeClear");

            ACPIHelper ACPIController = new ACPIHelper();
            int nResult = RESULT_FAIL;
            
            try
            {
                if (ACPIController.SetMethod2(0x10c, 100, 0x02)) //Battery Life Mode 
                {
                    nResult = 100;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(" Set_BatteryLifeModeClear() ; ACPIController.SetMethod2(0x10c); Exception : " + e.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }

            return nResult;
        }

        /// <summary>
        /// Writes 0 to 0x407 and returns 0 on success or RESULT_FAIL otherwise.
        /// </summary>
        public static int Set_HotkeyLockModeClear()
        {
            Trace.WriteLine("Set_HotkeyLockModeClear");

            ACPIHelper ACPIController = new ACPIHelper();
            int nResult = RESULT_FAIL;

            try
            {
                if (ACPIController.SetMethod2(0x407, 0, 0x02))
                {
                    nResult = 0;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(" Set_HotkeyLockModeClear() ; ACPIController.SetMethod2(0x10c); Exception : " + e.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }

            return nResult;
        }

        /// <summary>
        /// Makes the same call as Set_HotkeyLockModeClear, writing 0 to 0x407 and returning 0 on
        /// success.
        /// </summary>
        public static int Set_DisplayTempModeClear()
        {
            Trace.WriteLine("Set_DisplayTempModeClear");

            ACPIHelper ACPIController = new ACPIHelper();
            int nResult = RESULT_FAIL;

            try
            {
                if (ACPIController.SetMethod2(0x407, 0, 0x02))
                {
                    nResult = 0;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(" Set_HotkeyLockModeClear() ; ACPIController.SetMethod2(0x10c); Exception : " + e.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }

            return nResult;
        }
        
        /// <summary>
        /// Static device-context handle filled only by InitializeGraphics; SetDisplayTemp_Default
        /// creates and deletes its own local handle instead.
        /// </summary>
        private static IntPtr hDC = IntPtr.Zero;
        // Obtain device display
        private static void InitializeGraphics()
        {
            // Only a screen that is both primary and has DISPLAY1 in its device name gets a
            // context; otherwise hDC keeps whatever value it already had.
            Screen[] screens = Screen.AllScreens;

            foreach (Screen screen in screens)
            {
                if (screen.Primary)
                    if (screen.DeviceName.Contains(@"DISPLAY1"))
                    {
                        hDC = CreateDC(null, screen.DeviceName, null, IntPtr.Zero);
                    }
            }
        }

        /// <summary>
        /// Creates a device context for the primary screen and sets all three gamma channels to
        /// level 128. Any exception is logged rather than rethrown.
        /// </summary>
        private static void SetDisplayTemp_Default()
        {
            Trace.WriteLine("SetDisplayTemp_Default");
            IntPtr hDCArr = IntPtr.Zero;
            Screen[] screens = Screen.AllScreens;
            try
            {
                // If CreateDC fails, the handle stays zero and the guard below skips all gamma
                // calls.
                foreach (Screen screen in screens)
                {
                    if (screen.Primary)
                        hDCArr = CreateDC(null, screen.DeviceName, null, IntPtr.Zero);
                }
                int blue = 0;
                int green = 0;
                int red = 0;
                
                {
                    // With 128 for each channel, the Set methods write entry i as i × 256, so
                    // entry 255 becomes 65280 and the 65535 clamp is never hit.
                    red = 128;
                    {
                        green = 128;
                        {
                            blue = 128;
                            {                                
                                RAMP ramp = new RAMP();
                                ramp.Red = new ushort[256];
                                ramp.Green = new ushort[256];
                                ramp.Blue = new ushort[256];
                                if (hDCArr != IntPtr.Zero)
                                {
                                    GetDeviceGammaRamp(hDCArr, ref ramp);
                                    // Each Set call re-reads the device ramp before writing, so
                                    // red's change survives the later green and blue writes.
                                    SetRed(hDCArr, red);
                                    SetGreen(hDCArr, green);
                                    SetBlue(hDCArr, blue);
                                }                                
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("SetDisplayTemp_Default ex : " + e.ToString());
            }
            finally
            {
                // Runs even after an exception, so the context made by CreateDC is always released
                // once created.
                if (hDCArr != IntPtr.Zero)
                    DeleteDC(hDCArr);
            }
        }

        /// <summary>
        /// Accepts levels 1..256 and returns without touching the ramp otherwise (the parameter is
        /// named blue but drives the red channel). Entry 0 keeps the device's value. Each entry i
        /// from 1 to 255 becomes i × (level + 128), capped at 65535. At level 256 the factor is
        /// 384, so entries from i = 171 upward clamp, since 171 × 384 = 65664.
        /// </summary>
        public static void SetRed(IntPtr hDC, int blue)
        {
            if (blue > 256 || blue < 1) return;
            RAMP ramp = new RAMP();
            ramp.Red = new ushort[256];
            ramp.Green = new ushort[256];
            ramp.Blue = new ushort[256];
            GetDeviceGammaRamp(hDC, ref ramp);
            for (int i = 1; i < 256; i++)
            {
                int iArrayValue = i * (blue + 128);
                if (iArrayValue > 65535)
                    iArrayValue = 65535;
                ramp.Red[i] = (ushort)iArrayValue;
            }
            SetDeviceGammaRamp(hDC, ref ramp);
        }
        /// <summary>
        /// Same rule as SetRed, applied to the green channel; the red and blue entries are written
        /// back exactly as they were read.
        /// </summary>
        public static void SetGreen(IntPtr hDC, int blue)
        {
            if (blue > 256 || blue < 1) return;
            RAMP ramp = new RAMP();
            ramp.Red = new ushort[256];
            ramp.Green = new ushort[256];
            ramp.Blue = new ushort[256];
            GetDeviceGammaRamp(hDC, ref ramp);
            for (int i = 1; i < 256; i++)
            {
                int iArrayValue = i * (blue + 128);
                if (iArrayValue > 65535)
                    iArrayValue = 65535;
                ramp.Green[i] = (ushort)iArrayValue;
            }
            SetDeviceGammaRamp(hDC, ref ramp);
        }
        /// <summary>
        /// Same rule as SetRed, applied to the blue channel; because it reads first, the red and
        /// green values set earlier are preserved.
        /// </summary>
        public static void SetBlue(IntPtr hDC, int blue)
        {
            if (blue > 256 || blue < 1) return;
            RAMP ramp = new RAMP();
            ramp.Red = new ushort[256];
            ramp.Green = new ushort[256];
            ramp.Blue = new ushort[256];
            GetDeviceGammaRamp(hDC, ref ramp);
            for (int i = 1; i < 256; i++)
            {
                int iArrayValue = i * (blue + 128);
                if (iArrayValue > 65535)
                    iArrayValue = 65535;
                ramp.Blue[i] = (ushort)iArrayValue;
            }
            SetDeviceGammaRamp(hDC, ref ramp);
        }
    }
}
