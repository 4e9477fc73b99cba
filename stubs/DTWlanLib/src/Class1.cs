// Stand-in for DTWlanLib, the desktop Wi-Fi driver's library that switches the Wi-Fi radio's power.
// It keeps the state in DTWlanState.dat beside itself (one number: 1 on, 0 off), so every program of
// the suite sees the same radio: what SetDTWlanState sets, GetDTWlanState reads (-1 without the file).
using System;
using System.IO;

namespace DTWlanLib
{
    public class Class1
    {
        private static readonly string strStateFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DTWlanState.dat");

        public static int GetDTWlanState()
        {
            return File.Exists(strStateFile) ? Convert.ToInt32(File.ReadAllText(strStateFile)) : -1;
        }

        public static int SetDTWlanState(int nState)
        {
            File.WriteAllText(strStateFile, nState.ToString());
            return nState;
        }
    }
}
