/*
 * Implements INLogService by mapping each severity to the matching method of a private
 * NLogAdapter. That adapter applies the configuration's per-level switches, formats the alert and
 * writes to NLog. When NLogServiceDI finds no registered or stored service, it creates an instance
 * from the IConfigNLog it is given, stores it there and registers it as a singleton. Callers that
 * resolve it through that registration share one adapter and one logger. The class holds no state
 * besides the adapter; each Logger overload differs only in which optional parts it passes
 * through.
 */
using NMonitor.Enums;
using NMonitor.Implementations;
using NMonitor.Interfaces;
using NMonitor.Interfaces.Configs;
using NLog;
using System;
using System.Diagnostics;
using GARDELIACoreAPI.Models.Api.Responses;
using static NLog.LogManager;

namespace NMonitor
{
    public class NLogService : INLogService
    {
        /// <summary>
        /// Built once in the constructor and shared by all overloads; the adapter reads its flags
        /// from the same configuration instance on each call.
        /// </summary>
        private readonly NLogAdapter _nLog;

        public NLogService(IConfigNLog cfg)
        {
            // The NLog logger is named after this class, so NLog rules can route these lines apart
            // from other classes' output.
            _nLog = new NLogAdapter(cfg, GetCurrentClassLogger());
        }

        #region INLogService
        /// <summary>
        /// NLogLevel.None and undefined values hit the default branch and write nothing; Error
        /// through Debug still depend on their config flags.
        /// </summary>
        public void Logger(NLogLevel level, Alert alert)
        {
            switch (level)
            {
                case NLogLevel.Error:
                    _nLog.Error(alert);
                    break;
                case NLogLevel.Warn:
                    _nLog.Warn(alert);
                    break;
                case NLogLevel.Info:
                    _nLog.Info(alert);
                    break;
                case NLogLevel.Debug:
                    _nLog.Debug(alert);
                    break;
                default:
                    break;
            }
        }

        public void Logger(NLogLevel level, Alert alert, string content)
        {
            switch (level)
            {
                case NLogLevel.Error:
                    _nLog.Error(alert, content);
                    break;
                case NLogLevel.Warn:
                    _nLog.Warn(alert, content);
                    break;
                case NLogLevel.Info:
                    _nLog.Info(alert, content);
                    break;
                case NLogLevel.Debug:
                    _nLog.Debug(alert, content);
                    break;
                default:
                    break;
            }
        }

        public void Logger(NLogLevel level, Alert alert, Exception content)
        {
            switch (level)
            {
                case NLogLevel.Error:
                    _nLog.Error(alert, content);
                    break;
                case NLogLevel.Warn:
                    _nLog.Warn(alert, content);
                    break;
                case NLogLevel.Info:
                    _nLog.Info(alert, content);
                    break;
                case NLogLevel.Debug:
                    _nLog.Debug(alert, content);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// With the level enabled and TimeMonitor on, the adapter stops the passed stopwatch before
        /// logging, so the stopwatch must be restarted to keep timing after this call; a disabled
        /// level leaves it running.
        /// </summary>
        public void Logger(NLogLevel level, Alert alert, Stopwatch sw)
        {
            switch (level)
            {
                case NLogLevel.Error:
                    _nLog.Error(alert, sw);
                    break;
                case NLogLevel.Warn:
                    _nLog.Warn(alert, sw);
                    break;
                case NLogLevel.Info:
                    _nLog.Info(alert, sw);
                    break;
                case NLogLevel.Debug:
                    _nLog.Debug(alert, sw);
                    break;
                default:
                    break;
            }
        }

        public void Logger(NLogLevel level, Alert alert, string content, Stopwatch sw)
        {
            switch (level)
            {
                case NLogLevel.Error:
                    _nLog.Error(alert, content, sw);
                    break;
                case NLogLevel.Warn:
                    _nLog.Warn(alert, content, sw);
                    break;
                case NLogLevel.Info:
                    _nLog.Info(alert, content, sw);
                    break;
                case NLogLevel.Debug:
                    _nLog.Debug(alert, content, sw);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Puts the exception's Message and StackTrace in the detail part, followed by the elapsed
        /// time when one is reported.
        /// </summary>
        public void Logger(NLogLevel level, Alert alert, Exception content, Stopwatch sw)
        {
            switch (level)
            {
                case NLogLevel.Error:
                    _nLog.Error(alert, content, sw);
                    break;
                case NLogLevel.Warn:
                    _nLog.Warn(alert, content, sw);
                    break;
                case NLogLevel.Info:
                    _nLog.Info(alert, content, sw);
                    break;
                case NLogLevel.Debug:
                    _nLog.Debug(alert, content, sw);
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
