/*
 * Groups shared constants: an approximate Pi, light speed in kilometers per second, and Win32
 * error codes.
 */
namespace COS
{
    static class Constants
    {
        public const double Pi = 3.14159;
        public const int SpeedOfLight = 300000; // kilometers per second
        public const int ERROR_SUCCESS = 0;
        public const int ERROR_INVALID_FUNCTION = 1;
        public const int ERROR_FILE_NOT_FOUND = 2;
        public const int ERROR_OPERATION_ABORTED = 995;
    }
}
