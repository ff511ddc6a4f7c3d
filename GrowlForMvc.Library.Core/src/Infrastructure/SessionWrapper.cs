/*
 * Implements ISession over the ASP.NET session, which is taken from HttpContext.Current at
 * construction, so the wrapper must be built inside a request that has session.
 */
using System.Web;
using System.Web.SessionState;

namespace GrowlForMvc.Library.Core.Infrastructure
{
    public class SessionWrapper : ISession
    {
        private HttpSessionState _session;

        public SessionWrapper()
        {
            _session = HttpContext.Current.Session;
        }
        public string GetStringValue( string key )
        {
            // A missing key or a non-string value returns null.
            return _session[ key ] as string;
        }

        public void SetStringValue( string key, string sessionValue )
        {
            _session[ key ] = sessionValue;
        }
    }
}
