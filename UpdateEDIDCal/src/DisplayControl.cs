/*
 * Adjusts the desktop colour settings of one display through the graphics driver's COM interface
 * in IGFXEXTLib. GetMonitorUid, usually reached through InitDisplay, must run first: it enumerates
 * attachable devices and stores the matching device UID, which every later request writes into
 * bytes 0–3 of its buffer. Each get or set method reads the whole 44-byte gamma block with
 * GetDeviceData. For writes, it patches 4-byte slots and sends the whole block back with
 * SetDeviceData, so slots it does not touch keep the driver's values. The six-argument
 * SetCurrentSettings overloads store start values, targets and per-tick steps in fields, then
 * start a 500 ms timer. M_Settingtimer_Elapsed uses those fields to step the red, green and blue
 * brightness slots and stops the timer on the tenth tick.
 */
using IGFXEXTLib;
using System;
using System.Diagnostics;
using System.Timers;

namespace UpdateEDIDCal
{
    class DisplayControl
    {
        /// <summary>
        /// Selects the driver data block that the gamma, brightness and contrast methods below read
        /// and write with 44-byte (11 × 4) buffers.
        /// </summary>
        private Guid IGFX_DESKTOP_GAMMA = new Guid("0155f7ac-f8a1-4e64-b2e0-5b58f7821dc3");
        /// <summary>
        /// Selects the data block read by SetSaturationSetting, which uses a 52-byte (13 × 4)
        /// buffer.
        /// </summary>
        private Guid IGFX_GET_SET_HUESAT_INFO_GUID = new Guid("1cc2bb24-5d6f-4557-8bfb-830c4f4da701");

        /// <summary>
        /// 500 ms interval per ramp tick, so a ramp of ChangeTimeOut (10) ticks spans about 5
        /// seconds of timer time.
        /// </summary>
        private System.Timers.Timer m_Settingtimer = new System.Timers.Timer(500);

        public EventHandler CUIisInvalid;

        /// <summary>
        /// Used for device enumeration; set by IsIntelAvailable and replaced on each GetMonitorUid
        /// call.
        /// </summary>
        private ICUIExternal3 m_pCUIExternal3;
        /// <summary>
        /// Recreated at the start of each get/set method; M_Settingtimer_Elapsed creates none and
        /// uses whatever instance the last of those methods left here.
        /// </summary>
        private ICUIExternal8 m_pCUIExternal8;

        /// <summary>
        /// Each value is the index of a 32-bit slot in the 44-byte gamma block, so its byte offset
        /// is value × 4. For example, IGFX_REDBRIGHTNESS = 5 covers bytes 20–23 and
        /// IGFX_BLUECONTRAST = 10 covers the last slot, bytes 40–43. Values start at 2; slot 0
        /// carries the device UID in each request.
        /// </summary>
        public enum IGFX_Setting
        {
            IGFX_REDGAMMA = 2,
            IGFX_GREENGAMMA,
            IGFX_BLUEGAMMA,
            IGFX_REDBRIGHTNESS,
            IGFX_GREENBRIGHTNESS,
            IGFX_BLUEBRIGHTNESS,
            IGFX_REDCONTRAST,
            IGFX_GREENCONTRAST,
            IGFX_BLUECONTRAST,
        }

        /// <summary>
        /// Compared for equality with the reported status, so any status other than exactly 1
        /// counts as attached.
        /// </summary>
        const int IGFX_DISPLAY_DEVICE_NOTATTACHED = 0x00000001;   // The display device is not part of the  desktop.

        /// <summary>
        /// UID of the chosen display, set by GetMonitorUid; 0 means none has been found yet. It is
        /// copied into bytes 0–3 of every request buffer, so calls made before a successful lookup
        /// send UID 0.
        /// </summary>
        private uint m_dwDeviceUID;

        // Tick echelon
        private uint TargetValue0;
        private uint TargetValue1;
        private uint TargetValue2;

