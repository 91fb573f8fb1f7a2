/*
 * Rotary configuration: a uint enable, radius, width, counts per revolution, inclination, axis
 * height, int flags and four reserved floats, in fixed order.
 */
namespace ScanPackHelper
{
    public struct Rotary_Config_type
    {
        public uint Enable;
        public float Radius;
        public float Width;
        public float CountsPerRev;
        public float Inclination;
        public float AxisHeight;
        public int Flags;
        public float ResvA;
        public float ResvB;
        public float ResvC;
        public float ResvD;
    }
}
