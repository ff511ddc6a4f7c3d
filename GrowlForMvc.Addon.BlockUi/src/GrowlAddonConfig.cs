/*
 * Supplies the addon's link callbacks. Each one renders a BlockUiLinkController child action in
 * the blockUIGrowl area, so the output depends on that controller's recorder check.
 */
using System;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using GrowlForMvc.Library.Core.Infrastructure;

namespace GrowlForMvc.Addon.BlockUi
{
    public class GrowlAddonConfig : IGrowlAddonConfig
    {
        public Action<HtmlHelper> CssLink => helper => helper.RenderAction("CssLinks", "BlockUiLink", new { area = BlockUiAreaRegistration.LocalAreaName });
        public Action<HtmlHelper> JsLink => helper => helper.RenderAction("JavascriptLinks", "BlockUiLink", new { area = BlockUiAreaRegistration.LocalAreaName });
    }
}
