using Resto.Front.Api;

namespace SailPlayPlugin
{
    /// <summary>
    /// What the integration takes from the terminal's context while it starts.
    /// </summary>
    public static class PluginContext
    {
        internal static IOperationService Operations { get; private set; }

        /// <summary>
        /// Takes the terminal's operations; called before <see cref="Plugin.Run"/>.
        /// </summary>
        public static void Initialize()
        {
            Operations = Resto.Front.Api.PluginContext.Operations;
        }
    }
}
