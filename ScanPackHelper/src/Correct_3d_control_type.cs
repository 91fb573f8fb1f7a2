/*
 * Settings for a 3D correction: per-axis enables, measurement errors, polynomial order limits, and
 * per-axis output grid size with start and end. Structs default to sequential layout, so field
 * order and types fix the memory layout.
 */
namespace ScanPackHelper
{
    public struct Correct_3d_control_type
    {
        public int Xenable;
        public int Yenable;
        public int Zenable;
        public float MeasErrorX;
        public float MeasErrorY;
        public float MeasErrorZ;
        public int MaxPolyOrderXY;
        public int MaxPolyOrderZ;
        public int ObsoleteA;
        public int XOutSize;
        public int YOutSize;
        public int ZOutSize;
        public float XOutStart;
        public float YOutStart;
        public float ZOutStart;
        public float XOutEnd;
        public float YOutEnd;
        public float ZOutEnd;
        public float ResvA;
        public float ResvB;
        public float ResvC;
        public float ResvD;
    }
}
