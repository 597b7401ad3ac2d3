/*
 * Checks how NLogService.Logger turns an alert into one NLog line. It covers the level the line is
 * written at and what the config switches, a None level or a null alert suppress. It also covers
 * how text details, an exception and a stopwatch extend the message. Each test reads back the
 * lines captured by NLogTestBase as LEVEL|logger|message, with the logger named after NLogService.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading;
using GARDELIACoreAPI.Models.Api.Responses;
using NMonitor.Enums;
using Xunit;

namespace NMonitor.Tests
{
    public class NLogServiceTests : NLogTestBase
    {
        /// <summary>
        /// xUnit builds a new class instance per test, so every test gets its own alert and its own
        /// captured lines.
        /// </summary>
        private readonly Alert _alert = new Alert { Code = "42", Title = "Import", Message = "Rows saved" };

        [Theory]
        [InlineData(NLogLevel.Error, "ERROR")]
        [InlineData(NLogLevel.Warn, "WARN")]
        [InlineData(NLogLevel.Info, "INFO")]
        [InlineData(NLogLevel.Debug, "DEBUG")]
        public void Logger_WritesAlertAtItsLevel(NLogLevel level, string written)
        {
            new NLogService(new TestConfig()).Logger(level, _alert);

            Assert.Equal(new[] { $"{written}|NMonitor.NLogService|42-Import - Rows saved" }, Logs);
        }

        [Fact]
        public void Logger_SwitchedOffLevelOrNoneOrNullAlert_WritesNothing()
        {
            var config = new TestConfig { Error = false, Warn = false, Info = false, Debug = false };
            var service = new NLogService(config);
            // Walks every NLogLevel value, None included, with all four level switches off.
            foreach (NLogLevel level in Enum.GetValues(typeof(NLogLevel)))
            {
                service.Logger(level, _alert, "rows=3");
            }

            new NLogService(new TestConfig()).Logger(NLogLevel.None, _alert);
            // A null alert writes nothing even though Error is on.
            new NLogService(new TestConfig()).Logger(NLogLevel.Error, null, "rows=3");

            Assert.Empty(Logs);
        }

        [Fact]
        public void Logger_AppendsTextDetails_UnlessWhitespace()
        {
            var service = new NLogService(new TestConfig());

            service.Logger(NLogLevel.Info, _alert, "rows=3");
            // Whitespace-only details leave the message without the детализация: part.
            service.Logger(NLogLevel.Info, _alert, "  ");

            Assert.Equal(new[]
            {
                "INFO|NMonitor.NLogService|42-Import - Rows saved детализация: rows=3",
                "INFO|NMonitor.NLogService|42-Import - Rows saved",
            }, Logs);
        }

        [Fact]
        public void Logger_AppendsExceptionMessageAndStackTrace_UnlessNull()
        {
            var service = new NLogService(new TestConfig());
            Exception error;
            // Throwing fills in StackTrace, which the expected line appends after the exception
            // message with a space.
            try
            {
                throw new InvalidOperationException("Disk full");
            }
            catch (Exception ex)
            {
                error = ex;
            }

            service.Logger(NLogLevel.Error, _alert, error);
            // The cast selects the exception overload, and a null exception adds nothing.
            service.Logger(NLogLevel.Error, _alert, (Exception)null);

            Assert.Equal(new[]
            {
                $"ERROR|NMonitor.NLogService|42-Import - Rows saved детализация: Disk full {error.StackTrace}",
                "ERROR|NMonitor.NLogService|42-Import - Rows saved",
            }, Logs);
        }

        [Fact]
        public void Logger_WithTimeMonitor_StopsStopwatchAndAppendsTimeAfterDetails()
        {
            var sw = Stopwatch.StartNew();
            // The pause gives the stopwatch time to measure before Logger reads it.
            Thread.Sleep(20);

            new NLogService(new TestConfig()).Logger(NLogLevel.Warn, _alert, "rows=3", sw);

            Assert.False(sw.IsRunning);
            var line = Assert.Single(Logs);
            Assert.StartsWith("WARN|NMonitor.NLogService|42-Import - Rows saved детализация: rows=3 времени затрачено: ", line);
            // The time has the form hours:minutes:seconds.milliseconds with three millisecond
            // digits, as ParsingLog writes it.
            Assert.Matches(@"затрачено: \d+:\d+:\d+\.\d{3}$", line);
        }

        [Fact]
        public void Logger_WithoutTimeMonitor_LeavesStopwatchRunningAndWritesNoTime()
        {
            var sw = Stopwatch.StartNew();

            // With TimeMonitor off, the stopwatch is neither stopped nor reported.
            new NLogService(new TestConfig { TimeMonitor = false }).Logger(NLogLevel.Info, _alert, sw);

            Assert.True(sw.IsRunning);
            Assert.Equal(new[] { "INFO|NMonitor.NLogService|42-Import - Rows saved" }, Logs);
        }
    }
}
