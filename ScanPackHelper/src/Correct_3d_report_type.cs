using System.Runtime.InteropServices;

namespace ScanPackHelper
{
    public struct Correct_3d_report_type
    {
        public int PolyOrderXY;
        public int PolyOrderZ;
        public double modelFitX;
        public double modelFitY;
        public double modelFitZ;
        public int Dimension;
        public int Anomalies;
        public float ResvA;
        public float ResvB;

        /// <summary>
        /// SizeConst 6 means the managed array must hold exactly 6 elements when passed to native
        /// code.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] // The array of structures has a fixed length of 6, so use an array to represent it
        public Correct_3d_outlier[] outliers;
    }
}
