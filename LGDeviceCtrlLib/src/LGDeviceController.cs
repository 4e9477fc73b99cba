/*
 * Wraps the machine's device settings in paired Get_/Set_ integer methods, each returning -1 on
 * failure and a small code on success. Most settings live in firmware functions reached through
 * one shared ACPIHelper. Getters read a packed integer and extract bits; setters read the same
 * integer, clear only their own bits and write it back, so the read must come before the write.
 * SmartOn, USB charge mode and battery life first try the GetMethod2/SetMethod2 path: when it
 * answers, SetNoOwership writes a marker file, and only a -1 answer falls back to a byte-buffer
 * call through Use_MfgFwiMethod. On that fallback, USB charge mode and battery life also keep a
 * .dat cache file in a shared folder under CommonApplicationData, and a valid cached value
 * overrides the firmware on read; other settings come from per-user registry values, WMI classes,
 * a helper executable or an external library.
 */
using System;
using System.IO;
using System.Management;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Diagnostics;
using WMIConn;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Runtime.InteropServices;
using DTWlanLib;


namespace LGDeviceCtrlLib
{
    /// <summary>
    /// Apart from the ACPIHelper created in the constructor, instances hold no per-call state.
    /// Every method queries the firmware, registry, WMI or files afresh, so two calls can return
    /// different values if something else changed the setting in between.
    /// </summary>
    public class LGDeviceController
    {
        /// <summary>
        /// The numeric values match the ChassisTypes codes that Win32_SystemEnclosure reports.
        /// IsDesktop and IsAllInOne compare raw ushort codes (3 and 0x0D, Desktop and AllInOne
        /// here) rather than this enum, and accept only codes from 1 to 0x18, the span listed here.
        /// </summary>
        public enum ChassisTypes
        {
            Other = 0x01,
            Unknown = 0x02,
            Desktop = 0x03,
            LowProfileDesktop = 0x04,
            PizzaBox = 0x05,
            MiniTower = 0x06,
            Tower = 0x07,
            Portable = 0x08,
            Laptop = 0x09,
            Notebook = 0x0A,
            Handheld = 0x0B,
            DockingStation = 0x0C,
            AllInOne = 0x0D,
            SubNotebook = 0x0E,
            SpaceSaving = 0x0F,
            LunchBox = 0x10,
            MainSystemChassis = 0x11,
            ExpansionChassis = 0x12,
            SubChassis = 0x13,
            BusExpansionChassis = 0x14,
            PeripheralChassis = 0x15,
            StorageChassis = 0x16,
            RackMountChassis = 0x17,
            SealedCasePC = 0x18            
        };

        /// <summary>
        /// Failure sentinel returned by every int method in this class. The *2 readers and writers
        /// also return it to mean that their path did not work, and that is what makes the public
        /// wrappers fall back to the byte-buffer firmware call.
        /// </summary>
        private const int RESULT_FAIL = -1;
        /// <summary>
        /// Single firmware access object shared by all methods. The code treats -1 from
        /// GetMethod/GetMethod2 as a failed read and false from SetMethod/SetMethod2 as a failed
        /// write.
        /// </summary>
        private ACPIHelper ACPIController;
        public const int FwiPackageSmall = 1;
        public const int FwiPackageLarge = 2;

        System.Diagnostics.Process SetDTWirelessMode;
        private bool bIsPlatformMgr = false;
        /// <summary>
        /// Posted by Set_EcoMode to a settings dialog it has found: the OFF code for eco values 0
        /// and 1, and the ON code for value 2.
        /// </summary>
        public const int WM_READERMODE_OFF = 0x0469;
        public const int WM_READERMODE_ON = 0x0468;

        /// <summary>
        /// Used only by Set_EcoMode to find a standard dialog (class "#32770") by its title. A zero
        /// handle means no such window exists.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(String strClassName, String strWindowName);


        [DllImport("user32.dll")]
        public static extern int
        SendMessage(int hWnd,        // handle to destination window 
            uint Msg,                // message 
            int wParam,         // first message parameter 
            int lParam          // second message parameter 
        );

        /// <summary>
        /// Set_EcoMode uses this asynchronous post, so the dialog handles the message after the
        /// method has already moved on to the firmware write.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool PostMessage(int hWnd, uint Msg, int wParam, int lParam);

        /// <summary>
        /// constructor
        /// </summary>
        public LGDeviceController()
        {
            Trace.WriteLine("LGDeviceController");
            // Created once here and used by every device method, so it must exist before any Get_
            // or Set_ call.
            ACPIController = new WMIConn.ACPIHelper();
        }

