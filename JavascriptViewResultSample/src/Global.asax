<%@ Application Inherits="JavascriptViewResultSample.MvcApplication" Language="C#" %>
