/*
 * Accepts a log call made of a severity, an alert and an optional detail text, exception or
 * stopwatch, and forwards it to the matching method of an NLogAdapter built in the constructor.
 * The adapter checks the configuration's switch for that level and turns the alert into one line
 * of text through HelperNLogAdapter. It then writes that line to the NLog logger named after this
 * class. The class keeps no state besides the adapter, and its level dispatch is the same as
 * NLogService's.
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
    public class BaseService : IBaseService, INLogService
    {
        /// <summary>
        /// Built once per instance and shared by all six Logger overloads; the adapter reads its
        /// level flags from the given configuration on each call.
        /// </summary>
        private readonly NLogAdapter _nLog;

        public BaseService(IConfigService cfg)
        {
            // GetCurrentClassLogger names the logger after the calling class, so NLog rules can
            // target these lines by that name.
            _nLog = new NLogAdapter(cfg, GetCurrentClassLogger());
        }

        #region INLogService
        /// <summary>
        /// None, or any value outside the enum, falls to the default branch and nothing is logged;
        /// a null alert also logs nothing, because the text builder returns an empty string for it.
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
        /// When the level's switch and TimeMonitor are both on, the adapter stops the caller's
        /// stopwatch before reading it, so a caller that keeps timing must restart it; with the
        /// level switched off the stopwatch is left running.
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
        /// The exception's Message and StackTrace both go into the detail part, and the elapsed
        /// time follows them when one is reported.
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
