using Microsoft.Extensions.DependencyInjection;
using NMonitor.Interfaces;
using NMonitor.Interfaces.Configs;
using System.Linq;

namespace NMonitor.Commons
{
    /// <summary>
    /// Makes sure one INLogService is registered and that config.NLogService refers to an instance.
    /// </summary>
    public static class NLogServiceDI
    {
        /// <summary>
        /// Регистрация сервиса логирования
        /// </summary>
        /// <param name="services">коллекция зарегистрированных сервисов</param>
        /// <param name="config">Конфигурация</param>
        public static bool TryCreateOrGetSelf(ref IServiceCollection services
            , IConfigNLog config)
        {
            // When INLogService is already registered nothing is added, so calling this again does
            // not duplicate the registration.
            if (services.Any(s => s.ServiceType == typeof(INLogService)))
            {
                if (config.NLogService == null)
                {
                    // Reads ImplementationInstance, which is null when the existing registration
                    // was made by type or factory; then NLogService stays null and false is returned.
                    config.NLogService = (INLogService)services.First(s => s.ServiceType == typeof(INLogService)).ImplementationInstance;
                }
                return config.NLogService != null;
            }

            if (!services.Any(s => s.ServiceType == typeof(INLogService)))
            {
                if (config.NLogService == null)
                {
                    // The new service is built from this same config, so its level and TimeMonitor
                    // flags take effect.
                    config.NLogService = new NLogService(config);
                    services.AddSingleton(config.NLogService);
                    return true;
                }

                if (config.NLogService != null)
                {
                    // An instance already set on the config is registered as given, so all
                    // consumers share it.
                    services.AddSingleton(config.NLogService);
                    return true;
                }
            }

            return false;
        }
    }
}
