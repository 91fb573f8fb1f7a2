using System;

namespace ScanPackHelper
{
    /// <summary>
    /// Bits of Bridge_status_t.EventStatus.
    /// </summary>
    [Flags]
    public enum EventStatusFlags : uint
    {
        PLL_LOCKED = 0x1,
        PLL_UP_TO_SPEED = 0x2,
        RASTER_DONE = 0x4
    }
}
