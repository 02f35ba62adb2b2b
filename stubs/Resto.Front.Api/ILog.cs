// Stand-in for the terminal's plug-in API (Resto.Front.Api), which only the terminal ships.
using System;

namespace Resto.Front.Api
{
    /// <summary>
    /// The terminal's own log.
    /// </summary>
    public interface ILog
    {
        void Info(string message);

        void Warn(string message);

        void Error(string message);

        void Error(string message, Exception exception);
    }
}
