/*
 * Length units 0 to 3, each with a lowercase alias sharing its value.
 */
namespace ScanPackHelper
{
    public enum UserUnits
    {
        METERS = 0,

        INCHES = 1,

        MILLIMETERS = 2,

        MICRONS = 3,

        meters = METERS,
        inches = INCHES,
        mm = MILLIMETERS,
        um = MICRONS
    }
}
