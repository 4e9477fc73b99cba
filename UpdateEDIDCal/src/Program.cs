/*
 * Derives per-channel RGB offsets from the panel white point in the monitor's EDID and writes them
 * to a calibration INI file when they differ from the stored ones. Main runs only when that INI
 * file exists and Windows setup reports a completed image, and it initializes DisplayControl
 * before comparing values. GetCalculatedValues reads the first WMI desktop monitor's EDID from the
 * registry Enum key and converts its white point x,y to XYZ, then to gamma-encoded sRGB on a 0–255
 * scale. Channels above 255 become negative offsets, and fixed tables then fill red and green
 * offsets for a narrow band of white points. Main swallows any exception, so a failure while
 * reading or calculating leaves the INI file unchanged.
 */
using System;
using System.Globalization;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using System.Management;




namespace UpdateEDIDCal
{
    class Program
    {
        /// <summary>
        /// Red offsets for white points with x from 0.320 to 0.326 and y from 0.343 to 0.355,
        /// indexed [y*1000-343, x*1000-320], giving 13 rows of 7 columns. AdditionalCal uses it
        /// only when the computed red offset is already 0.
        /// </summary>
        static int[,] AddR = {
            { -4 ,   0   , 0  , 0  , 0  , 0  , 0 },
            { -4 ,   0   , 0  , 0  , 0  , 0  , 0 },
            { -3 ,  -6   , 0  , 0  , 0  , 0  , 0 },
            { -3 ,  -6   , 0  , 0  , 0  , 0  , 0 },
            { -3 ,  -5   , -7 , 0  , 0  , 0  , 0 },
            { -1 ,  -3   , -6 , -8 , 0  , 0  , 0 },
            { -1 ,  -3   , -6 , -8 , 0  , 0  , 0 },
            { -1 ,  -3   , -5 , -7 , -9 , 0  , 0 },
            { -1 ,  -3   , -5 , -7 , -9 , 0  , 0 },
            { -1 ,  -3   , -5 , -7 , -9 , -10, 0 },
            { -1 ,  -3   , -5 , -7 , -9 , -10, 0 },
            { -1 ,  -3   , -5 , -7 , -9 , -10, 0 },
            { -1,   -3   , -5 , -7 , -9 , -10, 0 }
        };

        /// <summary>
        /// Green offsets for x from 0.326 to 0.336 and y from 0.344 to 0.352, indexed [y*1000-344,
        /// x*1000-326], giving 9 rows of 11 columns. A zero cell leaves green at 0.
        /// </summary>
        static int[,] AddG = {
            { -7,   -7   , -7   , -6  , -6   , 0 , 0  ,  0  , 0 , 0  , 0 },
            { -7,   -7   , -7   , -7  , -6   , -6, 0  ,  0  , 0 , 0  , 0 },
            {  0 ,  -8   , -8   , -8  , -7   , -7, 0  ,  0  , 0 , 0  , 0 },
            {  0 ,   0   , -9   , -9  , -9   , -8, -8 ,  0  , 0 , 0  , 0 },
            {  0 ,   0   , 0    , -9  , -9   , -9, -8 ,  -8 , -8, 0  , 0 },
            {  0 ,   0   ,  0   , 0   , -10  , -10, -10, -9 , -9, -9 , 0 },
            {  0 ,   0   ,  0   , 0   , -10  , -10, -10, -10, -9, -9 , 0 },
            {  0 ,   0   ,  0   , 0   , 0    , -11, -11, -10, -10, -9 , 0 },
            {  0 ,   0   ,  0   , 0   , 0    , 0   , -11 , -11, -10, -9 , -9 }
        };

