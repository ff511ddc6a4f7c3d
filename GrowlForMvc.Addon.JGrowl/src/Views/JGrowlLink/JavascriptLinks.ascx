<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<script type="text/javascript" src="<%= Url.Content("~/jGrowl/resource/jquery.jgrowl.min.js") %>"></script>
<script type="text/javascript">
	function showGrowl(title, message) {
		$.jGrowl(message, { header: title });
	}
</script>
