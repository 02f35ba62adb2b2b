/*
 * Starts and stops the SailPlay plugin inside the iiko Front host. The constructor configures the
 * Serilog logger, initializes ViewSession and the SailPlay context, then passes a shared stack to
 * SailPlayPlugin.Plugin.Run, which may push subscriptions onto it. Dispose reverses this: it stops
 * the plugin, disposes the stacked subscriptions newest first, shuts ViewSession down and flushes
 * the logger. Failures in either phase are written to the host's own log rather than thrown.
 */
using Awesome.Iiko.ViewSession;
using Plugin.LogEventSinks;
using Resto.Front.Api;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Plugin.Extensions;
using Resto.Front.Api.Attributes;
using Sentry;
using Sentry.Serilog;
using Serilog;

namespace Plugin
{
    [PluginLicenseModuleId(Consts.PluginLicenseModuleId)]
    public sealed class EntryPoint : IFrontPlugin
    {
        /// <summary>
        /// Filled through Run and emptied only by Dispose, which disposes the items in reverse push
        /// order.
        /// </summary>
        private readonly Stack<IDisposable> subscriptions;

        /// <summary>
        /// Constructor is called whenever Front_.NET creates instance of the plugin.
        /// Create/initialize any global variables here.
        /// You can use RMS API (via PluginContext.Operations) but you should NOT call 
        /// ANY API functions here. 
        /// </summary>
        public EntryPoint()
        {
            this.subscriptions = new Stack<IDisposable>();
            try
            {
                // Runs the logger setup before the other start-up calls, so ViewSession and Run
                // start with Log.Logger already configured.
                this.InitializeComponents();
                ViewSession.Initialize();
                SailPlayPlugin.Plugin.Run(subscriptions, Consts.ProjectName, Consts.ReleaseType, Consts.ReleaseVersion);
            }
            catch (Exception e)
            {
                // Uses the host log, not Serilog, because the failure may come before Log.Logger
                // is set; the exception does not leave the constructor.
                PluginContext.Log.Error(e.Message, e);
            }
        }

        private void InitializeComponents()
        {
            InitializeLogger();
            SailPlayPlugin.PluginContext.Initialize();
        }

        /// <summary>
        /// Инициализация журналирования.
        /// </summary>
        private static void InitializeLogger()
        {
            // Every event is enriched with the four release properties and goes to three sinks:
            // HTTP, Sentry and the host log through IikoSink. No minimum level is set, so
            // Serilog's default of Information drops Debug and Verbose events.
            Log.Logger = new LoggerConfiguration()
                .Enrich.WithProperty("ProjectName", Consts.ProjectName)
                .Enrich.WithProperty("SourceName", Consts.SourceName)
                .Enrich.WithProperty("ReleaseVersion", Consts.ReleaseVersion)
                .Enrich.WithProperty("ReleaseType", Consts.ReleaseType)
                .WriteTo.Http(Consts.ElkUrl, null)
                .WriteTo.Sentry(item =>
                {
                    item.Dsn = Consts.SentryDsn;
                    item.SendDefaultPii = true;
                    item.StackTraceMode = StackTraceMode.Enhanced;
                    item.MaxBreadcrumbs = 100;
                    item.Environment = Consts.ReleaseType;
                    item.Release = Consts.ReleaseVersion;
                    // Information and above become breadcrumbs, at most 100 kept; only Warning and
                    // above are sent as Sentry events.
                    item.MinimumBreadcrumbLevel = Serilog.Events.LogEventLevel.Information;
                    item.MinimumEventLevel = Serilog.Events.LogEventLevel.Warning;
                    item.DefaultTags.Add("ProjectName", Consts.ProjectName);
                    item.DefaultTags.Add("SourceName", Consts.SourceName);
                    item.DefaultTags.Add("ReleaseVersion", Consts.ReleaseVersion);
                    item.DefaultTags.Add("ReleaseType", Consts.ReleaseType);
                    AddIikoTags(item);
                })
                .WriteTo.IikoSink()
                .CreateLogger();
        }

        private static void AddIikoTags(SentrySerilogOptions item)
        {
            // These tags are fixed once when the logger is built, identifying the terminal and
            // restaurant on every Sentry report.
            var terminal = PluginContext.Operations.GetHostTerminal();
            item.DefaultTags.Add("TerminalId", terminal.Id.ToString());
            item.DefaultTags.Add("TerminalName", terminal.Name);
            var restaurant = PluginContext.Operations.GetHostRestaurant();
            item.DefaultTags.Add("RestaurantName", restaurant.Name);
            item.DefaultTags.Add("DepartmentCode", restaurant.DepartmentCode);
        }

        /// <summary>
        /// Destructor is called when Front_.NET unloads the plugin.
        /// Clean up all global variables here.
        /// You can log messages but you should NOT call 
        /// ANY API functions here. 
        /// </summary>
        public void Dispose()
        {
            try
            {
                // The plugin is stopped before its subscriptions are disposed.
                SailPlayPlugin.Plugin.Stop();
            }
            catch (InvalidComObjectException)
            {
                // nothing to do here, safely ignore
            }
            catch (Exception e)
            {
                PluginContext.Log.Error(e.Message, e);
            }

            // Each item is disposed in its own try, so one failing disposal does not leave the
            // rest on the stack.
            while (this.subscriptions.Any())
            {
                try
                {
                    this.subscriptions.Pop().Dispose();
                }
                catch (InvalidComObjectException)
                {
                    // nothing to do here, safely ignore
                }
                catch (Exception e)
                {
                    PluginContext.Log.Error(e.Message, e);
                }
            }

            try
            {
                ViewSession.Shutdown();
            }
            catch (Exception e)
            {
                PluginContext.Log.Error(e.Message, e);
            }

            // Flushes pending events to the HTTP and Sentry sinks; afterwards Log.Logger is reset
            // to a silent logger, so the final message goes straight to the host log.
            Log.CloseAndFlush();

            PluginContext.Log.Info("Plugin stopped.");
        }
    }
}
