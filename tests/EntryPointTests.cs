/*
 * Tests load and unload the plug-in's entry point against a recording TerminalHost placed on the
 * static terminal context. Each test calls Install, creates an EntryPoint as the load and disposes
 * it as the unload, then checks the entries the terminal log received. Tests run one at a time
 * because they share that context.
 */
using Serilog;
using System;
using System.Linq;
using Xunit;

// The tests share the static PluginContext and Log.Logger.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Plugin.Tests
{
    public class EntryPointTests
    {
        [Fact]
        public void LoadStartsTheIntegrationAndUnloadStopsIt()
        {
            var host = new TerminalHost().Install();

            // The last two entries must be Plugin.Stop's message and then "Plugin stopped.", so
            // the integration stops before the entry point finishes.
            new EntryPoint().Dispose();

            Assert.Contains(host.Entries, e => e.Level == "Info" && e.Message.Contains("started on terminal Bar 2"));
            Assert.DoesNotContain(host.Entries, e => e.Level == "Error");
            Assert.Equal(
                new[] { ("Info", "SailPlay integration stopped."), ("Info", "Plugin stopped.") },
                host.Entries.Skip(host.Entries.Count - 2).Select(e => (e.Level, e.Message)));
        }

        [Fact]
        public void FailedStartIsLoggedAndUnloadStillStops()
        {
            var failure = new InvalidOperationException("terminal not ready");
            // GetHostTerminal now throws, so Plugin.Run fails; the test expects the failure logged
            // as an Error, not thrown.
            var host = new TerminalHost { TerminalFailure = failure }.Install();

            var plugin = new EntryPoint();

            Assert.Contains(host.Entries, e => e == ("Error", "terminal not ready", failure));
            plugin.Dispose();
            Assert.Equal(("Info", "Plugin stopped."), (host.Entries.Last().Level, host.Entries.Last().Message));
        }

        [Fact]
        public void TerminalLogTakesEachLevelAsTheSinkRules()
        {
            var host = new TerminalHost().Install();
            var failure = new InvalidOperationException("card reader lost");
            using (new EntryPoint())
            {
                // Drops the load messages so only the four events below are compared, in order.
                host.Entries.Clear();
                Log.Fatal(failure, "Fatal {Code}", 1);
                Log.Error("Error {Code}", 2);
                Log.Information("Information {Code}", 3);
                Log.Warning("Warning {Code}", 4);
                // Fatal and Error both reach the terminal's Error, and messages arrive rendered:
                // "Fatal {Code}" with 1 becomes "Fatal 1".
                Assert.Equal(
                    new (string, string, Exception)[]
                    {
                        ("Error", "Fatal 1", failure),
                        ("Error", "Error 2", null),
                        ("Info", "Information 3", null),
                        ("Warn", "Warning 4", null),
                    },
                    host.Entries);
            }
        }
    }
}
