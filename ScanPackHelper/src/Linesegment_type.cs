/*
 * Line segment as start and end 3D points, each three floats.
 */
namespace ScanPackHelper
{
    public struct Linesegment_type
    {
        public Point_3d_type Start;
        public Point_3d_type End;
    }
}
