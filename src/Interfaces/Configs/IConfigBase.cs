namespace NMonitor.Interfaces.Configs
{
    /// <summary>
    /// Flags read by NLogAdapter: Error, Warn, Info and Debug switch each level, and TimeMonitor
    /// switches the elapsed-time output.
    /// </summary>
    public interface IConfigBase
    {
        /// <summary>
        /// Режим дебага
        /// </summary>
        bool IsDebug { get; }
        /// <summary>
        /// Мониторинг времени.
        /// </summary>
        bool TimeMonitor { get; }
        /// <summary>
        /// Логирование и детализация ошибок.
        /// </summary>
        bool Error { get; }
        /// <summary>
        /// Логирование и детализация предупреждений.
        /// </summary>
        bool Warn { get; }
        /// <summary>
        /// Логирование и детализация информации.
        /// </summary>
        bool Info { get; }
        /// <summary>
        /// Логирование и детализация дебага.
        /// </summary>
        bool Debug { get; }
    }
}
