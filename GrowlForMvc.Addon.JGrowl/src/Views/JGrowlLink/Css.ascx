<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<link rel="stylesheet" type="text/css" href="<%= Url.Content("~/jGrowl/resource/jquery.jgrowl.min.css") %>" />
