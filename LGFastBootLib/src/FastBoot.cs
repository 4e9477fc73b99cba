/*
 * Reads and switches the shorten-desktop-login setting, stored as the DesktopSwitchTimeout DWORD
 * under the machine-wide Policies\System registry key. Get_CurrentStatus and Set_Status are the
 * public entry points, and each hands off to a private method. That method opens the key, reads
 * the value with -1 standing for absent, and closes the key in a finally block. Enabling writes 0
 * to the value and disabling deletes it, while registry errors are caught and end as a -1 return
 * code.
 */
using System;
using Microsoft.Win32;

namespace LGFastBootLib
{
    public class FastBoot
    {
        public int Get_CurrentStatus()
        {
            // The result is -1 when the read fails, 0 for off, 1 for on, or a nonzero timeout
            // passed through as stored.
            int nState = -1;
            nState = Get_ShortenDesktopLoginState();

            return nState;
        }

        private int Get_ShortenDesktopLoginState()
        {
            int nState = -1;
            RegistryKey rk = Registry.LocalMachine;
            RegistryKey rkSetting = null;
            try
            {
                ///////////////////////////////////////////
                // Get desktop switch timeout.
                //      -1 : value does not exist.
                //       0 : desktop switch timeout is set with 0.
                //       other : desktop switch timeout is set with other number.
                ///////////////////////////////////////////
                rkSetting = rk.OpenSubKey(@"SOFTWARE\MICROSOFT\WINDOWS\CURRENTVERSION\POLICIES\SYSTEM", RegistryKeyPermissionCheck.ReadSubTree);
             
                // A missing key makes OpenSubKey return null, so this call throws and is caught,
                // which leaves nState at -1. A value that is not a DWORD fails the int cast in the
                // same way.
                nState = (int)rkSetting.GetValue("DesktopSwitchTimeout", -1);
                // The raw value maps to a status: absent gives 0 (off), zero gives 1 (on), and any
                // other timeout is returned unchanged, so a stored 5 yields 5.
                if (-1 == nState)
                {
                    nState = 0;
                }
                else if(nState == 0)
                {
                    nState = 1;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (rkSetting != null)
                    rkSetting.Close();
            }

            return nState;
        }
      
        // State ( 0 or 1 )
        private int Set_ShortenDesktopLoginState(int nSetValue)
        {
            int nRet = -1;

            // Only 0 and 1 are accepted; for example 2 or -1 returns -1 without touching the
            // registry.
            if (nSetValue < 0 || nSetValue > 1)             // Invalid parameter
                return nRet;

            int nValue;

            RegistryKey rk = Registry.LocalMachine;

            if (1 == nSetValue)    // Enable Shorten desktop login.
            {
                RegistryKey rkSetting = null;
                try
                {
                    rkSetting = rk.OpenSubKey(@"SOFTWARE\MICROSOFT\WINDOWS\CURRENTVERSION\POLICIES\SYSTEM", RegistryKeyPermissionCheck.ReadWriteSubTree);

                    nValue = (int)rkSetting.GetValue("DesktopSwitchTimeout", -1);
                    // An existing zero value is left as it is and 0 is returned;
                    // an absent or nonzero value is written.
                    if (0 != nValue)
                    {
                        try{
                            rkSetting.SetValue("DesktopSwitchTimeout", 0, RegistryValueKind.DWord);
                            
                            // nRet stays -1 if SetValue throws, for instance without write access,
                            // so the caller sees a failure.
                            nRet = 1;
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        nRet = 0;
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (rkSetting != null)
                        rkSetting.Close();
                }
            }
            else if (0 == nSetValue)     // Disable Shorten desktop login.
            {
                RegistryKey rkSetting = null;
                try
                {
                    rkSetting = rk.OpenSubKey(@"SOFTWARE\MICROSOFT\WINDOWS\CURRENTVERSION\POLICIES\SYSTEM", RegistryKeyPermissionCheck.ReadWriteSubTree);

                    nValue = (int)rkSetting.GetValue("DesktopSwitchTimeout", -1);
                    // An absent value means login shortening is already off, so 0 is returned
                    // rather than an error.
                    if (-1 != nValue)  // remove value
                    {
                        try
                        {
                            rkSetting.DeleteValue("DesktopSwitchTimeout", true);

                            nRet = 1;
                        }
                        catch
                        {
                            // A failed delete is reported as 0, the same code as nothing to
                            // remove, so Set_Status counts it as success.
                            nRet = 0;
                        }
                    }
                    else
                    {
                        nRet = 0;
                    }
                }
                catch (Exception)
                {
                    // This is reached when the key cannot be opened for writing or the stored
                    // value is not a DWORD.
                    nRet = -1;
                }
                finally
                {
                    if (rkSetting != null)
                        rkSetting.Close();
                }
            }

            return nRet;
        }

        public int Set_Status(int nSetValue)
        {
            int nRet = -1;
            nRet = Set_ShortenDesktopLoginState(nSetValue);
            // Both 0 (already in the requested state) and 1 (changed) become 1, and -1 is left for
            // invalid input or a failed open or write.
            if (-1 != nRet)
            {
                nRet = 1;
            }

            return nRet;
        }       
    }
}
