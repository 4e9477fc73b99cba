// Stand-in for LGODDControl.exe, the optical drive's tool that switches the drive between silent and
// performance speed. It keeps the mode in ODDMode.dat beside itself and exits with it: Get reads it,
// SetSilent sets 1, SetPeformance sets 2; -1 when no mode was set yet or the argument is unknown.
using System;
using System.IO;

namespace LGODDControl
{
    class Program
    {
        static int Main(string[] args)
        {
            string strModeFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ODDMode.dat");
            string strCommand = args.Length > 0 ? args[0] : "";

            if ("SetSilent" == strCommand)
            {
                File.WriteAllText(strModeFile, "1");
            }
            else if ("SetPeformance" == strCommand)
            {
                File.WriteAllText(strModeFile, "2");
            }
            else if ("Get" != strCommand)
            {
                return -1;
            }
            return File.Exists(strModeFile) ? Convert.ToInt32(File.ReadAllText(strModeFile)) : -1;
        }
    }
}
