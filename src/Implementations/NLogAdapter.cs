/*
 * Filters each log call by the per-level switches in the NLog configuration, builds the message
 * text with HelperNLogAdapter and writes it to the NLog logger it was given. Every public method
 * follows one pattern. It returns at once when its level's flag is off, turns an optional
 * stopwatch into an elapsed time, and formats the alert. It then passes the level and the text to
 * LoggerBuilder. LoggerBuilder drops empty text and picks the NLog method that matches the level.
 * The configuration and the logger are held for the adapter's lifetime, and the flags are read
 * again on each call.
 */
using NMonitor.Commons.Helpers;
using NMonitor.Enums;
using NMonitor.Interfaces.Configs;
using NLog;
using System;
using System.Diagnostics;
using GARDELIACoreAPI.Models.Api.Responses;

namespace NMonitor.Implementations
{
    internal class NLogAdapter
    {
        /// <summary>
        /// Supplies the Error, Warn, Info and Debug switches and TimeMonitor, which decides whether
        /// the stopwatch overloads report a time.
        /// </summary>
        private readonly IConfigNLog _cfg;
        /// <summary>
        /// Output target; both services pass a logger named after their own class.
        /// </summary>
        private readonly ILogger _logger;

        internal NLogAdapter(IConfigNLog cfg, ILogger logger)
        {
            _cfg = cfg;
            _logger = logger;
        }


        #region Error
        internal void Error(Alert alert)
        {
            // The level check comes before any formatting, so a disabled level costs no string
            // building.
            if (!_cfg.Error)
            {
                return;
            }

            LoggerBuilder(NLogLevel.Error, alert.ParsingLog());
        }

        internal void Error(Alert alert, string content)
        {
            if (!_cfg.Error)
            {
                return;
            }

            LoggerBuilder(NLogLevel.Error, alert.ParsingLog(content));
        }


        /// <summary>
        /// The exception's Message and StackTrace go into the detail part; a null exception leaves
        /// the detail out.
        /// </summary>
        internal void Error(Alert alert, Exception content)
        {
            if (!_cfg.Error)
            {
                return;
            }

            LoggerBuilder(NLogLevel.Error, alert.ParsingLog(content));
        }


        /// <summary>
        /// The flag check runs before GetElapseTime, so with Error off the stopwatch is not
        /// stopped; with Error on and TimeMonitor on, it is stopped here.
        /// </summary>
        internal void Error(Alert alert, Stopwatch sw)
        {
            if (!_cfg.Error)
            {
                return;
            }

            // A null stopwatch or TimeMonitor off gives TimeSpan.Zero, and the line is then
            // written without a time.
            var elapseTime = sw.GetElapseTime(_cfg.TimeMonitor);
            LoggerBuilder(NLogLevel.Error, alert.ParsingLog(elapseTime));
        }

        internal void Error(Alert alert, string content, Stopwatch sw)
        {
            if (!_cfg.Error)
            {
                return;
            }

            var elapseTime = sw.GetElapseTime(_cfg.TimeMonitor);
            LoggerBuilder(NLogLevel.Error, alert.ParsingLog(content, elapseTime));
        }

        internal void Error(Alert alert, Exception content, Stopwatch sw)
        {
            if (!_cfg.Error)
            {
                return;
            }

            var elapseTime = sw.GetElapseTime(_cfg.TimeMonitor);
            LoggerBuilder(NLogLevel.Error, alert.ParsingLog(content, elapseTime));
        }
        #endregion

        #region Warn
        /// <summary>
        /// The Warn, Info and Debug overloads repeat the Error ones exactly; they differ only in
        /// the flag they test and the level they pass on.
        /// </summary>
        internal void Warn(Alert alert)
        {
            if (!_cfg.Warn)
            {
                return;
            }

            LoggerBuilder(NLogLevel.Warn, alert.ParsingLog());
        }

        internal void Warn(Alert alert, string content)
        {
            if (!_cfg.Warn)
            {
                return;
            }

            LoggerBuilder(NLogLevel.Warn, alert.ParsingLog(content));
        }

        internal void Warn(Alert alert, Exception content)
        {
            if (!_cfg.Warn)
            {
                return;
            }

            LoggerBuilder(NLogLevel.Warn, alert.ParsingLog(content));
        }

        internal void Warn(Alert alert, Stopwatch sw)
        {
            if (!_cfg.Warn)
            {
                return;
            }

            var elapseTime = sw.GetElapseTime(_cfg.TimeMonitor);
            LoggerBuilder(NLogLevel.Warn, alert.ParsingLog(elapseTime));
        }

