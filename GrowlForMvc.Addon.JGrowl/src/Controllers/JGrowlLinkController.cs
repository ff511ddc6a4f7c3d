/*
 * Renders the jGrowl CSS and script link views only when the injected recorder is populated, and
 * otherwise returns empty content, so pages without growls emit nothing.
 */
using System.Web.Mvc;
using GrowlForMvc.Library.Core;

namespace GrowlForMvc.Addon.JGrowl.Controllers {
	public class JGrowlLinkController : Controller	{
		readonly IGrowlRecorder _growlRecorder;

		public JGrowlLinkController(IGrowlRecorder growlRecorder) {
			_growlRecorder = growlRecorder;

		}

		public ActionResult Css() {
			 return _growlRecorder.IsPopulated ? (ActionResult)View() : Content(string.Empty);
		}

		public ActionResult JavascriptLinks() {
			return _growlRecorder.IsPopulated ? (ActionResult)View() : Content(string.Empty);
		}
	}
}