        #region Device interface
        /// <summary>
        /// Reads SmartOn in two stages. Get_SmartOn2 is tried first, and any value other than -1
        /// from it is returned at once after SetNoOwership records the marker. Only a -1 answer
        /// leads to a Use_MfgFwiMethod call for function 276 with sub-command 0x01 and a 16-byte
        /// zero input, whose reply is decoded below.
        /// </summary>
        public int Get_SmartOn()
        {
            Trace.WriteLine("Get_SmartOn");
            int nResult = RESULT_FAIL;
            int test = Get_SmartOn2();
            if (test != -1)
            {
                // Records that the GetMethod2 path answered. The marker is written at most once
                // (see SetNoOwership).
                SetNoOwership();
                nResult = test;
                return nResult;

            }
           // For a read the input buffer stays all zero. The setter path fills only its first
           // byte.
           byte[] inputField = new byte[16];

            try
            {
                // Positional arguments are function 276 and sub-command 0x01. Set_SmartOn sends
                // the same call with 0x02 and the new value in inputField[0].
                byte[] cmdResult = ACPIController.Use_MfgFwiMethod(276, 0x01, 0x00, 0x00, 0x01, inputField);
                // The trace indexes bytes 0 to 31, so a reply shorter than 32 bytes throws here
                // and the catch turns it into -1.
                Trace.WriteLine(
                cmdResult[0] + "|" + cmdResult[1] + "|" + cmdResult[2] + "|" + cmdResult[3] + "|\n" +
                cmdResult[4] + "|" + cmdResult[5] + "|" + cmdResult[6] + "|" + cmdResult[7] + "|\n" +
                cmdResult[8] + "|" + cmdResult[9] + "|" + cmdResult[10] + "|" + cmdResult[11] + "|\n" +
                cmdResult[12] + "|" + cmdResult[13] + "|" + cmdResult[14] + "|" + cmdResult[15] + "|\n" +
                cmdResult[16] + "|" + cmdResult[17] + "|" + cmdResult[18] + "|" + cmdResult[19] + "|\n" +
                cmdResult[20] + "|" + cmdResult[21] + "|" + cmdResult[22] + "|" + cmdResult[23] + "|\n" +
                cmdResult[24] + "|" + cmdResult[25] + "|" + cmdResult[26] + "|" + cmdResult[27] + "|\n" +
                cmdResult[28] + "|" + cmdResult[29] + "|" + cmdResult[30] + "|" + cmdResult[31] + "|"
                );

                // The reply is used only when bytes 8 and 9 are both zero. Otherwise nResult stays
                // -1.
                if ((null != cmdResult) && (0x00 == cmdResult[8]) && (0x00 == cmdResult[9]))
                {
                    if (0x00 != cmdResult[8])
                    {
                        Trace.WriteLine(" nResult : " + nResult.ToString());
                        return nResult;
                    }

                    // Byte 18 must be 1 for byte 16 to count as the setting. Example: a reply with
                    // bytes 8 and 9 zero, byte 16 = 1 and byte 18 = 1 returns 1; the same reply
                    // with byte 18 = 0 returns -1.
                    if (0x01 == cmdResult[18])
                    {
                        nResult = cmdResult[16];
                    }
                    else
                    {
                        nResult = RESULT_FAIL;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Get_SmartOn exception : " + ex.HResult.ToString() + ex.ToString());
                // This one HResult is rethrown so the caller sees the exception itself. Every
                // other exception is reported as -1.
                if (ex.HResult == -458757)
                {
                    throw ex;
                }
                nResult = RESULT_FAIL;
                return nResult;
            }

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Writes SmartOn as 0 or 1. Set_SmartOn2 is tried first and rejects other values with -1,
        /// so an invalid request is then stopped again by the check below before any byte-buffer
        /// call. The fallback returns byte 16 of the accepted reply, not nSetValue.
        /// </summary>
        public int Set_SmartOn(int nSetValue)
        {
            Trace.WriteLine("Set_SmartOn");
            int nResult = RESULT_FAIL;
            int test = Set_SmartOn2(nSetValue);
            if (test != -1)
            {
                SetNoOwership();
                nResult = test;
                return nResult;

            }
            byte[] inputField = new byte[16];
            if ((0 != nSetValue) && (1 != nSetValue))
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }

            // Only the first input byte carries the value; the other 15 stay zero.
            inputField[0x00] = (byte)nSetValue;

            try
            {
                byte[] cmdResult = ACPIController.Use_MfgFwiMethod(276, 0x02, 0x00, 0x00, 0x01, inputField);
                if ((null != cmdResult) && (0x00 == cmdResult[8]) && (0x00 == cmdResult[9]))
                {
                    if (0x00 != cmdResult[8])
                    {
                        Trace.WriteLine(" nResult : " + nResult.ToString());
                        return nResult;
                    }

                    // Same acceptance rule as Get_SmartOn: bytes 8 and 9 must be zero and byte 18
                    // must equal 1, and then byte 16 is what the firmware reports after the write.
                    if (0x01 == cmdResult[18])
                    {
                        nResult = cmdResult[16];
                    }
                    else
                    {
                        nResult = RESULT_FAIL;
                    }
                }
            }
            catch (Exception)
            {
                nResult = RESULT_FAIL;
                return nResult;
            }

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Reads function 276 through GetMethod2. When bits 16 to 19 of the value equal 1, only the
        /// low byte is kept, so 0x10001 gives 1. Any other value except -1 is returned unmasked
        /// (0x20001 comes back as 131073), and Get_SmartOn passes it on as it is.
        /// </summary>
        public int Get_SmartOn2()
        {
            Trace.WriteLine("Get_USBChargeMode2");
            int nResult = RESULT_FAIL;
            uint value = 0;
            try
            {
                nResult = ACPIController.GetMethod2(276);
                if (nResult != -1)
                {
                    value = (uint)nResult;

                    if (0x10000 == (value & 0xF0000))
                    {
                        value &= 0xFF;
                        nResult = (int)value;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Get_USBChargeMode exception : " + ex.HResult.ToString() + ex.ToString());
                if (ex.HResult == -458757)
                {
                    throw ex;
                }
                nResult = RESULT_FAIL;
                return nResult;
            }
            Trace.WriteLine("Get_USBChargeMode2 nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Writes 0 or 1 to function 276 through SetMethod2 with a third argument of 0x01 and
        /// returns the value on success. A false from SetMethod2, an exception or an invalid value
        /// yields -1, which makes Set_SmartOn fall back to the byte-buffer call.
        /// </summary>
        public int Set_SmartOn2(int nSetValue)
        {
            Trace.WriteLine("Set_USBChargeMode2");
            int nResult = RESULT_FAIL;
            if ((0 != nSetValue) && (1 != nSetValue))
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            try
            {
                if (ACPIController.SetMethod2(276, nSetValue, 0x01))
                {
                    nResult = nSetValue;
                }
            }
            catch (Exception)
            {
                nResult = RESULT_FAIL;
                return nResult;
            }
            Trace.WriteLine("Set_USBChargeMode2 nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Resolves the touchpad mode from up to three sources in order. The precision-touchpad
        /// registry state is used when function 0x409 answers; otherwise the per-user OSD
        /// "Touchpad" value is checked against the low two bits of function 0x30. When the OSD
        /// value and the firmware bits disagree, the OSD value wins and is pushed back through
        /// Set_TouchPadMode.
        /// </summary>
        public int Get_TouchPadMode()
        {
            Trace.WriteLine("Get_TouchPadMode");
            int nResult = RESULT_FAIL;

            int nSupported ;
            int nOSDTouchPadMode = -1;
            // These are substring tests, and each one runs a fresh WMI query through GetModelName.
            // Any model name containing "11T" anywhere returns -1 without a firmware read.
            if (GetModelName().Contains("Z160") || GetModelName().Contains("H160") || GetModelName().Contains("Z170") || GetModelName().Contains("11T730") || GetModelName().Contains("11T"))
            {
                return nResult;
            }
            try
            {
                // A non -1 reply only selects the precision-touchpad branch; the value itself is
                // not used. A missing registry key or a non-integer value throws inside this try,
                // and the catch falls through to the OSD path below.
                nResult = ACPIController.GetMethod(0x409);
                if (nResult != -1)
                {
                    int PTPState = -1;
                    RegistryKey rkPTPStat = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\PrecisionTouchPad\Status",            false);
                    PTPState = (int)rkPTPStat.GetValue("Enabled");


                    int PTPAutoState = -1;
                    RegistryKey rkPTPAuto = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\PrecisionTouchPad", false);
                    // LeaveOnWithMouse defaults to 1 when absent, so a machine with Status\Enabled
                    // = 1 and no LeaveOnWithMouse value reports 8.
                    PTPAutoState = (int)rkPTPAuto.GetValue("LeaveOnWithMouse", 1);
                    Trace.WriteLine("PTPState :  " +  PTPState +   "   PTPAutoState : " + PTPAutoState);
                    // The four branches cover every combination of Enabled == 1 and
                    // LeaveOnWithMouse == 0. Once both reads succeed, the method returns one of 8,
                    // 9, 10 or 11 and never reaches the OSD path.
                    if (PTPState == 1 && PTPAutoState == 0)
                    {
                        nResult = 10; // PTP Auto ON
                        return nResult;
                    }
                    else if (PTPState == 1 && PTPAutoState != 0) 
                    {
                        nResult = 8; // PTP Enabled
                        return nResult;
                    }
                    else if (PTPState != 1 && PTPAutoState == 0)
                    {
                        nResult = 11; // PTP Disabled
                        return nResult;
                    }
                    else if (PTPState != 1 && PTPAutoState != 0)
                    {
                        nResult = 9;	// PTP Auto ON -> Disable
                        return nResult;
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception is only logged. The method continues with the OSD path, with
                // nResult at -1.
                nResult = RESULT_FAIL;
                Trace.WriteLine("nResult = ACPIController.GetMethod(0x409); ex :  " + ex.ToString());
            }

            // Every path that reaches this point has nResult at -1, so a missing OSD key returns
            // -1.
            RegistryKey rkOSDMouseInfo = Registry.CurrentUser.OpenSubKey(@"Software\LGE\OSD", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if(null != rkOSDMouseInfo)
            {
                // The cast expects a DWORD. A missing value gives the -1 default and ends the
                // method with -1.
                nOSDTouchPadMode = (int)rkOSDMouseInfo.GetValue("Touchpad", -1);
                if(-1 == nOSDTouchPadMode)
                {
                    nResult = RESULT_FAIL;
                    return nResult;
                }
            }
            else
            {
                Trace.WriteLine("null == rkOSDMouseInfo nResult : " + nResult.ToString());
                return nResult;
            }
            Trace.WriteLine("OSDTouchPadMode: " + nOSDTouchPadMode.ToString());
            try
            {
                // A failure here returns -1 at once. A -1 reply skips the switch and reaches the
                // final return, which also gives -1.
                nResult = ACPIController.GetMethod(0x30);
            }
            catch (Exception ex)
            {
                nResult = RESULT_FAIL;
                Trace.WriteLine("nResult = ACPIController.GetMethod(0x30); ex :  " + ex.ToString());
                return nResult;
            }

            if ((RESULT_FAIL != nResult) && (-1 != nOSDTouchPadMode))
            {
                // Only the low two bits of function 0x30 decide the mode: 00 is mode 0, 10 is mode
                // 1, and both 11 and 01 are mode 2. This is the same encoding Set_TouchPadMode
                // writes.
                nSupported = (int)(nResult & 0x03);

                // Example: firmware 0x32 gives bits 10, which is mode 1. With an OSD value of 1
                // the method returns 1; with an OSD value of 2 it calls Set_TouchPadMode(2) and
                // returns 2 without checking that call's result.
                switch (nSupported)
                {
                    case 0x00:
                        if (0 != nOSDTouchPadMode)
                        {
                            Set_TouchPadMode(nOSDTouchPadMode);
                            Trace.WriteLine("0 != OSDTouchPadMode case 0");
                            return nOSDTouchPadMode;
                        }
                          else
                              return 0;
                    case 0x02:
                        if (1 != nOSDTouchPadMode)
                        {
                            Set_TouchPadMode(nOSDTouchPadMode);
                            Trace.WriteLine("2 != OSDTouchPadMode case 2");
                            return nOSDTouchPadMode;
                        }
                          else
                              return 1;

                    case 0x03:
                        if (2 != nOSDTouchPadMode)
                        {
                            Set_TouchPadMode(nOSDTouchPadMode);
                            Trace.WriteLine("2 != OSDTouchPadMode case3");
                            return nOSDTouchPadMode;
                        }
                          else
                              return 2;
                    case 0x01:
                        if (2 != nOSDTouchPadMode)
                        {
                            Set_TouchPadMode(nOSDTouchPadMode);
                            Trace.WriteLine("2 != OSDTouchPadMode case1");
                            return nOSDTouchPadMode;
                        }
                          else
                              return 2;
                    default:
                        return RESULT_FAIL;
                }

            }

            // Reached only when the function 0x30 read returned -1, because every switch case
            // returns, so the value logged and returned here is -1.
            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Set Touchpad Mode
        /// </summary>
        /// <param name="nSetValue"></param>
        /// <returns>Touchpad Mode</returns>
        public int Set_TouchPadMode(int nSetValue)
        {
            Trace.WriteLine("Set_TouchPadMode");
            int nResult = RESULT_FAIL;

            int nSupported = 0;
            int nMethodValue = 0;
            int nMethodSetValue = -1;

            try
            {
                // When function 0x409 answers, the method writes the fixed value 1 to it and, if
                // that succeeds, reports nSetValue as applied. It then leaves function 0x30 and
                // the OSD key alone. This branch runs before the 0 to 2 range check.
                nResult = ACPIController.GetMethod(0x409);
                if (RESULT_FAIL != nResult)
                {
                    if(ACPIController.SetMethod(0x409, 0x01) == true)
                    {
                        return nSetValue;
                    }
                }
            }
            catch (Exception ex)
            {
                nResult = RESULT_FAIL;
                Trace.WriteLine("nResult = ACPIController.GetMethod(0x409); ex :  " + ex.ToString());
            }

            int nOSDTouchPadMode = -1;
            // The OSD value is read only to learn whether "Touchpad" exists. The writes below
            // happen only when it did (nOSDTouchPadMode != -1), so this method never creates the
            // value and never writes through a null key.
            RegistryKey rkOSDMouseInfo = Registry.CurrentUser.OpenSubKey(@"Software\LGE\OSD", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (null != rkOSDMouseInfo)
            {
                nOSDTouchPadMode = (int)rkOSDMouseInfo.GetValue("Touchpad", -1);
                Trace.WriteLine("rkOSDMouseInfo.GetValue(Touchpad) success");
            }

            if (0 > nSetValue || nSetValue > 2)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            // This read is outside any try, so an exception from it reaches the caller instead of
            // becoming -1.
            nMethodValue = ACPIController.GetMethod(0x30);
            if (-1 == nMethodValue)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }

            // Clears bits 0 and 1 and keeps the rest, so each case sets only the two mode bits.
            // Example: 0x31 becomes 0x30.
            nMethodSetValue = (int)(nMethodValue & (0xFFFFFFFC));

            try
            {
                switch (nSetValue)
                {
                    case 0:      // Disable touchpad

                        nMethodSetValue = nMethodSetValue;

                        if (ACPIController.SetMethod(0x30, nMethodSetValue))
                        {
                            if(nOSDTouchPadMode != -1)
                            {
                                rkOSDMouseInfo.SetValue("Touchpad", 0);
                            }
                          
                            nResult = 0;                        // Disable touchpad

                            Trace.WriteLine(" nResult : " + nResult.ToString());
                            return nResult;
                        }
                        else
                        {
                            nResult = RESULT_FAIL;
                            Trace.WriteLine(" nResult : " + nResult.ToString());
                            return nResult;
                        }
                        break;

                    case 1:      // MS PTP  

                        // Sets bits 10, which Get_TouchPadMode decodes as mode 1.
                        nMethodSetValue = nMethodSetValue | 0x2;

                        if (ACPIController.SetMethod(0x30, nMethodSetValue))
                        {
                            if (nOSDTouchPadMode != -1)
                            {
                                rkOSDMouseInfo.SetValue("Touchpad", 1);
                            }

                            nResult = 1;
                            Trace.WriteLine(" nResult : " + nResult.ToString());
                            return nResult;
                        }
                        else
                        {
                            nResult = RESULT_FAIL;
                            Trace.WriteLine(" nResult : " + nResult.ToString());
                            return nResult;
                        }
                        break;

                    case 2:
                          // Mode 2 depends on whether an external HID mouse is enumerated. A Count
                          // of 1 or more under the mouhid service writes bits 11, otherwise bits
                          // 01, and Get_TouchPadMode decodes both as mode 2. Example: 0x30 with
                          // one mouse becomes 0x33; with none it becomes 0x31.
                          int nMouseCount = 0;
                          try
                          {
                              RegistryKey rkMouHidEnum = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\mouhid\Enum\");

                              if (null != rkMouHidEnum)
                              {
                                  // A missing Count value unboxes null and throws, as does a
                                  // non-DWORD type. The catch treats either case as zero mice.
                                  nMouseCount = (int)(rkMouHidEnum.GetValue("Count"));

                              }
                          }
                          catch
                          {                        
                              nMouseCount = 0;
                          }

                          if( 1 <= nMouseCount)
                          { 
                              nMethodSetValue = nMethodSetValue | 0x3; 
                          }
                          else                
                          {
                                nMethodSetValue = nMethodSetValue | 0x1;
                          }

                          if (ACPIController.SetMethod(0x30, nMethodSetValue))
                          {
                              if (nOSDTouchPadMode != -1)
                              {
                                  rkOSDMouseInfo.SetValue("Touchpad", 2);
                              }

                              nResult = 2;
                          }
                          else
                          {
                              nResult = RESULT_FAIL;
                              Trace.WriteLine(" nResult : " + nResult.ToString());
                              return nResult;
                          }
                        
                                Trace.WriteLine(" nResult : " + nResult.ToString());
                                return nResult;
                        break;

                    default:
                        nMethodSetValue = RESULT_FAIL;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only exceptions raised inside the switch, from the mouse-count logic, SetMethod
                // or the registry writes, land here.
                Trace.WriteLine("switch (" + nSetValue.ToString() + ") ex : " + ex.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }
            // Reached only for values outside 0 to 2, which the earlier range check already turns
            // away.
            nResult = RESULT_FAIL;

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Get HotKeyToolTip Mode
        /// </summary>
        /// <returns>HotkeyTootTip mode</returns>
        public int Get_HotkeySetting()
        {
            Trace.WriteLine("Get_HotkeySetting");
            int nResult = RESULT_FAIL;
            int nIndicatingOnOff = -1;
            int nShowKeyMap = -1;       // -1 : FAIL, 1 : on, 0 : off

            System.Diagnostics.Trace.WriteLine("read before");

            RegistryKey rkLgOSDInfo = Registry.CurrentUser.OpenSubKey(@"Software\LGE\OSD", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (null != rkLgOSDInfo)
            {
                try
                {
                    // Both values are read in one try. If the first cast throws, the second value
                    // is never read, and any value not read keeps its -1 default.
                    nIndicatingOnOff = (int)(rkLgOSDInfo.GetValue("IndicatingOnOff", -1));
                    nShowKeyMap = (int)(rkLgOSDInfo.GetValue("ShowHotkeyMap", -1));
                }
                catch(Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(" Exception1 : Get_HotkeySetting  e :" + e.ToString());
                }
            }
            else
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }

            // The checks run in order. Both values absent gives -1; IndicatingOnOff 2 gives 2;
            // IndicatingOnOff 1 gives 0; otherwise ShowHotkeyMap 1 gives 0; anything else gives 1.
            // Example: IndicatingOnOff 0 and ShowHotkeyMap 0 give 1, while IndicatingOnOff absent
            // and ShowHotkeyMap 1 give 0.
            if( (nIndicatingOnOff == -1) && (nShowKeyMap == -1) )
            {
                nResult = RESULT_FAIL;
            }
            else if(2 == nIndicatingOnOff)
            {
                nResult = 2;
            }
            else if( (2 != nIndicatingOnOff) && (1 == nIndicatingOnOff))
            {
                nResult = 0;
            }
            else if (2 != nIndicatingOnOff && 1 == nShowKeyMap)
            {
                nResult = 0;
            }
            else
                nResult = 1;

        
            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }


        /// <summary>
        /// Set Hotkeytippopup
        /// </summary>
        /// <param name="nSetValue"></param>
        /// <returns>HotkeyTootTip mode</returns>
        public int Set_HotkeySetting(int nSetValue)
        {
            Trace.WriteLine("Set_HotkeySetting");
            int nResult = RESULT_FAIL;

            // Inverse of Get_HotkeySetting, and it writes only values that already exist. A
            // request of 2 sets IndicatingOnOff to 2 and ShowHotkeyMap to 0; 1 writes 0 to both; 0
            // writes 1 to both. Reading back then gives the requested code: after a request of 1
            // both values are 0, and Get_HotkeySetting returns 1.
            RegistryKey rkLgOSDInfo= Registry.CurrentUser.OpenSubKey(@"Software\LGE\OSD", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (null != rkLgOSDInfo)
            {
                if (0 > nSetValue || nSetValue > 2)
                {
                    Trace.WriteLine(" nResult : " + nResult.ToString());
                    return nResult;
                }

                try
                {
                    int nIndicatingOnOff = (int)(rkLgOSDInfo.GetValue("IndicatingOnOff", -1));
                    int nShowKeyMap = (int)(rkLgOSDInfo.GetValue("ShowHotkeyMap", -1));

                    // A request for 2 when IndicatingOnOff is absent goes to the else branch,
                    // which handles only 0 and 1. Nothing is written and -1 is returned.
                    if (2 == nSetValue && -1 != nIndicatingOnOff)
                    {
                        rkLgOSDInfo.SetValue("IndicatingOnOff", nSetValue);
                        if (-1 != nShowKeyMap)
                        {
                            rkLgOSDInfo.SetValue("ShowHotkeyMap", 0);
                        }
                        nResult = nSetValue;
                    }
                    else
                    {

                    if (-1 != nIndicatingOnOff)
                    {
                        if (1 == nSetValue)
                        {
                            rkLgOSDInfo.SetValue("IndicatingOnOff", 0);
                            nResult = nSetValue;
                        }
                        else if(0 == nSetValue)
                        {
                            rkLgOSDInfo.SetValue("IndicatingOnOff", 1);
                            nResult = nSetValue;
                        }

                    }
                    if (-1 != nShowKeyMap)
                    {
                        if (1 == nSetValue)
                        {
                            rkLgOSDInfo.SetValue("ShowHotkeyMap", 0);
                            nResult = nSetValue;
                        }
                        else if (0 == nSetValue)
                        {
                            rkLgOSDInfo.SetValue("ShowHotkeyMap", 1);
                            nResult = nSetValue;
                        }

                    }

                    }

                }
                catch (Exception e)
                {
                    nResult = RESULT_FAIL;
                    System.Diagnostics.Trace.WriteLine(" Exception1 : Set_HotkeySetting  e :" + e.ToString());
                }
            }
            else
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Get Fan control Mode
        /// </summary>
        /// <returns>Fan control mode</returns>
        public int Get_FanMode()
        {
            Trace.WriteLine("Get_FanMode");
            int nResult = RESULT_FAIL;

            int nSupported = -1;
            try
            {
                // If bit 0x1000 of function 0x0F is set, the method returns -1 before function
                // 0x33 is read.
                nSupported = ACPIController.GetMethod(0x0F);
                if ((0x1000 & nSupported) != 0x0)
                {
                   Trace.WriteLine(" nSupported = ACPIController.GetMethod(0x0f);: " + nSupported.ToString() );
                    return nResult;
                }
                nResult = ACPIController.GetMethod(0x33);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(" Get_FanMode() ; ACPIController.GetMethod(0x33); Exception : " + ex.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }
            Trace.WriteLine("ACPIController.GetMethod(0x33); Fanmode : " + nResult.ToString());
            // The low byte of function 0x33 holds two 4-bit modes. Bits 4 to 7 are used when the
            // battery status is "2" or no battery information comes back; bits 0 to 3 are used
            // otherwise. Example: 0x10 gives 1 in the first case and 0 in the second.
            if (RESULT_FAIL != nResult)
            {
                int Mode = 0;
                try
                {
                Battery batteryInfo = WMIHelper.GetBatteryInformation(Environment.MachineName, "", "");
                Trace.WriteLine("batteryInfobatterystatus : " + (batteryInfo != null ? batteryInfo.BatteryStatus.ToString() : "null"));

                    if (batteryInfo == null)
                    {
                        Mode = nResult & 0xF0;	//Temp
                        Mode = (Mode >> 4);
                    }
                    else if (batteryInfo.BatteryStatus == "2")
                    {
                        Mode = nResult & 0xF0;	//Temp
                        Mode = (Mode >> 4);
                    }
                    else
                    {
                        Mode = nResult & 0x0F;	//Temp
                    }

                    nResult = Mode;
                }
                catch (Exception)
                {
                    // Fallback for when the WMI battery query throws. PowerLineStatus.Online picks
                    // the high nibble and anything else the low one; with no system battery the
                    // result is -1.
                    PowerStatus powerstatus = System.Windows.Forms.SystemInformation.PowerStatus;
                    if (powerstatus.BatteryChargeStatus != System.Windows.Forms.BatteryChargeStatus.NoSystemBattery)
                    {
                        if (powerstatus.PowerLineStatus == System.Windows.Forms.PowerLineStatus.Online)
                        {
                            Mode = nResult & 0xF0;	//Temp
                            Mode = (Mode >> 4);
                        }
                        else
                        {
                            Mode = nResult & 0x0F;	//Temp
                        }
                        nResult = Mode;
                        Trace.WriteLine(" nResult : " + nResult.ToString());
                        return nResult;

                    }
                    else
                    {
                        nResult = RESULT_FAIL;
                    }
                }
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
                
                }
            
        
            else
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
        }

        /// <summary>
        /// Set Fan control Mode
        /// </summary>
        /// <param name="nSetValue"></param>
        /// <returns>Fan control mode</returns>
        public int Set_FanMode(int nSetValue)
        {
            Trace.WriteLine("Set_FanMode");
            // Writes fan mode 0 or 1 into the low byte of function 0x33. It sets both nibbles at
            // once, so the mode applies whichever nibble Get_FanMode reads.
            int nResult = RESULT_FAIL;

            int nMethodValue = 0;
            int nMethodSetValue = 0;
            int nbitData = 0;
            if (0 > nSetValue || nSetValue > 1)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }

            // This read is outside any try, so an exception from it reaches the caller. A -1 reply
            // returns -1 before any write.
            nMethodValue = ACPIController.GetMethod(0x33);
            if (-1 == nMethodValue)
            {
                Trace.WriteLine("inputField nResult : " + nResult.ToString());
                return nResult;
            }
            // At most one of the two write paths runs: the catch below when the WMI battery query
            // throws, or the batteryInfo block after it when the query returns an object. If the
            // query returns null, neither path runs and the method returns -1.
            Battery batteryInfo = null;
            try
            {
                batteryInfo = WMIHelper.GetBatteryInformation(Environment.MachineName, "", "");
            }
            catch (Exception)
            {
                PowerStatus powerstatus = System.Windows.Forms.SystemInformation.PowerStatus;
                // On this path the write happens only when a system battery is present. Without
                // one, the method returns -1 and nothing is written.
                if (powerstatus.BatteryChargeStatus != System.Windows.Forms.BatteryChargeStatus.NoSystemBattery)
                {
                    // Keeps bits 8 and up and clears the whole low byte; mode 1 then ORs in 0x11.
                    // Example: 0x1234 becomes 0x1200 for mode 0 and 0x1211 for mode 1.
                    nMethodSetValue = (int)(nMethodValue & 0xFFFFFF00);
                    switch (nSetValue)
                    {
                        case 0:
                            nbitData = nMethodSetValue;
                            if (ACPIController.SetMethod(0x33, nbitData))
                            {
                                nResult = 0;        // Performance Mode
                                Trace.WriteLine("0 if (ACPIController.SetMethod(0x33, nMethodSetValue)) nResult : " + nResult.ToString());
                            }
                            else
                            {
                                nResult = RESULT_FAIL;
                                Trace.WriteLine("0 if (ACPIController.SetMethod(0x33, nMethodSetValue)) else nResult : " + nResult.ToString());
                                return nResult;
                            }
                            break;
                        case 1:
                            nbitData = nMethodSetValue | 0x11;
                            if (ACPIController.SetMethod(0x33, nbitData))
                            {
                                nResult = 1;        // Silent Mode
                                Trace.WriteLine("1 if (ACPIController.SetMethod(0x33, nMethodSetValue)) nResult : " + nResult.ToString());
                            }
                            else
                            {
                                nResult = RESULT_FAIL;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            if (batteryInfo != null)
            {
                nMethodSetValue = 0x0;
                // Same masking and encoding as the exception path above, so both paths write
                // identical words for the same request.
                nMethodSetValue = (int)(nMethodValue & 0xFFFFFF00);
                switch (nSetValue)
                {
                    case 0:
                        nbitData = nMethodSetValue;
                        if (ACPIController.SetMethod(0x33, nbitData))
                        {
                            nResult = 0;        // Performance Mode
                            Trace.WriteLine("0 if (ACPIController.SetMethod(0x33, nMethodSetValue)) nResult : " + nResult.ToString());
                        }
                        else
                        {
                            nResult = RESULT_FAIL;
                            Trace.WriteLine("0 if (ACPIController.SetMethod(0x33, nMethodSetValue)) else nResult : " + nResult.ToString());
                        }
                        break;
                    case 1:
                        nbitData = nMethodSetValue | 0x11;
                        if (ACPIController.SetMethod(0x33, nbitData))
                        {
                            nResult = 1;        // Silent Mode
                            Trace.WriteLine("1 if (ACPIController.SetMethod(0x33, nMethodSetValue)) nResult : " + nResult.ToString());
                        }
                        else
                        {
                            nResult = RESULT_FAIL;
                        }
                        break;
                    default:
                        break;
                }
            }

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Get BT Mode
        /// </summary>
        /// <returns>BT mode</returns>
        public int Get_BTMode()
        {
            Trace.WriteLine("Get_BTMode");
            int nResult = RESULT_FAIL;

            try
            {
                nResult = ACPIController.GetMethod(0x31);
            }
            catch (Exception)
            {
                nResult = RESULT_FAIL;
                return nResult;
            }

            if (RESULT_FAIL != nResult)
            {
                // The Bluetooth state is bit 1 of function 0x31, and WLAN is bit 0 (see
                // GetWlanMode). Example: 0x3 gives 1 and 0x1 gives 0.
                int nTemp = nResult & 0x2;
                nTemp >>= 1;
                nResult = nTemp;
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            else
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
        }

        /// <summary>
        /// Set BT Mode
        /// </summary>
        /// <param name="nSetValue"></param>
        /// <returns>BT mode</returns>
        public int Set_BTMode(int nSetValue)
        {
            Trace.WriteLine("Set_BTMode");
            int nResult = RESULT_FAIL;

            int nMethodValue = 0;
            int nMethodSetValue = 0;
            int nMethodData = -1;
            if (0 > nSetValue || nSetValue > 1)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }

            // This read is outside the try, so an exception here reaches the caller. A -1 reply
            // returns -1 before any write.
            nMethodValue = ACPIController.GetMethod(0x31);
            if (-1 == nMethodValue)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            // Clears only bit 1, so the WLAN bit and any higher bits are written back unchanged.
            // Example: 0x3 with value 0 writes 0x1.
            nMethodSetValue = (int)(nMethodValue & (0xFFFFFFFD));

            try
            {
                switch (nSetValue)
                {
                    case 0:
                        nMethodData = nMethodSetValue;
                        if (ACPIController.SetMethod(0x31, nMethodData))
                        {
                            nResult = 0;

                            Trace.WriteLine(" nResult : " + nResult.ToString());
                            return nResult;
                        }
                        else
                        {
                            nResult = RESULT_FAIL;
                            Trace.WriteLine(" nResult : " + nResult.ToString());
                            return nResult;
                        }
                        break;
                    case 1:
                        nMethodData = nMethodSetValue | 0x2;
                        if (ACPIController.SetMethod(0x31, nMethodData))
                        {
                            nResult = 1;

                            Trace.WriteLine(" nResult : " + nResult.ToString());
                            return nResult;
                        }
                        else
                        {
                            nResult = RESULT_FAIL;
                            Trace.WriteLine(" nResult : " + nResult.ToString());
                            return nResult;
                        }
                        break;
                    default:
                        nMethodData = RESULT_FAIL;
                        break;
                }
            }
            catch (Exception)
            {
                nResult = RESULT_FAIL;
                return nResult;
            }
            nResult = RESULT_FAIL;

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        // Get Wlan Mode
        public int GetWlanMode()
        {
            Trace.WriteLine("GetWlanMode");
            int nResult = RESULT_FAIL;
            try
            {
                nResult = ACPIController.GetMethod(0x31);
            }
            catch (Exception)
            {
                nResult = RESULT_FAIL;
                return nResult;
            }

            if (RESULT_FAIL != nResult)
            {
                // Bit 0 of the same function 0x31 word from which Get_BTMode reads bit 1.
                int nTemp = nResult & 0x1;
                nResult = nTemp;
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            else
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
        }

        //Set Wlan Mode
        public int SetWlanMode(int nSetValue)
        {
            Trace.WriteLine("SetWlanMode");
            int nResult = RESULT_FAIL;

            int nMethodValue = 0;
            int nMethodSetValue = 0;
            int nMethodData = -1;
            if (0 > nSetValue || nSetValue > 1)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }

            // SetWlanMode has no try, so exceptions from either firmware call reach the caller.
            nMethodValue = ACPIController.GetMethod(0x31);
            if (-1 == nMethodValue)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            // Clears only bit 0, which keeps the Bluetooth bit. Example: 0x2 with value 1 writes
            // 0x3.
            nMethodSetValue = (int)(nMethodValue & (0xFFFFFFFE));


            switch (nSetValue)
            {
                case 0:
                    nMethodData = nMethodSetValue;
                    if (ACPIController.SetMethod(0x31, nMethodData))
                    {
                        nResult = 0;

                        Trace.WriteLine(" nResult : " + nResult.ToString());
                        return nResult;
                    }
                    else
                    {
                        nResult = RESULT_FAIL;
                        Trace.WriteLine(" nResult : " + nResult.ToString());
                        return nResult;
                    }
                    break;
                case 1:
                    nMethodData = nMethodSetValue | 0x1;
                    if (ACPIController.SetMethod(0x31, nMethodData))
                    {
                        nResult = 1;

                        Trace.WriteLine(" nResult : " + nResult.ToString());
                        return nResult;
                    }
                    else
                    {
                        nResult = RESULT_FAIL;
                        Trace.WriteLine(" nResult : " + nResult.ToString());
                        return nResult;
                    }
                    break;
                default:
                    nMethodData = RESULT_FAIL;
                    nResult = RESULT_FAIL;
                    Trace.WriteLine(" nResult : " + nResult.ToString());
                    return nResult;
            }
        }

        // Disable the WiFi adapter with the given connection name
        public int SetWlanModeSW(String nicName)
        {
            Trace.WriteLine("SetWlanModeTrace");
            // Scans every Win32_NetworkAdapter instance and calls Disable on each one whose
            // NetConnectionID equals nicName. The comparison is object Equals on the string, so it
            // is exact and case-sensitive. Returns 0 if at least one adapter matched and -1
            // otherwise; the result of Disable is not checked.
            int nResult = RESULT_FAIL;

            ManagementClass adapterClass = new ManagementClass("Win32_NetworkAdapter");

            ManagementObjectCollection adapterCollection = adapterClass.GetInstances();
            foreach (ManagementObject adapter in adapterCollection)
            {
                try
                {
                    adapter["NetConnectionID"].ToString();

                }
                catch (Exception)
                {
                }
                // Adapters without a connection name have a null NetConnectionID and are skipped
                // by this check.
                if (adapter["NetConnectionID"] != null && (adapter["NetConnectionID"].Equals(nicName)))
                {  
                    adapter.InvokeMethod("Disable", null);
                    nResult = 0;
                }
            }
            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        public bool IsDesktop()
        {
            // The checks run in order. A model name containing "22V" means a desktop; a battery
            // status other than "2" means not a desktop; a failed battery query with no system
            // battery means a desktop. Otherwise the enclosure chassis codes decide.
            if (GetModelName().Contains("22V"))
            {
                return true;
            }

            try
            {

                // If the helper returns null, reading BatteryStatus throws, and the catch below
                // handles it like a failed query.
                Battery batteryInfo = WMIHelper.GetBatteryInformation(Environment.MachineName, "", "");
                Trace.WriteLine("batteryInfobatterystatus : " + batteryInfo.BatteryStatus.ToString());

                if (batteryInfo.BatteryStatus != "2")	//Temp
                    return false; // Batterysatus = 2 : Can be Desktop and Notebook (C:" Other, UnKnown)
                           }          //  This also can be Desktop PC. case of NoSystemBattery

            catch (Exception e)
            {
                PowerStatus powerstatus = System.Windows.Forms.SystemInformation.PowerStatus;
                // With a battery present, the exception is swallowed and the chassis check below
                // decides.
                if (powerstatus.BatteryChargeStatus == System.Windows.Forms.BatteryChargeStatus.NoSystemBattery)
                {
                    System.Diagnostics.Trace.WriteLine("IsDesktop() Ex : " + e.ToString());
                    return true;
                }

            }


            ManagementClass adapterClass = new ManagementClass("Win32_SystemEnclosure");
            foreach (ManagementObject adapter in adapterClass.GetInstances())
            {
                foreach (ushort i in (ushort[])adapter["ChassisTypes"])
                {
                    // Chassis code 3 means a desktop outright; code 0x0D counts only when the
                    // model name contains "V220". Every enclosure and every code is checked until
                    // one matches.
                    if ((i > 0) && (i < 0x19))
                    {
                        if (3 == i) //desktop
                        {
                            System.Diagnostics.Trace.WriteLine("if (3 == i) ");
                            return true;
                        }
                        else if (0x0D == i)
                        {
                            if (GetModelName().Contains("V220"))
                            {
                                System.Diagnostics.Trace.WriteLine("if (GetModelName().ContainsV220");
                                return true;
                            }
                        }
                    }
                }
            }
            System.Diagnostics.Trace.WriteLine("false");
            return false;         
        }

        public bool IsAllInOne()
        {
            // True if any enclosure lists chassis code 0x0D. Unlike IsDesktop, no model-name or
            // battery check is made.
            ManagementClass adapterClass = new ManagementClass("Win32_SystemEnclosure");
            foreach (ManagementObject adapter in adapterClass.GetInstances())
            {
                foreach (ushort i in (ushort[])adapter["ChassisTypes"])
                {
                    if ( (i > 0 && i < 0x19) && (0x0D == i) ) //allinone
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static string GetModelName()
        {
            // Returns the Model property of the first Win32_ComputerSystem instance that has one.
            // Returns null when there is none or when any exception occurs, such as a null Model
            // value failing ToString. The searcher and collection are disposed on every path, and
            // each call runs a new WMI query.
            string strWql = "SELECT * FROM Win32_ComputerSystem";
            ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(strWql);
            ManagementObjectCollection mobjOSCollection = moSearcher.Get();

            try
            {
                foreach (ManagementObject objOS in mobjOSCollection)
                {
                    PropertyDataCollection properties = objOS.Properties;
                    foreach (PropertyData prop in properties)
                    {
                        // IsLocal limits the match to properties declared on the class itself
                        // rather than inherited ones.
                        if (prop.IsLocal && (prop.Name.ToString() == "Model"))
                        {
                            string strValue = objOS[prop.Name].ToString();
                            moSearcher.Dispose();
                            mobjOSCollection.Dispose();
                            return strValue;
                        }
                    }
                }
                moSearcher.Dispose();
                mobjOSCollection.Dispose();
                return null;
            }
            catch
            {
                moSearcher.Dispose();
                mobjOSCollection.Dispose();
                return null;
            }
        }
        #endregion

        #region Airplane Mode
        // Get value from click button driver at greenland model
        public int IsAirPlaneModeSupport()
        {
            // Reads TriggerByDriver from each AirModeBtnInfo instance in the root\wmi namespace: 1
            // gives 1, 0 gives 0, and other values keep the previous result. With several
            // instances, the last recognised one wins. With no instance the result is -1, and any
            // exception (for example a missing class) also gives -1.
            int nResult = RESULT_FAIL;

            String strTriggerByDriver;
            int nTriggerByDriver;           // 1 : driver contl, 0 : Other contl
            try
            {
                strTriggerByDriver = "";
                nTriggerByDriver = -1;
                ManagementClass managementClass = new ManagementClass("root\\wmi", "AirModeBtnInfo", null);
                ManagementObjectCollection instances = managementClass.GetInstances();

                System.Diagnostics.Trace.WriteLine("ManagementObjectCollection instances = managementClass.GetInstances();");
                managementClass.Dispose();
                managementClass = null;

                foreach (ManagementObject instance in instances)
                {
                    strTriggerByDriver = instance.Properties["TriggerByDriver"].Value.ToString();
                    System.Diagnostics.Trace.WriteLine("strTriggerByDriver = instance.Properties[TriggerByDriver].Value.ToString();");
                    // Convert.ToInt32 throws on a non-numeric string, and the catch turns that
                    // into -1. A null TriggerByDriver throws before this on ToString.
                    nTriggerByDriver = System.Convert.ToInt32(strTriggerByDriver);
                    if (1 == nTriggerByDriver)
                    {
                        System.Diagnostics.Trace.WriteLine("nTriggerByDriver = " + nTriggerByDriver.ToString());
                        nResult = 1;
                    }
                    else if(0 == nTriggerByDriver)
                    {
                        System.Diagnostics.Trace.WriteLine("nTriggerByDriver = " + nTriggerByDriver.ToString());
                        nResult = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("IsAirPlaneModeSupport() ex:" + ex.ToString());
                return RESULT_FAIL;
            }
            return nResult;
        }

        // Get physical button status
        public int Get_AirplaneMode()
        {
            int nResult = RESULT_FAIL;
            String strStatus;
            int nStatus;                        // 1 : driver contl, 0 : Other contl, 0xFF : Not initialized
            try
            {
                strStatus = "";
                nStatus = -1;
                ManagementClass managementClass = new ManagementClass("root\\wmi", "AirModeBtnInfo", null);
                ManagementObjectCollection instances = managementClass.GetInstances();
                managementClass.Dispose();
                managementClass = null;

                foreach (ManagementObject instance in instances)
                {
                    // Instances with a null Status are skipped. Status is inverted: 1 gives 0, 0
                    // gives 1, and any other number gives -1. The last instance with a non-null
                    // Status decides.
                    if (null != instance.Properties["Status"].Value)
                    {
                        strStatus = instance.Properties["Status"].Value.ToString();
                        nStatus = System.Convert.ToInt32(strStatus);
                        if (nStatus == 1)	//button off
                        {
                            nResult = 0;
                        }
                        else if (nStatus == 0)	//button on
                        {
                            nResult = 1;
                        }
                        else	// uninitialized case
                        {
                            nResult = RESULT_FAIL;
                        }
                    }
                }
                return nResult;
            }
            catch (Exception)
            {
                return RESULT_FAIL;
            }
        }

        // Set Physical button status
        public int Set_AirplaneMode(int nSetValue)
        {
            System.Diagnostics.Trace.WriteLine(" public int Set_AirplaneMode(int nSetValue)");
            int nResult = RESULT_FAIL;
            String strOutData;
            int nOutData;                       // 1 : success
            if (0 > nSetValue || nSetValue > 1)
            {
                return RESULT_FAIL;
            }

            try
            {
                ManagementClass managementClass = new ManagementClass("root\\wmi", "AirModeBtnControl", null);
                ManagementObjectCollection instances = managementClass.GetInstances();
                System.Diagnostics.Trace.WriteLine("ManagementObjectCollection instances = managementClass.GetInstances();");
                managementClass.Dispose();
                managementClass = null;

                // Calls AirModeBtnUpdate on each AirModeBtnControl instance. For either accepted
                // value InData is 0x1. The method reports nSetValue only when OutData comes back
                // as 1, and -1 otherwise or on any exception.
                foreach (ManagementObject instance in instances)    // only one
                {
                    ManagementBaseObject inParam = instance.GetMethodParameters("AirModeBtnUpdate");
                    System.Diagnostics.Trace.WriteLine("ManagementBaseObject inParam = instance.GetMethodParameters(AirModeBtnUpdate);");

                    if (1 == nSetValue)
                    {
                        inParam["InData"] = 0x1;

                        System.Diagnostics.Trace.WriteLine(" inParam[InDate] = 1;");
                    }
                    else if (0 == nSetValue)
                    {
                        inParam["InData"] = 0x1;
                        System.Diagnostics.Trace.WriteLine(" inParam[InDate] = 1;");
                    }

                    ManagementBaseObject outParam = instance.InvokeMethod("AirModeBtnUpdate", inParam, null);
                    System.Diagnostics.Trace.WriteLine(" ManagementBaseObject outParam = instance.InvokeMethod(AirModeBtnUpdate, inParam, null);");
                    // OutData is converted through its string form. A null or non-numeric OutData
                    // throws and becomes -1.
                    strOutData = outParam["OutData"].ToString();

                    nOutData = System.Convert.ToInt32(strOutData);

                    if (0x1 == nOutData)
                    {
                        nResult = nSetValue;

                        System.Diagnostics.Trace.WriteLine("Set_AirplaneMode(int nSetValue) nResult = " + nResult.ToString());
                    }
                }
                return nResult;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Set_AirplaneMode(int nSetValue)" + ex.ToString());
                return RESULT_FAIL;
            }
        }
        #endregion

        #region desktop wireless 
        public int Get_DTWirelessMode()
        {
            Trace.WriteLine("Get_DTWirelessMode()");
            int nResult = RESULT_FAIL;
            // Delegates entirely to DTWlanLib; its return code is passed through unchanged.
            nResult = DTWlanLib.Class1.GetDTWlanState();
            return nResult;
         
        }

        public int Set_DTWirelessMode(int nSetValue)
        {
            int nResult = RESULT_FAIL;
            nResult = DTWlanLib.Class1.SetDTWlanState(nSetValue);
            return nResult;
        }

        public int Get_WirelessPwrMode()
        {
            int nResult = RESULT_FAIL;
            Trace.WriteLine("DesktopPC : Get_DTWirelessMode()");
            // Forwards to Get_DTWirelessMode; no other source is consulted.
            nResult = Get_DTWirelessMode();
            return nResult;

        }

        private void LuanchDTWirelessProcess()
        {
            try {
                SetDTWirelessMode.Start();
            }
            catch
            {
            }
        }
        #endregion

        public int Set_WirelessPwrMode(int nSetValue)
        {
            Trace.WriteLine("Set_WirelessPwrMode Start");
            int nResult = RESULT_FAIL;
            {
                Trace.WriteLine("DesktopPC : Set_DTWirelessMode()");
                // Always forwards to Set_DTWirelessMode. The extra braces only scope the trace
                // call.
                nResult = Set_DTWirelessMode(nSetValue);
            }
            return nResult;
        }

        public int SetWlanBTMode(int nSetValue)
        {
            Trace.WriteLine("SetWlanMode");
            int nResult = RESULT_FAIL;

            int nMethodValue = 0;       //it's always 0
            int nMethodSetValue = 0;
            int nMethodData = -1;
            if (0 > nSetValue || nSetValue > 1)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }

            if (-1 == nMethodValue)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            nMethodSetValue = (int)0x00000003;


            // Writes function 0x31 as a whole word: 0 for value 0, and 3 (0x3 & 0x3) for value 1.
            // This sets or clears WLAN bit 0 and Bluetooth bit 1 together and overwrites any other
            // bits, whereas SetWlanMode and Set_BTMode preserve them.
            switch (nSetValue)
            {
                case 0:
                    nMethodData = 0;
                    if (ACPIController.SetMethod(0x31, nMethodData))
                    {
                        nResult = 0;

                        Trace.WriteLine(" nResult : " + nResult.ToString());
                        return nResult;
                    }
                    else
                    {
                        nResult = RESULT_FAIL;
                        Trace.WriteLine(" nResult : " + nResult.ToString());
                        return nResult;
                    }
                    break;
                case 1:
                    nMethodData = nMethodSetValue & 0x3;
                    if (ACPIController.SetMethod(0x31, nMethodData))
                    {
                        nResult = 1;

                        Trace.WriteLine(" nResult : " + nResult.ToString());
                        return nResult;
                    }
                    else
                    {
                        nResult = RESULT_FAIL;
                        Trace.WriteLine(" nResult : " + nResult.ToString());
                        return nResult;
                    }
                    break;
                default:
                    nMethodData = RESULT_FAIL;
                    nResult = RESULT_FAIL;
                    Trace.WriteLine(" nResult : " + nResult.ToString());
                    return nResult;
            }
        }

        /// <summary>
        /// Reads the USB charge mode. Get_USBChargeMode2 is tried first; when it answers, the
        /// marker is written and its value returned. Otherwise function 267 is read through
        /// Use_MfgFwiMethod. With NoOwnership true that reply is returned directly; with it false
        /// the reply is reconciled with the USBChargeMode.dat cache file, where a valid cached 0 or
        /// 1 overrides the firmware and is written back to it.
        /// </summary>
        public int Get_USBChargeMode(bool NoOwnership)
        {
            Trace.WriteLine("Get_USBChargeMode");
            int nResult = RESULT_FAIL;

            int test = Get_USBChargeMode2();
            if (test != -1)
            {
                SetNoOwership();
                nResult = test;
                return nResult;

            }

            // Without NoOwnership, the shared folder first gets Modify rights for Users so the
            // cache file below can be written.
            if (NoOwnership == false)
            {
                SetLGCCFolderWriterable();
            }
            byte[] inputField = new byte[16];
            byte[] cmdResult;
            try
            {
                cmdResult = ACPIController.Use_MfgFwiMethod(267, 0x01, 0x00, 0x00, 0x01, inputField);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Get_USBChargeMode exception : " + ex.HResult.ToString() + ex.ToString());
                if (ex.HResult == -458757)
                {
                    throw ex;
                }
                nResult = RESULT_FAIL;
                return nResult;
            }

            // Unlike Get_SmartOn, byte 18 is not checked here: byte 16 is taken whenever bytes 8
            // and 9 are zero.
            if ((null != cmdResult) && (0x00 == cmdResult[8]) && (0x00 == cmdResult[9]))
            {
                if (0x00 != cmdResult[8])
                {
                    Trace.WriteLine(" nResult : " + nResult.ToString());
                    return nResult;
                }

                nResult = cmdResult[16];

                if (NoOwnership == true)
                {
                    Trace.WriteLine("Get_USBChargeMode NoOwnership nResult : " + nResult.ToString());
                    return nResult;
                }
            }
            else
            {
                Trace.WriteLine("Get_USBChargeMode MFGfwiPackage Fail nResult : " + nResult.ToString());
            }


            // Also reached when the reply was rejected, so with NoOwnership the method returns -1
            // in that case.
            if (NoOwnership == true)
            {
                Trace.WriteLine("Get_USBChargeMode NoOwnership nResult : " + nResult.ToString());
                return nResult;
            }
             
            int cacheResult = 0;

            try
            {
                // Creating the folder also grants Everyone (the World SID) Modify rights. The
                // grant is split into a container-inherit rule and an object-inherit rule, so
                // subfolders and files both inherit it. A folder that already exists keeps its ACL
                // here.
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center"))
                {
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center");
                    DirectoryInfo theDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center");
                    DirectorySecurity dSecurity = theDir.GetAccessControl();

                    SecurityIdentifier everyOne = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                    dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(everyOne, FileSystemRights.Modify, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                    dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(everyOne, FileSystemRights.Modify, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                    theDir.SetAccessControl(dSecurity);
                }
                // A missing cache file is seeded with the firmware value, so the first call never
                // overrides the firmware. An empty file reads as 0; a non-numeric one throws into
                // the catch, which returns the firmware value.
                if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\USBChargeMode.dat"))
                {

                    File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\USBChargeMode.dat", nResult.ToString());
                    cacheResult = nResult;
                }
                else
                {
                    string value = File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\USBChargeMode.dat");
                    if (value != "")
                        cacheResult = Convert.ToInt32(value);
                }

                // A cached value outside 0 and 1 is ignored and the firmware value returned; this
                // includes a "-1" seeded after a rejected reply.
                if (RESULT_FAIL == cacheResult || cacheResult > 1 || cacheResult < 0)
                {
                    Trace.WriteLine(" Get_USBChargeMode fail: " + nResult.ToString());

                    return nResult;


                }
                else if (cacheResult != nResult)
                {

                    // A valid cached value that differs from the firmware wins. It is sent to the
                    // hardware through Set_USBChargeMode, whose result is not checked, and written
                    // back to the file. Example: firmware 0 and a file holding "1" lead to
                    // Set_USBChargeMode(1) and a return of 1.
                    Set_USBChargeMode(cacheResult, NoOwnership);
                    File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\USBChargeMode.dat", cacheResult.ToString());
                    nResult = cacheResult;

                }
            }
            catch(Exception ex)
            {
                Trace.WriteLine(" Set_USBChargeMode ex: " + ex.ToString());

                return nResult;
            }

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Writes the USB charge mode. Set_USBChargeMode2 is tried first. On fallback the value
        /// must be 0 or 1; it is sent as the first input byte of a function 267 call, and byte 16
        /// of the accepted reply is returned. Without NoOwnership, the cache file is then created,
        /// or rewritten when its value differs, so that it holds that returned byte.
        /// </summary>
        public int Set_USBChargeMode(int nSetValue, bool NoOwnership)
        {
            Trace.WriteLine("Set_USBChargeMode");
            int nResult = RESULT_FAIL;

            int test = Set_USBChargeMode2(nSetValue);
            if (test != -1)
            {
                SetNoOwership();
                nResult = test;
                return nResult;

            }

            if(NoOwnership == false)
            {
                SetLGCCFolderWriterable();
            }
            

            byte[] inputField = new byte[16];
            // Checked after the folder-rights change, so an invalid value still runs
            // SetLGCCFolderWriterable before -1 is returned.
            if ((0 != nSetValue) && (1 != nSetValue))
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }

            inputField[0x00] = (byte)nSetValue;
            byte[] cmdResult;
            try
            {
               cmdResult = ACPIController.Use_MfgFwiMethod(267, 0x02, 0x00, 0x00, 0x01, inputField);
            }
            catch (Exception)
            {
                nResult = RESULT_FAIL;
                return nResult;
            }
            if ((null != cmdResult) && (0x00 == cmdResult[8]) && (0x00 == cmdResult[9]))
            {
                if (0x00 != cmdResult[8])
                {
                    Trace.WriteLine(" nResult : " + nResult.ToString());
                    return nResult;
                }

                nResult = cmdResult[16];
                if (NoOwnership == true)
                {
                    Trace.WriteLine("Set_USBChargeMode NoOwnership nResult : " + nResult.ToString());
                    return nResult;
                }

                int cacheResult = 0;

                try
                {
                    if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center"))
                    {                        
                        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center");
                        DirectoryInfo theDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center");
                        DirectorySecurity dSecurity = theDir.GetAccessControl();

                        SecurityIdentifier everyOne = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                        dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(everyOne, FileSystemRights.Modify, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                        dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(everyOne, FileSystemRights.Modify, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                        theDir.SetAccessControl(dSecurity);
                        
                    }
                    if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\USBChargeMode.dat"))
                    {                        
                        // A missing file is created with the reply value; an existing one is read
                        // and compared below.
                        File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\USBChargeMode.dat", nResult.ToString());
                    }
                    else
                    {
                        string value = File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\USBChargeMode.dat");
                        if (value != "")
                            cacheResult = Convert.ToInt32(value);
                    }
                    
                    
                    // Any mismatch rewrites the file with the reply, including an empty file (read
                    // as 0) against a reply of 1.
                    if (RESULT_FAIL == cacheResult || cacheResult > 1 || cacheResult < 0 || cacheResult != nResult)
                    {
                        File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\USBChargeMode.dat", nResult.ToString());
                    }
                    
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(" Set_USBChargeMode ex: " + ex.ToString());

                    return nResult;
                }
            }
           

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Reads function 267 through GetMethod2 and keeps only the low 4 bits, so 0x31 gives 1. A
        /// -1 reply passes through unmasked, and that is what makes Get_USBChargeMode fall back.
        /// </summary>
        public int Get_USBChargeMode2()
        {
            Trace.WriteLine("Get_USBChargeMode2");
            int nResult = RESULT_FAIL;
            uint value = 0;
            try
            {
                nResult = ACPIController.GetMethod2(267);
                if (nResult != -1)
                {
                    value = (uint)nResult;
                    value &= 0x0F;
                    nResult = (int)value;
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine("Get_USBChargeMode exception : " + ex.HResult.ToString() + ex.ToString());
                if (ex.HResult == -458757)
                {
                    throw ex;
                }
                nResult = RESULT_FAIL;
                return nResult;
            }
            Trace.WriteLine("Get_USBChargeMode2 nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Writes 0 or 1 to function 267 through SetMethod2 with a third argument of 0x01. Returns
        /// the value on success. A false reply, an exception or an invalid value gives -1, which
        /// sends Set_USBChargeMode to its fallback.
        /// </summary>
        public int Set_USBChargeMode2(int nSetValue)
        {
            Trace.WriteLine("Set_USBChargeMode2");
            int nResult = RESULT_FAIL;
            if ((0 != nSetValue) && (1 != nSetValue))
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            try
            {
                if (ACPIController.SetMethod2(267, nSetValue, 0x01))
                {
                    nResult = nSetValue;
                }
            }
            catch (Exception)
            {
                nResult = RESULT_FAIL;
                return nResult;
            }
            Trace.WriteLine("Set_USBChargeMode2 nResult : " + nResult.ToString());
            return nResult;
        }
        /// <summary>
        /// Reads the battery-life setting as 1 or 0. Get_BatteryLife2 is tried first. The fallback
        /// returns -1 on machines with no system battery, reads function 268 through
        /// Use_MfgFwiMethod, maps raw byte 80 to 1 and 100 to 0, and then, without NoOwnership,
        /// reconciles with BatteryLifeMode.dat the same way Get_USBChargeMode does with its file.
        /// </summary>
        public int Get_BatteryLife(bool NoOwnership)
        {
            Trace.WriteLine("Get_BatteryLife");
            int nResult = RESULT_FAIL;

            int test = Get_BatteryLife2();
            if (test != -1)
            {
                SetNoOwership();
                nResult = test;
                return nResult;

            }
            if (NoOwnership == false)
            {
                SetLGCCFolderWriterable();
            }
            byte[] inputField = new byte[16];
            byte[] cmdResult;
            try
            {
                // -1 is returned here only when no system battery is reported, either after a null
                // WMI result or after the WMI query throws. Otherwise the read continues.
                Battery batteryInfo = WMIHelper.GetBatteryInformation(Environment.MachineName, "", "");
                if (batteryInfo == null)
                {
                    PowerStatus powerstatus = System.Windows.Forms.SystemInformation.PowerStatus;
                    if (powerstatus.BatteryChargeStatus == System.Windows.Forms.BatteryChargeStatus.NoSystemBattery)	//Desktop
                    {
                        nResult = RESULT_FAIL;
                        Trace.WriteLine(" nResult : " + nResult.ToString());
                        return nResult;
                    }
                }
            }
            catch (Exception)
            {
                PowerStatus powerstatus = System.Windows.Forms.SystemInformation.PowerStatus;
                if (powerstatus.BatteryChargeStatus == System.Windows.Forms.BatteryChargeStatus.NoSystemBattery)	//Desktop
                {
                    nResult = RESULT_FAIL;
                    Trace.WriteLine(" nResult : " + nResult.ToString());
                    return nResult;
                }
            }
            try
            {
                cmdResult = ACPIController.Use_MfgFwiMethod(268, 0x01, 0x00, 0x00, 0x01, inputField);
            }
            catch (Exception)
            {
                nResult = RESULT_FAIL;
                return nResult;
            }
            int nBLS = 0;
            if ((null != cmdResult) && (0x00 == cmdResult[8]) && (0x00 == cmdResult[9]))
            {
                if (0x00 != cmdResult[8])
                {
                    Trace.WriteLine(" nResult : " + nResult.ToString());
                    return nResult;
                }

                nBLS = cmdResult[16];
            }
            else
            {
                return nResult;
            }
            

            // Any other byte leaves nResult at -1. Example: with no cache file yet, a reply of 90
            // writes "-1" to the file; that value is then ignored as invalid and -1 is returned.
            if (80 == nBLS)
            {
                nResult = 1;
            }
            else if (100 == nBLS)
            {
                nResult = 0;
            }

            if (NoOwnership == true)
            {
                Trace.WriteLine("Get_BatteryLife NoOwnership nResult : " + nResult.ToString());
                return nResult;
            }
            int cacheResult = 0;

            try
            {
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center"))
                {
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center");
                    DirectoryInfo theDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center");
                    DirectorySecurity dSecurity = theDir.GetAccessControl();

                    SecurityIdentifier everyOne = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                    dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(everyOne, FileSystemRights.Modify, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                    dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(everyOne, FileSystemRights.Modify, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                    theDir.SetAccessControl(dSecurity);
                    
                }
                if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\BatteryLifeMode.dat"))
                {
                    
                    File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\BatteryLifeMode.dat", nResult.ToString());
                    cacheResult = nResult;
                }
                else
                {
                    string value = File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\BatteryLifeMode.dat");
                    if (value != "")
                        cacheResult = Convert.ToInt32(value);
                }

                if (RESULT_FAIL == cacheResult || cacheResult > 1 || cacheResult < 0)
                {
                    Trace.WriteLine("Get_batteryLife fail nResult : " + nResult.ToString());
                    return nResult;
                }
                else if (cacheResult != nResult)
                {

                    // Pushes the cached choice to the firmware through Set_BatteryLife without
                    // checking its result, then rewrites the file and returns the cached value.
                    Set_BatteryLife(cacheResult, NoOwnership);
                    File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\BatteryLifeMode.dat", cacheResult.ToString());
                    nResult = cacheResult;

                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(" Get_BatteryLife ex: " + ex.ToString());

                return nResult;
            }

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Writes the battery-life setting. The 0/1 check comes first, then Set_BatteryLife2 is
        /// tried. On fallback, 1 becomes raw byte 0x50 (80) and 0 becomes 0x64 (100) for function
        /// 268. The method returns byte 16 of the accepted reply as it comes, while the cache file
        /// stores nSetValue.
        /// </summary>
        public int Set_BatteryLife(int nSetValue, bool NoOwnership)
        {
            Trace.WriteLine("Set_BatteryLife");
            int nResult = RESULT_FAIL;

            if (0 > nSetValue || nSetValue > 1)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            int test = Set_BatteryLife2(nSetValue);
            if (test != -1)
            {
                SetNoOwership();
                nResult = test;
                return nResult;

            }
            if(NoOwnership == false)
            {
                SetLGCCFolderWriterable();
            }
            byte[] inputField = new byte[16];

            if (1 == nSetValue)
            {
                inputField[0x00] = 0x50;
            }
            else if (0 == nSetValue)
            {
                inputField[0x00] = 0x64;
            }
            byte[] cmdResult;
            try
            {
                cmdResult = ACPIController.Use_MfgFwiMethod(268, 0x02, 0x00, 0x00, 0x01, inputField);
            }
            catch (Exception)
            {
                nResult = RESULT_FAIL;
                return nResult;
            }
            if ((null != cmdResult) && (0x00 == cmdResult[8]) && (0x00 == cmdResult[9]))
            {
                if (0x00 != cmdResult[8])
                {
                    Trace.WriteLine(" nResult : " + nResult.ToString());
                    return nResult;
                }

                nResult = cmdResult[16];

                if (NoOwnership == true)
                {
                    Trace.WriteLine("Set_BatteryLife NoOwnership nResult : " + nResult.ToString());
                    return nResult;
                }

                try
                {
                    int cacheResult = 0;
                    if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center"))
                    {                        
                        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center");
                        DirectoryInfo theDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center");
                        DirectorySecurity dSecurity = theDir.GetAccessControl();

                        SecurityIdentifier everyOne = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                        dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(everyOne, FileSystemRights.Modify, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                        dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(everyOne, FileSystemRights.Modify, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                        theDir.SetAccessControl(dSecurity);

                        
                    }
                    if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\BatteryLifeMode.dat"))
                    {
                        
                        File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\BatteryLifeMode.dat", nSetValue.ToString());
                    }
                    else
                    {
                        string value = File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\BatteryLifeMode.dat");
                        if (value != "")
                            cacheResult = Convert.ToInt32(value);
                    }
                    // The file is compared with and written from nSetValue, not the reply byte, so
                    // a later Get_BatteryLife reads the 0/1 code from it.
                    if (RESULT_FAIL == cacheResult || cacheResult > 1 || cacheResult < 0 || cacheResult != nSetValue)
                    {
                        File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\BatteryLifeMode.dat", nSetValue.ToString());
                    }
                    
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(" Get_BatteryLife ex: " + ex.ToString());

                    return nResult;
                }
            }            

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Reads function 268 through GetMethod2 and maps its low byte: 0x50 gives 1, 0x64 gives 0,
        /// and anything else gives -1. Example: 0x150 gives 1. The -1 case makes Get_BatteryLife
        /// use its fallback.
        /// </summary>
        public int Get_BatteryLife2()
        {
            Trace.WriteLine("Get_USBChargeMode2");
            int nResult = RESULT_FAIL;
            uint value = 0;
            try
            {
                nResult = ACPIController.GetMethod2(268);
                if (nResult != -1)
                {
                    value = (uint)nResult;
                    value &= 0xFF;
                    if (value == 0x50)
                    {
                        nResult = 1;
                    }
                    else if (value == 0x64)
                    {
                        nResult = 0;
                    }
                    else
                    {
                        nResult = -1;
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine("Get_USBChargeMode exception : " + ex.HResult.ToString() + ex.ToString());
                if (ex.HResult == -458757)
                {
                    throw ex;
                }
                nResult = RESULT_FAIL;
                return nResult;
            }
            Trace.WriteLine("Get_BatteryLife2 nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Maps 1 to 0x50 and 0 to 0x64, the inverse of Get_BatteryLife2, and writes the result
        /// with SetMethod2 and a third argument of 0x01. Returns nSetValue on success and -1
        /// otherwise.
        /// </summary>
        public int Set_BatteryLife2(int nSetValue)
        {
            Trace.WriteLine("Set_BatteryLife2");
            int nResult = RESULT_FAIL;
            int value = 0;
            if ((0 != nSetValue) && (1 != nSetValue))
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            if (nSetValue == 1)
            {
                value = 0x50;
            }
            else
            {
                value = 0x64;
            }
            try
            {
                if (ACPIController.SetMethod2(268, value, 0x01))
                {
                    nResult = nSetValue;
                }
            }
            catch (Exception)
            {
                nResult = RESULT_FAIL;
                return nResult;
            }
            Trace.WriteLine("Set_USBChargeMode2 nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Adds Modify rights for the account name "Users" to the shared folder if it already
        /// exists, again as container-inherit and object-inherit rules. Nothing is created when the
        /// folder is absent. Every error, including a failure to resolve the name or to change the
        /// ACL, is only logged.
        /// </summary>
        private void SetLGCCFolderWriterable()
        {
            try
            {
                if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center"))
                {
                    DirectoryInfo theDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center");
                    DirectorySecurity dSecurity = theDir.GetAccessControl();
                    string Users = "Users";

                    dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(Users, FileSystemRights.Modify, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                    dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(Users, FileSystemRights.Modify, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                    theDir.SetAccessControl(dSecurity);
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(" SetLGCCFolderWriterable ex: " + ex.ToString());
            }
        }

        /// <summary>
        /// Returns the raw ShowHotkeyMap DWORD with no range check; the uint round trip leaves the
        /// number unchanged. There is no try, so a missing key or value throws to the caller.
        /// </summary>
        public int Get_HotkeymapSetting()
        {
            Trace.WriteLine("Get_HotkeymapSetting");
            int nResult = RESULT_FAIL;

            uint value;
            RegistryKey rkOSDMouseInfo2 = Registry.CurrentUser.OpenSubKey(@"Software\LGE\OSD", RegistryKeyPermissionCheck.ReadWriteSubTree);
            value= (uint)(int)(rkOSDMouseInfo2.GetValue("ShowHotkeyMap"));

            nResult = (int)value;

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        /// <summary>
        /// Writes ShowHotkeyMap, reads it back, and returns the value only when the read-back
        /// equals it; otherwise returns -1. A missing key throws to the caller.
        /// </summary>
        public int Set_HotkeymapSetting(int nSetValue)
        {
            Trace.WriteLine("Set_HotkeymapSetting");
            int nResult = RESULT_FAIL;

            if (0 > nSetValue || nSetValue > 1)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }

            uint value;
            RegistryKey rkOSDMouseInfo2 = Registry.CurrentUser.OpenSubKey(@"Software\LGE\OSD", RegistryKeyPermissionCheck.ReadWriteSubTree);
            rkOSDMouseInfo2.SetValue("ShowHotkeyMap", nSetValue);
            value = (uint)(int)(rkOSDMouseInfo2.GetValue("ShowHotkeyMap"));

            if (nSetValue == value)
            {
                nResult = nSetValue;
            }

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        public int Get_HotkeyLockSetting()
        {
            Trace.WriteLine("Get_HotkeySetting");
            int nResult = RESULT_FAIL;            
            // Returns function 0x407 raw, with no masking or range check.
            nResult = ACPIController.GetMethod(0x407);                             
            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        public int Set_HotkeyLockSetting(int nSetValue)
        {
            Trace.WriteLine("Set_HotkeySetting");
            int nResult = RESULT_FAIL;

            if (0 > nSetValue || nSetValue > 1)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            // The write happens only when function 0x407 reads as something other than -1. The
            // check uses GetMethod, while the write goes through SetMethod2 with a third argument
            // of 0x01. Neither call is in a try.
            int test = ACPIController.GetMethod(0x407);
            if(-1 != test)
            {

                if (ACPIController.SetMethod2(0x407, nSetValue, 0x01) == false)
                {
                    nResult = RESULT_FAIL;
                }
                else
                {
                    nResult = nSetValue;
                }
            }

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        public int Get_ODDStatus()
        {
            Trace.WriteLine("Get_ODDStatus");
            int nResult = RESULT_FAIL;
            // Runs the ODD control executable from the application base directory, hidden, with
            // the argument "Get", and returns its exit code. If it is still running after 10
            // seconds, reading ExitCode throws and the catch returns -1. A missing executable also
            // ends in the catch.
            try
            {
                System.Diagnostics.Process SetOddControl = new System.Diagnostics.Process();
                SetOddControl.StartInfo.UseShellExecute = false;
                SetOddControl.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                SetOddControl.StartInfo.RedirectStandardOutput = true;
                SetOddControl.StartInfo.CreateNoWindow = true;
                SetOddControl.StartInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LGODDControl.exe");
                SetOddControl.StartInfo.Arguments = string.Format("Get");
                SetOddControl.Start();
                SetOddControl.WaitForExit(10000);
                nResult = SetOddControl.ExitCode;
                
            }
            catch(Exception ex)
            {
                Trace.WriteLine(" Get_ODDStatus exception" + ex.ToString());
                nResult = RESULT_FAIL;
            }

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        public int Set_ODDStatus(int nSetValue)
        {
            Trace.WriteLine("Set_ODDStatus");
            int nResult = RESULT_FAIL;

            // Only 1 and 2 are accepted: 1 sends "SetSilent" and 2 sends "SetPeformance". The
            // argument strings reach the executable as written, and its exit code is returned.
            if(nSetValue < 0x01 || nSetValue > 0x02)
            {
                return nResult;
            }

            try
            {
                System.Diagnostics.Process SetOddControl = new System.Diagnostics.Process();
                SetOddControl.StartInfo.UseShellExecute = false;
                SetOddControl.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                SetOddControl.StartInfo.RedirectStandardOutput = true;
                SetOddControl.StartInfo.CreateNoWindow = true;
                SetOddControl.StartInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LGODDControl.exe");
                if (0x01 == nSetValue)
                {
                    SetOddControl.StartInfo.Arguments = string.Format("SetSilent");
                }
                else if(0x02 == nSetValue)
                {
                    SetOddControl.StartInfo.Arguments = string.Format("SetPeformance");
                }

                SetOddControl.Start();
                SetOddControl.WaitForExit(10000);
                nResult = SetOddControl.ExitCode;
            }
            catch(Exception ex)
            {
                Trace.WriteLine(" Get_ODDStatus exception" + ex.ToString());
                nResult = RESULT_FAIL;
            }

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        public int Get_WebcamSetting()
        {
            Trace.WriteLine("Get_WebcamSetting");
            int nResult = RESULT_FAIL;
            int cacheResult = -1;
            int nSupported = -1;
            // Returns the cached WebcamMode (0 or 1) only after three gates pass. Bit 0x80 of
            // function 0x0F must be set. No file in the Windows lgpslog folder may have a path
            // containing "txt", the first six characters of the model name and "ML". A fixed HKLM
            // software key must exist. Any failed gate returns -1.
            try
            {
                nSupported = ACPIController.GetMethod(0x0F);
                if ((0x80 & nSupported) == 0x00)
                {
                    Trace.WriteLine(" nSupported = ACPIController.GetMethod(0x0f);: " + nSupported.ToString());
                    return nResult;
                }

                // A missing log folder skips the file scan and moves on to the registry checks.
                string logFile = Environment.GetFolderPath(Environment.SpecialFolder.Windows) + @"\lgpslog";
                string[] logFileNames;
                if (Directory.Exists(logFile))
                {
                    logFileNames = Directory.GetFiles(logFile);
                    foreach (string  i in logFileNames)
                    {

                        Trace.WriteLine("filename : " + i);
                        // Substring(0, 6) throws for a null model name or one shorter than six
                        // characters, and the catch returns -1. Each file name costs a new WMI
                        // query through GetModelName.
                        if (i.Contains("txt") && i.Contains(GetModelName().Substring(0, 6)))
                        {
                            Trace.WriteLine("Findfile : " + i);
                            if (i.Contains("ML"))
                            {
                                Trace.WriteLine("Webcam Exception complete");
                                return nResult;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(" Get_WebcamSetting() ; ACPIControllerGetMethod(0x0f); Exception : " + ex.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }

            {
                RegistryKey rkWebcamModeInfo = Registry.CurrentUser.OpenSubKey(@"Software\LGE\OSD", RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (null != rkWebcamModeInfo)
                {
                    cacheResult = (int)(rkWebcamModeInfo.GetValue("WebcamMode", -1));
                    // Only 0 and 1 are accepted. A missing value reads as -1 and fails the check.
                    if (RESULT_FAIL == cacheResult || cacheResult > 1 || cacheResult < 0)
                    {
                        nResult = RESULT_FAIL;
                        return nResult;
                    }
                }
                else
                {
                    nResult = RESULT_FAIL;
                    Trace.WriteLine("null == rkOSDMouseInfo nResult : " + nResult.ToString());
                    return nResult;
                }
                {
                    {
                        RegistryKey rkOSDMouseInfo;

                        // This code is outside any try, so a failing OS query or registry open
                        // throws to the caller. An OSArchitecture string containing "32" selects
                        // the native key; anything else selects the Wow6432Node view.
                        OS oSInformation = WMIHelper.GetOSInformation(Environment.MachineName, "", "");
                        if (oSInformation.OSArchitecture.Contains("32"))
                        {
                            rkOSDMouseInfo = Registry.LocalMachine.OpenSubKey(@"Software\Cyberlink\YouCam", RegistryKeyPermissionCheck.ReadSubTree);
                        }
                        else
                            rkOSDMouseInfo = Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\Cyberlink\YouCam", RegistryKeyPermissionCheck.ReadSubTree);

                        if (null == rkOSDMouseInfo)
                        {
                            nResult = RESULT_FAIL;
                            Trace.WriteLine("null == rkOSDMouseInfo nResult : " + nResult.ToString());
                            return nResult;
                        }

                        // The returned value comes from the user's OSD key; the HKLM key only has
                        // to exist.
                        nResult = cacheResult;

                        Trace.WriteLine(" nResult : " + nResult.ToString());

                        return nResult;
                    }
                }
            }
        }

        public int Set_WebcamSetting(int nSetValue)
        {
            Trace.WriteLine("Set_WebcamSetting");
            int nResult = RESULT_FAIL;
            if (0 != nSetValue && 1 != nSetValue)
            {
                Trace.WriteLine("nSetValue is invailed : " + nSetValue.ToString());
                return nResult;
            }
            // Stores the mode in the per-user OSD key only; no firmware call is made. Success
            // returns 0 whatever value was stored, and a missing key returns -1.
            RegistryKey rkWebcamModeInfo2 = Registry.CurrentUser.OpenSubKey(@"Software\LGE\OSD", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (null != rkWebcamModeInfo2)
            {
                rkWebcamModeInfo2.SetValue("WebcamMode", nSetValue);
            }
            else
            {
                Trace.WriteLine("if (null != rkWebcamModeInfo) failed ");

                return nResult;
            }

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult = 0;
        }


        public int Get_BoostModeSetting()
        {
            Trace.WriteLine("GetBoostMode");
            int nResult;
            try
            {
                nResult = ACPIController.GetMethod(0xBD);
            }
            catch (Exception)
            {
                nResult = RESULT_FAIL;
                return nResult;
            }

            // The result is function 0xBD when it reads 0 or 1. Any other value, including -1,
            // gives -1.
            if (RESULT_FAIL != nResult)
            {
                if(1 != nResult && 0 != nResult)
                {
                    return RESULT_FAIL;
                }
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            else
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
        }

        public int Set_BoostModeSetting(int nSetValue)
        {
            Trace.WriteLine("SetBoostMode");
            int nResult = RESULT_FAIL;


            int nBoostValue = 0;
            if(0 > nSetValue || nSetValue > 1)
            {
                Trace.WriteLine(" nSetValue Incorrect nResult : " + nResult.ToString());
                return nResult;
            }

            try
            {
                nResult = ACPIController.GetMethod(0xBD);
            }
            catch (Exception ex)
            {
                nResult = RESULT_FAIL;
                Trace.WriteLine(" Exception : " + ex.ToString());
                return nResult;
            }
            // The write happens only after function 0xBD reads 0 or 1. A successful SetMethod
            // returns the requested value. If SetMethod returns false, the method falls through
            // and returns the value read before the write.
            if (RESULT_FAIL != nResult)
            {
                if (1 != nResult && 0 != nResult)
                {
                    Trace.WriteLine(" GetMethod nResult : Failed" + nResult.ToString());
                    return RESULT_FAIL;
                }

                nBoostValue = nSetValue;
                if (ACPIController.SetMethod(0xBD, nBoostValue))
                {
                    Trace.WriteLine(" SetMethod Success" );
                    return nSetValue;
                }
            }
            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        public int Get_EcoMode()
        {
            Trace.WriteLine("Get_EcoMode");
            int nResult = RESULT_FAIL;
            int  nData = RESULT_FAIL;
            
            try
            {
                nData = ACPIController.GetMethod(0xEF);
            }
            catch (Exception ex)
            {
                nResult = RESULT_FAIL;
                Trace.WriteLine("nResult = ACPIController.GetMethod(0xEF); ex :  " + ex.ToString());
                return nResult;
            }
 
            // Keeps the low 7 bits. A -1 read becomes 0x7F (127) here and is rejected by the range
            // check, as is any value above 2.
            nData &= 0x7F;
            if(nData < 0 || nData > 2)
            {
                nResult = RESULT_FAIL;
                Trace.WriteLine("nEcoMode is invalied");
                return nResult;
            }
            // Firmware 0 is reported as 1 and 1 as 0, while 2 stays 2. Set_EcoMode writes the
            // inverse of this mapping.
            switch (nData)
            {
                case 0:
                    nResult = 1;
                    break;
                case 1:
                    nResult=  0;
                    break;
                case 2:
                    nResult = 2;
                    break;                    
                default:
                    break;
            }

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        public int Set_EcoMode(int nSetValue)
        {
            Trace.WriteLine("Set_EcoMode");
            int nResult = RESULT_FAIL;

            if (0 > nSetValue || nSetValue > 2)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }

            int hwnd;
            try
            {
                // FindWindow returns IntPtr.Zero when no window matches, so each further title is
                // tried only while the handle is still 0. The three titles are localized forms of
                // the same dialog name.
                hwnd = (int)FindWindow("#32770", "Configurações avançadas");
                if (hwnd == 0)
                {
                    hwnd = (int)FindWindow("#32770", "Advanced Settings");
                    if (hwnd == 0)
                    {
                        hwnd = (int)FindWindow("#32770", "고급설정");
                    }
                }

                switch (nSetValue)
                {
                    case 0:
                        // The result set in the dialog branch is overwritten by the firmware
                        // write, so the return depends only on SetMethod: the requested value on
                        // success and -1 otherwise. Value 0 writes 1, 1 writes 0 and 2 writes 2.
                        if (hwnd > 0)
                        {
                            PostMessage(hwnd, WM_READERMODE_OFF, 0, 0);
                            nResult = 0;
                        }
                        nResult = ACPIController.SetMethod(0xEF, 0x1) ? 0 : RESULT_FAIL;
                        return nResult;
                    case 1:
                        if (hwnd > 0)
                        {
                            PostMessage(hwnd, WM_READERMODE_OFF, 0, 0);
                            nResult = 1;
                        }
                        nResult = ACPIController.SetMethod(0xEF, 0x0) ? 1 : RESULT_FAIL;
                        return nResult;
                    case 2:
                        if (hwnd > 0)
                        {
                            PostMessage(hwnd, WM_READERMODE_ON, 0, 0);
                            nResult = 2;
                        }
                        nResult = ACPIController.SetMethod(0xEF, 0x2) ? 2 : RESULT_FAIL;
                        return nResult;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("switch (" + nSetValue.ToString() + ") ex : " + ex.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }

            Trace.WriteLine(" nResult : " + nResult.ToString());
            return nResult;
        }

        public int Get_TouchScreenMode()
        {
            // 0 : off, 1 : on, -1 : not supported
            int hr = -1;
            bool bSupported = false;
            string strHID = "";

            // Finds a touch-screen driver by scanning a device-class registry key for a DriverDesc
            // containing "HID-compliant touch screen" and taking its MatchingDeviceId. If several
            // subkeys match, the last one read wins; with no match the method returns -1.
            RegistryKey rkClassSubKeys = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Class\{745a17a0-74d3-11d0-b6fe-00a0c90f57da}");
            foreach (string ks in rkClassSubKeys.GetSubKeyNames())
            {
                if (ks.Contains("Properties")) // Skip the Properties subkey
                    continue;
                RegistryKey rkOSDInfo = rkClassSubKeys.OpenSubKey(ks);
                string strDriverDesc = (string)rkOSDInfo.GetValue("DriverDesc", "");
                if (strDriverDesc.Contains("HID-compliant touch screen"))
                {
                    bSupported = true;
                    strHID = (string)rkOSDInfo.GetValue("MatchingDeviceId", "");
                }
            }

            if ((bSupported == false) || (strHID == ""))
                 return hr;

            
            // Returns 1 if a Win32_PnPEntity whose HardwareID list contains that ID has status OK,
            // Degraded or Pred Fail, and 0 for any other status. If no entity matches, hr stays
            // -1.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select HardwareID, Status from Win32_PnPEntity");

            try
            {
                if (searcher != null)
                {

                    foreach (ManagementObject mo in searcher.Get())
                    {
                        try
                        {
                            // A null Status throws here, and the inner catch skips only that
                            // entity.
                            string status = mo.GetPropertyValue("Status").ToString();

                            string[] hwid = (string[])mo.GetPropertyValue("HardwareID");
                            if (hwid != null && hwid.Length > 0)
                            {
                                for (int i = 0; i < hwid.Length; i++)
                                {
                                    // Contains is a substring test, so the ID also matches longer
                                    // hardware IDs that include it. The last matching entity
                                    // decides hr.
                                    if (hwid[i].Contains(strHID))
                                    {
                                        if (status == "OK" || status == "Degraded" || status == "Pred Fail")
                                            hr = 1;
                                        else
                                            hr = 0;

                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Trace.WriteLine("Get_TouchScreenMode foreach exception : " + e.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Get_TouchScreenMode exception : " + ex.ToString());
            }
            Trace.WriteLine("Get_TouchScreenMode return : " + hr.ToString());
            return hr;

        }

        public int Get_BacklitKeyboardMode()
        {
            Trace.WriteLine("Get_BacklitKeyboardMode");
            int nResult = RESULT_FAIL;
            try
            {
                // Models whose name contains "15G870" or "15GD870" read function 0xed; all others
                // read 0x400. The getters, setters and level reader for the backlight use the same
                // choice, except Set_BacklitKeyboardLevel.
                if (GetModelName().Contains("15G870") || GetModelName().Contains("15GD870"))
                {
                    nResult = ACPIController.GetMethod(0xed);
                }
                else
                {
                    nResult = ACPIController.GetMethod(0x400);
                }
                Trace.WriteLine(" Get_BacklitKeyboardMode()   data : " + nResult.ToString("x"));
                if (nResult != RESULT_FAIL)
                {
                    // Bit 7 must be set or the result is -1. Bits 5-6 equal to 1 select the level
                    // from Get_BacklitKeyboardLevel (2 gives 1, 4 gives 2, anything else 0); any
                    // other value in bits 5-6 gives 0. Example: 0xA4 has bit 7 set, bits 5-6 = 1
                    // and level 4, so it returns 2.
                    int nNVM = (nResult & 0x80) >> 7;
                    if (1 == nNVM)
                    {
                        int lightoff = (nResult & 0x60) >> 5;
                        if (0x01 == lightoff)
                        {
                            // Get_BacklitKeyboardLevel does its own read of the same function, so
                            // the level comes from a second firmware read.
                            int backlights = Get_BacklitKeyboardLevel();
                            if (0x02 == backlights) //low
                            {
                                nResult = 1;
                            }
                            else if (0x04 == backlights)	//high
                            {
                                nResult = 2;
                            }
                            else
                            {
                                nResult = 0; 	//Off
                            }
                        }
                        else
                        {
                            nResult = 0;;
                        }
                    }
                    else
                    {
                        nResult = RESULT_FAIL;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(" Get_BacklitKeyboardMode() ; ACPIController.GetMethod(0x400); Exception : " + ex.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }
            Trace.WriteLine(" Get_BacklitKeyboardMode nResult : " + nResult.ToString());
            return nResult;
        }

        public int Set_BacklitKeyboardMode(int nSetValue)
        {
            Trace.WriteLine("Set_BacklitKeyboardMode");
            int nResult = RESULT_FAIL;
            if (0 > nSetValue || nSetValue > 2)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            try
            {
                uint nData;
                if (GetModelName().Contains("15G870") || GetModelName().Contains("15GD870"))
                {
                    nData = (uint)ACPIController.GetMethod(0xed);
                }
                else
                {
                    nData = (uint)ACPIController.GetMethod(0x400);
                }
                // The mask 0xFFFFFF90 clears bits 0-3, 5 and 6 and keeps bit 4, bit 7 and the
                // upper bits. Mode 1 then sets 0x22 (bits 5-6 = 1, level 2) and mode 2 sets 0x24
                // (level 4). Example: 0xA4 set to mode 1 becomes 0xA2, which
                // Get_BacklitKeyboardMode reads back as 1.
                uint nTemp = nData & 0xFFFFFF90;

                switch (nSetValue)
                {
                    case 0:		// Write Off
                        // Mode 0 leaves bits 5-6 and the level at 0. The second mask changes
                        // nothing after the first.
                        nData = nTemp;
                        nTemp = nData & 0xFFFFFFF0;
                        nData = nTemp;
                        break;
                    case 1:		//Write Lower
                        nData = nTemp | 0x22;
                        break;
                    case 2:  	//Write High
                        nData = nTemp | 0x24;
                        break;
                    default:

                        break;
                }
                Trace.WriteLine(" Set_BacklitKeyboardMode()   data : " + nData.ToString("x"));
                // Function 0xed is written through SetMethod; function 0x400 is written through
                // SetMethod2 with a third argument of 1.
                if (GetModelName().Contains("15G870") || GetModelName().Contains("15GD870"))
                {
                    if (ACPIController.SetMethod(0xed, (int)nData) == false)
                    {
                        return RESULT_FAIL;
                    }
                }
                else if (ACPIController.SetMethod2(0x400, (int)nData, 1) == false)
                {
                    return RESULT_FAIL;
                }
                nResult = nSetValue;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(" Set_BacklitKeyboardMode() ; ACPIController.GetMethod(0x400); Exception : " + ex.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }
            return nResult;
        }

        public int Get_BacklitKeyboardLevel()
        {
            Trace.WriteLine("Get_BacklitKeyboardLevel");
            int nResult = RESULT_FAIL;
            try
            {
                if (GetModelName().Contains("15G870") || GetModelName().Contains("15GD870"))
                {
                    nResult = ACPIController.GetMethod(0xed);
                }
                else
                {
                    nResult = ACPIController.GetMethod(0x400);
                }
                Trace.WriteLine(" Get_BacklitKeyboardLevel()   data : " + nResult.ToString("x"));
                // Returns the low 4 bits of the model-selected function. A -1 read passes through
                // unmasked.
                if (nResult != RESULT_FAIL)
                {
                    int nNVM = nResult & 0x0F;
                    nResult = nNVM;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(" Get_BacklitKeyboardLevel() ; ACPIController.GetMethod(0x400); Exception : " + ex.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }
            Trace.WriteLine("Get_BacklitKeyboardLevel nResult : " + nResult.ToString());
            return nResult;
        }

        public int Set_BacklitKeyboardLevel(int nSetValue)
        {
            Trace.WriteLine("Set_BacklitKeyboardLevel");
            int nResult = RESULT_FAIL;

            if (0 > nSetValue || nSetValue > 4)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            try
            {
                // Accepts 0 to 4 and replaces only the low 4 bits. Unlike the other backlight
                // methods, it always reads and writes function 0x400, whatever the model. Example:
                // 0xA2 set to level 4 becomes 0xA4.
                uint nData = (uint)ACPIController.GetMethod(0x400);
                uint nTemp = nData & 0xFFFFFFF0;
                nData = nTemp | (uint)nSetValue;

                    Trace.WriteLine(" Set_BacklitKeyboardLevel()   data : " + nData.ToString("x"));

                if (ACPIController.SetMethod2(0x400, (int)nData, 1) == false)
                {
                    return RESULT_FAIL;
                }
                nResult = nSetValue;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(" Set_BacklitKeyboardLevel() ; ACPIController.GetMethod(0x400); Exception : " + ex.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }
            return nResult;
        }

        public int Get_USBTypeCMode()
        {
            Trace.WriteLine("Get_USBTypeCMode");
            int nResult = RESULT_FAIL;
            try
            {
                nResult = ACPIController.GetMethod(0x40A);

                Trace.WriteLine(" Get_USBTypeCMode()   data : " + nResult.ToString("x"));
                if (nResult != RESULT_FAIL)
                {
                    // Bits 8-9 of function 0x40A hold the mode. Values 0 to 2 are returned and 3
                    // gives -1. Example: 0x0150 gives 1.
                    int nNVM = (nResult & 0x300) >> 8;
                    if (nNVM >= 0 && nNVM <= 2)
                    {
                        nResult = nNVM;
                    }
                    else
                    {
                        nResult = RESULT_FAIL; 
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(" Get_USBTypeCMode() ; ACPIController.GetMethod(0x40A); Exception : " + ex.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }
            Trace.WriteLine(" Get_USBTypeCMode nResult : " + nResult.ToString());
            return nResult;
        }

        public int Set_USBTypeCMode(int nSetValue)
        {
            Trace.WriteLine("Set_USBTypeCMode");
            int nResult = RESULT_FAIL;
            if (0 > nSetValue || nSetValue > 2)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            try
            {
                uint nData = (uint)ACPIController.GetMethod(0x40A);
                // Clears bits 8-9 with 0xFFFFFCFF and then sets 0x100 or 0x200, keeping the low
                // byte that holds the battery level. Example: 0x0150 set to 2 becomes 0x0250. The
                // write uses the two-argument SetMethod2.
                uint nTemp = nData & 0xFFFFFCFF;

                switch (nSetValue)
                {
                    case 0:		// Only With Power
                        nData = nTemp;
                        break;
                    case 1:		//charging battery level
                        nData = nTemp | 0x100;
                        break;
                    case 2:  	//charging remained battery
                        nData = nTemp | 0x200;
                        break;
                    default:
                        break;
                }
                Trace.WriteLine(" Set_USBTypeCMode()   data : " + nData.ToString("x"));
                if (ACPIController.SetMethod2(0x40A, (int)nData) == false)
                {
                    return RESULT_FAIL;
                }
                nResult = nSetValue;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(" Set_USBTypeCMode() ; ACPIController.GetMethod(0x40A); Exception : " + ex.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }
            return nResult;
        }

        public int Get_USBTypeCBatteryLevel()
        {
            Trace.WriteLine("Get_BacklitKeyboardLevel");
            int nResult = RESULT_FAIL;
            try
            {
                nResult = ACPIController.GetMethod(0x40A);
                Trace.WriteLine(" Get_BacklitKeyboardLevel()   data : " + nResult.ToString("x"));
                if (nResult != RESULT_FAIL)
                {
                    // Returns the low byte of function 0x40A without a range check; for example,
                    // 0x0150 gives 80. A -1 read passes through unmasked.
                    int nNVM = nResult & 0xFF;
                    nResult = nNVM;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(" Get_BacklitKeyboardLevel() ; ACPIController.GetMethod(0x400); Exception : " + ex.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }
            Trace.WriteLine("Get_BacklitKeyboardLevel nResult : " + nResult.ToString());
            return nResult;
        }

        public int Set_USBTypeCBatteryLevel(int nSetValue)
        {
            Trace.WriteLine("Set_USBTypeCBatteryLevel");
            int nResult = RESULT_FAIL;

            if (0 > nSetValue || nSetValue > 100)
            {
                Trace.WriteLine(" nResult : " + nResult.ToString());
                return nResult;
            }
            try
            {
                uint nData = (uint)ACPIController.GetMethod(0x40A);
                // Accepts 0 to 100 and replaces only the low byte, keeping the mode in bits 8-9.
                // Example: 0x0150 set to 30 becomes 0x011E.
                uint nTemp = nData & 0xFFFFFF00;
                nData = nTemp | (uint)nSetValue;
                Trace.WriteLine(" Set_USBTypeCBatteryLevel()   data : " + nData.ToString("x"));
                if (ACPIController.SetMethod2(0x40A, (int)nData) == false)
                {
                    return RESULT_FAIL;
                }
                nResult = nSetValue;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(" Set_USBTypeCBatteryLevel() ; ACPIController.GetMethod(0x40A); Exception : " + ex.ToString());
                nResult = RESULT_FAIL;
                return nResult;
            }
            return nResult;
        }


        private void SetNoOwership()
        {
            // Creates the NoOwnership.dat marker containing "Enabled" in the shared folder, and
            // creates the folder with Everyone Modify rights if needed. An existing file that
            // contains "Enabled" makes the method return early; an existing file without it is
            // left as it is.
            int cacheResult = -1;
            try
            {
                if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center") && 
                File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\NoOwnership.dat"))
                {
                    string value = File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\NoOwnership.dat");
                    if (value.Contains("Enabled"))
                        return;
                }
            }

            catch(Exception)
            {
                cacheResult = -1;
            }
            if (1 == cacheResult)
                return;

            // Only the check above is inside a try. Folder or file errors from here on propagate
            // to the Get_/Set_ method that called SetNoOwership.
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center"))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center");
                DirectoryInfo theDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center");
                DirectorySecurity dSecurity = theDir.GetAccessControl();
                SecurityIdentifier everyOne = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(everyOne, FileSystemRights.Modify, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(everyOne, FileSystemRights.Modify, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                theDir.SetAccessControl(dSecurity);
            }

            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\NoOwnership.dat"))
            {

                File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\SELSALIO Software\SELSALIO Control Center\NoOwnership.dat", "Enabled");
            }
        }
    }
}
