/*
 * Registers the shared logging service as a singleton through NLogServiceDI. It throws
 * InvalidOperationException when that helper reports that it could neither create nor obtain an
 * instance.
 */
using Microsoft.Extensions.DependencyInjection;
using NMonitor.Commons;
using NMonitor.Interfaces.Configs;
using System;

namespace NMonitor.Extensions
{
    public static class NLogDIExtension
    {
        public static IServiceCollection AddNLogServiceToSingleton(
           this IServiceCollection services
            , IConfigNLog config)
        {
            if (!NLogServiceDI.TryCreateOrGetSelf(ref services, config))
            {
                throw new InvalidOperationException($"{Description.ex}AddNLogServiceToSingleton{Description.pack}NMonitor");
            }

            return services;
        }
    }
}
