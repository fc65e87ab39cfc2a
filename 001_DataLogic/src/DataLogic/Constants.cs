/*
 * Holds shared constant values: a version string and an absence limit.
 */
namespace DataLogic
{
    public static class Constants
    {
        public const string version = "3.1.2";
        public const int absenceMax = 1000;
    }
}
