/*
 * Vector parameters in fixed sequential order: mode, end and mid velocity, acceleration, radial
 * error, settle and link values, acknowledgement fields, laser on/off adjustments and four
 * reserved floats. Inserting or reordering fields changes the memory layout.
 */
namespace ScanPackHelper
{
    /// <summary>
    /// Extra parameters used to describe vectors or lines.
    /// </summary>
    public struct Vector_params_type
    {
        public int Mode;
        public float EndVelocity;
        public float MidVelocity;
        public float Accel;
        public float MaxRadialError;
        public float VertexSettleTc;
        public float LinkRate;
        public float LinkSettleTc;
        public float MaxAccelRatio;
        public int Acknowledge;
        public int AckEvent;
        public float LaserOnAdjust;
        public float LaserOffAdjust;
        public float ResvA;
        public float ResvB;
        public float ResvC;
        public float ResvD;
    }
}
