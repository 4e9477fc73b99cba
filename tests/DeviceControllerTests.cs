/*
 * Checks LGDeviceController against the firmware method table. A test seeds methods with
 * Firmware(id, value), calls the controller's Set and Get methods, then reads the raw value back
 * with Firmware(id) to see which bits were written. The base class gives each test a fresh
 * controller, an empty table and the data folder, and xUnit's per-test Dispose restores the table
 * and deletes the folder. The optical drive and Wi-Fi tests go through ODDMode.dat and
 * DTWlanState.dat instead and clean up those files themselves.
 */
using System;
using System.IO;
using LGDeviceCtrlLib;
using WMIConn;
using Xunit;

namespace Tests
{
    // The firmware stand-in keeps its table in ACPIMethods.dat beside the program, shipped as one laptop:
    // each test starts from an empty table (every method reads -1, "unsupported"), sets it through the
    // stand-in's own Set call and puts the shipped file back afterwards. The controller marks its
    // settings in the data folder, whose creation with access rules runs only on Windows.
    public abstract class FirmwareTest : IDisposable
    {
        /// <summary>
        /// Resolved from the test's own base directory, the same place ACPIHelper looks, so
        /// Firmware() and the controller share one file.
        /// </summary>
        static readonly string FirmwareFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ACPIMethods.dat");
        static readonly string DataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center";
        /// <summary>
        /// A field initializer, so it runs before the constructor empties the file; Dispose writes
        /// this text back. File.ReadAllText throws if the file is absent, so the file must ship
        /// beside the tests.
        /// </summary>
        readonly string ShippedFirmware = File.ReadAllText(FirmwareFile);
        protected readonly LGDeviceController DeviceCtrl = new LGDeviceController();

        protected FirmwareTest()
        {
            // An empty file parses to no methods, so every id reads -1 until a test sets it.
            File.WriteAllText(FirmwareFile, "");
            Directory.CreateDirectory(DataFolder);
        }

        /// <summary>
        /// Each call makes a new ACPIHelper; its only state is static and the file holds the
        /// values, so the calls are independent of one another.
        /// </summary>
        protected static int Firmware(int nMethod)
        {
            return new ACPIHelper().GetMethod(nMethod);
        }

        protected static void Firmware(int nMethod, int nValue)
        {
            new ACPIHelper().SetMethod(nMethod, nValue);
        }

        public void Dispose()
        {
            File.WriteAllText(FirmwareFile, ShippedFirmware);
            // Deletes, recursively, whatever the controller marked in the data folder during the
            // test.
            Directory.Delete(DataFolder, true);
        }
    }

    public class DeviceControllerTests : FirmwareTest
    {
        // Reading the mode back (Get_TouchPadMode) first asks WMI for the model: Windows only.
        [Fact]
        public void TouchPadMode_WritesModeBitsAndKeepsTheOthers()
        {
            // Bit 0x10 stands for an unrelated setting that must survive. Mode 1 gives 0x12 and
            // mode 2 gives 0x11, so mode 1 sets bit 0x2, mode 2 sets bit 0x1, and mode 0 clears
            // both back to 0x10.
            Firmware(0x30, 0x10);
            Assert.Equal(1, DeviceCtrl.Set_TouchPadMode(1));
            Assert.Equal(0x12, Firmware(0x30));
            Assert.Equal(2, DeviceCtrl.Set_TouchPadMode(2));
            Assert.Equal(0x11, Firmware(0x30));
            Assert.Equal(0, DeviceCtrl.Set_TouchPadMode(0));
            Assert.Equal(0x10, Firmware(0x30));

            // Once method 0x409 reads 0 instead of -1, mode 1 is also written there as 1.
            Firmware(0x409, 0);
            Assert.Equal(1, DeviceCtrl.Set_TouchPadMode(1));
            Assert.Equal(1, Firmware(0x409));
        }

        [Fact]
        public void HotkeyLock_SetsAndReadsBack()
        {
            // Seeding 0x407 with 0 makes the hotkey lock supported; without this seed the set
            // fails, as UnsupportedFirmware_FailsWithoutWriting shows.
            Firmware(0x407, 0);
            Assert.Equal(1, DeviceCtrl.Set_HotkeyLockSetting(1));
            Assert.Equal(1, DeviceCtrl.Get_HotkeyLockSetting());
            Assert.Equal(0, DeviceCtrl.Set_HotkeyLockSetting(0));
            Assert.Equal(0, DeviceCtrl.Get_HotkeyLockSetting());
        }

        [Fact]
        public void USBChargeMode_SetsAndReadsBack()
        {
            // No seeding here: the charge mode and battery life sets are expected to succeed on
            // the empty table, unlike the hotkey lock.
            Assert.Equal(1, DeviceCtrl.Set_USBChargeMode(1, false));
            Assert.Equal(1, DeviceCtrl.Get_USBChargeMode(false));
            Assert.Equal(0, DeviceCtrl.Set_USBChargeMode(0, false));
            Assert.Equal(0, DeviceCtrl.Get_USBChargeMode(false));
        }

        [Fact]
        public void BatteryLife_LimitsChargeTo80AndBackTo100()
        {
            Assert.Equal(1, DeviceCtrl.Set_BatteryLife(1, false));
            // Mode 1 writes a charge limit of 80 to 0x10C and mode 0 writes 100; the Get maps the
            // stored limit back to 1 or 0.
            Assert.Equal(80, Firmware(0x10C));
            Assert.Equal(1, DeviceCtrl.Get_BatteryLife(false));
            Assert.Equal(0, DeviceCtrl.Set_BatteryLife(0, false));
            Assert.Equal(100, Firmware(0x10C));
            Assert.Equal(0, DeviceCtrl.Get_BatteryLife(false));
        }