        /// <summary>
        /// Start values of the red, green and blue brightness slots (5, 6, 7), filled by the
        /// private GetCurrentSettings overload.
        /// </summary>
        private uint PreValueR;
        private uint PreValueG;
        private uint PreValueB;
        /// <summary>
        /// Per-tick steps for the uint ramp overload; a negative step is held as its unsigned bit
        /// pattern.
        /// </summary>
        private uint TicGapR;
        private uint TicGapG;
        private uint TicGapB;

        /// <summary>
        /// Number of timer ticks in a ramp, and also the divisor used to compute each per-tick
        /// step.
        /// </summary>
        const int ChangeTimeOut = 10;
        int nTickCnt = 0;

        /// <summary>
        /// Brightness targets, written unchanged on the final tick of the ramp.
        /// </summary>
        int nTargetValue0;
        int nTargetValue1;
        int nTargetValue2;

        /// <summary>
        /// Base values of the ramp: tick n writes nPreValue + nTicGap × n for each channel.
        /// </summary>
        int nPreValueR;
        int nPreValueG;
        int nPreValueB;

        /// <summary>
        /// Per-tick steps, computed with integer division that truncates toward zero.
        /// </summary>
        int nTicGapR;
        int nTicGapG;
        int nTicGapB;

        public DisplayControl()
        {
        }

        /// <summary>
        /// Probes whether the driver COM class can be created. Any exception, such as the class not
        /// being registered, is traced and gives false; on success the instance is kept in
        /// m_pCUIExternal3.
        /// </summary>
        public bool IsIntelAvailable()
        {
            try
            {
                m_pCUIExternal3 = new CUIExternalClass();

                Trace.WriteLine("m_pCUIExternal3 = new IGFXEXTLib.CUIExternalClass");
            }
            catch (Exception e)
            {
                Trace.WriteLine("m_pCUIExternal3 = new IGFXEXTLib.CUIExternalClass ex:" + e.ToString());

                return false;
            }

            return true;
        }

        public bool InitDisplay()
        {
            Trace.WriteLine("InitDisplay");

            // Tries device types 2 to 5 in order and stops at the first type for which
            // GetMonitorUid finds an attached device, so the lowest matching type wins when
            // several match.
            for (uint i = 2; i < 6; i++)
            {
                try
                {
                    if (GetMonitorUid(i))
                        break;
                }
                catch (Exception e)
                {
                    // Only an exception escaping GetMonitorUid makes this method return false.
                    Trace.WriteLine("InitDisplay false : " + e.ToString());

                    return false;
                }

            }

            Trace.WriteLine("InitDisplay true m_dwDeviceUID: " + m_dwDeviceUID.ToString());

            // Returns true even when no type matched; m_dwDeviceUID then keeps its earlier value,
            // which is 0 if no device was ever found.
            return true;
        }

