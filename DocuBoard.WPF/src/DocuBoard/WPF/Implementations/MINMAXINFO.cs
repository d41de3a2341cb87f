/*
 * Managed mirror of the Win32 MINMAXINFO structure. Sequential layout keeps its five POINT fields
 * in native order for marshalling.
 */
using System.Runtime.InteropServices;

namespace DocuBoard.WPF.Implementations
{
    [StructLayout(LayoutKind.Sequential)]
    public struct MINMAXINFO
    {
        public POINT ptReserved;
        public POINT ptMaxSize;
        public POINT ptMaxPosition;
        public POINT ptMinTrackSize;
        public POINT ptMaxTrackSize;
    }
}
