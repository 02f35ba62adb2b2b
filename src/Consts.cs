/*
 * Holds the constants EntryPoint reads: the license module id for its attribute, the log and
 * Sentry destinations, and the project, source and release values tagged on log events.
 */
namespace Plugin
{
    public static class Consts
    {
        public const int PluginLicenseModuleId = 21016318;

        public const string SentryDsn = "https://YOUR_SENTRY_KEY@sentry.example/0";

        public const string ElkUrl = "https://logs.example";

        public const string ReleaseVersion = "3.15.0.9743";

        public const string ReleaseType = "dev";

        public const string ProjectName = "iiko-sailplay";

        public const string SourceName = "plugin";

        public const string PluginName = "SailPlayPlugin";
    }
}
