/*
 * Registers the jGrowl portable area. It maps the area's routes, installs the jGrowl addon config
 * as the current growl addon, registers the embedded resources, and adds this assembly to
 * GrowlConfig.
 */
using System.Reflection;
using System.Web.Mvc;
using GrowlForMvc.Addon.JGrowl.Controllers;
using GrowlForMvc.Library.Core;
using MvcContrib.PortableAreas;


namespace GrowlForMvc.Addon.JGrowl {
	public class JGrowlAreaRegistration : PortableAreaRegistration {
		public override string AreaName {
			get { return "jGrowl"; }
		}


		public override void RegisterArea(AreaRegistrationContext context, IApplicationBus bus) {
			// set up routes
			context.MapRoute("ResourceRoute", "jGrowl/resource/{resourceName}", new {controller = "EmbeddedResource", action = "Index"}, new[] { "MvcContrib.PortableAreas" });
			// This route is mapped after the resource route, so jGrowl/resource/... URLs match the
			// resource route first. Missing segments default to JGrowlLink and index.
			context.MapRoute("jGrowl", "jGrowl/{controller}/{action}", new {controller = "JGrowlLink", action = "index"});

			// config
			GrowlAddon.Current = new GrowlAddonConfig();

			// register embedded resources
			RegisterAreaEmbeddedResources();

			GrowlConfig.AddAssembly(Assembly.GetAssembly(typeof (JGrowlLinkController)));
		}
	}
}
