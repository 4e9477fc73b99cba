/*
 * Runs the elevated helper's Main in the test process through Programs.Run with one command
 * argument. Each test then checks the exit code, the registry values left under HKLM and, where a
 * reader exists, the state read back through WindowsControl. Every test creates the keys it needs
 * first and deletes the whole subtree in finally, so no keys are left behind when an assertion
 * fails. The failure test does the opposite and deletes the UAC key first, so the helper finds
 * nothing to change.
 */
using Microsoft.Win32;
using WinControl;
using Xunit;

namespace Tests
{
    // The elevated helper changes the setting its argument names and exits with the state
    // WindowsControl reads back.
    public class AdminProcCtrlTests
    {
        const string UACKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System";
        const string FirewallKey = @"SYSTEM\CurrentControlSet\Services\SharedAccess";
        /// <summary>
        /// Ends in a backslash so a profile name can be appended directly, giving for example
        /// ...\FirewallPolicy\PublicProfile.
        /// </summary>
        const string ProfileKey = FirewallKey + @"\Parameters\FirewallPolicy\";
        const string SensorKey = @"SYSTEM\CurrentControlSet\Services\SensrSvc";
        /// <summary>
        /// The three profiles the helper is expected to switch together; each is seeded with
        /// EnableFirewall 1 before the run.
        /// </summary>
        static readonly string[] Profiles = { "DomainProfile", "StandardProfile", "PublicProfile" };

        [Fact]
        public void SetUAC_WritesTheWindowsLevel()
        {
            // Creating the empty key is enough for the helper to write into it; without the key
            // the helper is expected to exit -1, as FailsOnBadArgumentOrMissingSetting checks.
            Registry.LocalMachine.CreateSubKey(UACKey).Close();
            try
            {
                // Setting level 3 and then level 1 shows that the last write wins: the values read
                // below belong to level 1, not to level 3.
                Assert.Equal(3, Programs.Run("AdminProcCtrl", "SetUAC3"));
                Assert.Equal(1, Programs.Run("AdminProcCtrl", "SetUAC1"));
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(UACKey))
                {
                    // Level 1 is expected to leave ConsentPromptBehaviorAdmin at 5 and
                    // PromptOnSecureDesktop at 0.
                    Assert.Equal(5, rk.GetValue("ConsentPromptBehaviorAdmin"));
                    Assert.Equal(0, rk.GetValue("PromptOnSecureDesktop"));
                }
                // The reader must map those two values back to the same level 1 that the helper
                // was given.
                Assert.Equal(1, new WindowsControl().Get_UACStatus());
            }
            finally
            {
                // Passing false keeps the cleanup from throwing when the key is already gone.
                Registry.LocalMachine.DeleteSubKeyTree(UACKey, false);
            }
        }

        [Fact]
        public void SetFirewall_SwitchesEveryProfile()
        {
            foreach (string strProfile in Profiles)
            {
                using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(ProfileKey + strProfile))
                {
                    rk.SetValue("EnableFirewall", 1, RegistryValueKind.DWord);
                }
            }
            try
            {
                Assert.Equal(0, Programs.Run("AdminProcCtrl", "SetFirewall0"));
                foreach (string strProfile in Profiles)
                {
                    // The exit code alone is not relied on: each of the three profiles must hold
                    // the written 0.
                    Assert.Equal(0, Registry.LocalMachine.OpenSubKey(ProfileKey + strProfile).GetValue("EnableFirewall"));
                }
                Assert.Equal(1, Programs.Run("AdminProcCtrl", "SetFirewall1"));

                // One profile off counts as off.
                Registry.LocalMachine.OpenSubKey(ProfileKey + "PublicProfile", true).SetValue("EnableFirewall", 0, RegistryValueKind.DWord);
                Assert.Equal(0, new WindowsControl().Get_FirewallStatus());
            }
            finally
            {
                // Deleting from SharedAccess down removes all three profile keys at once.
                Registry.LocalMachine.DeleteSubKeyTree(FirewallKey, false);
            }
        }

        [Fact]
        public void SetALSCtrl_DisablesAndRestoresTheSensorService()
        {
            using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(SensorKey))
            {
                // Seeds the service's start value with 3. SetALSCtrl0 is expected to write 4 and
                // SetALSCtrl1 to put 3 back, while the exit codes echo the 0 and 1 of the
                // argument.
                rk.SetValue("Start", 3, RegistryValueKind.DWord);
            }
            try
            {
                Assert.Equal(0, Programs.Run("AdminProcCtrl", "SetALSCtrl0"));
                Assert.Equal(4, Registry.LocalMachine.OpenSubKey(SensorKey).GetValue("Start"));
                Assert.Equal(1, Programs.Run("AdminProcCtrl", "SetALSCtrl1"));
                Assert.Equal(3, Registry.LocalMachine.OpenSubKey(SensorKey).GetValue("Start"));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(SensorKey, false);
            }
        }

        [Fact]
        public void FailsOnBadArgumentOrMissingSetting()
        {
            Registry.LocalMachine.DeleteSubKeyTree(UACKey, false);
            // Level 4 is out of range and a missing argument names no command; both exit -1.
            Assert.Equal(-1, Programs.Run("AdminProcCtrl", "SetUAC4"));
            Assert.Equal(-1, Programs.Run("AdminProcCtrl"));
            // SetUAC2 is a valid level, but with the key deleted the helper exits -1, and the
            // reader reports -1 as well.
            Assert.Equal(-1, Programs.Run("AdminProcCtrl", "SetUAC2"));
            Assert.Equal(-1, new WindowsControl().Get_UACStatus());
            // No touch screen registered here.
            Assert.Equal(-1, Programs.Run("AdminProcCtrl", "SetTouchScreenOff"));
        }
    }
}
