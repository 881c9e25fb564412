/*
 * Keeps an in-memory copy of the full prototype list from InnerProxy and serves it to readers. The
 * list is loaded lazily under a lock the first time it is needed. Readers always get freshly
 * cloned items, so changes they make to them do not reach the stored list. Add, edit and remove
 * clear the stored list so the next read reloads it. Reordering instead stores the list returned
 * by the inner call.
 */
using System.Collections.Generic;
using System.Linq;
using ELDETEC.SOLLALOR.Service.Proxy.PublicationPlaces.Abstract;
using ELDETEC.SOLLALOR.Service.VO;

namespace ELDETEC.SOLLALOR.Service.Proxy.PublicationPlaces
{
    public class PublicationPlacesCacheProxy : PublicationPlacesProxy
    {
        /// <summary>
        /// Guards every read and write of _cache. Because loading happens inside the lock,
        /// concurrent first readers cause only one call to InnerProxy.
        /// </summary>
        private readonly object _cacheRefreshLockObject = new object();
        /// <summary>
        /// Null means "not loaded or invalidated"; the next Cache read fills it from InnerProxy.
        /// </summary>
        private List<PublicationPlacePrototypeVO> _cache;
        private List<PublicationPlacePrototypeVO> Cache
        {
            get
            {
                List<PublicationPlacePrototypeVO> snapshot;
                lock(_cacheRefreshLockObject)
                {
                    if (_cache == null)
                    {
                        // ToList gives the cache its own List instance rather than holding on to
                        // the one the inner proxy returned.
                        _cache = InnerProxy.GetPublicationPlacePrototypes().ToList();
                    }
                    // The reference is captured inside the lock, while cloning happens outside it.
                    // A concurrent invalidation only replaces _cache and leaves this snapshot list
                    // as it was.
                    snapshot = _cache;
                }
                var tmp = new List<PublicationPlacePrototypeVO>();
                foreach (var p in snapshot)
                {
                    // Each caller gets Clone copies. Code that edits returned items, such as
                    // setting EventerList, therefore leaves the cached objects as they were.
                    tmp.Add((PublicationPlacePrototypeVO)p.Clone());
                }
                return tmp;
            }
            set
            {
                lock(_cacheRefreshLockObject)
                {
                    _cache = value;
                }
            }
        }

        public override PublicationPlacePrototypeVO AddPublicationPlacePrototype( PublicationPlacePrototypeVO ppp )
        {
            var ret = InnerProxy.AddPublicationPlacePrototype( ppp );
            // Cleared only after the inner call returns. If it throws, the existing cache stays in
            // place.
            Cache = null;
            return ret;
        }

        public override PublicationPlacePrototypeVO EditPublicationPlacePrototype( PublicationPlacePrototypeVO ppp )
        {
            var ret = InnerProxy.EditPublicationPlacePrototype( ppp );
            Cache = null;
            return ret;
        }
        
        public override List<PublicationPlacePrototypeVO> EditPublicationsPlacesPrototypesOrder(List<PublicationPlacePrototypeVO> publicationPlacesPrototypes)
        {
            var ret = InnerProxy.EditPublicationsPlacesPrototypesOrder(publicationPlacesPrototypes);
            // No reload here. The reordered list from the inner proxy becomes the cache directly,
            // and the same instance is also returned to the caller.
            Cache = ret;
            return ret;
        }

        public override PublicationPlacePrototypeVO RemovePublicationPlacePrototype( PublicationPlacePrototypeVO ppp, bool force )
        {
            var ret = InnerProxy.RemovePublicationPlacePrototype( ppp, true );
            Cache = null;
            return ret;
        }

        /// <summary>
        /// Every call builds a new list of clones. InnerProxy is queried only while _cache is null.
        /// </summary>
        public override List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes()
        {
            return Cache;
        }
    }
}
