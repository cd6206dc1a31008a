/*
 * Declares one function imported from the native MiniSAC.dll; it takes a name string and returns a
 * bool.
 */
using System.Runtime.InteropServices;

namespace MINISAC
{
    class MinisacCatalog
    {
        #region device drivers

        [DllImport("MiniSAC.dll")]
        public static extern bool SelectObject(string Name);



        #endregion
    }
}
