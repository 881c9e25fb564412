using System;
using System.Collections.Generic;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;
using ELDETEC.Savant.MetaFramework;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.Savant.MetaFramework.CollectionClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Service.Database.EntityClasses;
using ELDETEC.SOLLALOR.Service.Database.CollectionClasses;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;
using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.SOLLALOR.Service.Modules;
using ELDETEC.Savant.Service.VO;
using ELDETEC.SOLLALOR.Service.Enum;
using FluorineFx;
using System.Threading;
using ELDETEC.Savant.Security.VO;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.Management;
using log4net;
using FluorineFx.AMF3;
using ELDETEC.Savant.Security.Database.EntityClasses;
using System.Collections;     

namespace ELDETEC.SOLLALOR.Service
{
    /// <summary>
    /// Contains methods used for manipulation of meta documents
    /// </summary>
    public static class Documents
    {
        #region Private Fields and Methods

        /// <summary>
        /// Available prototypes
        /// Type dictionary is to speed up load of many metadata
        /// </summary>
         private static Dictionary<int?, // Level 1
                                       Dictionary<string, // Level 2
                                                  Dictionary<string, AssignedDefinedFieldPrototypeVO>>> assignedPrototypesDictionary;

        /// <summary>
        /// Maps the metadocument ID stored in a publication place "_Prototype" row to its converted
        /// prototype, so documents that share a prototype convert it only once. It is created fresh
        /// and cleared together with assignedPrototypesDictionary.
        /// </summary>
        private static Dictionary<long, PublicationPlacePrototypeVO> publicationPlaceDictionary;

        /// <summary>
        /// Logger of this class
        /// </summary>
        private static ILog Logger
        {
            // Lazily creates the log4net logger for this class on first use and keeps it in
            // _logger for later calls.
            get
            {
                // The null check is not locked, so two first callers on different threads may each
                // call LogManager; either way the result is a logger for the Documents type.
                if (_logger == null)
                {
                    _logger = LogManager.GetLogger(typeof(Documents));
                }
                return _logger;
            }
        }

        /// <summary>
        /// Converts metadocuments
        /// </summary>
        /// <param name="documents">metadocuments as collection</param>
        /// <returns>metadocuments as collection of MetaDocumentVO</returns>
        private static ICollection<MetaDocumentVO> ToDocuments(MetaDocumentCollection documents)
        {
            // Each batch starts with empty caches, so within one call every document type's
            // prototypes and every publication place prototype are loaded from the database at
            // most once, however many documents share them.
            assignedPrototypesDictionary = new Dictionary<int?,Dictionary<string, Dictionary<string, AssignedDefinedFieldPrototypeVO>>>();
            publicationPlaceDictionary = new Dictionary<long, PublicationPlacePrototypeVO>();
            // The list is sized to the collection count, and its order follows the entity
            // collection's enumeration order, because each document is converted and appended in
            // turn.
            List<MetaDocumentVO> result = new List<MetaDocumentVO>(documents.Count);
            foreach (MetaDocumentEntity document in documents)
            {
                result.Add(ToDocument(document));
            }
            // The caches are cleared after the batch, so the next batch reloads prototypes instead
            // of seeing definitions from an earlier call. If a conversion throws, this step is
            // skipped and the caches stay populated until the next batch method replaces them.
            assignedPrototypesDictionary = null;
            publicationPlaceDictionary = null;
            return result;
        }

