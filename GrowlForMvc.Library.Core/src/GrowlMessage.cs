/*
 * Immutable title-and-text pair that is recorded during a request and later returned to the page
 * as JSON.
 */
namespace GrowlForMvc.Library.Core
{
    public class GrowlMessage : IGrowlMessage
    {
        public string Title
        {
            get;
            private set;
        }

        public string Message
        {
            get;
            private set;
        }

        public GrowlMessage( string title, string message )
        {
            Title = title;
            Message = message;
        }
    }
}
