using System.Web.Mvc;
using GrowlForMvc.Library.Core;

namespace JavascriptViewResultSample.Controllers
{
    /// <summary>
    /// The host's part: a recorded message pops up on the next page that renders the growl helpers.
    /// </summary>
    public class GrowlDemoController : Controller
    {
        private readonly IGrowlRecorder _growlRecorder;

        public GrowlDemoController(IGrowlRecorder growlRecorder)
        {
            _growlRecorder = growlRecorder;
        }

        public ActionResult Record(string title, string message)
        {
            _growlRecorder.AddMessage(new GrowlMessage(title, message));
            return RedirectToAction("Index", "Home");
        }
    }
}
