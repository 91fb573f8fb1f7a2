/*
 * Laser output settings as eight floats: PWM frequency and width, two powers, four reserved.
 */
namespace ScanPackHelper
{
    public struct Laser_setting_type
    {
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
