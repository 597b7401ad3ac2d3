using NMonitor.Interfaces;

namespace NMonitor.Interfaces.Configs
{
    /// <summary>
    /// NLogServiceDI both reads and sets NLogService.
    /// </summary>
    public interface IConfigNLog : IConfigBase
    {
        /// <summary>
        /// Constructor dependency injection
        /// </summary>
        INLogService NLogService { get; set; }
    }
}
