/*
 * Point parameters mixing ints and floats in a fixed order: mode, link, acknowledgement, velocity,
 * bias and laser-on values, then four reserved floats.
 */
namespace ScanPackHelper
{
    public struct Point_params_type
    {
        public int Mode;
        public float LinkRate;
        public float LinkError;
        public float LinkSettleTc;
        public int Acknowledge;
        public int AckEvent;
        public float Velocity;
        public int BiasMode;
        public float BiasValue;
        public float LaserOnAdj;
        public float ResvA;
        public float ResvB;
        public float ResvC;
        public float ResvD;
    }
}
