namespace ScanPackHelper
{
    /// <summary>
    /// Simple enum to declare the head's guide laser type
    /// </summary>
    public enum GuideTypes
    {
        /// <summary>
        /// Explicit 0 and 1, so the default means no guide.
        /// </summary>
        NO_GUIDE = 0,

        GUIDE_PRESENT = 1
    }
}
