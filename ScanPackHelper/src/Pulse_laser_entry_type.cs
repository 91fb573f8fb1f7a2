/*
 * One pulse table entry: dwell, width, power, an integer count, an alternate power and four
 * reserved floats.
 */
namespace ScanPackHelper
{
    public struct Pulse_laser_entry_type
    {
        public float Dwell;
        public float Width;
        public float Power;
        public int Count;
        public float PowerAlt;
        public float ResvA;
        public float ResvB;
        public float ResvC;
        public float ResvD;
    }
}
