namespace NMonitor.Interfaces.Configs
{
    /// <summary>
    /// Schedule fields are strings, and nothing here constrains their format.
    /// </summary>
    public interface IConfigBaseScheduler
    {
        /// <summary>
        /// Минута запуска
        /// </summary>
        string Minute { get; }
        /// <summary>
        /// Час запуска
        /// </summary>
        string Hour { get; }
        /// <summary>
        /// Месяц запуска
        /// </summary>
        string Month { get; }
    }
}
