using System;
using UpdateEDIDCal;
using Xunit;

namespace Tests
{
    // 020 UpdateEDIDCal turns the panel's white point into RGB offsets: XYZ to linear sRGB, sRGB
    // gamma to 0..255, then each channel's shortfall from 255 less half of the others' shortfalls.
    // The white point itself comes from WMI and the EDID, which run only on Windows.
    public class CalibrationTests
    {
        [Fact]
        public void WhitePointToOffsets()
        {
            double x = 0.3127, y = 0.3290;
            double X = x / y, Z = (1.0 - x - y) / y;
            Assert.Equal(255, Math.Round(Program.Get_MainCal(Program.Get_2Cal_R(X, 1.0, Z))));
            Assert.Equal(255, Math.Round(Program.Get_MainCal(Program.Get_2Cal_G(X, 1.0, Z))));
            Assert.Equal(255, Math.Round(Program.Get_MainCal(Program.Get_2Cal_B(X, 1.0, Z))));

            Assert.Equal(6.589, Program.Get_MainCal(0.002), 3);
            Assert.Equal(127.5, Program.Get_MainCal(0.214), 1);

            Assert.Equal(-7, Program.Get(-4, 6, -2));
            Assert.Equal(0, Program.Get(0, -6, -2));
            Assert.Equal(0, Program.Get(3, 6, 2));
        }
    }
}
