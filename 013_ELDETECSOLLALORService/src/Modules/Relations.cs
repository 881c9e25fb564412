/*
 * Stores relations between documents in three layers: relation prototypes holding an active and a
 * passive name, edge prototypes binding a relation prototype to an active/passive document type
 * pair, and edges linking two document identifiers kept as strings. Reads and adds return VOs
 * rebuilt by reloading the saved row through the Get methods, so nested prototypes come back with
 * them. Removals cascade from relation prototype to edge prototypes to edges, after checks on
 * system flags and on use in the "Relacje" field of documents fetched through the document proxy.
 * Clean empties all three layers, while CleanUp deletes only edges whose documents no longer
 * exist.
 */
using System.Collections.Generic;
using System.Linq;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using System;
using log4net;
using ELDETEC.SOLLALOR.Service.Proxy;
using System.Web.Configuration;
using ELDETEC.Savant.Service.VO;
using ELDETEC.SOLLALOR.Utils.Exceptions;

namespace ELDETEC.SOLLALOR.Service.Modules
{
    public static class Relations
    {
        /// <summary>
        /// Creates a non-system relation prototype, which EditRelationPrototype and
        /// RemoveRelationPrototype will later accept.
        /// </summary>
        public static RelationPrototypeVO AddRelationPrototype(string activeName, string passiveName)
        {
            return AddRelationPrototype(activeName, passiveName, false);
        }

        /// <summary>
        /// Creates a non-system edge prototype, so the edit and remove methods for edge prototypes
        /// will accept it later.
        /// </summary>
        public static RelationEdgePrototypeVO AddRelationEdgePrototype(MetaDocumentType activeType, MetaDocumentType passiveType, bool dateField, RelationPrototypeVO relationPrototype)
        {
            return AddRelationEdgePrototype(activeType, passiveType, dateField, relationPrototype, false);
        }

        /// <summary>
        /// A null EffectDate stores a null date, and any other value is converted from its DateVO.
        /// The ID on the VO is not used, because the saved row gets its own Id.
        /// </summary>
        public static RelationEdgeVO AddRelationEdge(RelationEdgeVO newRelation)
        {
            if (newRelation.EffectDate == null)
            {
                return AddRelationEdge(newRelation.Active, newRelation.Passive, null, newRelation.RelationEdgePrototype);
            }
            else
            {
                return AddRelationEdge(newRelation.Active, newRelation.Passive, newRelation.EffectDate.ToDateTime(), newRelation.RelationEdgePrototype);
            }
        }

        /// <summary>
        /// Only the ID is read from the VO; all checks and the cascade happen in the Guid overload.
        /// </summary>
        public static void RemoveRelationPrototype(RelationPrototypeVO relationPrototype)
        {
            RemoveRelationPrototype(relationPrototype.ID);
        }

        /// <summary>
        /// When the VO has no ID (Guid.Empty), the row is found by the active type, the passive
        /// type and the relation prototype ID, and exactly one match must exist. The ID that is
        /// found is written back into the caller's VO before the Guid overload runs.
        /// </summary>
        public static void RemoveRelationEdgePrototype(RelationEdgePrototypeVO edgePrototype)
        {
            if (edgePrototype.ID == Guid.Empty)
            {
                PredicateExpression filter = new PredicateExpression();
                filter.AddWithAnd(RelationEdgePrototypeFields.ActiveType == edgePrototype.ActiveType);
                filter.AddWithAnd(RelationEdgePrototypeFields.PassiveType == edgePrototype.PassiveType);
                filter.AddWithAnd(RelationEdgePrototypeFields.RelationPrototypeId == edgePrototype.RelationPrototype.ID);
                RelationEdgePrototypeCollection relationEdgePCol = new RelationEdgePrototypeCollection();
                relationEdgePCol.GetMulti(filter);
                // No match is a user error. More than one match is a system error, because
                // AddRelationEdgePrototype refuses a second row with the same relation and type
                // pair.
                if (relationEdgePCol.Count == 0)
                {
                    throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);
                }
                if (relationEdgePCol.Count > 1)
                {
                    throw new SollalorSystemExcpetion(ErrorMessage.TOO_MANY_ITEMS_EXIST);
                }
                edgePrototype.ID = relationEdgePCol.First().Id;
            }
            RemoveRelationEdgePrototype(edgePrototype.ID);
        }

