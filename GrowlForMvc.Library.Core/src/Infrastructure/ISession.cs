/*
 * String read and write over session state, used to hold the recorder's cache key.
 */
using System.Web;

namespace GrowlForMvc.Library.Core.Infrastructure
{
    public interface ISession
    {
        string GetStringValue( string key );

        void SetStringValue( string key, string sessionValue );
    }
}
