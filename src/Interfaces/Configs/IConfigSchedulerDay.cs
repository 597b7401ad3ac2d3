namespace NMonitor.Interfaces.Configs
{
    /// <summary>
    /// Adds the day of the month to the base schedule.
    /// </summary>
    public interface IConfigSchedulerDay : IConfigBaseScheduler
    {
        /// <summary>
        /// День месяца запуска
        /// </summary>
        string Day { get; }
    }
}
