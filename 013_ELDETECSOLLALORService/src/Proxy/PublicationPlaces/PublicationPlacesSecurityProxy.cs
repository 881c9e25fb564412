/*
 * Puts an access check from Gateway in front of each inner proxy call. Write operations throw
 * SollalorUserException with ACCESS_DENIED before the inner proxy is reached. Read operations drop
 * the prototypes the current user may not read. The "used" list is built here from the documents
 * of type SollalorDocument, not taken from the inner proxy. The read-write list is filtered from
 * the full prototype list.
 */
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.Savant.Security;
using ELDETEC.SOLLALOR.Service.Proxy.PublicationPlaces.Abstract;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;

namespace ELDETEC.SOLLALOR.Service.Proxy.PublicationPlaces
{
    public class PublicationPlacesSecurityProxy : PublicationPlacesProxy
    {
        public override PublicationPlacePrototypeVO AddPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            var security = new Gateway();
            // A new prototype is checked only through the access list it carries, tested for
            // Write. HasAccess by unique ID is not used on add.
            if (!security.TestAccess(ppp.AccessList, AccessType.Write))
            {
                throw new SollalorUserException(ErrorMessage.ACCESS_DENIED);
            }

            return InnerProxy.AddPublicationPlacePrototype(ppp);
        }

        public override PublicationPlacePrototypeVO EditPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            var security = new Gateway();
            // Editing needs two checks to pass. First, Write on the stored prototype by its unique
            // ID. Second, Write in the access list being submitted. Either failure stops the edit
            // before InnerProxy runs.
            if (!security.HasAccess(ppp.GetUniqueID(), AccessType.Write))
            {
                throw new SollalorUserException(ErrorMessage.ACCESS_DENIED);
            }

            if (!security.TestAccess(ppp.AccessList, AccessType.Write))
            {
                throw new SollalorUserException(ErrorMessage.ACCESS_DENIED);
            }

            var ret = InnerProxy.EditPublicationPlacePrototype(ppp);
            return ret;
        }

        public override List<PublicationPlacePrototypeVO> EditPublicationsPlacesPrototypesOrder(List<PublicationPlacePrototypeVO> publicationPlacesPrototypes)
        {
            var security = new Gateway();
            // A null list skips all checks and goes to the inner proxy as it is. A null element,
            // or any element without Write, rejects the whole reorder.
            if (publicationPlacesPrototypes != null)
            {
                foreach (var ppp in publicationPlacesPrototypes)
                {
                    if (ppp == null || !security.HasAccess(ppp.GetUniqueID(), AccessType.Write))
                    {
                        throw new SollalorUserException(ErrorMessage.ACCESS_DENIED);
                    }
                }
            }

            var ret = InnerProxy.EditPublicationsPlacesPrototypesOrder(publicationPlacesPrototypes);
            return ret;
        }

        public override PublicationPlacePrototypeVO RemovePublicationPlacePrototype( PublicationPlacePrototypeVO ppp, bool force )
        {
            var security = new Gateway();
            // Only Write on the stored prototype is required; force is passed on unchanged.
            if ( !security.HasAccess( ppp.GetUniqueID(), AccessType.Write ) )
            {
                throw new SollalorUserException( ErrorMessage.ACCESS_DENIED );
            }
            
            var ret = InnerProxy.RemovePublicationPlacePrototype(ppp, force);
            return ret;
        }

        public override List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes()
        {
            var security = new Gateway();
            //filter out where we have no access
            var tmp = InnerProxy.GetPublicationPlacePrototypes();
            var ret = new List<PublicationPlacePrototypeVO>();
            foreach (var o in tmp)
            {
                if (security.HasAccess(o.GetUniqueID(), AccessType.Read))
                {
                    ret.Add( o );
                }
            }
            return ret;
        }

        public override List<PublicationPlacePrototypeVO> GetUsedPublicationPlacePrototypes()
        {
            var security = new Gateway();
            // Restricts the document query to the SollalorDocument kind, so only those documents
            // count as using a prototype.
            var filter = new FilterCarrierVO
            {
                Kinds = new List<MetaDocumentTypeVO> { new MetaDocumentTypeVO( MetaDocumentType.SollalorDocument, null ) }
            };

            var metaDocumentVOs = ProxyManager.DocumentProxy.GetMetaDocuments(filter);
            var prototypes = InnerProxy.GetPublicationPlacePrototypes();
            var result = new List<PublicationPlacePrototypeVO>();
            
            // Indexes the inner proxy's prototypes by ID. If IDs repeat, the last one wins.
            var prototypesById = new Dictionary<long, PublicationPlacePrototypeVO>();
            foreach (var p in prototypes)
            {
                prototypesById[p.ID] = p;
            }

            foreach (var md in metaDocumentVOs)
            {
                var publicationPlace = md.GetPublicationPlaceVO();

                if (publicationPlace != null && publicationPlace.Prototype != null)
                {
                    var listed = false;
                    // Linear scan of the result so far, so each prototype is added at most once
                    // however many documents reference it.
                    foreach (var r in result)
                    {
                        if (r.ID == publicationPlace.Prototype.ID)
                        {
                            listed = true;
                        }
                    }
                    // Example: documents referencing prototypes 5, 5 and 7, all readable, give [5,
                    // 7] in first-seen order. The inner proxy's instance is added, not the
                    // document's Prototype object. An ID missing from prototypesById throws
                    // KeyNotFoundException.
                    if (!listed && security.HasAccess(prototypesById[publicationPlace.Prototype.ID].GetUniqueID(), AccessType.Read))
                    {
                        result.Add(prototypesById[publicationPlace.Prototype.ID]);
                    }                    
                }
            }
            
            return result;
        }

        public override List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypesWithReadWriteAccess()
        {
            var security = new Gateway();
            //filter out where we have no access
            var tmp = InnerProxy.GetPublicationPlacePrototypes();
            var ret = new List<PublicationPlacePrototypeVO>();
            foreach ( var o in tmp )
            {
                if ( security.HasAccess( o.GetUniqueID(), AccessType.Write ) )
                {
                    ret.Add( o );
                }
            }
            return ret;
        }

        public override PublicationPlacePrototypeVO ToPublicationPlace(MetaDocumentEntity document)
        {
            // The converted VO is used only to obtain the unique ID for the Read check. Denial
            // throws instead of returning null.
            var vo = InnerProxy.ToPublicationPlace( document );
            var security = new Gateway();
            if ( !security.HasAccess( vo.GetUniqueID(), AccessType.Read ) )
            {
                throw new SollalorUserException( ErrorMessage.ACCESS_DENIED );
            }
            return InnerProxy.ToPublicationPlace( document );
        }

        public override List<PublicationPlacePrototypeVO> ToPublicationPlaces(MetaDocumentCollection documents)
        {
            // Unlike the single-document form, unreadable prototypes are dropped from the result
            // rather than causing an exception.
            var vos = InnerProxy.ToPublicationPlaces( documents );
            var result = new List<PublicationPlacePrototypeVO>();
            var security = new Gateway();
            foreach ( var ppp in vos )
            {
                if ( security.HasAccess( ppp.GetUniqueID(), AccessType.Read ) )
                {
                    result.Add( ppp );
                }
            }
            return result;
        }
    }
}
