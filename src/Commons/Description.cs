/*
 * Holds fixed text pieces that NLogDIExtension joins into its failure message.
 */
namespace NMonitor.Commons
{
    internal static class Description
    {
        internal static readonly string ex = "Failed to execute method: ";
        internal static readonly string pack = " package: ";
    }
}
