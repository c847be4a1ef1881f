/*
 * Severity of a log entry; None is the zero default, used for unrecognised or missing codes.
 */
namespace Telvevan.Fibroscan.Log.Enums
{
    public enum LogType
    {
        None = 0,
        Info = 1,
        Warning = 2,
        Error = 3,
        Success = 4
    }
}