        /// <summary>
        /// Converts MetaDocument
        /// </summary>
        /// <param name="document">MetaDocument</param>
        /// <returns>MetaDocument as MetaDocumentVO</returns>
        private static MetaDocumentVO ToDocument(MetaDocumentEntity document)
        {
            // Turns one entity into a MetaDocumentVO. Each metadata row is matched to a prototype
            // by the name part before the first underscore, and the prototype's DefinedFieldType
            // decides how the row's Date, Text, Integer, Boolean or item columns become a field
            // value. Report and access groups come from outside the metadata afterwards.
            MetaDocumentVO result = new MetaDocumentVO();
            result.ID = document.ID;
            // PrimaryType is a nullable int cast to the MetaDocumentType enum; a document whose
            // PrimaryType is null makes .Value throw InvalidOperationException.
            result.Type = new MetaDocumentTypeVO((MetaDocumentType)document.PrimaryType.Value,
                                                  document.SecondaryType);
            result.Fields = new List<DefinedFieldVO>();

          
            // Returns the cached map from prototype name to assigned prototype for this document's
            // primary and secondary type. The same map instance is shared by every document of
            // that type in the batch.
            Dictionary<string, AssignedDefinedFieldPrototypeVO> documentAssignedPrototypes = GetCachedAssignedDefinedFieldPrototype(document);

            string prototypeName;
            AssignedDefinedFieldPrototypeVO assignedPrototype;

            DefinedFieldVO definedField;
            foreach (MetaDataEntity metadata in document.MetaDatas)
            {
                // Rows are named "Prototype" or "Prototype_Suffix". For example, a DateInterval
                // field "X" is saved as "X_From" and "X_To", and both reduce to "X" here. A
                // prototype name that itself contains an underscore would never match.
                prototypeName = metadata.Name.Split('_')[0];
                // Rows whose prefix is not a prototype of this document's type are skipped
                // silently, so they produce no field in the result.
                if (documentAssignedPrototypes.ContainsKey(prototypeName))
                {
                    assignedPrototype = documentAssignedPrototypes[prototypeName];
                    definedField = new DefinedFieldVO();
                    definedField.AssignedDefinedField = assignedPrototype;

                    // Most cases add exactly one field per metadata row. DateInterval and
                    // PublicationPlace merge several suffixed rows into a single field, and the
                    // default case adds nothing.
                    switch (assignedPrototype.Prototype.Type)
                    {
                        #region DateDenotation

                        case DefinedFieldType.DateDenotation:
                            // When Date is null, every component becomes zero, so the field still
                            // carries a DateVO rather than a null From. A stored 2020-05-07
                            // 13:45:10 becomes Year 2020, Month 5, Day 7, Hour 13, Minute 45,
                            // Second 10.
                            DateVO date = new DateVO()
                            {
                                Year = metadata.Date.HasValue ? metadata.Date.Value.Year : 0,
                                Month = metadata.Date.HasValue ? metadata.Date.Value.Month : 0,
                                Day = metadata.Date.HasValue ? metadata.Date.Value.Day : 0,
                                Hour = metadata.Date.HasValue ? metadata.Date.Value.Hour : 0,
                                Minute = metadata.Date.HasValue ? metadata.Date.Value.Minute : 0,
                                Second = metadata.Date.HasValue ? metadata.Date.Value.Second : 0
                            };
                            // Only From is filled; To keeps whatever the IntervalVO constructor
                            // gives it. The save side writes DateTime.Now for this type on every
                            // save, so any To sent back is ignored.
                            definedField.Value = new IntervalVO() { From = date };
                            result.Fields.Add(definedField);
                            break;

                        #endregion

                        #region DateDenotationSearch
                        // Built the same way as DateDenotation: one date in From, zeros when the
                        // stored Date is null.
                        case DefinedFieldType.DateDenotationSearch:
                            DateVO dateSearch = new DateVO()
                            {
                                Year = metadata.Date.HasValue ? metadata.Date.Value.Year : 0,
                                Month = metadata.Date.HasValue ? metadata.Date.Value.Month : 0,
                                Day = metadata.Date.HasValue ? metadata.Date.Value.Day : 0,
                                Hour = metadata.Date.HasValue ? metadata.Date.Value.Hour : 0,
                                Minute = metadata.Date.HasValue ? metadata.Date.Value.Minute : 0,
                                Second = metadata.Date.HasValue ? metadata.Date.Value.Second : 0
                            };
                            definedField.Value = new IntervalVO() { From = dateSearch };
                            result.Fields.Add(definedField);
                            break;
                        #endregion

                        #region FreeText
                        // The raw Text column is used, so a null stored text reaches the client as
                        // null.
                        case DefinedFieldType.FreeText:
                            definedField.Value = metadata.Text;
                            result.Fields.Add(definedField);
                            break;
                        #endregion

                        #region NumericDenotation

                        case DefinedFieldType.NumericDenotation:
                            // The nullable Integer column is passed through unchanged; for a row
                            // never numbered this is null.
                            definedField.Value = metadata.Integer;
                            result.Fields.Add(definedField);
                            break;

                        #endregion

                        #region YesOrNo

                        case DefinedFieldType.YesOrNo:
                            // The nullable Boolean column is passed through; the save side casts
                            // it to bool, so a null value coming back from a client would fail
                            // there.
                            definedField.Value = metadata.Boolean;
                            result.Fields.Add(definedField);
                            break;

                        #endregion

                        #region DateAndTime

                        // DateAndTime is read exactly like the other single-date types. On save,
                        // only From is stored.
                        case DefinedFieldType.DateAndTime:
                            DateVO dateAndTime = new DateVO()
                            {
                                Year = metadata.Date.HasValue ? metadata.Date.Value.Year : 0,
                                Month = metadata.Date.HasValue ? metadata.Date.Value.Month : 0,
                                Day = metadata.Date.HasValue ? metadata.Date.Value.Day : 0,
                                Hour = metadata.Date.HasValue ? metadata.Date.Value.Hour : 0,
                                Minute = metadata.Date.HasValue ? metadata.Date.Value.Minute : 0,
                                Second = metadata.Date.HasValue ? metadata.Date.Value.Second : 0
                            };
                            definedField.Value = new IntervalVO() { From = dateAndTime };
                            result.Fields.Add(definedField);
                            break;

                        #endregion

                        #region Phrase

                        // Phrase rows hold text; on save this text is replaced by the current
                        // user's name.
                        case DefinedFieldType.Phrase:
                            definedField.Value = metadata.Text;
                            result.Fields.Add(definedField);
                            break;

                        #endregion

                        #region DateInterval

                        case DefinedFieldType.DateInterval:
                            // Looks among the fields already added for one with the same prototype
                            // name, so that the second of the "_From"/"_To" rows fills the
                            // IntervalVO created for the first, instead of adding a duplicate
                            // field.
                            DefinedFieldVO dateIntervalDefinedField = result.Fields.Find(o => o.AssignedDefinedField.Prototype.Name.Equals(metadata.Name.Split('_')[0]));
                            if (dateIntervalDefinedField == null)
                            {
                                // Both ends start as empty DateVOs, so an interval with only one
                                // stored row still has a non-null value at the other end.
                                definedField.Value = new IntervalVO();
                                ((IntervalVO)definedField.Value).From = new DateVO();
                                ((IntervalVO)definedField.Value).To = new DateVO();
                                dateIntervalDefinedField = definedField;
                                result.Fields.Add(definedField);
                            }

                            DateVO dateIntervalDate = new DateVO()
                            {
                                Year = metadata.Date.HasValue ? metadata.Date.Value.Year : 0,
                                Month = metadata.Date.HasValue ? metadata.Date.Value.Month : 0,
                                Day = metadata.Date.HasValue ? metadata.Date.Value.Day : 0,
                                Hour = metadata.Date.HasValue ? metadata.Date.Value.Hour : 0,
                                Minute = metadata.Date.HasValue ? metadata.Date.Value.Minute : 0,
                                Second = metadata.Date.HasValue ? metadata.Date.Value.Second : 0
                            };

                            // Any suffix other than DualDateType.To's name goes to From. A
                            // DateInterval row without an underscore would make index 1 out of
                            // range and throw IndexOutOfRangeException.
                            if (metadata.Name.Split('_')[1] == DualDateType.To.ToString())
                            {
                                ((IntervalVO)dateIntervalDefinedField.Value).To = dateIntervalDate;
                            }
                            else
                            {
                                ((IntervalVO)dateIntervalDefinedField.Value).From = dateIntervalDate;
                            }

                            break;

                        #endregion

                        #region Free Text Long

                        // Long text is returned raw; the save side turns a null value into an
                        // empty string before writing.
                        case DefinedFieldType.FreeTextLong:
                            definedField.Value = metadata.Text;
                            result.Fields.Add(definedField);
                            break;
                        #endregion

                        #region Selection

                        case DefinedFieldType.Selection:
                            // Each item row's Text becomes one entry. The order comes from the
                            // sort below, not from the database.
                            definedField.Value = new List<string>();
                            foreach (MetaDataItemEntity metadataItem in metadata.MetaDataItems)
                            {
                                ((List<string>)definedField.Value).Add(metadataItem.Text);
                            }
                            ((List<string>)definedField.Value).Sort(delegate(string i, string j)
                            {
                                // String.CompareTo compares with the current culture, so the order
                                // of entries that differ in accents or case follows that culture's
                                // rules.
                                return i.CompareTo(j);
                            });
                            result.Fields.Add(definedField);
                            break;

                        #endregion

                        #region Dictionary

                        // Unlike SingleDictionary, a Dictionary field is returned as the stored
                        // string without a dictionary lookup.
                        case DefinedFieldType.Dictionary:
                            definedField.Value = metadata.Text;
                            result.Fields.Add(definedField);
                            break;

                        #endregion

                        #region SingleDictionary

                        case DefinedFieldType.SingleDictionary:
                            // The stored text is resolved to a WordVO in the dictionary named
                            // after the prototype. Whatever GetWord returns, including null,
                            // becomes the value, since there is no null filter here.
                            definedField.Value = DictionariesProxy.GetWord(assignedPrototype.Prototype.Name, metadata.Text);
                            result.Fields.Add(definedField);
                            break;

                        #endregion

                        #region DictionaryList

                        case DefinedFieldType.DictionaryList:
                            definedField.Value = new List<WordVO>();
                            foreach (MetaDataItemEntity metadataItem in metadata.MetaDataItems)
                            {
                                // Each item holds a word's FullName, as written by the save side.
                                // Words the dictionary no longer resolves are dropped, and the
                                // rest are sorted by FullName.
                                WordVO word = DictionariesProxy.GetWord(assignedPrototype.Prototype.Name, metadataItem.Text);
                                if (word != null)
                                {
                                    ((List<WordVO>)definedField.Value).Add(word);
                                }
                            }
                            ((List<WordVO>)definedField.Value).Sort(delegate(WordVO i, WordVO j) 
                            {
                                return i.FullName.CompareTo(j.FullName);
                            });
                            result.Fields.Add(definedField);
                            break;

                        #endregion

                        #region File

                        // Item GUIDs are File IDs. All of them are fetched in one query built from
                        // one OR'ed equality predicate per item.
                        case DefinedFieldType.File:
                            definedField.Value = new List<FileInfoVO>();
                            // With no items the query is skipped and the field keeps an empty
                            // list.
                            if (metadata.MetaDataItems.Count != 0)
                            {
                                PredicateExpression filter = new PredicateExpression();
                                foreach (MetaDataItemEntity metadataItem in metadata.MetaDataItems)
                                {
                                    filter.AddWithOr(FileFields.ID == metadataItem.GUID);
                                }
                               
                                // Excluding the Data column keeps file contents out of memory,
                                // since only name, ID, date and extension are copied.
                                ExcludeIncludeFieldsList excludedIncludedFieldsData = new ExcludeIncludeFieldsList();
                                excludedIncludedFieldsData.Add(FileFields.Data);

               
                                SortExpression sort = new SortExpression();
                                // The database returns names in descending order, and File keeps
                                // that order; MultiFile re-sorts ascending afterwards.
                                sort.Add(FileFields.Name | SortOperator.Descending);

                                FileCollection files = new FileCollection();
                                // The zero item limit and zero page number and page size ask for
                                // all matching rows without paging, sorted as above and with Data
                                // excluded.
                                files.GetMulti(filter, 0, sort, null, null, excludedIncludedFieldsData, 0, 0);

                                foreach (FileEntity file in files)
                                {
                                    FileInfoVO fileInfoVO = new FileInfoVO();
                                    fileInfoVO.Name = file.Name;
                                    fileInfoVO.ID = file.ID;
                                    fileInfoVO.UploadDate = file.Date;
                                    // The MIME property receives the stored file extension.
                                    fileInfoVO.MIME = file.Extension;

                                    ((List<FileInfoVO>)definedField.Value).Add(fileInfoVO);
                                }
                            }
                            result.Fields.Add(definedField);
                            break;

                        #endregion

                        #region MultiFile

                        // Same loading as File; the only difference is the ascending re-sort by
                        // name before the field is added.
                        case DefinedFieldType.MultiFile:
                            definedField.Value = new List<FileInfoVO>();
                            if (metadata.MetaDataItems.Count != 0)
                            {
                                PredicateExpression filter = new PredicateExpression();
                                foreach (MetaDataItemEntity metadataItem in metadata.MetaDataItems)
                                {
                                    filter.AddWithOr(FileFields.ID == metadataItem.GUID);
                                }
                  

                                ExcludeIncludeFieldsList excludedIncludedFieldsData = new ExcludeIncludeFieldsList();
                                excludedIncludedFieldsData.Add(FileFields.Data);

   
                                SortExpression sort = new SortExpression();
                                sort.Add(FileFields.Name | SortOperator.Descending);

                                FileCollection files = new FileCollection();
                                files.GetMulti(filter, 0, sort, null, null, excludedIncludedFieldsData, 0, 0);

                                foreach (FileEntity file in files)
                                {
                                    FileInfoVO fileInfoVO = new FileInfoVO();
                                    fileInfoVO.Name = file.Name;
                                    fileInfoVO.ID = file.ID;
                                    fileInfoVO.UploadDate = file.Date;
                                    fileInfoVO.MIME = file.Extension;
                                    ((List<FileInfoVO>)definedField.Value).Add(fileInfoVO);
                                }
                            }
                            
                            ((List<FileInfoVO>)definedField.Value).Sort(delegate(FileInfoVO i, FileInfoVO j)
                            {
                                // Ascending String.CompareTo on Name replaces the descending order
                                // returned by the query.
                                return i.Name.CompareTo(j.Name);
                            });
                            result.Fields.Add(definedField);
                            break;

                        #endregion

                        #region RelationEdge

                        // Item GUIDs are relation edge IDs. Edges are loaded in one OR query, and
                        // each one's prototype is looked up through Relations, one call per edge.
                        case DefinedFieldType.RelationEdge:
                            definedField.Value = new List<RelationEdgeVO>();
                            if (metadata.MetaDataItems.Count != 0)
                            {
                                PredicateExpression filter = new PredicateExpression();
                                foreach (MetaDataItemEntity metadataItem in metadata.MetaDataItems)
                                {
                                    filter.AddWithOr(RelationEdgeFields.ID == metadataItem.GUID);
                                }

                                RelationEdgeCollection relationEdges = new RelationEdgeCollection();
                                relationEdges.GetMulti(filter);
                                foreach (RelationEdgeEntity relationEdge in relationEdges)
                                {
                                    RelationEdgeVO relationEdgeVO = new RelationEdgeVO();
                                    relationEdgeVO.Active = relationEdge.Active;
                                    relationEdgeVO.Passive = relationEdge.Passive;
                                    relationEdgeVO.ID = relationEdge.ID;
                                    // The edge's stored date becomes EffectDate; for "uchyla"
                                    // edges the save side copies it into the other document's end
                                    // date.
                                    relationEdgeVO.EffectDate = new DateVO(relationEdge.Date);
                                    relationEdgeVO.RelationEdgePrototype = Relations.GetRelationEdgePrototype(relationEdge.RelationEdgePrototypeID);
                                    ((List<RelationEdgeVO>)definedField.Value).Add(relationEdgeVO);
                                }
                            }
                            ((List<RelationEdgeVO>)definedField.Value).Sort(delegate(RelationEdgeVO i, RelationEdgeVO j)
                            {
                                // Edges are ordered by their relation's ActiveName, which requires
                                // every loaded edge to resolve to a prototype with a relation.
                                return i.RelationEdgePrototype.RelationPrototype.ActiveName.CompareTo(j.RelationEdgePrototype.RelationPrototype.ActiveName);
                            });
                            
                            result.Fields.Add(definedField);
                            break;

                        #endregion

                        #region PublicationPlace

                        // A publication place is stored as up to five rows, "Name_FieldValue1" to
                        // "Name_FieldValue4" and "Name_Prototype". Whichever row comes first
                        // creates the PublicationPlaceVO, and the rest fill it in.
                        case DefinedFieldType.PublicationPlace:
                            DefinedFieldVO publicationPlaceDefinedField = result.Fields.Find(o => o.AssignedDefinedField.Prototype.Name.Equals(metadata.Name.Split('_')[0]));
                            if (publicationPlaceDefinedField == null)
                            {
                                definedField.Value = new PublicationPlaceVO();
                                publicationPlaceDefinedField = definedField;
                                result.Fields.Add(definedField);
                            }

                            // The suffix is compared with the PublicationPlaceType member names; a
                            // row whose suffix matches none of them is ignored.
                            if (metadata.Name.Split('_')[1] == PublicationPlaceType.FieldValue1.ToString())
                            {
                                ((PublicationPlaceVO)publicationPlaceDefinedField.Value).FieldValue1 = metadata.Text;
                            }

                            else if (metadata.Name.Split('_')[1] == PublicationPlaceType.FieldValue2.ToString())
                            {
                                ((PublicationPlaceVO)publicationPlaceDefinedField.Value).FieldValue2 = metadata.Text;
                            }
                            else if (metadata.Name.Split('_')[1] == PublicationPlaceType.FieldValue3.ToString())
                            {
                                ((PublicationPlaceVO)publicationPlaceDefinedField.Value).FieldValue3 = metadata.Text;
                            }
                            else if (metadata.Name.Split('_')[1] == PublicationPlaceType.FieldValue4.ToString())
                            {
                                ((PublicationPlaceVO)publicationPlaceDefinedField.Value).FieldValue4 = metadata.Text;
                            }

                            else if (metadata.Name.Split('_')[1] == PublicationPlaceType.Prototype.ToString())
                            {
                                // The Prototype row's Integer is the ID of a metadocument that
                                // describes the prototype. It is converted once per ID and then
                                // served from publicationPlaceDictionary; a null Integer makes
                                // .Value throw.
                                if (!publicationPlaceDictionary.ContainsKey(metadata.Integer.Value))
                                {
                                    publicationPlaceDictionary.Add(metadata.Integer.Value,
                                                                  PublicationPlaces.ToPublicationPlace(new MetaDocumentEntity(metadata.Integer.Value)));
                                }

                                ((PublicationPlaceVO)publicationPlaceDefinedField.Value).Prototype = publicationPlaceDictionary[metadata.Integer.Value];
                            }
                            break;

                        #endregion

                        // Types with no case here, such as AccessGroups and ReportGroups, produce
                        // no field in this loop; the two group fields are built by prototype name
                        // below.
                        default:
                            break;
                    }
                }
            }

            #region Report groups 
            // The notification group field is added only when the type has a prototype with this
            // exact name and Reporter has roles for the built result. It runs after the loop
            // because Reporter receives the result, which by then has its ID, type and fields.
            if (documentAssignedPrototypes.ContainsKey("Lista grup powiadomień"))
            {
                if (Reporter.HasRolesFor(result))
                {
                    assignedPrototype = documentAssignedPrototypes["Lista grup powiadomień"];
                    definedField = new DefinedFieldVO();
                    definedField.AssignedDefinedField = assignedPrototype;
                    definedField.Value = Reporter.GetRolesFor(result);
                    result.Fields.Add(definedField);
                }
            }
            #endregion

            #region Access groups
            // Access groups are not stored as metadata; they come from the security gateway entry
            // for the document's unique ID.
            if (documentAssignedPrototypes.ContainsKey("Lista grup dostępu"))
            {
                assignedPrototype = documentAssignedPrototypes["Lista grup dostępu"];

                GatewayInfo gatewayInfo = new GatewayInfo();
                // When the gateway returns null, for example after the save side has only
                // unregistered the resource, no access field is added.
                ResourceVO rVO = gatewayInfo.GetResourceConnections(result.GetUniqueID());
                if (rVO != null)
                {
                    definedField = new DefinedFieldVO();
                    definedField.AssignedDefinedField = assignedPrototype;
                    definedField.Value = new List<AccessVO>();

                    foreach (ResourceToRoleConnectionVO ar in rVO.AssignedRoles)
                    {
                        AccessVO access = new AccessVO();
                        // The stored nullable Allow and Deny values are cast to the security
                        // AccessType; a null value throws at .Value.
                        access.Allow = (ELDETEC.Savant.Security.AccessType)ar.Allow.Value;
                        access.Deny = (ELDETEC.Savant.Security.AccessType)ar.Deny.Value;
                        access.Group = ar.RoleName;
                        ((List<AccessVO>)definedField.Value).Add(access);
                    }
     
                    result.Fields.Add(definedField);
                }
            }
            #endregion

            // The fields appear in metadata row order, followed by the report group and access
            // group fields when present.
            return result;
        }

