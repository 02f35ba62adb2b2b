// Stand-in for the terminal's plug-in API (Resto.Front.Api), which only the terminal ships.
using System;

namespace Resto.Front.Api
{
    /// <summary>
    /// A plug-in that the terminal creates on load and disposes on unload.
    /// </summary>
    public interface IFrontPlugin : IDisposable
    {
    }
}
