/*
 * Seeds firmware values through the base class's Firmware helper, runs UnInstallProc's clear
 * steps, then checks the values read back at their defaults.
 */
using Xunit;

namespace Tests
{
    public class UnInstallProcTests : FirmwareTest
    {
        // Main's firmware steps in Main's order; its first step, the display gamma reset, needs
        // Windows' screens and gdi32.
        [Fact]
        public void RestoresFirmwareDefaults()
        {
            Firmware(0x400, 0xE5);
            // Each remaining seed is nonzero, so every zero asserted below shows a clear step
            // actually wrote it.
            Firmware(0x114, 1);
            Firmware(0x10B, 1);
            Firmware(0x10C, 80);
            Firmware(0x407, 1);

            UnInstallProc.Program.Set_BacklitKeyboardModeClear();
            UnInstallProc.Program.Set_InstantBootModeClear();
            UnInstallProc.Program.Set_USBChargeModeClear();
            UnInstallProc.Program.Set_BatteryLifeModeClear();
            UnInstallProc.Program.Set_HotkeyLockModeClear();

            // 0xE5 becomes 0x85: only bits 0x40 and 0x20 drop, so the clear must keep the byte's
            // other bits.
            Assert.Equal(0x85, Firmware(0x400));
            Assert.Equal(0, DeviceCtrl.Get_SmartOn());
            Assert.Equal(0, DeviceCtrl.Get_USBChargeMode(true));
            Assert.Equal(0, DeviceCtrl.Get_BatteryLife(true));
            Assert.Equal(0, DeviceCtrl.Get_HotkeyLockSetting());
        }
    }
}
