/*
 * Terminates the publication place proxy chain by calling the static PublicationPlaces module
 * instead of another proxy. Add, edit, remove, listing all prototypes, both document conversions
 * and Clean go straight to that module with arguments unchanged, and remove passes the caller's
 * force flag through. GetYearbook, GetYearbooks and GetUsedPublicationPlacePrototypes throw
 * NotImplementedException, so an outer proxy must override them for them to work. The InnerProxy
 * property can be set and read, but no member here uses it.
 */
using System;
using System.Collections.Generic;

using ELDETEC.Savant.Globals.VO.Common;
using ELDETEC.Savant.MetaFramework.CollectionClasses;
using ELDETEC.Savant.MetaFramework.EntityClasses;

using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Service.Modules;

namespace ELDETEC.SOLLALOR.Service.Proxy
{
    public class PublicationPlacesStartProxy : IPublicationPlacesProxy
    {
        /// <summary>
        /// Settable to satisfy the proxy interface; calls in this class never go through it.
        /// </summary>
        private IPublicationPlacesProxy _innerProxy = null;

        public IPublicationPlacesProxy InnerProxy
        {
            get { return _innerProxy; }
            set { _innerProxy = value; }
        }

        /// <summary>
        /// Throws for any argument; yearbook lookups are not supported at this level.
        /// </summary>
        public virtual YearbookVO GetYearbook(PublicationPlacePrototypeVO publicationPlacePrototype)
        {
            throw new System.NotImplementedException();
        }

        public virtual List<YearbookVO> GetYearbooks()
        {
            throw new System.NotImplementedException();
        }

        public PublicationPlacePrototypeVO AddPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            PublicationPlacePrototypeVO result = PublicationPlaces.AddPublicationPlacePrototype(ppp);
            return result;
        }

        public PublicationPlacePrototypeVO EditPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            PublicationPlacePrototypeVO result = PublicationPlaces.EditPublicationPlacePrototype(ppp);
            return result;
        }

        public PublicationPlacePrototypeVO RemovePublicationPlacePrototype(PublicationPlacePrototypeVO ppp, Boolean force)
        {
            PublicationPlacePrototypeVO result = PublicationPlaces.RemovePublicationPlacePrototype(ppp, force);
            return result;
        }

        public ICollection<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes()
        {
            return PublicationPlaces.GetPublicationPlacePrototypes();
        }

        /// <summary>
        /// Throws; PublicationPlacesSecurityProxy overrides this call with its own document-based
        /// lookup rather than forwarding it here.
        /// </summary>
        public ICollection<PublicationPlacePrototypeVO> GetUsedPublicationPlacePrototypes()
        {
            throw new NotImplementedException();
        }


        public PublicationPlacePrototypeVO ToPublicationPlace(MetaDocumentEntity document)
        {
            return PublicationPlaces.ToPublicationPlace(document);
        }

        public ICollection<PublicationPlacePrototypeVO> ToPublicationPlaces(MetaDocumentCollection documents)
        {
            return PublicationPlaces.ToPublicationPlaces(documents);
        }

        /// <summary>
        /// Cleaning ends here by resetting the static module's state.
        /// </summary>
        public void Clean()
        {
            PublicationPlaces.Clean();
        }
    }
}
