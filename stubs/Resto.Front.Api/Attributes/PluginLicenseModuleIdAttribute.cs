// Stand-in for the terminal's plug-in API (Resto.Front.Api), which only the terminal ships.
using System;

namespace Resto.Front.Api.Attributes
{
    /// <summary>
    /// Names the licence module that the terminal checks before it creates the plug-in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PluginLicenseModuleIdAttribute : Attribute
    {
        public PluginLicenseModuleIdAttribute(int moduleId)
        {
            this.ModuleId = moduleId;
        }

        public int ModuleId { get; }
    }
}
