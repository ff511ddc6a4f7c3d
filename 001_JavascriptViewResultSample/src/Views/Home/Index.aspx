<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head>
    <title>Home Page</title>
</head>
<body>
    <h2><%: ViewData["Message"] %></h2>
    <p><%: Html.ActionLink("About", "About", "Home") %></p>
</body>
</html>