        static void Main(string[] args)
        {
            // Calibration is updated only when the INI file already exists and the Setup\State
            // ImageState reports completion.
            if ( File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center\\CalValue.ini") && IsImageComplete())
            {
                try
                {
                    DisplayControl oInst = new DisplayControl();
                    if (oInst.IsIntelAvailable())
                    {
                        oInst.InitDisplay();
                        int[] aOffValues = new int[3];
                        int[] aCalculatedValues = new int[3];

                        aOffValues = INIManager.GetOffRGBValuesFromINI();
                        aCalculatedValues = GetCalculatedValues();
                        // The INI is touched only when at least one channel differs, so an
                        // unchanged white point causes no write.
                        if (aOffValues[0] != aCalculatedValues[0] || aOffValues[1] != aCalculatedValues[1] || aOffValues[2] != aCalculatedValues[2])
                        {
                            // When calibration is enabled and the stored offsets are all zero, the
                            // file is deleted instead of being overwritten with the new values.
                            if (INIManager.GetCalEnableFromINI() && aOffValues[0] == 0 && aOffValues[1] == 0 && aOffValues[2] == 0)
                            {
                                INIManager.DelCalValINIFile();
                            }
                            else
                            {
                                INIManager.SetRGBValuesToINIWithout(aCalculatedValues);
                            }
                           
                        }
                        
                    }
                }
                catch (Exception)
                {
                }
            }
        }



        static int[] GetCalculatedValues()
        {
            int[] aRGB = new int[3];
            float fX = 0.0f;
            float fY = 0.0f;
            using (var hklm = Registry.LocalMachine)
            using (var rkEnum = hklm.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum", RegistryKeyPermissionCheck.ReadSubTree))
            {
                string strInfPath = "";
                if (rkEnum != null)
                {
                    // Only the first monitor returned by WMI is considered, and its PNP device ID
                    // doubles as the relative key path under Enum. IDs lacking the tested vendor
                    // substring leave strInfPath empty, so fX and fY stay 0.
                    string tempStr = GetMonitorPNPDeviceID();
                    tempStr = tempStr.ToUpper();
                    if (tempStr.Contains("LGD"))
                    {
                        strInfPath = tempStr;
                    }
                }
                if (strInfPath.Length > 0)
                {
                    using (var rkEDID = rkEnum.OpenSubKey(strInfPath + "\\Device Parameters", RegistryKeyPermissionCheck.ReadSubTree))
                    {
                        Trace.WriteLine(strInfPath + "\\Device Parameters");
                        if (rkEDID != null)
                        {
                            Trace.WriteLine("if (rkEDID != null)");
                            byte[] edid_data = (byte[])rkEDID.GetValue("EDID", RegistryValueKind.Binary);
                            // The high byte is scaled by 0.004 with a 0.008 correction, plus two
                            // low bits from byte 26 at 0.001 each. For example, byte 33 = 80 with
                            // (byte 26 & 0x0c) >> 2 = 2 gives 0.32 - 0.008 + 0.002 = 0.314.
                            fX = (float)(edid_data[33] * 0.004 - 0.008) + (float)(((edid_data[26] & 0x0c) >> 2) * 0.001);
                            fY = (float)(edid_data[34] * 0.004 - 0.008) + (float)((edid_data[26] & 0x03) * 0.001);
                        }
                    }
                }
            }
            Trace.WriteLine("measured xy : " + fX.ToString() + "||" + fY.ToString());
            // A white point outside this window gives all-zero offsets. This includes the 0,0 left
            // behind when no EDID was read.
            if (!(fX >= 0.288 && fX <= 0.338 && fY >= 0.304 && fY <= 0.354))
            {
                aRGB[0] = aRGB[1] = aRGB[2] = 0;
                return aRGB;
            }

            // Points with x in [0.308, 0.318) and y in [0.324, 0.334) count as already on target
            // and also get all-zero offsets.
            if (fX >= 0.308 && fX < 0.318 && fY >= 0.3240 && fY < 0.3340)
            {
                aRGB[0] = aRGB[1] = aRGB[2] = 0;
                return aRGB;
            }


            double x = fX;
            double y = fY;
            double r_reverse = 0, g_reverse = 0, b_reverse = 0;
            double r = 0, g = 0, b = 0;
            double x11 = 0, y11 = 0, z11 = 0;

            // Converts chromaticity x,y to XYZ with luminance Y fixed at 1, so X = x/y and Z =
            // (1-x-y)/y.
            x11 = (1.0 / y) * x;
            y11 = 1.0;
            z11 = (1.0 / y) * (1.0 - x - y);

            // Each reverse value is the headroom below 255 and goes negative when that channel
            // overshoots. For x=0.300, y=0.340, r, g and b round to 230, 262 and 251, giving
            // reverse values 25, -7 and 4.
            r = Math.Round(Get_MainCal(Get_2Cal_R(x11, y11, z11)));
            r_reverse = 255.0 - r;

            g = Math.Round(Get_MainCal(Get_2Cal_G(x11, y11, z11)));
            g_reverse = 255.0 - g;

            b = Math.Round(Get_MainCal(Get_2Cal_B(x11, y11, z11)));
            b_reverse = 255.0 - b;

            // The channel being computed is passed first and the other two follow. In the example
            // only green is non-positive: Get(-7, 25, 4) = -7 - 12.5 - 2 = -21.5, which Math.Round
            // takes to -22 (ties to even). The result is {0, -22, 0}.
            aRGB[0] = (int)(Math.Round(Get(r_reverse , g_reverse, b_reverse)));
            aRGB[1] = (int)(Math.Round(Get(g_reverse, r_reverse, b_reverse)));
            aRGB[2] = (int)(Math.Round(Get(b_reverse, r_reverse, g_reverse))); 

            // Runs after the formula so its table values can replace a red or green offset that
            // came out 0.
            aRGB = AdditionalCal(fX, fY, aRGB);

            Trace.WriteLine("aCalculatedRGB returned : " + aRGB[0].ToString() + "||" + aRGB[1].ToString() + "||" + aRGB[2].ToString() + "||");
            return aRGB;
            
        }

        /// <summary>
        /// Yields a non-positive offset only for an overshooting channel. It subtracts half of each
        /// other channel's positive headroom, so a channel with headroom (X &gt; 0) gets 0.
        /// </summary>
        public static double Get(double X, double Y, double Z)
        {
            double result = 0.0;

            if (X <= 0)
            {
                double a, b;
                if (Y > 0)
                {
                    a = Y / 2;
                }
                else
                {
                    a = 0;
                }
                if (Z > 0)
                {
                    b = Z / 2;
                }
                else
                {
                    b = 0;
                }
                result = X - a - b;
            }
            else
                result = 0.0;
            return result;
        } 

        /// <summary>
        /// Applies the sRGB gamma curve and scales by 255. There is no clamping, so linear values
        /// above 1 produce results above 255, which the reverse step needs.
        /// </summary>
        public static double Get_MainCal(double X)
        {
            double result;
            if (X <= 0.0031308)
            {
                result = X * 255.0 * 12.92;
            }
            else
                result = (1.055 * Math.Pow(X, 1.0 / 2.4) - 0.055) * 255.0;
            return result;
        } 

        /// <summary>
        /// The three Get_2Cal methods are the rows of the standard XYZ-to-linear-sRGB matrix.
        /// </summary>
        public static double Get_2Cal_R(double X, double Y, double Z)
        {
            return 3.2406 * X - 1.5372 * Y - 0.4986 * Z;
        }

        public static double Get_2Cal_G(double X, double Y, double Z)
        {
            return -0.9689 * X + 1.8758 * Y + 0.0415 * Z;
        }

        public static double Get_2Cal_B(double X, double Y, double Z)
        {
            return 0.0557 * X - 0.2040 * Y + 1.0570 * Z;
        }

        static int[] AdditionalCal(float nX, float nY, int[] inRGB)
        {
            try
            {
                // aRet is the same array as inRGB, so table values are written into the caller's
                // array in place.
                int[] aRet = inRGB;

                // Convert.ToInt32 rounds to the nearest integer. For example, fX=0.322 and
                // fY=0.350 become 322 and 350, which select AddR[7, 2] = -5 when red is 0.
                int nIncX = Convert.ToInt32(nX * 1000);
                int nIncY = Convert.ToInt32(nY * 1000);
                if (nIncX >= 320 && nIncY >= 343 && inRGB[0] == 0 && nIncX <= 326 && nIncY <= 355)
                {
                    // The range checks above keep both indices inside the table bounds.
                    aRet[0] = AddR[(nIncY - 343), (nIncX - 320)];
                }
                if (nIncX >= 326 && nIncY >= 344 && inRGB[1] == 0 && nIncX <= 336 && nIncY <= 352)
                {
                    aRet[1] = AddG[(nIncY - 344), (nIncX - 326)];
                }

                return aRet;
            }
            catch (Exception)
            {
                return inRGB;
            }
            
        }

        /// <summary>
        /// Returns the PNPDeviceID of the first Win32_DesktopMonitor instance. It returns null when
        /// the query finds none or raises a ManagementException.
        /// </summary>
        public static string GetMonitorPNPDeviceID()
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_DesktopMonitor"))
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementBaseObject entity in results)
                    {
                        return (string)entity["PNPDeviceID"];
                    }

                    return null;
                }
            }
            catch (ManagementException)
            {
                return null;
            }
        }

                
        /// <summary>
        /// Any culture containing ko-KR counts as true. Under en-US the result is true unless the
        /// model name contains one of the listed suffixes. Every other culture gives false.
        /// </summary>
        static private bool IsKoreanModel()
        {
            string ModelName = GetModelName();
            if (CultureInfo.CurrentCulture.ToString().Contains("ko-KR"))
            {
                Trace.WriteLine("IsKModel true");
                return true;
            }

            
            else if (CultureInfo.CurrentCulture.ToString().Contains("en-US"))
            {
                if (ModelName.Contains("-A") || ModelName.Contains("15Z960-T") || ModelName.Contains("-U") || ModelName.Contains("-N") || ModelName.Contains("-R"))
                {
                    return false;
                }

                Trace.WriteLine("IsKModel true");
                return true;
            }

            return false;
        }
        

        /// <summary>
        /// Returns the Model property of the first Win32_ComputerSystem object that has it as a
        /// local property, otherwise null. The searcher and collection are disposed on every return
        /// path inside the try.
        /// </summary>
        public static string GetModelName()
        {
            ManagementObjectSearcher searcher1 = new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystem");
            ManagementObjectCollection collection = searcher1.Get();

            try
            {
                foreach (ManagementObject managementObject in collection)
                {
                    PropertyDataCollection.PropertyDataEnumerator enumerator = managementObject.Properties.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        PropertyData current = enumerator.Current;
                        if (current.IsLocal)
                        {
                            if (current.Name.ToString() == "Model")
                            {
                                string strModelName = managementObject[current.Name.ToString()].ToString();
                                searcher1.Dispose();
                                collection.Dispose();

                                return strModelName;
                            }
                        }
                    }
                }

                searcher1.Dispose();
                collection.Dispose();

                return null;
            }
            catch
            {
                searcher1.Dispose();
                collection.Dispose();

                return null;
            }
        }

        /// <summary>
        /// Returns true only if the Setup\State key exists and its ImageState string contains
        /// IMAGE_STATE_COMPLETE.
        /// </summary>
        static private bool IsImageComplete()
        {
            var rkMain = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Setup\State", RegistryKeyPermissionCheck.ReadSubTree);
            try
            {
                // A missing ImageState value casts to null and makes Contains throw. The catch
                // turns that into false, and finally closes the key either way.
                if ((rkMain != null) && ((string)rkMain.GetValue("ImageState")).Contains("IMAGE_STATE_COMPLETE"))
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (rkMain != null)
                {
                    rkMain.Close();
                }
            }

            return false;
        }
    }
}
