/*
 * Pass-through base class for the publication place proxy layers. Every member is virtual and
 * forwards unchanged to InnerProxy, so a subclass overrides only the operations it adds behaviour
 * to and inherits forwarding for the rest. Results come back from the inner link untouched.
 * InnerProxy must be set before any call, or the forwarding fails.
 */
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.Savant.Globals.VO.Common;

namespace ELDETEC.SOLLALOR.Service.Proxy.PublicationPlaces.Abstract
{
    public class PublicationPlacesProxy : IPublicationPlacesProxy
    {
        /// <summary>
        /// Points to the next layer inward; ProxyManager sets it when building the chain.
        /// </summary>
        public IPublicationPlacesProxy InnerProxy {get;set;}

        #region IPublicationPlacesProxy Members

        /// <summary>
        /// Each read below returns exactly what the next layer returns.
        /// </summary>
        public virtual YearbookVO GetYearbook(PublicationPlacePrototypeVO publicationPlacePrototype)
        {
            return InnerProxy.GetYearbook(publicationPlacePrototype);
        }

        public virtual List<YearbookVO> GetYearbooks()
        {
            return InnerProxy.GetYearbooks();
        }

        /// <summary>
        /// The add, edit and remove members store the inner result in a local before returning it,
        /// but add nothing to it here.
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
        /// The force flag is passed inward unchanged; its meaning is left to inner layers.
        /// </summary>
        public virtual PublicationPlacePrototypeVO RemovePublicationPlacePrototype(PublicationPlacePrototypeVO ppp, bool force)
        {
            PublicationPlacePrototypeVO result = InnerProxy.RemovePublicationPlacePrototype(ppp, force);
           return result;
        }


        /// <summary>
        /// The caller's list, in its given order, goes inward as-is.
        /// </summary>
        public virtual List<PublicationPlacePrototypeVO> EditPublicationsPlacesPrototypesOrder(List<PublicationPlacePrototypeVO> publicationPlacesPrototypes)
        {
            List<PublicationPlacePrototypeVO> result = InnerProxy.EditPublicationsPlacesPrototypesOrder(publicationPlacesPrototypes);
            return result;
        }

        public virtual List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes()
        {
            return InnerProxy.GetPublicationPlacePrototypes();
        }

        public virtual List<PublicationPlacePrototypeVO> GetUsedPublicationPlacePrototypes()
        {
            return InnerProxy.GetUsedPublicationPlacePrototypes();
        }

        /// <summary>
        /// This base applies no access filtering of its own; any read/write restriction comes from
        /// an inner or overriding layer.
        /// </summary>
        public virtual List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypesWithReadWriteAccess()
        {
            return InnerProxy.GetPublicationPlacePrototypesWithReadWriteAccess();
        }

        /// <summary>
        /// The entity-to-prototype conversions are forwarded like the rest, so the innermost layer
        /// decides how the mapping is done.
        /// </summary>
        public virtual PublicationPlacePrototypeVO ToPublicationPlace(MetaDocumentEntity document)
        {
            return InnerProxy.ToPublicationPlace(document);
        }

        public virtual List<PublicationPlacePrototypeVO> ToPublicationPlaces(MetaDocumentCollection documents)
        {
            return InnerProxy.ToPublicationPlaces(documents);
        }

        /// <summary>
        /// Clean is propagated inward, so a call to the outermost layer reaches every layer that
        /// does not override it.
        /// </summary>
        public virtual void Clean()
        {
            InnerProxy.Clean();
        }

        #endregion
    }
}
