// Stand-in for DTWlanLib, the desktop Wi-Fi driver's library that switches the Wi-Fi radio's power.
// It keeps the state for the process: what SetDTWlanState sets, GetDTWlanState reads (-1 before any).
namespace DTWlanLib
{
    public class Class1
    {
        private static int nWlanState = -1;

        public static int GetDTWlanState()
        {
            return nWlanState;
        }

        public static int SetDTWlanState(int nState)
        {
            nWlanState = nState;
            return nWlanState;
        }
    }
}
