<%@ Control Language="C#" Inherits="GrowlForMvc.Library.Core.Growl.Controllers.GrowlView" %>
<% if( Model.IsPopulated ) { %>
<script type="text/javascript">
    $( function()
    {
        $.getJSON( '<%= Url.Content( "~/growl/growl/Context?id=" + Model.CacheId ) %>', function( messages )
        {
            $.each( messages, function( i, growlMessage )
            {
                showGrowl( growlMessage.Title, growlMessage.Message );
            } );
        } );
    } );
</script>
<% } %>
