<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head>
    <title>About Us</title>
</head>
<body>
    <h2>About</h2>
    <p><%: Html.ActionLink("Home", "Index", "Home") %></p>
</body>
</html>