        /// <summary>
        /// Gets all cached AssignedDefinedFieldPrototypes for one type of given doccument
        /// </summary>
        /// <param name="document">document with type</param>
        /// <returns>All AssignedDefinedFieldPrototypeVO as dictionary where key is proto name</returns>
        private static Dictionary<string, AssignedDefinedFieldPrototypeVO> GetCachedAssignedDefinedFieldPrototype(MetaDocumentEntity document)
        {
            #region Cache
            if (assignedPrototypesDictionary == null)
            {
                assignedPrototypesDictionary = new Dictionary<int?,
                                                              Dictionary<string,
                                                                         Dictionary<string,
                                                                                    AssignedDefinedFieldPrototypeVO>>>();
            }

            if (publicationPlaceDictionary == null)
            {
                publicationPlaceDictionary = new Dictionary<long,
                                                                PublicationPlacePrototypeVO>();
            }

            if (!assignedPrototypesDictionary.ContainsKey(document.PrimaryType))
            {
                assignedPrototypesDictionary.Add(document.PrimaryType,
                                                 new Dictionary<string,
                                                                Dictionary<string,
                                                                            AssignedDefinedFieldPrototypeVO>>());
            }

            // Level 2 is keyed by SecondaryType; a null SecondaryType makes ContainsKey throw
            // ArgumentNullException.
            if (!assignedPrototypesDictionary[document.PrimaryType].ContainsKey(document.SecondaryType))
            {
                assignedPrototypesDictionary[document.PrimaryType].Add(document.SecondaryType,
                                                                          new Dictionary<string,
                                                                                         AssignedDefinedFieldPrototypeVO>());
                // Prototypes are loaded from the database only the first time a primary and
                // secondary type pair is seen while the cache lives.
                ICollection<AssignedDefinedFieldPrototypeVO> assignedPrototypes = Prototypes.GetAssignedDefinedFields(new MetaDocumentTypeVO(
                                                                                                                         (MetaDocumentType)document.PrimaryType.Value,
                                                                                                                         document.SecondaryType));
                foreach (AssignedDefinedFieldPrototypeVO prototype in assignedPrototypes)
                {
                    // Add throws if the type has two assigned prototypes with the same name,
                    // because the name is the key.
                    assignedPrototypesDictionary[document.PrimaryType][document.SecondaryType].Add(prototype.Prototype.Name,
                                                                                                    prototype);
                }
            }

            // The cached dictionary itself is returned, not a copy, so any change a caller makes
            // to it would be seen by later documents of the same type.
            Dictionary<string,
                       AssignedDefinedFieldPrototypeVO> result = assignedPrototypesDictionary[document.PrimaryType][document.SecondaryType];

            #endregion
            
            return result;
        }

      

