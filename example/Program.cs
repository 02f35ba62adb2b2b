// Example host: does the terminal's part of loading and unloading the plug-in. It has no licence
// service: it starts behind the terminal's check for Consts.PluginLicenseModuleId and grants nothing.
using Resto.Front.Api;
using System;

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // args[0] to args[2] are read below; with fewer, the host returns 1 before it sets the
            // context.
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Example <terminal name> <restaurant name> <department code>");
                return 1;
            }

            // Both context properties are set before the plug-in is created, as the terminal does;
            // the terminal gets a fresh Guid each run.
            PluginContext.Log = new ConsoleLog();
            PluginContext.Operations = new HostOperations(
                new Terminal(Guid.NewGuid(), args[0]),
                new Restaurant(args[1], args[2]));

            // The plug-in stays loaded until a line or end of input is read; leaving the block
            // disposes it, which is the unload.
            using (new Plugin.EntryPoint())
            {
                Console.ReadLine();
            }

            return 0;
        }

        /// <summary>
        /// Writes each terminal log call to the console, adding the exception's type name and
        /// message when one is given.
        /// </summary>
        private sealed class ConsoleLog : ILog
        {
            public void Info(string message) => Write("INFO", message, null);

            public void Warn(string message) => Write("WARN", message, null);

            public void Error(string message) => Write("ERROR", message, null);

            public void Error(string message, Exception exception) => Write("ERROR", message, exception);

            private static void Write(string level, string message, Exception exception)
            {
                Console.WriteLine(exception == null
                    ? $"[{level}] {message}"
                    : $"[{level}] {message} ({exception.GetType().Name}: {exception.Message})");
            }
        }

        private sealed record Terminal(Guid Id, string Name) : ITerminal;

        private sealed record Restaurant(string Name, string DepartmentCode) : IRestaurant;

        /// <summary>
        /// Answers the two host queries with the records built from the command line.
        /// </summary>
        private sealed record HostOperations(ITerminal Terminal, IRestaurant Restaurant) : IOperationService
        {
            public ITerminal GetHostTerminal() => this.Terminal;

            public IRestaurant GetHostRestaurant() => this.Restaurant;
        }
    }
}
