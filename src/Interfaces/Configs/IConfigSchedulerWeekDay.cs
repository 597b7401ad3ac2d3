namespace NMonitor.Interfaces.Configs
{
    /// <summary>
    /// Adds the day of the week to the base schedule.
    /// </summary>
    public interface IConfigSchedulerWeekDay : IConfigBaseScheduler
    {
        /// <summary>
        /// День недели запуска.
        /// </summary>
        string WeekDay { get; }
    }
}