        internal void Warn(Alert alert, string content, Stopwatch sw)
        {
            if (!_cfg.Warn)
            {
                return;
            }

            var elapseTime = sw.GetElapseTime(_cfg.TimeMonitor);
            LoggerBuilder(NLogLevel.Warn, alert.ParsingLog(content, elapseTime));
        }

        internal void Warn(Alert alert, Exception content, Stopwatch sw)
        {
            if (!_cfg.Warn)
            {
                return;
            }

            var elapseTime = sw.GetElapseTime(_cfg.TimeMonitor);
            LoggerBuilder(NLogLevel.Warn, alert.ParsingLog(content, elapseTime));
        }
        #endregion

        #region Info
        internal void Info(Alert alert)
        {
            if (!_cfg.Info)
            {
                return;
            }

            LoggerBuilder(NLogLevel.Info, alert.ParsingLog());
        }

        internal void Info(Alert alert, string content)
        {
            if (!_cfg.Info)
            {
                return;
            }

            LoggerBuilder(NLogLevel.Info, alert.ParsingLog(content));
        }

        internal void Info(Alert alert, Exception content)
        {
            if (!_cfg.Info)
            {
                return;
            }

            LoggerBuilder(NLogLevel.Info, alert.ParsingLog(content));
        }

        internal void Info(Alert alert, Stopwatch sw)
        {
            if (!_cfg.Info)
            {
                return;
            }

            var elapseTime = sw.GetElapseTime(_cfg.TimeMonitor);
            LoggerBuilder(NLogLevel.Info, alert.ParsingLog(elapseTime));
        }

        internal void Info(Alert alert, string content, Stopwatch sw)
        {
            if (!_cfg.Info)
            {
                return;
            }

            var elapseTime = sw.GetElapseTime(_cfg.TimeMonitor);
            LoggerBuilder(NLogLevel.Info, alert.ParsingLog(content, elapseTime));
        }

        internal void Info(Alert alert, Exception content, Stopwatch sw)
        {
            if (!_cfg.Info)
            {
                return;
            }

            var elapseTime = sw.GetElapseTime(_cfg.TimeMonitor);
            LoggerBuilder(NLogLevel.Info, alert.ParsingLog(content, elapseTime));
        }
        #endregion

        #region Debug
        internal void Debug(Alert alert)
        {
            if (!_cfg.Debug)
            {
                return;
            }

            LoggerBuilder(NLogLevel.Debug, alert.ParsingLog());
        }

        internal void Debug(Alert alert, string content)
        {
            if (!_cfg.Debug)
            {
                return;
            }

            LoggerBuilder(NLogLevel.Debug, alert.ParsingLog(content));
        }

        internal void Debug(Alert alert, Exception content)
        {
            if (!_cfg.Debug)
            {
                return;
            }

            LoggerBuilder(NLogLevel.Debug, alert.ParsingLog(content));
        }

        internal void Debug(Alert alert, Stopwatch sw)
        {
            if (!_cfg.Debug)
            {
                return;
            }

            var elapseTime = sw.GetElapseTime(_cfg.TimeMonitor);
            LoggerBuilder(NLogLevel.Debug, alert.ParsingLog(elapseTime));
        }

        internal void Debug(Alert alert, string content, Stopwatch sw)
        {
            if (!_cfg.Debug)
            {
                return;
            }

            var elapseTime = sw.GetElapseTime(_cfg.TimeMonitor);
            LoggerBuilder(NLogLevel.Debug, alert.ParsingLog(content, elapseTime));
        }

        /// <summary>
        /// Like the other stopwatch overloads, this one stops the stopwatch only when Debug and
        /// TimeMonitor are both on.
        /// </summary>
        internal void Debug(Alert alert, Exception content, Stopwatch sw)
        {
            if (!_cfg.Debug)
            {
                return;
            }

            var elapseTime = sw.GetElapseTime(_cfg.TimeMonitor);
            LoggerBuilder(NLogLevel.Debug, alert.ParsingLog(content, elapseTime));
        }
        #endregion

        /// <summary>
        /// Text that is null, empty or whitespace, such as the text produced for a null alert, is
        /// not written.
        /// </summary>
        private void LoggerBuilder(NLogLevel level, string message)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                return;
            }

            // NLogLevel.None or an unknown value reaches the default branch and writes nothing.
            // The callers have already checked the matching config flag, so no second filter runs
            // here, though NLog's own rules can still discard the message.
            switch (level)
            {
                case NLogLevel.Error:
                    _logger.Error(message);
                    break;
                case NLogLevel.Warn:
                    _logger.Warn(message);
                    break;
                case NLogLevel.Info:
                    _logger.Info(message);
                    break;
                case NLogLevel.Debug:
                    _logger.Debug(message);
                    break;
                default:
                    break;
            }
        }
    }
}
