/*
 * Declares the native scanner library's entry points, together with the structs and enum they
 * exchange. A lock call returns a handle, sdh, that every per-scanner call then takes; spk_close
 * ends the library without one. Structs keep C#'s default sequential layout and the enum crosses
 * as its underlying int, so field order and member values here must match the native definitions.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace ScanPackHelper
{
    /// <summary>
    /// P/Invoke declarations into the scanner's native library. Every call returns its SPK_RC
    /// code as a uint.
    /// </summary>
    public static class ScanPackLib
    {
        /// <summary>
        /// The library is resolved by name at the first call; on Windows the loader appends .dll.
        /// </summary>
        private const string ScanPackDll = "ScanPack";

        public struct Raster_Config
        {
            /// <summary>
            /// Field order is the marshalled layout.
            /// </summary>
            public float PulseEnergy;
            public float Pitch;
            public float Frequency;
            public float PulseWidth;
            public float Power;
            public int PixelCount;
            public int Replication;
        }

        public struct Polygon_params_type
        {
            public int FacetCount;
        }

        /// <summary>
        /// Ten uint fields in native order; for marshalling, only their order and count matter.
        /// </summary>
        public struct Bridge_status_t
        {
            public uint WaitEventStatus;
            public uint EventStatus;
            public uint OutObjectCount;
            public uint JobID;
            public uint OutStalled;
            public uint OutByteCount;
            public uint IssuedObjectID;
            public uint ObjectID;
            public uint OutFrameCount;
            public uint FrameID;
        }

        /// <summary>
        /// Implicit values run from 0 to 5. The output test expects the main-laser choice to send 2
        /// (LASER_SELECT_Q) and the trace choice to send 0.
        /// </summary>
        public enum LASER_SELECT
        {
            LASER_SELECT_OFF = 0,
            LASER_SELECT_A,
            LASER_SELECT_Q,
            LASER_SELECT_L,
            LASER_SELECT_F,
            LASER_SELECT_A_ONLY
        }

        public class Config_Status
        {
        }

        [DllImport(ScanPackDll)]
        public static extern uint InitLaserLIB();

        /// <summary>
        /// The simulator logs 2 as mm and 3 as µm for this value.
        /// </summary>
        [DllImport(ScanPackDll)]
        public static extern uint SetUnits(uint units);

        /// <summary>
        /// Fills names with the comma-separated network names of the scanners found.
        /// </summary>
        [DllImport(ScanPackDll)]
        public static extern uint spk_find_scanners(StringBuilder names, int size);

        /// <summary>
        /// The name is marshalled as an ANSI string by default. The handle written to sdh is what
        /// unlock and every other per-scanner call take.
        /// </summary>
        [DllImport(ScanPackDll)]
        public static extern uint spk_lock_scanner(string name, out uint sdh);

        [DllImport(ScanPackDll)]
        public static extern uint spk_unlock_scanner(uint sdh);

        [DllImport(ScanPackDll)]
        public static extern uint InitScanner(uint sdh);

        [DllImport(ScanPackDll)]
        public static extern uint GetLaserDescription(uint sdh, out LaserDescription description);

        [DllImport(ScanPackDll)]
        public static extern uint ConfigRaster(uint sdh, ref Raster_Config config);

        [DllImport(ScanPackDll)]
        public static extern uint EnableLaser(uint sdh, LASER_SELECT laser);

        [DllImport(ScanPackDll)]
        public static extern uint DisableLaser(uint sdh);

        [DllImport(ScanPackDll)]
        public static extern uint TurnOnLaser(uint sdh, LASER_SELECT laser);

        [DllImport(ScanPackDll)]
        public static extern uint TurnOffLaser(uint sdh);

        [DllImport(ScanPackDll)]
        public static extern uint spk_park(uint sdh, float rate, ref Point_3d_type point);

        [DllImport(ScanPackDll)]
        public static extern uint spk_get_field_size(uint sdh, ref Linesegment_type field);

        [DllImport(ScanPackDll)]
        public static extern uint spk_clear_exit(uint sdh);

        [DllImport(ScanPackDll)]
        public static extern uint spk_exit_output(uint sdh);

        [DllImport(ScanPackDll)]
        public static extern uint spk_abort_output(uint sdh);

        /// <summary>
        /// wordCount says how many entries of data hold the row. The output test packs 100 one-bit
        /// pixels into 100 / 32 + 1 = 4 words.
        /// </summary>
        [DllImport(ScanPackDll)]
        public static extern uint spk_output_raster(uint sdh, ref Point_3d_type location, uint wordCount, uint[] data);

        /// <summary>
        /// The array is passed as a pointer to its first element, so count must not exceed its
        /// length.
        /// </summary>
        [DllImport(ScanPackDll)]
        public static extern uint spk_output_points(uint sdh, Point_3d_type[] points, int count);

        [DllImport(ScanPackDll)]
        public static extern uint spk_wait(uint sdh, float timeout);

        [DllImport(ScanPackDll)]
        public static extern uint spk_reset_tracking(uint sdh);

        [DllImport(ScanPackDll)]
        public static extern uint spk_get_work_2_actuator_xform(uint sdh, ref Xform_3d_type xform);

        /// <summary>
        /// FacetCount scales revolutions to rasters: the raster test expects rasters per minute to
        /// equal RPM times the simulator's eight facets.
        /// </summary>
        [DllImport(ScanPackDll)]
        public static extern uint spk_get_polygon_parameters(uint sdh, ref Polygon_params_type parameters);

        [DllImport(ScanPackDll)]
        public static extern uint spk_get_sync_domain_status(uint sdh, ref Bridge_status_t status);

        [DllImport(ScanPackDll)]
        public static extern uint GetJobEventHandle(uint sdh, ref uint jobEvent);

        [DllImport(ScanPackDll)]
        public static extern uint spk_move_stage(uint sdh, float x, float y, ref Point_3d_type position);

        [DllImport(ScanPackDll)]
        public static extern uint spk_close();
    }
}
