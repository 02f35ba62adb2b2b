// Replacement for the Sentry.Serilog package, which is not served here; it hands on to Sentry.
using Serilog.Events;

namespace Sentry.Serilog
{
    /// <summary>
    /// Sentry's options plus the levels from which Serilog events reach Sentry.
    /// </summary>
    public class SentrySerilogOptions : SentryOptions
    {
        /// <summary>
        /// Events at or above this level are added as breadcrumbs.
        /// </summary>
        public LogEventLevel MinimumBreadcrumbLevel { get; set; }

        /// <summary>
        /// Events at or above this level are sent to Sentry as events.
        /// </summary>
        public LogEventLevel MinimumEventLevel { get; set; }
    }
}
