/*
 * Wobble parameters: an int Type, then frequency, amplitude, time delay, three laser adjustments
 * and an offset, ending in four reserved floats.
 */
namespace ScanPackHelper
{
    public struct Wobble_params_type
    {
        public int Type;
        public float Frequency;
        public float Amplitude;
        public float TimeDelay;
        public float LaserOffsetAdj;
        public float LaserForwardAdj;
        public float LaserEdgeAdj;
        public float Offset;
        public float ResvA;
        public float ResvB;
        public float ResvC;
        public float ResvD;
    }
}
