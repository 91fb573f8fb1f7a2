/*
 * Axis selectors using single bits, so X_DIM|Y_DIM gives 3.
 */
namespace ScanPackHelper
{
    public enum DimensionTypes
    {
        NO_DIM = 0,

        X_DIM = 1,

        Y_DIM = 2,

        Z_DIM = 4
    }
}
