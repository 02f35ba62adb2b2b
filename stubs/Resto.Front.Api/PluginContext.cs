// Stand-in for the terminal's plug-in API (Resto.Front.Api), which only the terminal ships.
// It has no licence service and grants nothing.
namespace Resto.Front.Api
{
    /// <summary>
    /// What the terminal hands the plug-in; the host sets both before it creates the plug-in.
    /// </summary>
    public static class PluginContext
    {
        public static ILog Log { get; set; }

        public static IOperationService Operations { get; set; }
    }
}
