/*
 * Supplies the actions that RenderCssLink and RenderJsLink invoke with the view's HtmlHelper.
 */
using System;
using System.Web.Mvc;

namespace GrowlForMvc.Library.Core.Infrastructure
{
    public interface IGrowlAddonConfig
    {
        Action< HtmlHelper > CssLink{ get; }
        Action<HtmlHelper> JsLink { get; }
    }
}