        /// <summary>
        /// Neccessary operations before save of metadocument
        /// </summary>
        /// <param name="document">MetadataDocumentVO with its DefinedFields</param>
        /// <param name="assignedPrototypes">assigned prototypes of the type of document</param>
        /// <returns>MetaDocument</returns>
        private static MetaDocumentEntity PreSaveMetaDocumentProcessing(MetaDocumentVO document,
                                               ICollection<AssignedDefinedFieldPrototypeVO> assignedPrototypes)
        {
            // Builds the entity to save and appends default fields for missing well-known
            // prototypes to the caller's document.Fields, so the incoming VO is modified. The
            // entity is returned unsaved; SaveMetaDocument writes it.
            MetaDocumentEntity result = null;
            // A non-zero ID means an existing document: it is loaded by ID, and its type is
            // overwritten with the VO's type, which is how ChangeMetaDocumentType takes effect. ID
            // 0 creates a new entity.
            if (document.ID != 0)
            {
                result = new MetaDocumentEntity(document.ID);
                result.PrimaryType = (int)document.Type.PrimaryType;
                result.SecondaryType = document.Type.SecondaryType;
            }
            else
            {
                result = new MetaDocumentEntity((int)document.Type.PrimaryType,
                                                 document.Type.SecondaryType);
            }

            // Phrase documents skip all default filling and the publication handling below.
            if (document.Type.PrimaryType != MetaDocumentType.Phrase)
            {
                // here the missing fields will be added to the document
                // field will be added only if have DefaultValues
                bool haveVersionNumber = false;
                // Each flag records whether the incoming document already has the field with the
                // matching fixed name, checked in the loop below.
                bool haveCurrentNumber = false;
                bool haveTitle = false;
                bool haveContent = false;
                bool haveFiles = false;
                bool haveContainedInRelationEdge = false;
                bool lastModificationDate = false;
                bool lastModifiedBy = false;
                bool addedDate = false;
                bool addedBy = false;
                bool publishedInBip = false;
                bool publishedInBipDate = false;
                bool publishedInBipByWhom = false;

                // fields with default values (true/false) which were not setted
                Dictionary<string, bool> metaDataItemPositionsWithDefaultValue = new Dictionary<string, bool>();

                // get fields with default values
                foreach (AssignedDefinedFieldPrototypeVO assignedDefinedFieldPrototype in assignedPrototypes)
                {
                    if (assignedDefinedFieldPrototype.Prototype.Type == DefinedFieldType.YesOrNo)
                    {
                        // The indexer overwrites rather than adds, so two prototypes sharing a
                        // name collapse into one entry.
                        metaDataItemPositionsWithDefaultValue[assignedDefinedFieldPrototype.Prototype.Name] = false;
                        
                    }
                }

                // get what fields are not in new document
                foreach (DefinedFieldVO definedField in document.Fields)
                {
                    // A supplied field whose prototype is a YesOrNo one is marked present, so no
                    // false default is added for it.
                    if (metaDataItemPositionsWithDefaultValue.ContainsKey(definedField.AssignedDefinedField.Prototype.Name))
                    {
                        metaDataItemPositionsWithDefaultValue[definedField.AssignedDefinedField.Prototype.Name] = true;
                    }

                    // Names are compared exactly, including case and diacritics, against the
                    // prototype name sent with the field.
                    if (definedField.AssignedDefinedField.Prototype.Name == "Tytuł")
                    {
                        haveTitle = true;
                    }
                    if (definedField.AssignedDefinedField.Prototype.Name == "Treść dokumentu")
                    {
                        haveContent = true;
                    }
                    if (definedField.AssignedDefinedField.Prototype.Name == "Załączniki")
                    {
                        haveFiles = true;
                    }
                    if (definedField.AssignedDefinedField.Prototype.Name == "Relacje")
                    {
                        haveContainedInRelationEdge = true;
                    }
                    if (definedField.AssignedDefinedField.Prototype.Name == "Numer wewnętrzny dokumentu")
                    {
                        haveCurrentNumber = true;
                    }
                    if (definedField.AssignedDefinedField.Prototype.Name == "Numer wewnętrzny wersji roboczej")
                    {
                        haveVersionNumber = true;
                    }
                    if (definedField.AssignedDefinedField.Prototype.Name == "Data ostatniej modyfikacji")
                    {
                        lastModificationDate = true;
                    }
                    if (definedField.AssignedDefinedField.Prototype.Name == "Ostatnio modyfikowany przez")
                    {
                        lastModifiedBy = true;
                    }
                    if (definedField.AssignedDefinedField.Prototype.Name == "Data dodania")
                    {
                        addedDate = true;
                    }
                    if (definedField.AssignedDefinedField.Prototype.Name == "Dodany przez")
                    {
                        addedBy = true;
                    }
                    if (definedField.AssignedDefinedField.Prototype.Name == "Opublikowany w BIP")
                    {
                        publishedInBip = true;
                    }
                    if (definedField.AssignedDefinedField.Prototype.Name == "Data opublikowania w BIP")
                    {
                        publishedInBipDate = true;
                    }
                    if (definedField.AssignedDefinedField.Prototype.Name == "Opublikowany w BIP przez")
                    {
                        publishedInBipByWhom = true;
                    }
                }

                // The second pass runs over the prototypes in their order and appends a
                // placeholder for each missing field, so a field is added only when the type
                // actually has that prototype.
                foreach (AssignedDefinedFieldPrototypeVO assignedDefinedFieldPrototype in assignedPrototypes)
                {
                    // set false for fields that are undefined
                    if (metaDataItemPositionsWithDefaultValue.ContainsKey(assignedDefinedFieldPrototype.Prototype.Name))
                    {
                        // For example, with YesOrNo prototypes "A" and "B" and a document holding
                        // only "A", a field "B" with Value false is appended.
                        if (metaDataItemPositionsWithDefaultValue[assignedDefinedFieldPrototype.Prototype.Name] == false)
                        {
                            document.Fields.Add(new DefinedFieldVO()
                            {
                                AssignedDefinedField = assignedDefinedFieldPrototype,
                                Value = false
                            }
                            );
                        }
                    }

                    // A missing title is added with an empty string as its value.
                    if (!haveTitle && assignedDefinedFieldPrototype.Prototype.Name == "Tytuł")
                    {
                        document.Fields.Add(new DefinedFieldVO()
                        {
                            AssignedDefinedField = assignedDefinedFieldPrototype,
                            Value = ""
                        }
                        );
                    }
                    // The value is left null; how null is stored depends on the prototype's type
                    // in SaveMetaDocument.
                    if (!haveContent && assignedDefinedFieldPrototype.Prototype.Name == "Treść dokumentu")
                    {
                        document.Fields.Add(new DefinedFieldVO()
                        {
                            AssignedDefinedField = assignedDefinedFieldPrototype
                        });
                    }
                    // Added with a null value; for list types the save side treats a null value as
                    // an empty list.
                    if (!haveFiles && assignedDefinedFieldPrototype.Prototype.Name == "Załączniki")
                    {
                        document.Fields.Add(new DefinedFieldVO()
                        {
                            AssignedDefinedField = assignedDefinedFieldPrototype
                        });
                    }
                    // With a null value the save side finds no edges, so existing edges the user
                    // may modify are removed.
                    if (!haveContainedInRelationEdge && assignedDefinedFieldPrototype.Prototype.Name == "Relacje")
                    {
                        document.Fields.Add(new DefinedFieldVO()
                        {
                            AssignedDefinedField = assignedDefinedFieldPrototype
                        });
                    }

                    // The draft number placeholder is added only for DocumentVersion documents;
                    // its null value lets the NumericDenotation path assign a number when none is
                    // stored yet.
                    if (!haveVersionNumber && document.Type.PrimaryType == MetaDocumentType.DocumentVersion && assignedDefinedFieldPrototype.Prototype.Name == "Numer wewnętrzny wersji roboczej")
                    {
                        document.Fields.Add(new DefinedFieldVO()
                        {
                            AssignedDefinedField = assignedDefinedFieldPrototype
                        });
                    }

                    // The document number placeholder is added only for Document documents, and
                    // the save side numbers it once.
                    if (!haveCurrentNumber && document.Type.PrimaryType == MetaDocumentType.Document && assignedDefinedFieldPrototype.Prototype.Name == "Numer wewnętrzny dokumentu")
                    {
                        document.Fields.Add(new DefinedFieldVO()
                        {
                            AssignedDefinedField = assignedDefinedFieldPrototype
                        });
                    }

                    // The audit fields below are added with null values; the save side fills them
                    // according to their prototype types, not from these values.
                    if (!lastModificationDate && assignedDefinedFieldPrototype.Prototype.Name == "Data ostatniej modyfikacji")
                    {
                        document.Fields.Add(new DefinedFieldVO()
                        {
                            AssignedDefinedField = assignedDefinedFieldPrototype
                        }
                        );
                    }

                    if (!lastModifiedBy && assignedDefinedFieldPrototype.Prototype.Name == "Ostatnio modyfikowany przez")
                    {
                        document.Fields.Add(new DefinedFieldVO()
                        {
                            AssignedDefinedField = assignedDefinedFieldPrototype
                        }
                        );
                    }

                    if (!addedDate && assignedDefinedFieldPrototype.Prototype.Name == "Data dodania")
                    {
                        document.Fields.Add(new DefinedFieldVO()
                        {
                            AssignedDefinedField = assignedDefinedFieldPrototype
                        }
                        );
                    }

                    if (!addedBy && assignedDefinedFieldPrototype.Prototype.Name == "Dodany przez")
                    {
                        document.Fields.Add(new DefinedFieldVO()
                        {
                            AssignedDefinedField = assignedDefinedFieldPrototype
                        }
                        );
                    }

                    // A missing publication flag is added as false, so the cast to bool below has
                    // a value.
                    if (!publishedInBip && assignedDefinedFieldPrototype.Prototype.Name == "Opublikowany w BIP")
                    {
                        document.Fields.Add(new DefinedFieldVO()
                        {
                            AssignedDefinedField = assignedDefinedFieldPrototype,
                            Value = false
                        }
                        );
                    }
                    if (!publishedInBipDate && assignedDefinedFieldPrototype.Prototype.Name == "Data opublikowania w BIP")
                    {
                        // An empty IntervalVO, so the From checks below see a null or empty start.
                        document.Fields.Add(new DefinedFieldVO()
                        {
                            AssignedDefinedField = assignedDefinedFieldPrototype,
                            Value = new IntervalVO()
                        }
                        );
                    }
                    if (!publishedInBipByWhom && assignedDefinedFieldPrototype.Prototype.Name == "Opublikowany w BIP przez")
                    {
                        // An empty author, which the publication check below treats as missing.
                        document.Fields.Add(new DefinedFieldVO()
                        {
                            AssignedDefinedField = assignedDefinedFieldPrototype,
                            Value = ""
                        }
                        );
                    }
                }

                // Both fields are dereferenced below without a null check, so this block expects
                // every non-Phrase type to have the three publication prototypes, which the
                // appends above then guarantee.
                DefinedFieldVO publishedInBipDefinedField = document.DocumentField("Data opublikowania w BIP");
                DefinedFieldVO publishedInBipByWhomDefinedField = document.DocumentField("Opublikowany w BIP przez");

               

                // When published, a missing date becomes now and a missing author becomes the
                // current user, while existing values are kept. When not published, both are
                // cleared, so unpublishing and republishing records a new date and author.
                if ((bool)document.DocumentFieldValue("Opublikowany w BIP"))  
                {
                    if (((IntervalVO)publishedInBipDefinedField.Value).From == null || ((IntervalVO)publishedInBipDefinedField.Value).From.IsEmpty)
                    {
                        // Counts as missing when From is null or IsEmpty; only the start of the
                        // interval is used.
                        publishedInBipDefinedField.Value = new IntervalVO() { From = new DateVO(DateTime.Now) };
                    }
                    if (publishedInBipByWhomDefinedField.Value == null || (string)publishedInBipByWhomDefinedField.Value == "")
                    {
                        // GetUserName throws after logging if the lookup fails, which aborts the
                        // whole save before anything is written.
                        publishedInBipByWhomDefinedField.Value = GetUserName();
                    }               
                    
                }
                else
                {
                    publishedInBipDefinedField.Value = new IntervalVO();
                    publishedInBipByWhomDefinedField.Value = "";
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a display name for the user of the current thread's principal: "FirstName
        /// LastName" when either part is non-empty, otherwise Login.
        /// </summary>
        private static string GetUserName()
        {
            try
            {
                // The lookup uses Thread.CurrentPrincipal, so callers must run on a thread whose
                // principal has been set.
                UserEntity user = ELDETEC.Savant.Security.GatewayHelpers.GetUserByName(Thread.CurrentPrincipal.Identity.Name);
                if (!string.IsNullOrEmpty(user.FirstName) || !string.IsNullOrEmpty(user.LastName))
                {
                    // With only a last name "X", the result is " X", with a leading space; only
                    // when both parts are empty is Login used instead.
                    return user.FirstName + " " + user.LastName;
                }
                return user.Login;
            }
            catch (Exception ex)
            {
                // The exception is logged with its message and then thrown again, so callers still
                // see the failure.
                Logger.Error(ex.Message, ex);
                throw ex;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets all MetaDocuments (SollaLor Documents, DocumentVersions and Phrases)
        /// </summary>
        /// <returns>MetaDocuments as MetaDocumentVO</returns>
        public static ICollection<MetaDocumentVO> GetMetaDocuments()
        {
            lock (lockObject)
            {
                // we want only Documents, DocumentVersions and Phrases
                PredicateExpression filter = new PredicateExpression();
                // Three OR'ed equality terms select the three primary types; other types are never
                // returned.
                filter.AddWithOr(MetaDocumentFields.PrimaryType == (int)MetaDocumentType.Document);
                filter.AddWithOr(MetaDocumentFields.PrimaryType == (int)MetaDocumentType.DocumentVersion);
                filter.AddWithOr(MetaDocumentFields.PrimaryType == (int)MetaDocumentType.Phrase);

                PrefetchPath prefetch = new PrefetchPath(3);
                // Metadata rows and their items are fetched with each page, so conversion needs no
                // query per document for them.
                prefetch.Add(MetaDocumentEntity.PrefetchPathMetaDatas).SubPath.Add(MetaDataEntity.PrefetchPathMetaDataItems);
                MetaDocumentCollection collection = new MetaDocumentCollection();

               // The total is counted first to know how many pages to fetch. For example, 4500
               // documents give Ceiling(2.25) = 3 pages, and i runs 1, 2, 3 because page numbers
               // start at 1.
               int totalCount = collection.GetDbCount(filter);
               IEnumerable<MetaDocumentVO> result = new List<MetaDocumentVO>();

               for(int i=1;i<=Math.Ceiling(totalCount/(double)2000);i++)
               {
                   // A new collection per page lets the previous page's entities be dropped before
                   // the next one loads.
                   collection = new MetaDocumentCollection();
                   collection.GetMulti(filter, 0, null, null, prefetch, i, 2000);
                   result = result.Union(ToDocuments(collection));
                   // Each page forces a full collection and waits for finalizers, so memory from
                   // the page's entities is reclaimed before the next 2000 are loaded.
                   GC.Collect();
                   GC.WaitForPendingFinalizers();
               }
            
                // Enumerating the Union chain here yields the converted documents, page after
                // page.
                return result.ToList();
            }
        }

        /// <summary>
        /// Gets MetaDocuments with given indentifiers
        /// </summary>
        /// <param name="identifiers">metaDocument identifiers</param>
        /// <returns>MetaDocuments as MetaDocumentVO</returns>
        public static ICollection<MetaDocumentVO> GetMetaDocuments(List<long> identifiers)
        {
            lock (lockObject)
            {
                // A null or empty list returns null rather than an empty collection, so callers
                // must handle null.
                if (identifiers == null || identifiers.Count == 0)
                {
                    return null;
                }
                MetaDocumentCollection documents = new MetaDocumentCollection();

                PredicateExpression filter = new PredicateExpression();
                foreach (long identifier in identifiers)
                {
                    // One OR term per identifier; a repeated ID adds a redundant term but matches
                    // the same row once.
                    filter.AddWithOr((MetaDocumentFields.ID) == identifier);
                }

                PrefetchPath prefetch = new PrefetchPath(3);
                prefetch.Add(MetaDocumentEntity.PrefetchPathMetaDatas).SubPath.Add(MetaDataEntity.PrefetchPathMetaDataItems);
                // A single query loads all requested documents with their metadata and items; IDs
                // that don't exist are simply missing from the result.
                documents.GetMulti(filter, prefetch);

                return ToDocuments(documents);
            }
        }

        /// <summary>
        /// Saves using the prototype list of the last type saved this way, reloading it only when
        /// the primary or secondary type differs. Saving many documents of one type therefore loads
        /// prototypes once.
        /// </summary>
        public static MetaDocumentVO SaveMetaDocumentFast(MetaDocumentVO document)
        {
            lock (lockObject)
            {
                // The cache is never cleared otherwise, so prototype changes made after it is
                // filled are not seen until a document of another type passes through here.
                if (assignedPrototypesCache == null || assignedPrototypesCacheType == null
                    || assignedPrototypesCacheType.PrimaryType != document.Type.PrimaryType
                    || assignedPrototypesCacheType.SecondaryType != document.Type.SecondaryType)
                {
                    assignedPrototypesCacheType = new MetaDocumentTypeVO(document.Type.PrimaryType, document.Type.SecondaryType);
                    assignedPrototypesCache = Prototypes.GetAssignedDefinedFields(new MetaDocumentTypeVO(document.Type.PrimaryType, document.Type.SecondaryType));
                }

                // The cached list is handed on, so SaveMetaDocument skips its own prototype load.
                return SaveMetaDocument(document, assignedPrototypesCache);
            }
        }

        /// <summary>
        /// Saves metaDocument
        /// </summary>
        /// <param name="document">MetaDocument to save</param>
        /// <returns>saved MetaDocument</returns>
        public static MetaDocumentVO SaveMetaDocument(MetaDocumentVO document)
        {
            // Passing null makes the overload below load the type's prototypes fresh.
            lock (lockObject)
            {
                return SaveMetaDocument(document, null);
            }
        }

        /// <summary>
        /// Saves metaDocument
        /// </summary>
        /// <param name="document">MetaDocument to save</param>
        /// <param name="assignedPrototypes">assignedPrototypes (as optimisiation)</param>
        /// <returns>saved MetaDocument</returns>
        public static MetaDocumentVO SaveMetaDocument(MetaDocumentVO document, ICollection<AssignedDefinedFieldPrototypeVO> assignedPrototypes)
        {
            // Writes the document's fields as metadata in field order, saves the entity, applies
            // access groups and returns the document as re-read from the database. Several field
            // types create or save related rows immediately, so a failure partway leaves the
            // earlier rows saved.
            lock (lockObject)
            {
                // A null list means the prototypes are loaded here for the document's type.
                if (assignedPrototypes == null) 
                { 
                    assignedPrototypes = Prototypes.GetAssignedDefinedFields(new MetaDocumentTypeVO(document.Type.PrimaryType, document.Type.SecondaryType)); 
                }

                // Pre-processing may append default fields to document.Fields, so the loop below
                // also writes those defaults.
                MetaDocumentEntity metaDocument = PreSaveMetaDocumentProcessing(document, assignedPrototypes);
                // Stays empty unless an AccessGroups field is present; an empty list at the end
                // unregisters the document's security resource.
                List<AccessVO> accessViews = new List<AccessVO>();

                #region Processing
                foreach (DefinedFieldVO field in document.Fields)
                {
                    // this is needed because FluorineFx sends ArrayCollections not known datatypes and Lists are required
                    if (field.Value is ArrayCollection)
                    {
                        // The copy is a List<object>, which is what the later checks for
                        // ICollection<object> expect.
                        List<object> temp = new List<object>();

                        for (int i = 0; i < ((ArrayCollection)field.Value).Count; i++)
                        {
                            temp.Add(((ArrayCollection)field.Value)[i]);
                        }
                        field.Value = temp;
                    }
                    
                    #region Checking if the field has assigned proto, comment it out if you need to add some undefined fields to some metadocument
                    // Fields whose prototype name is not assigned to the document's type are
                    // skipped and not saved.
                    bool hastAssignedProto = false;
                    foreach (AssignedDefinedFieldPrototypeVO protoAssigned in assignedPrototypes)
                    {
                        if (field.AssignedDefinedField.Prototype.Name == protoAssigned.Prototype.Name)
                        {
                            hastAssignedProto = true;
                            break;
                        }
                    }
                    #endregion

                    if (hastAssignedProto)    
                    {
                        // Each case either updates the existing row with SetMetadata or creates,
                        // saves and then links a new row with AddMetadata. List types replace
                        // their row wholesale instead.
                        switch (field.AssignedDefinedField.Prototype.Type)
                        {
                            // The incoming value is replaced by the current user's name, so a
                            // Phrase field records who saved last, and the returned VO shows that
                            // name.
                            case DefinedFieldType.Phrase:
                                field.Value = GetUserName();
                                if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                {
                                    metaDocument.SetMetadata(field.AssignedDefinedField.Prototype.Name,
                                                             MetaDataFields.Text,
                                                             field.Value.ToString());
                                }
                                else
                                {
                                    // The new row is saved on its own first and only then linked
                                    // to the document, which is saved at the end.
                                    MetaDataEntity metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name,
                                                                                  field.Value.ToString());
                                    metadata.Save();
                                    metaDocument.AddMetadata(metadata);
                                }
                                break;
                            // The incoming value is ignored and DateTime.Now is written on every
                            // save, so this type always holds the time of the last save.
                            case DefinedFieldType.DateDenotation:
                                if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                {
                                    metaDocument.SetMetadata(field.AssignedDefinedField.Prototype.Name,
                                                             MetaDataFields.Date,
                                                             DateTime.Now);
                                }
                                else
                                {
                                    MetaDataEntity metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name,
                                                                                  DateTime.Now);
                                    metadata.Save();
                                    metaDocument.AddMetadata(metadata);
                                }
                                break;
                            // Written only when the row is absent, with the current user's name;
                            // later saves never change it, so it keeps the first saver.
                            case DefinedFieldType.FreeText:
                                if (!metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                {
                                    MetaDataEntity metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name,
                                                                                  GetUserName());
                                    metadata.Save();
                                    metaDocument.AddMetadata(metadata);
                                }
                                break;
                            // Set to the current time once, when the row is first created, and
                            // never updated afterwards.
                            case DefinedFieldType.DateDenotationSearch:
                                if (!metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                {
                                    MetaDataEntity metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name,
                                                                                  DateTime.Now);
                                    metadata.Save();
                                    metaDocument.AddMetadata(metadata);
                                }
                                break;
                            // A number is drawn only when no row exists, so a document keeps its
                            // first number. The sequence is keyed by MetaDocumentType.Document and
                            // the prototype name, whatever the document's own type.
                            case DefinedFieldType.NumericDenotation:
                                if (!metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                {
                                    MetaDataEntity metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name,
                                                                                  Helpers.GetNextSequentialNumber(MetaDocumentType.Document, field.AssignedDefinedField.Prototype.Name));
                                    metadata.Save();
                                    metaDocument.AddMetadata(metadata);
                                }
                                break;
                            // Unboxing a null value to bool throws, so a YesOrNo field must carry
                            // a value; missing ones were set to false in pre-processing.
                            case DefinedFieldType.YesOrNo:
                                if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                {
                                    metaDocument.SetMetadata(field.AssignedDefinedField.Prototype.Name,
                                                             MetaDataFields.Boolean,
                                                             (bool)field.Value);
                                }
                                else
                                {
                                    MetaDataEntity metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name,
                                                                                  (bool)field.Value);
                                    metadata.Save();
                                    metaDocument.AddMetadata(metadata);
                                }
                                break;
                            case DefinedFieldType.DateAndTime:
                                DateTime? dateAndTime = null;
                                // Only From is stored; a null From writes a null date, and any To
                                // is discarded.
                                if (((IntervalVO)field.Value).From != null)
                                {
                                    dateAndTime = ((IntervalVO)field.Value).From.ToDateTime();
                                }

                                if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                {
                                    metaDocument.SetMetadata(field.AssignedDefinedField.Prototype.Name,
                                                             MetaDataFields.Date,
                                                             dateAndTime);
                                }
                                else
                                {
                                    MetaDataEntity metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name,
                                                                                  dateAndTime);
                                    metadata.Save();
                                    metaDocument.AddMetadata(metadata);
                                }
                                break;
                            // Stored as two rows, "Name_From" and "Name_To", each updated or
                            // created separately, so a null end writes a null date in its row. The
                            // read side merges them back by suffix.
                            case DefinedFieldType.DateInterval:
                                IntervalVO interval = (IntervalVO)field.Value;
                                DateTime? fromDate = null;
                                DateTime? toDate = null;
                                if (interval.From != null)
                                {
                                    fromDate = interval.From.ToDateTime();
                                }
                                if (interval.To != null)
                                {
                                    toDate = interval.To.ToDateTime();
                                }

                                if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name + "_" + DualDateType.From.ToString()))
                                {
                                    metaDocument.SetMetadata(field.AssignedDefinedField.Prototype.Name + "_" + DualDateType.From.ToString(),
                                                             MetaDataFields.Date,
                                                             fromDate);
                                }
                                else
                                {
                                    MetaDataEntity metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name + "_" + DualDateType.From.ToString(),
                                                                                  fromDate);
                                    metadata.Save();
                                    metaDocument.AddMetadata(metadata);
                                }

                                if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name + "_" + DualDateType.To.ToString()))
                                {
                                    metaDocument.SetMetadata(field.AssignedDefinedField.Prototype.Name + "_" + DualDateType.To.ToString(),
                                                             MetaDataFields.Date,
                                                             toDate);
                                }
                                else
                                {
                                    MetaDataEntity metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name + "_" + DualDateType.To.ToString(),
                                                                                  toDate);
                                    metadata.Save();
                                    metaDocument.AddMetadata(metadata);
                                }
                                break;
                            case DefinedFieldType.File:
                                // The value is normalized to a list: a non-empty
                                // ICollection<object> is cast item by item, and a value that is
                                // already a List<FileInfoVO> is used directly. Anything else,
                                // including null, means no files.
                                List<FileInfoVO> files = new List<FileInfoVO>();
                                if (field.Value is ICollection<object> && ((ICollection<object>)field.Value).Count != 0)
                                {
                                    foreach (object infoVO in (ICollection<object>)field.Value)
                                    {
                                        files.Add((FileInfoVO)infoVO);
                                    }
                                }
                                if (field.Value is ICollection<FileInfoVO>)
                                {
                                    // The cast requires the concrete List<FileInfoVO>; another
                                    // collection type of FileInfoVO would throw
                                    // InvalidCastException here.
                                    files = (List<FileInfoVO>)field.Value;
                                }

