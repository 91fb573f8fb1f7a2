namespace ScanPackHelper
{
    /// <summary>
    /// Implicit values 0, 1 and 2; the default is NO_FOCUS.
    /// </summary>
    public enum FocusTypes
    {
        /// <summary>
        /// Scanner does not have telecentric focus compensation
        /// </summary>
        NO_FOCUS,

        /// <summary>
        /// Fixed telecentric focus scan-lens or optics for telecentric focus are present in the system.
        /// </summary>
        FIXED_FOCUS,

        /// <summary>
        /// 3D Scan-lens is provided with the head, and DSP Firmware is provided with corrinter.dsp file.
        /// </summary>
        THREE_D_FOCUS
    }
}
