/*
 * Integer x/y pair with sequential layout, so its fields keep declaration order when marshalled.
 */
using System.Runtime.InteropServices;

namespace DocuBoard.WPF.Implementations
{
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int x;
        public int y;

        public POINT(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
