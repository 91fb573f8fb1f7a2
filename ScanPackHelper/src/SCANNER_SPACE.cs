/*
 * Total and free kilobytes, with the same names and types as in SCANNER_HW_INFO, plus four
 * reserved uints.
 */
namespace ScanPackHelper
{
    public struct SCANNER_SPACE
    {
        public uint TotalKilobytes;
        public uint FreeKilobytes;
        public uint ResvA;
        public uint ResvB;
        public uint ResvC;
        public uint ResvD;
    }
}
