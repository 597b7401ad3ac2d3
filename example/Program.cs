/*
 * Sends alerts through NMonitor to a console NLog target. The NLog configuration is set first.
 * AddNLogServiceToSingleton then registers the service for ExampleConfig, and the provider hands
 * it back as INLogService. Alerts are written at each level: with text details, with a caught
 * exception, and with a stopwatch. One more is written through a BaseService built on the same
 * config. LogManager.Shutdown runs last so NLog flushes its targets before the program ends.
 */
using System;
using System.Diagnostics;
using System.Threading;
using GARDELIACoreAPI.Models.Api.Responses;
using Microsoft.Extensions.DependencyInjection;
using NLog;
using NLog.Config;
using NLog.Targets;
using NMonitor;
using NMonitor.Enums;
using NMonitor.Extensions;
using NMonitor.Interfaces;
using NMonitor.Interfaces.Configs;

// NLog writes every level to the console.
var nlogConfig = new LoggingConfiguration();
nlogConfig.AddRuleForAllLevels(new ConsoleTarget("console") { Layout = "${level:uppercase=true}|${logger}|${message}" });
LogManager.Configuration = nlogConfig;

var config = new ExampleConfig();
var services = new ServiceCollection();
// Creates the service, sets it on config.NLogService and registers it as INLogService once, as the
// DI tests show.
services.AddNLogServiceToSingleton(config);
using var provider = services.BuildServiceProvider();
var log = provider.GetRequiredService<INLogService>();

log.Logger(NLogLevel.Info, new Alert { Code = "100", Title = "Start", Message = "Import started" });
log.Logger(NLogLevel.Warn, new Alert { Code = "200", Title = "Rows", Message = "Some rows skipped" }, "rows=3");
try
{
    throw new InvalidOperationException("Disk full");
}
catch (Exception ex)
{
    log.Logger(NLogLevel.Error, new Alert { Code = "500", Title = "Save", Message = "Import failed" }, ex);
}

var sw = Stopwatch.StartNew();
Thread.Sleep(45);
// With TimeMonitor on, Logger stops the stopwatch and appends the elapsed time after the details.
log.Logger(NLogLevel.Debug, new Alert { Code = "300", Title = "Batch", Message = "Batch done" }, "rows=3", sw);

// Level None writes nothing.
log.Logger(NLogLevel.None, new Alert { Code = "0", Title = "None", Message = "Not written" });
new BaseService(config).Logger(NLogLevel.Info, new Alert { Code = "101", Title = "Finish", Message = "Import finished" });

LogManager.Shutdown();

/// <summary>
/// The caller's own settings: every level on, elapsed time on.
/// </summary>
class ExampleConfig : IConfigService
{
    public bool IsDebug => false;
    public bool TimeMonitor => true;
    public bool Error => true;
    public bool Warn => true;
    public bool Info => true;
    public bool Debug => true;
    public INLogService NLogService { get; set; }
}