        public static void RemoveRelationEdge(RelationEdgeVO relationEdge)
        {
            RemoveRelationEdge(relationEdge.ID);
        }

        /// <summary>
        /// The logger is created on first access and cached in this static field; only Clean writes
        /// to it.
        /// </summary>
        private static ILog _logger = null;
        private static ILog Logger
        {
            get
            {
                if (_logger == null)
                    _logger = LogManager.GetLogger(typeof(Relations));
                return _logger;
            }
        }

        /// <summary>
        /// Reads the "Relacje" field value of every document as a List&lt;RelationEdgeVO&gt; and
        /// returns true at the first edge whose edge prototype ID matches. A null value is skipped,
        /// and any other non-list value makes the cast throw. The work grows with documents times
        /// edges.
        /// </summary>
        private static bool IsInUse(RelationEdgePrototypeEntity relationEdgePrototype)
        {
            ICollection<MetaDocumentVO> docs = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(new FilterCarrierVO());
            foreach (MetaDocumentVO doc in docs)
            {
                List<RelationEdgeVO> relations = (List<RelationEdgeVO>)(doc.DocumentFieldValue("Relacje"));
                if (relations != null)
                {
                    foreach (RelationEdgeVO relation in relations)
                    {
                        if (relation.RelationEdgePrototype.ID == relationEdgePrototype.Id)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Counts an edge as use when the relation prototype of its edge prototype matches, so use
        /// of any edge prototype of the relation blocks removal. Documents come from the
        /// parameterless GetMetaDocuments overload.
        /// </summary>
        private static bool IsInUse(RelationPrototypeEntity relationPrototype)
        {
            ICollection<MetaDocumentVO> docs = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments();
            foreach (MetaDocumentVO doc in docs)
            {
                List<RelationEdgeVO> relations = (List<RelationEdgeVO>)(doc.DocumentFieldValue("Relacje"));
                if (relations != null)
                {
                    foreach (RelationEdgeVO relation in relations)
                    {
                        if (relation.RelationEdgePrototype.RelationPrototype.ID == relationPrototype.Id)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Saves the flag as 1 or 0 and then reloads by the generated Id, so the VO returned
        /// reflects the stored row. Names are not checked for uniqueness, so
        /// GetRelationPrototype(string, bool) may see several matches.
        /// </summary>
        public static RelationPrototypeVO AddRelationPrototype(string activeName, string passiveName, bool isSystemRelation)
        {
            RelationPrototypeEntity newRelationProtoEntity = new RelationPrototypeEntity();

            newRelationProtoEntity.ActiveName = activeName;
            newRelationProtoEntity.PassiveName = passiveName;
            newRelationProtoEntity.IsSystemRelation = isSystemRelation ? 1 : 0;
            newRelationProtoEntity.Save();

            return Relations.GetRelationPrototype(newRelationProtoEntity.Id);


        }

        /// <summary>
        /// Building the entity with a key fetches the row, and IsNew stays true when no row
        /// matched; that case becomes ITEM_NOT_FOUND. Any stored IsSystemRelation above zero reads
        /// as true.
        /// </summary>
        public static RelationPrototypeVO GetRelationPrototype(Guid guid)
        {
            RelationPrototypeEntity relPrototypeE = new RelationPrototypeEntity(guid);

            if (relPrototypeE.IsNew)
            {
                throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);
            }

            return new RelationPrototypeVO
                       {
                           ActiveName = relPrototypeE.ActiveName, 
                           PassiveName = relPrototypeE.PassiveName,
                           IsSystemRelation = relPrototypeE.IsSystemRelation > 0,
                           ID = relPrototypeE.Id
                       };
        }

        /// <summary>
        /// A stored system prototype is refused. A non-system one takes both names and the flag
        /// from the VO, so setting IsSystemRelation here locks it against later edits and removal
        /// through this class.
        /// </summary>
        public static void EditRelationPrototype(RelationPrototypeVO relationPrototype)
        {
            RelationPrototypeEntity relPrototypeE = new RelationPrototypeEntity(relationPrototype.ID);
            if (relPrototypeE.IsNew)
            {
                throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);
            }
            if (relPrototypeE.IsSystemRelation > 0)
            {
                throw new SollalorUserException(ErrorMessage.ITEM_IS_SYSTEM);
            }
            relPrototypeE.ActiveName = relationPrototype.ActiveName;
            relPrototypeE.PassiveName = relationPrototype.PassiveName;
            relPrototypeE.IsSystemRelation = relationPrototype.IsSystemRelation ? 1 : 0;
            relPrototypeE.Save();
        }

        /// <summary>
        /// Checks run in this order: existence, system flag, use in documents, then the system
        /// flags of the edge prototypes. Nothing is deleted until every check passes.
        /// </summary>
        public static void RemoveRelationPrototype(Guid relationPrototypeGuid)
        {
            RelationPrototypeEntity relPrototypeE = new RelationPrototypeEntity(relationPrototypeGuid);
            if (relPrototypeE.IsNew)
            {
                throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);
            }
            if (relPrototypeE.IsSystemRelation > 0)
            {
                throw new SollalorUserException(ErrorMessage.ITEM_IS_SYSTEM);
            }
            if (IsInUse(relPrototypeE))
            {
                throw new SollalorUserException(ErrorMessage.ITEM_IN_USE);
            }
            // A system edge prototype refuses the whole removal before anything is deleted. Edge
            // prototypes in use are refused by the check above, which covers every edge of the
            // relation. Each edge prototype then goes through the public remove path.
            if (relPrototypeE.RelationEdgePrototype.Any(e => e.IsSystemEdge > 0))
            {
                throw new SollalorUserException(ErrorMessage.ITEM_IS_SYSTEM);
            }
            // Each edge prototype is reloaded as a VO with a non-empty ID, so the VO overload goes
            // straight to the Guid overload. That overload repeats its own checks and deletes the
            // edges first.
            foreach (RelationEdgePrototypeEntity relationEdgePrototypeEntity in relPrototypeE.RelationEdgePrototype)
            {
                RemoveRelationEdgePrototype(GetRelationEdgePrototype(relationEdgePrototypeEntity.Id));
            }

            // The relation prototype row is deleted only after the loop has removed every edge
            // prototype that referred to it.
            relPrototypeE.Delete();
        }

        public static RelationEdgePrototypeVO AddRelationEdgePrototype(MetaDocumentType activeType, MetaDocumentType passiveType, bool dateField, RelationPrototypeVO relationPrototype, bool isSystemEdge)
        {
            // Duplicate check: the same relation prototype may not be bound twice to the same
            // active/passive document-type pair. Passing MetaDocumentType.Unspecified would widen the
            // query but still match only exact type pairs below.
            ICollection<RelationEdgePrototypeVO> edgeProtos = GetRelationEdgePrototypes(activeType, passiveType).ToList();
            // Example: if relation R already has an edge prototype for types (A, B), then adding
            // (A, B, R) throws, while (B, A, R) or (A, B, R2) passes.
            foreach (RelationEdgePrototypeVO edgeProto in edgeProtos)
            {
                // colelction z elementami gdzie jest guid relationu taki jakiego szukamy
                if (edgeProto.RelationPrototype.ID == relationPrototype.ID)
                {
                    if (edgeProto.ActiveType == activeType && edgeProto.PassiveType == passiveType)
                    {
                        throw new SollalorUserException(ErrorMessage.ITEM_ALREADY_EXISTS);
                    }
                }
           }

            // Assigning the fetched relation prototype entity as the related entity sets the
            // foreign key of the new edge prototype.
            RelationPrototypeEntity relationProtoEntity = new RelationPrototypeEntity(relationPrototype.ID);
            RelationEdgePrototypeEntity relationEdgeProtoEntity = new RelationEdgePrototypeEntity();
            relationEdgeProtoEntity.ActiveType = (int)activeType;
            relationEdgeProtoEntity.PassiveType = (int)passiveType;
            relationEdgeProtoEntity.DateField = dateField ? 1 : 0;
            relationEdgeProtoEntity.RelationPrototype = relationProtoEntity;
            relationEdgeProtoEntity.IsSystemEdge = isSystemEdge ? 1 : 0;
            relationEdgeProtoEntity.Save();

            // Reloading fills in the nested RelationPrototype VO as well, through
            // GetRelationEdgePrototype.
            return Relations.GetRelationEdgePrototype(relationEdgeProtoEntity.Id);
        }

        /// <summary>
        /// Gets a relationEdgePrototype with the specified Guid.
        /// </summary>
        /// <param name="guid">Guid of the relationEdgePrototype</param>
        /// <returns>Returns a relationEdgePrototype as a VO</returns>
        public static RelationEdgePrototypeVO GetRelationEdgePrototype(Guid guid)
        {
            // The nested relation prototype is loaded with GetRelationPrototype, so a missing
            // relation prototype row also ends in ITEM_NOT_FOUND. Stored integers are cast back to
            // MetaDocumentType, and an unknown number becomes an undefined enum value without an
            // error.
            RelationEdgePrototypeEntity relationEdgePrototypeE = new RelationEdgePrototypeEntity(guid);

            if (relationEdgePrototypeE.IsNew)
            {
                throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);
            }

            return new RelationEdgePrototypeVO
            {
                ActiveType = (MetaDocumentType)relationEdgePrototypeE.ActiveType,
                PassiveType = (MetaDocumentType)relationEdgePrototypeE.PassiveType,
                DateField = relationEdgePrototypeE.DateField > 0,
                RelationPrototype = GetRelationPrototype(relationEdgePrototypeE.RelationPrototypeId),
                ID = relationEdgePrototypeE.Id,
                IsSystemEdge = relationEdgePrototypeE.IsSystemEdge > 0
            };
        }

        /// <summary>
        /// Only the two types and the date flag are copied from the VO. Its RelationPrototype and
        /// IsSystemEdge are not written, so neither the link nor the system flag can change through
        /// this method.
        /// </summary>
        public static void EditRelationEdgePrototype(RelationEdgePrototypeVO edgePrototype)
        {
            RelationEdgePrototypeEntity relationEdgePrototypeE = new RelationEdgePrototypeEntity(edgePrototype.ID);

            // The system flag of the loaded entity is tested before the existence check.
            if (relationEdgePrototypeE.IsSystemEdge > 0)
            {
                throw new SollalorUserException(ErrorMessage.ITEM_IS_SYSTEM);
            }

            if (relationEdgePrototypeE.IsNew)
            {
                throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);
            }

            //dokladne okreslonych cech obiektu wg. edytowanego VO
            relationEdgePrototypeE.ActiveType = (int)edgePrototype.ActiveType;
            relationEdgePrototypeE.PassiveType = (int)edgePrototype.PassiveType;
            relationEdgePrototypeE.DateField = edgePrototype.DateField ? 1 : 0;

            //zapisanie zmian w bazie

            relationEdgePrototypeE.Save();
        }

        /// <summary>
        /// Checks run in this order: existence, system flag, use in documents. Edges that exist in
        /// the table but are absent from every document's field do not block removal and are
        /// deleted below.
        /// </summary>
        public static void RemoveRelationEdgePrototype(Guid edgePrototypeGuid)
        {
            RelationEdgePrototypeEntity relationEdgePrototypeE = new RelationEdgePrototypeEntity(edgePrototypeGuid);
            //sciagniecie z bazy lub zainicjowanie jako IsNew

            if (relationEdgePrototypeE.IsNew)
            {
                throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);
            }
            if (relationEdgePrototypeE.IsSystemEdge > 0)
            {
                throw new SollalorUserException(ErrorMessage.ITEM_IS_SYSTEM);
            }

            if (IsInUse(relationEdgePrototypeE)) 
            {
                throw new SollalorUserException(ErrorMessage.ITEM_IN_USE);
            }

            // wyszukiwanie wszystkich elmentow kolekcji RelationEdge 
            // ktore maja ustawiony wskaznik jak 
            // na relationEdgePrototype ktory chcemy usunac
            foreach (RelationEdgeEntity relationEdgeEntity in relationEdgePrototypeE.RelationEdge)
            {
                // Each edge is reloaded as a VO and deleted through the Guid path. All edges are
                // deleted before the edge prototype row, so none is left pointing at a deleted
                // prototype.
                RemoveRelationEdge(GetRelationEdge(relationEdgeEntity.Id));
            }

            //usuniecie z bazy
            relationEdgePrototypeE.Delete();
        }
        
        /// <summary>
        /// Both sides are stored as ToString() text, so a long document id 42 is saved as "42".
        /// CleanUp parses this text back with long.Parse, and GetRelationEdgesForDocument compares
        /// against it. A null active or passive throws, and nothing here refuses a second edge
        /// between the same pair.
        /// </summary>
        public static RelationEdgeVO AddRelationEdge(object active, object passive, DateTime? date, RelationEdgePrototypeVO edgePrototype)
        {
            RelationEdgeEntity relationEdge = new RelationEdgeEntity ();
            relationEdge.Active = active.ToString(); 
            relationEdge.Passive = passive.ToString();
            relationEdge.Date = date;
            relationEdge.RelationEdgePrototypeId = edgePrototype.ID;
            relationEdge.Save();
            return GetRelationEdge(relationEdge.Id);
        }


        /// <summary>
        /// Gets a relation from the database.
        /// </summary>
        /// <param name="guid">The Guid of the relation to get</param>
        /// <returns>The relation as a VO</returns>
        public static RelationEdgeVO GetRelationEdge(Guid guid)
        {
            // EffectDate is always set to a new DateVO that wraps the nullable date, so a VO read
            // here never has a null EffectDate, even for an edge saved without a date.
            RelationEdgeEntity relationE = new RelationEdgeEntity(guid);

            if (relationE.IsNew)
            {
                throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);
            }

            return new RelationEdgeVO()
                       {
                           Active = relationE.Active,
                           Passive = relationE.Passive,
                           ID = relationE.Id,
                           EffectDate = new DateVO(relationE.Date),
                           RelationEdgePrototype = GetRelationEdgePrototype(relationE.RelationEdgePrototypeId)
                       };
        }
        /// <summary>
        /// Only the date is written. Active, Passive and the edge prototype on the VO are not used,
        /// and the VO returned is reloaded from the database.
        /// </summary>
        public static RelationEdgeVO EditRelationEdge(RelationEdgeVO oldRelation)
        {
            RelationEdgeEntity relationEdge =
                new RelationEdgeEntity(oldRelation.ID);

            if (relationEdge.IsNew)
            {
                throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);
            }
            relationEdge.Date = oldRelation.EffectDate.ToDateTime();
            relationEdge.Save();
            return Relations.GetRelationEdge(oldRelation.ID);
        }
        /// <summary>
        /// A plain delete, with no system-flag or use checks, unlike the prototype removals.
        /// </summary>
        public static void RemoveRelationEdge(Guid relationEdgeGuid)
        {
            RelationEdgeEntity relationE = new RelationEdgeEntity(relationEdgeGuid);

            if (relationE.IsNew)
            {
                throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);
            }
            relationE.Delete();
        }


        public static List<RelationEdgePrototypeVO> GetRelationEdgePrototypes(MetaDocumentType activeType, MetaDocumentType passiveType)
        {
            IPredicateExpression filter = new PredicateExpression();
            // MetaDocumentType.Unspecified acts as a wildcard: that side is left unfiltered. With both
            // sides set to all, every edge prototype is returned.
            if (activeType != MetaDocumentType.Unspecified)
            {
                filter.AddWithAnd(RelationEdgePrototypeFields.ActiveType == (int)activeType);
            }
            if (passiveType !=  MetaDocumentType.Unspecified)
            {
                filter.AddWithAnd(RelationEdgePrototypeFields.PassiveType == (int)passiveType);
            }

            RelationEdgePrototypeCollection relationEdgePrototypes =
                new RelationEdgePrototypeCollection();
            relationEdgePrototypes.GetMulti(filter);

            List<RelationEdgePrototypeVO> relationPrototypeVOs = new List<RelationEdgePrototypeVO>();
            // Each row is rebuilt by ID through GetRelationEdgePrototype, which costs a fetch for
            // the row and one for its relation prototype. Example: (Unspecified, X) returns every
            // edge prototype whose passive type is X.
            foreach (RelationEdgePrototypeEntity entity in relationEdgePrototypes)
            {
                relationPrototypeVOs.Add(Relations.GetRelationEdgePrototype(entity.Id));
            }
            return relationPrototypeVOs;
        }

        /// <summary>
        /// Loads the edge prototypes of the given relation prototype.
        /// </summary>
        public static List<RelationEdgePrototypeVO> GetRelationEdgePrototypes(RelationPrototypeVO relationPrototype)
        {
            RelationEdgePrototypeCollection relationEdgePrototypes = 
                new RelationEdgePrototypeCollection();
            // Filters on the foreign key. A relation prototype with no edge prototypes yields an
            // empty list rather than an error.
            relationEdgePrototypes.GetMulti(RelationEdgePrototypeFields.RelationPrototypeId == relationPrototype.ID);

            List<RelationEdgePrototypeVO> relationPrototypeVOs = new List<RelationEdgePrototypeVO>();
            foreach (RelationEdgePrototypeEntity entity in relationEdgePrototypes)
            {
                relationPrototypeVOs.Add(Relations.GetRelationEdgePrototype(entity.Id));
            }
            return relationPrototypeVOs;
        }

        /// <summary>
        /// Finds a relation prototype by its passive name (byPassiveName) or by its active name.
        /// </summary>
        public static RelationPrototypeVO GetRelationPrototype(string name, bool byPassiveName)
        {
            RelationPrototypeCollection relationPrototypes = new RelationPrototypeCollection();
            // Exact match on one name column. With several matches, First takes whichever row the
            // unordered query returned first.
            relationPrototypes.GetMulti(byPassiveName ? RelationPrototypeFields.PassiveName == name : RelationPrototypeFields.ActiveName == name);
            if (relationPrototypes.Count == 0)
            {
                throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);
            }
            return Relations.GetRelationPrototype(relationPrototypes.First().Id);
        }

        /// <summary>
        /// The edge prototype of the relation prototype between the two types, or null.
        /// </summary>
        public static RelationEdgePrototypeVO GetRelationEdgePrototype(Guid relationPrototypeGuid, MetaDocumentType activeType, MetaDocumentType passiveType)
        {
            // Returns null when the relation prototype has no edge prototype for the types. Exact
            // duplicates are refused on add, so at most one row normally matches; Unspecified
            // widens the list as in GetRelationEdgePrototypes.
            return GetRelationEdgePrototypes(activeType, passiveType).FirstOrDefault(p => p.RelationPrototype.ID == relationPrototypeGuid);
        }

        /// <summary>
        /// Edges of the relation prototype between documents of the two types.
        /// </summary>
        public static List<RelationEdgeVO> GetRelationEdges(RelationPrototypeVO relationPrototype, MetaDocumentType activeType, MetaDocumentType passiveType)
        {
            // The list stays empty when no edge prototype matches, rather than throwing.
            List<RelationEdgeVO> edges = new List<RelationEdgeVO>();
            RelationEdgePrototypeVO edgePrototype = GetRelationEdgePrototype(relationPrototype.ID, activeType, passiveType);
            if (edgePrototype != null)
            {
                // The fresh entity fetches the edge prototype by ID, and RelationEdge yields the
                // edges that reference it.
                foreach (RelationEdgeEntity relationEdgeEntity in new RelationEdgePrototypeEntity(edgePrototype.ID).RelationEdge)
                {
                    edges.Add(GetRelationEdge(relationEdgeEntity.Id));
                }
            }
            return edges;
        }

        /// <summary>
        /// Edges with the document on their passive side whose relation has that passive name
        /// (passive), or on their active side with that active name.
        /// </summary>
        public static List<RelationEdgeVO> GetRelationEdgesForDocument(long documentId, string relationName, bool passive)
        {
            RelationEdgeCollection relationEdges = new RelationEdgeCollection();
            // The document id is compared as its decimal text, the same form AddRelationEdge
            // stores.
            relationEdges.GetMulti(passive ? RelationEdgeFields.Passive == documentId.ToString() : RelationEdgeFields.Active == documentId.ToString());

            List<RelationEdgeVO> edges = new List<RelationEdgeVO>();
            foreach (RelationEdgeEntity relationEdgeEntity in relationEdges)
            {
                RelationEdgeVO edge = GetRelationEdge(relationEdgeEntity.Id);
                RelationPrototypeVO relation = edge.RelationEdgePrototype.RelationPrototype;
                // Each edge is fully reloaded before its relation name is compared with exact,
                // case-sensitive string equality. Example: passive true with the name "X" keeps
                // only edges whose relation's PassiveName is "X".
                if ((passive ? relation.PassiveName : relation.ActiveName) == relationName)
                {
                    edges.Add(edge);
                }
            }
            return edges;
        }

        /// <summary>
        /// Removes an edge prototype and its edges, system or not.
        /// </summary>
        public static void RemoveSystemRelationEdgePrototype(Guid edgePrototypeGuid)
        {
            // Differs from RemoveRelationEdgePrototype only by skipping the IsSystemEdge check.
            // Use in documents still refuses the removal, and the edges are deleted before the
            // prototype.
            RelationEdgePrototypeEntity relationEdgePrototypeE = new RelationEdgePrototypeEntity(edgePrototypeGuid);
            if (relationEdgePrototypeE.IsNew)
            {
                throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);
            }
            if (IsInUse(relationEdgePrototypeE))
            {
                throw new SollalorUserException(ErrorMessage.ITEM_IN_USE);
            }
            foreach (RelationEdgeEntity relationEdgeEntity in relationEdgePrototypeE.RelationEdge)
            {
                RemoveRelationEdge(GetRelationEdge(relationEdgeEntity.Id));
            }
            relationEdgePrototypeE.Delete();
        }

        public static List<RelationPrototypeVO> GetRelationPrototypes()
        {
            RelationPrototypeCollection relationPrototypes =
                new RelationPrototypeCollection();
            // A null filter fetches every row, which are then rebuilt one by one through
            // GetRelationPrototype.
            relationPrototypes.GetMulti(null);

            List<RelationPrototypeVO> relationPrototypeVOs = new List<RelationPrototypeVO>();
            foreach (RelationPrototypeEntity entity in relationPrototypes)
            {
                relationPrototypeVOs.Add(Relations.GetRelationPrototype(entity.Id));
            }
            return relationPrototypeVOs;
        }

        /// <summary>
        /// Deletes every edge, then every edge prototype, then every relation prototype. Children
        /// go before their parents, so no remaining row references a deleted one. System items are
        /// included, and no use check is made.
        /// </summary>
        public static void Clean()
        {
            Logger.Debug("START > Relations.Clean()");
            RelationEdgeCollection relationEdges = new RelationEdgeCollection();
            relationEdges.GetMulti(null);
            relationEdges.DeleteMulti();

            RelationEdgePrototypeCollection relationEdgesPrototypes = new RelationEdgePrototypeCollection();
            relationEdgesPrototypes.GetMulti(null);
            relationEdgesPrototypes.DeleteMulti();

            RelationPrototypeCollection relationPrototypes = new RelationPrototypeCollection();
            relationPrototypes.GetMulti(null);
            relationPrototypes.DeleteMulti();
        }

        /// <summary>
        /// For each edge, the proxy is asked for the active document by identifier and, only if
        /// that one is found, for the passive one. Example: for an edge with Active "42" and
        /// Passive "7", when document 7 is absent, the edge is marked. Text that is not a number
        /// makes long.Parse throw during the scan.
        /// </summary>
        public static void CleanUp()
        {
            // aktywna lub pasywna strona zaleznosci nie istnieje
            RelationEdgeCollection relationEdges = new RelationEdgeCollection();
            relationEdges.GetMulti(null);

            ICollection<MetaDocumentVO> activeDocuments = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments();
            List<RelationEdgeEntity> entitiesToDelete = new List<RelationEdgeEntity>();
            foreach (RelationEdgeEntity relationEdge in relationEdges)
            {
                if (ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(new FilterCarrierVO() 
                { Identifiers = new List<long>(){ long.Parse(relationEdge.Active)} }).Count == 0 ||
                    ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(new FilterCarrierVO()
                    { Identifiers = new List<long>() { long.Parse(relationEdge.Passive)} }).Count == 0)
                {
                    entitiesToDelete.Add(relationEdge);
                }
            }
            // Deletions run only after the scan ends, so an exception thrown during the scan
            // leaves every edge in place.
            for (int i = 0; i < entitiesToDelete.Count; i++)
            {
                entitiesToDelete[i].Delete();
            }
        }
    }
}