        /// <summary>
        /// Looks up the UID of an attached device of the requested type, first under the first
        /// display name and then under the second. On a match it stores the UID in m_dwDeviceUID
        /// and returns true.
        /// </summary>
        public bool GetMonitorUid(uint dwDeviceTypeReq)
        {
            Trace.WriteLine("GetMonitorUid");

            bool bRet = false;

            uint dwDevUid = 0;
            uint dwDeviceType = 0;
            uint dwStatus = 0;

            string bstrDev1;
            string bstrDev2;

            // A failed creation is only traced: m_pCUIExternal3 keeps any instance from an earlier
            // call, and if it is still null the method returns false without enumerating.
            try
            {
                m_pCUIExternal3 = new CUIExternalClass();
                Trace.WriteLine("m_pCUIExternal3 = new IGFXEXTLib.CUIExternalClass");
            }
            catch (Exception ex)
            {
                Trace.WriteLine("m_pCUIExternal3 = new IGFXEXTLib.CUIExternalClass ex:" + ex.ToString());
            }

            bstrDev1 = "\\\\.\\Display1";
            bstrDev2 = "\\\\.\\Display2";

            if (m_pCUIExternal3 != null)
            {
                // Enumeration indices 0 to 3 are tried; a call that throws is traced and the loop
                // moves on to the next index.
                for (uint i = 0; i < 4; i++)
                {
                    try
                    {
                        // Request the device descriptor for the specified monitor
                        dwDevUid = 0;
                        dwDeviceType = 0;
                        dwStatus = 0;
                        // The outputs are reset just before the call, so a call that throws leaves
                        // device type 0, which cannot match the types 2 to 5 that InitDisplay
                        // requests.
                        m_pCUIExternal3.EnumAttachableDevices(bstrDev1, i, out dwDevUid, ref dwDeviceType, out dwStatus);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("m_pCUIExternal3.EnumAttachableDevices(bstrDev1, i, out uidMonitor, dwDeviceType, out dwStatus); e: " + ex);
                    }

                    // A match needs the exact device type and a status other than the "not
                    // attached" value.
                    if (dwDeviceTypeReq == dwDeviceType && IGFX_DISPLAY_DEVICE_NOTATTACHED != dwStatus)
                    {
                        //Valid uid for monitor
                        m_dwDeviceUID = dwDevUid;
                        bRet = true;
                        break;
                    }
                }

                // Falls back to the second display name only while m_dwDeviceUID is 0, so a UID
                // stored by an earlier call also skips this scan.
                if (m_dwDeviceUID == 0)
                {
                    for (uint i = 0; i < 4; i++)
                    {
                        try
                        {
                            // Request the device descriptor for the specified monitor
                            dwDevUid = 0;
                            dwDeviceType = 0;
                            dwStatus = 0;
                            m_pCUIExternal3.EnumAttachableDevices(bstrDev2, i, out dwDevUid, ref dwDeviceType, out dwStatus);
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine("m_pCUIExternal3.EnumAttachableDevices(bstrDev2, j, out uidMonitor, dwDeviceType, out dwStatus); e: " + ex);
                        }

                        if (dwDeviceTypeReq == dwDeviceType && IGFX_DISPLAY_DEVICE_NOTATTACHED != dwStatus)
                        {
                            //Valid uid for monitor
                            m_dwDeviceUID = dwDevUid;
                            bRet = true;
                            break;
                        }
                    }
                }

                // A match that reported UID 0 is treated as no match.
                if (m_dwDeviceUID == 0)
                {
                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Reads the gamma block and returns the 32-bit slot numbered by IGFX_setting (an
        /// IGFX_Setting value); for example, 7 returns bytes 28–31, blue brightness. Any failure
        /// inside the try, including an index outside 0–10, returns uint.MaxValue.
        /// </summary>
        public uint GetCurrentSettings(int IGFX_setting)
        {
            m_pCUIExternal8 = new CUIExternalClass();

            UInt32 dwOut = 0;           //return data to ignore
            uint dwSize = (uint)(11 * 4);

            try
            {
                byte[] abBuf = new byte[dwSize];

                //put destination monitor UID in first 4 bytes of parameter buffer
                byte[] uId = BitConverter.GetBytes(m_dwDeviceUID);
                abBuf[0] = uId[0];
                abBuf[1] = uId[1];
                abBuf[2] = uId[2];
                abBuf[3] = uId[3];

                // abBuf is passed by reference to its first byte together with its full size, and
                // the result is read back from the same array; dwOut is not used.
                m_pCUIExternal8.GetDeviceData(IGFX_DESKTOP_GAMMA, dwSize, ref abBuf[0], out dwOut);

                // Convert param buf to int array
                uint[] iGamma = new uint[abBuf.Length / 4];
                // Copies the 44 bytes unchanged into 11 uints, so each slot is read in the
                // machine's byte order, the same order BitConverter used for the UID.
                Buffer.BlockCopy(abBuf, 0, iGamma, 0, abBuf.Length);

                return iGamma[IGFX_setting];
            }
            catch (Exception)
            {
                return uint.MaxValue;
            }
        }

        /// <summary>
        /// Fills PreValueR, PreValueG and PreValueB from slots 5, 6 and 7, the red, green and blue
        /// brightness slots. On failure the fields keep their earlier values.
        /// </summary>
        void GetCurrentSettings()
        {
            m_pCUIExternal8 = new CUIExternalClass();

            UInt32 dwOut = 0;           //return data to ignore
            uint dwSize = (uint)(11 * 4);

            try
            {
                byte[] abBuf = new byte[dwSize];

                //put destination monitor UID in first 4 bytes of parameter buffer
                byte[] uId = BitConverter.GetBytes(m_dwDeviceUID);
                abBuf[0] = uId[0];
                abBuf[1] = uId[1];
                abBuf[2] = uId[2];
                abBuf[3] = uId[3];

                m_pCUIExternal8.GetDeviceData(IGFX_DESKTOP_GAMMA, dwSize, ref abBuf[0], out dwOut);

                // Convert param buf to int array
                uint[] iGamma = new uint[abBuf.Length / 4];
                Buffer.BlockCopy(abBuf, 0, iGamma, 0, abBuf.Length);

                PreValueR = iGamma[5];
                PreValueG = iGamma[6];
                PreValueB = iGamma[7];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Changes one slot by read-modify-write: it fetches the current block, replaces the 4
        /// bytes at offset IGFX_setting × 4 and writes the whole block back, so other slots keep
        /// the driver's values. For IGFX_GREENGAMMA (3) that is bytes 12–15. Errors inside the try
        /// are ignored.
        /// </summary>
        public void SetCurrentSettings(int IGFX_setting, uint value)
        {
            m_pCUIExternal8 = new CUIExternalClass();

            UInt32 dwOut = 0;           //return data to ignore
            uint dwSize = (uint)(11 * 4);

            try
            {
                byte[] abBuf = new byte[dwSize];

                //put destination monitor UID in first 4 bytes of parameter buffer
                byte[] uId = BitConverter.GetBytes(m_dwDeviceUID);
                abBuf[0] = uId[0];
                abBuf[1] = uId[1];
                abBuf[2] = uId[2];
                abBuf[3] = uId[3];

                m_pCUIExternal8.GetDeviceData(IGFX_DESKTOP_GAMMA, dwSize, ref abBuf[0], out dwOut);

                // Set the requested setting
                byte[] Val = BitConverter.GetBytes(value);
                abBuf[(IGFX_setting * 4)] = Val[0];
                abBuf[(IGFX_setting * 4) + 1] = Val[1];
                abBuf[(IGFX_setting * 4) + 2] = Val[2];
                abBuf[(IGFX_setting * 4) + 3] = Val[3];

                m_pCUIExternal8.SetDeviceData(IGFX_DESKTOP_GAMMA, dwSize, ref abBuf[0], out dwOut);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes aRGB[0], aRGB[1] and aRGB[2] as signed 32-bit values into the brightness slots
        /// (bytes 20–23, 24–27 and 28–31) in one SetDeviceData call, leaving all other slots as
        /// read. An array shorter than 3 throws inside the try and is only traced.
        /// </summary>
        public void SetRGBSettings(int[] aRGB)
        {
            m_pCUIExternal8 = new CUIExternalClass();

            UInt32 dwOut = 0;           //return data to ignore
            uint dwSize = (uint)(11 * 4);

            try
            {
                byte[] abBuf = new byte[dwSize];

                //put destination monitor UID in first 4 bytes of parameter buffer
                byte[] uId = BitConverter.GetBytes(m_dwDeviceUID);
                abBuf[0] = uId[0];
                abBuf[1] = uId[1];
                abBuf[2] = uId[2];
                abBuf[3] = uId[3];

                m_pCUIExternal8.GetDeviceData(IGFX_DESKTOP_GAMMA, dwSize, ref abBuf[0], out dwOut);

                byte[] arraySetvalueR = BitConverter.GetBytes(aRGB[0]);
                byte[] arraySetvalueG = BitConverter.GetBytes(aRGB[1]);
                byte[] arraySetvalueB = BitConverter.GetBytes(aRGB[2]);

                // Set RGBBrightness
                abBuf[(int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4] = arraySetvalueR[0];
                abBuf[((int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4) + 1] = arraySetvalueR[1];
                abBuf[((int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4) + 2] = arraySetvalueR[2];
                abBuf[((int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4) + 3] = arraySetvalueR[3];

                abBuf[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4] = arraySetvalueG[0];
                abBuf[((int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4) + 1] = arraySetvalueG[1];
                abBuf[((int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4) + 2] = arraySetvalueG[2];
                abBuf[((int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4) + 3] = arraySetvalueG[3];

                abBuf[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4] = arraySetvalueB[0];
                abBuf[((int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4) + 1] = arraySetvalueB[1];
                abBuf[((int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4) + 2] = arraySetvalueB[2];
                abBuf[((int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4) + 3] = arraySetvalueB[3];

                m_pCUIExternal8.SetDeviceData(IGFX_DESKTOP_GAMMA, dwSize, ref abBuf[0], out dwOut);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("SetRGBSettings e: " + ex.ToString());
            }
        }

        // arRGB Value
        public void SetCurrentSettings(int IGFX_setting0, uint value0, int IGFX_setting1, uint value1, int IGFX_setting2, uint value2)
        {
            // The setting-index arguments are not read; only the three values become the red,
            // green and blue brightness targets.
            m_pCUIExternal8 = new CUIExternalClass();

            TargetValue0 = value0;
            TargetValue1 = value1;
            TargetValue2 = value2;

            // Reads the current brightness into PreValueR/G/B, because the steps below are
            // computed from those fields.
            GetCurrentSettings();

            // The uint difference can wrap, and the int cast turns it back into a signed value.
            // From 50 to 100 the difference wraps and casts to -50, and -50 / 10 = -5 is stored as
            // its unsigned bit pattern; from 100 to 50 the step is 5.
            TicGapR = (uint)((int)(PreValueR - TargetValue0) / ChangeTimeOut);
            TicGapG = (uint)((int)(PreValueG - TargetValue1) / ChangeTimeOut);
            TicGapB = (uint)((int)(PreValueB - TargetValue2) / ChangeTimeOut);

            Trace.WriteLine("TicGapR : " + TicGapR.ToString());
            Trace.WriteLine("TicGapG : " + TicGapG.ToString());
            Trace.WriteLine("TicGapB : " + TicGapB.ToString());

            // Reset before starting, because the handler increments first, so each ramp begins at
            // tick 1.
            nTickCnt = 0;

            m_Settingtimer.Start();
        }

        /// <summary>
        /// Signed variant of the ramp starter: the setting indices are ignored and the three values
        /// become nTargetValue0–2. Per-tick steps are (nPreValue − target) / ChangeTimeOut,
        /// truncated toward zero; for example, (30 − 75) / 10 = −4.
        /// </summary>
        public void SetCurrentSettings(int IGFX_setting0, int value0, int IGFX_setting1, int value1, int IGFX_setting2, int value2)
        {
            m_pCUIExternal8 = new CUIExternalClass();

            nTargetValue0 = value0;
            nTargetValue1 = value1;
            nTargetValue2 = value2;

            GetCurrentSettings();

            nTicGapR = (nPreValueR - nTargetValue0) / ChangeTimeOut;
            nTicGapG = (nPreValueG - nTargetValue1) / ChangeTimeOut;
            nTicGapB = (nPreValueB - nTargetValue2) / ChangeTimeOut;

            Trace.WriteLine("TicGapR : " + nTicGapR.ToString());
            Trace.WriteLine("TicGapG : " + nTicGapG.ToString());
            Trace.WriteLine("TicGapB : " + nTicGapB.ToString());

            nTickCnt = 0;

            // Starting an already running timer leaves it running, and the count was just reset,
            // so a second call mid-ramp restarts the ramp with the new targets.
            m_Settingtimer.Start();
        }

        /// <summary>
        /// Reads the 52-byte block selected by IGFX_GET_SET_HUESAT_INFO_GUID for the current UID
        /// and traces every byte as a decimal number, one per line.
        /// </summary>
        public void SetSaturationSetting(int nValue)
        {
            m_pCUIExternal8 = new CUIExternalClass();

            UInt32 dwOut = 0;           //return data to ignore
            uint dwSize = (uint)(13 * 4);

            Trace.WriteLine("SetSaturationSetting");

            try
            {
                byte[] abBuf = new byte[dwSize];

                //put destination monitor UID in first 4 bytes of parameter buffer
                byte[] uId = BitConverter.GetBytes(m_dwDeviceUID);
                abBuf[0] = uId[0];
                abBuf[1] = uId[1];
                abBuf[2] = uId[2];
                abBuf[3] = uId[3];

                m_pCUIExternal8.GetDeviceData(IGFX_GET_SET_HUESAT_INFO_GUID, dwSize, ref abBuf[0], out dwOut);

                byte[] uValue = BitConverter.GetBytes(nValue);

                for (int i = 0; i < abBuf.Length; i++)
                {
                    Trace.WriteLine(Convert.ToInt32(abBuf[i]).ToString());
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Runs once per timer tick. Ticks 1 to ChangeTimeOut − 1 write nPreValue + nTicGap × tick
        /// into the three brightness slots. Tick ChangeTimeOut writes the exact targets and stops
        /// the timer, so the ramp ends on the targets whatever the truncated steps lost. Each tick
        /// reads the block first so that other slots keep their current values.
        /// </summary>
        private void M_Settingtimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            nTickCnt++;

            UInt32 dwOut = 0;           //return data to ignore
            uint dwSize = (uint)(11 * 4);

            try
            {
                if (nTickCnt < ChangeTimeOut)
                {
                    byte[] abBuf = new byte[dwSize];

                    //put destination monitor UID in first 4 bytes of parameter buffer
                    byte[] uId = BitConverter.GetBytes(m_dwDeviceUID);
                    abBuf[0] = uId[0];
                    abBuf[1] = uId[1];
                    abBuf[2] = uId[2];
                    abBuf[3] = uId[3];

                    m_pCUIExternal8.GetDeviceData(IGFX_DESKTOP_GAMMA, dwSize, ref abBuf[0], out dwOut);

                    // For example, base 40 with step 3 at tick 4 gives 40 + 12 = 52. The sum is
                    // cast to uint, so a negative result is sent as its unsigned bit pattern.
                    byte[] arraySetvalueR = BitConverter.GetBytes((uint)(nPreValueR + (nTicGapR * nTickCnt)));
                    byte[] arraySetvalueG = BitConverter.GetBytes((uint)(nPreValueG + (nTicGapG * nTickCnt)));
                    byte[] arraySetvalueB = BitConverter.GetBytes((uint)(nPreValueB + (nTicGapB * nTickCnt)));

                    Trace.WriteLine("arraySetvalueR : " + BitConverter.ToInt32(arraySetvalueR, 0).ToString());
                    Trace.WriteLine("arraySetvalueG : " + BitConverter.ToInt32(arraySetvalueG, 0).ToString());
                    Trace.WriteLine("arraySetvalueB : " + BitConverter.ToInt32(arraySetvalueB, 0).ToString());

                    // Set RGBBrightness
                    abBuf[(int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4] = arraySetvalueR[0];
                    abBuf[((int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4) + 1] = arraySetvalueR[1];
                    abBuf[((int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4) + 2] = arraySetvalueR[2];
                    abBuf[((int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4) + 3] = arraySetvalueR[3];

                    abBuf[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4] = arraySetvalueG[0];
                    abBuf[((int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4) + 1] = arraySetvalueG[1];
                    abBuf[((int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4) + 2] = arraySetvalueG[2];
                    abBuf[((int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4) + 3] = arraySetvalueG[3];

                    abBuf[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4] = arraySetvalueB[0];
                    abBuf[((int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4) + 1] = arraySetvalueB[1];
                    abBuf[((int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4) + 2] = arraySetvalueB[2];
                    abBuf[((int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4) + 3] = arraySetvalueB[3];

                    m_pCUIExternal8.SetDeviceData(IGFX_DESKTOP_GAMMA, dwSize, ref abBuf[0], out dwOut);
                }
                else
                {
                    byte[] abBuf = new byte[dwSize];

                    //put destination monitor UID in first 4 bytes of parameter buffer
                    byte[] uId = BitConverter.GetBytes(m_dwDeviceUID);
                    abBuf[0] = uId[0];
                    abBuf[1] = uId[1];
                    abBuf[2] = uId[2];
                    abBuf[3] = uId[3];

                    m_pCUIExternal8.GetDeviceData(IGFX_DESKTOP_GAMMA, dwSize, ref abBuf[0], out dwOut);

                    // Targets are sent as stored, so the final tick lands on the target even when
                    // integer division made the steps fall short.
                    byte[] Value0 = BitConverter.GetBytes(nTargetValue0);
                    byte[] Value1 = BitConverter.GetBytes(nTargetValue1);
                    byte[] Value2 = BitConverter.GetBytes(nTargetValue2);

                    // Set RGBBrightness
                    abBuf[(int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4] = Value0[0];
                    abBuf[((int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4) + 1] = Value0[1];
                    abBuf[((int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4) + 2] = Value0[2];
                    abBuf[((int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4) + 3] = Value0[3];

                    abBuf[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4] = Value1[0];
                    abBuf[((int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4) + 1] = Value1[1];
                    abBuf[((int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4) + 2] = Value1[2];
                    abBuf[((int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4) + 3] = Value1[3];

                    abBuf[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4] = Value2[0];
                    abBuf[((int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4) + 1] = Value2[1];
                    abBuf[((int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4) + 2] = Value2[2];
                    abBuf[((int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4) + 3] = Value2[3];

                    m_pCUIExternal8.SetDeviceData(IGFX_DESKTOP_GAMMA, dwSize, ref abBuf[0], out dwOut);

                    // Reached only after the final write succeeds. If anything before it throws,
                    // the timer keeps firing, the count keeps growing, and every later tick takes
                    // this branch again.
                    m_Settingtimer.Stop();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Reads the current gamma block and writes it back unchanged, re-sending the values the
        /// driver already holds. Errors inside the try are ignored.
        /// </summary>
        public void RefreshCurrentSettings()
        {
            m_pCUIExternal8 = new CUIExternalClass();

            UInt32 dwOut = 0;           //return data to ignore
            uint dwSize = (uint)(11 * 4);

            try
            {
                byte[] abBuf = new byte[dwSize];

                //put destination monitor UID in first 4 bytes of parameter buffer
                byte[] uId = BitConverter.GetBytes(m_dwDeviceUID);
                abBuf[0] = uId[0];
                abBuf[1] = uId[1];
                abBuf[2] = uId[2];
                abBuf[3] = uId[3];

                m_pCUIExternal8.GetDeviceData(IGFX_DESKTOP_GAMMA, dwSize, ref abBuf[0], out dwOut);

                m_pCUIExternal8.SetDeviceData(IGFX_DESKTOP_GAMMA, dwSize, ref abBuf[0], out dwOut);
            }
            catch (Exception)
            {
            }
        }
    }
}
