/*
 * Registers the blockUIGrowl portable area. It maps two routes: one serves embedded resources
 * through MvcContrib's EmbeddedResource controller, and the other is a default route to
 * BlockUiLink. It then installs GrowlAddonConfig as the current addon and adds this assembly to
 * GrowlConfig.
 */
using System.Reflection;
using MvcContrib.PortableAreas;
using System.Web.Mvc;
using GrowlForMvc.Library.Core;
using GrowlForMvc.Addon.BlockUi.Controllers;


namespace GrowlForMvc.Addon.BlockUi
{
    public class BlockUiAreaRegistration : PortableAreaRegistration
    {
        public const string LocalAreaName = "blockUIGrowl";

        public override void RegisterArea(AreaRegistrationContext context, IApplicationBus bus)
        {
            // This route must be mapped before the general route, because routes match in order
            // and "blockUIGrowl/resource/x" would otherwise match {controller}/{action}.
            context.MapRoute(
                "ResourceRoute",
                "blockUIGrowl/resource/{resourceName}",
                new { controller = "EmbeddedResource", action = "Index" },
                new string[] { "MvcContrib.PortableAreas" }
            );

            context.MapRoute(
                LocalAreaName,
                "blockUIGrowl/{controller}/{action}",
                new { controller = "BlockUiLink", action = "index" }

            );
            GrowlAddon.Current = new GrowlAddonConfig();
            base.RegisterAreaEmbeddedResources();
            GrowlConfig.AddAssembly(Assembly.GetAssembly(typeof(BlockUiLinkController)));

        }

        public override string AreaName
        {
            get
            {
                return LocalAreaName;
            }
        }
    }
}
