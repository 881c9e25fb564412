/*
 * Caches the full list of publication place prototypes in front of the inner proxy and hands
 * callers cloned items. The first read loads the list from InnerProxy under a lock; later reads
 * reuse it until add, edit or remove sets it back to null, which makes the next read reload.
 * Because the setter swaps the whole reference rather than changing the list, a reader's snapshot
 * stays unchanged while it is being cloned. Every other member forwards through the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using ELDETEC.SOLLALOR.Service.VO;

namespace ELDETEC.SOLLALOR.Service.Proxy
{
    public class PublicationPlacesCacheProxy : PublicationPlacesProxy
    {
        /// <summary>
        /// Null means not loaded or invalidated; the Cache getter loads it on first use.
        /// </summary>
        private List<PublicationPlacePrototypeVO> _cache = null;
        /// <summary>
        /// Guards both the reload and the swap, so two threads never load at the same time and a
        /// reader never sees a half-assigned reference.
        /// </summary>
        private Object CacheRefreshLockObject = new object();

        private List<PublicationPlacePrototypeVO> Cache
        {
            set
            {
                lock (CacheRefreshLockObject)
                {
                    _cache = value;
                }
            }

            get
            {
                List<PublicationPlacePrototypeVO> snapshot;
                lock (CacheRefreshLockObject)
                {
                    // Loading under the lock makes concurrent first readers wait for one fetch
                    // instead of each calling the inner proxy.
                    if (_cache == null)
                        _cache = InnerProxy.GetPublicationPlacePrototypes().ToList();
                    snapshot = _cache;
                }

                // Items are cloned outside the lock, so a caller that edits a returned item cannot
                // change the shared cached list.
                var result = new List<PublicationPlacePrototypeVO>();
                foreach (var item in snapshot)
                    result.Add((PublicationPlacePrototypeVO)item.Clone());

                return result;
            }
        }

        public override PublicationPlacePrototypeVO AddPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            PublicationPlacePrototypeVO result = InnerProxy.AddPublicationPlacePrototype(ppp);
            // Invalidates after the write succeeds; if the inner call throws, the old cache stays
            // in place.
            Cache = null;
            return result;
        }

        public override PublicationPlacePrototypeVO EditPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            PublicationPlacePrototypeVO result = InnerProxy.EditPublicationPlacePrototype(ppp);
            Cache = null;
            return result;
        }

        public override PublicationPlacePrototypeVO RemovePublicationPlacePrototype(PublicationPlacePrototypeVO ppp, Boolean force)
        {
            PublicationPlacePrototypeVO result = InnerProxy.RemovePublicationPlacePrototype(ppp, true);
            Cache = null;
            return result;
        }

        /// <summary>
        /// Every call returns a new list of clones, for example three cached items give three fresh
        /// copies each time.
        /// </summary>
        public override ICollection<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes()
        {
            return Cache;
        }
    }
}