                                // The old row is removed and the removal saved before a new row is
                                // built, so the file list is replaced rather than merged. The file
                                // records themselves are not deleted here.
                                if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                {
                                    if (!metaDocument.RemoveMetadata(field.AssignedDefinedField.Prototype.Name))
                                    {
                                        // A failed removal aborts the save; rows already saved for
                                        // earlier fields stay written.
                                        throw new Exception("Not deleted");
                                    }
                                    metaDocument.CompleteSave();
                                }

                                MetaDataEntity fileMetadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name);
                                // The new row is saved before items reference it through MetaData.
                                fileMetadata.Save();

                                if (files.Count == 0)
                                {
                                    // With no files, the empty row is still linked, so the field
                                    // exists with no items.
                                    metaDocument.AddMetadata(fileMetadata);
                                }
                                else
                                {
                                    if (files.Count > 0)
                                    {
                                        MetaDataItemEntity itemMetadata;
                                        foreach (FileInfoVO fileInfo in files)
                                        {
                                            itemMetadata = new MetaDataItemEntity();
                                            // Text keeps the file name and GUID the File ID; the
                                            // read side queries files by that GUID.
                                            itemMetadata.Text = fileInfo.Name;
                                            itemMetadata.GUID = fileInfo.ID;
                                            itemMetadata.MetaData = fileMetadata;
                                            itemMetadata.Save();
                                        }
                                    }
                                    // Saved again after the items point to it, then linked to the
                                    // document.
                                    fileMetadata.Save();
                                    metaDocument.AddMetadata(fileMetadata);
                                }
                                break;
                            case DefinedFieldType.MultiFile:
                                // Handled exactly like File: normalize to a list, replace the row,
                                // write one item per file.
                                List<FileInfoVO> multiFiles = new List<FileInfoVO>();
                                if (field.Value is ICollection<object> && ((ICollection<object>)field.Value).Count != 0)
                                {
                                    foreach (object infoVO in (ICollection<object>)field.Value)
                                    {
                                        multiFiles.Add((FileInfoVO)infoVO);
                                    }
                                }
                                if (field.Value is ICollection<FileInfoVO>)
                                {
                                    multiFiles = (List<FileInfoVO>)field.Value;
                                }

                                if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                {
                                    if (!metaDocument.RemoveMetadata(field.AssignedDefinedField.Prototype.Name))
                                    {
                                        throw new Exception("Not deleted");
                                    }
                                    metaDocument.CompleteSave();
                                }

