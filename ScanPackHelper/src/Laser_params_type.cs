namespace ScanPackHelper
{
    /// <summary>
    /// Rise/fall time parameters for a job segment's analog output signalling
    /// (including power and power-alt analog voltage ramps)
    /// </summary>
    public struct Laser_params_type
    {
        /// <summary>
        /// Field order and the Resv padding set the marshalled layout.
        /// </summary>
        public float OutRiseTime;
        public float OutFallTime;
        public float OutRiseAltTime;
        public float OutFallAltTime;
        public float ResvA;
        public float ResvB;
        public float ResvC;
        public float ResvD;
    }
}
