/*
 * Runs the growl area's endpoints. Index renders the view with the request's recorder as its
 * model, and Context returns the messages stored under a cache id as JSON.
 */
using System;
using System.Web.Mvc;

namespace GrowlForMvc.Library.Core.Growl.Controllers
{
    public class GrowlController : Controller
    {
        private readonly IGrowlRenderer _growlRenderer;
        private readonly IGrowlRecorder _growlRecorder;

        public GrowlController(IGrowlRenderer growlRenderer, IGrowlRecorder growlRecorder)
        {
            _growlRenderer = growlRenderer;
            _growlRecorder = growlRecorder;
        }

        public ActionResult Index()
        {
            return View( _growlRecorder );
        }

        /// <summary>
        /// NoStore with a one-second duration varied by id stops clients from storing the result,
        /// because reading the messages also takes them out of the cache.
        /// </summary>
        [OutputCache( NoStore = true, Duration = 1, VaryByParam = "id" )]
        public JsonResult Context(string id)
        {
            return Json( _growlRenderer.GetMessages( id ), JsonRequestBehavior.AllowGet );
        }
    }
}
