/*
 * Stage status: unsigned command, initialisation and home-sensor values, signed count and position
 * error, four reserved.
 */
namespace ScanPackHelper
{
    public struct Stage_status_type
    {
        public uint CmdStatus;
        public uint Initialized;
        public uint HomeSensor;
        public int Count;
        public int PosError;
        public uint ResvA;
        public uint ResvB;
        public uint ResvC;
        public uint ResvD;
    }
}
