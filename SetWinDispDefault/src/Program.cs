/*
 * Sets the primary display's gamma ramp through GDI. Main finds the primary screen and opens a
 * device context for it by device name. It then calls the red, green and blue setters with 128 and
 * releases the context. Each setter reads the current ramp and rewrites entries 1 to 255 of one
 * channel as i*(value+128), capped at 65535. It then writes the whole ramp back, so the other
 * channels and entry 0 keep the values just read.
 */
using System;
using System.Runtime.InteropServices;

namespace SetWinDispDefault
{
    class Program
    {
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);
        [DllImport("gdi32.dll")]
        public static extern int GetDeviceGammaRamp(IntPtr hDC, ref RAMP lpRamp);
        [DllImport("gdi32.dll")]
        public static extern int SetDeviceGammaRamp(IntPtr hDC, ref RAMP lpRamp);
        [DllImport("gdi32.dll")]
        private static extern bool DeleteDC(IntPtr hdc);
        static void Main(string[] args)
        {
            IntPtr hDC = IntPtr.Zero;

            var scrs = System.Windows.Forms.Screen.AllScreens;
            RAMP ramp = new RAMP();


            foreach (System.Windows.Forms.Screen src in scrs)
            {
                // Non-primary screens are skipped before any work or trace, so they produce no
                // output at all.
                if (src.Primary == false)
                    continue;


                // A null driver with the screen's device name gives a context for that one
                // display; a zero handle means creation failed and the ramp is not touched.
                hDC = CreateDC(null, src.DeviceName, null, IntPtr.Zero);

                if (hDC != IntPtr.Zero)
                {
                    GetDeviceGammaRamp(hDC, ref ramp);
                    System.Diagnostics.Trace.WriteLine("SetDisplayCancel : HDC :" + hDC.ToString());
                    // With 128 each channel becomes i*256, e.g. entry 255 = 65280, a straight line
                    // that stays under the cap. The three calls each do their own
                    // read-modify-write, so the order does not change the result.
                    SetRed(hDC, 128);
                    SetGreen(hDC, 128);
                    SetBlue(hDC, 128);
                    // The context is released only after all three writes, since every setter
                    // needs it open.
                    DeleteDC(hDC);

                }
                System.Diagnostics.Trace.WriteLine("DISPLAY Name : " + src.DeviceName.ToString());
            }

        }
        /// <summary>
        /// Same formula as the single-channel setters but writes all three channels in one read and
        /// write; the 1 to 256 guard tests blue alone.
        /// </summary>
        private static void SetRGB(IntPtr hDC, int red, int green, int blue)
        {

            if (blue <= 256 && blue >= 1)
            {
                RAMP ramp = new RAMP();
                // Each array must hold 256 entries to match the SizeConst marshalling of RAMP.
                ramp.Red = new ushort[256];
                ramp.Green = new ushort[256];
                ramp.Blue = new ushort[256];

                GetDeviceGammaRamp(hDC, ref ramp);
                // Starting at 1 leaves entry 0 as read from the device.
                for (int i = 1; i < 256; i++)
                {
                    int col_red = i * (red + 128);
                    int col_green = i * (green + 128);
                    int col_blue = i * (blue + 128);
                    // Values above 127 can overflow 16 bits: with 256, i*384 passes 65535 from i =
                    // 171 (65664), so later entries are clamped.
                    if (col_red > 65535)
                        col_red = 65535;
                    if (col_green > 65535)
                        col_green = 65535;
                    if (col_blue > 65535)
                        col_blue = 65535;
                    ramp.Red[i] = (ushort)col_red;
                    ramp.Green[i] = (ushort)col_green;
                    ramp.Blue[i] = (ushort)col_blue;
                }
                SetDeviceGammaRamp(hDC, ref ramp);
            }
        }

        public static  void SetRed(IntPtr hDC, int blue)
        {

            // Values outside 1 to 256 make the call do nothing.
            if (blue <= 256 && blue >= 1)
            {
                RAMP ramp = new RAMP();
                ramp.Red = new ushort[256];
                ramp.Green = new ushort[256];
                ramp.Blue = new ushort[256];

                GetDeviceGammaRamp(hDC, ref ramp);
                for (int i = 1; i < 256; i++)
                {
                    int col_red = i * (blue + 128);

                    if (col_red > 65535)
                        col_red = 65535;

                    ramp.Red[i] = (ushort)col_red;

                }
                // The whole struct is written back, so green and blue keep the values read above.
                SetDeviceGammaRamp(hDC, ref ramp);
            }
        }
        public static void SetGreen(IntPtr hDC, int blue)
        {

            if (blue <= 256 && blue >= 1)
            {
                RAMP ramp = new RAMP();
                ramp.Red = new ushort[256];
                ramp.Green = new ushort[256];
                ramp.Blue = new ushort[256];

                GetDeviceGammaRamp(hDC, ref ramp);
                for (int i = 1; i < 256; i++)
                {
                    int col_blue = i * (blue + 128);
                 
                    if (col_blue > 65535)
                        col_blue = 65535;
       
                    ramp.Green[i] = (ushort)col_blue;
                }
                SetDeviceGammaRamp(hDC, ref ramp);
            }
        }
        public static void SetBlue(IntPtr hDC, int blue)
        {

            if (blue <= 256 && blue >= 1)
            {
                RAMP ramp = new RAMP();
                ramp.Red = new ushort[256];
                ramp.Green = new ushort[256];
                ramp.Blue = new ushort[256];

                GetDeviceGammaRamp(hDC, ref ramp);
                for (int i = 1; i < 256; i++)
                {
                    int col_blue = i * (blue + 128);

                    if (col_blue > 65535)
                        col_blue = 65535;

                    ramp.Blue[i] = (ushort)col_blue;
                }
                SetDeviceGammaRamp(hDC, ref ramp);
            }
        }

        /// <summary>
        /// Three 256-entry 16-bit tables marshalled inline in red, green, blue order, the layout
        /// the GDI gamma ramp calls read and write.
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
        private static IntPtr hDC = IntPtr.Zero;
    }

}
