/*
 * Reads and writes per-channel gamma, brightness and contrast of one display through the
 * IGFXEXTLib COM object, using a 44-byte block fetched and stored under the IGFX_DESKTOP_GAMMA
 * GUID. InitDisplay, through GetMonitorUid, has to run first, because every read or write puts
 * m_dwDeviceUID into the first four bytes of the block to pick the display. Each setter reads the
 * current block, patches only the slots it changes and writes the whole block back. The
 * six-argument SetCurrentSettings overloads start a fade: they capture the current red, green and
 * blue brightness, compute a per-tick step and start m_Settingtimer. M_Settingtimer_Elapsed then
 * applies one step per call under m_FadeLock and writes the exact targets on the tenth tick.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using IGFXEXTLib;
using System.Diagnostics;
using System.Timers;

namespace WinControl
{
    class DisplayControl
    {
        /// <summary>
        /// Each value is the index of a 32-bit slot in the 44-byte gamma block, so its byte offset
        /// is the value times four. For example, IGFX_REDBRIGHTNESS (5) occupies bytes 20 to 23,
        /// and IGFX_BLUECONTRAST (10) occupies the last four bytes, 40 to 43.
        /// </summary>
        public enum IGFX_Setting : int
        {
            IGFX_REDGAMMA = 2,
            IGFX_GREENGAMMA = 3,
            IGFX_BLUEGAMMA = 4,
            IGFX_REDBRIGHTNESS = 5,
            IGFX_GREENBRIGHTNESS = 6,
            IGFX_BLUEBRIGHTNESS = 7,
            IGFX_REDCONTRAST = 8,
            IGFX_GREENCONTRAST = 9,
            IGFX_BLUECONTRAST = 10
        };

        public EventHandler CUIisInvalid;


        /// <summary>
        /// Both fields are given new CUIExternalClass instances. m_pCUIExternal3 is used to
        /// enumerate devices and m_pCUIExternal8 to read and write blocks; the timer step uses
        /// whichever m_pCUIExternal8 instance the last call left.
        /// </summary>
        private ICUIExternal3 m_pCUIExternal3;
        private ICUIExternal8 m_pCUIExternal8;

        private System.Guid IGFX_DESKTOP_GAMMA = new System.Guid("0155f7ac-f8a1-4e64-b2e0-5b58f7821dc3");
        private System.Guid IGFX_GET_SET_HUESAT_INFO_GUID = new System.Guid("1cc2bb24-5d6f-4557-8bfb-830c4f4da701");

        /// <summary>
        /// Ticks every 500 ms, so a fade of ChangeTimeOut (10) ticks lasts about five seconds.
        /// AutoReset stays at its default, so the timer keeps firing until the last fade step stops
        /// it.
        /// </summary>
        private System.Timers.Timer m_Settingtimer = new System.Timers.Timer(500);

        /// <summary>
        /// GetMonitorUid rejects any enumerated entry whose status equals this value.
        /// </summary>
        private const int IGFX_DISPLAY_DEVICE_NOTATTACHED = 1;

        /// <summary>
        /// Display UID found by GetMonitorUid and copied in machine byte order into bytes 0 to 3 of
        /// every block request. Zero is treated as no display found.
        /// </summary>
        private uint m_dwDeviceUID;

        private uint TargetValue0 = 0;
        private uint TargetValue1 = 0;
        private uint TargetValue2 = 0;

        /// <summary>
        /// Filled by the private GetCurrentSettings from the red, green and blue brightness slots.
        /// If that read throws, they keep their previous values, which are zero before the first
        /// successful read.
        /// </summary>
        private uint PreValueR = 0;
        private uint PreValueG = 0;
        private uint PreValueB = 0;

        private uint TicGapR = 0;
        private uint TicGapG = 0;
        private uint TicGapB = 0;

        /// <summary>
        /// Signed fade state read by M_Settingtimer_Elapsed: the start value, per-tick step and
        /// final target for each channel. Both fade overloads finish by filling these, so the step
        /// arithmetic is done on ints.
        /// </summary>
        private int nTargetValue0 = 0;
        private int nTargetValue1 = 0;
        private int nTargetValue2 = 0;

        private int nPreValueR = 0;
        private int nPreValueG = 0;
        private int nPreValueB = 0;

        private int nTicGapR = 0;
        private int nTicGapG = 0;
        private int nTicGapB = 0;

        /// <summary>
        /// Number of ticks per fade. The step is the difference divided by this, and the tick that
        /// reaches it writes the exact target.
        /// </summary>
        const int ChangeTimeOut = 10;

        /// <summary>
        /// Reset to 0 when a fade starts and incremented at the top of each timer step.
        /// </summary>
        private int nTickCnt = 0;
        /// <summary>
        /// Serializes fade setup against the timer step, which System.Timers.Timer runs on a
        /// thread-pool thread. This keeps a step from reading a half-written start, step or target.
        /// </summary>
        private readonly object m_FadeLock = new object();


        /// <summary>
        /// Reports availability by trying to create the COM object, and any exception yields false.
        /// On success the instance is kept in m_pCUIExternal3.
        /// </summary>
        public bool IsIntelAvailable()
        {
            try
            {
                m_pCUIExternal3 = new IGFXEXTLib.CUIExternalClass();
                Trace.WriteLine("m_pCUIExternal3 = new IGFXEXTLib.CUIExternalClass");
            }
            catch (Exception ex)
            {
                Trace.WriteLine("m_pCUIExternal3 = new IGFXEXTLib.CUIExternalClass ex:" + ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tries device types 2, 3, 4 and 5 in that order and stops at the first one GetMonitorUid
        /// finds. It returns false only when GetMonitorUid throws; when no type matches, the loop
        /// simply ends and the method still returns true with m_dwDeviceUID unchanged.
        /// </summary>
        public bool InitDisplay()
        {
            Trace.WriteLine("InitDisplay");

            for (int i = 2; i <= 5; i++)
            {
                try
                {
                    if (GetMonitorUid((uint)i))
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("InitDisplay false : " + ex.ToString());
                    return false;
                }
            }
            Trace.WriteLine("InitDisplay true : ");
            return true;
        }

        /// <summary>
        /// Scans attachable-device indexes 0 to 3 on Display1, then the same indexes on Display2
        /// only if m_dwDeviceUID is still zero. It takes the first entry whose type equals
        /// dwDeviceTypeReq and whose status is not IGFX_DISPLAY_DEVICE_NOTATTACHED. Returns true
        /// only when this call matched an entry and m_dwDeviceUID ends non-zero.
        /// </summary>
        public bool GetMonitorUid(uint dwDeviceTypeReq)
        {
            Trace.WriteLine("GetMonitorUid");

            bool ret = false;

            uint uidMonitor = 0;
            uint index = 0;
            uint dwDeviceType = 0;
            uint dwStatus = 0;
            string bstrDev1, bstrDev2;

            // If creating the object throws, the failure is only traced and m_pCUIExternal3 keeps
            // its previous value. When that value is null, the search is skipped and false is
            // returned.
            try
            {
                m_pCUIExternal3 = new IGFXEXTLib.CUIExternalClass();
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
                //////////////////////////////////////////////////////////////////
                // First, check the DEV1
                for (index = 0; index < 4; index++)
                {
                    try
                    {
                        // Reset before each call so that an index whose enumeration throws leaves
                        // type 0. Type 0 never equals the types 2 to 5 passed by InitDisplay, so
                        // that index is passed over.
                        uidMonitor = 0;
                        dwDeviceType = 0;
                        dwStatus = 0;
                        m_pCUIExternal3.EnumAttachableDevices(bstrDev1, index, out uidMonitor, ref dwDeviceType, out dwStatus);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("m_pCUIExternal3.EnumAttachableDevices(bstrDev1, i, out uidMonitor, dwDeviceType, out dwStatus); e: " + ex);
                    }
                    if ((dwDeviceTypeReq == dwDeviceType) && (IGFX_DISPLAY_DEVICE_NOTATTACHED != dwStatus))
                    {
                        m_dwDeviceUID = uidMonitor;
                        ret = true;
                        break;
                    }
                }
                //////////////////////////////////////////////////////////////////
                // Second, check the DEV2
                if (m_dwDeviceUID == 0)
                {
                    for (index = 0; index < 4; index++)
                    {
                        try
                        {
                            uidMonitor = 0;
                            dwDeviceType = 0;
                            dwStatus = 0;
                            m_pCUIExternal3.EnumAttachableDevices(bstrDev2, index, out uidMonitor, ref dwDeviceType, out dwStatus);
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine("m_pCUIExternal3.EnumAttachableDevices(bstrDev2, j, out uidMonitor, dwDeviceType, out dwStatus); e: " + ex);
                        }
                        if ((dwDeviceTypeReq == dwDeviceType) && (IGFX_DISPLAY_DEVICE_NOTATTACHED != dwStatus))
                        {
                            m_dwDeviceUID = uidMonitor;
                            ret = true;
                            break;
                        }
                    }
                }
                // A match that reported UID 0 counts as not found, since zero is the no-display
                // marker.
                if (m_dwDeviceUID == 0)
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads the whole gamma block for the current display and returns the 32-bit slot at index
        /// IGFX_setting. Any exception returns uint.MaxValue instead, including an index outside 0
        /// to 10 or a failed driver call.
        /// </summary>
        public uint GetCurrentSettings(int IGFX_setting)
        {
            m_pCUIExternal8 = new IGFXEXTLib.CUIExternalClass();

            uint pSize = 0;
            uint nLen = 44;
            try
            {
                byte[] arrPropJade = new byte[nLen];
                // Slot 0 carries the display UID in the request; the other 40 bytes are zero until
                // GetDeviceData fills them.
                byte[] arrDispID1 = BitConverter.GetBytes(m_dwDeviceUID);
                arrPropJade[0] = arrDispID1[0];
                arrPropJade[1] = arrDispID1[1];
                arrPropJade[2] = arrDispID1[2];
                arrPropJade[3] = arrDispID1[3];
                m_pCUIExternal8.GetDeviceData(ref IGFX_DESKTOP_GAMMA, nLen, ref arrPropJade[0], out pSize);
                // 44 / 4 gives 11 slots. BlockCopy reads the bytes in machine order, the same
                // order BitConverter used to write the UID.
                uint[] arrRxGammaJade = new uint[(arrPropJade.Length / 4)];
                System.Buffer.BlockCopy(arrPropJade, 0, arrRxGammaJade, 0, arrPropJade.Length);
                return arrRxGammaJade[IGFX_setting];
            }
            catch (Exception ex)
            {
                return uint.MaxValue;
            }
        }

        /// <summary>
        /// Used when a fade starts, and stores the current red, green and blue brightness in
        /// PreValueR, PreValueG and PreValueB. Exceptions are swallowed, so a failed read leaves
        /// the previous values in place.
        /// </summary>
        private void GetCurrentSettings()
        {
            m_pCUIExternal8 = new IGFXEXTLib.CUIExternalClass();

            uint pSize = 0;
            uint nLen = 44;

            try
            {
                byte[] arrPropJade = new byte[nLen];
                byte[] arrDispID1 = BitConverter.GetBytes(m_dwDeviceUID);
                arrPropJade[0] = arrDispID1[0];
                arrPropJade[1] = arrDispID1[1];
                arrPropJade[2] = arrDispID1[2];
                arrPropJade[3] = arrDispID1[3];
                m_pCUIExternal8.GetDeviceData(ref IGFX_DESKTOP_GAMMA, nLen, ref arrPropJade[0], out pSize);
                uint[] arrRxGammaJade = new uint[(arrPropJade.Length / 4)];
                System.Buffer.BlockCopy(arrPropJade, 0, arrRxGammaJade, 0, arrPropJade.Length);
                PreValueR = arrRxGammaJade[(int)IGFX_Setting.IGFX_REDBRIGHTNESS];
                PreValueG = arrRxGammaJade[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS];
                PreValueB = arrRxGammaJade[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS];
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes aRGB[0], aRGB[1] and aRGB[2] to the red, green and blue brightness slots at once,
        /// with no fade. The array index is the setting minus IGFX_REDBRIGHTNESS: 5-5=0, 6-5=1,
        /// 7-5=2. The block is read first so every other slot is written back unchanged. An array
        /// shorter than three throws after the read, and then nothing is written.
        /// </summary>
        public void SetRGBSettings(int[] aRGB)
        {
            m_pCUIExternal8 = new IGFXEXTLib.CUIExternalClass();

            uint pSize = 0;
            uint nLen = 44;

            try
            {
                byte[] arrPropJade = new byte[nLen];
                byte[] arrDispID1 = BitConverter.GetBytes(m_dwDeviceUID);
                arrPropJade[0] = arrDispID1[0];
                arrPropJade[1] = arrDispID1[1];
                arrPropJade[2] = arrDispID1[2];
                arrPropJade[3] = arrDispID1[3];

                m_pCUIExternal8.GetDeviceData(ref IGFX_DESKTOP_GAMMA, nLen, ref arrPropJade[0], out pSize);
                byte[] arrSetRedBrightness = BitConverter.GetBytes(aRGB[(int)IGFX_Setting.IGFX_REDBRIGHTNESS - (int)IGFX_Setting.IGFX_REDBRIGHTNESS]);
                byte[] arrSetGreenBrightness = BitConverter.GetBytes(aRGB[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS - (int)IGFX_Setting.IGFX_REDBRIGHTNESS]);
                byte[] arrSetBlueBrightness = BitConverter.GetBytes(aRGB[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS - (int)IGFX_Setting.IGFX_REDBRIGHTNESS]);

                // Each value lands at its slot index times four: red at bytes 20 to 23, green at
                // 24 to 27, blue at 28 to 31.
                arrPropJade[(int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4] = arrSetRedBrightness[0];
                arrPropJade[(int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4 + 1] = arrSetRedBrightness[1];
                arrPropJade[(int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4 + 2] = arrSetRedBrightness[2];
                arrPropJade[(int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4 + 3] = arrSetRedBrightness[3];

                arrPropJade[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4] = arrSetGreenBrightness[0];
                arrPropJade[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4 + 1] = arrSetGreenBrightness[1];
                arrPropJade[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4 + 2] = arrSetGreenBrightness[2];
                arrPropJade[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4 + 3] = arrSetGreenBrightness[3];

                arrPropJade[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4] = arrSetBlueBrightness[0];
                arrPropJade[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4 + 1] = arrSetBlueBrightness[1];
                arrPropJade[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4 + 2] = arrSetBlueBrightness[2];
                arrPropJade[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4 + 3] = arrSetBlueBrightness[3];

                m_pCUIExternal8.SetDeviceData(ref IGFX_DESKTOP_GAMMA, nLen, ref arrPropJade[0], out pSize);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("SetRGBSettings : ex : " + ex.ToString());
            }
        }

        /// <summary>
        /// Sets one slot at once by the same read, patch and write sequence. Errors are swallowed
        /// silently, including an IGFX_setting outside 0 to 10.
        /// </summary>
        public void SetCurrentSettings(int IGFX_setting, uint value)
        {
            m_pCUIExternal8 = new IGFXEXTLib.CUIExternalClass();

            uint pSize = 0;
            uint nLen = 44;

            try
            {
                byte[] arrPropJade = new byte[nLen];
                byte[] arrDispID1 = BitConverter.GetBytes(m_dwDeviceUID);
                arrPropJade[0] = arrDispID1[0];
                arrPropJade[1] = arrDispID1[1];
                arrPropJade[2] = arrDispID1[2];
                arrPropJade[3] = arrDispID1[3];

                m_pCUIExternal8.GetDeviceData(ref IGFX_DESKTOP_GAMMA, nLen, ref arrPropJade[0], out pSize);
                byte[] arrSetValue = BitConverter.GetBytes(value);
                arrPropJade[IGFX_setting * 4] = arrSetValue[0];
                arrPropJade[IGFX_setting * 4 + 1] = arrSetValue[1];
                arrPropJade[IGFX_setting * 4 + 2] = arrSetValue[2];
                arrPropJade[IGFX_setting * 4 + 3] = arrSetValue[3];

                m_pCUIExternal8.SetDeviceData(ref IGFX_DESKTOP_GAMMA, nLen, ref arrPropJade[0], out pSize);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Starts a fade of the red, green and blue brightness slots toward value0, value1 and
        /// value2, beginning from the brightness read just now.
        /// </summary>
        public void SetCurrentSettings(int IGFX_setting0, uint value0, int IGFX_setting1, uint value1, int IGFX_setting2, uint value2)
        {
            lock (m_FadeLock)
            {
                m_pCUIExternal8 = new IGFXEXTLib.CUIExternalClass();

                TargetValue0 = value0;
                TargetValue1 = value1;
                TargetValue2 = value2;

                GetCurrentSettings();

                // The unsigned difference wraps, and in the default unchecked context the int cast
                // recovers its sign. Example: target 40 and current 50 give 4294967286, which
                // casts to -10 and divides to -1. That is stored as 4294967295 and turns back into
                // -1 in nTicGapR.
                TicGapR = (uint)((int)(TargetValue0 - PreValueR) / ChangeTimeOut);
                TicGapG = (uint)((int)(TargetValue1 - PreValueG) / ChangeTimeOut);
                TicGapB = (uint)((int)(TargetValue2 - PreValueB) / ChangeTimeOut);

                nTargetValue0 = (int)TargetValue0;
                nTargetValue1 = (int)TargetValue1;
                nTargetValue2 = (int)TargetValue2;
                nPreValueR = (int)PreValueR;
                nPreValueG = (int)PreValueG;
                nPreValueB = (int)PreValueB;
                nTicGapR = (int)TicGapR;
                nTicGapG = (int)TicGapG;
                nTicGapB = (int)TicGapB;

                Trace.WriteLine("TicGapR : " + TicGapR);
                Trace.WriteLine("TicGapG : " + TicGapG);
                Trace.WriteLine("TicGapB : " + TicGapB);

                // Resetting the counter under the lock replaces any fade in progress. The next
                // tick is tick 1 of the new fade, counted from the newly read start values.
                nTickCnt = 0;
                m_Settingtimer.Start();
            }
        }

        /// <summary>
        /// Signed form of the fade start, with no unsigned round trip. Example: current 50 and
        /// target 73 give a step of (73-50)/10 = 2, so ticks 1 to 9 write 52 up to 68 and tick 10
        /// writes 73. Integer division truncates toward zero, and the last tick closes the leftover
        /// gap.
        /// </summary>
        public void SetCurrentSettings(int IGFX_setting0, int value0, int IGFX_setting1, int value1, int IGFX_setting2, int value2)
        {
            lock (m_FadeLock)
            {
                m_pCUIExternal8 = new IGFXEXTLib.CUIExternalClass();

                nTargetValue0 = value0;
                nTargetValue1 = value1;
                nTargetValue2 = value2;

                GetCurrentSettings();
                nPreValueR = (int)PreValueR;
                nPreValueG = (int)PreValueG;
                nPreValueB = (int)PreValueB;

                nTicGapR = (nTargetValue0 - nPreValueR) / ChangeTimeOut;
                nTicGapG = (nTargetValue1 - nPreValueG) / ChangeTimeOut;
                nTicGapB = (nTargetValue2 - nPreValueB) / ChangeTimeOut;

                Trace.WriteLine("TicGapR : " + nTicGapR);
                Trace.WriteLine("TicGapG : " + nTicGapG);
                Trace.WriteLine("TicGapB : " + nTicGapB);

                nTickCnt = 0;
                m_Settingtimer.Start();
            }
        }

        /// <summary>
        /// Reads the 52-byte block under the hue and saturation GUID for the current display and
        /// traces each byte as a number, one per line.
        /// </summary>
        public void SetSaturationSetting(int nValue)
        {
            m_pCUIExternal8 = new IGFXEXTLib.CUIExternalClass();

            uint pSize = 0;
            uint nLen = 52;

            Trace.WriteLine("SetSaturationSetting");

            try
            {
                byte[] arrPropJade = new byte[nLen];
                byte[] arrDispID1 = BitConverter.GetBytes(m_dwDeviceUID);
                arrPropJade[0] = arrDispID1[0];
                arrPropJade[1] = arrDispID1[1];
                arrPropJade[2] = arrDispID1[2];
                arrPropJade[3] = arrDispID1[3];
                m_pCUIExternal8.GetDeviceData(ref IGFX_GET_SET_HUESAT_INFO_GUID, nLen, ref arrPropJade[0], out pSize);

                byte[] arrSetSaturationData = BitConverter.GetBytes(nValue);

                for (int i = 0; i < arrPropJade.Length; i++)
                {
                    Trace.WriteLine(Convert.ToInt32(arrPropJade[i]).ToString());
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// One fade step per timer tick. Ticks 1 to 9 write the start value plus step times tick
        /// count into the red, green and blue brightness slots; tick 10 writes the exact targets
        /// and stops the timer. The whole step holds m_FadeLock, so a new fade cannot change the
        /// fields partway through.
        /// </summary>
        private void M_Settingtimer_Elapsed(Object sender, ElapsedEventArgs e)
        {
            lock (m_FadeLock)
            {
            nTickCnt++;


            uint pSize = 0;
            uint nLen = 44;

            try
            {
                // nTickCnt was already incremented, so the first tick writes the start plus one
                // step, and this check first fails on tick 10.
                if (nTickCnt < ChangeTimeOut)
                {
                    byte[] arrPropJade = new byte[nLen];
                    byte[] arrDispID1 = BitConverter.GetBytes(m_dwDeviceUID);
                    arrPropJade[0] = arrDispID1[0];
                    arrPropJade[1] = arrDispID1[1];
                    arrPropJade[2] = arrDispID1[2];
                    arrPropJade[3] = arrDispID1[3];

                    m_pCUIExternal8.GetDeviceData(ref IGFX_DESKTOP_GAMMA, nLen, ref arrPropJade[0], out pSize);
                    byte[] arrSetValueR = BitConverter.GetBytes(nPreValueR + (nTicGapR * nTickCnt));
                    byte[] arrSetValueG = BitConverter.GetBytes(nPreValueG + (nTicGapG * nTickCnt));
                    byte[] arrSetValueB = BitConverter.GetBytes(nPreValueB + (nTicGapB * nTickCnt));
                    Trace.WriteLine("arraySetvalueR : " + BitConverter.ToInt32(arrSetValueR, 0));
                    Trace.WriteLine("arraySetvalueG : " + BitConverter.ToInt32(arrSetValueG, 0));
                    Trace.WriteLine("arraySetvalueB : " + BitConverter.ToInt32(arrSetValueB, 0));

                    arrPropJade[(int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4] = arrSetValueR[0];
                    arrPropJade[(int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4 + 1] = arrSetValueR[1];
                    arrPropJade[(int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4 + 2] = arrSetValueR[2];
                    arrPropJade[(int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4 + 3] = arrSetValueR[3];

                    arrPropJade[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4] = arrSetValueG[0];
                    arrPropJade[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4 + 1] = arrSetValueG[1];
                    arrPropJade[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4 + 2] = arrSetValueG[2];
                    arrPropJade[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4 + 3] = arrSetValueG[3];

                    arrPropJade[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4] = arrSetValueB[0];
                    arrPropJade[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4 + 1] = arrSetValueB[1];
                    arrPropJade[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4 + 2] = arrSetValueB[2];
                    arrPropJade[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4 + 3] = arrSetValueB[3];

                    m_pCUIExternal8.SetDeviceData(ref IGFX_DESKTOP_GAMMA, nLen, ref arrPropJade[0], out pSize);
                }
                else
                {
                    byte[] arrPropJade = new byte[nLen];
                    byte[] arrDispID1 = BitConverter.GetBytes(m_dwDeviceUID);
                    arrPropJade[0] = arrDispID1[0];
                    arrPropJade[1] = arrDispID1[1];
                    arrPropJade[2] = arrDispID1[2];
                    arrPropJade[3] = arrDispID1[3];

                    m_pCUIExternal8.GetDeviceData(ref IGFX_DESKTOP_GAMMA, nLen, ref arrPropJade[0], out pSize);
                    byte[] arrSetValueR = BitConverter.GetBytes(nTargetValue0);
                    byte[] arrSetValueG = BitConverter.GetBytes(nTargetValue1);
                    byte[] arrSetValueB = BitConverter.GetBytes(nTargetValue2);


                    arrPropJade[(int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4] = arrSetValueR[0];
                    arrPropJade[(int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4 + 1] = arrSetValueR[1];
                    arrPropJade[(int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4 + 2] = arrSetValueR[2];
                    arrPropJade[(int)IGFX_Setting.IGFX_REDBRIGHTNESS * 4 + 3] = arrSetValueR[3];

                    arrPropJade[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4] = arrSetValueG[0];
                    arrPropJade[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4 + 1] = arrSetValueG[1];
                    arrPropJade[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4 + 2] = arrSetValueG[2];
                    arrPropJade[(int)IGFX_Setting.IGFX_GREENBRIGHTNESS * 4 + 3] = arrSetValueG[3];

                    arrPropJade[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4] = arrSetValueB[0];
                    arrPropJade[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4 + 1] = arrSetValueB[1];
                    arrPropJade[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4 + 2] = arrSetValueB[2];
                    arrPropJade[(int)IGFX_Setting.IGFX_BLUEBRIGHTNESS * 4 + 3] = arrSetValueB[3];

                    m_pCUIExternal8.SetDeviceData(ref IGFX_DESKTOP_GAMMA, nLen, ref arrPropJade[0], out pSize);

                    // If an exception is thrown earlier in this branch, the timer is not stopped.
                    // The next tick then runs this branch again with a higher count.
                    m_Settingtimer.Stop();
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            }
        }
    }
}
