/*
 * HtmlHelper extensions that render the growl area's Index action as a child action and emit the
 * configured CSS and script links.
 */
using System;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace GrowlForMvc.Library.Core
{
    public static class Extensions
    {
        public static void RenderGrowl( this HtmlHelper htmlHelper )
        {
            htmlHelper.RenderAction( "Index", "Growl", new { area = "Growl" } );
        }

        public static void RenderCssLink( this HtmlHelper htmlHelper )
        {
            // GrowlAddon.Current must be assigned before a view calls this method or RenderJsLink.
            GrowlAddon.Current.CssLink(htmlHelper);
        }

        public static void RenderJsLink( this HtmlHelper htmlHelper )
        {
            GrowlAddon.Current.JsLink(htmlHelper);
        }
    }
}
