namespace ScanPackHelper
{
    /// <summary>
    /// Work to actuator transform; Xx is the actuator angle per work unit along the raster.
    /// </summary>
    public struct Xform_3d_type
    {
        public float Xx;
    }
}
