/*
 * Checks the text ParsingLog builds from an alert and an elapsed time.
 */
using System;
using GARDELIACoreAPI.Models.Api.Responses;
using NMonitor.Commons.Helpers;
using Xunit;

namespace NMonitor.Tests
{
    public class HelperNLogAdapterTests
    {
        [Fact]
        public void ParsingLog_WritesWholeHoursAndThreeMillisecondDigits()
        {
            var alert = new Alert { Code = "1", Title = "T", Message = "M" };
            // 1 day 2 h 3 min 4 s 45 ms gives 26 whole hours, unpadded 3 and 4, and milliseconds
            // as 045.
            var elapsed = new TimeSpan(1, 2, 3, 4, 45);

            Assert.Equal("1-T - M времени затрачено: 26:3:4.045", alert.ParsingLog(elapsed));
        }
    }
}
