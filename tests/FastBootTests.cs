/*
 * Exercises FastBoot against the system policy key under HKLM, which each test creates or removes
 * itself. Set_Status is expected to return 1 on success and -1 on failure, and Get_CurrentStatus
 * to report 0 or 1, or -1 when the key is missing.
 */
using LGFastBootLib;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class FastBootTests
    {
        const string PolicyKey = @"SOFTWARE\MICROSOFT\WINDOWS\CURRENTVERSION\POLICIES\SYSTEM";

        [Fact]
        public void SetsAndReadsFastSignIn()
        {
            Registry.LocalMachine.CreateSubKey(PolicyKey).Close();
            try
            {
                var fastBoot = new FastBoot();
                // A freshly created key with no values reads as off.
                Assert.Equal(0, fastBoot.Get_CurrentStatus());
                Assert.Equal(1, fastBoot.Set_Status(1));
                Assert.Equal(1, fastBoot.Get_CurrentStatus());
                Assert.Equal(1, fastBoot.Set_Status(0));
                Assert.Equal(0, fastBoot.Get_CurrentStatus());

                // A DesktopSwitchTimeout of 5000 seeded beforehand must not stop Set_Status(1)
                // from succeeding and reading back as on.
                using (RegistryKey rkPolicy = Registry.LocalMachine.OpenSubKey(PolicyKey, true))
                    rkPolicy.SetValue("DesktopSwitchTimeout", 5000, RegistryValueKind.DWord);
                Assert.Equal(1, fastBoot.Set_Status(1));
                Assert.Equal(1, fastBoot.Get_CurrentStatus());
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(PolicyKey, false);
            }
        }

        [Fact]
        public void FailsWithoutPolicyKeyOrOnBadValue()
        {
            Registry.LocalMachine.DeleteSubKeyTree(PolicyKey, false);
            var fastBoot = new FastBoot();
            Assert.Equal(-1, fastBoot.Get_CurrentStatus());
            Assert.Equal(-1, fastBoot.Set_Status(1));
            // 2 is not a valid status and fails even though nothing else is wrong.
            Assert.Equal(-1, fastBoot.Set_Status(2));
        }
    }
}
