/*
 * One vector laser table entry: velocity, PWM frequency and width, power, alternate power, then
 * four reserved floats.
 */
namespace ScanPackHelper
{
    public struct Vector_laser_entry_type
    {
        public float Velocity;
        public float PWMFrequency;
        public float PWMWidth;
        public float Power;
        public float PowerAlt;
        public float ResvA;
        public float ResvB;
        public float ResvC;
        public float ResvD;
    }
}