                                MetaDataEntity multiFileMetadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name);
                                multiFileMetadata.Save();

                                if (multiFiles.Count == 0)
                                {
                                    metaDocument.AddMetadata(multiFileMetadata);
                                }
                                else
                                {
                                    if (multiFiles.Count > 0)
                                    {
                                        MetaDataItemEntity itemMetadata;
                                        foreach (FileInfoVO fileInfo in multiFiles)
                                        {
                                            itemMetadata = new MetaDataItemEntity();
                                            itemMetadata.Text = fileInfo.Name;
                                            itemMetadata.GUID = fileInfo.ID;
                                            itemMetadata.MetaData = multiFileMetadata;
                                            itemMetadata.Save();
                                        }
                                    }
                                    multiFileMetadata.Save();
                                    metaDocument.AddMetadata(multiFileMetadata);
                                }
                                break;

                            case DefinedFieldType.FreeTextLong:
                                // Null becomes an empty string, so ToString below cannot fail, and
                                // the stored text is "" rather than null.
                                if (field.Value == null)
                                {
                                    field.Value = "";
                                }
                                if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                {
                                    metaDocument.SetMetadata(field.AssignedDefinedField.Prototype.Name,
                                                             MetaDataFields.Text,
                                                             field.Value.ToString());
                                }
                                else
                                {
                                    MetaDataEntity definedFieldMetadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name,
                                                                                              field.Value.ToString());
                                    definedFieldMetadata.Save();
                                    metaDocument.AddMetadata(definedFieldMetadata);
                                }
                                break;
                            case DefinedFieldType.Selection:
                                // Selection rows are replaced wholesale: the old row goes, and a
                                // new one is written with one item per value.
                                if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                {
                                    if (!metaDocument.RemoveMetadata(field.AssignedDefinedField.Prototype.Name))
                                    {
                                        throw new Exception("Not deleted");
                                    }
                                    metaDocument.CompleteSave();
                                }

                                MetaDataEntity selectionMetadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name);
                                selectionMetadata.Save();
                                // An empty collection still gets linked as an empty row.
                                if (field.Value is ICollection && ((ICollection)field.Value).Count == 0)
                                {
                                    metaDocument.AddMetadata(selectionMetadata);
                                }
                                else if (field.Value != null && ((ICollection)field.Value).Count > 0)
                                {
                                    foreach (object value in ((ICollection)field.Value))
                                    {
                                        MetaDataItemEntity itemMetadata = new MetaDataItemEntity();
                                        // Each entry is stored through ToString, so non-string
                                        // values are written in their string form.
                                        itemMetadata.Text = value.ToString();
                                        itemMetadata.MetaData = selectionMetadata;
                                        itemMetadata.Save();
                                    }
                                    selectionMetadata.Save();
                                    metaDocument.AddMetadata(selectionMetadata);
                                }
                                break;
                            case DefinedFieldType.Dictionary:
                                if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                {
                                    // The value must be a string or null; any other type makes the
                                    // cast throw.
                                    metaDocument.SetMetadata(field.AssignedDefinedField.Prototype.Name,
                                                             MetaDataFields.Text,
                                                             (string)field.Value);
                                }
                                else
                                {
                                    MetaDataEntity definedFieldMetadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name,
                                                                                              (string)field.Value);
                                    definedFieldMetadata.Save();
                                    metaDocument.AddMetadata(definedFieldMetadata);
                                }
                                break;
                            case DefinedFieldType.SingleDictionary:
                                // Stores the word's FullName, which the read side turns back into
                                // a WordVO through DictionariesProxy; a null value stores a null
                                // text.
                                if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                {
                                    if (field.Value != null)
                                    {
                                        metaDocument.SetMetadata(field.AssignedDefinedField.Prototype.Name,
                                                                 MetaDataFields.Text,
                                                                 ((WordVO)field.Value).FullName);
                                    }
                                    else
                                    {
                                        metaDocument.SetMetadata(field.AssignedDefinedField.Prototype.Name,
                                                                 MetaDataFields.Text,
                                                                 null);
                                    }
                                }
                                else
                                {
                                    MetaDataEntity metadata = null;
                                    if (field.Value != null)
                                    {
                                        metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name,
                                                                       ((WordVO)field.Value).FullName);
                                    }
                                    else
                                    {
                                        metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name, (string)null);
                                    }
                                    metadata.Save();
                                    metaDocument.AddMetadata(metadata);
                                }
                                break;
                            case DefinedFieldType.DictionaryList:
                                // Normalized like File; the entries must be WordVO, or the cast
                                // throws.
                                List<WordVO> valueList = new List<WordVO>();
                                if (field.Value is ICollection<object> && ((ICollection<object>)field.Value).Count != 0)
                                {
                                    foreach (object infoVO in (ICollection<object>)field.Value)
                                    {
                                        valueList.Add((WordVO)infoVO);
                                    }
                                }
                                if (field.Value is ICollection<WordVO>)
                                {
                                    valueList = (List<WordVO>)field.Value;
                                }

                                // Replaced wholesale like Selection, and each item stores the
                                // word's FullName.
                                if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                {
                                    if (!metaDocument.RemoveMetadata(field.AssignedDefinedField.Prototype.Name))
                                    {
                                        throw new Exception("Not deleted");
                                    }
                                    metaDocument.CompleteSave();
                                }

                                MetaDataEntity dictionaryListMetadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name);
                                dictionaryListMetadata.Save();

                                if (valueList.Count == 0)
                                {
                                    metaDocument.AddMetadata(dictionaryListMetadata);
                                }
                                else if (valueList.Count > 0)
                                {
                                    foreach (WordVO value in valueList)
                                    {
                                        MetaDataItemEntity itemMetadata = new MetaDataItemEntity();
                                        itemMetadata.Text = value.FullName;
                                        itemMetadata.MetaData = dictionaryListMetadata;
                                        itemMetadata.Save();
                                    }
                                    dictionaryListMetadata.Save();
                                    metaDocument.AddMetadata(dictionaryListMetadata);
                                }
                                break;
                            case DefinedFieldType.RelationEdge:
                                // Collects every edge that should remain after this save; the
                                // cleanup loop below deletes linked edges missing from this list.
                                List<RelationEdgeVO> savedRelationEdges = new List<RelationEdgeVO>();
                                List<RelationEdgeVO> relationEdgesVO;
                                // A weakly typed collection is replaced in field.Value by a typed
                                // list, so the cast below works; its items must be RelationEdgeVO.
                                if (field.Value is ICollection<object>)
                                {
                                    List<RelationEdgeVO> temp = new List<RelationEdgeVO>();
                                    foreach (object edge in (ICollection<object>)(field.Value))
                                    {
                                        temp.Add((RelationEdgeVO)edge);
                                    }
                                    field.Value = temp;
                                    
                                }
                                // A null or empty value gives no edges, so the cleanup loop
                                // removes every linked edge whose other document the user may
                                // modify.
                                if (field.Value == null || ((ICollection<RelationEdgeVO>)field.Value).Count == 0)
                                {
                                    relationEdgesVO = new List<RelationEdgeVO>();
                                }
                                else
                                {
                                    relationEdgesVO = ((ICollection<RelationEdgeVO>)field.Value).ToList<RelationEdgeVO>();
                                }

                                MetaDataEntity relationEdgesMetadataEntity;
                                // Unlike the list types, the existing row is reused, so existing
                                // edge links stay and new edges only append items.
                                if (!metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                {
                                    relationEdgesMetadataEntity = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name);
                                    relationEdgesMetadataEntity.Save();
                                    metaDocument.AddMetadata(relationEdgesMetadataEntity);
                                }
                                else
                                {
                                    relationEdgesMetadataEntity = metaDocument[field.AssignedDefinedField.Prototype.Name];
                                }

                                foreach (RelationEdgeVO relationEdge in relationEdgesVO)
                                {
                                    long metaDocumentIDTest = 0;
                                    // A null Active means this document is the active side. The
                                    // passive document, given by ID in Passive, is loaded through
                                    // the proxy, and the edge is skipped when that document is not
                                    // found or the current user lacks Modify access.
                                    if (relationEdge.Active == null)
                                    {
                                        // Passive must hold a numeric document ID; for example
                                        // "42" parses to 42, and non-numeric text throws
                                        // FormatException.
                                        metaDocumentIDTest = long.Parse(relationEdge.Passive);
                                        ICollection<MetaDocumentVO> metaDocsFilterResult = ProxyManager.DocumentProxy.GetMetaDocuments(new FilterCarrierVO() { Identifiers = new List<long>() { metaDocumentIDTest } });
                                        if (metaDocsFilterResult.Count == 0 || !ProxyManager.DocumentProxy.HasAccess(metaDocsFilterResult.ToList()[0], ELDETEC.Savant.Security.AccessType.Modify))
                                        {
                                            continue;
                                        }
                                    }

                                    // Mirror of the check above: a null Passive means this
                                    // document is passive, and the active document must exist and
                                    // allow Modify.
                                    if (relationEdge.Passive == null)
                                    {
                                        metaDocumentIDTest = long.Parse(relationEdge.Active);
                                        ICollection<MetaDocumentVO> metaDocsFilterResult = ProxyManager.DocumentProxy.GetMetaDocuments(new FilterCarrierVO() { Identifiers = new List<long>() { metaDocumentIDTest } });
                                        if (metaDocsFilterResult.Count == 0 || !ProxyManager.DocumentProxy.HasAccess(metaDocsFilterResult.ToList()[0], ELDETEC.Savant.Security.AccessType.Modify))
                                        {
                                            continue;
                                        }
                                    }

                                    // An edge with an ID already exists. It is re-saved through
                                    // EditRelationEdge only when its prototype has a date field,
                                    // so a changed effect date is stored; either way it goes into
                                    // the kept list.
                                    if (relationEdge.ID != Guid.Empty)
                                    {
                                        if (relationEdge.RelationEdgePrototype.DateField)
                                        {
                                            savedRelationEdges.Add(Relations.EditRelationEdge(relationEdge));
                                        }
                                        else
                                        {
                                            savedRelationEdges.Add(relationEdge);
                                        }
                                    }
                                    else
                                    {
                                        // For a new edge, the missing side is filled with this
                                        // document's ID before the edge is created.
                                        if (relationEdge.Active == null)
                                        {
                                            relationEdge.Active = metaDocument.ID.ToString();
                                        }

                                        if (relationEdge.Passive == null)
                                        {
                                            relationEdge.Passive = metaDocument.ID.ToString();
                                        }
                                        // AddRelationEdge returns the created edge with its ID,
                                        // which is then linked from this document's row and from
                                        // the other document's row of the same prototype name.
                                        RelationEdgeVO newrelationEdge = Relations.AddRelationEdge(relationEdge);
                                        savedRelationEdges.Add(newrelationEdge);
                                        MetaDataItemEntity itemMetadata = new MetaDataItemEntity();
                                        itemMetadata.GUID = newrelationEdge.ID;
                                        itemMetadata.MetaData = relationEdgesMetadataEntity;
                                        itemMetadata.Save();
                                        MetaDocumentEntity anotherDocument = null;
                                        MetaDataEntity metadataEntity = null;
                                        // The other document is the side that doesn't equal this
                                        // document's ID, compared as strings.
                                        if (metaDocument.ID.ToString() == newrelationEdge.Active.ToString())
                                        {
                                            anotherDocument = new MetaDocumentEntity(long.Parse(newrelationEdge.Passive));
                                        }
                                        if (metaDocument.ID.ToString() == newrelationEdge.Passive.ToString())
                                        {
                                            anotherDocument = new MetaDocumentEntity(long.Parse(newrelationEdge.Active));
                                        }

                                        // Loading by ID yields IsNew when no row exists, so a
                                        // dangling ID aborts the save with an exception.
                                        if (anotherDocument == null || anotherDocument.IsNew)
                                        {
                                            throw new SollalorSystemExcpetion("Invalid second document ID");
                                        }

                                        // The other document gets a row with this prototype name
                                        // if it has none, so links are kept on both ends.
                                        if (!anotherDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name))
                                        {
                                            metadataEntity = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name);
                                            anotherDocument.AddMetadata(metadataEntity);
                                            metadataEntity.Save();
                                        }
                                        else
                                        {
                                            metadataEntity = anotherDocument[field.AssignedDefinedField.Prototype.Name];
                                        }
                                        itemMetadata = new MetaDataItemEntity();
                                        itemMetadata.GUID = newrelationEdge.ID;
                                        itemMetadata.MetaData = metadataEntity;
                                        itemMetadata.Save();

                                        // For a relation whose ActiveName is "dokumenty pochodne",
                                        // the other document's "Archiwalny" boolean is set to true
                                        // and saved right away.
                                        if (newrelationEdge.RelationEdgePrototype.RelationPrototype.ActiveName == "dokumenty pochodne") 
                                        {
                                            if (anotherDocument.HasMetadata("Archiwalny"))
                                            {
                                                anotherDocument.SetMetadata("Archiwalny", MetaDataFields.Boolean, true);
                                            }
                                            else
                                            {
                                                MetaDataEntity mtd = new MetaDataEntity("Archiwalny", true);
                                                mtd.Save();
                                                anotherDocument.AddMetadata(mtd);
                                            }
                                            anotherDocument.CompleteSave();
                                        }

                                        // For "uchyla", when the other document is the passive
                                        // side, the To end of its "Data obowiązywania" interval is
                                        // set to the edge's EffectDate. The read side shows this
                                        // row as the interval's To because of its "_To" suffix.
                                        if (newrelationEdge.RelationEdgePrototype.RelationPrototype.ActiveName == "uchyla")
                                        {
                                            if (newrelationEdge.Passive == anotherDocument.ID.ToString())
                                            {
                                                if (anotherDocument.HasMetadata("Data obowiązywania" + "_" + DualDateType.To.ToString()))
                                                {
                                                    anotherDocument.SetMetadata("Data obowiązywania" + "_" + DualDateType.To.ToString(),
                                                                             MetaDataFields.Date,
                                                                             newrelationEdge.EffectDate.ToDateTime());
                                                }
                                                else
                                                {
                                                    MetaDataEntity metadata = new MetaDataEntity("Data obowiązywania" + "_" + DualDateType.To.ToString(),
                                                                                                  newrelationEdge.EffectDate.ToDateTime());
                                                    metadata.Save();
                                                    anotherDocument.AddMetadata(metadata);
                                                }

                                                anotherDocument.CompleteSave();
                                            }
                                        }
                                    }
                                }
        
                                //Usuwanie Krawędzi
                                foreach (MetaDataItemEntity oldEdgeLink in relationEdgesMetadataEntity.MetaDataItems)
                                {
                                    // Links whose GUID belongs to an edge kept or created in this
                                    // save are left alone.
                                    if (savedRelationEdges.Exists(o => o.ID == oldEdgeLink.GUID))
                                    {
                                        continue;
                                    }

                                    RelationEdgeVO oldEdge = null;
                                    //tu wystepuje bug blednej migracji czasami link jest w bazie ale nie istnieje relacja
                                    try
                                    {
                                        // The edge is looked up by the link's GUID; the catch
                                        // below handles a link whose edge no longer exists.
                                        oldEdge=Relations.GetRelationEdge(oldEdgeLink.GUID.Value);
                                    }
                                    catch (SollalorUserException ex)
                                    {
                                        long documentId= document.ID;
                                        String placeOfPub=Convert.ToString(document.DocumentFieldValue("Miejsce publikacji"));
                                        // Logs the document ID and its "Miejsce publikacji" value
                                        // to identify the affected document.
                                        Logger.Error("Error during removeing old relation edges in document: ID = "+documentId+", PublicationPlace = "+placeOfPub);
                                        // Only "not found" errors are tolerated: the link is
                                        // skipped and stays in place. Any other user exception
                                        // aborts the save.
                                        if (!ex.Message.Contains(ErrorMessage.ITEM_NOT_FOUND.ToString()))
                                        {
                                            throw ex;
                                        }
                                        continue;
                                    }
                                    MetaDocumentEntity anotherDocument = null;
                                        MetaDataEntity metadataEntity = null;
                                        // Determines the other document the same way as for new
                                        // edges, by string comparison with this document's ID.
                                        if (metaDocument.ID.ToString() == oldEdge.Active.ToString())
                                        {
                                            anotherDocument = new MetaDocumentEntity(long.Parse(oldEdge.Passive));
                                        }
                                        if (metaDocument.ID.ToString() == oldEdge.Passive.ToString())
                                        {
                                            anotherDocument = new MetaDocumentEntity(long.Parse(oldEdge.Active));
                                        }

                                        if (anotherDocument == null || anotherDocument.IsNew)
                                        {
                                            throw new SollalorSystemExcpetion("Invalid second document ID");
                                        }

                                        ICollection<MetaDocumentVO> metaDocsFilterResult = ProxyManager.DocumentProxy.GetMetaDocuments(new FilterCarrierVO() { Identifiers = new List<long>() { anotherDocument.ID } });
                                        // Without Modify access to the other document, the stale
                                        // edge and both links are left untouched.
                                        if (metaDocsFilterResult.Count == 0 || !ProxyManager.DocumentProxy.HasAccess(metaDocsFilterResult.ToList()[0], ELDETEC.Savant.Security.AccessType.Modify))
                                        {
                                            continue;
                                        }

                                        // The indexer looks up the other document's row by
                                        // prototype name; that row must exist, since it holds the
                                        // matching link.
                                        metadataEntity = anotherDocument[field.AssignedDefinedField.Prototype.Name];

                                        // Links on the other document are deleted first, then the
                                        // edge, then this document's link, so no link is left
                                        // pointing at a removed edge.
                                        foreach (MetaDataItemEntity metaDataItemEntityEdgeGuid in metadataEntity.MetaDataItems)
                                        {
                                            if (metaDataItemEntityEdgeGuid.GUID == oldEdge.ID)
                                            {
                                                metaDataItemEntityEdgeGuid.Delete();
                                            }
                                        }

                                        Relations.RemoveRelationEdge(oldEdgeLink.GUID.Value);
                                        oldEdgeLink.Delete();
                                }  
                               
                                break;
                            case DefinedFieldType.PublicationPlace:
                                // The four text parts are each stored in their own suffixed row,
                                // updated or created, matching how the read side merges them.
                                if (field.Value != null)
                                {
                                    if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.FieldValue1.ToString()))
                                    {
                                        metaDocument.SetMetadata(field.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.FieldValue1.ToString(),
                                                                 MetaDataFields.Text,
                                                                 ((PublicationPlaceVO)field.Value).FieldValue1);
                                    }
                                    else
                                    {
                                        MetaDataEntity metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.FieldValue1.ToString(),
                                                                                      ((PublicationPlaceVO)field.Value).FieldValue1);
                                        metadata.Save();
                                        metaDocument.AddMetadata(metadata);
                                    }

                                    if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.FieldValue2.ToString()))
                                    {
                                        metaDocument.SetMetadata(field.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.FieldValue2.ToString(),
                                                                 MetaDataFields.Text,
                                                                 ((PublicationPlaceVO)field.Value).FieldValue2);
                                    }
                                    else
                                    {
                                        MetaDataEntity metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.FieldValue2.ToString(),
                                                                                      ((PublicationPlaceVO)field.Value).FieldValue2);
                                        metadata.Save();
                                        metaDocument.AddMetadata(metadata);
                                    }

                                    if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.FieldValue3.ToString()))
                                    {
                                        metaDocument.SetMetadata(field.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.FieldValue3.ToString(),
                                                                 MetaDataFields.Text,
                                                                 ((PublicationPlaceVO)field.Value).FieldValue3);
                                    }
                                    else
                                    {
                                        MetaDataEntity metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.FieldValue3.ToString(),
                                                                                      ((PublicationPlaceVO)field.Value).FieldValue3);
                                        metadata.Save();
                                        metaDocument.AddMetadata(metadata);
                                    }

                                    if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.FieldValue4.ToString()))
                                    {
                                        
                                        metaDocument.SetMetadata(field.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.FieldValue4.ToString(),
                                                                 MetaDataFields.Text,
                                                                 ((PublicationPlaceVO)field.Value).FieldValue4);
                                    }
                                    else
                                    {
                                        MetaDataEntity metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.FieldValue4.ToString(),
                                                                                      ((PublicationPlaceVO)field.Value).FieldValue4);
                                        metadata.Save();
                                        metaDocument.AddMetadata(metadata);
                                    }

                                    if (metaDocument.HasMetadata(field.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.Prototype.ToString()))
                                    {
                                        // Updating an existing Prototype row writes the new
                                        // prototype ID without checking that the ID exists.
                                        metaDocument.SetMetadata(field.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.Prototype.ToString(),
                                                                 MetaDataFields.Integer,
                                                                 ((PublicationPlaceVO)field.Value).Prototype.ID);
                                    }
                                    else
                                    {
                                        //sprawdz czy taka wersja prototypu istnieje, jezeli nie to mamy Dziwne miejsce publikacji
                                        if (new MetaDocumentEntity(((PublicationPlaceVO)field.Value).Prototype.ID).IsNew)
                                        {
                                            // Only when the Prototype row is first created is the
                                            // referenced metadocument checked; an unknown ID is
                                            // logged and the save aborted.
                                            Savant.Globals.Loggers.MethodLogger.LogMethod("ERROR 913: Dziwne miejsce publikacji");
                                            throw new SollalorSystemExcpetion("Dziwne miejsce publikacji");
                                        }

                                        MetaDataEntity metadata = new MetaDataEntity(field.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.Prototype.ToString(),
                                                                                      ((PublicationPlaceVO)field.Value).Prototype.ID);
                                        metadata.Save();
                                        metaDocument.AddMetadata(metadata);
                                    }
                                }
                                else                               //nie istnieje miejsce publikacji
                                {
                                    // A null publication place is logged and aborts the save; rows
                                    // saved for earlier fields stay.
                                    Savant.Globals.Loggers.MethodLogger.LogMethod("ERROR 912: Brak miejsca publikacji");
                                    throw new SollalorSystemExcpetion("Brak miejsca publikacji");
                                }
                                break;
                            case DefinedFieldType.AccessGroups:
                                // Access groups are normalized like the list types but never
                                // stored as metadata; they are applied after the save.
                                List<AccessVO> accessVOs = new List<AccessVO>();
                                if (field.Value is ICollection<object> && ((ICollection<object>)field.Value).Count != 0)
                                {
                                    foreach (object accessVO in (ICollection<object>)field.Value)
                                    {
                                        accessVOs.Add((AccessVO)accessVO);
                                    }
                                }
                                if (field.Value is ICollection<AccessVO>)
                                {
                                    accessVOs = (List<AccessVO>)field.Value;
                                }
                                // When several AccessGroups fields are present, the last one
                                // processed wins.
                                accessViews = accessVOs;
                                break;
                            case DefinedFieldType.ReportGroups:  
                                // Report groups are read from Reporter when loading, so nothing is
                                // stored for them.
                                break;
                            default:
                                // Any other prototype type aborts the save with an exception.
                                throw new SollalorSystemExcpetion("Defined field is not handeled");
                        }
                    }
                }
                #endregion

                // Writes the entity and its links; the reload by ID then reads the stored state
                // rather than the in-memory one.
                metaDocument.CompleteSave();
                metaDocument = new MetaDocumentEntity(metaDocument.ID);

                // A temporary VO holding only the ID, used to compute the security resource's
                // unique ID.
                MetaDocumentVO metaDocumentVO = new MetaDocumentVO();
                metaDocumentVO.ID = metaDocument.ID;

                GatewayEditor security;
                // A non-empty list replaces the document's access settings: the resource is
                // unregistered, registered again, and each group gets its Allow and Deny.
                if (accessViews.Count != 0)
                {
                    security = new GatewayEditor();
                    security.UnregisterResource(metaDocumentVO.GetUniqueID());
                    security.RegisterResource(metaDocumentVO.GetUniqueID());
                    foreach (AccessVO view in accessViews)
                    {
                        security.AssignRoleToResource(metaDocumentVO.GetUniqueID(), 
                                                      view.Group, 
                                                      view.Allow, 
                                                      view.Deny);
                    }
                }
                else
                {
                    // With no access groups, the resource is only unregistered, which removes any
                    // earlier role assignments.
                    security = new GatewayEditor();
                    security.UnregisterResource(metaDocumentVO.GetUniqueID());
                }

                // The result is rebuilt from the database, so the caller sees values produced
                // during the save, such as user names, dates, sequence numbers and new edge IDs.
                return ToDocument(metaDocument);
            }
        }

        /// <summary>
        /// Change MetaDocument to another type (the must have all neccessary fields).
        /// It means that new SollaLorDocument type should have all fields assigned which older one had.
        /// </summary>
        /// <param name="document">MetaDocument</param>
        /// <param name="type">new type of the document</param>
        /// <returns>Saved Metadocument</returns>
        public static MetaDocumentVO ChangeMetaDocumentType(MetaDocumentVO document, MetaDocumentTypeVO type)
        {
	        // The lock is re-entrant, so the nested SaveMetaDocument call on the same thread
	        // doesn't block.
	        lock (lockObject)
            {
                // find typetrees
                ICollection<AssignedDefinedFieldPrototypeVO> oldTypeFields = Prototypes.GetAssignedDefinedFields(document.Type);
                // Prototypes are loaded fresh for both types, not taken from the batch cache.
                ICollection<AssignedDefinedFieldPrototypeVO> newTypeFields = Prototypes.GetAssignedDefinedFields(type);
                
                // check if old type fields exists in new type
                int foundNumber = 0;
                // Counts old-type prototypes whose ID also appears in the new type. The break
                // counts each old field at most once; for example, 5 old fields with 4 found makes
                // the change fail. The new type may have extra fields.
                foreach (AssignedDefinedFieldPrototypeVO oldField in oldTypeFields)
                {
                    foreach (AssignedDefinedFieldPrototypeVO newField in newTypeFields)
                    {
                        if (oldField.Prototype.ID == newField.Prototype.ID)
                        {
                            foundNumber++;
                            break;
                        }
                    }
                }

                // save document with new type
                if (foundNumber == oldTypeFields.Count)
                {
                    // The caller's VO gets the new type before saving, so if the save throws, that
                    // object already carries the new type.
                    document.Type = type;
                    // Saving under the new type writes the fields and lets pre-processing add
                    // defaults for the new type's extra prototypes.
                    return SaveMetaDocument(document);
                }

                // Thrown when any old field's prototype is missing from the new type; nothing has
                // been changed at that point.
                throw new SollalorUserException(ErrorMessage.KIND_IS_MISSING_FIELDS);
            }
        }

        /// <summary>
        /// Deletes multiple metaDocuments
        /// </summary>
        /// <param name="documents">MetaDocuments to delete</param>
        public static void DeleteMetaDocumentsFast(List<MetaDocumentVO> documents)
        {
            // Deletes all given documents with one DeleteMulti over OR'ed ID terms. The shown code
            // removes only the document rows, without the per-field cleanup or phrase unassignment
            // that DeleteMetaDocument performs.
            lock (lockObject)
            {
                IPredicateExpression filter = new PredicateExpression();
                // An empty list issues no delete at all.
                if (documents.Count != 0)
                {
                    foreach (MetaDocumentVO document in documents)
                    {
                        filter.AddWithOr(MetaDocumentFields.ID == document.ID);
                    }

                    MetaDocumentCollection metaDocumentCollection = new MetaDocumentCollection();
                    metaDocumentCollection.DeleteMulti(filter);
                }
            }
        }

        /// <summary>
        /// Deletes multiple metaDocuments
        /// </summary>
        /// <param name="documents">MetaDocuments to delete</param>
        public static ICollection<MetaDocumentVO> DeleteMetaDocuments(List<MetaDocumentVO> documents)
        {
            lock (lockObject)
            {
                // Collects the input VOs in the order given; each one is returned by
                // DeleteMetaDocument once deleted.
                List<MetaDocumentVO> result = new List<MetaDocumentVO>();

                // do not optimize. Dangerous!
                assignedPrototypesDictionary = new Dictionary<int?, Dictionary<string, Dictionary<string, AssignedDefinedFieldPrototypeVO>>>();
                publicationPlaceDictionary = new Dictionary<long, PublicationPlacePrototypeVO>();
                // Documents are deleted one by one; if one throws, those before it stay deleted
                // and the caches are not cleared.
                foreach (MetaDocumentVO document in documents)
                {
                    result.Add(DeleteMetaDocument(document));
                }
                assignedPrototypesDictionary = null;
                publicationPlaceDictionary = null;
                return result;
            }
        }

        /// <summary>
        /// Deletes given metadocument with all its pdfs
        /// </summary>
        /// <param name="document">document to delete</param>
        public static MetaDocumentVO DeleteMetaDocument(MetaDocumentVO document)
        {
            // Deletes a document's metadata according to each prototype type, along with linked
            // files, file requests and relation edges, then the document itself, and returns the
            // VO it was given.
            lock (lockObject)
            {
	            MetaDocumentEntity metaDocumentEntity = new MetaDocumentEntity(document.ID);
                // Loading by ID yields IsNew when no row exists, which is reported as an
                // ArgumentException.
                if (metaDocumentEntity.IsNew)
                {
                    throw new ArgumentException("MetaDocument by id: " + document.ID + "does not exist.");
                }

                // The prototype map is used to pick a cleanup rule for each metadata row by its
                // name prefix.
                Dictionary<string, AssignedDefinedFieldPrototypeVO> documentAssignedPrototypes = GetCachedAssignedDefinedFieldPrototype(metaDocumentEntity);

                // The document is removed from phrases before its metadata is deleted.
                Phrases.UnassignDocumentFromPhrases(document);

                foreach (MetaDataEntity metaDataEntity in metaDocumentEntity.MetaDatas)
                {
                    String prototypeName = metaDataEntity.Name.Split('_')[0];
                    // Rows whose prefix is not a prototype of the type are not deleted here.
                    if (documentAssignedPrototypes.ContainsKey(prototypeName))
                    {
                        AssignedDefinedFieldPrototypeVO assignProto = documentAssignedPrototypes[prototypeName];
                        switch (assignProto.Prototype.Type)
                        {
                            case DefinedFieldType.YesOrNo:
                                // Plain value types only need their single row deleted.
                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.DateDenotation:
                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.NumericDenotation:
                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.FreeText:
                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.DictionaryList:
                                // Item rows are deleted before their parent row.
                                foreach (MetaDataItemEntity metaDataItemEntity in metaDataEntity.MetaDataItems)
                                {
                                    metaDataItemEntity.Delete();
                                }
                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.FreeTextLong:
                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.Dictionary:
                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.SingleDictionary:
                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.Selection:
                                foreach (MetaDataItemEntity metaDataItemEntity in metaDataEntity.MetaDataItems)
                                {
                                    metaDataItemEntity.Delete();
                                }
                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.File:
                                foreach (MetaDataItemEntity metaDataItemEntity in metaDataEntity.MetaDataItems)
                                {
                                    // Each item's GUID must be set, since the cast from a null
                                    // Guid? throws; a file that no longer exists is skipped.
                                    Guid id = (Guid)metaDataItemEntity.GUID;
                                    FileEntity file = new FileEntity(id);

                                    if (!file.IsNew)
                                    {
                                        // File requests are deleted before the file they belong
                                        // to.
                                        foreach (FileRequestEntity fileRequest in file.FileRequests)
                                        {
                                            fileRequest.Delete();
                                        }

                                        file.Delete();
                                    }
                                }
                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.MultiFile:
                                foreach (MetaDataItemEntity metaDataItemEntity in metaDataEntity.MetaDataItems)
                                {
                                    Guid id = (Guid)metaDataItemEntity.GUID;
                                    FileEntity file = new FileEntity(id);

                                    if (!file.IsNew)
                                    {
                                        foreach (FileRequestEntity fileRequest in file.FileRequests)
                                        {
                                            fileRequest.Delete();
                                        }

                                        file.Delete();
                                    }
                                }

                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.RelationEdge:
                                // Each link points to an edge that must exist; a missing edge
                                // aborts with an exception.
                                foreach (MetaDataItemEntity metaDataItemEntity in metaDataEntity.MetaDataItems)
                                {
                                    Guid id = (Guid)metaDataItemEntity.GUID;
                                    RelationEdgeEntity relationEdge = new RelationEdgeEntity(id);
                                    if (relationEdge.IsNew) 
                                    {
                                        throw new Exception("Database is not congruent!");
                                    }
                                    
                                    MetaDocumentEntity anotherDocument = null;
                                    // The other document is the Passive one when this document is
                                    // Active, and otherwise the Active one.
                                    if (relationEdge.Active == metaDocumentEntity.ID.ToString())
                                    {
                                        anotherDocument = new MetaDocumentEntity(long.Parse(relationEdge.Passive));
                                    }
                                    else                                                                        // else uzupełnione i obsłużone wszystkie przypadki, teraz wiadomo, że Active ^ Passive jest zawsze ten sam co parametr funkcji
                                    {
                                        anotherDocument = new MetaDocumentEntity(long.Parse(relationEdge.Active));
                                    }
                                        
                                    foreach(MetaDataEntity metaData in anotherDocument.MetaDatas)
                                    {
                                        // Only the other document's rows with the same prototype
                                        // prefix are searched for the link to this edge.
                                        if(metaData.Name.Split('_')[0] == assignProto.Prototype.Name)
                                        {
                                            foreach(MetaDataItemEntity metaItem in metaData.MetaDataItems)
                                            {
                                                if(metaItem.GUID == relationEdge.ID)
                                                {
                                                    // Deletes the other document's link, this document's
                                                    // link and the edge together; the break ends the
                                                    // search once the matching link is handled.
                                                    metaItem.Delete();
                                                    metaDataItemEntity.Delete();
                                                    relationEdge.Delete();
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                // The row is deleted even when no matching link was found on the
                                // other document; in that case the edge and this link were not
                                // deleted individually.
                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.PublicationPlace:
                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.DateInterval:
                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.Phrase:
                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.DateAndTime:
                                metaDataEntity.Delete();
                                break;
                            case DefinedFieldType.DateDenotationSearch:
                                metaDataEntity.Delete();
                                break;
                            default:
                                // AccessGroups and ReportGroups rows are never written by the save
                                // path, so this is reached only for rows of a type that has no
                                // case above.
                                throw new Exception("Defined field is not handeled");
                        }
                    
                    }
                }
                // The document itself is deleted last, after its metadata and related rows.
                metaDocumentEntity.Delete();

                // The VO passed in is returned unchanged.
                return document;
            }
        }

        /// <summary>
        /// Removes all metadocuments and their metadata from the database
        /// </summary>
        public static void Clean()
        {
            // Empties the four metadocument tables, children first: document-to-metadata links,
            // items, metadata, then documents. Files, relation edges and security entries are not
            // touched.
            Logger.Debug("START > Documents.Clean()");

            lock (lockObject)
            {
                MetaDataInMetaDocumentCollection metaDataInMetaDocumentCollection = new MetaDataInMetaDocumentCollection();
                // This pair deletes the link entities that were fetched into the collection, so
                // the metadata and documents below have no links left pointing at them.
                metaDataInMetaDocumentCollection.GetMulti(null);
                metaDataInMetaDocumentCollection.DeleteMulti();

                MetaDataItemCollection metaDataItemCollection = new MetaDataItemCollection();
                metaDataItemCollection.GetMulti(null);
                // With a null filter, DeleteMulti removes every row of the entity's table.
                metaDataItemCollection.DeleteMulti(null);

                MetaDataCollection metaDataCollection = new MetaDataCollection();
                metaDataCollection.GetMulti(null);
                metaDataCollection.DeleteMulti(null);

                MetaDocumentCollection metaDocumentCollection = new MetaDocumentCollection();
                metaDocumentCollection.GetMulti(null);
                metaDocumentCollection.DeleteMulti(null);
            }
        }

        #endregion

        #region Private Fields
        /// <summary>
        /// The single lock that serializes all public methods and guards the static caches.
        /// </summary>
        private static object lockObject = new object();
        /// <summary>
        /// The prototype list of the type last saved through SaveMetaDocumentFast; it is kept
        /// across calls and replaced only when the type changes.
        /// </summary>
        private static ICollection<AssignedDefinedFieldPrototypeVO> assignedPrototypesCache = null;
        /// <summary>
        /// The primary and secondary type that the prototype list above belongs to, compared on
        /// each fast save.
        /// </summary>
        private static MetaDocumentTypeVO assignedPrototypesCacheType = null;
        /// <summary>
        /// Backing field for the lazily created Logger property.
        /// </summary>
        private static ILog _logger = null;
        #endregion
    }
}