        [Fact]
        public void USBTypeCMode_SetsModeBitsAndKeepsTheBatteryLevel()
        {
            // The 0x50 in the low byte is the battery level. Mode 2 is added above it as 0x200,
            // giving 0x250; mode 0 takes it out again and leaves 0x50, which
            // Get_USBTypeCBatteryLevel reports unchanged.
            Firmware(0x40A, 0x50);
            Assert.Equal(2, DeviceCtrl.Set_USBTypeCMode(2));
            Assert.Equal(2, DeviceCtrl.Get_USBTypeCMode());
            Assert.Equal(0x250, Firmware(0x40A));
            Assert.Equal(0x50, DeviceCtrl.Get_USBTypeCBatteryLevel());
            DeviceCtrl.Set_USBTypeCMode(0);
            Assert.Equal(0, DeviceCtrl.Get_USBTypeCMode());
            Assert.Equal(0x50, Firmware(0x40A));
        }

        [Fact]
        public void SmartOn_SetsAndReadsBack()
        {
            Assert.Equal(1, DeviceCtrl.Set_SmartOn(1));
            Assert.Equal(1, DeviceCtrl.Get_SmartOn());
            Assert.Equal(0, DeviceCtrl.Set_SmartOn(0));
            Assert.Equal(0, DeviceCtrl.Get_SmartOn());
        }

        [Fact]
        public void ODDSpeed_SetsAndReadsBackThroughTheDriveTool()
        {
            try
            {
                // The drive tool stores speed 1 or 2 and exits with it; 3 matches no command and
                // gives -1.
                Assert.Equal(2, DeviceCtrl.Set_ODDStatus(2));
                Assert.Equal(2, DeviceCtrl.Get_ODDStatus());
                Assert.Equal(1, DeviceCtrl.Set_ODDStatus(1));
                Assert.Equal(1, DeviceCtrl.Get_ODDStatus());
                Assert.Equal(-1, DeviceCtrl.Set_ODDStatus(3));
            }
            finally
            {
                // Removes the stored mode so that a later run again starts with no mode set.
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ODDMode.dat"));
            }
        }

        [Fact]
        public void WirelessPower_SetsAndReadsBack()
        {
            string strWlanFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DTWlanState.dat");
            // Keeps the shipped radio state so that finally can restore it after the sets
            // overwrite it; the file must exist, or ReadAllText throws.
            string strShipped = File.ReadAllText(strWlanFile);
            try
            {
                Assert.Equal(1, DeviceCtrl.Set_WirelessPwrMode(1));
                Assert.Equal(1, DeviceCtrl.Get_WirelessPwrMode());
                Assert.Equal(0, DeviceCtrl.Set_WirelessPwrMode(0));
                Assert.Equal(0, DeviceCtrl.Get_WirelessPwrMode());
            }
            finally
            {
                File.WriteAllText(strWlanFile, strShipped);
            }
        }

        // Another program of the suite, here a second application domain with its own copy of the
        // stand-in, reads what this one set.
        [Fact]
        public void AnotherProgramReadsWhatWasSet()
        {
            Firmware(0x407, 0);
            Assert.Equal(1, DeviceCtrl.Set_HotkeyLockSetting(1));
            // The new domain copies this domain's setup and so resolves the same base directory.
            // Its own ACPIHelper therefore reads the same table file, and the value comes back
            // through the domain's data slot.
            AppDomain other = AppDomain.CreateDomain("other program", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                other.DoCallBack(ReadHotkeyLock);
                Assert.Equal(1, other.GetData("HotkeyLock"));
            }
            finally
            {
                AppDomain.Unload(other);
            }
        }

        /// <summary>
        /// Static, so DoCallBack has no test instance to carry into the other domain; the int it
        /// stores is read back by GetData.
        /// </summary>
        static void ReadHotkeyLock()
        {
            AppDomain.CurrentDomain.SetData("HotkeyLock", new LGDeviceController().Get_HotkeyLockSetting());
        }

        // Past the firmware's answer the fan mode asks WMI for the battery: Windows only.
        [Fact]
        public void UnsupportedFirmware_FailsWithoutWriting()
        {
            // The raw read on the next line confirms the refused set did not create 0x407.
            Assert.Equal(-1, DeviceCtrl.Set_HotkeyLockSetting(1));
            Assert.Equal(-1, Firmware(0x407));
            Assert.Equal(-1, DeviceCtrl.Get_HotkeyLockSetting());
            Assert.Equal(-1, DeviceCtrl.Set_TouchPadMode(1));
            Assert.Equal(-1, DeviceCtrl.Get_USBTypeCMode());
            // Both charge-mode variants report -1, and reading them must not create 0x10B either.
            Assert.Equal(-1, DeviceCtrl.Get_USBChargeMode(true));
            Assert.Equal(-1, DeviceCtrl.Get_USBChargeMode(false));
            Assert.Equal(-1, Firmware(0x10B));
            Assert.Equal(-1, DeviceCtrl.Get_SmartOn());

            // Even with 0x0F seeded as 0x1000, the fan mode reports -1 here and Set_FanMode fails
            // the same way.
            Firmware(0x0F, 0x1000);
            Assert.Equal(-1, DeviceCtrl.Get_FanMode());
            Assert.Equal(-1, DeviceCtrl.Set_FanMode(1));
        }
    }
}
