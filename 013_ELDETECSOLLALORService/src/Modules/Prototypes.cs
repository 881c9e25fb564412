/*
 * Manages document kinds and the field definitions attached to them, on top of a meta-document
 * table that holds prototype rows and document rows. Each kind is a pair of prototype rows, a
 * document prototype and a project prototype, that share one secondary type name and one priority.
 * Each prototype row owns a metadata container whose items hold the ids of field assignments;
 * those assignments point to field definitions and carry an index, an obligation state and a
 * default value. Kind order is a priority number that is shifted across prototype rows and copied
 * onto every document of the same name through the document proxy. Field names must stay free of
 * '_' because per-document metadata names are split on '_' and the first segment is taken as the
 * field name.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using log4net;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.SOLLALOR.Service.Initialization;
using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.Savant.Collections.Dictionaries;
using ELDETEC.Savant.Security.Management;
using ELDETEC.Savant.Service.VO;


#endregion

namespace ELDETEC.SOLLALOR.Service.Modules
{
    public static class Prototypes
    {
        #region Logger

        /// <summary>
        /// Created on first use by the Logger property, then reused for every later log call.
        /// </summary>
        private static ILog _logger;

        private static ILog Logger
        {
            // The ?? assignment creates the logger only on the first read.
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof (Prototypes))); }
        }

        #endregion

        #region Utilities
            
        /// <summary>
        /// Maps either member of a document/prototype pair to its prototype member, so callers may
        /// pass either form. Any other value, such as Unspecified, throws a system exception.
        /// Prototype rows are always looked up and stored under the value this returns.
        /// </summary>
        private static MetaDocumentType GetPrototypeType(MetaDocumentType metaDocumentType)
        {
            switch (metaDocumentType)
            {
                case MetaDocumentType.LexDocumentPrototype:
                case MetaDocumentType.LexDocument:
                    return MetaDocumentType.LexDocumentPrototype;
                case MetaDocumentType.SollalorDocumentPrototype:
                case MetaDocumentType.SollalorDocument:
                    return MetaDocumentType.SollalorDocumentPrototype;
                case MetaDocumentType.SollalorProjectPrototype:
                case MetaDocumentType.SollalorProject:
                    return MetaDocumentType.SollalorProjectPrototype;
            }
            throw new SollalorSystemExcpetion(ErrorMessage.WRONG_DOCUMENT_TYPE);
        }

        /// <summary>
        /// Mirror of GetPrototypeType: maps either member of a pair to the document member and
        /// throws for any other value.
        /// </summary>
        private static MetaDocumentType GetDocumentType(MetaDocumentType metaDocumentType)
        {
            switch (metaDocumentType)
            {
                case MetaDocumentType.LexDocumentPrototype:
                case MetaDocumentType.LexDocument:
                    return MetaDocumentType.LexDocument;
                case MetaDocumentType.SollalorDocumentPrototype:
                case MetaDocumentType.SollalorDocument:
                    return MetaDocumentType.SollalorDocument;
                case MetaDocumentType.SollalorProjectPrototype:
                case MetaDocumentType.SollalorProject:
                    return MetaDocumentType.SollalorProject;
            }
            throw new SollalorSystemExcpetion(ErrorMessage.WRONG_DOCUMENT_TYPE);
        }

        /// <summary>
        /// Looks up the one prototype row for a kind by mapped primary type plus secondary type.
        /// Passing SollalorDocument or SollalorDocumentPrototype finds the same row. Zero matches
        /// give null; two or more throw, which keeps the rule that a name exists once per prototype
        /// type.
        /// </summary>
        private static MetaDocumentEntity GetMetaPrototypeEntity(MetaDocumentTypeVO type)
        {
            var docType = GetPrototypeType(type.PrimaryType);
            var filter = new PredicateExpression(MetaDocumentFields.PrimaryType == docType);
            filter.AddWithAnd(MetaDocumentFields.SecondaryType == type.SecondaryType);

            var proto = new MetaDocumentCollection();
            proto.GetMulti(filter);
            if (proto.Count == 0) return null;
            if (proto.Count == 1) return proto.First();
            throw new SollalorSystemExcpetion(ErrorMessage.THERE_IS_ALREADY_A_PROTOTYPE_OF_THIS_DOCUMENT_TYPE);        
        }

        /// <summary>
        /// Loads the assignment entities linked from the prototype's field container, one OR clause
        /// per item id. The prototype must exist, since its indexer is read directly.
        /// </summary>
        private static AssignedDefinedFieldPrototypeCollection GetAssignedDefinedFieldsCollection(MetaDocumentTypeVO type)
        {
            var proto = GetMetaPrototypeEntity(type);
            var meta = proto[PrototypeMetadata.PrototypeDefinedFields.ToString()];

            var assignedFields = new AssignedDefinedFieldPrototypeCollection();
            var filter = new PredicateExpression();
          
            // An empty predicate would place no restriction on GetMulti, so the empty case returns
            // before querying.
            if (meta.MetaDataItems.Count == 0)
		        return assignedFields;

            foreach (var item in meta.MetaDataItems)
                filter.AddWithOr(AssignedDefinedFieldPrototypeFields.Id == item.Guid);

            assignedFields.GetMulti(filter);
            return assignedFields;
        }

        /// <summary>
        /// Reads one entry from the settings dictionary stored in the database. An empty name or a
        /// missing key returns null, which never equals a field name in the DefaultSort comparisons
        /// below.
        /// </summary>
        private static string GetSettingValue(string settingName)
        {
            if (!string.IsNullOrEmpty(settingName))
            {
                var s = new SimpleDictionary<string, string>(Initializer.ConnectionString, "ELDETEC.SOLLALOR.Settings");
                if (s != null && s.ContainsKey(settingName))
                {
                    return s[settingName];
                }
            }
            return null;
        }

        #endregion

        #region Field methods

        /// <summary>
        /// Fetches a field definition by exact name. Zero rows give null and two or more throw. The
        /// add and edit methods use the null result as their name-uniqueness check.
        /// </summary>
        public static DefinedFieldPrototypeEntity GetDefinedFieldPrototype(string name)
        {
            var fields = new DefinedFieldPrototypeCollection();
            var filter = new PredicateExpression();
            filter.AddWithAnd(DefinedFieldPrototypeFields.Name == name);
            fields.GetMulti(filter);
            if (fields.Count > 1) throw new SollalorSystemExcpetion(ErrorMessage.THERE_IS_ALREADY_A_PROTOTYPE_OF_THIS_DOCUMENT_TYPE);
            if (fields.Count == 1) return fields.First();
            return null;
        }
        /// <summary>
        /// Same lookup as GetDefinedFieldPrototype, but converted to a view object.
        /// </summary>
        public static DefinedFieldPrototypeVO GetDefinedFieldPrototypeVO(string name)
        {
            var prototypes = new DefinedFieldPrototypeCollection();

            var filter = new PredicateExpression();
            filter.AddWithAnd(DefinedFieldPrototypeFields.Name == name);

            prototypes.GetMulti(filter);

            if (prototypes.Count > 1)
                throw new SollalorSystemExcpetion(ErrorMessage.THERE_IS_ALREADY_A_PROTOTYPE_OF_THIS_DOCUMENT_TYPE);

            if (prototypes.Count == 1)
            {
                var proto = prototypes.First();
                // Sortable is read from the DefaultValue column, which AddDefinedFieldPrototype
                // and EditDefinedFieldPrototype fill with Sortable.ToString(). bool.Parse accepts
                // "True" or "False"; any other non-empty text throws. Type is parsed back from the
                // stored enum name.
                var field = new DefinedFieldPrototypeVO
                                {
                                    ID = proto.Id,
                                    Sortable =
                                        !string.IsNullOrEmpty(proto.DefaultValue) && bool.Parse(proto.DefaultValue),
                                    Name = proto.Name,
                                    IsSystemField = proto.IsSystemField == 1,
                                    Type = (DefinedFieldType) Enum.Parse(typeof (DefinedFieldType), proto.Type)
                                };
                // The single default-sort field is kept as a name in the settings store, not on
                // the row, so it is compared here by name.
                var defaultSortName = GetSettingValue("DefaultSort");
                if (defaultSortName == proto.Name)
                {
                    field.DefaultSort = true;
                }
                return field;
            }
            return null;
        }

        #endregion

        #region Document

        /// <summary>
        /// Matches the exact primary type given, with no mapping to the prototype form, and returns
        /// the priority of the first matching row. The ArgumentNullException at the end is reached
        /// when the argument is null and also when no row matches.
        /// </summary>
        public static int GetDocumentTypePriority(MetaDocumentTypeVO documnetType)
        {
            if (documnetType != null)
            {
                var filter = new PredicateExpression();
                filter.AddWithAnd(MetaDocumentFields.PrimaryType == documnetType.PrimaryType);
                filter.AddWithAnd(MetaDocumentFields.SecondaryType == documnetType.SecondaryType);

                var collection = new MetaDocumentCollection();
                collection.GetMulti(filter);
                if (collection != null && collection.Count > 0)
                {
                    var entity = collection.First();
                    return entity.Priority;
                }
            }
            throw new ArgumentNullException("documnetType", "Parameter can not be NULL");
        }

        /// <summary>
        /// Only document-prototype rows are scanned; project prototypes share the same priorities
        /// through AddKind. Example: priorities 0, 2 and 5 give 6; one row at 0 gives 1; no rows
        /// give 0.
        /// </summary>
        public static int GetLastDocumentPrototypePriority()
        {
            var filter = new PredicateExpression();
            filter.AddWithAnd(MetaDocumentFields.PrimaryType == MetaDocumentType.SollalorDocumentPrototype);

            var collection = new MetaDocumentCollection();
            collection.GetMulti(filter);
            if (collection != null && collection.Count > 0)
            {
                int priority = 0;
                foreach (var entity in collection)
                {
                    if (entity.Priority > priority)
                        priority = entity.Priority;
                }
                // Pre-increment, so the result is one past the highest priority found.
                return ++priority;
            }
            return 0;
        }

        /// <summary>
        /// Returns both prototype rows of a kind only when exactly two match, the document and
        /// project prototype; any other count returns null.
        /// </summary>
        public static List<MetaDocumentEntity> GetPrototypeByName(string name)
        {
            var filter = new PredicateExpression();
            filter.AddWithAnd(MetaDocumentFields.SecondaryType == name);

            var filterType = new PredicateExpression();
            filterType.AddWithOr(MetaDocumentFields.PrimaryType == GARRIZA.VO.Enums.MetaDocumentType.SollalorDocumentPrototype);
            filterType.AddWithOr(MetaDocumentFields.PrimaryType == GARRIZA.VO.Enums.MetaDocumentType.SollalorProjectPrototype);

            filter.AddWithAnd(filterType);

            var collection = new MetaDocumentCollection();
            collection.GetMulti(filter);
            // A kind with only one of its two prototype rows present is treated as not found here.
            if (collection != null && collection.Count == 2)
            {
                return collection.ToList();
            }
            return null;
        }

        /// <summary>
        /// Upper bound is one past the current maximum, so every prototype at or after the given
        /// priority is included.
        /// </summary>
        public static List<MetaDocumentEntity> GetPrototypesWithPriorityGraterOrEquql(int priority)
        {
            return GetPrototypesWithPriorityBetween(priority, GetLastDocumentPrototypePriority());
        }

        /// <summary>
        /// Both bounds are inclusive. The rows are filtered in memory after loading every document
        /// and project prototype. Returns null when startPriority &gt; endPriority or when no
        /// prototype rows exist, and an empty list when rows exist but none fall in the range.
        /// </summary>
        public static List<MetaDocumentEntity> GetPrototypesWithPriorityBetween(int startPriority, int endPriority)
        {
            if (startPriority <= endPriority)
            {
                var filter = new PredicateExpression();
                filter.AddWithOr(MetaDocumentFields.PrimaryType == GARRIZA.VO.Enums.MetaDocumentType.SollalorDocumentPrototype);
                filter.AddWithOr(MetaDocumentFields.PrimaryType == GARRIZA.VO.Enums.MetaDocumentType.SollalorProjectPrototype);

                var collection = new MetaDocumentCollection();
                collection.GetMulti(filter);
                if (collection != null && collection.Count > 0)
                {
                    var result = new List<MetaDocumentEntity>();

                    foreach (var entity in collection)
                    {
                        // Example: bounds 2 and 4 keep priorities 2, 3 and 4, from both prototype
                        // types.
                        if (entity.Priority >= startPriority && entity.Priority <= endPriority)
                        {
                            result.Add(entity);
                        }
                    }
                    return result;
                }
            }
            return null;
        }

        #endregion

        #region Kinds

        /// <summary>
        /// Creates a kind as a pair of prototype rows at the requested priority, moving later kinds
        /// up first, then copies template fields and normalises field indexes. A priority at or
        /// above the next free value is used unchanged.
        /// </summary>
        public static void AddKind(KindVO kind)
        {
            // The priority is one above the current highest SollalorDocumentPrototype priority, or 0 if
            // none exist. int.MinValue means "append at the end".
            var lastPriority = GetLastDocumentPrototypePriority();
            // Sentinel for appending: the kind takes the next free priority.
            if (kind.Priority == int.MinValue)
            {
                kind.Priority = lastPriority;
            }
            else if (kind.Priority < lastPriority)
            {
                // Opens a slot by raising every prototype at or after the requested priority by
                // one, then copies each new value onto documents of that name. Example: kinds at
                // 0..3 and a new kind at 2 move the rows at 2 and 3 to 3 and 4.
                var collection = GetPrototypesWithPriorityGraterOrEquql(kind.Priority);
                if (collection != null && collection.Count > 0)
                {
                    foreach (var entity in collection)
                    {
                        entity.Priority += 1;
                        entity.Save();

                        EditDocumentsTypesOrder(entity.SecondaryType, entity.Priority);
                    }
                }
                else
                {
                    Logger.Error("AddKind(KindVO kind) : Nie znaleziono żadnych typów dokumnetów, które mają kolejność późniejszą niż dodawany rodzaj dokumentu, a z kolejności nowego typu dokumnetu wynikałoby, że powinny być póxniejsze typy.");
                    return;
                }
            }

            // AddMetaDocumentType stores both rows under their prototype types, so these create
            // the document prototype and the project prototype for the same name.
            AddMetaDocumentType(new MetaDocumentTypeVO
                                    {
                                        PrimaryType = MetaDocumentType.SollalorDocument,
                                        SecondaryType = kind.Name,
                                        Priority = kind.Priority
                                    });

            AddMetaDocumentType(new MetaDocumentTypeVO
                                    {
                                        PrimaryType = MetaDocumentType.SollalorProject,
                                        SecondaryType = kind.Name,
                                        Priority = kind.Priority
                                    });

            // Reloads the kind so its field lists hold what AddMetaDocumentType copied. The lists
            // are then reindexed with visible fields first and written back.
            var added = GetKind(kind.Name);
            added.DocumentFields = SortAssignedDefinedFields(added.DocumentFields);
            added.PrototypeFields = SortAssignedDefinedFields(added.PrototypeFields);
            
            // The two lookups return the document-type and project-type forms of the kind.
            // SaveAssignedDefinedFieldPrototype maps them back to the prototype rows through
            // GetMetaPrototypeEntity.
            SaveAssignedDefinedFields(added.DocumentFields, GetSollalorDocumentType(added.Name));
            SaveAssignedDefinedFields(added.PrototypeFields, GetSollalorProjectType(added.Name));
        }

        /// <summary>
        /// Removes both prototype rows of a kind. Both emptiness checks run before either delete,
        /// so either both rows go or neither does.
        /// </summary>
        public static void DeleteKind(string name)
        {
            var documentType = new MetaDocumentTypeVO
            {
                PrimaryType = MetaDocumentType.SollalorDocument,
                SecondaryType = name
            };

            var prototypeType = new MetaDocumentTypeVO
            {
                PrimaryType = MetaDocumentType.SollalorProject,
                SecondaryType = name
            };

            // Each check asks the document proxy whether any document of that variant exists; one
            // document of either variant blocks deletion with a user exception.
            if (CanDeleteMetaDocumentType(prototypeType) && CanDeleteMetaDocumentType(documentType))
            {
                DeleteMetaDocumentType(documentType);
                DeleteMetaDocumentType(prototypeType);
            }
            else
            {
                throw new SollalorUserException(ErrorMessage.THERE_ARE_ALREADY_SOME_DOCUMENTS_AND_PROTOTYPES_OF_THIS_TYPE);
            }
        }

        /// <summary>
        /// Moves a kind to a new priority and shifts the kinds between the old and new positions to
        /// close and open the slots. Null kinds, empty names, kinds not found and unchanged
        /// priorities do nothing.
        /// </summary>
        public static void EditKindPriority(KindVO kind)
        {
            if (kind != null && !string.IsNullOrEmpty(kind.Name))
            {
                var oldVersion = GetKind(kind.Name);
                if (oldVersion != null && oldVersion.Priority != kind.Priority)
                {
                    // Moving later: the kinds in (old, new] each move back one. Example: old 1,
                    // new 3 moves the kinds at 2 and 3 to 1 and 2, freeing 3.
                    if(oldVersion.Priority < kind.Priority)
                    {
                        // The lower bound is old + 1, so the kind's own rows are not shifted.
                        var collection = GetPrototypesWithPriorityBetween(oldVersion.Priority + 1, kind.Priority);
                        if (collection != null && collection.Count > 0)
                        {
                            foreach (var entity in collection)
                            {
                                entity.Priority -= 1;
                                entity.Save();

                                EditDocumentsTypesOrder(entity.SecondaryType, entity.Priority);
                            }
                        }
                    }
                    else
                    {
                        // Moving earlier: every prototype at or after the new priority moves up
                        // one. The kind's own rows are in that range as well; their value is
                        // overwritten by the loop below.
                        var collection = GetPrototypesWithPriorityGraterOrEquql(kind.Priority);
                        if (collection != null && collection.Count > 0)
                        {
                            foreach (var entity in collection)
                            {
                                entity.Priority += 1;
                                entity.Save();

                                EditDocumentsTypesOrder(entity.SecondaryType, entity.Priority);
                            }
                        }
                    }
                    
                    // Sets both prototype rows of the kind to the requested priority and copies it
                    // onto documents of that name. GetPrototypeByName returns null unless both
                    // rows exist.
                    var prototypes = GetPrototypeByName(kind.Name);
                    if (prototypes != null && prototypes.Count > 0)
                    {
                        foreach (var proto in prototypes)
                        {
                            proto.Priority = kind.Priority;
                            proto.Save();

                            EditDocumentsTypesOrder(kind.Name, kind.Priority);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Document rows keep their own copy of the kind priority. This writes the new value onto
        /// every document with the given secondary type through the unsecured proxy, saving each
        /// one separately.
        /// </summary>
        private static void EditDocumentsTypesOrder(string secondaryType, int priority)
        {
            if (!string.IsNullOrEmpty(secondaryType))
            {
                var documents = ProxyManager.UnsecuredDocumentProxy.GetMetaDocumentsBySecondaryType(secondaryType);

                foreach (var doc in documents)
                {
                    doc.Type.Priority = priority;
                    ProxyManager.UnsecuredDocumentProxy.SaveMetaDocumentPriority(doc);
                }
            }
        }

        /// <summary>
        /// Builds a kind from its two prototype rows. The priority is taken from the document
        /// prototype. DocumentFields come from the document prototype and PrototypeFields from the
        /// project prototype.
        /// </summary>
        public static KindVO GetKind(string name)
        {
            var documentType = GetMetaDocumentType(MetaDocumentType.SollalorDocumentPrototype, name);
            var prototypeType = GetMetaDocumentType(MetaDocumentType.SollalorProjectPrototype, name);

            var kind = new KindVO
            {
                Name = name,
                Priority = documentType.Priority,
                DocumentFields = GetAssignedDefinedFields(documentType),
                PrototypeFields = GetAssignedDefinedFields(prototypeType)
            };
            return kind;
        }

        /// <summary>
        /// Lists each kind once, in the order GetMetaDocumentTypes returns the rows. Rows with no
        /// secondary type are skipped; GetKind is called once per kind.
        /// </summary>
        public static List<KindVO> GetAllKinds()
        {
            var kinds = new List<KindVO>();

            var metaTypes = GetMetaDocumentTypes();

            if (metaTypes != null && metaTypes.Count > 0)
            {
                foreach (var type in metaTypes)
                {
                    // Only SollalorDocument entries pass, since GetMetaDocumentTypes maps prototypes to
                    // document types, so each kind is listed once.
                    if (type.PrimaryType == MetaDocumentType.SollalorDocumentPrototype
                        || type.PrimaryType == MetaDocumentType.SollalorProject
                        || type.PrimaryType == MetaDocumentType.SollalorProjectPrototype
                        || type.PrimaryType == MetaDocumentType.LexDocument
                        || type.PrimaryType == MetaDocumentType.LexDocumentPrototype)
                        continue;

                    if (string.IsNullOrEmpty(type.SecondaryType))
                        continue; 

                    var kind = GetKind(type.SecondaryType);
                    if (kind != null)
                        kinds.Add(kind);
                }
            }
            return kinds;
        }

        /// <summary>
        /// Reindexes a field list so fields shown on the form come first and hidden ones follow,
        /// each group keeping its incoming order. Example: three visible and two hidden fields get
        /// indexes 0, 1, 2, then 3 and 4. A null or empty list returns a new empty list.
        /// </summary>
        public static List<AssignedDefinedFieldPrototypeVO> SortAssignedDefinedFields(List<AssignedDefinedFieldPrototypeVO> assignedFields)
        {
            if (assignedFields != null && assignedFields.Count > 0)
            {
                var fieldsVisibleOnForm = new List<AssignedDefinedFieldPrototypeVO>();
                var fieldsInvisibleOnForm = new List<AssignedDefinedFieldPrototypeVO>();
                foreach (var field in assignedFields)
                {
                    // The hidden set is a fixed list of field names, compared by prototype name.
                    if (DefinedFieldName.FIELDS_INVISIBLE_ON_INTERFACE.Contains(field.Prototype.Name))
                    {
                        fieldsInvisibleOnForm.Add(field);
                    }
                    else
                    {
                        fieldsVisibleOnForm.Add(field);
                    }
                }

                var ret = new List<AssignedDefinedFieldPrototypeVO>();

                // Visible fields take indexes 0..k-1 matching their position, which is what lets
                // ret.Last().Index + 1 below equal k.
                for (int i = 0; i < fieldsVisibleOnForm.Count; i++)
                {
                    fieldsVisibleOnForm[i].Index = i;
                    ret.Add(fieldsVisibleOnForm[i]);
                }

                // When no field is visible, hidden fields start at 0.
                int n = ret.Count > 0 ? ret.Last().Index + 1 : 0;
                foreach (var field in fieldsInvisibleOnForm)
                {
                    field.Index = n;
                    ret.Add(field);
                    n++;
                }

                return ret;
            }

            return new List<AssignedDefinedFieldPrototypeVO>();
        }

        /// <summary>
        /// Writes each field's state, default value and index through
        /// SaveAssignedDefinedFieldPrototype, one field at a time. Nothing is saved when the list
        /// is null or empty or the type is null.
        /// </summary>
        public static void SaveAssignedDefinedFields(List<AssignedDefinedFieldPrototypeVO> assignedFields, MetaDocumentTypeVO documentType)
        {
            if (assignedFields != null && assignedFields.Count > 0 && documentType != null)
            {
                foreach (var field in assignedFields)
                {
                    SaveAssignedDefinedFieldPrototype(field, documentType);
                }
            }
        }

        /// <summary>
        /// Inserts a prototype row for a new name with an empty field container, then copies the
        /// fields of the template row of the same prototype type. A name already used for that
        /// prototype type throws a user exception.
        /// </summary>
        public static void AddMetaDocumentType(MetaDocumentTypeVO newType)
        {
            // GetMetaPrototypeEntity maps the type, so a name taken by either variant of the pair
            // counts as a duplicate.
            if (GetMetaPrototypeEntity(newType) != null)
            {
                throw new SollalorUserException(ErrorMessage.THERE_IS_ALREADY_A_DOCUMENTS_TYPE_WITH_THIS_NAME);
            }
            var docType = GetPrototypeType(newType.PrimaryType);
            // The row is always stored under the prototype primary type, whatever type is passed
            // in. For example, SollalorDocument is stored as SollalorDocumentPrototype.
            var newMeta = new MetaDocumentEntity((int) docType, newType.SecondaryType, newType.Priority);
            // The container is named after the PrototypeDefinedFields key, which is the key that
            // GetAssignedDefinedFieldsCollection and GetAssignedDefinedFields read back.
            var newMetaData = new MetaDataEntity(PrototypeMetadata.PrototypeDefinedFields.ToString());
           
            // The metadata row is saved before being attached, then CompleteSave writes the
            // prototype row together with the link.
            newMetaData.Save();
            newMeta.AddMetadata(newMetaData);
            newMeta.CompleteSave();

            // kopiowanie pól systemowych
            if (newType.SecondaryType != null && newType.SecondaryType != MetaDocumentType.LexDocument.ToString())
            {
                // Only the primary type is set, so the lookup matches the row of this prototype
                // type whose secondary type is null; its fields serve as the template.
                var oldtype = new MetaDocumentTypeVO()
                {
                    PrimaryType = newType.PrimaryType
                };

                // Each template field is assigned through AssignDefinedFieldPrototype, which keeps
                // its index, state and system flag and rejects duplicates.
                var fields = GetAssignedDefinedFields(oldtype);
                foreach (var field in fields)
                {
                    AssignDefinedFieldPrototype(field, newType);
                }
            }
        }

        /// <summary>
        /// True when the document proxy returns no documents for this kind. Used by DeleteKind for
        /// each of the pair's two variants.
        /// </summary>
        public static bool CanDeleteMetaDocumentType(MetaDocumentTypeVO oldType)
        {
            var filter = new FilterCarrierVO
            {
                Kinds = new List<MetaDocumentTypeVO>
                {
                    oldType
                }
            };
            var s = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filter);
            return s.Count == 0;
        }

        /// <summary>
        /// Deletes the prototype row for the type after mapping it to the prototype form. The copy
        /// into a new view object passes the same three values.
        /// </summary>
        public static void DeleteMetaDocumentType(MetaDocumentTypeVO oldType)
        {
            GetMetaPrototypeEntity(new MetaDocumentTypeVO(oldType.PrimaryType, oldType.SecondaryType, oldType.Priority)).Delete();
        }

        /// <summary>
        /// Renames a kind variant: the prototype row and then every document of the old name get
        /// the new secondary type, and the document cache is refreshed.
        /// </summary>
        public static void EditMetaDocumentType(MetaDocumentTypeVO oldType, MetaDocumentTypeVO newType)
        {
            var filter = new FilterCarrierVO
            {
                Kinds = new List<MetaDocumentTypeVO>
                {
                    oldType,
                }
            };
            
            // The documents are collected under the old name before any row is renamed.
            var documents = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filter);

            // Renaming to the current name skips the duplicate check, so only the row itself is
            // rewritten.
            if (newType.SecondaryType != oldType.SecondaryType &&
                GetMetaPrototypeEntity(new MetaDocumentTypeVO(oldType.PrimaryType, newType.SecondaryType, oldType.Priority)) != null)
            {
                throw new SollalorUserException(ErrorMessage.THERE_IS_ALREADY_A_DOCUMENTS_TYPE_WITH_THIS_NAME);
            }
            var prototype = GetMetaPrototypeEntity(oldType);
            prototype.SecondaryType = newType.SecondaryType;
            prototype.Save();

            // Each document is loaded by id and only its secondary type is changed and saved.
            foreach (var doc in documents)
            {
                var document = new MetaDocumentEntity(doc.ID) { SecondaryType = newType.SecondaryType };
                document.Save();
            }

            // Refreshed after all rows are renamed, so cached documents pick up the new name.
            ProxyManager.DocumentProxy.RefreshCache();
        }

        /// <summary>
        /// Returns the kind names, excluding the Lex document type, that no document in the given
        /// list belongs to, each name once. Null entries in the list are skipped.
        /// </summary>
        public static List<string> GetMetaDocumentKindsNotPublishedToBip(List<MetaDocumentVO> documentsPublishedToBip)
        {
            var kindsPublishedToBip = new List<string>();
            var kindsNotPublishedToBip = new List<string>();

            var types = GetMetaDocumentTypes();

            // Collects the distinct kind names of the published documents.
            foreach (var doc in documentsPublishedToBip)
            {
                if (doc != null && !kindsPublishedToBip.Contains(doc.Type.SecondaryType))
                {
                    kindsPublishedToBip.Add(doc.Type.SecondaryType);
                }
            }

            // GetMetaDocumentTypes returns both variants of a kind under the same name, so the
            // second Contains check stops a name from being added twice.
            foreach (var type in types)
            {
                if (type.SecondaryType != null && !kindsPublishedToBip.Contains(type.SecondaryType) && !kindsNotPublishedToBip.Contains(type.SecondaryType) && type.PrimaryType != MetaDocumentType.LexDocument)
                {
                    kindsNotPublishedToBip.Add(type.SecondaryType);
                }
            }
            kindsPublishedToBip = kindsNotPublishedToBip;
            return kindsPublishedToBip;
        }

        /// <summary>
        /// Unlike the private lookups, this matches the exact primary type passed, with no mapping
        /// to the prototype form. A missing row logs a warning and returns null; an empty name
        /// throws.
        /// </summary>
        public static MetaDocumentTypeVO GetMetaDocumentType(MetaDocumentType primaryType, string secondaryType)
        {
            if (!string.IsNullOrEmpty(secondaryType))
            {
                var filter = new PredicateExpression();
                // The enum is cast to int here; the stored column holds the numeric value, which
                // is converted back with Enum.ToObject below.
                filter.AddWithAnd(MetaDocumentFields.PrimaryType == (int) primaryType);
                filter.AddWithAnd(MetaDocumentFields.SecondaryType == secondaryType);

                var collection = new MetaDocumentCollection();
                collection.GetMulti(filter);
                if (collection != null && collection.Count > 0)
                {
                    var entity = collection.First();
                    return new MetaDocumentTypeVO((MetaDocumentType) Enum.ToObject(typeof (MetaDocumentType), entity.PrimaryType.Value),
                                           entity.SecondaryType, entity.Priority);
                }
                else
                {
                    Logger.Warn("Nie znaleziono typu dokumnetu dla PrimaryType == [" + primaryType +"], SecondaryType == [" + secondaryType + "]");
                    return null;
                }
            }
            throw new ArgumentNullException("secondaryType", "Parameter can not be NULL or EMPTY");
        }

        /// <summary>
        /// Loads every prototype row of the three prototype types and reports each under its
        /// document type through GetDocumentType. The result therefore never holds a prototype
        /// primary type. Rows with a null primary type are logged and left out.
        /// </summary>
        public static List<MetaDocumentTypeVO> GetMetaDocumentTypes()
        {
            var filter = new PredicateExpression();
            filter.AddWithOr(MetaDocumentFields.PrimaryType == MetaDocumentType.SollalorDocumentPrototype);
            filter.AddWithOr(MetaDocumentFields.PrimaryType == MetaDocumentType.LexDocumentPrototype);
            filter.AddWithOr(MetaDocumentFields.PrimaryType == MetaDocumentType.SollalorProjectPrototype);

            var collection = new MetaDocumentCollection();
            collection.GetMulti(filter);

            var types = new List<MetaDocumentTypeVO>();

            foreach (var metaDocument in collection)
            {
                // Example: a SollalorProjectPrototype row comes back as SollalorProject, with its
                // own name and priority.
                if (metaDocument.PrimaryType != null)
                    types.Add(new MetaDocumentTypeVO(GetDocumentType((MetaDocumentType) metaDocument.PrimaryType), metaDocument.SecondaryType, metaDocument.Priority));
                else Logger.Warn("GetMetaDocumentTypes() > MetaDocumentEntity.PrimaryType is NULL");
            }
            return types;
        }

        /// <summary>
        /// Like GetMetaDocumentTypes but limited to document and project prototypes, keeping the
        /// prototype primary type unmapped. Rows with an empty name are also dropped. Returns null
        /// when no prototype rows exist.
        /// </summary>
        public static List<MetaDocumentTypeVO> GetMetaDocumentsPrototypes()
        {
            var filter = new PredicateExpression();
            filter.AddWithOr(MetaDocumentFields.PrimaryType == MetaDocumentType.SollalorDocumentPrototype);
            filter.AddWithOr(MetaDocumentFields.PrimaryType == MetaDocumentType.SollalorProjectPrototype);

            var collection = new MetaDocumentCollection();
            collection.GetMulti(filter);

            if (collection != null && collection.Count > 0)
            {
                var types = new List<MetaDocumentTypeVO>();

                foreach (var metaDocument in collection)
                {
                    if (metaDocument.PrimaryType != null && !string.IsNullOrEmpty(metaDocument.SecondaryType))
                        types.Add(new MetaDocumentTypeVO((MetaDocumentType)Enum.ToObject(typeof(MetaDocumentType), metaDocument.PrimaryType), metaDocument.SecondaryType, metaDocument.Priority));
                    else Logger.Warn("GetMetaDocumentTypes() > MetaDocumentEntity.PrimaryType is NULL");
                }

                return types;
            }
            return null;
        }

        /// <summary>
        /// Finds the document variant of a kind by name in the mapped list from
        /// GetMetaDocumentTypes. Returns null for an empty name or when no match exists.
        /// </summary>
        public static MetaDocumentTypeVO GetSollalorDocumentType(string secondaryType)
        {
            if (!string.IsNullOrEmpty(secondaryType))
            {
                var types = GetMetaDocumentTypes();
                if (types != null && types.Count > 0)
                {
                    foreach (var type in types)
                    {
                        if (string.IsNullOrEmpty(type.SecondaryType))
                            continue;
                        if (type.PrimaryType == MetaDocumentType.SollalorDocument
                            && type.SecondaryType == secondaryType)
                            return type;
                    }
                }
            }
            return null;
        }

        public static MetaDocumentTypeVO GetSollalorDocumentPrototypeType(string secondaryType)
        {
            if (!string.IsNullOrEmpty(secondaryType))
            {
                var types = GetMetaDocumentTypes();
                if (types != null && types.Count > 0)
                {
                    foreach (var type in types)
                    {
                        if (string.IsNullOrEmpty(type.SecondaryType))
                            continue;
                        if (type.PrimaryType == MetaDocumentType.SollalorDocumentPrototype
                            && type.SecondaryType == secondaryType)
                            return type;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Project variant of the same lookup, matching SollalorProject entries by name.
        /// </summary>
        public static MetaDocumentTypeVO GetSollalorProjectType(string secondaryType)
        {
            if (!string.IsNullOrEmpty(secondaryType))
            {
                var types = GetMetaDocumentTypes();
                if (types != null && types.Count > 0)
                {
                    foreach (var type in types)
                    {
                        if (string.IsNullOrEmpty(type.SecondaryType))
                            continue;
                        if (type.PrimaryType == MetaDocumentType.SollalorProject
                            && type.SecondaryType == secondaryType)
                            return type;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Public counterpart of GetDocumentType that returns Unspecified instead of throwing. A
        /// document type passed in also gives Unspecified.
        /// </summary>
        public static MetaDocumentType PrototypeToDocument(MetaDocumentType prototype)
        {
            if (prototype == MetaDocumentType.LexDocumentPrototype)
                return MetaDocumentType.LexDocument;
            else if (prototype == MetaDocumentType.SollalorDocumentPrototype)
                return MetaDocumentType.SollalorDocument;
            else if (prototype == MetaDocumentType.SollalorProjectPrototype)
                return MetaDocumentType.SollalorProject;
            else
                return MetaDocumentType.Unspecified;
        }

        /// <summary>
        /// Public counterpart of GetPrototypeType that returns Unspecified for any value other than
        /// the three document types; a prototype passed in also gives Unspecified.
        /// </summary>
        public static MetaDocumentType DocumentToPrototype(MetaDocumentType prototype)
        {
            if (prototype == MetaDocumentType.LexDocument)
                return MetaDocumentType.LexDocumentPrototype;
            else if (prototype == MetaDocumentType.SollalorDocument)
                return MetaDocumentType.SollalorDocumentPrototype;
            else if (prototype == MetaDocumentType.SollalorProject)
                return MetaDocumentType.SollalorProjectPrototype;
            else
                return MetaDocumentType.Unspecified;
        }

        /// <summary>
        /// Returns the raw entity collection of both Sollalor prototype types, empty when none
        /// exist.
        /// </summary>
        public static MetaDocumentCollection GetAllSollalorProjectsAndSollalorDocumentsPrototypes()
        {
            var filter = new PredicateExpression();
            filter.AddWithOr(MetaDocumentFields.PrimaryType == MetaDocumentType.SollalorDocumentPrototype);
            filter.AddWithOr(MetaDocumentFields.PrimaryType == MetaDocumentType.SollalorProjectPrototype);

            var collection = new MetaDocumentCollection();
            collection.GetMulti(filter);
            return collection;
        }

        /// <summary>
        /// Attaches a field definition to an existing prototype entity as an obligatory,
        /// system-assigned field placed after the current fields, and links it through the
        /// prototype's field container. A definition already attached throws a user exception. The
        /// new assignment is returned after a refetch.
        /// </summary>
        public static AssignedDefinedFieldPrototypeEntity AssignNewFieldToPrototype(
            DefinedFieldPrototypeEntity newDfp, MetaDocumentEntity prototypeDoc)
        {
            var currentFields = new AssignedDefinedFieldPrototypeCollection();
            var meta = prototypeDoc[PrototypeMetadata.PrototypeDefinedFields.ToString()];
            var filter = new PredicateExpression();

            if (meta.MetaDataItems.Count > 0)
            {
                foreach (var item in meta.MetaDataItems)
                {
                    filter.AddWithOr(AssignedDefinedFieldPrototypeFields.Id == item.Guid);
                }
                currentFields.GetMulti(filter);
            }

            // Duplicate check by definition id, over the assignments linked from the container.
            foreach (var field in currentFields)
            {
                if (field.DefinedFieldPrototype.Id == newDfp.Id)
                    throw new SollalorUserException(ErrorMessage.ITEM_ALREADY_ASSINGED);
            }

            // Sorted by index so Last() is the field with the highest index.
            currentFields.Sort(AssignedDefinedFieldPrototypeFields.Index.FieldIndex, ListSortDirection.Ascending);

            // Starts one past the count and is lowered to one past the highest index when that is
            // smaller. Example: indexes 0, 1, 2 give 3.
            int i = currentFields.Count + 1;
            if (currentFields.Count > 0)
            {
                if (i > currentFields.Last().Index + 1)
                {
                    i = currentFields.Last().Index + 1;
                }
            }

            for (int j = i; j < currentFields.Count; j++)
            {
                var f = currentFields[j];
                f.Index = f.Index + 1;
            }
            currentFields.SaveMulti();

            // The obligation flag is 1 and the system-assigned flag is 1, so
            // UnassignDefinedFieldPrototype will refuse to remove this field.
            var assignedField = new AssignedDefinedFieldPrototypeEntity
                                    {
                                        DefinedFieldPrototype = newDfp,
                                        IsObligatory = 1,
                                        IsSystemAssigned = 1,
                                        Index = i,
                                        DefaultValue = null
                                    };
            assignedField.Save();

            // The assignment id goes into the container as an item; GetAssignedDefinedFields finds
            // assigned fields only through these items.
            var item1 = new MetaDataItemEntity
                            {
                                Guid = assignedField.Id,
                                MetaData = prototypeDoc[PrototypeMetadata.PrototypeDefinedFields.ToString()]
                            };
            item1.Save();

            // Refetch reloads the saved row, including values produced on save such as the id.
            assignedField.Refetch();
            return assignedField;
        }

        /// <summary>
        /// Inserts a field assignment into a kind variant at the requested index, moving later
        /// fields down one, and links it through the prototype's field container. A definition
        /// already assigned to this variant throws a user exception.
        /// </summary>
        public static void AssignDefinedFieldPrototype(AssignedDefinedFieldPrototypeVO newAssigned, MetaDocumentTypeVO type)
        {
            var currentAssignedFields = GetAssignedDefinedFieldsCollection(type);

            foreach (var assignedField in currentAssignedFields)
            {
                if (assignedField.DefinedFieldPrototype.Id == newAssigned.Prototype.ID)
                    throw new SollalorUserException(ErrorMessage.ITEM_ALREADY_ASSINGED);
            }

            // Sorted so list position can be used as the index; the shifting below relies on
            // indexes being 0..n-1 in order.
            currentAssignedFields.Sort(AssignedDefinedFieldPrototypeFields.Index.FieldIndex, ListSortDirection.Ascending);

            // An index past the end is clamped to one after the last field. Example: fields at
            // 0..3 and a request for 10 give 4.
            if (currentAssignedFields.Count > 0)
            {
                if (newAssigned.Index > currentAssignedFields.Last().Index + 1)
                {
                    newAssigned.Index = currentAssignedFields.Last().Index + 1;
                }
            }

            // Every field from the insert position onward moves down one. Example: fields at 0..3
            // and an insert at 1 move the fields at 1, 2 and 3 to 2, 3 and 4.
            for (int i = newAssigned.Index; i < currentAssignedFields.Count; i++)
            {
                var assignedField = currentAssignedFields[i];
                assignedField.Index = assignedField.Index + 1;
            }
            currentAssignedFields.SaveMulti();

            // Entity built from the id of the definition being assigned, to serve as the
            // assignment's definition reference.
            var prototype = new DefinedFieldPrototypeEntity(newAssigned.Prototype.ID);
            var assignment = new AssignedDefinedFieldPrototypeEntity
                                 {
                                     DefinedFieldPrototype = prototype,
                                     IsObligatory = (int) newAssigned.State,
                                     IsSystemAssigned = newAssigned.IsSystemAssigned ? 1 : 0,
                                     Index = newAssigned.Index,
                                     DefaultValue = newAssigned.DefaultValue
                                 };
            assignment.Save();

            // The prototype row is fetched again to reach its container; the item id is what makes
            // the new assignment visible to GetAssignedDefinedFields.
            var item = new MetaDataItemEntity
                           {
                               Guid = assignment.Id,
                               MetaData =
                                   GetMetaPrototypeEntity(type)
                                   [PrototypeMetadata.PrototypeDefinedFields.ToString()]
                           };
            item.Save();

            // dodanie pola do wszystkich dokumentów danego typu
            if (newAssigned != null && newAssigned.Prototype != null && newAssigned.Prototype.Name == "Anulowany")
            {
                // For a field with this one fixed name, every cached document of the type gets the
                // field with the value false and is saved through Documents.SaveMetaDocumentByApp.
                var documents = ProxyManager.DocumentCacheProxy.GetMetaDocuments(new FilterCarrierVO
                {
                    Kinds = new List<MetaDocumentTypeVO>
                    {
                        type
                    }
                });

                if (documents != null && documents.Count > 0 )
                {
                    foreach (var doc in documents)
                    {
                        var fieldVO = new DefinedFieldVO();
                        fieldVO.AssignedDefinedField = newAssigned;
                        fieldVO.Value = false;
                        doc.AddField(fieldVO);
                        Documents.SaveMetaDocumentByApp(doc, null);
                    }
                }
            }
        }

        /// <summary>
        /// Removes a field assignment from a kind variant and the field's data from every document
        /// of that variant, then renumbers the remaining fields. System-assigned fields throw a
        /// user exception. Without force, documents holding a non-empty value for the field block
        /// removal.
        /// </summary>
        public static void UnassignDefinedFieldPrototype(AssignedDefinedFieldPrototypeVO unassigned, MetaDocumentTypeVO type, bool force)
        {
            if (!unassigned.IsSystemAssigned)
            {
                var documents = new MetaDocumentCollection();
                var filter = new PredicateExpression();

                // Filters by the document primary type and the kind name, so only documents of
                // this variant of the kind are affected.
                filter.AddWithAnd(MetaDocumentFields.SecondaryType == type.SecondaryType);
                filter.AddWithAnd(MetaDocumentFields.PrimaryType == GetDocumentType(type.PrimaryType));

                // The prefetch path loads each document's metadata and its items in bulk, which
                // the emptiness check reads through MetaDataItems.Count.
                var bulkFetcher = new PrefetchPath((int)EntityType.MetaDocumentEntity);
                bulkFetcher.Add(MetaDocumentEntity.PrefetchPathMetaDatas).SubPath.Add(MetaDataEntity.PrefetchPathMetaDataItems);
  
                documents.GetMulti(filter, bulkFetcher);

                foreach (var doc in documents)
                {
                    // With force set, every check below is skipped and the field's data is deleted
                    // regardless of content.
                    if (!force)
                    {
                        // For the field with this fixed name, any document of the type with a
                        // non-null access list blocks removal.
                        if (unassigned.Prototype.Name == "Lista grup dostępu")
                        {
                            var filterCarrier = new FilterCarrierVO
                                                    {
                                                        Kinds = new List<MetaDocumentTypeVO>
                                                                    {
                                                                        type
                                                                    }
                                                    };

                            var currentDocuments = ProxyManager.DocumentProxy.GetMetaDocuments(filterCarrier);
                            foreach (var currentDocument in currentDocuments)
                            {
                                var acl = currentDocument.GetAccessList();
                                if (acl != null)
                                {
                                    throw new SollalorUserException(ErrorMessage.THERE_ARE_ALREADY_SOME_DOCUMENTS_AND_PROTOTYPES_OF_THIS_TYPE);
                                }
                            }
                        }

                        // A document's metadata name is the field name, optionally followed by '_'
                        // and a suffix, so only the first segment is compared.
                        foreach (var dataItem in doc.MetaDatas)
                        {
                            if (dataItem.Name.Split('_')[0] == unassigned.Prototype.Name)
                            {
                                // jeżeli dane pole jest puste...
                                if (string.IsNullOrEmpty(dataItem.Text) && dataItem.MetaDataItems.Count == 0 && 
                                    dataItem.Date == null && dataItem.Integer == null && 
                                    dataItem.Decimal == null && dataItem.Boolean == null && 
                                    dataItem.Guid == null && dataItem.Image == null &&
                                    dataItem.Money == null)
                                {
                                    continue;
                                }
                                throw new SollalorUserException(ErrorMessage.PROTOTYPE_HAS_DOCUMENTS);
                            }
                        }
                        
                        // For the fixed-name field checked above, each document's resource is
                        // unregistered from the access gateway by the document's unique id.
                        if (unassigned.Prototype.Name == "Lista grup dostępu")
                        {
                            var gatewayEditor = new GatewayEditor();
                            var vo = new MetaDocumentVO {ID = doc.Id};
                            gatewayEditor.UnregisterResource(vo.GetUniqueID());
                        }
                    }

                    // Deletes every metadata row of this field in the document, including the
                    // suffixed ones.
                    foreach (var dataItem in doc.MetaDatas)
                    {
                        if (dataItem.Name.Split('_')[0] == unassigned.Prototype.Name)
                        {
                            dataItem.Delete();
                        }
                    }
                }

                // This prototype lookup is not used afterwards; fields are loaded by
                // GetAssignedDefinedFieldsCollection on the next line.
                var proto = GetMetaPrototypeEntity(type);
                var fields = GetAssignedDefinedFieldsCollection(type);
                fields.Sort(AssignedDefinedFieldPrototypeFields.Index.FieldIndex, ListSortDirection.Ascending);

                for (int i = 0; i < fields.Count; i++)
                {
                    if (fields[i].DefinedFieldPrototype.Id == unassigned.Prototype.ID)
                    {
                        fields[i].Delete();
                        fields.RemoveAt(i);
                        break;
                    }
                }

                // Closes the gap so indexes run 0..n-1 again. Example: fields at 0, 1, 2, 3 with
                // the one at 1 removed become 0, 1, 2.
                for (int i = 0; i < fields.Count; i++)
                {
                    fields[i].Index = i;
                }
                fields.SaveMulti();
            }
            else 
                throw new SollalorUserException(ErrorMessage.CANNOT_UNASSIGN_SYSTEM_FIELD);
        }

        /// <summary>
        /// Updates an existing assignment's state and default value and moves it to the requested
        /// index, then rewrites indexes 0..n-1 for all fields of the variant. A definition not
        /// assigned to the variant changes nothing.
        /// </summary>
        public static void SaveAssignedDefinedFieldPrototype(AssignedDefinedFieldPrototypeVO newAssigned, MetaDocumentTypeVO type)
        {
            var currentAssignedFields = GetAssignedDefinedFieldsCollection(type);
            currentAssignedFields.Sort(AssignedDefinedFieldPrototypeFields.Index.FieldIndex, ListSortDirection.Ascending);

            AssignedDefinedFieldPrototypeEntity oldAssigned = null;

            // Match by definition id; state and default value are set on the entity and saved
            // together with the index changes by SaveMulti below.
            foreach (var assignedField in currentAssignedFields)
            {
                if (assignedField.DefinedFieldPrototype.Id == newAssigned.Prototype.ID)
                {
                    oldAssigned = assignedField;
                    oldAssigned.IsObligatory = (int) newAssigned.State;
                    oldAssigned.DefaultValue = newAssigned.DefaultValue;
                    break;
                }
            }

            // zmiana indeksów...
            if (oldAssigned != null)
            {
                // Moving up: adjacent swaps carry the field from its old position to the new one.
                // The old index is used as a list position, so stored indexes must already be
                // 0..n-1. Example: moving from 4 to 1 swaps positions 4 and 3, then 3 and 2, then
                // 2 and 1.
                if (oldAssigned.Index > newAssigned.Index)
                {
                    for (int i = oldAssigned.Index; i > newAssigned.Index; i--)
                    {
                        var current = currentAssignedFields[i];
                        currentAssignedFields[i] = currentAssignedFields[i - 1];
                        currentAssignedFields[i - 1] = current;
                    }
                }
                else
                {
                    // Moving down: the same swaps in the other direction. A target past the end of
                    // the list would read beyond it, so the index must stay below the field count.
                    for (int i = oldAssigned.Index; i < newAssigned.Index; i++)
                    {
                        var current = currentAssignedFields[i];
                        currentAssignedFields[i] = currentAssignedFields[i + 1];
                        currentAssignedFields[i + 1] = current;
                    }
                }

                // The list order becomes the stored order.
                for (int i = 0; i < currentAssignedFields.Count; i++)
                {
                    currentAssignedFields[i].Index = i;
                }

                currentAssignedFields.SaveMulti();
            }
        }

        /// <summary>
        /// Builds the field list of a kind variant from its prototype's container, sorted by index.
        /// Reading also removes container items whose id is null or points to no assignment, so
        /// dangling links left by deletes are cleaned up here.
        /// </summary>
        public static List<AssignedDefinedFieldPrototypeVO> GetAssignedDefinedFields(MetaDocumentTypeVO type)
        {
            var proto = GetMetaPrototypeEntity(type);

            var assignedFields = new List<AssignedDefinedFieldPrototypeVO>();

            foreach (var item in proto[PrototypeMetadata.PrototypeDefinedFields.ToString()].MetaDataItems)
            {
                // A null id cannot be resolved, so the item is deleted and skipped.
                if (item.Guid == null)
                {
                    Logger.Warn("GetAssignedDefinedFields(MetaDocumentTypeVO type) > MetaDataItemEntity.GUID is NULL");
                    item.Delete();
                    continue;
                }
                var field = new AssignedDefinedFieldPrototypeEntity(item.Guid.Value);

                // IsNew after a load by id means no row was found, which is what happens once
                // Clean or a delete removes the assignment; the stale item is deleted.
                if (field.IsNew)
                {
                    item.Delete();
                    continue;
                }
                var assignedField = new AssignedDefinedFieldPrototypeVO();

                var dfp = new DefinedFieldPrototypeVO
                              {
                                  ID = field.DefinedFieldPrototype.Id,
                                  IsSystemField = field.DefinedFieldPrototype.IsSystemField > 0,
                                  Name = field.DefinedFieldPrototype.Name,
                                  Sortable = 
                                      !string.IsNullOrEmpty(field.DefinedFieldPrototype.DefaultValue) &&
                                      bool.Parse(field.DefinedFieldPrototype.DefaultValue),
                                  Type =
                                      (DefinedFieldType)
                                      Enum.Parse(typeof (DefinedFieldType), field.DefinedFieldPrototype.Type)
                              };

                assignedField.Prototype = dfp;
                assignedField.Index = field.Index;
                assignedField.State = (AssignedFieldState) field.IsObligatory;
                assignedField.DefaultValue = field.DefaultValue;
                assignedField.IsSystemAssigned = field.IsSystemAssigned > 0;

                assignedFields.Add(assignedField);
            }

            // Ascending by index; equal indexes compare as equal and keep no defined order between
            // them.
            assignedFields.Sort(delegate(AssignedDefinedFieldPrototypeVO a, AssignedDefinedFieldPrototypeVO b)
                                    {
                                        if (a.Index == b.Index) return 0;
                                        return a.Index > b.Index ? 1 : -1;
                                    });
            return assignedFields;
        }

        /// <summary>
        /// Linear search by definition name over the variant's sorted fields; null for a null type,
        /// an empty name or no match.
        /// </summary>
        public static AssignedDefinedFieldPrototypeVO GetAssignedDefinedField(MetaDocumentTypeVO type, string fieldName)
        {
            if (type != null && !string.IsNullOrEmpty(fieldName))
            {
                var fields = GetAssignedDefinedFields(type).ToList();
                if (fields != null && fields.Count > 0)
                {
                    foreach (var field in fields)
                    {
                        if (field.Prototype != null && field.Prototype.Name == fieldName)
                        {
                            return field;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Creates the fixed-name date field as a system field; an existing field with that name
        /// throws a user exception. The refetch loads the saved row, including its id.
        /// </summary>
        public static DefinedFieldPrototypeEntity AddDefinedFieldPrototypeFinalEffectDate()
        {
            if (GetDefinedFieldPrototype("Uchylenie z dniem") != null)
            {
                throw new SollalorUserException(ErrorMessage.THERE_IS_ALREADY_A_DOCUMENTS_TYPE_WITH_THIS_NAME);
            }

            var field = new DefinedFieldPrototypeEntity
            {
                Name = "Uchylenie z dniem",
                Type = DefinedFieldType.Date.ToString(),
                IsSystemField = 1
            };
            
            field.Save();
            field.Refetch();

            return field;
        }

        /// <summary>
        /// Creates a field definition after checking that the name is unused and free of '_'.
        /// Sortable is stored as "True" or "False" in DefaultValue. When DefaultSort is set, the
        /// settings entry names this field, replacing any earlier default-sort field.
        /// </summary>
        public static DefinedFieldPrototypeVO AddDefinedFieldPrototype(DefinedFieldPrototypeVO definedField)
        {
            if (GetDefinedFieldPrototype(definedField.Name) != null)
                throw new SollalorUserException(ErrorMessage.THERE_IS_ALREADY_A_DOCUMENTS_TYPE_WITH_THIS_NAME);
            // sprawdzenie czy nazwa nie zawiera "_"
            if (definedField.Name.Contains('_'))
                throw new SollalorUserException(ErrorMessage.CONTAINS_RESTRICTED_CHARS);

            var field = new DefinedFieldPrototypeEntity
                            {
                                Name = definedField.Name,
                                Type = definedField.Type.ToString(),
                                DefaultValue = definedField.Sortable.ToString(),
                                IsSystemField = definedField.IsSystemField ? 1 : 0
                            };
            field.Save();

            if (definedField.DefaultSort)
            {
                var s = new SimpleDictionary<string, string>(Initializer.ConnectionString, "ELDETEC.SOLLALOR.Settings");
                s["DefaultSort"] = field.Name;
            }

            definedField.ID = field.Id;

            return definedField;
        }

        /// <summary>
        /// True when at least one field definition would still be sortable after the edit. The
        /// edited field counts by its incoming flag and all others by their stored flag. Returns at
        /// the first sortable field found, and false for an empty table.
        /// </summary>
        private static bool DefinedFieldCollectionContainsAtLeastOneSortableField(DefinedFieldPrototypeVO definedFieldToModify)
        {
            var prototypes = new DefinedFieldPrototypeCollection();
            prototypes.GetMulti(null);

            foreach (var proto in prototypes)
            {
                // Matched by name, so the edited field is the one carrying the new name; under a
                // rename the old stored row is checked by its stored flag.
                if (definedFieldToModify != null && definedFieldToModify.Name == proto.Name)
                {
                    if (definedFieldToModify.Sortable)
                        return true;
                }
                else
                {
                    if (!string.IsNullOrEmpty(proto.DefaultValue) && bool.Parse(proto.DefaultValue))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Updates a field definition and carries the change into stored document metadata and the
        /// intelligent-text word list. Checks run in order: no '_', one sortable field left, name
        /// unused by another id, the row exists. System fields only get their sortable flag and
        /// default-sort setting changed.
        /// </summary>
        public static DefinedFieldPrototypeVO EditDefinedFieldPrototype(DefinedFieldPrototypeVO definedField)
        {
            List<WordVO> words = null;

            if (definedField.Name.Contains('_'))
                throw new SollalorUserException(ErrorMessage.CONTAINS_RESTRICTED_CHARS);
            if (!DefinedFieldCollectionContainsAtLeastOneSortableField(definedField))
                throw new SollalorUserException(ErrorMessage.SHOULD_LEAVE_AT_LEAST_ONE_SORTABLE_FIELD);

            var prototype = GetDefinedFieldPrototype(definedField.Name);
            if (prototype != null && prototype.Id != definedField.ID)
                throw new SollalorUserException(ErrorMessage.THERE_IS_ALREADY_A_DOCUMENTS_TYPE_WITH_THIS_NAME);


            var field = new DefinedFieldPrototypeEntity(definedField.ID);

            if (field.IsNew)
                throw new SollalorUserException(ErrorMessage.COULD_NOT_FIND_CHOSEN_FIELD_TO_MODIFY);

            // For intelligent-text types, the word list is read and deleted under the old name
            // before any renaming, then re-added under the new definition at the end.
            if(definedField.Type == DefinedFieldType.IntelligentText || definedField.Type == DefinedFieldType.IntelligentTextList) // usuwanie słów z dictionary
            {
                words = DictionariesProxy.GetIntelligentTextList(field.Name);
                DictionariesProxy.DeleteIntelligentTextList(field.Name);
            }

            if (!definedField.IsSystemField)
            {
                if (!definedField.IsSystemField)
                {
                    //zmiana nazw metaDataItems
                    var prototypeMetaDataItems = new MetaDataCollection();
                    var filter5 = new PredicateExpression();
                    // In SQL LIKE '_' matches any single character, so this pattern can also
                    // return names of other fields; the first-segment check below filters those
                    // out.
                    filter5.Add(MetaDataFields.Name % (field.Name + "_%"));
                    filter5.AddWithOr(MetaDataFields.Name == field.Name);

                    prototypeMetaDataItems.GetMulti(filter5);
                    foreach (var metaDataItem in prototypeMetaDataItems)
                    {
                        if (metaDataItem.Name.Split('_')[0] != field.Name)
                            continue;
                        // Example: renaming "Date" to "Due" turns "Date_from" into "Due_from" and
                        // "Date" into "Due"; "Date_a_b" has three segments and throws before
                        // anything is saved.
                        var x = metaDataItem.Name.Split('_');
                        if (x.Length > 2)
                        {
                            throw new SollalorSystemExcpetion(ErrorMessage.FIELD_NAME_CONTAINS_MORE_SEPARATORS);
                        }
                        else if (x.Length > 1)
                        {
                            metaDataItem.Name = definedField.Name +
                                                "_" +
                                                metaDataItem.Name.Split('_')[1];
                        }
                        else
                        {
                            metaDataItem.Name = definedField.Name;
                        }
                    }
                    prototypeMetaDataItems.SaveMulti();
                }

                field.Name = definedField.Name;
                field.IsSystemField = definedField.IsSystemField ? 1 : 0;
                field.Type = definedField.Type.ToString();
            }
            // Set for every field, system or not.
            field.DefaultValue = definedField.Sortable.ToString();
            field.Save();

            if (definedField.DefaultSort)
            {
                var s = new SimpleDictionary<string, string>(Initializer.ConnectionString, "ELDETEC.SOLLALOR.Settings");
                s["DefaultSort"] = field.Name;
            }

            // The words re-added here were taken under the old name; a null list only logs a
            // warning.
            if (definedField.Type == DefinedFieldType.IntelligentText || definedField.Type == DefinedFieldType.IntelligentTextList)
            {
                if (words != null)
                {
                    foreach (var item in words)
                    {
                        DictionariesProxy.AddIntelligentText(definedField, item);
                    }
                }
                else Logger.Warn("EditDefinedFieldPrototype(DefinedFieldPrototypeVO definedField) > List<WordVO> is NULL");
            }

            return definedField;
        }

        /// <summary>
        /// Deletes a field definition that no kind uses and that is not a system field. If the VO
        /// says it was the default sort, the settings entry is cleared to an empty string.
        /// </summary>
        public static DefinedFieldPrototypeVO RemoveDefinedFieldPrototype(DefinedFieldPrototypeVO definedField)
        {
            var field = new DefinedFieldPrototypeEntity(definedField.ID);
            // Any assignment, in any kind, blocks removal.
            if (field.AssignedDefinedFieldPrototypes.Any())
                throw new SollalorUserException(ErrorMessage.THERE_ARE_ALREADY_SOME_DOCUMENTS_AND_PROTOTYPES_OF_THIS_TYPE);
            if (field.IsSystemField > 0)
                throw new SollalorUserException(ErrorMessage.CANNOT_UNASSIGN_SYSTEM_FIELD);

            field.Delete();

            if (definedField.DefaultSort)
            {
                var s = new SimpleDictionary<string, string>(Initializer.ConnectionString, "ELDETEC.SOLLALOR.Settings");
                s["DefaultSort"] = "";
            }

            return definedField;
        }

        /// <summary>
        /// Returns every field definition as a view object, reading the default-sort setting once
        /// for all of them. Sortable and Type are parsed as in GetDefinedFieldPrototypeVO, so a
        /// malformed stored value throws.
        /// </summary>
        public static List<DefinedFieldPrototypeVO> GetDefinedFieldPrototypes()
        {
            var protoTypes = new DefinedFieldPrototypeCollection();
            protoTypes.GetMulti(null);

            var fields = new List<DefinedFieldPrototypeVO>();
            var defaultSortName = GetSettingValue("DefaultSort");

            foreach (var proto in protoTypes)
            {
                var field = new DefinedFieldPrototypeVO
                                {
                                    ID = proto.Id,
                                    Sortable =
                                        !string.IsNullOrEmpty(proto.DefaultValue) && bool.Parse(proto.DefaultValue),
                                    Name = proto.Name,
                                    IsSystemField = proto.IsSystemField == 1,
                                    Type = (DefinedFieldType) Enum.Parse(typeof (DefinedFieldType), proto.Type)
                                };
                if (defaultSortName == proto.Name)
                {
                    field.DefaultSort = true;
                }
                fields.Add(field);
            }
            return fields;
        }

        #endregion

        #region Clean methods

        /// <summary>
        /// metoda pomocnicza, do czyszczenia śmieciowych danych
        /// </summary>
        public static void Clean()
        {
            Logger.Debug("START > Prototypes.Clean()");

            // Assignments refer to definitions, so all assignments are deleted before all
            // definitions. The container items that pointed to them are left behind and removed
            // later by GetAssignedDefinedFields.
            var assigned = new AssignedDefinedFieldPrototypeCollection();
            assigned.GetMulti(null);
            assigned.DeleteMulti(null);

            var defined = new DefinedFieldPrototypeCollection();
            defined.GetMulti(null);
            defined.DeleteMulti(null);

        }
        #endregion

    }
}
