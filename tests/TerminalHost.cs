using Resto.Front.Api;
using System;
using System.Collections.Generic;

namespace Plugin.Tests
{
    /// <summary>
    /// The terminal's part in a test: a log that records each entry and the host operations.
    /// </summary>
    internal sealed class TerminalHost : ILog, IOperationService, ITerminal, IRestaurant
    {
        public List<(string Level, string Message, Exception Exception)> Entries { get; } =
            new List<(string, string, Exception)>();

        public Exception TerminalFailure { get; set; }

        public Guid Id { get; } = Guid.NewGuid();

        public string Name => "Bar 2";

        public string DepartmentCode => "HC-01";

        /// <summary>
        /// Sets this host on the terminal's context, as the terminal does before it loads a plug-in.
        /// </summary>
        public TerminalHost Install()
        {
            PluginContext.Log = this;
            PluginContext.Operations = this;
            return this;
        }

        public void Info(string message) => this.Entries.Add(("Info", message, null));

        public void Warn(string message) => this.Entries.Add(("Warn", message, null));

        public void Error(string message) => this.Entries.Add(("Error", message, null));

        public void Error(string message, Exception exception) => this.Entries.Add(("Error", message, exception));

        public ITerminal GetHostTerminal() => this.TerminalFailure == null ? this : throw this.TerminalFailure;

        public IRestaurant GetHostRestaurant() => this;
    }
}
