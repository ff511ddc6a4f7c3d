/*
 * Holds the static config whose CSS and script actions the link helpers invoke.
 */
using GrowlForMvc.Library.Core.Infrastructure;

namespace GrowlForMvc.Library.Core
{
    public class GrowlAddon
    {
        public static IGrowlAddonConfig Current { get; set; }
    }
}
