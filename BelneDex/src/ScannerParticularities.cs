/*
 * Holds one optional scanner flag, which Clone copies into a separate instance.
 */
namespace BelneDex
{
    public class ScannerParticularities
    {
        /// <summary>
        /// Null, as set by the parameterless constructor, means the flag has not been given either
        /// value.
        /// </summary>
        public bool? IsScannerEmulator { get; set; }

        public ScannerParticularities()
        {
            IsScannerEmulator = null;
        }

        public ScannerParticularities(bool isScannerEmulator)
        {
            IsScannerEmulator = isScannerEmulator;
        }

        public ScannerParticularities Clone()
        {
            // The only state is a nullable bool, a value type, so this shallow copy shares nothing
            // with the original.
            return MemberwiseClone() as ScannerParticularities;
        }
    }
}
