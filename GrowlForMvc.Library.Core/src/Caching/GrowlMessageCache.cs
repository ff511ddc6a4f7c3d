/*
 * Keeps per-session message lists in the ASP.NET web cache under a string key with an absolute
 * expiry. Reading a key also removes its entry, so each stored list is handed out only once unless
 * it is added again.
 */
using System;
using System.Collections.Generic;
using System.Web.Caching;

namespace GrowlForMvc.Library.Core.Caching
{
    using GrowlCache = IList< IGrowlMessage >;

    public class GrowlMessageCache : IScopedCache< string, GrowlCache >
    {
        private readonly Cache _webCache;

        public GrowlMessageCache( Cache webCache )
        {
            _webCache = webCache;
        }

        public GrowlCache this[ string key ]
        {
            get
            {
                GrowlCache value = _webCache[ key ] as GrowlCache;
                if( value != null )
                {
                    // Removing on read makes the indexer a one-shot take, so a second read of the
                    // same key returns null.
                    _webCache.Remove( key );
                }
                return value;
            }
        }

        public void Add( string key, GrowlCache value )
        {
            // The expiry is absolute and uses GrowlConfig.CacheTimeInMinutes (2 by default), so an
            // entry added now is dropped 2 minutes later whether or not it was read.
            _webCache.Add( 
                key, 
                value, 
                null, 
                DateTime.UtcNow.AddMinutes( GrowlConfig.CacheTimeInMinutes ), 
                Cache.NoSlidingExpiration, 
                CacheItemPriority.Normal, 
                null );
        }
    }
}
