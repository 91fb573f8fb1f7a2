/*
 * Copy direction relative to the laser: TO_LASER is 0, FROM_LASER is 1.
 */
namespace ScanPackHelper
{
    public enum CopyDirection
    {
        TO_LASER,

        FROM_LASER
    }
}
