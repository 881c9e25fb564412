/*
 * Declares the contract for publication place prototypes: yearbook lookups, add, edit and remove,
 * listings of all or used prototypes, and conversion of meta document entities into prototype
 * value objects. InnerProxy has the same interface type, so one implementation can hold another
 * beneath it.
 */
using System.Collections;
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Service.Database;
using ELDETEC.SOLLALOR.Service.Database.CollectionClasses;
using ELDETEC.SOLLALOR.Service.Database.EntityClasses;
using ELDETEC.SOLLALOR.Service.Database.FactoryClasses;
using ELDETEC.Savant.Globals.VO.Common;
using ELDETEC.Savant.MetaFramework.CollectionClasses;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.SOLLALOR.Service.VO;

namespace ELDETEC.SOLLALOR.Service.Proxy
{
    public interface IPublicationPlacesProxy
    {
        IPublicationPlacesProxy InnerProxy { get; set; }

        YearbookVO GetYearbook(PublicationPlacePrototypeVO publicationPlacePrototype);

        List<YearbookVO> GetYearbooks();

        PublicationPlacePrototypeVO AddPublicationPlacePrototype(PublicationPlacePrototypeVO ppp);

        PublicationPlacePrototypeVO EditPublicationPlacePrototype(PublicationPlacePrototypeVO ppp);

        /// <summary>
        /// Returns a prototype value object; force is a caller-chosen flag whose effect each
        /// implementation defines.
        /// </summary>
        PublicationPlacePrototypeVO RemovePublicationPlacePrototype(PublicationPlacePrototypeVO ppp, bool force);

        ICollection<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes();

        ICollection<PublicationPlacePrototypeVO> GetUsedPublicationPlacePrototypes();

        PublicationPlacePrototypeVO ToPublicationPlace(MetaDocumentEntity document);

        /// <summary>
        /// Collection form of ToPublicationPlace: takes a MetaDocumentCollection and returns an
        /// ICollection of prototype value objects.
        /// </summary>
        ICollection<PublicationPlacePrototypeVO> ToPublicationPlaces(MetaDocumentCollection documents);

        void Clean();
    }
}
