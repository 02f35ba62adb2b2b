// Stand-in for the maker's view-session library, which hosts the plug-in's windows in the
// terminal; no window runs here, so opening and closing the session do nothing.
namespace Awesome.Iiko.ViewSession
{
    public static class ViewSession
    {
        public static void Initialize()
        {
        }

        /// <summary>
        /// Safe to call without <see cref="Initialize"/>, as after a failed start.
        /// </summary>
        public static void Shutdown()
        {
        }
    }
}
