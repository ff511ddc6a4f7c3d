/*
 * Child actions that render the BlockUI CSS or script link views only when the injected recorder
 * reports IsPopulated.
 */
using System.Web.Mvc;
using GrowlForMvc.Library.Core;

namespace GrowlForMvc.Addon.BlockUi.Controllers
{
    public class BlockUiLinkController : Controller
    {
        private readonly IGrowlRecorder _growlRecorder;

        public BlockUiLinkController(IGrowlRecorder growlRecorder)
        {
            _growlRecorder = growlRecorder;
        }

        public ActionResult CssLinks()
        {
            if (_growlRecorder.IsPopulated)
            {
                return View();
            }

            // With nothing recorded, the page gets empty output and no link markup.
            return Content(string.Empty);
        }

        public ActionResult JavascriptLinks()
        {
            if (_growlRecorder.IsPopulated)
            {
                return View();
            }

            return Content(string.Empty);
        }

    }
}
