namespace NMonitor.Interfaces.Configs
{
    /// <summary>
    /// Config of BaseService, handed to NLogAdapter as its IConfigNLog.
    /// </summary>
    public interface IConfigService : IConfigNLog
    {
    }
}
