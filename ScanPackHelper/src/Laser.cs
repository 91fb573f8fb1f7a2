/*
 * Laser selector; GuideLaser, MainLaser and None alias 0, 2 and 3, and Browsable(false) hides two
 * members from designers.
 */
using System.ComponentModel;

namespace ScanPackHelper
{
    public enum Laser
    {
        Guide = 0,
        [Browsable(false)]
        Focus = 1,
        Laser = 2,
        Trace = 3,
        [Browsable(false)]
        LDDLaser = 4,
        GuideLaser = Guide,
        MainLaser = Laser,
        None = Trace
    }
}
