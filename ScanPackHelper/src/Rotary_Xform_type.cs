/*
 * Four floats Xr, Yr, Zr and Dr, with no reserved fields.
 */
namespace ScanPackHelper
{
    public struct Rotary_Xform_type
    {
        public float Xr;
        public float Yr;
        public float Zr;
        public float Dr;
    }
}
