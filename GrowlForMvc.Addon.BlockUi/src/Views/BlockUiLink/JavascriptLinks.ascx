<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<script type="text/javascript" src="<%= Url.Content("~/blockUIGrowl/resource/jquery.blockUI.js") %>"></script>
<script type="text/javascript">
    function showGrowl(title, message)
    {
        $.growlUI(title, message);
    }
</script>
