/*
 * Checks that BaseService writes under its own logger name and drops a level that its config
 * switches off. It also checks that it appends exception, text details and elapsed time as
 * NLogService does.
 */
using System;
using System.Diagnostics;
using GARDELIACoreAPI.Models.Api.Responses;
using NMonitor.Enums;
using Xunit;

namespace NMonitor.Tests
{
    public class BaseServiceTests : NLogTestBase
    {
        [Fact]
        public void Logger_WritesEachLevelWithDetailsAndTime_UnderBaseService()
        {
            var alert = new Alert { Code = "7", Title = "Job", Message = "Done" };
            // Warn is off, so the Warn call writes nothing and three lines remain.
            var service = new BaseService(new TestConfig { Warn = false });
            var sw = Stopwatch.StartNew();

            // The exception is never thrown, so its stack trace is empty, which leaves two spaces
            // before the time in the first expected line.
            service.Logger(NLogLevel.Error, alert, new InvalidOperationException("Disk full"), sw);
            service.Logger(NLogLevel.Warn, alert);
            service.Logger(NLogLevel.Info, alert, "rows=3");
            service.Logger(NLogLevel.Debug, alert);

            Assert.False(sw.IsRunning);
            Assert.Equal(3, Logs.Count);
            Assert.Matches(@"^ERROR\|NMonitor\.BaseService\|7-Job - Done детализация: Disk full  времени затрачено: \d+:\d+:\d+\.\d{3}$", Logs[0]);
            Assert.Equal("INFO|NMonitor.BaseService|7-Job - Done детализация: rows=3", Logs[1]);
            Assert.Equal("DEBUG|NMonitor.BaseService|7-Job - Done", Logs[2]);
        }
    }
}
