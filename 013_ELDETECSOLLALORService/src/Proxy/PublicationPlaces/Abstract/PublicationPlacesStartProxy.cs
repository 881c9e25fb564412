/*
 * Implements the publication place proxy interface by calling the static methods of the
 * PublicationPlaces module directly. It passes no call on to another proxy. Arguments and results
 * go through unchanged. The yearbook methods and GetUsedPublicationPlacePrototypes throw
 * NotSupportedException, so those answers have to come from a class that supplies its own version.
 */
using System;
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Service.Modules;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.Savant.Globals.VO.Common;

namespace ELDETEC.SOLLALOR.Service.Proxy.PublicationPlaces.Abstract
{
    using PublicationPlaces = ELDETEC.SOLLALOR.Service.Modules.PublicationPlaces;

    public class PublicationPlacesStartProxy : IPublicationPlacesProxy
    {
        #region --- IPublicationPlacesProxy ------------------------------------------------------

        private IPublicationPlacesProxy _innerProxy;
        /// <summary>
        /// Plain get/set link to another proxy of the same interface. Whatever is assigned is
        /// returned unchanged, and nothing in this class reads it.
        /// </summary>
        public IPublicationPlacesProxy InnerProxy
        {
            get { return _innerProxy; }
            set { _innerProxy = value; }
        }

        /// <summary>
        /// Virtual but unsupported here: any call that reaches this implementation fails with
        /// NotSupportedException.
        /// </summary>
        public virtual YearbookVO GetYearbook(PublicationPlacePrototypeVO publicationPlacePrototype)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Same as GetYearbook: this implementation produces no yearbook list and always throws.
        /// </summary>
        public virtual List<YearbookVO> GetYearbooks()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region --- IPublicationPlacesService ----------------------------------------------------

        public PublicationPlacePrototypeVO AddPublicationPlacePrototype( PublicationPlacePrototypeVO ppp )
        {
            var ret = PublicationPlaces.AddPublicationPlacePrototype( ppp );
            return ret;
        }

        public PublicationPlacePrototypeVO EditPublicationPlacePrototype( PublicationPlacePrototypeVO ppp )
        {
            var ret = PublicationPlaces.EditPublicationPlacePrototype( ppp );
            return ret;
        }

        /// <summary>
        /// The force flag reaches the module exactly as the caller passed it.
        /// </summary>
        public PublicationPlacePrototypeVO RemovePublicationPlacePrototype( PublicationPlacePrototypeVO ppp, bool force )
        {
            var ret = PublicationPlaces.RemovePublicationPlacePrototype( ppp, force);
            return ret;
        }
        /// <summary>
        /// Unlike the other service methods here, this one is virtual, so a subclass can replace
        /// how the reordering is delegated.
        /// </summary>
        public virtual List<PublicationPlacePrototypeVO> EditPublicationsPlacesPrototypesOrder(List<PublicationPlacePrototypeVO> publicationPlacesPrototypes)
        {
            var ret = PublicationPlaces.EditPublicationsPlacesPrototypesOrder(publicationPlacesPrototypes);
            return ret;
        }

        public List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes()
        {
            return PublicationPlaces.GetPublicationPlacePrototypes();
        }

        /// <summary>
        /// Not supported at this level and not virtual. Callers get NotSupportedException unless
        /// they use a proxy that answers it itself.
        /// </summary>
        public List<PublicationPlacePrototypeVO> GetUsedPublicationPlacePrototypes()
        {
            throw new NotSupportedException();
        }

        public List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypesWithReadWriteAccess()
        {
            return PublicationPlaces.GetPublicationPlacePrototypesWithReadWriteAccess();
        }

        /// <summary>
        /// Converts a stored meta document entity into its prototype VO by delegating to the
        /// module. No access check or enrichment happens here.
        /// </summary>
        public PublicationPlacePrototypeVO ToPublicationPlace(MetaDocumentEntity document)
        {
            return PublicationPlaces.ToPublicationPlace(document);
        }

        /// <summary>
        /// Collection form of ToPublicationPlace, delegated to the module as a whole.
        /// </summary>
        public List<PublicationPlacePrototypeVO> ToPublicationPlaces(MetaDocumentCollection documents)
        {
            return PublicationPlaces.ToPublicationPlaces( documents );
        }

        /// <summary>
        /// Forwards to the module's Clean with no other state touched here.
        /// </summary>
        public void Clean()
        {
            PublicationPlaces.Clean();
        }

        #endregion IPublicationPlacesProxy
    }
}
