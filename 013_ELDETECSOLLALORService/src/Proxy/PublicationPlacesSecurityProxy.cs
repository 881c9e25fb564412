/*
 * Enforces access rights on publication place prototypes through a new Gateway for each call
 * before or after delegating to InnerProxy. Writes are checked first and throw
 * SollalorUserException with ACCESS_DENIED when refused, so the inner proxy is only reached after
 * the checks pass. Reads fetch from the inner proxy and keep only items whose unique ID has SEE_IT
 * access, returning a new list. The used-prototypes lookup works independently of the inner
 * proxy's own version: it reads dictionary-type documents through ProxyManager.DocumentProxy and
 * collects the distinct prototypes they reference.
 */
using System;
using System.Collections.Generic;

using ELDETEC.Savant.Globals.VO;
using ELDETEC.Savant.MetaFramework.CollectionClasses;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.VO;

using ELDETEC.SOLLALOR.Service.Enum;
using ELDETEC.SOLLALOR.Service.VO;

namespace ELDETEC.SOLLALOR.Service.Proxy
{
    public class PublicationPlacesSecurityProxy : PublicationPlacesProxy
    {
        public override PublicationPlacePrototypeVO AddPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            Gateway gateway = new Gateway();

            // A new prototype has no stored rights yet, so only the access list it carries is
            // tested for WRITE.
            if (!gateway.TestAccess(ppp.AccessList, AccessType.WRITE))
            {
                throw new SollalorUserException(ErrorMessage.ACCESS_DENIED);
            }

            PublicationPlacePrototypeVO result = InnerProxy.AddPublicationPlacePrototype(ppp);
            return result;
        }

        public override PublicationPlacePrototypeVO EditPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            Gateway gateway = new Gateway();

            // Edit needs WRITE on the stored prototype and also on the new access list it carries,
            // so a user cannot raise rights beyond their own.
            if (!gateway.HasAccess(ppp.GetUniqueID(), AccessType.WRITE))
            {
                throw new SollalorUserException(ErrorMessage.ACCESS_DENIED);
            }

            if (!gateway.TestAccess(ppp.AccessList, AccessType.WRITE))
            {
                throw new SollalorUserException(ErrorMessage.ACCESS_DENIED);
            }

            PublicationPlacePrototypeVO result = InnerProxy.EditPublicationPlacePrototype(ppp);
            return result;

        }

        public override PublicationPlacePrototypeVO RemovePublicationPlacePrototype(PublicationPlacePrototypeVO ppp, Boolean force)
        {
            Gateway gateway = new Gateway();

            // Removing checks only the stored rights; the force flag is passed on unchanged.
            if (!gateway.HasAccess(ppp.GetUniqueID(), AccessType.WRITE))
            {
                throw new SollalorUserException(ErrorMessage.ACCESS_DENIED);
            }

            PublicationPlacePrototypeVO result = InnerProxy.RemovePublicationPlacePrototype(ppp, force);
            return result;
        }

        public override ICollection<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes()
        {
            Gateway gateway = new Gateway();

            ICollection<PublicationPlacePrototypeVO> places = InnerProxy.GetPublicationPlacePrototypes();

            List<PublicationPlacePrototypeVO> result = new List<PublicationPlacePrototypeVO>();

            // Builds a new list, so the inner proxy's collection is left unchanged and hidden
            // items are simply dropped.
            foreach (PublicationPlacePrototypeVO place in places)
            {
                if (gateway.HasAccess(place.GetUniqueID(), AccessType.SEE_IT))
                {
                    result.Add(place);
                }
            }

            return result;
        }

        public override ICollection<PublicationPlacePrototypeVO> GetUsedPublicationPlacePrototypes()
        {
            // Restricts the document query to the DICTIONARY kind, whose documents hold the
            // publication place field read below.
            FilterCarrierVO filter = new FilterCarrierVO()
            {
                Kinds = new List<MetaDocumentTypeVO>() { new MetaDocumentTypeVO(MetaDocumentType.DICTIONARY, null)   }
            };

            ICollection<MetaDocumentVO> documents = ProxyManager.DocumentProxy.GetMetaDocuments( filter );
            ICollection<PublicationPlacePrototypeVO> prototypes = InnerProxy.GetPublicationPlacePrototypes();
            Gateway gateway = new Gateway();
            List<PublicationPlacePrototypeVO> result = new List<PublicationPlacePrototypeVO>();
            // Maps prototype ID to prototype for lookups below; a repeated ID keeps the last
            // prototype seen.
            Dictionary<Int64, PublicationPlacePrototypeVO> places = new Dictionary<long, PublicationPlacePrototypeVO>();

            foreach (PublicationPlacePrototypeVO ppp in prototypes)
            {
                places[ppp.ID] = ppp;
            }

            foreach (MetaDocumentVO document in documents)
            {
                // The cast throws InvalidCastException if the field holds a non-null value of
                // another type; documents without the field value or without a prototype are
                // skipped.
                PublicationPlaceVO place = (PublicationPlaceVO)(document.DocumentFieldValue("Miejsce publikacji"));

                if (place != null && place.Prototype != null)
                {
                    Boolean exist = false;

                    // A linear scan of the results removes duplicates, for example documents
                    // pointing to prototypes 5, 5 and 7 add 5 once and then 7, in order of first
                    // use.
                    foreach (PublicationPlacePrototypeVO ppp in result)
                    {
                        if (ppp.ID == place.Prototype.ID)
                        {
                            exist = true;
                        }
                    }

                    // The dictionary indexer throws KeyNotFoundException if a document refers to a
                    // prototype ID that the inner proxy did not return.
                    if (!exist && gateway.HasAccess(places[place.Prototype.ID].GetUniqueID(), AccessType.SEE_IT))
                    {
                        result.Add(places[place.Prototype.ID]);
                    }
                }

            }

            return result;
        }

        public override PublicationPlacePrototypeVO ToPublicationPlace(MetaDocumentEntity document)
        {
            // Converts once to learn the prototype's unique ID for the SEE_IT check, then converts
            // again to produce the returned value.
            PublicationPlacePrototypeVO place = InnerProxy.ToPublicationPlace(document);
            Gateway gateway = new Gateway();
            if (!gateway.HasAccess(place.GetUniqueID(), AccessType.SEE_IT))
            {
                throw new SollalorUserException(ErrorMessage.ACCESS_DENIED);
            }
            return InnerProxy.ToPublicationPlace(document);
        }

        public override ICollection<PublicationPlacePrototypeVO> ToPublicationPlaces(MetaDocumentCollection documents)
        {
            Gateway gateway = new Gateway();
            // Converted prototypes the user cannot see are dropped rather than causing a denial,
            // unlike the single-document conversion above.
            ICollection<PublicationPlacePrototypeVO> places = InnerProxy.ToPublicationPlaces(documents);

            List<PublicationPlacePrototypeVO> list = new List<PublicationPlacePrototypeVO>();

            foreach (PublicationPlacePrototypeVO place in places)
            {
                if (gateway.HasAccess(place.GetUniqueID(), AccessType.SEE_IT))
                {
                    list.Add(place);
                }
            }

            return list;
        }
    }
}
