/*
 * Control modes numbered 0 to 2 by declaration order, POWER being the default.
 */
namespace ScanPackHelper
{
    public enum ControlType
    {
        POWER = 0,

        ENERGYPOWER,

        ENERGY
    }
}
