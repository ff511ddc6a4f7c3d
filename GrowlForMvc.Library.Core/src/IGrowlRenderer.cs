/*
 * Fetches the messages stored under a cache key so they can be returned to the page.
 */
using System.Collections.Generic;

namespace GrowlForMvc.Library.Core
{
    public interface IGrowlRenderer
    {
        IList<IGrowlMessage> GetMessages( string key );
    }
}
