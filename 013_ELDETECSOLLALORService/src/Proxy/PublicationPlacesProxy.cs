/*
 * Serves as the base decorator for the publication place proxy chain: each virtual member forwards
 * its arguments to InnerProxy and returns the result unchanged. The caching, reporting and
 * security proxies derive from it and override only the calls they change, inheriting plain
 * forwarding for the rest. InnerProxy starts as null and must be assigned when the chain is
 * assembled; a call made before then throws a NullReferenceException. No state other than the
 * inner proxy reference is kept.
 */
using System;
using System.Collections.Generic;
using ELDETEC.Savant.Globals.VO.Common;
using ELDETEC.Savant.MetaFramework.CollectionClasses;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.SOLLALOR.Service.VO;


namespace ELDETEC.SOLLALOR.Service.Proxy
{
    public class PublicationPlacesProxy : IPublicationPlacesProxy
    {
        /// <summary>
        /// Null until the chain is built; every member dereferences it.
        /// </summary>
        private IPublicationPlacesProxy _innerProxy = null;

        public IPublicationPlacesProxy InnerProxy
        {
            get { return _innerProxy; }
            set { _innerProxy = value; }
        }

        public virtual YearbookVO GetYearbook(PublicationPlacePrototypeVO publicationPlacePrototype)
        {
            return InnerProxy.GetYearbook(publicationPlacePrototype);
        }

        public virtual List<YearbookVO> GetYearbooks()
        {
            return InnerProxy.GetYearbooks();
        }

        /// <summary>
        /// The result is held in a local and returned, so overriding classes follow the same shape
        /// when they add work after the inner call.
        /// </summary>
        public virtual PublicationPlacePrototypeVO AddPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            PublicationPlacePrototypeVO result = InnerProxy.AddPublicationPlacePrototype(ppp);
            return result;
        }

        public virtual PublicationPlacePrototypeVO EditPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            PublicationPlacePrototypeVO result = InnerProxy.EditPublicationPlacePrototype(ppp);
            return result;

        }

        /// <summary>
        /// Passes the caller's force flag through unchanged.
        /// </summary>
        public virtual PublicationPlacePrototypeVO RemovePublicationPlacePrototype(PublicationPlacePrototypeVO ppp, Boolean force)
        {
            PublicationPlacePrototypeVO result = InnerProxy.RemovePublicationPlacePrototype(ppp, force);
            return result;
        }

        public virtual ICollection<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes()
        {
            return InnerProxy.GetPublicationPlacePrototypes();
        }

        public virtual ICollection<PublicationPlacePrototypeVO> GetUsedPublicationPlacePrototypes()
        {
            return InnerProxy.GetUsedPublicationPlacePrototypes();
        }

        /// <summary>
        /// Conversion from a document entity to its prototype is left entirely to the inner proxy.
        /// </summary>
        public virtual PublicationPlacePrototypeVO ToPublicationPlace(MetaDocumentEntity document)
        {
            return InnerProxy.ToPublicationPlace(document);
        }

        public virtual ICollection<PublicationPlacePrototypeVO> ToPublicationPlaces(MetaDocumentCollection documents)
        {
            return InnerProxy.ToPublicationPlaces(documents);
        }

        /// <summary>
        /// Clean passes down the chain so each lower proxy can reset its own state.
        /// </summary>
        public virtual void Clean()
        {
            InnerProxy.Clean();
        }
    }
}
