/*
 * Collects growl messages for a request and keeps them for a later request in the same session.
 * The list is cached under a GUID key, and the key's text is stored in session under GrowlStateId.
 * The constructor picks up a list left by an earlier request. The first AddMessage on an empty
 * recorder creates the key.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using GrowlForMvc.Library.Core.Caching;
using GrowlForMvc.Library.Core.Infrastructure;

namespace GrowlForMvc.Library.Core
{
    public class GrowlRecorder : IGrowlRecorder
    {
        public const string GrowlStateId = "_growlStateId_";
        private readonly IScopedCache< string, IList< IGrowlMessage >> _persistentCache;        
        private readonly IList< IGrowlMessage > _growlMessages = new List< IGrowlMessage >();
        private readonly ISession _sessionState;
        private Guid _cacheId = Guid.Empty;
        private readonly Object _cacheLock = new Object();

        public GrowlRecorder( IScopedCache< string, IList< IGrowlMessage > > persistentCache, ISession sessionState )
        {
            _sessionState = sessionState;
            _persistentCache = persistentCache;

            string guidKey = sessionState.GetStringValue( GrowlStateId );
            if(String.IsNullOrEmpty(guidKey))
            {                
                return;
            }

            // Reading through GrowlMessageCache removes the entry, so the list is added back under
            // the same key below, which keeps it available for the renderer.
            IList< IGrowlMessage > cachedMessage = persistentCache[ guidKey ];
            if( cachedMessage != null )
            {
                _growlMessages = cachedMessage;
                _cacheId = new Guid( guidKey );
                persistentCache.Add( guidKey, _growlMessages);
                return;
            }

            // The session key points at an expired or already-taken entry, so it is cleared.
            sessionState.SetStringValue( GrowlStateId, null );
        }

        public string CacheId
        {
            // Format "N" gives 32 hex digits without hyphens, which the constructor's Guid parse
            // accepts.
            get { return _cacheId.ToString("N"); }
        }

        public bool IsPopulated
        {
            get { return _cacheId != Guid.Empty; }
        }

        public void AddMessage( IGrowlMessage growlMessage )
        {
            if ( growlMessage == null)
            {
                throw new ArgumentNullException("growlMessage");
            }

            // The lock stops two concurrent adds on one recorder from each creating its own key.
            lock (_cacheLock)
            {
                _growlMessages.Add( growlMessage );

                if( _cacheId != Guid.Empty )
                {
                    return;
                }

                // Only the first message creates the key. Later messages are appended to the same
                // list object that was passed to the cache.
                _cacheId = Guid.NewGuid();
                _sessionState.SetStringValue( GrowlStateId, CacheId );
                _persistentCache.Add( CacheId, _growlMessages );    
            }
            
        }
    }
}
