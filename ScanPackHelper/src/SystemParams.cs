/*
 * One float timePeriod followed by four reserved floats.
 */
namespace ScanPackHelper
{
    public struct SystemParams
    {
        public float timePeriod;
        public float ResvA;
        public float ResvB;
        public float ResvC;
        public float ResvD;
    }
}
