namespace ScanPackHelper
{
    /// <summary>
    /// A set of hardware information about the scanner, as received from calling
    /// get_SCANNER_HW_INFO.
    /// </summary>
    public struct SCANNER_HW_INFO
    {
        /// <summary>
        /// Layout order matters; kilobyte counts are unsigned 32-bit values.
        /// </summary>
        public uint Type;
        public uint Revision;
        public uint TotalKilobytes;
        public uint FreeKilobytes;
        public uint ResvA;
        public uint ResvB;
        public uint ResvC;
        public uint ResvD;
    }
}
