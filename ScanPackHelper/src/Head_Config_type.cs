/*
 * Head configuration as nine sequentially laid-out uints, four of them reserved; field order fixes
 * the layout.
 */
namespace ScanPackHelper
{
    public struct Head_Config_type
    {
        public uint Dimensions;
        public uint GuideType;
        public uint FocusType;
        public uint Stages;
        public uint Sensor;
        public uint ResvA;
        public uint ResvB;
        public uint ResvC;
        public uint ResvD;
    }
}
