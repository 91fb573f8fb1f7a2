/*
 * Model identifiers; UNKNOWN is 0, so a default value reads as unknown.
 */
namespace ScanPackHelper
{
    public enum ModelType
    {
        UNKNOWN = 0,
        YLP_1_100_20
    }
}
