/*
 * Three-float point; DebuggerDisplay shows it as "x, y, z" in debuggers.
 */
using System.Diagnostics;

namespace ScanPackHelper
{
    [DebuggerDisplay("{x}, {y}, {z}")]
    public struct Point_3d_type
    {
        public float x;
        public float y;
        public float z;
    }
}
