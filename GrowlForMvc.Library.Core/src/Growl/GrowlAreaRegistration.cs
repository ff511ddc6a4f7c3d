/*
 * Registers the growl portable area. It maps growl/{controller}/{action}, defaulting to the growl
 * controller's index, exposes the area's embedded resources and bootstraps the input builder.
 */
using System.Web;
using MvcContrib.PortableAreas;
using System.Web.Mvc;
using MvcContrib.UI.InputBuilder;


namespace GrowlForMvc.Library.Core.Growl
{
    public class GrowlAreaRegistration : PortableAreaRegistration
    {
        public override string AreaName
        {
            get
            {
                // This must match the area route value that RenderGrowl passes.
                return "Growl";
            }
        }

        public override void RegisterArea( AreaRegistrationContext context, IApplicationBus bus )
        {
            context.MapRoute( "growl",
                   "growl/{controller}/{action}",
                   new { controller = "growl", action = "index" } );

            RegisterAreaEmbeddedResources();
            
            InputBuilder.BootStrap();
        }
    }
}
