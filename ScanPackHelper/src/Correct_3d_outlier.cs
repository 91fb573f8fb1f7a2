/*
 * Pairs an int pointNum with a double stdeps; Correct_3d_report_type holds six of these.
 */
namespace ScanPackHelper
{
    public struct Correct_3d_outlier
    {
        public int pointNum;
        public double stdeps;
    }
}
