namespace ScanPackHelper
{
    /// <summary>
    /// A set of hardware information about the Z head, as returned by get_HEAD_HW_INFO.
    /// </summary>
    public struct HEAD_HW_INFO
    {
        /// <summary>
        /// Sequential field order is the marshalled layout; the Resv fields keep the size fixed.
        /// </summary>
        public uint Type;
        public uint Revision;
        public uint Status;
        public uint ResvA;
        public uint ResvB;
        public uint ResvC;
        public uint ResvD;
    }
}
