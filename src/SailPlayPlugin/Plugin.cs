using Serilog;
using System;
using System.Collections.Generic;

namespace SailPlayPlugin
{
    /// <summary>
    /// The SailPlay integration, started and stopped by the plug-in's entry point.
    /// </summary>
    public static class Plugin
    {
        /// <summary>
        /// Starts the integration on the host terminal.
        /// </summary>
        /// <param name="subscriptions">Released by the entry point on unload, last first.</param>
        public static void Run(
            Stack<IDisposable> subscriptions,
            string projectName,
            string releaseType,
            string releaseVersion)
        {
            var terminal = PluginContext.Operations.GetHostTerminal();
            Log.Information(
                "{ProjectName:l} {ReleaseType:l} {ReleaseVersion:l} started on terminal {TerminalName:l} ({TerminalId})",
                projectName,
                releaseType,
                releaseVersion,
                terminal.Name,
                terminal.Id);
        }

        /// <summary>
        /// Stops the integration; safe when <see cref="Run"/> never ran.
        /// </summary>
        public static void Stop()
        {
            Log.Information("SailPlay integration stopped.");
        }
    }
}
