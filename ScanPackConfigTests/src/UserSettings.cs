/*
 * Holds the form's settings as public read-write properties, so they can be written to the
 * settings file on close and read back at start. Lengths such as Pitch are stored in the
 * GlobalUnits unit: a pitch saved while meters are selected comes back as mm at the next start.
 */
using ScanPackHelper;

namespace ScanPackConfigTests
{
    /// <summary>
    /// The settings saved to SavedPolygonUserSettings.xml on close and restored at start.
    /// </summary>
    public class UserSettings
    {
        public UserUnits GlobalUnits { get; set; }
        public float Energy { get; set; }
        public float Pitch { get; set; }
        public float Frequency { get; set; }
        public float Power { get; set; }
        public float PulseWidth { get; set; }
        public float Rotation { get; set; }
        public float PagePitch { get; set; }
        public int Replicaiton { get; set; }
        public int RasterPixels { get; set; }
        public int PagePixels { get; set; }
        public bool Invert { get; set; }
        public bool IsoGrid { get; set; }
        public bool WaitStart { get; set; }
        public bool LockPitch { get; set; }
    }
}
