namespace NMonitor.Interfaces
{
    /// <summary>
    /// The service interface implemented by BaseService; logging goes through INLogService.
    /// </summary>
    public interface IBaseService
    {
    }
}
