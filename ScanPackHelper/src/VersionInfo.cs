/*
 * Version string as a const, so referencing assemblies copy it when compiled.
 */
namespace ScanPackHelper
{
    public static class VersionInfo
    {
        public const string Version = "1.0.0.26909";
    }
}
