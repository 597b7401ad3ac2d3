/*
 * Severity levels; None, or any unlisted value, makes the loggers do nothing.
 */
namespace NMonitor.Enums
{
    public enum NLogLevel
    {
        None = 0,
        Error = 1,
        Warn = 2,
        Info = 3,
        Debug = 4
    }
}
