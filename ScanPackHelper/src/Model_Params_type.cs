namespace ScanPackHelper
{
    /// <summary>
    /// Polynomial calibration order parameters
    /// </summary>
    public struct Model_Params_type
    {
        public int Dimensions;
        public int PolyOrder;
        public int PolyOrderZ;
        public int PolyLength;
        /// <summary>
        /// IntPtr is 4 bytes in a 32-bit process and 8 in a 64-bit one, so the struct size follows
        /// process bitness.
        /// </summary>
        private System.IntPtr Reserved;
    }
}
