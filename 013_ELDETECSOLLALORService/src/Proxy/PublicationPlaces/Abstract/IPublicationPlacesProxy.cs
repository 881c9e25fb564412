using System.Collections.Generic;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.Savant.Globals.VO.Common;

namespace ELDETEC.SOLLALOR.Service.Proxy.PublicationPlaces.Abstract
{
    /// <summary>
    /// This interface mixes VO methods with LLBLGen entity mappings, so it depends on the generated
    /// database model.
    /// </summary>
    public interface IPublicationPlacesProxy
    {
        /// <summary>
        /// This uses the same stackable, settable InnerProxy pattern as IDocumentProxy.
        /// </summary>
        IPublicationPlacesProxy InnerProxy { get; set; }

        #region Ksi¹¿ki Adresowe
        /// <summary>
        /// Odszukuje pozycjê danego publikatora o wskazanej dacie i zwraca jako ksi¹¿kê adresow¹.
        /// </summary>
        /// <param name="publicationPlacePrototype"></param>
        /// <returns></returns>
        YearbookVO GetYearbook(PublicationPlacePrototypeVO publicationPlacePrototype);
        /// <summary>
        /// Zwraca listê wszystkich ksi¹¿ek adresowych.
        /// </summary>
        /// <returns></returns>
        List<YearbookVO> GetYearbooks();

        #endregion

        #region PublicationPlacePrototypeVO

        PublicationPlacePrototypeVO AddPublicationPlacePrototype(PublicationPlacePrototypeVO ppp);
        /// <summary>
        /// Removal, unlike Add and Edit, takes a force flag and is documented as possibly deleting
        /// dependent MetaDocuments.
        /// </summary>
        PublicationPlacePrototypeVO EditPublicationPlacePrototype(PublicationPlacePrototypeVO ppp);
        /// <summary>
        /// Usuwa prototyp publikatora. Uwaga: mo¿e usun¹æ tak¿e MetaDocumenty
        /// i inne zale¿noœci. Nale¿y uwa¿niej monitorowaæ metodê serwisow¹, jak równie¿
        /// u¿ywaæ opcji CanDelete dla ka¿dego prototypu.
        /// </summary>
        /// <param name="ppp"></param>
        PublicationPlacePrototypeVO RemovePublicationPlacePrototype(PublicationPlacePrototypeVO ppp, bool force);

        /// <summary>
        /// Edytuje kolejnoœæ prototypów.
        /// </summary>
        /// <param name="publicationPlacesPrototypes"></param>
        List<PublicationPlacePrototypeVO> EditPublicationsPlacesPrototypesOrder(List<PublicationPlacePrototypeVO> publicationPlacesPrototypes);

        /// <summary>
        /// Returns every prototype. The two methods below return narrower lists, by use and by
        /// read-write access.
        /// </summary>
        List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes();
        /// <summary>
        /// Odszukuje prototypy u¿ywanych prototypów.
        /// </summary>
        /// <returns></returns>
        List<PublicationPlacePrototypeVO> GetUsedPublicationPlacePrototypes();

        List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypesWithReadWriteAccess();

        #endregion

        /// <summary>
        /// These map LLBLGen entities to prototype VOs, one per document for the collection
        /// overload.
        /// </summary>
        PublicationPlacePrototypeVO ToPublicationPlace(MetaDocumentEntity document);
        List<PublicationPlacePrototypeVO> ToPublicationPlaces(MetaDocumentCollection documents);
        void Clean();
    }
}
