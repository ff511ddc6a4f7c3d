/*
 * At application start, registers all MVC areas, then passes the shared RouteTable.Routes
 * collection to RegisterRoutes, then calls RegisterContainer.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace JavascriptViewResultSample
{
    public partial class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterRoutes(RouteTable.Routes);
            RegisterContainer();
        }
    }
}
