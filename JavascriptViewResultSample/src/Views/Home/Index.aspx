<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="GrowlForMvc.Library.Core" %>
<!DOCTYPE html>
<html>
<head>
    <title>Home Page</title>
    <% Html.RenderCssLink(); %>
</head>
<body>
    <h2><%: ViewData["Message"] %></h2>
    <p><%: Html.ActionLink("About", "About", "Home") %></p>
    <script type="text/javascript" src="<%= Url.Content("~/Scripts/jquery.min.js") %>"></script>
    <% Html.RenderJsLink(); %>
    <% Html.RenderGrowl(); %>
</body>
</html>
