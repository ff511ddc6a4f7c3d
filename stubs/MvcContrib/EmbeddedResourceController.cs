// Stand-in for MvcContrib's embedded resource controller: serves an embedded file of the route's
// portable area.
using System.IO;
using System.Web;
using System.Web.Mvc;

namespace MvcContrib.PortableAreas
{
    public class EmbeddedResourceController : Controller
    {
        public ActionResult Index(string resourceName)
        {
            Stream stream = PortableAreaRegistration.OpenResource(RouteData.DataTokens["area"] as string, resourceName);
            if (stream == null)
            {
                return HttpNotFound();
            }
            return File(stream, MimeMapping.GetMimeMapping(resourceName));
        }
    }
}
