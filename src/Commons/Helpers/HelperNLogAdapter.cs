/*
 * Turns an alert, plus an optional detail text or exception and an elapsed time, into a single log
 * line. The ParsingLog overloads only fill missing parts with an empty string or TimeSpan.Zero and
 * hand off to one of two ParsingBuilder methods, which treat those values as absent. GetElapseTime
 * produces the time argument from a stopwatch and is the only member with a side effect.
 */
using System;
using System.Diagnostics;
using GARDELIACoreAPI.Models.Api.Responses;

namespace NMonitor.Commons.Helpers
{
    internal static class HelperNLogAdapter
    {
        private static readonly string _elapseTime = "времени затрачено:";
        private static readonly string _content = "детализация:";

        #region Parsing Alert To String
        internal static string ParsingLog(this Alert alert)
        {
            return ParsingBuilder(alert, string.Empty, TimeSpan.Zero);
        }

        internal static string ParsingLog(this Alert alert, string content)
        {
            return ParsingBuilder(alert, content, TimeSpan.Zero);
        }

        internal static string ParsingLog(this Alert alert, Exception content)
        {
            return ParsingBuilder(alert, content, TimeSpan.Zero);
        }

        internal static string ParsingLog(this Alert alert, TimeSpan elapseTime)
        {
            return ParsingBuilder(alert, string.Empty, elapseTime);
        }

        internal static string ParsingLog(this Alert alert, string content, TimeSpan elapseTime)
        {
            return ParsingBuilder(alert, content, elapseTime);
        }

        internal static string ParsingLog(this Alert alert, Exception content, TimeSpan elapseTime)
        {
            return ParsingBuilder(alert, content, elapseTime);
        }
        #endregion

        /// <summary>
        /// Returns TimeSpan.Zero when timing is off or no stopwatch is given; otherwise it stops
        /// the stopwatch, so the reported time ends at this call.
        /// </summary>
        internal static TimeSpan GetElapseTime(this Stopwatch sw, bool timeMonitor)
        {
            if (!timeMonitor || sw == null)
            {
                return TimeSpan.Zero;
            }

            sw.Stop();
            return sw.Elapsed;
        }

        private static string ParsingBuilder(Alert alert, string content, TimeSpan elapseTime)
        {
            // A null alert yields an empty string, which the adapter's LoggerBuilder treats as
            // nothing to write.
            if (alert == null)
            {
                return string.Empty;
            }

            // With Code 7, Title "Auth" and Message "denied" this gives "7-Auth - denied".
            var message = $"{alert.Code}-{alert.Title} - {alert.Message}";

            if (!string.IsNullOrWhiteSpace(content))
            {
                message += $" {_content} {content}";
            }

            // A measured time of exactly zero cannot be told apart from no time, so it is left
            // out.
            if (elapseTime != TimeSpan.Zero)
            {
                // Whole hours, days included, and milliseconds padded to three digits: 1 day 2 h
                // 3 min 4 s 45 ms prints as "26:3:4.045". The label brings its own colon.
                message += $" {_elapseTime} {(int)elapseTime.TotalHours}:{elapseTime.Minutes}:{elapseTime.Seconds}.{elapseTime.Milliseconds:D3}";
            }

            return message;
        }

        private static string ParsingBuilder(Alert alert, Exception content, TimeSpan elapseTime)
        {
            if (alert == null)
            {
                return string.Empty;
            }

            var message = $"{alert.Code}-{alert.Title} - {alert.Message}";

            if (content != null)
            {
                // StackTrace is null for an exception that was created but never thrown; it then
                // prints as nothing and leaves a trailing space after the message.
                message += $" {_content} {content.Message} {content.StackTrace}";
            }

            if (elapseTime != TimeSpan.Zero)
            {
                message += $" {_elapseTime} {(int)elapseTime.TotalHours}:{elapseTime.Minutes}:{elapseTime.Seconds}.{elapseTime.Milliseconds:D3}";
            }

            return message;
        }
    }
}
