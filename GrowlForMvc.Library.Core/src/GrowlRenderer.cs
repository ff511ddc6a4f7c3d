/*
 * Looks up a page's messages by cache key through the scoped cache's indexer.
 */
using System.Collections.Generic;
using GrowlForMvc.Library.Core.Caching;
using System.Collections.Concurrent;


namespace GrowlForMvc.Library.Core
{
    public class GrowlRenderer : IGrowlRenderer
    {
        private IScopedCache<string, IList< IGrowlMessage >> _scopedCache;

        public GrowlRenderer( IScopedCache< string, IList<IGrowlMessage> > scopedCache )
        {
            _scopedCache = scopedCache;
        }

        public IList< IGrowlMessage > GetMessages( string key )
        {
            // A missing or expired key yields an empty list instead of null, so Context serializes
            // an empty array.
            return _scopedCache[ key ] ?? new List< IGrowlMessage >();
        }
    }
}
