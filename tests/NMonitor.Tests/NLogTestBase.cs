using System.Collections.Generic;
using NLog;
using NLog.Config;
using NLog.Targets;
using NMonitor.Interfaces;
using NMonitor.Interfaces.Configs;
using Xunit;

// NLog's configuration is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NMonitor.Tests
{
    /// <summary>
    /// A caller's config: every level and TimeMonitor on unless a test switches one off.
    /// </summary>
    internal class TestConfig : IConfigService
    {
        public bool IsDebug { get; set; }
        public bool TimeMonitor { get; set; } = true;
        public bool Error { get; set; } = true;
        public bool Warn { get; set; } = true;
        public bool Info { get; set; } = true;
        public bool Debug { get; set; } = true;
        public INLogService NLogService { get; set; }
    }

    /// <summary>
    /// Sends every NLog entry of a test to a MemoryTarget as "LEVEL|logger|message".
    /// </summary>
    public abstract class NLogTestBase
    {
        private readonly MemoryTarget _memory = new MemoryTarget { Layout = "${level:uppercase=true}|${logger}|${message}" };

        protected NLogTestBase()
        {
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(_memory);
            LogManager.Configuration = config;
        }

        protected IList<string> Logs => _memory.Logs;
    }
}
