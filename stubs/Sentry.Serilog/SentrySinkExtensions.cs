// Replacement for the Sentry.Serilog package, which is not served here; it hands on to Sentry.
using System;
using Serilog;
using Serilog.Configuration;

namespace Sentry.Serilog
{
    public static class SentrySinkExtensions
    {
        /// <summary>
        /// Runs <paramref name="configure"/> at once, then initialises the Sentry SDK with the
        /// options it set.
        /// </summary>
        public static LoggerConfiguration Sentry(
            this LoggerSinkConfiguration loggerConfiguration,
            Action<SentrySerilogOptions> configure)
        {
            var options = new SentrySerilogOptions();
            configure(options);
            return loggerConfiguration.Sink(new SentrySink(options));
        }
    }
}
