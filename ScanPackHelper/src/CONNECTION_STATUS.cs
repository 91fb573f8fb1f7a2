/*
 * Connection availability codes starting at 1; a default-initialised value (0) matches neither.
 */
namespace ScanPackHelper
{
    public enum CONNECTION_STATUS
    {
        AVAILABLE = 1,
        BUSY = 2
    }
}
