// Replacement for the Sentry.Serilog package, which is not served here; it hands on to Sentry.
using System;
using Serilog.Core;
using Serilog.Events;

namespace Sentry.Serilog
{
    /// <summary>
    /// Sends Serilog events to the Sentry SDK that it initialised.
    /// </summary>
    public sealed class SentrySink : ILogEventSink, IDisposable
    {
        /// <summary>
        /// Sentry's levels by <see cref="LogEventLevel"/>, Verbose to Fatal.
        /// </summary>
        private static readonly SentryLevel[] EventLevels =
        {
            SentryLevel.Debug, SentryLevel.Debug, SentryLevel.Info,
            SentryLevel.Warning, SentryLevel.Error, SentryLevel.Fatal,
        };

        private static readonly BreadcrumbLevel[] BreadcrumbLevels =
        {
            BreadcrumbLevel.Debug, BreadcrumbLevel.Debug, BreadcrumbLevel.Info,
            BreadcrumbLevel.Warning, BreadcrumbLevel.Error, BreadcrumbLevel.Fatal,
        };

        private readonly SentrySerilogOptions options;

        private readonly IDisposable sdk;

        public SentrySink(SentrySerilogOptions options)
        {
            this.options = options;
            this.sdk = SentrySdk.Init(options);
        }

        public void Emit(LogEvent logEvent)
        {
            var message = logEvent.RenderMessage();
            if (logEvent.Level >= this.options.MinimumEventLevel)
            {
                SentrySdk.CaptureEvent(new SentryEvent(logEvent.Exception)
                {
                    Message = message,
                    Level = EventLevels[(int)logEvent.Level],
                });
            }

            if (logEvent.Level >= this.options.MinimumBreadcrumbLevel)
            {
                SentrySdk.AddBreadcrumb(message, level: BreadcrumbLevels[(int)logEvent.Level]);
            }
        }

        /// <summary>
        /// Flushes and closes the SDK, as <c>Log.CloseAndFlush()</c> does through the logger.
        /// </summary>
        public void Dispose()
        {
            this.sdk.Dispose();
        }
    }
}
