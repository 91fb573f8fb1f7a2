using System.Runtime.InteropServices;

namespace ScanPackHelper
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct LaserDescription
    {
        /// <summary>
        /// Fixed 64-byte text fields, as the native library fills them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Model;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string SN;
    }
}
