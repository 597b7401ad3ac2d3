/*
 * Checks that AddNLogServiceToSingleton registers a single INLogService and sets that one instance
 * on every config it is given. It also checks that an instance already set on the config is
 * registered instead of a new one being created.
 */
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using NMonitor.Extensions;
using NMonitor.Interfaces;
using Xunit;

namespace NMonitor.Tests
{
    public class NLogServiceDITests
    {
        [Fact]
        public void AddNLogServiceToSingleton_CreatesOneServiceAndSetsItOnTheConfig()
        {
            var config = new TestConfig();
            var services = new ServiceCollection();

            services.AddNLogServiceToSingleton(config);
            // Repeated calls and a second config add no registration, and the second config gets
            // the same instance.
            services.AddNLogServiceToSingleton(config);
            var other = new TestConfig();
            services.AddNLogServiceToSingleton(other);

            Assert.IsType<NLogService>(config.NLogService);
            Assert.Single(services, s => s.ServiceType == typeof(INLogService));
            Assert.Same(config.NLogService, other.NLogService);
            Assert.Same(config.NLogService, services.BuildServiceProvider().GetRequiredService<INLogService>());
        }

        [Fact]
        public void AddNLogServiceToSingleton_RegistersTheInstanceSetOnTheConfig()
        {
            // A BaseService serves as the preset INLogService that the extension must register as
            // it is.
            var given = new BaseService(new TestConfig());
            var config = new TestConfig { NLogService = given };
            var services = new ServiceCollection();

            services.AddNLogServiceToSingleton(config);

            Assert.Same(given, services.BuildServiceProvider().GetRequiredService<INLogService>());
        }
    }
}
