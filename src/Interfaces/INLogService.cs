using NMonitor.Enums;
using System;
using System.Diagnostics;
using GARDELIACoreAPI.Models.Api.Responses;

namespace NMonitor.Interfaces
{
    /// <summary>
    /// Every overload writes nothing when the level given is switched off in configuration or is
    /// None.
    /// </summary>
    public interface INLogService
    {
        /// <summary>
        /// Log
        /// </summary>
        /// <param name="level">уровень важности детализации логирования</param>
        /// <param name="alert">модель для логирования (Code, Title, Message)</param>
        void Logger(NLogLevel level, Alert alert);

        /// <summary>
        /// Log
        /// </summary>
        /// <param name="level">уровень важности детализации логирования</param>
        /// <param name="alert">модель для логирования (Code, Title, Message)</param>
        /// <param name="content">дополнительная инормация</param>
        void Logger(NLogLevel level, Alert alert, string content);

        /// <summary>
        /// Log
        /// </summary>
        /// <param name="level">уровень важности детализации логирования</param>
        /// <param name="alert">модель для логирования (Code, Title, Message)</param>
        /// <param name="content">дополнительная инормация</param>
        void Logger(NLogLevel level, Alert alert, Exception content);

        /// <summary>
        /// Log
        /// </summary>
        /// <param name="level">уровень важности детализации логирования</param>
        /// <param name="alert">модель для логирования (Code, Title, Message)</param>
        /// <param name="sw">Stopwatch для подсчета времени выполнения bool.TimeMonitor в конфигурации должен быть true</param>
        void Logger(NLogLevel level, Alert alert, Stopwatch sw);

        /// <summary>
        /// Log
        /// </summary>
        /// <param name="level">уровень важности детализации логирования</param>
        /// <param name="alert">модель для логирования (Code, Title, Message)</param>
        /// <param name="content">дополнительная инормация</param>
        /// <param name="sw">Stopwatch для подсчета времени выполнения bool.TimeMonitor в конфигурации должен быть true</param>
        void Logger(NLogLevel level, Alert alert, string content, Stopwatch sw);

        /// <summary>
        /// Log
        /// </summary>
        /// <param name="level">уровень важности детализации логирования</param>
        /// <param name="alert">модель для логирования (Code, Title, Message)</param>
        /// <param name="content">дополнительная инормация</param>
        /// <param name="sw">Stopwatch для подсчета времени выполнения bool.TimeMonitor в конфигурации должен быть true</param>
        void Logger(NLogLevel level, Alert alert, Exception content, Stopwatch sw);
    }
}
