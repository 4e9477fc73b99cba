// Stand-in for the firmware interface WMIConn.ACPIHelper (the laptop's ACPI methods, reached through
// WMI on the real machine). It keeps the method values in ACPIMethods.dat beside itself, one line
// "0x<id>=0x<value>" (hex) per method, so every program of the suite sees the same firmware: the Get
// calls read the file, the Set calls write it. A method missing from the file reads -1, the callers'
// "unsupported".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WMIConn
{
    public class ACPIHelper
    {
        private const int RESULT_FAIL = -1;
        private static readonly string strMethodFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ACPIMethods.dat");
        private static readonly object MethodFileLock = new object();

        public int GetMethod(int nMethodId)
        {
            int nValue;
            return ReadMethods().TryGetValue(nMethodId, out nValue) ? nValue : RESULT_FAIL;
        }

        public int GetMethod2(int nMethodId)
        {
            return GetMethod(nMethodId);
        }

        public bool SetMethod(int nMethodId, int nValue)
        {
            lock (MethodFileLock)
            {
                Dictionary<int, int> methods = ReadMethods();
                methods[nMethodId] = nValue;
                File.WriteAllLines(strMethodFile, methods.Select(m => "0x" + m.Key.ToString("X") + "=0x" + m.Value.ToString("X")));
            }
            return true;
        }

        private static Dictionary<int, int> ReadMethods()
        {
            Dictionary<int, int> methods = new Dictionary<int, int>();
            lock (MethodFileLock)
            {
                if (File.Exists(strMethodFile))
                {
                    foreach (string strLine in File.ReadAllLines(strMethodFile).Where(l => l.Contains("=")))
                    {
                        string[] idAndValue = strLine.Split('=');
                        methods[Convert.ToInt32(idAndValue[0].Trim(), 16)] = Convert.ToInt32(idAndValue[1].Trim(), 16);
                    }
                }
            }
            return methods;
        }

        public bool SetMethod2(int nMethodId, int nValue)
        {
            return SetMethod(nMethodId, nValue);
        }

        public bool SetMethod2(int nMethodId, int nValue, int nMode)
        {
            return SetMethod(nMethodId, nValue);
        }

        /// <summary>
        /// Operation 1 reads the method, 2 writes inputField[0] to it. The answer is a 32 byte package:
        /// [8] and [9] the status (0 = done), [16] the value and [18] 1 when the value is valid.
        /// </summary>
        public byte[] Use_MfgFwiMethod(int nMethodId, int nOperation, int nParam1, int nParam2, int nPackageSize, byte[] inputField)
        {
            byte[] cmdResult = new byte[32];
            if (2 == nOperation)
            {
                SetMethod(nMethodId, inputField[0]);
            }

            int nValue = GetMethod(nMethodId);
            if ((1 != nOperation && 2 != nOperation) || RESULT_FAIL == nValue)
            {
                cmdResult[8] = 1;
                return cmdResult;
            }
            cmdResult[16] = (byte)nValue;
            cmdResult[18] = 1;
            return cmdResult;
        }
    }
}
