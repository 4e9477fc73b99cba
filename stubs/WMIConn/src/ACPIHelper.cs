// Stand-in for the firmware interface WMIConn.ACPIHelper (the laptop's ACPI methods, reached through
// WMI on the real machine). It keeps the method values in one table for the whole process: what the
// Set calls write, the Get calls read back. A method never written reads -1, the callers' "unsupported".
using System.Collections.Concurrent;

namespace WMIConn
{
    public class ACPIHelper
    {
        private const int RESULT_FAIL = -1;
        private static readonly ConcurrentDictionary<int, int> Methods = new ConcurrentDictionary<int, int>();

        public int GetMethod(int nMethodId)
        {
            int nValue;
            return Methods.TryGetValue(nMethodId, out nValue) ? nValue : RESULT_FAIL;
        }

        public int GetMethod2(int nMethodId)
        {
            return GetMethod(nMethodId);
        }

        public bool SetMethod(int nMethodId, int nValue)
        {
            Methods[nMethodId] = nValue;
            return true;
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
