// Stand-in for Canon's EDSDK (the EOS Digital SDK and its C# binding, class EDSDKLib.EDSDK).
// The real SDK drives a camera over USB; this one is a simulated camera, written from the
// calls that the program's own camera class Canon_EOS.EOS makes.
using System;

namespace EDSDKLib
{
    public class EDSDK
    {
        public struct EdsPoint
        {
            public int x;
            public int y;
        }

        public struct EdsSize
        {
            public int width;
            public int height;
        }
    }
}
