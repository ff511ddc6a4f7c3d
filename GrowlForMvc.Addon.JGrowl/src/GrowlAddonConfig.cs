/*
 * Supplies delegates that render the jGrowl area's Css and JavascriptLinks actions as child
 * requests, writing their output into whatever view invokes them.
 */
using System;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using GrowlForMvc.Library.Core.Infrastructure;

namespace GrowlForMvc.Addon.JGrowl {
	public class GrowlAddonConfig : IGrowlAddonConfig
	{
		public Action<HtmlHelper> CssLink
		{
			get { return htmlHelper => htmlHelper.RenderAction("Css", "JGrowlLink", new { area = "jGrowl" }); }
		}

		public Action<HtmlHelper> JsLink
		{
			get { return htmlHelper => htmlHelper.RenderAction("JavascriptLinks", "jGrowlLink", new { area = "jGrowl" }); }
		}
	}
}
